// Stand-in card terminal for the tests (not any bank's device or code): listens on 127.0.0.1 at a free port below
// 32768 (the program passes the Behpardakht port as an Int16) and answers the plain exchange of
// stubs/PosWire/PosTerminalLink.cs, one line a connection: "SALE <amount>" gets "APPROVED <ref>" for the amount it
// approves and "DECLINED <code>" for any other. Received keeps each request line.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ValvoTo.Tests.Printing
{
    public sealed class PosTerminalStandIn : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly string _approvedAmount, _declineCode;
        public readonly ConcurrentQueue<string> Received = new ConcurrentQueue<string>();

        public PosTerminalStandIn(string approvedAmount, string declineCode)
        {
            _approvedAmount = approvedAmount;
            _declineCode = declineCode;
            for (int port = 20000 + new Random().Next(10000); _listener == null; port++)
            {
                try
                {
                    _listener = new TcpListener(IPAddress.Loopback, port);
                    _listener.Start();
                }
                catch (SocketException)
                {
                    _listener = null;
                }
            }
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    using (client)
                    {
                        NetworkStream stream = client.GetStream();
                        string line = new StreamReader(stream, Encoding.ASCII).ReadLine();
                        Received.Enqueue(line);
                        string reply = line == "SALE " + _approvedAmount ? "APPROVED 000123" : "DECLINED " + _declineCode;
                        byte[] bytes = Encoding.ASCII.GetBytes(reply + "\n");
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
