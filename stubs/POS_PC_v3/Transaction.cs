// Stand-in for the Behpardakht PC-POS library "POS_PC_v3" (not the maker's code): written from this program's callers.
// Wire (see PosWire/PosTerminalLink.cs): to POS_IP:POS_PORTtcp, "SALE <amount>\n" -> "APPROVED <ref>" | "DECLINED <code>".
// ReturnCode: 100 = approved, the terminal's numeric code = declined (999 when it gives none or 100),
// 168 = terminal not reached or no answer within POSPC_TCPCOMMU_SocketRecTimeout ms.
using System;
using PosWire;

namespace POS_PC_v3
{
    public class Result
    {
        public int ReturnCode { get; set; }
    }

    public class Transaction
    {
        private const int Approved = 100, Declined = 999, NoConnection = 168;

        public class Connection
        {
            public string CommunicationType { get; set; }
            public string POS_IP { get; set; }
            public int POS_PORTtcp { get; set; }
            public int POSPC_TCPCOMMU_SocketRecTimeout { get; set; }
        }

        private readonly Connection _connection;

        public Transaction(Connection connection)
        {
            if (connection.CommunicationType != "TCP/IP")
            {
                throw new NotSupportedException("Only TCP/IP is supported.");
            }
            _connection = connection;
        }

        public Result Debits_Goods_And_Service(string count, string amount, string a3, string a4, string a5)
        {
            string reply;
            try
            {
                int timeout = _connection.POSPC_TCPCOMMU_SocketRecTimeout > 0 ? _connection.POSPC_TCPCOMMU_SocketRecTimeout : 120000;
                reply = PosTerminalLink.Sale(_connection.POS_IP, _connection.POS_PORTtcp, amount, timeout);
            }
            catch (Exception)
            {
                return new Result { ReturnCode = NoConnection };
            }
            if (PosTerminalLink.IsApproved(reply, out string detail))
            {
                return new Result { ReturnCode = Approved };
            }
            return new Result { ReturnCode = int.TryParse(detail, out int code) && code != Approved ? code : Declined };
        }
    }
}
