// Test stand-in for a WelteNix scale (not the maker's device): a plain TCP client on 127.0.0.1 that logs in to the
// WelteNix_Server with its ID, reads the "*~~key=N~value=V~~*" frames the server sends and acknowledges each one,
// as the server expects; with answer = false it stays silent, like a scale that has hung.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ValvoTo.Tests.Devices
{
    public sealed class WelteNixScaleStandIn : IDisposable
    {
        private static readonly Encoding Win1256 = Encoding.GetEncoding(1256);
        private readonly TcpClient client = new TcpClient();
        private readonly bool answer;

        /// <summary>Every frame received, as code page 1256 text (one char a byte).</summary>
        public readonly List<string> Frames = new List<string>();

        public WelteNixScaleStandIn(int port, string id, bool answer = true)
        {
            this.answer = answer;
            client.Connect("127.0.0.1", port);
            new Thread(Read) { IsBackground = true }.Start();
            Send("*~~key=20~value=" + id + "~~*");
        }

        public void Send(string text)
        {
            byte[] b = Win1256.GetBytes(text);
            lock (client)
                client.GetStream().Write(b, 0, b.Length);
        }

        public bool WaitFor(Func<List<string>, bool> done, int ms = 5000)
        {
            for (int i = 0; i < ms / 20; i++, Thread.Sleep(20))
                lock (Frames)
                    if (done(Frames))
                        return true;
            return false;
        }

        private void Read()
        {
            string text = "";
            var buffer = new byte[4096];
            try
            {
                int n;
                while ((n = client.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                {
                    text += Win1256.GetString(buffer, 0, n);
                    int end;
                    while ((end = text.IndexOf("~~*")) >= 0)
                    {
                        lock (Frames)
                            Frames.Add(text.Substring(0, end + 3));
                        text = text.Substring(end + 3);
                        if (answer)
                            Send("*~~key=4~value=OK~~*");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            client.Close();
        }
    }
}
