// Stand-in for the Iran Kish PC-POS library "Kiccc.Ing.PcPos" (TotalPOS, Core, Models; not the maker's code): written from this program's callers.
// Wire (see PosWire/PosTerminalLink.cs): to the InitiateService address, "SALE <amount>\n" -> "APPROVED <ref>" | "DECLINED <code>".
// Sale returns the terminal's answer as a SaleResponse; refused/no answer within the InitiateService timeout
// (seconds) throws, which the program's payment form shows as a communication error.
using System;
using Kiccc.Ing.PcPos.Core;
using Kiccc.Ing.PcPos.Models;
using PosWire;

namespace Kiccc.Ing.PcPos.Models
{
    public class SaleResponse
    {
        public bool Approved { get; set; }
        /// <summary>Reference number when approved, the terminal's code otherwise.</summary>
        public string Detail { get; set; }
    }
}

namespace Kiccc.Ing.PcPos.Core
{
    public interface IntractingCore
    {
        SaleResponse Sale(string amount);
    }
}

namespace Kiccc.Ing.PcPos.TotalPOS
{
    public class Total : IntractingCore, IDisposable
    {
        private string _ip;
        private int _port;
        private int _timeoutSeconds;

        public void InitiateService(string serialNo, string acceptorId, string terminalId, string ip, int port, int timeoutSeconds)
        {
            _ip = ip;
            _port = port;
            _timeoutSeconds = timeoutSeconds;
        }

        SaleResponse IntractingCore.Sale(string amount)
        {
            if (_ip == null)
            {
                throw new InvalidOperationException("InitiateService has not been called.");
            }
            string reply = PosTerminalLink.Sale(_ip, _port, amount, _timeoutSeconds * 1000);
            return new SaleResponse { Approved = PosTerminalLink.IsApproved(reply, out string detail), Detail = detail };
        }

        public void Dispose()
        {
            _ip = null;
        }
    }
}
