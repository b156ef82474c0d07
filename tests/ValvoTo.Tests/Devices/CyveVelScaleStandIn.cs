// Test stand-in for an LSG label scale (not the maker's device): a plain TCP listener on 127.0.0.1 that reads the
// tab-separated lines ScaleConnector sends, keeps the products, hot keys, specs and texts written to it, and answers
// the UPL requests (info, clock, invoices, products) the way ScaleConnector parses them. Mode Silent never answers;
// mode Garbled answers every request with lines that lack the expected section or fields.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ValvoTo.Tests.Devices
{
    public sealed class CyveVelScaleStandIn : IDisposable
    {
        public enum Mode { Normal, Silent, Garbled }

        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private TcpClient client;
        public Mode Behaviour = Mode.Normal;
        public string Version = "LSG v3.2";
        /// <summary>Sends each reply in two writes, the second a fifth of a second after the first.</summary>
        public bool SplitReplies;
        /// <summary>Milliseconds the scale takes before it answers a request.</summary>
        public int ReplyDelay;

        /// <summary>Every line received, and what the scale holds.</summary>
        public readonly List<string> Lines = new List<string>();
        public readonly SortedDictionary<int, string> Plus = new SortedDictionary<int, string>();
        public readonly Dictionary<int, string> Specs = new Dictionary<int, string>();
        public readonly Dictionary<int, string> Texts = new Dictionary<int, string>();
        /// <summary>Stored invoices by number: the REE header and its RES lines.</summary>
        public readonly SortedDictionary<int, string> Invoices = new SortedDictionary<int, string>();

        public CyveVelScaleStandIn()
        {
            listener.Start();
            new Thread(Run) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>Adds an invoice of one weighed line: weight in grams, prices in rials.</summary>
        public void AddInvoice(int fid, int plu, int grams, int unitPrice)
        {
            Invoices[fid] = "REE\t24\t5\t1\t10\t20\t30\t" + fid + "\t1\t2\t\r\n" +
                "RES\t1\t" + grams * unitPrice / 1000 + ",0\t" + plu + "\t0\t0\t0,0\t" + grams + ",3\t0\t0\t0,0\t\t\t\t\t" + unitPrice + ",0\t0\tسیب\t\r\n" +
                "REF\t" + fid + "\t\r\n";
        }

        public bool WaitFor(Func<bool> done, int ms = 10000)
        {
            for (int i = 0; i < ms / 20; i++, Thread.Sleep(20))
                lock (Lines)
                    if (done())
                        return true;
            return false;
        }

        /// <summary>True once every notice shown (spec 192 set to 9) has been cleared again; then waits out the
        /// half second the connector holds its socket after that send.</summary>
        public bool NoticesCleared()
        {
            bool cleared = WaitFor(() => Lines.Count(l => l == "TMS\t192\t9\t") == Lines.Count(l => l == "TMS\t192\t0\t"));
            Thread.Sleep(600);
            return cleared;
        }

        private void Run()
        {
            try
            {
                client = listener.AcceptTcpClient();
                var stream = client.GetStream();
                var buffer = new byte[65536];
                string text = "";
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    text += Encoding.UTF8.GetString(buffer, 0, n);
                    int end;
                    while ((end = text.IndexOf("\r\n")) >= 0)
                    {
                        string line = text.Substring(0, end);
                        text = text.Substring(end + 2);
                        string reply = Take(line.Split('\t'));
                        lock (Lines)
                            Lines.Add(line);
                        if (reply != null && Behaviour != Mode.Silent)
                        {
                            Thread.Sleep(ReplyDelay);
                            byte[] b = Encoding.UTF8.GetBytes(Behaviour == Mode.Garbled ? "\r\nDWL\tPLU\t\r\nPLU\tx\t\r\nEND\tPLU\t\r\n" : reply);
                            if (SplitReplies)
                            {
                                stream.Write(b, 0, b.Length / 2);
                                Thread.Sleep(200);
                            }
                            stream.Write(b, SplitReplies ? b.Length / 2 : 0, SplitReplies ? b.Length - b.Length / 2 : b.Length);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private string Take(string[] f)
        {
            string key = f[0] + "\t" + (f.Length > 1 ? f[1] : "");
            int no;
            int.TryParse(f.Length > 2 ? f[2] : "", out no);
            switch (key)
            {
                case "UPL\tINF":
                    return "\r\nDWL\tINF\t\r\nINF\tفروشگاه\tترازو ۱\t12\t" + Version + "\t\r\nINM\t00:1A:2B:3C:4D:5E\t\r\nEND\tINF\t\r\n";
                case "UPL\tTIM":
                    return "\r\nDWL\tTIM\t\r\nTIM\t24\t5\t1\t10\t20\t30\t\r\nEND\tTIM\t\r\n";
                case "UPL\tREP":
                    return "\r\nDWL\tREP\t\r\n" + string.Concat(Invoices.Where(i => i.Key >= no).Select(i => i.Value)) + "END\tREP\t\r\n";
                case "UPL\tPLU":
                    return "\r\nDWL\tPLU\t\r\n" + string.Concat(Plus.Values.Select(p => p + "\r\n")) + "END\tPLU\t\r\n";
                case "CLR\tREP":
                    Invoices.Remove(no);
                    break;
                case "CLR\tPLU":
                    if (no == 0)
                        Plus.Clear();
                    Plus.Remove(no);
                    break;
            }
            if (f.Length > 7 && f[0] == "PLU")
            {
                // The scale answers price, cost and tare as "mantissa,decimals", also when it was sent a plain 0.
                for (int i = 5; i <= 7; i++)
                    f[i] += f[i].Contains(",") ? "" : ",0";
                Plus[int.Parse(f[1])] = string.Join("\t", f);
            }
            if (f.Length > 2 && f[0] == "TMS")
                Specs[int.Parse(f[1])] = f[2];
            if (f.Length > 2 && f[0] == "TMT")
                Texts[int.Parse(f[1])] = f[2];
            return null;
        }

        public void Dispose()
        {
            listener.Stop();
            if (client != null)
                client.Close();
        }
    }
}
