/*
 * Drives a serial customer display whose settings live in a DataSet stored in the application
 * settings: table 0 holds one configuration row and table 1 the standby messages. ShowText stores
 * two lines in shared fields and starts a worker thread, ShowText2, which writes them to the
 * configured port under a lock. RunVFD arms a 60-second idle timer. When it fires without a
 * resetting ShowText call in between, a second timer rotates through the standby rows, showing
 * each for its own number of seconds. Setting IsActive runs RunVFD again, and Save must be called
 * before setting changes leave memory.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace ValvoTo.Classes.VFD
{
    public class VFDClass
    {
        #region Fields
        public enum Fields
        {
            IsActive = 1,
            Port = 2,
            SaleLine2 = 3,
            StandbyLine1 = 4,
            StandbyLine2 = 5,
            Time = 6,
            Row = 7,
            Delete = 8,
            ShowUnitPrice=9,
            ShowPayble=10,
            VFDType=11
        }
        #endregion
        #region Variables
        private static DataSet _vfdds;
        private static DataTable _standbyTable;
        /// <summary>
        /// Windows Forms timers tick on the thread that runs the message loop, so the two tick
        /// handlers never run at the same time.
        /// </summary>
        private static System.Windows.Forms.Timer _timer1 = new System.Windows.Forms.Timer();
        private static System.Windows.Forms.Timer _timer2 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Index of the next standby row to show; it wraps to 0 when it passes the last row.
        /// </summary>
        private static int _row = 0;
        private static Thread _t = new Thread(ShowText2);
        /// <summary>
        /// Written by ShowText and read by the worker thread, so a worker shows whatever lines were
        /// set last.
        /// </summary>
        private static string _line1 = string.Empty;
        private static string _line2 = string.Empty;
        private static readonly object _portLock = new object();
        /// <summary>
        /// Cleared while ShowText runs, so a nested call during that time returns without doing
        /// anything.
        /// </summary>
        private static bool _braiseEvent = true;
        /// <summary>
        /// True from the first idle-timer tick until ShowText runs with resetTimer or RunVFD
        /// activates again; it keeps the rotation from being restarted every minute.
        /// </summary>
        private static bool _onStandby;
        #endregion
        #region Properties
        public static DataSet VFDDS
        {
            get
            {
                // Read again from the settings on each access; a missing DataSet, an empty first
                // table or one with fewer than 5 columns is replaced by defaults.
                _vfdds = ValvoTo.Properties.Settings.Default.VFDDS;
                if (_vfdds == null || _vfdds.Tables.Count == 0 || _vfdds.Tables[0].Rows.Count == 0 || _vfdds.Tables[0].Columns.Count < 5)
                {
                    // The default is an inactive display with no port, unit price and payable
                    // shown and type 1, plus an empty standby table; it is put into the settings
                    // but written to disk only by Save.
                    _vfdds = new DataSet();
                    var mainT = new DataTable();
                    mainT.Columns.Add(Fields.IsActive.ToString());
                    mainT.Columns.Add(Fields.Port.ToString());
                    mainT.Columns.Add(Fields.SaleLine2.ToString());
                    mainT.Columns.Add(Fields.ShowUnitPrice.ToString());
                    mainT.Columns.Add(Fields.ShowPayble.ToString());
                    mainT.Columns.Add(Fields.VFDType.ToString());
                    var mainR = mainT.NewRow();
                    mainR[Fields.IsActive.ToString()] = false;
                    mainR[Fields.Port.ToString()] = string.Empty;
                    mainR[Fields.SaleLine2.ToString()] = string.Empty;
                    mainR[Fields.ShowUnitPrice.ToString()] = true;
                    mainR[Fields.ShowPayble.ToString()] = true;
                    mainR[Fields.VFDType.ToString()] = 1;
                    mainT.Rows.Add(mainR);
                    _vfdds.Tables.Add(mainT);
                    var standbyT = new DataTable();
                    standbyT.Columns.Add(Fields.Row.ToString());
                    standbyT.Columns.Add(Fields.StandbyLine1.ToString());
                    standbyT.Columns.Add(Fields.StandbyLine2.ToString());
                    standbyT.Columns.Add(Fields.Time.ToString());
                    standbyT.Columns.Add(Fields.Delete.ToString());
                    _vfdds.Tables.Add(standbyT);
                    ValvoTo.Properties.Settings.Default.VFDDS = _vfdds;
                }

                return _vfdds;
            }
        }
        public static bool IsActive
        {
            get
            {
                if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                {
                    bool b;
                    // The columns are untyped, so values are parsed back from text; anything that
                    // does not parse as a bool reads as false.
                    bool.TryParse(VFDDS.Tables[0].Rows[0][Fields.IsActive.ToString()].ToString(), out b);
                    return b;
                }
                return false;
            }
            set
            {
                if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                {
                    VFDDS.Tables[0].Rows[0][Fields.IsActive.ToString()] = value;
                }
                // Applies the change at once: activating starts the idle timer and deactivating
                // stops both timers.
                RunVFD();
            }
        }
        public static bool ShowUnitPrice
        {
            get
            {
                if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                {
                    bool b;
                    bool.TryParse(VFDDS.Tables[0].Rows[0][Fields.ShowUnitPrice.ToString()].ToString(), out b);
                    return b;
                }
                return false;
            }
            set
            {
                if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                {
                    VFDDS.Tables[0].Rows[0][Fields.ShowUnitPrice.ToString()] = value;
                }
               
            }
        }
        public static bool ShowPayble
        {
            get
            {
                if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                {
                    bool b;
                    bool.TryParse(VFDDS.Tables[0].Rows[0][Fields.ShowPayble.ToString()].ToString(), out b);
                    return b;
                }
                return false;
            }
            set
            {
                if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                {
                    VFDDS.Tables[0].Rows[0][Fields.ShowPayble.ToString()] = value;
                }

            }
        }
        public static string Port
        {
            get
            {
                try
                {
                    if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                    {
                        return VFDDS.Tables[0].Rows[0][Fields.Port.ToString()].ToString();
                    }
                }
                catch
                {
                }

                return string.Empty;
            }
            set
            {
                try
                {
                    if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                    {
                        VFDDS.Tables[0].Rows[0][Fields.Port.ToString()] = value;
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// A stored table with only five columns passes the VFDDS check but lacks VFDType; reading
        /// it then throws inside the try and gives 1, and the setter adds the column first.
        /// </summary>
        public static int VFDType
        {
            get
            {
                try
                {
                    if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                    {
                        int Vtype;
                        Int32.TryParse(VFDDS.Tables[0].Rows[0][Fields.VFDType.ToString()].ToString(), out Vtype);
                        // A 0 comes from a blank or unparsable value and is mapped to the default
                        // type 1.
                        if (Vtype == 0)
                        {
                            Vtype = 1;
                        }
                        return Vtype; 
                    }
                }
                catch
                {
                   
                }
                return 1;
            }
            set
            {
                try
                {
                    if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                    {

                        if (VFDDS.Tables[0].Columns[Fields.VFDType.ToString()] !=null)
                        { 
                        VFDDS.Tables[0].Rows[0][Fields.VFDType.ToString()] = value; 
                        }
                        else 
                        {
                            VFDDS.Tables[0].Columns.Add(Fields.VFDType.ToString());
                            VFDDS.Tables[0].Rows[0][Fields.VFDType.ToString()] = value; 

                        }
                    }
                }
                catch
                {

                }
            }
        }
        public static string SaleLine2
        {
            get
            {
                if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                {
                    return VFDDS.Tables[0].Rows[0][Fields.SaleLine2.ToString()].ToString();
                }

                return string.Empty;
            }
            set
            {
                if (VFDDS != null && VFDDS.Tables.Count > 0 && VFDDS.Tables[0].Rows.Count > 0)
                {
                    VFDDS.Tables[0].Rows[0][Fields.SaleLine2.ToString()] = value;
                }
            }
        }
        public static DataTable StandbyTable
        {
            get
            {
                // Cached once two tables exist; later calls return the cached table without
                // rereading VFDDS.
                if (VFDDS != null && VFDDS.Tables.Count > 1 && _standbyTable == null)
                {
                    _standbyTable = VFDDS.Tables[1];
                }
                return _standbyTable;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Puts the current DataSet back into the settings and persists them; otherwise changes
        /// made through the properties stay only in memory.
        /// </summary>
        public static void Save()
        {
            ValvoTo.Properties.Settings.Default.VFDDS = VFDDS;
            ValvoTo.Properties.Settings.Default.Save();
        }
        public static void RunVFD()
        {
            if (IsActive)
            {
                // Removing before adding keeps the handler attached only once when RunVFD is
                // called repeatedly.
                _timer1.Tick -= _timer1_Tick;
                _timer1.Tick += _timer1_Tick;
                _timer1.Interval = 60 * 1000;
                _timer1.Start();
                _onStandby = false;
            }
            else
            {
                _timer1.Stop();
                _timer2.Stop();
            }
        }
        /// <summary>
        /// Fires 60 seconds after the last reset. The first tick switches to standby and starts the
        /// rotation timer at 1 ms, so the first standby row appears at once. Later ticks do nothing
        /// while standby lasts.
        /// </summary>
        private static void _timer1_Tick(object sender, EventArgs e)
        {
            if (!_onStandby)
            {
                _onStandby = true;
                _timer2.Interval = 1;
                _timer2.Tick -= _timer2_Tick;
                _timer2.Tick += _timer2_Tick;
                _timer2.Start();
            }
        }
        private static void _timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // Rows may have been deleted since the last tick, so an out-of-range _row starts
                // over at 0.
                if (StandbyTable != null && _standbyTable.Rows.Count > 0)
                {
                    if (_standbyTable.Rows.Count <= _row)
                    {
                        _row = 0;
                    }
                    var line1 = _standbyTable.Rows[_row][Fields.StandbyLine1.ToString()].ToString();
                    var line2 = _standbyTable.Rows[_row][Fields.StandbyLine2.ToString()].ToString();
                    // resetTimer is false, so a standby message does not count as activity and
                    // does not end standby.
                    ShowText(line1, line2,false);
                    int time;
                    // Each row's Time is its display duration in seconds, so a Time of 5 gives a
                    // 5000 ms interval. A blank, unparsable or zero Time counts as 1 second,
                    // the settings form's minimum, so the rotation still moves on.
                    int.TryParse(_standbyTable.Rows[_row][Fields.Time.ToString()].ToString(),out time);
                    _timer2.Interval = Math.Max(time, 1) * 1000;
                    // Stopping and starting restarts the countdown with the new interval; with
                    // rows timed 5 and 3, row 0 shows for 5 s, row 1 for 3 s, then row 0 again.
                    _timer2.Stop();
                    _timer2.Start();
                    _row++;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Hands the serial I/O to a worker thread and returns without waiting on the device. With
        /// resetTimer true it also restarts the 60-second idle countdown and stops any standby
        /// rotation.
        /// </summary>
        public static void ShowText(string line1, string line2, bool resetTimer)
        {
            try 
            {
                if (!_braiseEvent)
                {
                    return;
                }

                _braiseEvent = false;
                _line1 = line1;
                _line2 = line2;
                _t = new Thread(ShowText2);
                if (_t.ThreadState == ThreadState.Unstarted)
                {
                    _t.Start();
                }
                if (resetTimer)
                {
                    _timer1.Stop();
                    _timer1.Start();
                    _timer2.Stop();
                    _onStandby = false;
                }
            }
            finally 
            {
                _braiseEvent = true;
            }
        }
        private static void ShowText2()
        {
            // With no port configured nothing is sent and the lock is never taken.
            if (Port == string.Empty)
            {
                return;
            }

            var serialPort = new SerialPort();
            // One worker at a time opens the port; a worker that waits here then sends the
            // latest lines.
            Monitor.Enter(_portLock);
            try
            {
                // Checked again after taking the lock, because the display may have been turned
                // off while this worker waited.
                if (!IsActive)
                {
                    return;
                }
                // 9600 baud, 8 data bits, one stop bit; parity stays at the SerialPort default.
                serialPort.PortName = Port;
                serialPort.BaudRate = 9600;
                serialPort.DataBits = 8;
                serialPort.StopBits = StopBits.One;
                try
                {
                    if (!serialPort.IsOpen)
                    {
                        // An open failure is ignored here; the Write below then throws and the
                        // outer catch ends the attempt, so nothing is sent.
                        serialPort.Open();
                    }
                }
                catch
                {
                    
                }
                
                try
                {
                    serialPort.DiscardOutBuffer();
                    serialPort.DiscardInBuffer();
                }
                catch 
                {
                 
                }
                // Character code 12 is written before each pair of lines.
                var str = (char) 12;
                serialPort.Write(str.ToString());
                if (VFDType == 1)
                {
                    var line1 = _line1.PadRight(20, ' ');
                    var line2 = _line2.PadRight(20, ' ');
                    serialPort.Write(line1);
                    serialPort.Write(line2);
                }
                else
                {
                    // Any other type sends each line as its own escape-prefixed command ended by a
                    // carriage return, without padding.
                    serialPort.Write("\x1B" + "Q@" + _line1 + "\r");
                    serialPort.Write("\x1B" + "QA" + _line2 + "\r");
                    
                }

                serialPort.Close();
            }
            catch { }
            finally 
            {
                // Runs on success and failure alike, so the port is released and the lock is freed
                // for the next waiting worker.
                serialPort.Close();
                serialPort.Dispose();
                Monitor.Exit(_portLock);
                try
                {
                    if (Thread.CurrentThread.ThreadState != ThreadState.Aborted)
                    {
                        Thread.CurrentThread.Abort();
                    }
                }
                catch
                {
                }
            }
        }
        
        #endregion
    }
}
