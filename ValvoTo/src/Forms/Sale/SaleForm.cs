/*
 * Runs a tabbed sales window in one of three modes: quick sale, POS-scale sale or regular sale.
 * The static Constructor factory keeps one shared instance per mode, and OnClosed clears it. Each
 * sale tab holds one sale user control of the form's mode, and the page's Tag and the control's
 * Tag point at each other; the exit, customer and close handlers rely on that link to retitle,
 * close and remove tabs. A last page named tpAdd acts as the new-tab button, and _bRaiseEvent
 * mutes SelectedIndexChanged while pages are removed so that removing a tab never creates one.
 * Scale connections and Dibal register polling start in the constructor when cash and scales are
 * linked in settings. Load opens an optional caller-ID serial port that fills four line buttons
 * and sets up an optional second-monitor form that mirrors the sale grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using System.IO.Ports;
using ValvoTo.UserControls.Sale;
using ValvoTo.Classes.Scale;
using System.Threading;
using ValvoTo.Classes.Global;
using System.Data;

namespace ValvoTo.Forms.Sale
{
    public class SaleForm : ValvoTo.Forms.Global.ForInheritForm
    {
    /// <summary>
    /// One shared form per mode. Constructor hands back the existing instance and activates it
    /// instead of building a second one, and OnClosed disposes and nulls the field that matches the
    /// closing form's mode.
    /// </summary>
    private static SaleForm _saleFormInstance = null;
    private static SaleForm _quickSaleFormInstance = null;
    private static SaleForm _poseScaleFormInstance = null;

        /// <summary>
        /// Counter for the next tab. It becomes the page Name and the default title, and it only
        /// goes up, so a page added after others were removed still gets a number no other page has
        /// used.
        /// </summary>
        private int _tabIndex = 1;
        /// <summary>
        /// When false, tabControl1_SelectedIndexChanged returns at once. Removal code clears it so
        /// that landing on tpAdd during removal does not add a tab.
        /// </summary>
        bool _bRaiseEvent = true;
        /// <summary>
        /// Opened in Load only when caller ID is active and a port name is set, and closed and
        /// disposed in FormClosing.
        /// </summary>
        private SerialPort _callerIDPort = new SerialPort();
        /// <summary>
        /// Title for the first tab, passed to AddTab in Load together with _csid.
        /// </summary>
        private string _callerIDLine = string.Empty;
        private Guid _csid = Guid.Empty;
        private bool _quickSale = false;
        private bool _poseScaleSale = false;
        private SecondSaleForm _secondSaleForm = null;
        public event SaleEventHandler Sale;

        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tpAdd;
        private CallerIDButtonUserControl btnLine2;
        private CallerIDButtonUserControl btnLine3;
        private CallerIDButtonUserControl btnLine4;
        private CallerIDButtonUserControl btnLine1;
        private System.Windows.Forms.Timer tmrCheckDibalSale;

        public SaleForm(string callerIDLine, Guid csid, bool quickSale, bool poseScaleSale)
        {
            

            // The designer creates tmrCheckDibalSale with Enabled = true, so the timer must be
            // stopped below unless Dibal polling is wanted.
            InitializeComponent();

            this._callerIDLine = callerIDLine;
            this._csid = csid;
            this._quickSale = quickSale;
            this._poseScaleSale = poseScaleSale;

            // The title checks run in order, so if both flags are set, the POS-scale title
            // replaces the quick-sale one.
            if (quickSale)
            {
                this.Text = "فروش سریع";
            }
            if (poseScaleSale)
            {
                this.Text = "فروش Pos Scale";
            }
            // Stops the timer that InitializeComponent enabled. It is started again only in the
            // Dibal branch below.
            tmrCheckDibalSale.Stop();
            if (ScaleSettingsClass.CashHaseRelationWithBalance)
            {
                try
                {
                    if (ScaleSettingsClass.ConnectToLSGOnline)
                    {
                        // Each row supplies an IP, a scale name, a scale number and an online
                        // flag. A conversion error on any row jumps to the catch, which skips the
                        // remaining rows and the Dibal and Radin setup.
                        DataTable dtIPs = ValvoTo.Classes.Scale.LSGClass.GetCashIps();
                        for (int i = 0; i < dtIPs.Rows.Count; i++)
                        {
                            string ip = dtIPs.Rows[i]["IPs"].ToString();
                            string name = dtIPs.Rows[i]["ScaleName"].ToString();
                            int number = Convert.ToInt32(dtIPs.Rows[i]["ScaleNumber"].ToString());
                            bool isOnline = Convert.ToBoolean(dtIPs.Rows[i]["IsOnline"].ToString());
                            ConnectToLSG(ip, number, name, isOnline);
                        }
                    }

                    tmrCheckDibalSale.Stop();
                    if (ScaleSettingsClass.ConnectToDibalOnline && DibalClass.ScaleInfo != null && DibalClass.ScaleInfo.Rows.Count > 0)
                    {
                        // Runs one pass of ReceiveRegisters on a new thread right away. From then
                        // on, the 5000 ms timer starts another pass on each tick.
                        Thread receiveRegistersThread = new Thread(new ThreadStart(DibalClass.ReceiveRegisters));
                        if (receiveRegistersThread.ThreadState == ThreadState.Unstarted)
                            receiveRegistersThread.Start();
                        tmrCheckDibalSale.Start();
                    }
                    if (ScaleSettingsClass.ConnectToRadinOnline && RadinClass.ScaleInfo != null && RadinClass.ScaleInfo.Rows.Count > 0)
                    {
                        // Radin workstations are started once per form construction, and no timer
                        // repeats this.
                        Thread receiveRegistersThread = new Thread(new ThreadStart(RadinClass.StartWorkStations));
                        if (receiveRegistersThread.ThreadState == ThreadState.Unstarted)
                            receiveRegistersThread.Start();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in scale setup is only shown to the user; the form is still
                    // built.
                    MyMessageBoxNamespace.MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Starts a background connection only when no connector in LSGClass.Scales already has
        /// this IP. IPAddress.Parse throws FormatException for a malformed address, and in the
        /// constructor that lands in its catch.
        /// </summary>
        public static void ConnectToLSG(string ip, int scaleNumber, string scaleName, bool isOnline)
        {
            CyveVel.ScaleConnector scaleConnector = Classes.Scale.LSGClass.Scales.Where(x => x.IP.Equals(System.Net.IPAddress.Parse(ip))).FirstOrDefault();
            if (scaleConnector == null)
            {
                // The connect runs on its own thread, so the caller returns before the connection
                // attempt finishes.
                Thread connectThread = new Thread(delegate () { Classes.Scale.LSGClass.ConnectToScale(ip, scaleNumber, scaleName, isOnline); });
                connectThread.Start();
            }
        }



        /// <summary>
        /// Selects the mode in the order quick, then POS scale, then regular. Example: (line, id,
        /// false, true) returns _poseScaleFormInstance. When an instance already exists, the new
        /// callerIDLine and csid are not applied; the existing form is only activated.
        /// </summary>
        public static SaleForm Constructor(string callerIDLine, Guid csid, bool quickSale, bool poseScaleSale)
        {

            if (quickSale)
            {
                if (_quickSaleFormInstance == null)
                    _quickSaleFormInstance = new SaleForm(callerIDLine, csid, quickSale, poseScaleSale);
                else
                    _quickSaleFormInstance.Activate();
                return _quickSaleFormInstance;
            }

            if (poseScaleSale)
            {
                if (_poseScaleFormInstance == null)
                    _poseScaleFormInstance = new SaleForm(callerIDLine, csid, quickSale, poseScaleSale);
                else
                    _poseScaleFormInstance.Activate();
                return _poseScaleFormInstance;
            }

            if (!quickSale)
            {
                if (_saleFormInstance == null)
                    _saleFormInstance = new SaleForm(callerIDLine, csid, quickSale, poseScaleSale);
                else
                    _saleFormInstance.Activate();
                return _saleFormInstance;
            }

            return null;
        }


        #region Form Events
        private void SaleForm_Load(object sender, EventArgs e)
        {
            // Settings are reset before the first tab is built, so the new sale control and the
            // checks below read fresh values.
            GlobalSettingsClass.Reset();

            Classes.Sale.SaleSettingsClass.Reset();
            // The first tab uses the caller line as its title and the customer id given to the
            // constructor. At this point only tpAdd exists, so AddTab marks this control as the
            // first tab.
            AddTab(_callerIDLine, _csid, string.Empty);

            if (GlobalSettingsClass.CallerIDActive && GlobalSettingsClass.CallerIDPort != string.Empty)
            {
                _callerIDPort.PortName = GlobalSettingsClass.CallerIDPort;
                _callerIDPort.BaudRate = GlobalSettingsClass.CallerIDBaudRate;
                // RtsEnable and the DataReceived handler are set after Open. An Open failure, such
                // as a busy port, propagates out of Load.
                _callerIDPort.Open();
                _callerIDPort.RtsEnable = true;
                _callerIDPort.DataReceived += new SerialDataReceivedEventHandler(callerIDPort_DataReceived);
            }
            else
            {
                // Without an active caller-ID port, the four line buttons would never receive a
                // number, so they are hidden.
                btnLine3.Visible = btnLine4.Visible = btnLine2.Visible = btnLine1.Visible = false;
            }

            if (Classes.Sale.SaleSettingsClass.ActiveSecondMonitor)
            {
                _secondSaleForm = new SecondSaleForm();
                _secondSaleForm.FormClosed += new FormClosedEventHandler(_secondSaleForm_FormClosed);
                // Places the second form 50 pixels past the MDI parent's width, to the right of
                // the main window. This step needs MdiParent to be set before Load runs.
                int pos = this.MdiParent.Width;
                _secondSaleForm.Location = new System.Drawing.Point(pos + 50, 10);
                _secondSaleForm.WindowState = FormWindowState.Maximized;
                _secondSaleForm.Show();
            }
        }

        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, so ShowCallerID is marshalled to the
        /// UI thread with Invoke, which waits until it finishes. Errors are logged rather than
        /// thrown back to the port thread.
        /// </summary>
        private void callerIDPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(ShowCallerID));
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("MainForm", "callerIDPort_DataReceived", ex, true);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (!_bRaiseEvent)
                return;

            // Clicking the tpAdd page creates a new tab. AddTab then selects that new page, which
            // fires this handler again on a normal page.
            if (tabControl1.SelectedTab.Name == "tpAdd")
            {
                AddTab(string.Empty, Guid.Empty, string.Empty);
                return;
            }
            else
            {
                // Focuses the first sale control found on the selected page. A page has at most
                // one such control, so stopping at the first match is enough.
                foreach (Control control in tabControl1.SelectedTab.Controls)
                {
                    if (control is SaleUserControl)
                    {
                        (control as SaleUserControl).GetFocus();
                        break;
                    }
                    else if (control is QuickSaleUserControl)
                    {
                        (control as QuickSaleUserControl).GetFocus();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Called when a tab's control asks to exit. The control's Close decides whether it may go;
        /// the quick and POS-scale controls get Close(true), and the regular control gets Close().
        /// </summary>
        private void saleUserControl_Exit(object sender)
        {
            if (sender != null)
            {

                bool close = false;
                UserControl control = null;

                if (_quickSale)
                {
                    QuickSaleUserControl quickControl = sender as QuickSaleUserControl;
                    control = quickControl;
                    close = quickControl.Close(true);
                }
                if (_poseScaleSale)
                {
                    PoseScaleSaleUserControl poseControl = sender as PoseScaleSaleUserControl;
                    control = poseControl;
                    close = poseControl.Close(true);
                }
                if (!_poseScaleSale && !_quickSale)
                {
                    SaleUserControl saleControl = sender as SaleUserControl;
                    control = saleControl;
                    close = saleControl.Close();
                }

                if (control != null)
                {
                    if (close)
                    {
                        // The control is disposed before its page is removed. Its Tag still refers
                        // to the page, so RemoveTab can find it.
                        control.Dispose();

                        // RemoveTab selects page 0 and removes a page. Both change the selection,
                        // and with events on, landing on tpAdd would open a new tab.
                        _bRaiseEvent = false;

                        RemoveTab(control.Tag as TabPage);

                        // After the last sale tab goes, only tpAdd remains, so the form closes. If
                        // the 11-page cap had removed tpAdd, RemoveTab has already put it back, so
                        // this check still works.
                        if (tabControl1.TabPages.Count == 1 && tabControl1.TabPages[0].Name == "tpAdd")
                            this.Close();

                        _bRaiseEvent = true;
                    }
                }
            }
        }

        /// <summary>
        /// Retitles the tab that owns the control. A non-empty name becomes the title. An empty
        /// name restores the padded tab number from the page Name, for example "    3    ", unless
        /// the title contains the word used in the caller-ID button labels, so a title taken from a
        /// caller line stays.
        /// </summary>
        private void saleUserControl_CustomerChanged(object sender, string customerName)
        {
            if (sender != null)
            {
                UserControl control = sender as UserControl;
                if (control != null)
                {
                    if (control.Tag != null)
                    {
                        TabPage tabPage = control.Tag as TabPage;
                        if (tabPage != null)
                        {
                            if (customerName != string.Empty)
                                tabPage.Text = customerName;
                            else
                                if (tabPage.Text.IndexOf("خط") == -1)
                                tabPage.Text = "    " + tabPage.Name + "    ";
                        }
                    }
                }
            }
        }

        private void SaleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the MDI parent is closing, none of the per-tab checks or cleanup below run.
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                // Each control that reports it cannot close has its tab brought to front and is
                // asked to close. The first refusal cancels the whole form close and leaves that
                // tab selected.
                for (int i = 0; i < tabControl1.TabPages.Count; i++)
                {
                    if (_quickSale)
                    {
                        QuickSaleUserControl control = tabControl1.TabPages[i].Tag as QuickSaleUserControl;
                        if (control != null && !control.CanClose())
                        {
                            tabControl1.SelectedTab = tabControl1.TabPages[i];
                            if (!control.Close(true))
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    if (_poseScaleSale)
                    {
                        PoseScaleSaleUserControl control = tabControl1.TabPages[i].Tag as PoseScaleSaleUserControl;
                        if (control != null && !control.CanClose())
                        {
                            tabControl1.SelectedTab = tabControl1.TabPages[i];
                            if (!control.Close(true))
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                   if (!_poseScaleSale && !_quickSale)
                   {
                        SaleUserControl control = tabControl1.TabPages[i].Tag as SaleUserControl;
                        if (control != null && !control.CanClose())
                        {
                            tabControl1.SelectedTab = tabControl1.TabPages[i];
                            if (!control.Close())
                            {
                               e.Cancel = true;
                               return;
                            }
                        }
                    }
                }

                // Events are muted while pages are removed so the selection moving onto tpAdd does
                // not add a tab during shutdown.
                _bRaiseEvent = false;
                for (int i = 0; i < tabControl1.TabPages.Count; i++)
                {
                    RemoveTab(tabControl1.TabPages[i]);
                }
                _bRaiseEvent = true;


                try
                {
                    // Drops the "Sale" table from the saved temporary dataset and saves the
                    // settings. Any error is swallowed so closing goes on.
                    if (Properties.Settings.Default.DSSaveSaleAndBuyTemporary != null && Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables["Sale"] != null)
                    {
                        Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Remove("Sale");
                        Properties.Settings.Default.Save();
                    }
                }
                catch
                {
                }

                if (_callerIDPort != null)
                {
                    try
                    {
                        // Removing a new delegate instance works because delegates compare equal
                        // by target and method. Errors from Close or Dispose, for example on a
                        // port that was never opened, are ignored.
                        _callerIDPort.DataReceived -= new SerialDataReceivedEventHandler(callerIDPort_DataReceived);
                        _callerIDPort.Close();
                        _callerIDPort.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }

            }
        }

        private void SaleForm_Activated(object sender, EventArgs e)
        {
            // Gives keyboard focus to the sale control on the current page whenever the form is
            // activated. The tpAdd page has no such control, so nothing happens there.
            foreach (Control control in tabControl1.SelectedTab.Controls)
            {
                if (control is SaleUserControl)
                {
                    (control as SaleUserControl).GetFocus();
                    break;
                }
                if (control is PoseScaleSaleUserControl)
                {
                    (control as PoseScaleSaleUserControl).GetFocus();
                    break;
                }
                else if (control is QuickSaleUserControl)
                {
                    (control as QuickSaleUserControl).GetFocus();
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Opens a tab for the number shown on a caller-ID line button. A " (name)" suffix added by
        /// ShowCallerID is cut off before the customer search; for example, "5551234 (Name) "
        /// becomes "5551234". The first matching customer's CSID is used, or Guid.Empty when none
        /// matches.
        /// </summary>
        private void AllbtnLine_OnClickEvent(CallerIDButtonUserControl sender)
        {
            if (sender != null)
            {
                if (sender.PhoneNumber != null && sender.PhoneNumber != string.Empty)
                {
                    string phoneNumber = sender.PhoneNumber;
                    if (phoneNumber.IndexOf("(") != -1 && phoneNumber.IndexOf(")") != -1)
                    {
                        phoneNumber = sender.PhoneNumber.Substring(0, sender.PhoneNumber.IndexOf("(")).Trim();
                    }
                    Guid csID = Guid.Empty;
                    DataTable dt = CSClass.SearchCustomers(phoneNumber, true, true, false);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        csID = (Guid)dt.Rows[0][CSClass.Fields.CSID.ToString()];
                    }
                    // The tab title is the button label and the full displayed number is passed
                    // on. Clearing PhoneNumber afterwards means a second click opens nothing until
                    // a new call arrives.
                    AddTab(sender.LabelText, csID, sender.PhoneNumber);
                    sender.PhoneNumber = string.Empty;
                }
            }
        }
        /// <summary>
        /// Fires every 5000 ms, as set in the designer, and starts a fresh thread for one more
        /// ReceiveRegisters pass each time.
        /// </summary>
        private void tmrCheckDibalSale_Tick(object sender, EventArgs e)
        {
            Thread receiveRegistersThread = new Thread(new ThreadStart(DibalClass.ReceiveRegisters));
            if (receiveRegistersThread.ThreadState == ThreadState.Unstarted)
                receiveRegistersThread.Start();
        }

        private void _secondSaleForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the field stops SaleUserControl_GridChanged and SaleForm_FormClosed from
            // using a closed form.
            _secondSaleForm = null;
        }

        private void SaleForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The second-monitor form lives only as long as this form.
            if (_secondSaleForm != null)
                _secondSaleForm.Close();
        }


        #region Methods
        /// <summary>
        /// Inserts a sale tab just before tpAdd while the control has fewer than 11 pages, which
        /// allows at most 10 sale tabs. The new page always sits at index Count - 2. Example: the
        /// first call starts with 1 page, inserts at 0, and the new page is index 0 of 2.
        /// </summary>
        private void AddTab(string text, Guid csID, string phoneNumber)
        {

            if (tabControl1.TabCount < 11)
            {
                SaleUserControl saleUserControl = null;
                QuickSaleUserControl quickSaleUserControl = null;
                PoseScaleSaleUserControl poseScaleUserControl = null;
                if (_quickSale)
                {
                    quickSaleUserControl = new QuickSaleUserControl();
                    quickSaleUserControl.Sale += new ValvoTo.UserControls.Sale.SaleEventHandler(saleUserControl_Sale);
                    quickSaleUserControl.CustomerChanged += new ValvoTo.UserControls.Sale.ChangeCustomerEventHandler(saleUserControl_CustomerChanged);
                    quickSaleUserControl.Exit += new ValvoTo.UserControls.Sale.ExitEventHandler(saleUserControl_Exit);
                    quickSaleUserControl.GridChanged += new ValvoTo.UserControls.Sale.GridChangedEventHandler(SaleUserControl_GridChanged);
                }
                if (_poseScaleSale)
                {
                    poseScaleUserControl = new PoseScaleSaleUserControl();
                    poseScaleUserControl.Sale += new ValvoTo.UserControls.Sale.SaleEventHandler(saleUserControl_Sale);
                    poseScaleUserControl.CustomerChanged += new ValvoTo.UserControls.Sale.ChangeCustomerEventHandler(saleUserControl_CustomerChanged);
                    poseScaleUserControl.Exit += new ValvoTo.UserControls.Sale.ExitEventHandler(saleUserControl_Exit);
                    poseScaleUserControl.GridChanged += new ValvoTo.UserControls.Sale.GridChangedEventHandler(SaleUserControl_GridChanged);
                }
                if (!_poseScaleSale && !_quickSale)
                {
                   // Only the regular sale control receives the customer id and phone number;
                   // quick and POS-scale tabs ignore them.
                   saleUserControl = new SaleUserControl(false, true, csID, phoneNumber);
                   saleUserControl.Sale += new ValvoTo.UserControls.Sale.SaleEventHandler(saleUserControl_Sale);
                   saleUserControl.CustomerChanged += new ValvoTo.UserControls.Sale.ChangeCustomerEventHandler(saleUserControl_CustomerChanged);
                   saleUserControl.Exit += new ValvoTo.UserControls.Sale.ExitEventHandler(saleUserControl_Exit);
                   saleUserControl.GridChanged += new ValvoTo.UserControls.Sale.GridChangedEventHandler(SaleUserControl_GridChanged);
                }




                // Insert(int, string) creates the page. Its text is then replaced with the padded
                // title below.
                tabControl1.TabPages.Insert(tabControl1.TabPages.Count - 1, this._tabIndex.ToString());
                if (text == string.Empty)
                    this.tabControl1.TabPages[tabControl1.TabPages.Count - 2].Text = "    " + this._tabIndex.ToString() + "    ";
                else
                    this.tabControl1.TabPages[tabControl1.TabPages.Count - 2].Text = "    " + text + "    ";

                // A count of 2 means this is the only sale tab beside tpAdd.
                if (tabControl1.TabPages.Count == 2)
                {
                    if (_quickSale)
                    {
                        quickSaleUserControl.IsTheFirstTab = true;
                    }
                    else if (_poseScaleSale)
                    {
                        poseScaleUserControl.IsTheFirstTab = true;
                    }
                    else
                    {
                        saleUserControl.IsTheFirstTab = true;
                    }
                }

                if (_quickSale)
                {
                    if (quickSaleUserControl != null)
                    {
                        this.tabControl1.TabPages[tabControl1.TabPages.Count - 2].Controls.Add(quickSaleUserControl);
                        // Links the page and the control both ways. The exit and close handlers
                        // read page.Tag, and the customer and exit handlers read control.Tag.
                        this.tabControl1.TabPages[tabControl1.TabPages.Count - 2].Tag = quickSaleUserControl;
                        quickSaleUserControl.Tag = this.tabControl1.TabPages[tabControl1.TabPages.Count - 2];
                        quickSaleUserControl.Dock = DockStyle.Fill;
                    }
                }
                else if (_poseScaleSale)
                {
                    this.tabControl1.TabPages[tabControl1.TabPages.Count - 2].Controls.Add(poseScaleUserControl);
                    this.tabControl1.TabPages[tabControl1.TabPages.Count - 2].Tag = poseScaleUserControl;
                    poseScaleUserControl.Tag = this.tabControl1.TabPages[tabControl1.TabPages.Count - 2];
                    poseScaleUserControl.Dock = DockStyle.Fill;
                }
                else
                {
                    if (saleUserControl != null)
                    {
                        this.tabControl1.TabPages[tabControl1.TabPages.Count - 2].Controls.Add(saleUserControl);
                        this.tabControl1.TabPages[tabControl1.TabPages.Count - 2].Tag = saleUserControl;
                        saleUserControl.Tag = this.tabControl1.TabPages[tabControl1.TabPages.Count - 2];
                        saleUserControl.Dock = DockStyle.Fill;
                    }
                }
                // The numeric Name is what CustomerChanged restores as the title. It can never
                // equal "tpAdd", so the handlers can tell sale pages from the add page.
                this.tabControl1.TabPages[tabControl1.TabPages.Count - 2].Name = this._tabIndex.ToString();
                this._tabIndex = this._tabIndex + 1;
                // Selecting the new page raises SelectedIndexChanged, which focuses its control.
                // That page is not tpAdd, so no further tab is added.
                tabControl1.SelectedIndex = tabControl1.TabPages.Count - 2;

                tabControl1.Refresh();
                tabControl1.TabPages[tabControl1.TabPages.Count - 2].Refresh();
            }

            // After the tenth sale tab the page count is 11, so tpAdd (the last page) is removed
            // and no more tabs can be opened. RemoveTab restores tpAdd when a tab closes.
            if (tabControl1.TabPages.Count == 11)
            {
                tabControl1.TabPages.RemoveAt(tabControl1.TabPages.Count - 1);
                tabControl1.SelectedTab = tabControl1.TabPages[tabControl1.TabPages.Count - 1];
            }
        }

        private void SaleUserControl_GridChanged(DataTable dt, string totalPrice)
        {
            // Grid rows and the total go to the second monitor only when the feature is on and
            // that form is still open.
            if (Classes.Sale.SaleSettingsClass.ActiveSecondMonitor)
            {
                if (_secondSaleForm != null)
                {
                    _secondSaleForm.RefreshForm(dt, totalPrice);
                }
            }
        }

        private void saleUserControl_Sale()
        {
            // Every tab's Sale event ends up as this form's Sale event, so subscribers see a sale
            // from any tab.
            OnSale();
        }

        private void RemoveTab(TabPage tabPage)
        {

            // A null page is ignored, so callers may pass a Tag that is not a TabPage.
            if (tabPage == null) return;

            // Page 0 is selected before removal so the selection does not move to a neighbouring
            // page, such as tpAdd, as a side effect.
            tabControl1.SelectedTab = tabControl1.TabPages[0];
            if (tabControl1.TabPages.Contains(tabPage))
                tabControl1.TabPages.Remove(tabPage);

            // Puts tpAdd back at the end when the 11-page cap had removed it. It gets the same
            // text and name the designer gives it.
            if (tabControl1.TabPages["tpAdd"] == null)
            {
                tabControl1.TabPages.Insert(tabControl1.TabPages.Count, "tpAdd");
                if (tabControl1.TabPages.Count > 0)
                {
                    tabControl1.TabPages[tabControl1.TabPages.Count - 1].Text = "    ...    (CTL+F)";
                    tabControl1.TabPages[tabControl1.TabPages.Count - 1].Name = "tpAdd";
                }
            }

        }

        public void OnSale()
        {
            // With no subscriber the event is null, so the call is skipped.
            if (Sale != null)
                Sale();
        }

        private void ShowCallerID()
        {
            try
            {
                // Sleeps one second before reading, so ReadExisting returns everything buffered by
                // then and not only the bytes that raised DataReceived.
                Thread.Sleep(1000);
                string cid = _callerIDPort.ReadExisting();
                if (cid != string.Empty)
                {
                    string faCallerCode = cid;
                    int lineNumber = 0;
                    if (cid.IndexOf("@") != -1)
                    {
                        int.TryParse(cid.Substring(2, 1), out lineNumber);
                        faCallerCode = cid.Substring(3, cid.Length - 3).Replace("@", "");
                        faCallerCode = faCallerCode.Replace(System.Environment.NewLine, "").Replace("\\n", "");
                        DataTable dt = CSClass.SearchCS(faCallerCode, false, true, false);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // When a customer matches, the full name is appended in parentheses.
                            // AllbtnLine_OnClickEvent and the insert below cut it off again at
                            // "(".
                            faCallerCode = faCallerCode + " (" + dt.Rows[0][CSClass.Fields.FullName.ToString()]?.ToString() + ") ";
                        }
                    }
                    switch (lineNumber)
                    {
                        case 1:
                            btnLine1.PhoneNumber = faCallerCode;
                            break;
                        case 2:
                            btnLine2.PhoneNumber = faCallerCode;
                            break;
                        case 3:
                            btnLine3.PhoneNumber = faCallerCode;
                            break;
                        case 4:
                            btnLine4.PhoneNumber = faCallerCode;
                            break;
                    }
                    if (faCallerCode.IndexOf("(") != -1)
                    {
                        // Records the bare number and line number, without any name suffix.
                        CallerIDClass.Insert(faCallerCode.Substring(0, faCallerCode.IndexOf("(")).Trim(), lineNumber);
                    }
                    else
                    {
                        CallerIDClass.Insert(faCallerCode.Trim(), lineNumber);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Key Events
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // 0x100 and 0x104 are WM_KEYDOWN and WM_SYSKEYDOWN, so the switch acts once per key
            // press and ignores key-up messages.
            if ((msg.Msg == 0x100 || msg.Msg == 0x104))
            {
                switch (keyData)
                {
                    case Keys.Next:
                        // Page Down moves to the next tab but never onto tpAdd, so paging cannot
                        // open a tab by accident.
                        if (this.tabControl1.SelectedIndex + 1 < this.tabControl1.TabCount && this.tabControl1.TabPages[this.tabControl1.SelectedIndex + 1].Name != "tpAdd")
                            this.tabControl1.SelectedIndex = this.tabControl1.SelectedIndex + 1;
                        break;
                    case Keys.Prior:
                        if (this.tabControl1.SelectedIndex - 1 >= 0)
                            this.tabControl1.SelectedIndex = this.tabControl1.SelectedIndex - 1;
                        break;
                    case Keys.Control | Keys.F:
                        // Ctrl+F adds a tab only when the next page is tpAdd, that is, from the
                        // last sale tab and while the 10-tab cap has not removed tpAdd.
                        if (this.tabControl1.SelectedIndex + 1 < this.tabControl1.TabCount && this.tabControl1.TabPages[this.tabControl1.SelectedIndex + 1].Name == "tpAdd")
                        {
                            AddTab(string.Empty, Guid.Empty, string.Empty);
                        }
                        break;
                }
            }
            // The base call always runs, so these keys still reach the focused control.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Disposes and nulls the shared instance for this form's mode so the next Constructor call
        /// builds a new form. The mode order, quick first, matches Constructor.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_quickSale)
            {
                if (_quickSaleFormInstance != null)
                    _quickSaleFormInstance.Dispose(true);
                _quickSaleFormInstance = null;
                base.OnClosed(e);
            }
            else if (_poseScaleSale)
            {
                if (_poseScaleFormInstance != null)
                    _poseScaleFormInstance.Dispose(true);
                _poseScaleFormInstance = null;
                base.OnClosed(e);
            }
            else
            {
                if (_saleFormInstance != null)
                    _saleFormInstance.Dispose(true);
                _saleFormInstance = null;
                base.OnClosed(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns tmrCheckDibalSale, so disposing it also stops the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the tab control with only tpAdd, the four caller-ID line buttons and a 5000 ms
        /// timer that starts enabled. The constructor stops the timer unless Dibal polling applies.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpAdd = new System.Windows.Forms.TabPage();
            this.btnLine2 = new ValvoTo.UserControls.Sale.CallerIDButtonUserControl();
            this.btnLine3 = new ValvoTo.UserControls.Sale.CallerIDButtonUserControl();
            this.btnLine4 = new ValvoTo.UserControls.Sale.CallerIDButtonUserControl();
            this.btnLine1 = new ValvoTo.UserControls.Sale.CallerIDButtonUserControl();
            this.tmrCheckDibalSale = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpAdd);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(832, 456);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpAdd
            // 
            this.tpAdd.Location = new System.Drawing.Point(4, 25);
            this.tpAdd.Name = "tpAdd";
            this.tpAdd.Padding = new System.Windows.Forms.Padding(3);
            this.tpAdd.Size = new System.Drawing.Size(824, 427);
            this.tpAdd.TabIndex = 1;
            this.tpAdd.Text = "    ...    (CTL+F)";
            this.tpAdd.UseVisualStyleBackColor = true;
            // 
            // btnLine2
            // 
            this.btnLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnLine2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnLine2.LabelText = "خط 2";
            this.btnLine2.Location = new System.Drawing.Point(58, 2);
            this.btnLine2.Name = "btnLine2";
            this.btnLine2.PhoneNumber = null;
            this.btnLine2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnLine2.Size = new System.Drawing.Size(46, 20);
            this.btnLine2.TabIndex = 2;
            this.btnLine2.OnClickEvent += new ValvoTo.UserControls.Sale.OnClickEventHandler(this.AllbtnLine_OnClickEvent);
            // 
            // btnLine3
            // 
            this.btnLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnLine3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnLine3.LabelText = "خط 3";
            this.btnLine3.Location = new System.Drawing.Point(110, 2);
            this.btnLine3.Name = "btnLine3";
            this.btnLine3.PhoneNumber = null;
            this.btnLine3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnLine3.Size = new System.Drawing.Size(46, 20);
            this.btnLine3.TabIndex = 3;
            this.btnLine3.OnClickEvent += new ValvoTo.UserControls.Sale.OnClickEventHandler(this.AllbtnLine_OnClickEvent);
            // 
            // btnLine4
            // 
            this.btnLine4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnLine4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnLine4.LabelText = "خط 4";
            this.btnLine4.Location = new System.Drawing.Point(162, 2);
            this.btnLine4.Name = "btnLine4";
            this.btnLine4.PhoneNumber = null;
            this.btnLine4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnLine4.Size = new System.Drawing.Size(46, 20);
            this.btnLine4.TabIndex = 4;
            this.btnLine4.OnClickEvent += new ValvoTo.UserControls.Sale.OnClickEventHandler(this.AllbtnLine_OnClickEvent);
            // 
            // btnLine1
            // 
            this.btnLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnLine1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnLine1.LabelText = "خط 1";
            this.btnLine1.Location = new System.Drawing.Point(6, 2);
            this.btnLine1.Name = "btnLine1";
            this.btnLine1.PhoneNumber = null;
            this.btnLine1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnLine1.Size = new System.Drawing.Size(46, 20);
            this.btnLine1.TabIndex = 5;
            this.btnLine1.OnClickEvent += new ValvoTo.UserControls.Sale.OnClickEventHandler(this.AllbtnLine_OnClickEvent);
            // 
            // tmrCheckDibalSale
            // 
            this.tmrCheckDibalSale.Enabled = true;
            this.tmrCheckDibalSale.Interval = 5000;
            this.tmrCheckDibalSale.Tick += new System.EventHandler(this.tmrCheckDibalSale_Tick);
            // 
            // SaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(832, 456);
            this.Controls.Add(this.btnLine1);
            this.Controls.Add(this.btnLine4);
            this.Controls.Add(this.btnLine3);
            this.Controls.Add(this.btnLine2);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.Name = "SaleForm";
            this.Text = "فاکتور فروش";
            this.Activated += new System.EventHandler(this.SaleForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaleForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SaleForm_FormClosed);
            this.Load += new System.EventHandler(this.SaleForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
