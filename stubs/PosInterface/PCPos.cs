// Stand-in for the Asan Pardakht PC-POS library "PosInterface" (not the maker's code): written from this program's callers.
// Wire (see PosWire/PosTerminalLink.cs): to the InitLAN address, "SALE <amount>\n" -> "APPROVED <ref>" | "DECLINED <code>".
// DoASyncPayment returns at once; on its own thread it hands the terminal's answer to OnTransactionDone and
// then OnFinish(answer); when no answer comes (refused, timeout) only OnFinish(ConnectTimeoutMessage) is called.
using System;
using System.Threading;
using PosWire;

namespace PosInterface
{
    public interface ITransactionDoneHandler
    {
        void OnTransactionDone(TransactionResult result);
        void OnFinish(string message);
    }

    public class TransactionResult
    {
        public TransactionResult(bool approved, string detail)
        {
            Approved = approved;
            Detail = detail;
        }

        public bool Approved { get; }
        /// <summary>Reference number when approved, the terminal's code otherwise.</summary>
        public string Detail { get; }
    }

    public class PCPos
    {
        /// <summary>The finish message the program's handler shows when the terminal cannot be reached in time.</summary>
        private const string ConnectTimeoutMessage = "در زمان موردنظر اتصال برقرار نشد";
        private const int TimeoutMs = 120000;
        private string _ip;
        private int _port;

        public void InitLAN(string ip, int port)
        {
            _ip = ip;
            _port = port;
        }

        public void DoASyncPayment(string amount, string id, string data, DateTime time, ITransactionDoneHandler handler)
        {
            if (_ip == null)
            {
                throw new InvalidOperationException("InitLAN has not been called.");
            }
            string ip = _ip;
            int port = _port;
            Thread thread = new Thread(() =>
            {
                string reply;
                try
                {
                    reply = PosTerminalLink.Sale(ip, port, amount, TimeoutMs);
                }
                catch (Exception)
                {
                    handler.OnFinish(ConnectTimeoutMessage);
                    return;
                }
                handler.OnTransactionDone(new TransactionResult(PosTerminalLink.IsApproved(reply, out string detail), detail));
                handler.OnFinish(reply);
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
