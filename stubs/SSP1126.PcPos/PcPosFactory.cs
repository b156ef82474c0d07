// Stand-in for the Saman Kish PC-POS library "SSP1126.PcPos" (not the maker's code): written from this program's callers.
// Wire (see PosWire/PosTerminalLink.cs): to the SetLan address, "SALE <amount>\n" -> "APPROVED <ref>" | "DECLINED <code>".
// SetLan takes "host" or "host:port" (the program's setting gives only the host; the port is then DefaultPort).
// PcStarterPurchase: approved -> ResponseCode "00" and TraceNumber = ref; declined -> ResponseCode = the
// terminal's code ("99" when it gives none or "00"); refused/no answer within the Initialization timeout -> null.
using System;
using PosWire;
using SSP1126.PcPos.BaseClasses;
using SSP1126.PcPos.Infrastructure;

namespace SSP1126.PcPos.Infrastructure
{
    public enum ResponseLanguage
    {
        Fa
    }

    public enum AsyncType
    {
        Nonblocking
    }
}

namespace SSP1126.PcPos.BaseClasses
{
    public class PosResult
    {
        public string ResponseCode { get; set; }
        public string TraceNumber { get; set; }
    }
}

namespace SSP1126.PcPos
{
    public class PcPosFactory
    {
        public const int DefaultPort = 8888;
        private string _host;
        private int _port = DefaultPort;
        private int _timeoutSeconds = 120;

        public void SetLan(string ip)
        {
            string[] parts = ip.Split(':');
            _host = parts[0];
            _port = parts.Length > 1 ? int.Parse(parts[1]) : DefaultPort;
        }

        public void Initialization(ResponseLanguage language, int timeoutSeconds, AsyncType asyncType)
        {
            _timeoutSeconds = timeoutSeconds;
        }

        public PosResult PcStarterPurchase(string amount, string a2, string a3, string a4, string a5, string a6, string a7, int a8, string a9, long a10)
        {
            string reply;
            try
            {
                reply = PosTerminalLink.Sale(_host, _port, amount, _timeoutSeconds * 1000);
            }
            catch (Exception)
            {
                return null;
            }
            if (PosTerminalLink.IsApproved(reply, out string detail))
            {
                return new PosResult { ResponseCode = "00", TraceNumber = detail };
            }
            return new PosResult { ResponseCode = detail == "" || detail == "00" ? "99" : detail, TraceNumber = "" };
        }
    }
}
