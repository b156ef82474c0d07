// Stand-in for the Novin Pardakht PC-POS library "Intek.PcPosLibrary" (not the maker's code): written from this program's callers.
// Wire (see PosWire/PosTerminalLink.cs): to Ip:Port, "SALE <Amount>\n" -> "APPROVED <ref>" | "DECLINED <code>".
// TestConnection only opens and closes a connection. send_transaction raises GetResponse with the terminal's
// line as it came; refused/no answer throws (the caller shows the message), so nothing is reported as paid.
using System;
using PosWire;

namespace Intek.PcPosLibrary
{
    public class PCPOS
    {
        public delegate void ResponseEventHandler(string raw_response);

        public enum cnType
        {
            LAN
        }

        public event ResponseEventHandler GetResponse;
        public string TerminalID { get; set; }
        public string PrCode { get; set; }
        public cnType ConnectionType { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        public string Amount { get; set; }
        private const int TimeoutMs = 120000;

        public bool TestConnection()
        {
            try
            {
                PosTerminalLink.Connect(Ip, Port, 5000).Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void send_transaction()
        {
            string reply = PosTerminalLink.Sale(Ip, Port, Amount, TimeoutMs);
            GetResponse?.Invoke(reply);
        }
    }
}
