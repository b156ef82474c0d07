// Shared by the bank PC-POS stand-ins (not any maker's code): the plain-text TCP exchange they use with a card terminal.
// Wire: the client connects to the host and port that the program's POS settings give, sends one ASCII line
// "SALE <amount>\n" and reads one line back: "APPROVED <reference>" or "DECLINED <code>". Only an exact
// "APPROVED" counts as paid; any other line is a decline, and a refused connection, a timeout or a
// connection closed without a line is a communication failure (thrown here, mapped by each stand-in).
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace PosWire
{
    internal static class PosTerminalLink
    {
        internal static string Sale(string host, int port, string amount, int timeoutMs)
        {
            using (TcpClient client = Connect(host, port, timeoutMs))
            {
                client.ReceiveTimeout = client.SendTimeout = timeoutMs;
                NetworkStream stream = client.GetStream();
                byte[] request = Encoding.ASCII.GetBytes("SALE " + amount + "\n");
                stream.Write(request, 0, request.Length);
                string reply = new StreamReader(stream, Encoding.ASCII).ReadLine();
                if (reply == null)
                {
                    throw new IOException("The terminal closed the connection without an answer.");
                }
                return reply.Trim();
            }
        }

        internal static TcpClient Connect(string host, int port, int timeoutMs)
        {
            TcpClient client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(host, port).Wait(timeoutMs))
                {
                    throw new TimeoutException("No connection to the terminal at " + host + ":" + port + ".");
                }
                return client;
            }
            catch (AggregateException ex)
            {
                client.Close();
                throw ex.InnerException;
            }
            catch
            {
                client.Close();
                throw;
            }
        }

        /// <summary>True only for "APPROVED ..."; detail is the rest of the line (reference or decline code).</summary>
        internal static bool IsApproved(string reply, out string detail)
        {
            string[] parts = reply.Split(new[] { ' ' }, 2);
            detail = parts.Length > 1 ? parts[1].Trim() : "";
            return parts[0] == "APPROVED";
        }
    }
}
