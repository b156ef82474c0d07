/*
 * Drives one networked scale over a single TCP connection, using a text protocol of tab-separated
 * fields and CRLF-ended rows framed by DWL, UPL, CLR and END tags. ConnectToScale opens the
 * socket, reads the device's INF block and starts a watchdog thread. After that, the public Send*
 * and Get* methods build or parse those blocks and pass them through the TCPConnection* helpers,
 * which share the socket and one MemoryStream reassembly buffer. Two bool flags act as gates:
 * TransactionDone admits one public operation at a time and TcpConnectDone admits one socket
 * exchange at a time, and a closed gate is answered with code 4 instead of waiting. Once
 * StartGetInvoice is called, a 5-second timer polls for invoices after LastFID on background
 * threads and reports them through InvoiceReceived.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;

namespace CyveVel
{
    /// <summary>
    /// One instance talks to one scale address, and its methods run on several threads: the
    /// caller's, the watchdog, the invoice timer's workers and the short-lived notify and unlock
    /// threads. The plain bool fields below are the only coordination between those threads, and
    /// results are small integer codes such as 0 success, 1 not connected, 4 busy, 5 failed
    /// exchange, and 3 or 6 for exceptions.
    /// </summary>
    public class ScaleConnector
    {
        #region Variable
        /// <summary>
        /// Operation-level gate. A public operation returns 4 when it finds this false; otherwise
        /// it clears it and sets it back in a finally block. Methods that call another gated method
        /// (SendKeys, SendPrintFormat, SendBarcodeFormat, LockScale, SendMessage, SetPaperType) set
        /// it true first so the inner call is not refused.
        /// </summary>
        internal Boolean TransactionDone = true;
        /// <summary>
        /// Keeps the watchdog loop in CheckScaleConnection running. ConnectToScale sets it before
        /// starting the thread. The watchdog clears it when it finds the scale gone, which ends the
        /// loop after that pass.
        /// </summary>
        internal Boolean CheckAutoStatus = true;
        /// <summary>
        /// Becomes true once ConnectToScale has seen an INF reply, and most public operations
        /// return 1 while it is false. DisconnectFromScale clears it, and so does the failure
        /// counter in the TCPConnection* helpers. While automatic invoice polling is on, it is the
        /// watchdog's only liveness test.
        /// </summary>
        internal Boolean ScaleConnected = false;
        /// <summary>
        /// Socket-level gate, held by each TCPConnection* helper for the span of its write, reads
        /// and sleep. A helper that finds it false returns at once rather than writing while
        /// another exchange is on the stream: the data helpers return an empty string, the send
        /// helper returns 4 and the status probe returns 0.
        /// </summary>
        internal Boolean TcpConnectDone = true;
        internal Boolean GetInvoiceDone = true;
        /// <summary>
        /// Set by StartGetInvoice and cleared by StopGetInvoice. While it is true, IsConnected
        /// skips the socket probe and returns ScaleConnected, so the watchdog sends nothing
        /// alongside the invoice polls.
        /// </summary>
        internal Boolean AutoGetInvoiceEnabel = false;
        /// <summary>
        /// Counts exceptions in the data and send helpers. The second one clears ScaleConnected and
        /// resets the count to 0. A successful exchange does not reset it, so two failures spread
        /// over any time span have the same effect as two in a row.
        /// </summary>
        internal int ScaleDisconnectCount = 0;
        /// <summary>
        /// Number of the last invoice parsed by GetInvoice or GetScaleInvoice. Each timer tick
        /// passes LastFID + 1 in its REP request, so after a reply whose last invoice is 8 the next
        /// request carries 9.
        /// </summary>
        internal int LastFID = 0;
        /// <summary>
        /// Send and receive timeout in milliseconds for ordinary exchanges. Most operations
        /// re-apply it to the client before using the socket, which undoes the shorter
        /// CheckStatusTimeOut that the watchdog probe leaves behind.
        /// </summary>
        internal int NormalTimeOut = 10000;
        /// <summary>
        /// Shorter timeout in milliseconds, used only by the watchdog's TIM probe in IsConnected,
        /// so a silent scale fails the probe after about 5 seconds instead of 10.
        /// </summary>
        internal int CheckStatusTimeOut = 5000;        
        /// <summary>
        /// Watchdog thread started by ConnectToScale; it runs CheckScaleConnection until
        /// CheckAutoStatus is cleared.
        /// </summary>
        internal Thread Connected = null;
        /// <summary>
        /// Holds the most recent invoice-polling thread; each timer tick replaces the reference
        /// with a new thread.
        /// </summary>
        internal Thread Logs = null;
        /// <summary>
        /// Invoice polling timer with a 5000 ms interval, created stopped. StartGetInvoice enables
        /// it, and StopGetInvoice and DisconnectFromScale disable it. Its Elapsed handler runs on a
        /// thread-pool thread, not the caller's.
        /// </summary>
        internal System.Timers.Timer CheckLogs;
        /// <summary>
        /// Invoice list built by the latest GetInvoice or GetScaleInvoice call. Both replace it
        /// with a new list rather than clearing it, so a list already handed to an event handler or
        /// caller is not emptied by the next poll.
        /// </summary>
        internal List<InvoiceHeader> ReceiveHeader = null;
        /// <summary>
        /// Null until ConnectToScale creates it. Each connect attempt makes a new client, and
        /// DisconnectFromScale closes the current one.
        /// </summary>
        internal TcpClient TcpClient = null;
        /// <summary>
        /// The client's network stream, taken after Connect succeeds. Every write and read in the
        /// helpers goes through it.
        /// </summary>
        internal NetworkStream Stream = null;
        /// <summary>
        /// Reassembly buffer shared by the read helpers. Each exchange empties it with SetLength(0)
        /// and appends every chunk read, so the whole reply so far can be decoded and searched for
        /// markers after each read.
        /// </summary>
        internal MemoryStream MemoryStream = null;
        internal Ping ping = null;
        /// <summary>
        /// Set from the version text during ConnectToScale: OldLSG when it contains "2.", LSG when
        /// it contains "3.", otherwise unchanged. GetPLU refuses an OldLSG scale with 11.
        /// </summary>
        internal Model ScaleModel;
        #endregion

        #region Public Properties        
        /// <summary>
        /// Scale address, parsed once in the constructor. It is the source tag of every error-log
        /// entry and is copied into ScaleDetail results and invoice headers.
        /// </summary>
        public IPAddress IP { get; set; }
        public int Port { get; set; }
        /// <summary>
        /// Device number reported by the scale. ConnectToScale and GetScaleDetail set it from the
        /// INF reply, and it is stamped on each invoice header as DeviceNo.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// When true, each invoice is cleared on the scale with a CLR REP command right after it is
        /// parsed, in both the polling read and the one-shot read.
        /// </summary>
        public Boolean AutoDeleteInvoice { get; set; }
        #endregion

        #region Events        
        /// <summary>
        /// Raised on the invoice polling thread with the list parsed in one poll. Handlers run
        /// while the operation gate is still held, so a gated call made from inside a handler
        /// returns 4.
        /// </summary>
        public event EventHandler<InvoiceReceivedEventArgs> InvoiceReceived;
        /// <summary>
        /// Raised by DisconnectFromScale after the socket is closed, including the watchdog's
        /// automatic disconnect on its own thread. It is not raised when closing throws.
        /// </summary>
        public event EventHandler DeviceDisconected;
        #endregion

        #region Construct
        /// <summary>
        /// Only stores settings and prepares the ping and the timer; no connection is made until
        /// ConnectToScale. IPAddress.Parse throws FormatException for text that is not an address,
        /// so a bad ip fails here rather than at connect.
        /// </summary>
        public ScaleConnector(string ip, int port, Boolean autodeleteinvoice)
        {
            IP = IPAddress.Parse(ip);
            Port = port;
            AutoDeleteInvoice = autodeleteinvoice;
            ping = new Ping();
            CheckLogs = new System.Timers.Timer();
            CheckLogs.Interval = 5000;
            // Each elapsed tick starts one GetInvoice thread (see CheckLogs_Elapsed). AutoReset
            // keeps its default, so ticks repeat every 5 seconds while the timer is enabled.
            CheckLogs.Elapsed += new System.Timers.ElapsedEventHandler(CheckLogs_Elapsed);
        }
        #endregion

        #region Internal Functions
        /// <summary>
        /// Sends one command and, once BeginData has arrived, reads until EndData follows it; it
        /// then returns only the framed section (markers included) and acknowledges with "UPL
        /// END". A reply without BeginData, or one cut off by the scale, is returned as it
        /// arrived, unacknowledged. Returns empty when the socket is busy, disconnected, or the
        /// exchange throws (a section that never completes ends in the read timeout).
        /// </summary>
        internal string TCPConnectionGetData(string Command, string BeginData, string EndData)
        {
            // The empty string is this helper's failure value; callers test for "" and report 5.
            string res = string.Empty;

            // Another exchange holds the socket, so this one gives up at once instead of waiting;
            // the gate is not taken on this path.
            if (!TcpConnectDone)
                return res;

            TcpConnectDone = false;

            try
            {
                // A closed client gives the empty result. The finally block still reopens the
                // gate, because this return is inside the try.
                if (!TcpClient.Connected)
                    return res;

                Byte[] data = new Byte[TcpClient.ReceiveBufferSize];
                data = System.Text.Encoding.UTF8.GetBytes(Command);

                string received = string.Empty;
                String tmp = string.Empty;
                int i = 0;

                // Discards bytes left from the previous exchange, so the marker searches see only
                // this reply.
                MemoryStream.SetLength(0);
                Stream.Write(data, 0, data.Length);
                Byte[] bytes = new Byte[TcpClient.ReceiveBufferSize];

                // Once the begin marker is in, the loop reads until the section is complete, so a
                // reply longer than one read, or split by the network, is read whole.
                while (true)
                {
                    // Blocks until data arrives or the read timeout expires. A timeout throws an
                    // IOException that the catch block counts as a failure. A return of 0 means
                    // the scale closed the connection.
                    i = Stream.Read(bytes, 0, bytes.Length);
                    MemoryStream.Write(bytes, 0, i);
                    // The whole buffer is decoded again after each chunk. A multi-byte UTF-8
                    // character split between two reads therefore comes out correctly once both
                    // halves are in.
                    received = Encoding.UTF8.GetString(MemoryStream.ToArray());
                    // Example: with BeginData "\r\nDWL\tINF" and EndData "END\tINF\t\r\n", the
                    // buffer "\r\nDWL\tINF\r\nINF\tx\t\r\nEND\tINF\t\r\n" gives tmp
                    // "\r\nINF\tx\t\r\n". The line below rebuilds received from the three parts,
                    // which drops any bytes outside the section.
                    tmp = ExtractString(received, BeginData, EndData);
                    if (tmp != null)
                    {
                        received = BeginData + tmp + EndData;
                        // Acknowledges the completed section with UPL END; no reply to the
                        // acknowledgement is read here.
                        data = System.Text.Encoding.UTF8.GetBytes("UPL\tEND\t\r\n");
                        Stream.Write(data, 0, data.Length);
                    }

                    // If the first chunk lacks BeginData, the loop stops after that read. A begin
                    // marker split across two chunks therefore ends the exchange with the partial
                    // text.
                    if (tmp != null || i == 0 || !received.Contains(BeginData))
                        break;
                }

                return received;
            }
            catch (Exception ex)
            {
                // Two exceptions in these helpers mark the scale disconnected. After that, gated
                // public calls return 1 until ConnectToScale succeeds again.
                ScaleDisconnectCount += 1;
                if (ScaleDisconnectCount == 2)
                {
                    ScaleConnected = false;
                    ScaleDisconnectCount = 0;
                }
                CreateErrorLog.InsertErrorLog("TCPConnectionGetData", IP.ToString(), ex.Message);
                return res;
            }
            finally
            {
                // Reopens the socket gate on every exit from the try, including the not-connected
                // return and the catch path.
                TcpConnectDone = true;
            }
        }

        /// <summary>
        /// Same exchange as TCPConnectionGetData, but it returns the whole buffered text, and only
        /// once EndData has arrived. Otherwise it returns an empty string, which callers report
        /// as code 5.
        /// </summary>
        internal string TCPConnectionGetScaleData(string Command, string EndData)
        {
            // Stays empty unless EndData arrives, so a reply cut off by a closed connection (a
            // read of 0) also gives "".
            string res = string.Empty;

            if (!TcpConnectDone)
                return res;

            TcpConnectDone = false;

            try
            {
                if (!TcpClient.Connected)
                    return res;

                Byte[] data = new Byte[TcpClient.ReceiveBufferSize];
                data = System.Text.Encoding.UTF8.GetBytes(Command);

                string received = string.Empty;
                int i = 0;                

                MemoryStream.SetLength(0);
                Stream.Write(data, 0, data.Length);
                Byte[] bytes = new Byte[TcpClient.ReceiveBufferSize];

                // There is no begin-marker check here, so the loop keeps reading until EndData
                // appears, the scale closes the connection, or the read times out and throws.
                while (true)
                {
                    i = Stream.Read(bytes, 0, bytes.Length);
                    MemoryStream.Write(bytes, 0, i);
                    received = Encoding.UTF8.GetString(MemoryStream.ToArray());
                    if (received.Contains(EndData))
                    {
                        // Returns the entire buffer, including any bytes before the section
                        // header. The Get* parsers cut through the second CRLF to step over the
                        // opening rows.
                        res = Encoding.UTF8.GetString(MemoryStream.ToArray());
                        data = System.Text.Encoding.UTF8.GetBytes("UPL\tEND\t\r\n");
                        Stream.Write(data, 0, data.Length);
                    }
                    if (res != string.Empty || i == 0)
                        break;
                }

                return res;
            }
            catch (Exception ex)
            {
                ScaleDisconnectCount += 1;
                if (ScaleDisconnectCount == 2)
                {
                    ScaleConnected = false;
                    ScaleDisconnectCount = 0;
                }
                CreateErrorLog.InsertErrorLog("TCPConnectionGetScaleData", IP.ToString(), ex.Message);
                return res;
            }
            finally
            {
                TcpConnectDone = true;
            }
        }

        /// <summary>
        /// Fire-and-forget write: sends Command, then holds the socket gate for Timeout
        /// milliseconds and returns 0 without reading any reply. The pause is the only pacing
        /// between consecutive commands, and callers size it to the payload, e.g. 50 ms per record
        /// in SendPLU. Returns 4 when the gate is taken and 5 when the client is closed or the
        /// write throws.
        /// </summary>
        internal int TCPConnectionSendData(string Command, int Timeout)
        {
            if (!TcpConnectDone)
                return 4;

            TcpConnectDone = false;
            try
            {
                if (!TcpClient.Connected)
                    return 5;

                Byte[] data = new Byte[TcpClient.ReceiveBufferSize];
                data = System.Text.Encoding.UTF8.GetBytes(Command);

                Stream.Write(data, 0, data.Length);
                // The sleep runs while TcpConnectDone is still false, so for the whole pause other
                // exchanges are refused with 4 or "".
                Thread.Sleep(Timeout);
                return 0;
            }
            catch (Exception ex)
            {
                ScaleDisconnectCount += 1;
                if (ScaleDisconnectCount == 2)
                {
                    ScaleConnected = false;
                    ScaleDisconnectCount = 0;
                }
                CreateErrorLog.InsertErrorLog("TCPConnectionSendData", IP.ToString(), ex.Message);
                return 5;
            }
            finally
            {
                TcpConnectDone = true;
            }
        }

        /// <summary>
        /// Watchdog probe. Returns 0 when the scale is treated as alive and 1 when it is not. When
        /// the socket is busy it returns 0, because another exchange in progress counts as alive.
        /// If the probe throws (e.g. the read times out), it returns 1.
        /// </summary>
        internal int TCPConnectionCheckStatus(string Command)
        {
            if (!TcpConnectDone)
                return 0;

            string received = string.Empty;
            int res = 0;
            TcpConnectDone = false;

            try
            {
                if (!TcpClient.Connected)
                    return 1;

                Byte[] data = new Byte[TcpClient.ReceiveBufferSize];
                data = System.Text.Encoding.UTF8.GetBytes(Command);
                // Only one read is made, so the checks below see whatever arrived in the first
                // chunk.
                MemoryStream.SetLength(0);
                Stream.Write(data, 0, data.Length);
                Byte[] bytes = new Byte[TcpClient.ReceiveBufferSize];

                int i = Stream.Read(bytes, 0, bytes.Length);
                MemoryStream.Write(bytes, 0, i);
                received = Encoding.UTF8.GetString(MemoryStream.ToArray());
                if (received.Contains("ASK\tREP"))
                    res = 0;
                else if (received.Contains("TIM"))
                {
                    // A reply containing TIM, such as one answering this TIM request, is
                    // acknowledged with UPL END before it counts as alive. The other replies get
                    // no acknowledgement.
                    data = System.Text.Encoding.UTF8.GetBytes("UPL\tEND\t\r\n");
                    Stream.Write(data, 0, data.Length);
                    res = 0;
                }
                else if (received.Contains("ASK"))
                    res = 0;
                else
                    res = 1;

                return res;
            }
            catch (Exception ex)
            {
                // Unlike the other helpers, a probe failure does not touch ScaleDisconnectCount;
                // the watchdog acts on the returned 1 instead.
                CreateErrorLog.InsertErrorLog("TCPConnectionCheckStatus", IP.ToString(), ex.Message);
                return 1;
            }
            finally
            {
                TcpConnectDone = true;
            }
        }

        /// <summary>
        /// Status query that sends nothing. It returns 0 when the client reports Connected, 1 when
        /// it does not, 4 while an operation holds the gate, and 5 when the check throws, for
        /// example before ConnectToScale has created the client. TcpClient.Connected reflects the
        /// last socket operation, so it can stay true after the scale has gone silent.
        /// </summary>
        public int CheckStatus()
        {
            if (!TransactionDone)
                return 4;

            try
            {
                if (TcpClient.Connected)
                    return 0;
                else
                    return 1;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("CheckStatus", IP.ToString(), ex.Message);
                return 5;
            }
        }

        /// <summary>
        /// Watchdog loop, run on its own thread by ConnectToScale. Every 10 seconds it calls
        /// IsConnected. When a check fails, it forces the operation gate open, stops its own loop
        /// and calls DisconnectFromScale, which closes the socket and raises DeviceDisconected.
        /// </summary>
        internal void CheckScaleConnection()
        {
            while (CheckAutoStatus)
            {
                // The sleep comes first, so the first check happens 10 seconds after connecting. A
                // cleared CheckAutoStatus is noticed only when a sleep ends.
                Thread.Sleep(10000);
                try
                {
                    if (!IsConnected())
                    {
                        // DisconnectFromScale returns 4 while the gate is closed. Forcing it open
                        // lets the disconnect go through even when an operation is still in
                        // progress.
                        TransactionDone = true;
                        CheckAutoStatus = false;
                        DisconnectFromScale();
                    }
                }
                catch (Exception ex)
                {
                    CreateErrorLog.InsertErrorLog("CheckScaleConnection", IP.ToString(), ex.Message);
                }
            }
        }

        /// <summary>
        /// Liveness test for the watchdog. With automatic invoice polling off, it sends a UPL TIM
        /// probe with the 5-second timeouts. With polling on, it sends nothing and returns
        /// ScaleConnected, which the helpers clear after two failed exchanges. The shorter timeouts
        /// stay on the client until the next operation restores NormalTimeOut.
        /// </summary>
        internal bool IsConnected()
        {
            if (!TcpClient.Connected)
                return false;
            else
            {
                try
                {
                    if (!AutoGetInvoiceEnabel)
                    {
                        TcpClient.SendTimeout = CheckStatusTimeOut;
                        TcpClient.ReceiveTimeout = CheckStatusTimeOut;
                        // A probe that finds the socket busy returns 0, so an exchange in progress
                        // counts as proof of life.
                        int res = TCPConnectionCheckStatus("UPL\tTIM\t\r\n");
                        if (res == 0)
                            return true;
                        return false;
                    }
                    else
                    {
                        if (!ScaleConnected)
                            return false;
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    CreateErrorLog.InsertErrorLog("IsConnected", IP.ToString(), ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Re-reads the device information block (UPL INF) on an open connection and returns it in
        /// a ScaleDetail. Result is 0 on success, 4 when busy, 1 when not connected, 5 when no
        /// reply came or parsing threw, and 2 when the reply lacks INF. It parses the same fields
        /// as ConnectToScale and updates ID, but leaves ScaleModel as it is.
        /// </summary>
        public ScaleDetail GetScaleDetail()
        {
            ScaleDetail res = new ScaleDetail();

            if (!TransactionDone)
            {
                res.Result = 4;
                return res;
            }

            if (!ScaleConnected)
            {
                res.Result = 1;
                return res;
            }

            TransactionDone = false;

            string DataString = "";
            string ID = "";
            string MAC = "";
            string Name = "";
            string StoreName = "";
            try
            {
                // Shows a short status text on the scale for 3 seconds before the request.
                // SendNotify has no operation-gate check of its own, so it runs while this method
                // holds the gate.
                SendNotify("دریافت اطلاعات", 3);
                DataString = TCPConnectionGetData("UPL\tINF\t\r\n", "\r\nDWL\tINF", "END\tINF\t\r\n");
                if (DataString == "")
                {
                    res.Result = 5;
                    return res;
                }

                // A framed reply begins with "\r\nDWL\tINF", whose INF sits at index 6, so the > 0
                // test passes whenever the section was found.
                if (DataString.IndexOf("INF") > 0)
                {
                    DataString = DataString.Substring(DataString.IndexOf("INF") + 1, DataString.Length - DataString.IndexOf("INF") - 1);

                    // The MAC is the first field after the INM tag. The text is cut after INM's I,
                    // then after the next tab, and read up to the following tab. Example:
                    // "…INM\tm1\t…" gives "m1".
                    string macText = DataString.Substring(DataString.IndexOf("INM") + 1, DataString.Length - DataString.IndexOf("INM") - 1);
                    macText = macText.Substring(macText.IndexOf("\t") + 1, macText.Length - macText.IndexOf("\t") - 1);
                    MAC = macText.Substring(0, macText.IndexOf("\t"));

                    // Moves past the next INF tag in the body, to the row whose fields the loop
                    // below reads.
                    DataString = DataString.Substring(DataString.IndexOf("INF") + 1, DataString.Length - DataString.IndexOf("INF") - 1);

                    // Three tab cuts walk along that row: after the first the text starts at the
                    // store name, after the second at the device name, and after the third at the
                    // ID read below. Example: "NF\ts\tn\t12\t…" gives StoreName "s", Name "n" and
                    // ID "12".
                    for (int i = 0; i < 3; i++)
                    {
                        int k = DataString.IndexOf("\t");
                        DataString = DataString.Substring(k + 1, DataString.Length - k - 1);

                        if (i == 0)
                        {
                            StoreName = DataString.Substring(0, DataString.IndexOf("\t"));
                        }

                        if (i == 1)
                        {
                            Name = DataString.Substring(0, DataString.IndexOf("\t"));
                        }
                    }

                    ID = DataString.Substring(0, DataString.IndexOf("\t"));

                    // Steps past the ID, so the version search starts at the next field.
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                    string Version = "";

                    // Version runs from the first V to the first tab, or from the first v, which
                    // wins when both occur, so the letter has to lie before that tab. A letter at
                    // position 0 fails the > 0 test and leaves Version empty. Example: "xV3.1\t…"
                    // gives "V3.1".
                    if (DataString.IndexOf("V") > 0)
                    {
                        Version = DataString.Substring(DataString.IndexOf("V"), DataString.IndexOf("\t") - DataString.IndexOf("V"));
                    }

                    if (DataString.IndexOf("v") > 0)
                    {
                        Version = DataString.Substring(DataString.IndexOf("v"), DataString.IndexOf("\t") - DataString.IndexOf("v"));
                    }

                    res.Name = Name;
                    res.IP = IP;
                    res.Mac = MAC;
                    // int.Parse throws on a non-numeric ID, and the catch turns that into Result
                    // 5.
                    res.ID = int.Parse(ID);
                    res.StoreName = StoreName;
                    res.Version = Version;
                    res.Result = 0;

                    this.ID = int.Parse(ID);
                    return res;
                }
                else
                {
                    res.Result = 2;
                    return res;
                }
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("GetScaleDetail", IP.ToString(), ex.Message);
                res.Result = 5;
                return res;
            }
            finally
            {
                // Reopens the operation gate on every return from the try, including the early
                // results 5 and 2.
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Reachability test before connecting: one ICMP echo with a 1000 ms timeout. Any status
        /// other than Success, or an exception from Ping.Send, gives false, so a host that does not
        /// answer ICMP is reported unreachable even if its TCP port is open.
        /// </summary>
        internal bool CheckNetworkConnection()
        {
            Ping ping = new Ping();
            try
            {
                PingReply pingReply = ping.Send(IP, 1000);
                if (pingReply.Status == IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("CheckNetworkConnection", IP.ToString(), ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens the connection. It refuses with 4 when busy, 7 when already connected and 1 when
        /// the ping fails. It then creates a fresh client and buffer, connects with 10-second
        /// timeouts and requests the INF block. A reply carrying INF marks the scale connected,
        /// starts the watchdog and is parsed as in GetScaleDetail, and the version also selects
        /// ScaleModel. Result is 5 for an empty reply or any exception, which also closes the
        /// client and buffer, and 2 for a reply without INF.
        /// </summary>
        public ScaleDetail ConnectToScale()
        {
            ScaleDetail res = new ScaleDetail();

            if (!TransactionDone)
            {
                res.Result = 4;
                return res;
            }

            if (ScaleConnected)
            {
                res.Result = 7;
                return res;
            }

            if (!CheckNetworkConnection())
            {
                res.Result = 1;
                return res;
            }

            TransactionDone = false;

            string DataString = "";
            string ID = "";
            string MAC = "";
            string Name = "";
            string StoreName = "";
            try
            {
                // Each attempt makes a new client and buffer, so reconnecting after
                // DisconnectFromScale works on fresh objects rather than the closed ones.
                TcpClient = new TcpClient();
                MemoryStream = new System.IO.MemoryStream();

                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                // Connect blocks until the TCP handshake succeeds or fails. A failure throws into
                // the catch below and gives Result 5.
                TcpClient.Connect(IP.ToString(), Port);
                Stream = TcpClient.GetStream();
                // Timeouts are set on both the client and its stream. Reads in the helpers throw
                // an IOException after NormalTimeOut ms without data.
                Stream.ReadTimeout = NormalTimeOut;
                Stream.WriteTimeout = NormalTimeOut;

                // The first exchange is the INF request, so a device that answers without the INF
                // section gets Result 2 and is not marked connected.
                DataString = TCPConnectionGetData("UPL\tINF\t\r\n", "\r\nDWL\tINF", "END\tINF\t\r\n");
                if (DataString == "")
                {
                    res.Result = 5;
                    return res;
                }

                if (DataString.IndexOf("INF") > 0)
                {
                    SendNotify("اتصال شبکه", 3);

                    // The scale counts as connected, and the watchdog starts, as soon as the INF
                    // marker is seen, before its fields are parsed.
                    ScaleConnected = true;
                    CheckAutoStatus = true;

                    Connected = new Thread(CheckScaleConnection);
                    Connected.Start();
                    DataString = DataString.Substring(DataString.IndexOf("INF") + 1, DataString.Length - DataString.IndexOf("INF") - 1);

                    string macText = DataString.Substring(DataString.IndexOf("INM") + 1, DataString.Length - DataString.IndexOf("INM") - 1);
                    macText = macText.Substring(macText.IndexOf("\t") + 1, macText.Length - macText.IndexOf("\t") - 1);
                    MAC = macText.Substring(0, macText.IndexOf("\t"));

                    DataString = DataString.Substring(DataString.IndexOf("INF") + 1, DataString.Length - DataString.IndexOf("INF") - 1);

                    for (int i = 0; i < 3; i++)
                    {
                        int k = DataString.IndexOf("\t");
                        DataString = DataString.Substring(k + 1, DataString.Length - k - 1);

                        if (i == 0)
                        {
                            StoreName = DataString.Substring(0, DataString.IndexOf("\t"));
                        }

                        if (i == 1)
                        {
                            Name = DataString.Substring(0, DataString.IndexOf("\t"));
                        }
                    }

                    ID = DataString.Substring(0, DataString.IndexOf("\t"));

                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                    string Version = "";

                    if (DataString.IndexOf("V") > 0)
                    {
                        Version = DataString.Substring(DataString.IndexOf("V"), DataString.IndexOf("\t") - DataString.IndexOf("V"));
                    }

                    if (DataString.IndexOf("v") > 0)
                    {
                        Version = DataString.Substring(DataString.IndexOf("v"), DataString.IndexOf("\t") - DataString.IndexOf("v"));
                    }

                    res.Name = Name;
                    res.IP = IP;
                    res.Mac = MAC;
                    res.ID = int.Parse(ID);
                    res.StoreName = StoreName;
                    res.Version = Version;

                    // A version containing "2." gives OldLSG and one containing "3." gives LSG.
                    // Because "2." is tested first, "3.2.1" becomes OldLSG. Any other version
                    // leaves ScaleModel unchanged, and GetPLU refuses only OldLSG.
                    if (Version.Contains("2."))                    
                        ScaleModel = Model.OldLSG;                    
                    else if (Version.Contains("3."))
                        ScaleModel = Model.LSG;
                    

                    res.Result = 0;

                    this.ID = int.Parse(ID);

                    return res;
                }
                else
                {
                    res.Result = 2;
                    return res;
                }
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("ConnectToScale", IP.ToString(), ex.Message);
                res.Result = 5;
                // Cleanup on failure. The client and buffer were created before anything here that
                // can throw. Stream can still be null when Connect threw on a first attempt, hence
                // its null test.
                TcpClient.Close();
                MemoryStream.Close();
                if (Stream != null)
                    Stream.Close();
                return res;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Checks the operation gate without taking it: it returns 4 while an operation runs.
        /// Otherwise it clears ScaleConnected, stops the invoice timer, closes client, buffer and
        /// stream, raises DeviceDisconected and returns 0. Before any connect the client is null
        /// and the close throws, so the result is 3 and no event is raised, although both flags
        /// have already changed.
        /// </summary>
        public int DisconnectFromScale()
        {
            if (!TransactionDone)
                return 4;

            try
            {
                ScaleConnected = false;
                CheckLogs.Enabled = false;
                TcpClient.Close();
                MemoryStream.Close();
                Stream.Close();

                if (DeviceDisconected != null)
                    DeviceDisconected(this, new EventArgs());

                return 0;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("DisconnectFromScale", IP.ToString(), ex.Message);
                return 3;
            }
        }

        /// <summary>
        /// Turns on automatic invoice polling: the timer starts ticking every 5 seconds and the
        /// watchdog switches from probing to reading ScaleConnected. Nothing is sent here, and
        /// ScaleConnected is not checked. Returns 8 if enabling throws.
        /// </summary>
        public int StartGetInvoice()
        {
            try
            {
                CheckLogs.Enabled = true;
                AutoGetInvoiceEnabel = true;
                return 0;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("StartGetInvoice", IP.ToString(), ex.Message);
                return 8;
            }
        }

        public int StopGetInvoice()
        {
            try
            {
                CheckLogs.Enabled = false;
                AutoGetInvoiceEnabel = false;
                // The timer is stopped first. A GetInvoice thread that is already running is not
                // waited for beyond this 500 ms pause.
                Thread.Sleep(500);
                return 0;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("StopGetInvoice", IP.ToString(), ex.Message);
                return 8;
            }
        }

        /// <summary>
        /// Starts a new thread per tick instead of polling on the timer thread. LastFID is read
        /// when that thread runs. A tick that lands while the previous poll still holds the gate
        /// makes GetInvoice return at once, so a busy poll is skipped rather than queued.
        /// </summary>
        protected void CheckLogs_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            Logs = new Thread(() => GetInvoice(LastFID + 1));
            Logs.Start();
        }

        /// <summary>
        /// Background invoice poll: sends UPL REP with fid, parses each REE header row and the RES
        /// detail rows under it into InvoiceHeader objects, advances LastFID, optionally clears
        /// each invoice, and raises InvoiceReceived with the list. A reply that is empty or has no
        /// REE row ends the poll without an event. Parse errors are logged, and the event is then
        /// not raised.
        /// </summary>
        internal void GetInvoice(int fid)
        {
            if (!TransactionDone)
                return;

            // Takes the operation gate for the whole poll, including the event handlers at the
            // end.
            TransactionDone = false;
            GetInvoiceDone = false;

            string DataString = string.Empty;

            // Restores the 10-second timeouts, which an earlier watchdog probe may have left at 5
            // seconds.
            TcpClient.ReceiveTimeout = NormalTimeOut;
            TcpClient.SendTimeout = NormalTimeOut;

            // Called before the try, but the helper catches its own exceptions and returns "" on
            // failure, which the REE test below treats as no invoices.
            DataString = TCPConnectionGetData("UPL\tREP\t" + fid.ToString() + "\t\r\n", "\r\nDWL\tREP", "END\tREP\t\r\n");

            try
            {
                // A framed reply starts with "\r\nDWL\tREP", so any REE tag in it lies past index
                // 0, and > 0 means at least one invoice row exists.
                if (DataString.IndexOf("REE\t") > 0)
                {
                    int unit = 0;
                    int InvType = 0;
                    string InvoiceDateTime = "";
                    string Text1 = "";
                    string Text2 = "";
                    string Text3 = "";
                    string Text4 = "";
                    string PLUName = "";
                    int FID = 0;
                    int SID = 0;
                    int Salesman = 0;
                    int SubID = 0;
                    int PLU = 0;
                    int Class = 0;
                    int Dept = 0;
                    int CoFID = 0;
                    decimal Amount = 0;
                    decimal Tax = 0;
                    decimal Cost = 0;
                    decimal TotalPrice = 0;
                    decimal UnitPrice = 0;
                    string Temp1 = "";
                    double A = 0;
                    double B = 0;

                    ReceiveHeader = new List<InvoiceHeader>();
                    int ii = 0;

                    // Two cuts after CRLF drop the section's opening CRLF and the DWL REP header
                    // row. Each cut starts one character past the CR, so the text keeps a leading
                    // LF. The first row tag therefore sits at index 1, which is why the > 0 tests
                    // still find it.
                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);

                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);

                    // One pass per invoice. The row tag is dropped by cutting after the first tab.
                    // Then nine header fields are read in order: year, month, day, hour, minute,
                    // second, invoice number, SID and salesman.
                    while (DataString.IndexOf("REE\t") > 0)
                    {
                        ii = 0;

                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                        string TYear = DataString.Substring(0, DataString.IndexOf("\t"));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        string TMonth = DataString.Substring(0, DataString.IndexOf("\t"));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        string TDay = DataString.Substring(0, DataString.IndexOf("\t"));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        string Thour = DataString.Substring(0, DataString.IndexOf("\t"));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        string TMin = DataString.Substring(0, DataString.IndexOf("\t"));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        string TSec = DataString.Substring(0, DataString.IndexOf("\t"));

                        // The two-digit year gets a "20" prefix, and the parts are joined without
                        // padding, as the scale sent them.
                        InvoiceDateTime = "20" + TYear + "-" + TMonth + "-" + TDay + " " + Thour + ":" + TMin + ":" + TSec;

                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                        FID = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                        SID = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                        Salesman = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                        InvoiceHeader header = new InvoiceHeader();
                        header.DeviceNo = ID;
                        header.DateTime = InvoiceDateTime;
                        header.FID = FID;
                        header.SID = SID;
                        header.Salesman = Salesman;
                        header.DeviceIP = IP.ToString();

                        header.Details = new List<InvoiceDetails>();

                        // Detail loop. ii stays 0 while the row after the current detail is
                        // another RES row; any other row sets ii to 10 and ends the invoice.
                        while (ii == 0)
                        {
                            // Cuts after the next capital S, relying on it being the last letter
                            // of the RES tag. The next cut then drops the tab after the tag,
                            // leaving the text at SubID.
                            DataString = DataString.Substring(DataString.IndexOf("S") + 1, DataString.Length - DataString.IndexOf("S") - 1);

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            SubID = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            // Numeric fields arrive as "digits,scale" and are rebuilt as digits /
                            // 10^scale. Example: "12500,2" gives 12500 / 100 = 125. The value
                            // passes through double before becoming decimal. Convert.ToInt32
                            // throws on non-integer digit text or text beyond Int32 range, which
                            // ends the poll in the catch.
                            A = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf(",")));
                            DataString = DataString.Substring(DataString.IndexOf(",") + 1, DataString.Length - DataString.IndexOf(",") - 1);
                            B = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            Amount = Convert.ToDecimal(A / Math.Pow(10, B));

                            // The remaining detail fields follow in this order: PLU, class,
                            // department, cost, total price, unit, invoice type, tax, four texts,
                            // unit price, CoFID and PLU name. Each is read up to the next tab, and
                            // the text is cut past it.
                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            PLU = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            Class = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            Dept = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            A = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf(",")));
                            DataString = DataString.Substring(DataString.IndexOf(",") + 1, DataString.Length - DataString.IndexOf(",") - 1);
                            B = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            Cost = Convert.ToDecimal(A / Math.Pow(10, B));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            A = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf(",")));
                            DataString = DataString.Substring(DataString.IndexOf(",") + 1, DataString.Length - DataString.IndexOf(",") - 1);
                            B = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            TotalPrice = Convert.ToDecimal(A / Math.Pow(10, B));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            unit = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            InvType = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            A = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf(",")));
                            DataString = DataString.Substring(DataString.IndexOf(",") + 1, DataString.Length - DataString.IndexOf(",") - 1);
                            B = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            Tax = Convert.ToDecimal(A / Math.Pow(10, B));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            Text1 = DataString.Substring(0, DataString.IndexOf("\t"));
                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                            Text2 = DataString.Substring(0, DataString.IndexOf("\t"));
                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                            Text3 = DataString.Substring(0, DataString.IndexOf("\t"));
                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                            Text4 = DataString.Substring(0, DataString.IndexOf("\t"));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            A = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf(",")));
                            DataString = DataString.Substring(DataString.IndexOf(",") + 1, DataString.Length - DataString.IndexOf(",") - 1);
                            B = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            UnitPrice = Convert.ToDecimal(A / Math.Pow(10, B));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            CoFID = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            PLUName = DataString.Substring(0, DataString.IndexOf("\t"));

                            // Cuts after the CRLF that ends this detail row, leaving an LF before
                            // the next row's tag. Temp1 is that tag together with the LF, e.g.
                            // "\nRES".
                            DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);

                            Temp1 = DataString.Substring(0, DataString.IndexOf("\t"));
                            // Another RES row continues the same invoice. Any other row ends the
                            // invoice and is dropped by the extra cut below. After that cut, the
                            // text has to start at the next REE row or the end marker for the
                            // outer loop to work.
                            if (Temp1.IndexOf("RES") >= 0)
                            {
                                ii = 0;
                            }
                            else
                            {
                                DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                                ii = 10;
                            }
                            InvoiceDetails details = new InvoiceDetails();
                            details.Amount = TotalPrice;
                            details.Class = Class;
                            details.CoFID = CoFID;
                            details.Cost = Cost;
                            details.Dept = Dept;
                            // The integer codes are cast to the enums without a range check; an
                            // unknown code becomes an unnamed enum value, not an error.
                            details.InvoiceType = (InvoiceType)InvType;
                            details.PLU = PLU;
                            details.PLUName = PLUName;
                            details.SubID = SubID;
                            details.Tax = Tax;
                            details.Text1 = Text1;
                            details.Text2 = Text2;
                            details.Text3 = Text3;
                            details.Text4 = Text4;
                            details.TotalPrice = Amount;
                            details.Unit = (InvoicUnitType)unit;
                            details.UnitPrice = UnitPrice;

                            // Rows with PLU number 9999995 are parsed like the others but left out
                            // of the invoice's details.
                            if(PLU != 9999995)
                                header.Details.Add(details);
                        }

                        ReceiveHeader.Add(header);
                        // LastFID advances after every invoice, so the next timer poll asks for
                        // the number after the last invoice in this reply.
                        LastFID = FID;

                        // Deletion happens while this poll holds the operation gate. DeleteInvoice
                        // has no gate check and goes straight to the socket helper, so it is not
                        // refused here. Each delete holds the socket for 100 ms.
                        if (AutoDeleteInvoice)
                            DeleteInvoice(FID);
                    }
                    // The event fires once per poll with all invoices from the reply, after all
                    // deletions.
                    InvoiceReceivedEventArgs args = new InvoiceReceivedEventArgs();
                    args.NewInvoice = ReceiveHeader;

                    if (InvoiceReceived != null)
                        InvoiceReceived(this, args);
                }
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("GetInvoice", IP.ToString(), ex.Message);
            }
            finally
            {
                TransactionDone = true;
                GetInvoiceDone = true;
            }
        }

        /// <summary>
        /// Returns the text strictly between the first start and the first end that follows it. It
        /// returns null when Substring throws, e.g. when end is not found and its -1 index makes
        /// the length negative. Example: s "xxABcdEFyy", start "AB", end "EF" gives startPos 4 and
        /// endPos 6, so the result is "cd".
        /// </summary>
        internal string ExtractString(string s, string start, string end)
        {
            try
            {
                int startPos = s.IndexOf(start) + start.Length;
                int endPos = s.IndexOf(end, startPos);
                s = s.Substring(startPos, endPos - startPos);
                return s;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Public Functions
        #region Invoice
        /// <summary>
        /// One-shot invoice read for the caller. It sends REP from invoice 1 and parses the reply
        /// with the same row walk as GetInvoice, but returns the list instead of raising an event.
        /// A refusal comes back as a one-element list whose header carries Result 4 (busy), 1 (not
        /// connected), 5 (empty reply) or 2 (no REE row). The returned list is also stored in
        /// ReceiveHeader.
        /// </summary>
        public List<InvoiceHeader> GetScaleInvoice()
        {
            InvoiceHeader res = new InvoiceHeader();
            ReceiveHeader = new List<InvoiceHeader>();

            if (!TransactionDone)
            {
                res.Result = 4;
                ReceiveHeader.Add(res);
                return ReceiveHeader;
            }

            if (!ScaleConnected)
            {
                res.Result = 1;
                ReceiveHeader.Add(res);
                return ReceiveHeader;
            }

            TransactionDone = false;

            string DataString = string.Empty;

            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("دریافت اطلاعات", 3);
                // The request number here is fixed at 1, unlike the timer poll, which asks from
                // LastFID + 1.
                DataString = TCPConnectionGetData("UPL\tREP\t1\t\r\n", "\r\nDWL\tREP", "END\tREP\t\r\n");
                if (DataString == "")
                {
                    res.Result = 5;
                    ReceiveHeader.Add(res);
                    return ReceiveHeader;
                }

                if (DataString.IndexOf("REE\t") > 0)
                {
                    int unit = 0;
                    int InvType = 0;
                    string InvoiceDateTime = "";
                    string Text1 = "";
                    string Text2 = "";
                    string Text3 = "";
                    string Text4 = "";
                    string PLUName = "";
                    int FID = 0;
                    int SID = 0;
                    int Salesman = 0;
                    int SubID = 0;
                    int PLU = 0;
                    int Class = 0;
                    int Dept = 0;
                    int CoFID = 0;
                    decimal Amount = 0;
                    decimal Tax = 0;
                    decimal Cost = 0;
                    decimal TotalPrice = 0;
                    decimal UnitPrice = 0;
                    string Temp1 = "";
                    double A = 0;
                    double B = 0;

                    ReceiveHeader = new List<InvoiceHeader>();
                    int ii;

                    // As in GetInvoice, two cuts drop the opening CRLF and the header row, leaving
                    // a leading LF before the first REE tag.
                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);

                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);

                    while (DataString.IndexOf("REE\t") > 0)
                    {
                        // Same walk as in GetInvoice: drop the REE tag, read the six time fields,
                        // the invoice number, SID and salesman, then the RES detail rows.
                        ii = 0;

                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                        string TYear = DataString.Substring(0, DataString.IndexOf("\t"));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        string TMonth = DataString.Substring(0, DataString.IndexOf("\t"));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        string TDay = DataString.Substring(0, DataString.IndexOf("\t"));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        string Thour = DataString.Substring(0, DataString.IndexOf("\t"));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        string TMin = DataString.Substring(0, DataString.IndexOf("\t"));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        string TSec = DataString.Substring(0, DataString.IndexOf("\t"));

                        InvoiceDateTime = "20" + TYear + "-" + TMonth + "-" + TDay + " " + Thour + ":" + TMin + ":" + TSec;

                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                        FID = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                        SID = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                        Salesman = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                        // A new header object per invoice. res is reused as the loop variable, so
                        // after the loop it refers to the last invoice added.
                        res = new InvoiceHeader();
                        res.DeviceNo = ID;
                        res.DateTime = InvoiceDateTime;
                        res.FID = FID;
                        res.SID = SID;
                        res.Salesman = Salesman;
                        res.DeviceIP = IP.ToString();

                        res.Details = new List<InvoiceDetails>();

                        while (ii == 0)
                        {
                            DataString = DataString.Substring(DataString.IndexOf("S") + 1, DataString.Length - DataString.IndexOf("S") - 1);

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            SubID = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            A = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf(",")));
                            DataString = DataString.Substring(DataString.IndexOf(",") + 1, DataString.Length - DataString.IndexOf(",") - 1);
                            B = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            Amount = Convert.ToDecimal(A / Math.Pow(10, B));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            PLU = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            Class = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            Dept = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            A = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf(",")));
                            DataString = DataString.Substring(DataString.IndexOf(",") + 1, DataString.Length - DataString.IndexOf(",") - 1);
                            B = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            Cost = Convert.ToDecimal(A / Math.Pow(10, B));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            A = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf(",")));
                            DataString = DataString.Substring(DataString.IndexOf(",") + 1, DataString.Length - DataString.IndexOf(",") - 1);
                            B = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            TotalPrice = Convert.ToDecimal(A / Math.Pow(10, B));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            unit = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            InvType = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            A = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf(",")));
                            DataString = DataString.Substring(DataString.IndexOf(",") + 1, DataString.Length - DataString.IndexOf(",") - 1);
                            B = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            Tax = Convert.ToDecimal(A / Math.Pow(10, B));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            Text1 = DataString.Substring(0, DataString.IndexOf("\t"));
                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                            Text2 = DataString.Substring(0, DataString.IndexOf("\t"));
                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                            Text3 = DataString.Substring(0, DataString.IndexOf("\t"));
                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                            Text4 = DataString.Substring(0, DataString.IndexOf("\t"));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            A = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf(",")));
                            DataString = DataString.Substring(DataString.IndexOf(",") + 1, DataString.Length - DataString.IndexOf(",") - 1);
                            B = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            UnitPrice = Convert.ToDecimal(A / Math.Pow(10, B));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            CoFID = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));

                            DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                            PLUName = DataString.Substring(0, DataString.IndexOf("\t"));

                            // Cuts to the next row so its tag can be checked; a RES tag continues
                            // this invoice, and any other row is dropped and ends it.
                            DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);

                            Temp1 = DataString.Substring(0, DataString.IndexOf("\t"));
                            if (Temp1.IndexOf("RES") >= 0)
                            {
                                ii = 0;
                            }
                            else
                            {
                                DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                                ii = 10;
                            }
                            InvoiceDetails details = new InvoiceDetails();
                            details.Amount = TotalPrice;
                            details.Class = Class;
                            details.CoFID = CoFID;
                            details.Cost = Cost;
                            details.Dept = Dept;
                            details.InvoiceType = (InvoiceType)InvType;
                            details.PLU = PLU;
                            details.PLUName = PLUName;
                            details.SubID = SubID;
                            details.Tax = Tax;
                            details.Text1 = Text1;
                            details.Text2 = Text2;
                            details.Text3 = Text3;
                            details.Text4 = Text4;
                            details.TotalPrice = Amount;
                            details.Unit = (InvoicUnitType)unit;
                            details.UnitPrice = UnitPrice;

                            if (PLU != 9999995)
                                res.Details.Add(details);
                        }

                        ReceiveHeader.Add(res);

                        // With AutoDeleteInvoice on, each invoice is cleared right after it is
                        // parsed, while this call still holds the operation gate.
                        if (AutoDeleteInvoice)
                            DeleteInvoice(FID);
                    }

                    // Only the last invoice number is recorded here.
                    LastFID = FID;

                    return ReceiveHeader;
                }
                else
                {
                    res.Result = 2;
                    ReceiveHeader.Add(res);
                    return ReceiveHeader;
                }
            }
            catch (Exception ex)
            {
                // A parse failure appends an entry with Result 3 to the list built so far. Callers
                // therefore see the invoices read before the error, followed by that entry.
                res.Result = 3;
                ReceiveHeader.Add(res);
                CreateErrorLog.InsertErrorLog("GetScaleInvoice", IP.ToString(), ex.Message);
                return ReceiveHeader;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Clears one invoice on the scale with CLR REP followed by CLR END, then holds the socket
        /// for 100 ms. It checks ScaleConnected but not the operation gate, which lets the invoice
        /// readers call it while they hold that gate. A concurrent socket exchange makes it return
        /// 4. Returns 1 when not connected, otherwise the helper's code.
        /// </summary>
        public int DeleteInvoice(int FID)
        {
            if (!ScaleConnected)
                return 1;

            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;

                // Example: FID 42 gives "CLR\tREP\t42\t\r\nCLR\tEND\t\r\n".
                string command = "CLR\tREP\t" + FID.ToString() + "\t\r\nCLR\tEND\t\r\n";

                int result = TCPConnectionSendData(command, 100);

                return result;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("DeleteInvoice", IP.ToString(), ex.Message);
                return 8;
            }
        }
        #endregion

        #region DownLoad To Scale
        /// <summary>
        /// Sends item (PLU) records. Items whose SendType is named CLR become CLR PLU commands, and
        /// all others go into one DWL PLU block with one fixed-layout record each. The download
        /// block goes first and the deletes second, each followed by a pause of 50 ms per item.
        /// Returns 4, 1, 6 when building the text throws, 3 when sending throws, otherwise the send
        /// result.
        /// </summary>
        public int SendPLU(List<PluItems> Plus)
        {
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;

            string CLR = "";
            string DWL = "";
            string sendType = "";
            string tareText = "";
            string SendPLUS = "";
            int tareDecimals = 0;
            int SendPluCount = 0;
            int DeletePLUCount = 0;
            string prefix = "0";
            double taxrate = 0;

            try
            {
                List<PluItems> tmp = new List<PluItems>();

                tmp = Plus;
                foreach (PluItems p in tmp)
                {
                    sendType = p.SendType.ToString();

                    // Tare is rewritten in the "digits,scale" form from its ToString text. The
                    // first character is taken as the whole-number part and the characters from
                    // index 2 as decimals, so the code relies on a one-digit whole part and a
                    // one-character separator. Examples: 2.5 gives "25,1", 0.25 gives "25,2", 5
                    // gives "5,0" and 0 gives "0".
                    if (p.Tare != 0)
                    {
                        if (p.Tare.ToString().Length > 1)
                        {
                            tareDecimals = p.Tare.ToString().Length - 2;
                            if (p.Tare.ToString().Substring(0, 1) != "0")
                                tareText = p.Tare.ToString().Substring(0, 1) + p.Tare.ToString().Substring(2, tareDecimals) + "," + tareDecimals.ToString();
                            else
                                tareText = p.Tare.ToString().Substring(2, tareDecimals) + "," + tareDecimals.ToString();
                        }
                        else
                            tareText = p.Tare.ToString() + ",0";
                    }
                    else
                    {
                        tareText = p.Tare.ToString();
                    }

                    // prefix is "1" for an item with a non-zero tax rate and "0" otherwise.
                    if (p.TaxRate != 0)
                        prefix = "1";
                    else
                        prefix = "0";


                    // The rate goes out multiplied by 100. GetPLU reads that field back as an
                    // integer without dividing, so a round trip returns the scaled figure.
                    taxrate = p.TaxRate * 100;

                    // SendType is compared by its enum name, so only the member named CLR routes
                    // an item to deletion. Each delete command is followed by its own CLR END.
                    if (sendType == "CLR")
                    {
                        CLR += "CLR\tPLU\t" + p.PluNo + "\t\r\nCLR\tEND\t\r\n";
                        DeletePLUCount += 1;
                    }
                    else
                    {
                        SendPluCount += 1;
                        // Record fields are positional. GetPLU walks the scale's records with the
                        // same layout by counting tabs, so a field added or removed here has to be
                        // mirrored there.
                        SendPLUS += "PLU\t";
                        SendPLUS += p.PluNo + "\t";
                        SendPLUS += p.ItemCode + "\t";
                        SendPLUS += p.IndexBarcode + "\t";
                        // GetHashCode of an int-based enum is its underlying value, so enum fields
                        // are sent as numbers.
                        SendPLUS += p.PluUnit.GetHashCode() + "\t";
                        // Prices go out as "value,0", i.e. with no decimal places.
                        SendPLUS += p.UnitPrice + ",0" + "\t";
                        SendPLUS += p.PluCost + ",0" + "\t";
                        SendPLUS += tareText + "\t";
                        SendPLUS += p.PrintFormat + "\t";
                        SendPLUS += p.BarFormat + "\t";
                        SendPLUS += p.BarFlags + "\t0\t0\t0\t9\t";
                        SendPLUS += p.PluName + "\t";
                        SendPLUS += p.Text1 + "\t";
                        SendPLUS += p.Text2 + "\t";
                        SendPLUS += p.Text3 + "\t";
                        SendPLUS += p.Text4 + "\t";
                        SendPLUS += p.Text5 + "\t";
                        SendPLUS += p.Text6 + "\t";
                        SendPLUS += p.Text7 + "\t";
                        SendPLUS += p.SaleDatePrint.GetHashCode() + "\t";
                        SendPLUS += p.SaleTimePrint.GetHashCode() + "\t0\t0\t";
                        SendPLUS += p.ShelfDatePrint.GetHashCode() + "\t0\t0\t0\t0\t";
                        SendPLUS += p.ShelfDate;
                        SendPLUS += "\t";
                        // From here up to the tax prefix, the record carries 24 fixed zero fields,
                        // some plain and some in "0,0" form.
                        SendPLUS += "0\t0\t";
                        SendPLUS += "0,0\t0,0\t";
                        SendPLUS += "0\t0\t";
                        SendPLUS += "0,0\t0,0\t0,0\t";
                        SendPLUS += "0\t0\t";
                        SendPLUS += "0,0\t0,0\t0,0\t";
                        SendPLUS += "0\t0\t";
                        SendPLUS += "0,0\t0,0\t0,0\t";
                        SendPLUS += "0\t0\t";
                        SendPLUS += "0,0\t0,0\t0,0\t";
                        SendPLUS += prefix + "\t";
                        SendPLUS += taxrate + "\t";
                        for (int i = 0; i < 4; i++)
                        {
                            SendPLUS += "0\t";
                        }
                        SendPLUS += p.PluMode.GetHashCode() + "\t";
                        for (int i = 0; i < 3; i++)
                        {
                            SendPLUS += "0\t";
                        }
                        SendPLUS += "\r\n";
                    }
                }

                // Both blocks start with CRLF. The delete text is sent only when at least one item
                // asked for deletion.
                DWL = "\r\nDWL\tPLU\t\r\n" + SendPLUS + "END\tDWL\t\r\n";
                CLR = "\r\n" + CLR;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendPLU Data", IP.ToString(), ex.Message);
                TransactionDone = true;
                return 6;
            }
            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;

                // Notify duration in whole seconds. Each integer division truncates: 30 downloads
                // and 10 deletes give 1560 / 1000 = 1 plus 520 / 1000 = 0, so 1 second. Fewer than
                // 20 items of a kind contribute 0.
                Double Timeout = (SendPluCount * 52) / 1000 + (DeletePLUCount * 52) / 1000;
                SendNotify("بروزرسانی کالا", (int)Timeout);

                int res = 0;
                if (SendPluCount != 0)
                    res = TCPConnectionSendData(DWL, SendPluCount * 50);

                Thread.Sleep(200);

                if (DeletePLUCount != 0)
                {
                    int clr = TCPConnectionSendData(CLR, DeletePLUCount * 50);
                    // The delete result replaces only a successful download result, so a download
                    // failure is what the caller sees.
                    if (res == 0)
                        res = clr;
                }

                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendPLU", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Sends CLR PLU with number 0 followed by CLR END and holds the socket for 200 ms. It then
        /// keeps the operation gate closed for another 10 seconds, so other gated calls return 4
        /// during that time. Returns the send code, or 4, 1 or 3.
        /// </summary>
        public int DeleteAllPlu()
        {
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;

            string CLR = "";

            CLR = "\r\nCLR\tPLU\t0\t\r\nCLR\tEND\t\r\n";

            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                int res = TCPConnectionSendData(CLR, 200);
                Thread.Sleep(10000);
                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("DeleteAllPlu", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Downloads the given items as SendPLU does, then maps their HotKey numbers to key pages.
        /// The deletes go first, even when there are none (then only a CRLF is sent), followed by a
        /// 200 ms gap and then the DWL block. Each send pauses 50 ms per item in the list. The key
        /// mappings then go through SendHotKey, whose result is discarded, and the download's
        /// result is returned.
        /// </summary>
        public int SendKeys(List<KeyItem> keys, HotKeyType type = HotKeyType.WithPole)
        {
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;
            List<HotKeyItem> hotkeys = new List<HotKeyItem>();

            string DWL = "";
            string CLR = "";
            string SendKey = "";
            string sendType = "";
            string tareText = "";
            int RadifCount = 0;
            int tareLength = 0;
            string prefix = "0";

            try
            {
                RadifCount = keys.Count;
                foreach (KeyItem p in keys)
                {
                    HotKeyItem hkitem = new HotKeyItem();
                    sendType = p.SendType.ToString();

                    // Tare is sent as its ToString text followed by that text's length as the
                    // scale: 5 gives "5,1" and 25 gives "25,2".
                    tareLength = p.Tare.ToString().Length;
                    // prefix is "3" for an item with a tax rate and "0" otherwise.
                    if (p.TaxRate != 0)
                        prefix = "3";
                    else
                        prefix = "0";

                    tareText = p.Tare.ToString() + "," + tareLength.ToString();
                    
                    if (sendType == "CLR")
                        CLR += "CLR\tPLU\t" + p.PluNo + "\t\r\nCLR\tEND\t\r\n";
                    else
                    {
                        // Same record layout as SendPLU, except that the fourth fixed field after
                        // BarFlags is 0, the tax rate is sent unscaled, and three zeros rather
                        // than four precede the PLU mode.
                        SendKey += "PLU\t";
                        SendKey += p.PluNo + "\t";
                        SendKey += p.ItemCode + "\t";
                        SendKey += p.IndexBarcode + "\t";
                        SendKey += p.PluUnit.GetHashCode() + "\t";
                        SendKey += p.UnitPrice + ",0" + "\t";
                        SendKey += p.PluCost + ",0" + "\t";
                        SendKey += tareText + "\t";
                        SendKey += p.PrintFormat + "\t";
                        SendKey += p.BarFormat + "\t";
                        SendKey += p.BarFlags + "\t0\t0\t0\t0\t";
                        SendKey += p.PluName + "\t";
                        SendKey += p.Text1 + "\t";
                        SendKey += p.Text2 + "\t";
                        SendKey += p.Text3 + "\t";
                        SendKey += p.Text4 + "\t";
                        SendKey += p.Text5 + "\t";
                        SendKey += p.Text6 + "\t";
                        SendKey += p.Text7 + "\t";
                        SendKey += p.SaleDatePrint.GetHashCode() + "\t";
                        SendKey += p.SaleTimePrint.GetHashCode() + "\t0\t0\t";
                        SendKey += p.ShelfDatePrint.GetHashCode() + "\t0\t0\t0\t0\t";
                        SendKey += p.ShelfDate;
                        SendKey += "\t";
                        SendKey += "0\t0\t";
                        SendKey += "0,0\t0,0\t";
                        SendKey += "0\t0\t";
                        SendKey += "0,0\t0,0\t0,0\t";
                        SendKey += "0\t0\t";
                        SendKey += "0,0\t0,0\t0,0\t";
                        SendKey += "0\t0\t";
                        SendKey += "0,0\t0,0\t0,0\t";
                        SendKey += "0\t0\t";
                        SendKey += "0,0\t0,0\t0,0\t";
                        SendKey += prefix + "\t";
                        SendKey += p.TaxRate + "\t";
                        for (int i = 0; i < 3; i++)
                        {
                            SendKey += "0\t";
                        }
                        SendKey += p.PluMode.GetHashCode() + "\t";
                        for (int i = 0; i < 3; i++)
                        {
                            SendKey += "0\t";
                        }
                        SendKey += "\r\n";
                    }
                    
                    // HotKey numbers are split into three pages, numbered from 1 on each page.
                    // With a pole, keys 1–63 go to page 0, 64–126 to page 1 and 127–189 to page 2.
                    // Without a pole, each page holds 40 keys (1–40, 41–80, 81–120). Example:
                    // HotKey 100 becomes page 1 key 37 with a pole and page 2 key 20 without.
                    // Numbers outside these ranges get no key.
                    if (type == HotKeyType.WithPole)
                    {
                        if (p.HotKey > 0 && p.HotKey < 64)
                        {
                            hkitem.PageNo = 0;
                            hkitem.KeyNo = p.HotKey;
                            hkitem.PluNo = p.PluNo;
                            hotkeys.Add(hkitem);
                        }

                        if (p.HotKey > 63 && p.HotKey < 127)
                        {
                            hkitem.PageNo = 1;
                            hkitem.KeyNo = p.HotKey - 63;
                            hkitem.PluNo = p.PluNo;
                            hotkeys.Add(hkitem);
                        }

                        if (p.HotKey > 126 && p.HotKey < 190)
                        {
                            hkitem.PageNo = 2;
                            hkitem.KeyNo = p.HotKey - 126;
                            hkitem.PluNo = p.PluNo;
                            hotkeys.Add(hkitem);
                        }
                    }
                    else if (type == HotKeyType.WithoutPole)
                    {
                        if (p.HotKey > 0 && p.HotKey < 41)
                        {
                            hkitem.PageNo = 0;
                            hkitem.KeyNo = p.HotKey;
                            hkitem.PluNo = p.PluNo;
                            hotkeys.Add(hkitem);
                        }

                        if (p.HotKey > 40 && p.HotKey < 81)
                        {
                            hkitem.PageNo = 1;
                            hkitem.KeyNo = p.HotKey - 40;
                            hkitem.PluNo = p.PluNo;
                            hotkeys.Add(hkitem);
                        }

                        if (p.HotKey > 80 && p.HotKey < 121)
                        {
                            hkitem.PageNo = 2;
                            hkitem.KeyNo = p.HotKey - 80;
                            hkitem.PluNo = p.PluNo;
                            hotkeys.Add(hkitem);
                        }
                    }
                }

                DWL = "\r\nDWL\tPLU\t\r\n" + SendKey + "END\tDWL\t\r\n";
                CLR = "\r\n" + CLR;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendKeys Data", IP.ToString(), ex.Message);
                TransactionDone = true;
                return 6;
            }
            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                // The delete result is not kept; only the download result is returned.
                TCPConnectionSendData(CLR, 50 * keys.Count);
                Thread.Sleep(200);
                int res = TCPConnectionSendData(DWL, 50 * keys.Count);
                // Releases the operation gate so that SendHotKey, which checks it, can run. The
                // finally block sets it again afterwards.
                TransactionDone = true;
                SendHotKey(hotkeys);
                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendKeys", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Sends key-to-item mappings as a DWL SCP block with one "SCP\tpage\tkey\tPLU\t" row per
        /// item, then holds the socket for 200 ms. An empty list still sends the header and END
        /// rows. Example: page 1, key 37, PLU 12 gives "SCP\t1\t37\t12\t\r\n". Returns 4, 1, 6, 3
        /// or the send code.
        /// </summary>
        public int SendHotKey(List<HotKeyItem> HotKeys)
        {
            string Temp = "";
            
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;

            try
            {
                List<HotKeyItem> tmp = new List<HotKeyItem>();
                tmp = HotKeys;

                Temp = "\r\nDWL\tSCP\t\r\n";
                foreach (HotKeyItem hk in tmp)
                {
                    Temp = Temp + "SCP\t";
                    Temp = Temp + hk.PageNo + "\t";
                    Temp = Temp + hk.KeyNo + "\t";
                    Temp = Temp + hk.PluNo + "\t\r\n";
                }
                Temp = Temp + "END\tSCP\t\r\n";
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendHotKey Data", IP.ToString(), ex.Message);
                TransactionDone = true;
                return 6;
            }
            try
            {
                SendNotify("بروزرسانی کلید", 3);
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                int res = TCPConnectionSendData(Temp, 200);
                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendHotKey", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Forces the operation gate open before disconnecting, so DisconnectFromScale is not
        /// refused with 4 by an unfinished operation.
        /// </summary>
        public void Dispose()
        {
            try
            {
                TransactionDone = true;
                DisconnectFromScale();
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("Dispose", IP.ToString(), ex.Message);
            }
        }

        /// <summary>
        /// Writes numbered settings as a DWL TMS block of "TMS\tnumber\tvalue\t" rows, then holds
        /// the socket for 500 ms. LockScale, SendMessage, SetPaperType, SendPrintFormat,
        /// SendBarcodeFormat and unlock all reach the scale through it after releasing the
        /// operation gate. Example: spec 281 with value 1 gives "TMS\t281\t1\t\r\n".
        /// </summary>
        public int SendSpec(List<SpecItem> Specs)
        {
            string DWL = "";

            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;

            try
            {
                DWL = "\r\nDWL\tTMS\t\r\n";

                foreach (SpecItem tmp in Specs)
                {
                    // An item flagged DefaultSpec replaces everything built so far, header
                    // included, with its GetDefaultSpec text. Later items append to that text, and
                    // the END row is added after the loop.
                    if (!tmp.DefaultSpec)
                    {
                        DWL += "TMS\t";
                        DWL += tmp.SpecNo + "\t";
                        DWL += tmp.SpecValue + "\t\r\n";
                    }
                    else
                        DWL = tmp.GetDefaultSpec();
                }

                DWL += "END\tTMS\t\r\n";
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendSpec Data", IP.ToString(), ex.Message);
                TransactionDone = true;
                return 6;
            }
            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("دانلود تنظیمات", 3);
                int res = TCPConnectionSendData(DWL, 500);
                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendSpec", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Adds or removes one salesman. For SendType.DWL it sends a one-row DWL SAL block with
        /// number, name, password, the two price-change limits, the value from GetRightTabel and
        /// the code. Any other SendType sends CLR SAL for that number. Holds the socket for 200 ms.
        /// </summary>
        public int SendSalesman(SalesmanItem Salesman)
        {
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;

            string DWL = "";

            try
            {

                SalesmanItem tmp = new SalesmanItem();
                int tabel = tmp.GetRightTabel(Salesman);
                if (Salesman.SendType == SendType.DWL)
                {
                    DWL = "\r\nDWL\tSAL\t\r\nSAL\t";
                    DWL += Salesman.Number + "\t";
                    DWL += Salesman.Name + "\t";
                    DWL += Salesman.Password + "\t";
                    DWL += Salesman.PriceChangeLow + "\t";
                    DWL += Salesman.PriceChangeHigh + "\t";
                    DWL += tabel + "\t";
                    DWL += Salesman.Code + "\t\r\nEND\tSAL\t\r\n";
                }
                else
                    DWL = "CLR\tSAL\t" + Salesman.Number + "\t\r\nCLR\tEND\t\r\n";
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendSalesman Data", IP.ToString(), ex.Message);
                TransactionDone = true;
                return 6;
            }
            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("دانلود فروشنده", 3);
                int res = TCPConnectionSendData(DWL, 200);
                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendSalesman", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Writes the text slots as a DWL TMT block: slot 0 takes the store name, slot 1 the device
        /// name, and slots 4 to 11 Text1 to Text8. Slots 2 and 3 are not written. GetText reads the
        /// rows back in the same order.
        /// </summary>
        public int SendTextSetting(TextSettingItem Text)
        {
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;
            string DWL = "";

            try
            {
                DWL = "\r\nDWL\tTMT\t\r\n";
                // Each row is "TMT\tslot\ttext\t"; for example, slot 4 with Text1 "a" gives
                // "TMT\t4\ta\t\r\n".
                DWL = DWL + "TMT\t0\t" + Text.StorName + "\t\r\n";
                DWL = DWL + "TMT\t1\t" + Text.DeviceName + "\t\r\n";
                DWL = DWL + "TMT\t4\t" + Text.Text1 + "\t\r\n";
                DWL = DWL + "TMT\t5\t" + Text.Text2 + "\t\r\n";
                DWL = DWL + "TMT\t6\t" + Text.Text3 + "\t\r\n";
                DWL = DWL + "TMT\t7\t" + Text.Text4 + "\t\r\n";
                DWL = DWL + "TMT\t8\t" + Text.Text5 + "\t\r\n";
                DWL = DWL + "TMT\t9\t" + Text.Text6 + "\t\r\n";
                DWL = DWL + "TMT\t10\t" + Text.Text7 + "\t\r\n";
                DWL = DWL + "TMT\t11\t" + Text.Text8 + "\r\nEND\tTMT\t\r\n";
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendText Data", IP.ToString(), ex.Message);
                TransactionDone = true;
                return 6;
            }
            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("دانلود متن ها", 3);
                int res = TCPConnectionSendData(DWL, 200);
                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendText", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Sends two label layouts in one DWL LAB block, using the LSG generator for Model.LSG and
        /// the TSG generator for any other model. It then records the layout numbers in spec 0
        /// (Format1) and spec 5 (Format2) through SendSpec. The model argument decides, not the
        /// ScaleModel found at connect. The layout send's result is returned, and the spec send's
        /// result is not.
        /// </summary>
        public int SendPrintFormat(Model model,PrintFormat Format1, PrintFormat Format2)
        {
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;
            string DWL = "";

            try
            {
                DWL = "\r\nDWL\tLAB\t\r\n";
                if(model == Model.LSG)
                    DWL = DWL + PrintFormatData.GetPrintFormatLSG(Format1) + "\t\r\n" + PrintFormatData.GetPrintFormatLSG(Format2) + "\t\r\nEND\tLAB\t\r\n";
                else
                    DWL = DWL + PrintFormatData.GetPrintFormatTSG(Format1) + "\t\r\n" + PrintFormatData.GetPrintFormatTSG(Format2) + "\t\r\nEND\tLAB\t\r\n";
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendPrintFormat Data", IP.ToString(), ex.Message);
                TransactionDone = true;
                return 6;
            }
            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("دانلود فرمت چاپ", 3);
                int res = TCPConnectionSendData(DWL, 350);

                // Opens the gate so that the nested SendSpec is not refused with 4.
                TransactionDone = true;
                List<SpecItem> Specs = new List<SpecItem>();
                SpecItem sp1 = new SpecItem();
                sp1.SpecNo = 0;
                if (model == Model.LSG)
                    sp1.SpecValue = PrintFormatData.GetPrintFormatNumberLSG(Format1);
                else
                    sp1.SpecValue = PrintFormatData.GetPrintFormatNumberTSG(Format1);
                
                Specs.Add(sp1);

                SpecItem sp2 = new SpecItem();
                sp2.SpecNo = 5;

                if (model == Model.LSG)
                    sp2.SpecValue = PrintFormatData.GetPrintFormatNumberLSG(Format2);
                else
                    sp2.SpecValue = PrintFormatData.GetPrintFormatNumberTSG(Format2);
                Specs.Add(sp2);

                SendSpec(Specs);

                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendPrintFormat", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Sends two barcode layouts in one DWL BAR block. It then stores their numbers in specs 1
        /// and 6 and, for some layouts, a companion value in spec 2 (Format1) or spec 7 (Format2).
        /// When either layout is LannoBex, it also writes text slot 4 through SendFlagHyper. Only
        /// the layout send's result is returned.
        /// </summary>
        public int SendBarcodeFormat(BarcodeFormat Format1, BarcodeFormat Format2)
        {
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;
            string DWL = "";

            try
            {
                DWL = "\r\nDWL\tBAR\t\r\n";
                DWL = DWL + BarcodeFormatData.GetBarcadeFormat(Format1) + "\r\n" + BarcodeFormatData.GetBarcadeFormat(Format2) + "\r\nEND\tBAR\t\r\n";
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendBarcodeFormat Data", IP.ToString(), ex.Message);
                TransactionDone = true;
                return 6;
            }
            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("دانلود فرمت بارکد", 3);
                int res = TCPConnectionSendData(DWL, 200);
                TransactionDone = true;

                bool lannobex = false;
                List<SpecItem> Specs = new List<SpecItem>();
                SpecItem sp1 = new SpecItem();
                sp1.SpecNo = 1;
                sp1.SpecValue = BarcodeFormatData.GetBarcadeFormatNumber(Format1);
                Specs.Add(sp1);

                SpecItem sp2 = new SpecItem();
                sp2.SpecNo = 6;
                sp2.SpecValue = BarcodeFormatData.GetBarcadeFormatNumber(Format2);
                Specs.Add(sp2);
                
                SpecItem sp3 = new SpecItem();
                SpecItem sp4 = new SpecItem();
                // If either layout is LannoBex, spec 2 is set to 2 and slot 4 is written by
                // SendFlagHyper. A later match for Format1 below edits the same sp3 object, which
                // has already been added to the list, so the last match wins.
                if (Format1 == BarcodeFormat.LannoBex  | Format2 == BarcodeFormat.LannoBex)
                {
                    lannobex = true;
                    sp3.SpecNo = 2;
                    sp3.SpecValue = 2;
                    Specs.Add(sp3);
                }

                if (Format1 == BarcodeFormat.SumBarcodeHoloo)
                {
                    sp3.SpecNo = 2;
                    sp3.SpecValue = 0;
                    Specs.Add(sp3);
                }

                if (Format1 == BarcodeFormat.SumBarcodeKyan)
                {
                    sp3.SpecNo = 2;
                    sp3.SpecValue = 9;
                    Specs.Add(sp3);
                }

                if (Format1 == BarcodeFormat.SumBarcode)
                {
                    sp3.SpecNo = 2;
                    sp3.SpecValue = 25;
                    Specs.Add(sp3);
                }
                
                
                // Format2's companion value goes to spec 7, and only the three Sum layouts set it;
                // a LannoBex Format2 is handled by the spec 2 branch above.
                if (Format2 == BarcodeFormat.SumBarcodeHoloo)
                {
                    sp4.SpecNo = 7;
                    sp4.SpecValue =   0;
                    Specs.Add(sp4);
                }

                if (Format2 == BarcodeFormat.SumBarcodeKyan)
                {
                    sp4.SpecNo = 7;
                    sp4.SpecValue = 9;
                    Specs.Add(sp4);
                }

                if (Format2 == BarcodeFormat.SumBarcode)
                {
                    sp4.SpecNo = 7;
                    sp4.SpecValue = 25;
                    Specs.Add(sp4);
                }

                // SendSpec reopens the gate in its finally block, which is what lets SendFlagHyper
                // pass its own gate check next.
                TransactionDone = true;
                SendSpec(Specs);

                if(lannobex)
                    SendFlagHyper();

                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendBarcodeFormat", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Writes the fixed value 23 into text slot 4, the same slot SetMessage uses for messages,
        /// so a later SendMessage overwrites it. It is gated like the public senders, and
        /// SendBarcodeFormat calls it for LannoBex layouts.
        /// </summary>
        internal int SendFlagHyper()
        {
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;
            string DWL = "";

            try
            {
                DWL = "\r\nDWL\tTMT\t\r\n";
                DWL = DWL + "TMT\t4\t23\t\r\nEND\tTMT\t\r\n";
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendFlagHyper", IP.ToString(), ex.Message);
                TransactionDone = true;
                return 6;
            }
            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                int res = TCPConnectionSendData(DWL, 200);
                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendFlagHyper", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Sets the scale clock with a one-row DWL TIM block and holds the socket for 100 ms. The
        /// year is cut to characters 2 and 3 of its text, which are the last two digits of a
        /// four-digit year; a year below 1000 makes Substring throw and gives 6. The other parts go
        /// out unpadded, e.g. 9:05:07 is sent as 9, 5 and 7. GetInvoice rebuilds dates by prefixing
        /// "20" to the same two-digit year form.
        /// </summary>
        public int SendDateTime(DateTime time)
        {
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;
            string tYear = "";
            string tMonth = "";
            string tDay = "";
            string tHour = "";
            string tMinute = "";
            string tSecond = "";
            string DWL = "";

            try
            {
                tYear = time.Year.ToString().Substring(2, 2);
                tMonth = time.Month.ToString();
                tDay = time.Day.ToString();
                tHour = time.Hour.ToString();
                tMinute = time.Minute.ToString();
                tSecond = time.Second.ToString();

                DWL = "\r\nDWL\tTIM\t\r\nTIM\t";
                DWL = DWL + tYear + "\t";
                DWL = DWL + tMonth + "\t";
                DWL = DWL + tDay + "\t";
                DWL = DWL + tHour + "\t";
                DWL = DWL + tMinute + "\t";
                DWL = DWL + tSecond + "\t";
                DWL += "\r\nEND\tTIM\t\r\n";
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendDateTime Data", IP.ToString(), ex.Message);
                TransactionDone = true;
                return 6;
            }
            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("دانلود زمان", 3);
                int result = TCPConnectionSendData(DWL, 100);
                return result;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendDateTime", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Sends the device number (spec 40) and the store and device names (text slots 0 and 1) in
        /// one write: a TMS block followed by a TMT block. It then holds the socket for 500 ms.
        /// Building and sending share one try, so any exception gives 6 here.
        /// </summary>
        public int SendSetting(Setting setting)
        {
            string DWL = "";

            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;

            try
            {
                DWL = "\r\nDWL\tTMS\t\r\n";
                DWL = DWL + "TMS\t40\t" + setting.DeviceNumber + "\t\r\n";
                DWL += "END\tTMS\t\r\n";

                // The TMT block follows END TMS without a leading CRLF, because the END TMS row
                // already ends with one.
                DWL = DWL + "DWL\tTMT\t\r\nTMT\t0\t" + setting.StoreName + "\t\r\n";
                DWL = DWL + "TMT\t1\t" + setting.DeviceName + "\t\r\nEND\tTMT\t\r\n";

                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                int result = TCPConnectionSendData(DWL, 500);
                return result;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendSetting", IP.ToString(), ex.Message);
                return 6;
            }
            finally
            {
                TransactionDone = true;
            }
        }
        #endregion

        #region Upload from Scale
        /// <summary>
        /// Reads all item records from the scale (UPL PLU, waiting for END PLU) and parses each PLU
        /// row back into a PluItems, following SendPLU's layout. Failures come back as one item
        /// with Result 4 (busy), 1 (not connected), 11 (OldLSG scale), 5 (no complete reply), 2 (no
        /// PLU row) or 3 (parse error). On success each item has Result 0.
        /// </summary>
        public List<PluItems> GetPLU()
        {
            List<PluItems> result = new List<PluItems>();

            if (!TransactionDone)
            {
                PluItems p = new PluItems();
                p.Result = 4;
                result.Add(p);
                return result;
            }

            if (!ScaleConnected)
            {
                PluItems p = new PluItems();
                p.Result = 1;
                result.Add(p);
                return result;
            }

            if (ScaleModel == Model.OldLSG)
            {
                PluItems p = new PluItems();
                p.Result = 11;
                result.Add(p);
                return result;
            }

            TransactionDone = false;

            try
            {
                string PLUDATA = string.Empty;

                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("دریافت کالا", 3);
                // A list whose end marker does not arrive gives empty text, and the result is 5.
                PLUDATA = TCPConnectionGetScaleData("UPL\tPLU\t\r\n", "END\tPLU\t\r\n");

                if (PLUDATA == "")
                {
                    PluItems tmp = new PluItems();
                    tmp.Result = 5;
                    result.Add(tmp);
                    return result;
                }

                // A buffer whose first PLU tag sits at index 2 or less counts as having no records
                // and gives 2.
                if (PLUDATA.IndexOf("PLU\t") > 2)
                {

                    double A = 0;
                    double B = 0;

                    // Two cuts drop everything through the second CRLF, leaving an LF before the
                    // first row, so the > 0 test below finds its tag.
                    PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\r\n") + 1, PLUDATA.Length - PLUDATA.IndexOf("\r\n") - 1);

                    PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\r\n") + 1, PLUDATA.Length - PLUDATA.IndexOf("\r\n") - 1);

                    // Each pass drops the row tag by cutting after the first tab. At the closing
                    // "END\tPLU\t" row, that cut leaves PLU as the next token, which the check
                    // below uses to stop.
                    while (PLUDATA.IndexOf("PLU\t") > 0)
                    {
                        PluItems tmp = new PluItems();
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        if (PLUDATA.Substring(0, PLUDATA.IndexOf("\t")) == "PLU")
                        {
                            break;
                        }
                        tmp.PluNo = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf("\t")));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.ItemCode = PLUDATA.Substring(0, PLUDATA.IndexOf("\t"));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.IndexBarcode = PLUDATA.Substring(0, PLUDATA.IndexOf("\t"));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        // Enum.Parse accepts either the member name or its number as text, so the
                        // numbers SendPLU sends parse back.
                        tmp.PluUnit = (PluUnitType)Enum.Parse(typeof(PluUnitType), PLUDATA.Substring(0, PLUDATA.IndexOf("\t")), true);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        A = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf(",")));

                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf(",") + 1, PLUDATA.Length - PLUDATA.IndexOf(",") - 1);
                        B = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf("\t")));
                        // Prices are rebuilt from "digits,scale" and rounded to an integer by
                        // Convert.ToInt32; e.g. "12345,2" gives 123.45 and then 123.
                        tmp.UnitPrice = Convert.ToInt32(A / Math.Pow(10, B));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        A = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf(",")));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf(",") + 1, PLUDATA.Length - PLUDATA.IndexOf(",") - 1);
                        B = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf("\t")));
                        tmp.PluCost = Convert.ToInt32(A / Math.Pow(10, B));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        A = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf(",")));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf(",") + 1, PLUDATA.Length - PLUDATA.IndexOf(",") - 1);
                        B = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf("\t")));
                        // Tare keeps its fraction: "25,2" gives 0.25.
                        tmp.Tare = A / Math.Pow(10, B);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.PrintFormat = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf("\t")));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.BarFormat = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf("\t")));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.BarFlags = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf("\t")));
                        // Five cuts pass BarFlags and four fixed fields, landing on the PLU name.
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.PluName = PLUDATA.Substring(0, PLUDATA.IndexOf("\t"));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.Text1 = PLUDATA.Substring(0, PLUDATA.IndexOf("\t"));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.Text2 = PLUDATA.Substring(0, PLUDATA.IndexOf("\t"));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.Text3 = PLUDATA.Substring(0, PLUDATA.IndexOf("\t"));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.Text4 = PLUDATA.Substring(0, PLUDATA.IndexOf("\t"));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.Text5 = PLUDATA.Substring(0, PLUDATA.IndexOf("\t"));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.Text6 = PLUDATA.Substring(0, PLUDATA.IndexOf("\t"));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.Text7 = PLUDATA.Substring(0, PLUDATA.IndexOf("\t"));
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.SaleDatePrint = (PrintorNotType)Enum.Parse(typeof(PrintorNotType), PLUDATA.Substring(0, PLUDATA.IndexOf("\t")), true);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.SaleTimePrint = (PrintorNotType)Enum.Parse(typeof(PrintorNotType), PLUDATA.Substring(0, PLUDATA.IndexOf("\t")), true);
                        // Three cuts pass the sale time flag and two fixed fields, landing on the
                        // shelf date flag.
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.ShelfDatePrint = (PrintorNotType)Enum.Parse(typeof(PrintorNotType), PLUDATA.Substring(0, PLUDATA.IndexOf("\t")), true);
                        // Five cuts pass the shelf date flag and four fixed fields, landing on the
                        // shelf date.
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        tmp.ShelfDate = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf("\t")));
                        // Skips the shelf date, the 24 fillers and the tax prefix. The tax value is
                        // read where SendPLU writes it, and any non-integer value throws.
                        for (int i = 0; i < 26; i++)
                        {
                            PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        }
                        tmp.TaxRate = Convert.ToInt32(PLUDATA.Substring(0, PLUDATA.IndexOf("\t")));
                        // Nine cuts pass the tax value, four zeros, the PLU mode and three zeros.
                        // When the scale's row has the trailing fields SendPLU writes, this leaves
                        // the CRLF before the next row, so the loop test finds its tag at index 2.
                        for (int i = 0; i < 9; i++)
                        {
                            PLUDATA = PLUDATA.Substring(PLUDATA.IndexOf("\t") + 1, PLUDATA.Length - PLUDATA.IndexOf("\t") - 1);
                        }
                        tmp.Result = 0;
                        result.Add(tmp);
                    }
                    return result;
                }
                else
                {
                    PluItems tmp = new PluItems();
                    tmp.Result = 2;
                    result.Add(tmp);
                    return result;
                }

            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("GetPLU", IP.ToString(), ex.Message);
                PluItems tmp = new PluItems();
                tmp.Result = 3;
                result.Add(tmp);
                return result;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Reads the key map (UPL SCP) and returns one HotKeyItem per row whose PLU number is above
        /// 0; rows with PLU 0 or less are left out. Failures come back as one item with Result 4,
        /// 1, 5, 8 (no SCP row) or 3.
        /// </summary>
        public List<HotKeyItem> GetHotKey()
        {
            List<HotKeyItem> result = new List<HotKeyItem>();

            if (!TransactionDone)
            {
                HotKeyItem p = new HotKeyItem();
                p.Result = 4;
                result.Add(p);
                return result;
            }

            if (!ScaleConnected)
            {
                HotKeyItem p = new HotKeyItem();
                p.Result = 1;
                result.Add(p);
                return result;
            }

            TransactionDone = false;

            try
            {
                string SCPDATA = string.Empty;

                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("دریافت کلید", 3);
                SCPDATA = TCPConnectionGetScaleData("UPL\tSCP\t\r\n", "END\tSCP\t\r\n");

                if (SCPDATA == "")
                {
                    HotKeyItem tmp = new HotKeyItem();
                    tmp.Result = 5;
                    result.Add(tmp);
                    return result;
                }

                if (SCPDATA.IndexOf("SCP\t") > 2)
                {
                    // Two cuts through the second CRLF leave an LF before the first SCP row, as in
                    // GetPLU.
                    SCPDATA = SCPDATA.Substring(SCPDATA.IndexOf("\r\n") + 1, SCPDATA.Length - SCPDATA.IndexOf("\r\n") - 1);
                    SCPDATA = SCPDATA.Substring(SCPDATA.IndexOf("\r\n") + 1, SCPDATA.Length - SCPDATA.IndexOf("\r\n") - 1);

                    // Same row walk as GetPLU: cut the tag, stop when the END SCP row leaves SCP
                    // as the next token, then read page, key and PLU.
                    while (SCPDATA.IndexOf("SCP\t") > 0)
                    {
                        HotKeyItem tmp = new HotKeyItem();
                        SCPDATA = SCPDATA.Substring(SCPDATA.IndexOf("\t") + 1, SCPDATA.Length - SCPDATA.IndexOf("\t") - 1);
                        if (SCPDATA.Substring(0, SCPDATA.IndexOf("\t")) == "SCP")
                        {
                            break;
                        }
                        tmp.PageNo = Convert.ToInt32(SCPDATA.Substring(0, SCPDATA.IndexOf("\t")));
                        SCPDATA = SCPDATA.Substring(SCPDATA.IndexOf("\t") + 1, SCPDATA.Length - SCPDATA.IndexOf("\t") - 1);
                        tmp.KeyNo = Convert.ToInt32(SCPDATA.Substring(0, SCPDATA.IndexOf("\t")));
                        SCPDATA = SCPDATA.Substring(SCPDATA.IndexOf("\t") + 1, SCPDATA.Length - SCPDATA.IndexOf("\t") - 1);
                        tmp.PluNo = Convert.ToInt32(SCPDATA.Substring(0, SCPDATA.IndexOf("\t")));
                        SCPDATA = SCPDATA.Substring(SCPDATA.IndexOf("\t") + 1, SCPDATA.Length - SCPDATA.IndexOf("\t") - 1);

                        if (tmp.PluNo > 0)
                        {
                            tmp.Result = 0;
                            result.Add(tmp);
                        }
                    }
                    return result;
                }
                else
                {
                    HotKeyItem tmp = new HotKeyItem();
                    tmp.Result = 8;
                    result.Add(tmp);
                    return result;
                }
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("GetHotKey", IP.ToString(), ex.Message);
                HotKeyItem tmp = new HotKeyItem();
                tmp.Result = 3;
                result.Add(tmp);
                return result;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Reads all numbered settings (UPL TMS) into SpecItems with number, value and the
        /// description SpecItem.GetSpecDesc gives for that number. Failures come back as one item
        /// with Result 4, 1, 5, 8 (no TMS row) or 3. Convert.ToInt32 throws on a non-integer value,
        /// which ends the whole read with 3.
        /// </summary>
        public List<SpecItem> GetSpec()
        {
            List<SpecItem> result = new List<SpecItem>();

            if (!TransactionDone)
            {
                SpecItem Spec = new SpecItem();
                Spec.Result = 4;
                result.Add(Spec);
                return result;
            }

            if (!ScaleConnected)
            {
                SpecItem Spec = new SpecItem();
                Spec.Result = 1;
                result.Add(Spec);
                return result;
            }

            TransactionDone = false;

            try
            {
                string DataString = string.Empty;

                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("دریافت تنظیمات", 3);
                DataString = TCPConnectionGetScaleData("UPL\tTMS\t\r\n", "END\tTMS\t\r\n");

                if (DataString == "")
                {
                    SpecItem Spec = new SpecItem();
                    Spec.Result = 5;
                    result.Add(Spec);
                    return result;
                }

                if (DataString.IndexOf("TMS\t") > 2)
                {

                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);

                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);

                    // Same row walk as GetPLU: the END TMS row leaves TMS as the next token and
                    // stops the loop.
                    while (DataString.IndexOf("TMS\t") > 0)
                    {
                        SpecItem Spec = new SpecItem();
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        if (DataString.Substring(0, DataString.IndexOf("\t")) == "TMS")
                        {
                            break;
                        }
                        Spec.SpecNo = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        Spec.SpecValue = Convert.ToInt32(DataString.Substring(0, DataString.IndexOf("\t")));
                        DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                        Spec.SpecDesc = Spec.GetSpecDesc(Spec.SpecNo);

                        Spec.Result = 0;
                        result.Add(Spec);
                    }
                    return result;
                }
                else
                {
                    SpecItem Spec = new SpecItem();
                    Spec.Result = 8;
                    result.Add(Spec);
                    return result;
                }

            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("GetSpec", IP.ToString(), ex.Message);
                SpecItem Spec = new SpecItem();
                Spec.Result = 3;
                result.Add(Spec);
                return result;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Reads the text slots (UPL TMT) by position. Each row is read by cutting after the CRLF,
        /// after the tag and after the slot number, then taking the text up to the next tab. The
        /// slot numbers themselves are not checked, so the rows have to arrive in slot order.
        /// Result is 0, 4, 1, 5, 8 (no TMT row), or 3 when a row is missing and Substring throws.
        /// </summary>
        public TextSettingItem GetText()
        {
            TextSettingItem result = new TextSettingItem();
            if (!TransactionDone)
            {
                result.Result = 4;
                return result;
            }

            if (!ScaleConnected)
            {
                result.Result = 1;
                return result;
            }

            TransactionDone = false;

            try
            {
                string DataString = string.Empty;

                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("دریافت متن ها", 3);
                DataString = TCPConnectionGetScaleData("UPL\tTMT\t\r\n", "END\tTMT\t\r\n");

                if (DataString == "")
                {
                    result.Result = 5;
                    return result;
                }

                if (DataString.IndexOf("TMT\t") > 2)
                {

                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);

                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    result.StorName = DataString.Substring(0, DataString.IndexOf("\t"));

                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    result.DeviceName = DataString.Substring(0, DataString.IndexOf("\t"));

                    // The third and fourth rows, slots 2 and 3, are stepped over without being
                    // read; SendTextSetting does not write them.
                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);

                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    result.Text1 = DataString.Substring(0, DataString.IndexOf("\t"));
                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    result.Text2 = DataString.Substring(0, DataString.IndexOf("\t"));
                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    result.Text3 = DataString.Substring(0, DataString.IndexOf("\t"));
                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    result.Text4 = DataString.Substring(0, DataString.IndexOf("\t"));
                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    result.Text5 = DataString.Substring(0, DataString.IndexOf("\t"));
                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    result.Text6 = DataString.Substring(0, DataString.IndexOf("\t"));
                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    result.Text7 = DataString.Substring(0, DataString.IndexOf("\t"));
                    DataString = DataString.Substring(DataString.IndexOf("\r\n") + 1, DataString.Length - DataString.IndexOf("\r\n") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    DataString = DataString.Substring(DataString.IndexOf("\t") + 1, DataString.Length - DataString.IndexOf("\t") - 1);
                    result.Text8 = DataString.Substring(0, DataString.IndexOf("\t"));
                    result.Result = 0;
                    return result;
                }
                else
                {
                    result.Result = 8;
                    return result;
                }

            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("GetText", IP.ToString(), ex.Message);
                result.Result = 3;
                return result;
            }
            finally
            {
                TransactionDone = true;
            }
        }
        #endregion

        #region Other Function

        /// <summary>
        /// Spec 281 value 1 locks the scale and value 0 unlocks it. The spec send's result is
        /// returned.
        /// </summary>
        public int LockScale(Boolean Lock)
        {
            if (!TransactionDone)
            {
                return 4;
            }

            if (!ScaleConnected)
            {
                return 1;
            }

            TransactionDone = false;

            try
            {
                List<SpecItem> sList = new List<SpecItem>();
                SpecItem s1 = new SpecItem();

                if (Lock)
                {
                    s1.SpecNo = 281;
                    s1.SpecValue = 1;
                }
                else
                {
                    s1.SpecNo = 281;
                    s1.SpecValue = 0;
                }

                sList.Add(s1);

                // Releases the gate so that SendSpec, which checks and takes it itself, does not
                // return 4. The finally block here then sets it once more.
                TransactionDone = true;

                int res = SendSpec(sList);

                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("LockScale", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Shows a message. It writes the text into slot 4 via SetMessage, sets spec 281 to 8 via
        /// SendSpec, and starts a thread that sets spec 281 back to 0 through unlock after duration
        /// seconds. Returns SendSpec's result; SetMessage's outcome is not checked.
        /// </summary>
        public int SendMessage(string message, int duration)
        {
            if (!TransactionDone)
            {
                return 4;
            }

            if (!ScaleConnected)
            {
                return 1;
            }

            TransactionDone = false;

            try
            {
                List<SpecItem> sList = new List<SpecItem>();
                SpecItem s1 = new SpecItem();

                s1.SpecNo = 281;
                s1.SpecValue = 8;
                sList.Add(s1);

                // The gate is released before SetMessage and SendSpec. SetMessage has no gate
                // check, and SendSpec takes the gate itself.
                TransactionDone = true;

                SetMessage(message);
                int res = SendSpec(sList);

                // The reset thread starts whatever SendSpec returned, and it retries while the
                // gate is busy.
                Thread th = new Thread(() => unlock(duration));
                th.Start();
                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendMessage", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Writes message into text slot 4 as a DWL TMT block and holds the socket for 100 ms. It
        /// has no gate checks of its own and returns nothing; failures are only logged. Its finally
        /// block reopens the operation gate on exit.
        /// </summary>
        internal void SetMessage(string message)
        {
            string DWL = "";

            try
            {
                DWL = "\r\nDWL\tTMT\t\r\nTMT\t4\t" + message + "\t\r\nEND\tTMT\t\r\n";
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SetMessage Data", IP.ToString(), ex.Message);
                TransactionDone = true;
            }
            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                TCPConnectionSendData(DWL, 100);
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SetMessage", IP.ToString(), ex.Message);
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Runs on its own thread. While another transaction holds the gate, the reset is refused
        /// with 4 and retried every second.
        /// </summary>
        internal void unlock(int duration)
        {
            try
            {
                Thread.Sleep(duration * 1000);

                List<SpecItem> sList = new List<SpecItem>();
                SpecItem s1 = new SpecItem();

                s1.SpecNo = 281;
                s1.SpecValue = 0;
                sList.Add(s1);

                // Sends spec 281 with value 0 after the wait. Any result other than 4, including 1
                // when the scale has disconnected, ends the retries.
                while (SendSpec(sList) == 4)
                    Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("UnLockScale", IP.ToString(), ex.Message);
            }
        }

        /// <summary>
        /// Shows a status text. One write sets spec 192 to 9 and puts message into text slot 5,
        /// then holds the socket for 500 ms. A background thread later resets both through
        /// unlocknotify. There is no operation-gate check, so the Send* and Get* methods call it
        /// while holding that gate. It returns 4 when the socket gate is taken, and the reset
        /// thread starts whatever the result.
        /// </summary>
        internal int SendNotify(string message, int duration)
        {
            string DWL = "";
            try
            {
                DWL = "\r\nDWL\tTMS\t\r\n";
                DWL += "TMS\t192\t9\t\r\n";
                DWL += "END\tTMS\t\r\n";

                DWL = DWL + "DWL\tTMT\t\r\nTMT\t5\t" + message + "\t\r\n";
                DWL += "END\tTMT\t\r\n";
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                int result = TCPConnectionSendData(DWL, 500);
                Thread th = new Thread(() => unlocknotify(duration));
                th.Start();
                return result;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendNotify", IP.ToString(), ex.Message);
                return 3;
            }
        }

        /// <summary>
        /// After duration seconds, sets spec 192 back to 0 and empties text slot 5. The same write
        /// repeats every second until a send returns 0, so a busy socket (4) or a failed write (5)
        /// only delays the reset. A duration of 0, as SendPLU can pass, sends the reset while the
        /// triggering operation may still hold the socket, and the retries cover that case.
        /// </summary>
        internal void unlocknotify(int duration)
        {
            string DWL = "";

            try
            {
                Thread.Sleep(duration * 1000);

                DWL = "\r\nDWL\tTMS\t\r\n";
                DWL += "TMS\t192\t0\t\r\n";
                DWL += "END\tTMS\t\r\n";

                DWL += "DWL\tTMT\t\r\nTMT\t5\t\t\r\n";
                DWL += "END\tTMT\t\r\n";

                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                int result = TCPConnectionSendData(DWL, 500);
                
                while (result != 0)
                {
                    Thread.Sleep(1000);

                    DWL = "\r\nDWL\tTMS\t\r\n";
                    DWL += "TMS\t192\t0\t\r\n";
                    DWL += "END\tTMS\t\r\n";

                    DWL += "DWL\tTMT\t\r\nTMT\t5\t\t\r\n";
                    DWL += "END\tTMT\t\r\n";
                    TcpClient.ReceiveTimeout = NormalTimeOut;
                    TcpClient.SendTimeout = NormalTimeOut;
                    result = TCPConnectionSendData(DWL, 500);
                }
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("unlocknotify", IP.ToString(), ex.Message);
            }
        }

        /// <summary>
        /// Label paper sets spec 21 to 1 and spec 246 to 0; any other paper type does the reverse.
        /// The spec send's result is returned.
        /// </summary>
        public int SetPaperType(PaperType Paper)
        {
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;

            try
            {
                List<SpecItem> sList = new List<SpecItem>();
                SpecItem s1 = new SpecItem();
                SpecItem s2 = new SpecItem();

                if (Paper == PaperType.Label)
                {
                    s1.SpecNo = 21;
                    s1.SpecValue = 1;
                    s2.SpecNo = 246;
                    s2.SpecValue = 0;
                }
                else
                {
                    s1.SpecNo = 21;
                    s1.SpecValue = 0;
                    s2.SpecNo = 246;
                    s2.SpecValue = 1;
                }
                sList.Add(s1);
                sList.Add(s2);

                // Same release-before-SendSpec step as in LockScale; the two specs go out in one
                // TMS block.
                TransactionDone = true;

                int res = SendSpec(sList);

                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SetPaperType", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// Sends caller-built protocol text unchanged, after a 3-second notify, and holds the
        /// socket for 500 ms. No framing or CRLF is added, so data has to be a complete command
        /// block already. Returns 4, 1, 3 or the send code.
        /// </summary>
        public int SendData(string data)
        {
            if (!TransactionDone)
                return 4;

            if (!ScaleConnected)
                return 1;

            TransactionDone = false;

            try
            {
                TcpClient.ReceiveTimeout = NormalTimeOut;
                TcpClient.SendTimeout = NormalTimeOut;
                SendNotify("ارسال فایل", 3);
                int res = TCPConnectionSendData(data, 500);
                return res;
            }
            catch (Exception ex)
            {
                CreateErrorLog.InsertErrorLog("SendData", IP.ToString(), ex.Message);
                return 3;
            }
            finally
            {
                TransactionDone = true;
            }
        }
        #endregion
        #endregion
    }
}
