/*
 * Drives a serial scale with single-character commands, each of which counts as accepted only when
 * the scale echoes that character back. Connect opens the port, handshakes with "C" and starts a
 * 100 ms timer; each tick starts a thread that writes "*" and turns the reply into a WeightEvent.
 * Commands, resolution changes and manual tare each run on their own thread, claim the port
 * through BeginTransaction, pause polling while they talk to the scale, then release the claim and
 * restart polling in finally. Results come back only as events, raised on those worker threads: a
 * confirmation event on success, or ResultEvent carrying a status message or exception text.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Threading;

namespace ElraLio
{
    /// <summary>
    /// This class for use ElraLio device
    /// </summary>
    public class PosScaleDevice
    {
        #region
        /// <summary>
        /// Get The Result From Scale Device
        /// </summary>
        public event EventHandler<ResultEventArgs> ResultEvent;
        /// <summary>
        /// Get The Weight From Scale Device
        /// </summary>
        public event EventHandler<WeightEventArgs> WeightEvent;
        /// <summary>
        /// Get Event when Device is disconnect
        /// </summary>
        public event EventHandler DeviceDisconnected;
        /// <summary>
        /// Get Event When Device is connect
        /// </summary>
        public event EventHandler DeviceConnected;
        /// <summary>
        /// Get Event when command sent
        /// </summary>
        public event EventHandler SendCommandConfirm;
        /// <summary>
        /// Get Event when resolation command sent
        /// </summary>
        public event EventHandler SendResolationConfirm;

        #endregion
        #region
        /// <summary>
        /// True while no connect, disconnect or command holds the port; set false under
        /// TransactionLock and set back to true in each such method's finally block.
        /// </summary>
        internal bool TransactionDone = true;
        /// <summary>
        /// Lets a poll that finds another poll still running return at once, instead of writing a
        /// second "*" before the first reply is read.
        /// </summary>
        internal bool GetWeightDone = true;
        /// <summary>
        /// Polling timer; turned on only after a successful handshake, and turned off while a
        /// command runs so poll replies and command echoes don't mix.
        /// </summary>
        internal System.Timers.Timer CheckWeight;
        /// <summary>
        /// Set after one no-reply message, so a run of silent polls raises ResultEvent only once;
        /// cleared as soon as any reply arrives.
        /// </summary>
        internal bool NotResponse = false;
        SerialPort SerialPort = null;
        /// <summary>
        /// One args object is reused for every ResultEvent, so a handler that keeps it will see
        /// Result overwritten by the next event; SetWeightEvent is reused the same way.
        /// </summary>
        ResultEventArgs SetResultEvent = null;
        WeightEventArgs SetWeightEvent = null;
        /// <summary>
        /// Makes the check and the claim of TransactionDone one step in Connect and
        /// BeginTransaction.
        /// </summary>
        readonly object TransactionLock = new object();
        #endregion
        
        /// <summary>
        /// For set Port and Baudrate
        /// </summary>
        /// <param name="PortName">Enter PortName Of Device</param>
        /// <param name="BaudRate">Enter BaudRate Of Device</param>
        public PosScaleDevice (string PortName, int BaudRate)
        {
            try
            {
                SerialPort = new SerialPort();
                SerialPort.PortName = PortName;
                SerialPort.BaudRate = BaudRate;
                // Framing is fixed at no parity, one stop bit and eight data bits; only the port
                // name and baud rate come from the caller.
                SerialPort.Parity = Parity.None;
                SerialPort.StopBits = StopBits.One;
                SerialPort.DataBits = 8;

                SetResultEvent = new ResultEventArgs();
                SetWeightEvent = new WeightEventArgs();                

                CheckWeight = new System.Timers.Timer();
                // Polls every 100 ms, while each poll waits 50 ms for its reply.
                CheckWeight.Interval = 100;
                CheckWeight.Elapsed += CheckWeight_Elapsed;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void CheckWeight_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Each tick gets a new thread, so a slow poll doesn't hold up the timer; ticks
                // that overlap a running poll are dropped inside GetWeightFromScale.
                Thread getweight = new Thread(() => { GetWeightFromScale(); });
                getweight.Start();
            }
            catch (Exception ex)
            {
                SetTheResultEvent(ex.Message);
            }
        }

        internal void GetWeightFromScale()
        {
            if (!GetWeightDone)
                return;
            // Polls after a disconnect, or before a successful connect, return here without
            // writing anything.
            if (!SerialPort.IsOpen)
                return;

            GetWeightDone = false;
            float fweight = 0;
            string strweight = "";
            try
            {
                SerialPort.Write("*");
                // Fixed 50 ms wait; whatever has arrived by then is taken as the whole reply, and
                // anything later is read by the next poll.
                Thread.Sleep(50);                
                strweight = SerialPort.ReadExisting();
                if (strweight != "")
                {
                    NotResponse = false;
                    // A failed parse leaves fweight at 0 with parsed false, which passes the raw
                    // reply text on unchanged.
                    bool parsed = float.TryParse(strweight, out fweight);
                    // Both the parse and the f3 formatting use the current culture, so the decimal
                    // separator follows the machine's settings.
                    if (fweight != 0)
                    {
                        // The reply is divided by 1000 and shown with three decimals: a reply of
                        // "1250" becomes "1.250".
                        fweight /= 1000;
                        SetTheWeightEvent(fweight.ToString("f3"));
                    }
                    else if (fweight == 0 && parsed)
                        SetTheWeightEvent("0.000");
                    else
                        SetTheWeightEvent(strweight);
                }
                else
                {
                    if (!NotResponse)
                    {
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                        NotResponse = true;
                    }
                    // An empty weight goes out on every silent poll, not only the first, so a
                    // display bound to WeightEvent clears.
                    SetTheWeightEvent("");
                }
            }
            catch (Exception ex)
            {
                // Exceptions during a poll, for example when the port closes under it, are
                // reported as text and also clear the weight.
                SetTheResultEvent(ex.Message);
                SetTheWeightEvent("");
            }
            finally
            {
                GetWeightDone = true;
            }
        }

        /// <summary>
        /// This method use for connect to Device        
        /// </summary>
        public void ConnectToScale()
        {
            // Returns at once; the outcome comes later on a worker thread through DeviceConnected
            // or ResultEvent.
            Thread connect = new Thread(() => { Connect(); });
            connect.Start();
        }

        internal void Connect()
        {
            lock (TransactionLock)
            {
                // Claims the transaction itself instead of calling BeginTransaction, because
                // connecting needs the port closed rather than open; an open port is reported as
                // code 1.
                if (!TransactionDone)
                {
                    SetTheResultEvent(FixStringResult.GetResultText(2));
                    return;
                }
                else if (SerialPort.IsOpen)
                {
                    SetTheResultEvent(FixStringResult.GetResultText(1));
                    return;
                }

                // Only the claim happens under the lock; the slow open and handshake run outside
                // it, so other callers get code 2 instead of blocking.
                TransactionDone = false;
            }
            string strresult = "";            
            try
            {
                SerialPort.Open();
                // Handshake: within 50 ms the whole reply must be exactly "C"; any other reply,
                // extra bytes included, is treated as no reply.
                SerialPort.Write("C");
                Thread.Sleep(50);
                strresult = SerialPort.ReadExisting();
                if (strresult == "C")
                {
                    // Polling starts only here, after the handshake succeeds.
                    CheckWeight.Enabled = true;
                    if (DeviceConnected != null)
                        DeviceConnected.Invoke(this, new EventArgs());
                }
                else
                {
                    // Closing after a failed handshake leaves IsOpen false, so ConnectToScale can
                    // be called again and commands report code 3 meanwhile.
                    SerialPort.Close();
                    SetTheResultEvent(FixStringResult.GetResultText(4));
                }
            }
            catch (Exception ex)
            {
                // Failures to open the port, such as a wrong port name, arrive as exception text,
                // and the port stays closed.
                SetTheResultEvent(ex.Message);
            }
            finally
            {
                TransactionDone = true;
            }
        }

        /// <summary>
        /// This method use for disconnect from Device
        /// </summary>
        public void DisconnectFromScale()
        {
            // Unlike the other public actions, this runs on the caller's thread and blocks it for
            // about 200 ms.
            if (!BeginTransaction())
                return;
            try
            {
                CheckWeight.Enabled = false;
                // Gives a poll that has already started time to finish before the port closes
                // under it.
                Thread.Sleep(200);
                SerialPort.Close();
                if (DeviceDisconnected != null) 
                    DeviceDisconnected.Invoke(this, new EventArgs());
            }
            catch (Exception ex)
            {
                SetTheResultEvent(ex.Message);
            }
            finally
            {
                TransactionDone = true;
            }
        }
        
        /// <summary>
        /// This method use for send basic command to the Device
        /// </summary>
        /// <param name="keytype">Enter The Type Of Command</param>
        public void SendKey(KeyType keytype)
        {
            // Each call starts its own thread; a second call made while one is still running is
            // refused with code 2.
            Thread sendcommand = new Thread(() => { SendCommand(keytype); });
            sendcommand.Start();
        }        

        internal void SendCommand(KeyType keytype)
        {
            if (!BeginTransaction())
                return;
            // Polling is stopped and given 100 ms to drain before the command is written, so a
            // poll reply isn't read as the command echo.
            CheckWeight.Enabled = false;
            Thread.Sleep(100);
            try
            {
                string strresult = "";
                // Every key follows the same pattern: write one character, wait 50 ms, and confirm
                // only on an exact echo. All eight KeyType values have a branch; a value cast from
                // outside the enum matches none, so nothing is written and no event is raised.
                if (keytype == KeyType.Tare)
                {
                    SerialPort.Write("@");
                    Thread.Sleep(50);
                    strresult = SerialPort.ReadExisting();
                    if (strresult == "@")
                    {
                        if (SendCommandConfirm!=null)
                            SendCommandConfirm.Invoke(this, new EventArgs());
                    }
                    else
                    {
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                    }
                }

                if (keytype == KeyType.Zero)
                {
                    SerialPort.Write("%");
                    Thread.Sleep(50);
                    strresult = SerialPort.ReadExisting();
                    if (strresult == "%")
                    {
                        if (SendCommandConfirm != null)
                            SendCommandConfirm.Invoke(this, new EventArgs());
                    }
                    else
                    {
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                    }
                }

                if (keytype == KeyType.Capacity)
                {
                    SerialPort.Write("^");
                    Thread.Sleep(50);
                    strresult = SerialPort.ReadExisting();
                    if (strresult == "^")
                    {
                        if (SendCommandConfirm != null)
                            SendCommandConfirm.Invoke(this, new EventArgs());
                    }
                    else
                    {
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                    }
                }

                if (keytype == KeyType.Set)
                {
                    SerialPort.Write("~");
                    Thread.Sleep(50);
                    strresult = SerialPort.ReadExisting();
                    if (strresult == "~")
                    {
                        if (SendCommandConfirm != null)
                            SendCommandConfirm.Invoke(this, new EventArgs());
                    }
                    else
                    {
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                    }
                }

                if (keytype == KeyType.Calibration)
                {
                    SerialPort.Write("$");
                    Thread.Sleep(50);
                    strresult = SerialPort.ReadExisting();
                    if (strresult == "$")
                    {
                        if (SendCommandConfirm != null)
                            SendCommandConfirm.Invoke(this, new EventArgs());
                    }
                    else
                    {
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                    }
                }

                if (keytype == KeyType.CalibrInfo)
                {
                    SerialPort.Write("!");
                    Thread.Sleep(50);
                    strresult = SerialPort.ReadExisting();
                    if (strresult == "!")
                    {
                        if (SendCommandConfirm != null)
                            SendCommandConfirm.Invoke(this, new EventArgs());
                    }
                    else
                    {
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                    }
                }

                if (keytype == KeyType.VersionInfo)
                {
                    SerialPort.Write("+");
                    Thread.Sleep(50);
                    strresult = SerialPort.ReadExisting();
                    if (strresult == "+")
                    {
                        if (SendCommandConfirm != null)
                            SendCommandConfirm.Invoke(this, new EventArgs());
                    }
                    else
                    {
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                    }
                }

                if (keytype == KeyType.SetZeroTare)
                {
                    SerialPort.Write("/");
                    Thread.Sleep(50);
                    strresult = SerialPort.ReadExisting();
                    if (strresult == "/")
                    {
                        if (SendCommandConfirm != null)
                            SendCommandConfirm.Invoke(this, new EventArgs());
                    }
                    else
                    {
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                    }
                }
            }
            catch (Exception ex)
            {
                SetTheResultEvent(ex.Message);
            }
            finally
            {
                // Polling is restarted on every path; if the port has closed in the meantime, each
                // poll returns early.
                TransactionDone = true;
                CheckWeight.Enabled = true;
            }

        }

        /// <summary>
        /// Claims the open port for one transaction under the lock, so two callers cannot both
        /// pass the check; reports code 2 while another transaction holds it and 3 while it is
        /// closed.
        /// </summary>
        bool BeginTransaction()
        {
            lock (TransactionLock)
            {
                if (!TransactionDone)
                {
                    SetTheResultEvent(FixStringResult.GetResultText(2));
                    return false;
                }
                else if (!SerialPort.IsOpen)
                {
                    SetTheResultEvent(FixStringResult.GetResultText(3));
                    return false;
                }
                TransactionDone = false;
                return true;
            }
        }

        /// <summary>
        /// Any exception from a ResultEvent handler is discarded, so reporting never throws into
        /// the method that called it.
        /// </summary>
        internal void SetTheResultEvent(string result)
        {
            try
            {
                SetResultEvent.Result = result;
                if (ResultEvent != null)
                    ResultEvent.Invoke(this, SetResultEvent); 
            }
            catch (Exception)
            {
            }
        }

        internal void SetTheWeightEvent(string weight)
        {
            try
            {
                SetWeightEvent.Weight = weight;
                if (WeightEvent != null)
                    WeightEvent.Invoke(this, SetWeightEvent);
            }
            catch (Exception ex)
            {
                // An exception from a WeightEvent handler is passed on as a ResultEvent message
                // instead of reaching the poll.
                SetTheResultEvent(ex.Message);
            }          
        }

        /// <summary>
        ///  use for change scale resolation for kinds devices
        /// </summary>
        /// <param name="res">enter resolation type</param>
        public void SetResolation(Resolation res)
        {
            // Runs on its own thread like SendKey and shares the same transaction claim, so it is
            // refused with code 2 while a command is running.
            Thread sendres = new Thread(() => { SendResolation(res); });
            sendres.Start();
        }

        internal void SendResolation(Resolation res)
        {
            if (!BeginTransaction())
                return;
            CheckWeight.Enabled = false;
            Thread.Sleep(100);
            try
            {
                string strresult = "";     
                // TenGrams, TowGrams and FiveGrams are sent as "?", "<" and ">"; success raises
                // SendResolationConfirm, not SendCommandConfirm.
                if (res == Resolation.TenGrams)
                {
                    SerialPort.Write("?");
                    Thread.Sleep(50);
                    strresult = SerialPort.ReadExisting();
                    if (strresult == "?")
                    {
                        if (SendResolationConfirm != null)
                            SendResolationConfirm.Invoke(this, new EventArgs());
                    }
                    else
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                }

                if (res == Resolation.TowGrams)
                {
                    SerialPort.Write("<");
                    Thread.Sleep(50);
                    strresult = SerialPort.ReadExisting();
                    if (strresult == "<")
                    {
                        if (SendResolationConfirm != null)
                            SendResolationConfirm.Invoke(this, new EventArgs());
                    }
                    else
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                }

                if (res == Resolation.FiveGrams)
                {
                    SerialPort.Write(">");
                    Thread.Sleep(50);
                    strresult = SerialPort.ReadExisting();
                    if (strresult == ">")
                    {
                        if (SendResolationConfirm != null)
                            SendResolationConfirm.Invoke(this, new EventArgs());
                    }
                    else
                        SetTheResultEvent(FixStringResult.GetResultText(4));
                }

            }
            catch (Exception ex)
            {
                SetTheResultEvent(ex.Message);
            }
            finally
            {
                TransactionDone = true;
                CheckWeight.Enabled = true;
            }
        }

        /// <summary>
        /// for set tare manual
        /// </summary>
        /// <param name="tare"></param>
        public void SetManualTare(int tare)
        {
            // The tare goes out as "T" followed by exactly four characters, built in
            // SendManualTare.
            Thread settare = new Thread(() => { SendManualTare(tare); });
            settare.Start();
        }

        internal void SendManualTare(int tare)
        {
            if (!BeginTransaction())
                return;
            CheckWeight.Enabled = false;
            Thread.Sleep(100);
            try
            {
                string strresult = "";
                string strtare = "";
                string resvalue = "0000";
                int len = tare.ToString().Length;
                if (len < 4)
                {
                    // Short values are padded with leading zeros: 25 has length 2, so "00" is put
                    // before it and "T0025" is sent.
                    strtare = resvalue.Substring(0, 4 - len) + tare.ToString();
                }
                if (len >= 4)
                {
                    // Longer values keep their first four digits: 12345 is sent as "T1234".
                    strtare = tare.ToString().Substring(0, 4);
                }
                SerialPort.Write("T" + strtare);
                Thread.Sleep(50);
                strresult = SerialPort.ReadExisting();
                // Only "T" is expected back, not the digits that were sent.
                if (strresult == "T")
                {
                    if (SendCommandConfirm != null)
                        SendCommandConfirm.Invoke(this, new EventArgs());
                }
                else
                {
                    SetTheResultEvent(FixStringResult.GetResultText(4));
                }
            }
            catch (Exception ex)
            {
                SetTheResultEvent(ex.Message);
            }
            finally
            {
                TransactionDone = true;
                CheckWeight.Enabled = true;
            }
        }

        /// <summary>
        /// Stops polling and closes the port without taking the transaction claim or raising
        /// DeviceDisconnected; any error is ignored.
        /// </summary>
        public void Dispose()
        {
            try
            {
                CheckWeight.Enabled = false;
                SerialPort.Close();
            }
            catch
            { }
        }
    }    
}
