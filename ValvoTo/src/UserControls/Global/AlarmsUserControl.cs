/*
 * Shows a dashboard of alarm sections (stock taking, debtors, personnel present, due cheques,
 * returned cheques, birthdays, last sale) and keeps it current. A refresh can come from the
 * three-minute timer, the two-second debounce timer, a visibility change, the refresh button, a
 * personnel in/out event or a public call. Each one starts a background thread that runs the
 * GetAlarms stored procedure into a static DataSet shared by every instance. When that DataSet
 * finishes initialization, its Initialized handler moves to the UI thread and rebuilds every
 * section, picking the section from each table's ReportType value. The rebuilt widgets keep raw
 * tables or ids in their Tag properties, and the click handlers read those tags to open detail
 * forms or send birthday SMS on a separate thread.
 */
using ValvoTo.Classes;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Personnel;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.CS;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Moein;
using ValvoTo.Forms.Personnel;
using ValvoTo.Forms.SMS;
using ValvoTo.Forms.StokTaking;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

namespace ValvoTo.UserControls.Global
{
    public partial class AlarmsUserControl : ForInheritUserControl
    {
        #region Fields

        /// <summary>
        /// Static, so every instance of this control shares one result set. Each refresh disposes
        /// it and replaces it with a fresh DataSet.
        /// </summary>
        private static DataSet _dsAlarms = new DataSet();
        /// <summary>
        /// Serializes the dispose, replace and fill steps in RefreshDataSet when several refresh
        /// threads overlap.
        /// </summary>
        private static readonly object _dsAlarmsLock = new object();
        /// <summary>
        /// Signature used to re-enter RefreshControls through Invoke when it is called from the
        /// worker thread.
        /// </summary>
        private delegate void SetTextCallback(DataSet ds);
        /// <summary>
        /// Built by btnSendSMS_Click and then read by SenSMS on a worker thread. A new list
        /// replaces it on each send click.
        /// </summary>
        List<PhoneAndMessage> _phoneAndMessage;
        /// <summary>
        /// Makes ApplySettings run only on the first Load, even if the Load event fires again
        /// later.
        /// </summary>
        private bool _raiseLoad = true;
        #endregion

        #region Events, Handlers and consturctors

        public AlarmsUserControl()
        {
            InitializeComponent();
            // The handler is removed before it is added, so this instance keeps at most one
            // subscription to the static event.
            MoeinClass.MoeinInserted -= new MoeinInsertedEventHandler(MoeinClass_MoeinInserted);
            MoeinClass.MoeinInserted += new MoeinInsertedEventHandler(MoeinClass_MoeinInserted);

            // Same remove-then-add pairing, so each personnel login or logout triggers exactly one
            // RefreshAlarms from this instance.
            PersonnelInOutClass.PersonnelInOut -= new PersonnelInOutEventHandler(PersonnelInOutClass_PersonnelInOut);
            PersonnelInOutClass.PersonnelInOut += new PersonnelInOutEventHandler(PersonnelInOutClass_PersonnelInOut);

            // The designer already enables this timer at a 180000 ms interval, so auto-refresh
            // runs every three minutes from construction.
            tmrAutoRefreshAlarms.Start();
        }

        private void AlarmsUserControl_Load(object sender, EventArgs e)
        {
            // Later Load events leave the panel visibility alone. From then on, only
            // RefreshControls and outside calls to ApplySettings change it.
            if (!_raiseLoad)
                return;
            ApplySettings();
            _raiseLoad = false;
        }
        private void tmrAutoRefreshAlarms_Tick(object sender, EventArgs e)
        {
            // Passes true, so nothing is fetched while the control cannot be selected (for example
            // when hidden).
            RefreshAlarms(true);
        }
        /// <summary>
        /// One-shot timer with a 2000 ms interval, started by ForceRefresh.
        /// </summary>
        private void tmrRefreshAlarms_Tick(object sender, EventArgs e)
        {
            RefreshAlarms(true);
            // Stopping after the first tick turns the timer into a single delayed refresh rather
            // than a repeating one.
            tmrRefreshAlarms.Stop();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Cached goods are cleared on every manual refresh, whether or not the center server
            // is reachable.
            Good.ResetCashGoods();
            // Sync runs only when center-server mode is on and the connection check succeeds.
            // Otherwise only the local alarms are refreshed.
            if (GlobalSettingsClass.IsConnectToCenterServer && DataBaseClass.CheckConnectionToCenterServer(false))
            {
                // The four sync jobs each start on their own thread and run alongside each other
                // and alongside the alarm refresh below. Nothing waits for them, and any exception
                // thrown while starting them is swallowed.
                try
                {
                    Thread syncCustGroupsThread = new Thread(CustomerGroupsClass.SyncCustomerGroupTable);
                    if (syncCustGroupsThread.ThreadState == ThreadState.Unstarted)
                        syncCustGroupsThread.Start();
                    Thread syncCSThread = new Thread(CSClass.SyncWithCenterServer);
                    if (syncCSThread.ThreadState == ThreadState.Unstarted)
                        syncCSThread.Start();
                    Thread sync = new Thread(CenterServerClass.SyncDiscountTables);
                    if (sync.ThreadState == ThreadState.Unstarted)
                        sync.Start();
                    Thread inserSales = new Thread(CenterServerClass.InsertAllCSTotalSale);
                    if (inserSales.ThreadState == ThreadState.Unstarted)
                        inserSales.Start();
                }
                catch { }
            }
            // Runs right away, so alarm data may be read before the background syncs have written
            // anything.
            RefreshAlarms(true);

        }
        private void MoeinClass_MoeinInserted()
        {
            
        }
        /// <summary>
        /// Shared by the pay-cheque and returned-cheque buttons. RefreshControls stores the
        /// matching result table in each button's Tag.
        /// </summary>
        private void btnShowPayAndReturnCheques_Click(object sender, EventArgs e)
        {
            UIButton button = sender as UIButton;
            if (button != null && button.Tag != null)
            {
                DataTable dt = button.Tag as DataTable;
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The same table object stays in the Tag between clicks, so the column is
                    // added only on the first click.
                    if (dt.Columns["FullName"] == null)
                        dt.Columns.Add("FullName");

                    // Joins the three name columns into one. A DBNull part becomes an empty
                    // string, so a row with only CSFullName set shows just that name. A missing
                    // column makes the indexer throw.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["FullName"] = dt.Rows[i]["CSFullName"].ToString() +
                            dt.Rows[i]["PersonnelFullName"]?.ToString() + dt.Rows[i]["CourierFullName"]?.ToString();
                    }
                    ShowGridForm frmShowPayChequeDetails = new ShowGridForm(dt, ClassesNameEnum.PayCheque, "چکهای پرداخت شده");
                    frmShowPayChequeDetails.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Tag holds the sale header id stored by the ReportType 5 case of RefreshControls.
        /// </summary>
        private void btnShowLastSaleDoc_Click(object sender, EventArgs e)
        {
            UIButton button = sender as UIButton;
            if (button != null && button.Tag != null && button.Tag is Guid)
            {
                Guid id = (Guid)button.Tag;
                ArrayList tbls = new ArrayList();
                // An empty id still opens the relation form, but with an empty list of documents.
                if (id != Guid.Empty)
                {
                    TBL tbl = new TBL(id, MoeinShowDetailsForm.ConFields.SaleDocID);
                    tbls.Add(tbl);
                }
                MoeinShowRelationDocsForm frmShow = new MoeinShowRelationDocsForm(tbls);
                frmShow.ShowDialog();
                frmShow.Dispose();
            }
           
        }
        /// <summary>
        /// Writes the check box state into the "Selected" column that the ReportType 4 case
        /// creates. btnSendSMS_Click later reads that column.
        /// </summary>
        private void chkSelectAllCustomers_CheckedChanged(object sender, EventArgs e)
        {
            foreach (GridEXRow row in grxBirthDays.GetRows())
            {
                // Each cell change is wrapped in BeginEdit and EndEdit so the grid commits the
                // value to the bound row.
                row.BeginEdit();
                row.Cells["Selected"].Value = chkSelectAllCustomers.Checked;
                row.EndEdit();
            }
        }
        private void AlarmsUserControl_Move(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Refreshes whenever the control changes visibility and can take focus. RefreshAlarms also
        /// checks CanSelect before fetching.
        /// </summary>
        private void AlarmsUserControl_VisibleChanged(object sender, EventArgs e)
        {
            if (CanFocus)
            {
                RefreshAlarms(true);
            }
        }

        /// <summary>
        /// Raised by _dsAlarms.EndInit on the refresh thread while it still holds _dsAlarmsLock.
        /// RefreshControls then marshals to the UI thread.
        /// </summary>
        private void _dsAlarms_Initialized(object sender, EventArgs e)
        {
            RefreshControls(_dsAlarms);
        }

        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops here without sending if the current user lacks insert permission for SMS.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SendSMS, UserAllowsEnum.AllowInsert, "ارسال پیام", true))
                    return;
                _phoneAndMessage = new List<PhoneAndMessage>();
                BirthdayAndMoeinSMSTextForm frmGetMessage = new BirthdayAndMoeinSMSTextForm(true, false);
                if (frmGetMessage.ShowDialog() == DialogResult.OK)
                {
                    // An empty message only triggers the prompt in the else branch. No rows are
                    // scanned.
                    if (frmGetMessage.Message != string.Empty)
                    {
                        foreach (GridEXRow row in grxBirthDays.GetRows())
                        {
                            bool blChecked;
                            // A value that cannot be parsed counts as unchecked. A null cell value
                            // throws, and the catch below logs it.
                            bool.TryParse(row.Cells["Selected"].Value.ToString(), out blChecked);
                            // Rows with no phone number are skipped even when checked.
                            if (blChecked && !string.IsNullOrEmpty(row.Cells["CellPhone"].Value.ToString()))
                            {
                                string sex = row.Cells["Sex"].Value.ToString();
                                string fullName = row.Cells["FullName"].Value.ToString();
                                string mobile = row.Cells["CellPhone"].Value.ToString();

                                // Any Sex value other than the female constant gets the male
                                // honorific.
                                if (sex == MyStrings.Default.Fmale)
                                    sex = " سرکار خانم ";
                                else
                                    sex = " جناب آقای ";
                                string message = frmGetMessage.Message;
                                // "(1)" is the placeholder for the greeting. For example, a
                                // template "Dear (1), happy birthday" becomes the honorific, then
                                // the full name, in place of "(1)". Every occurrence is replaced.
                                message = message.Replace("(1)", sex + fullName);
                                _phoneAndMessage.Add(new PhoneAndMessage(message, mobile));
                            }
                        }
                        // The send thread starts only when at least one phone number was
                        // collected. SenSMS reads _phoneAndMessage from that thread.
                        if (_phoneAndMessage.Count > 0)
                        {
                            Thread sendSMSThread = new Thread(SenSMS);
                            if (sendSMSThread.ThreadState == ThreadState.Unstarted)
                                sendSMSThread.Start();
                        }
                    }
                    else
                        MyMessageBox.Show("لطفا متن پیام را وارد نمایید", "ارسال پیام تبریک", MyMessageBoxIcon.Information);

                }
            }
            catch (Exception ex)
            {
                // Every failure in this handler, including grid cell access, ends up in this log
                // call.
                Classes.Global.LogExceptions.LogThis("AlarmsUserControl", "btnSendSMS_Click", ex, true);
            }
        }

        private void grxPersonnel_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Needs a current row, a PersonnelID column in the rebuilt grid structure, and a Guid
            // value. Otherwise the double-click does nothing.
            if (grxPersonnel.CurrentRow != null && grxPersonnel.RootTable.Columns[PersonnelClass.Fields.PersonnelID.ToString()] != null &&
                grxPersonnel.CurrentRow.Cells[PersonnelClass.Fields.PersonnelID.ToString()].Value is Guid)
            {
                Guid id = (Guid)grxPersonnel.CurrentRow.Cells[PersonnelClass.Fields.PersonnelID.ToString()].Value;
                if (id == Guid.Empty)
                    return;
                ShowPersonnelInfoForm frmShow = new ShowPersonnelInfoForm(id, false);
                frmShow.ShowDialog();
                // An OK result from the info form logs the person out, then refreshes so they drop
                // off the present-personnel grid.
                if (frmShow.DialogResult == DialogResult.OK)
                {
                    PersonnelInOutClass.PersonnelLogout(id);
                    RefreshAlarms(true);
                }
            }
        }
        /// <summary>
        /// Handler for the static PersonnelInOut event subscribed in the constructor.
        /// </summary>
        private void PersonnelInOutClass_PersonnelInOut()
        {
            RefreshAlarms(true);
        }

        private void btnShowStockTakingInfo_Click(object sender, EventArgs e)
        {
            // Tag is set to the stock-taking table by ReportType 0 and reset to null at the start
            // of each RefreshControls. A click between refreshes therefore sees the last result.
            if (pnlStokTaking.Tag is DataTable)
            {
                DataTable stockTakingDt = pnlStokTaking.Tag as DataTable;
                if (stockTakingDt.Rows.Count > 0)
                {
                    ShowStockTakingInfoForm frmShow = new ShowStockTakingInfoForm(stockTakingDt);
                    frmShow.ShowDialog();
                    frmShow.Dispose();
                }
            }
        }

        private void grxDebtors_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                // Acts only when the bound table has an ID column and the current row holds a Guid
                // there.
                if (grxDebtors.CurrentRow != null && grxDebtors.RootTable.Columns["ID"] != null &&
                      grxDebtors.CurrentRow.Cells["ID"].Value is Guid)
                {
                    // Loads the ledger rows for that customer id. Both date arguments are
                    // DateTime.Now.
                    DataTable dt = MoeinClass.GetAllMoein(DBTables.CS, (Guid)grxDebtors.CurrentRow.Cells["ID"].Value,
                        string.Empty, false, DateTime.Now, DateTime.Now);
                    // A null result quietly skips the form.
                    if (dt == null)
                        return;
                    
                    MoeinShowDetailsForm frmShow =
                        new MoeinShowDetailsForm("حساب دفتری " + grxDebtors.CurrentRow.Cells["FullName"].Value?.ToString(),dt);
                    frmShow.ShowDialog();
                    frmShow.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("AlarmsUserControl", "grxDebtors_RowDoubleClick", ex, true);
            }
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Restarting the 2000 ms timer means repeated calls within two seconds collapse into one
        /// refresh, two seconds after the last call.
        /// </summary>
        public void ForceRefresh()
        {
            tmrRefreshAlarms.Stop();
            tmrRefreshAlarms.Start();
        }
        /// <summary>
        /// Refreshes right away, skipping the debounce timer. Passing false also fetches while the
        /// control cannot be selected.
        /// </summary>
        public void VeryForceRefresh(bool checkVisibility)
        {
            RefreshAlarms(checkVisibility);
        }
        private void RefreshAlarms(bool checkVisibility)
        {
            // With checkVisibility true, the fetch happens only if the control can currently be
            // selected.
            if (this.CanSelect || !checkVisibility)
            {
                // Each call starts a separate worker thread, so overlapping refreshes can run at
                // once. _dsAlarmsLock makes their fills happen one at a time.
                Thread refreshAlarms = new Thread(RefreshDataSet);
                if (refreshAlarms.ThreadState == ThreadState.Unstarted)
                    refreshAlarms.Start();
            }
        }

        private void RefreshDataSet()
        {
            try
            {
                if (ValvoToUtilityClass.DesighnMode)
                    return;
                // Both stay 0 when the converted date string is not longer than 10 characters.
                int persianMonth = 0;
                int persianDay = 0;
                string persianDate = string.Empty;
                ConvertDate.ConvertDominiDateToPersianDate(ref persianDate, DateTime.Now);
                if (persianDate.Length > 10)
                { //"1389/02/21"
                    // Takes characters 5–6 as the month and 8–9 as the day of the yyyy/MM/dd part.
                    // The procedure uses these to match birthdays.
                    int.TryParse(persianDate.Substring(5, 2), out persianMonth);
                    int.TryParse(persianDate.Substring(8, 2), out persianDay);
                }
                // The debtors threshold goes to the procedure as 0 when the debtors alarm is off.
                int debtorsDaySetting = AlarmSettingsClass.DebtorsDay;
                if (!AlarmSettingsClass.Debtors)
                    debtorsDaySetting = 0;
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetAlarms]",
                    Parameters = {
                        new SqlParameter("DebtorsDay",debtorsDaySetting),
                        new SqlParameter("ChequeDays",AlarmSettingsClass.ChequeDay),
                        new SqlParameter("CashID",CashClass.SelectedCash),
                        new SqlParameter("LastSaleForCurrentCash",AlarmSettingsClass.LastSaleForCurrentCash),
                        new SqlParameter("PersianDay",persianDay),
                        new SqlParameter("PersianMonth",persianMonth),
                        new SqlParameter("UserID",ValvoToUtilityClass.CurrentUserID)
                    }
                };
                // Sends the server's date with the time 23:59:59, so the whole current day counts.
                cmd.Parameters.Add(new SqlParameter("CurrentDate", ValvoToUtilityClass.GetServerDateTime().ToString("yyyy/MM/dd 23:59:59")));
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Dispose, replace and fill happen under the lock. The Initialized handler, and
                // through Invoke the UI update, also run before the lock is released.
                lock (_dsAlarmsLock)
                {
                if (_dsAlarms != null)
                    _dsAlarms.Dispose();
                _dsAlarms = new DataSet();
                // The handler is attached to each new DataSet, so only the instance that started
                // this fill rebuilds its controls from it.
                _dsAlarms.Initialized += new EventHandler(_dsAlarms_Initialized);
                // EndInit after the fill raises Initialized. That event is what drives the UI
                // update.
                _dsAlarms.BeginInit();
                da.Fill(_dsAlarms);
                _dsAlarms.EndInit();
                }
            }
            catch (Exception ee)
            {
                // Failures are logged with the flag false, unlike the button handlers, and the
                // controls keep their previous state.
                LogExceptions.LogThis("AlarmsUserControl", "RefreshAlarms", ee, false);
            }
        }

        private void RefreshControls(DataSet ds)
        {
            try
            {
                // Called from the refresh thread through Initialized. Invoke blocks that thread
                // until the UI update finishes.
                if (InvokeRequired)
                {
                    SetTextCallback d = RefreshControls;
                    Invoke(d, new object[] { ds });
                }
                else
                {
                    // Every section is reset to its empty state first. Sections whose table is
                    // missing or empty keep these defaults.
                    lblPayChequeTotalAmount.Text = lblReturnChequeTotalAmount.Text = lblLastSaleDocNumber.Text =
                        lblLastInvoiceNumber.Text = lblLastSalePrice.Text = "0";
                    lblPayChequeCount.Visible = lblReturnChequeCount.Visible = true;
                    btnShowPayCheques.Visible = btnShowReturnCheque.Visible = false;
                    lblPayChequeDate.Text = lblLastSaleCustomerName.Text = "---";
                    grxBirthDays.DataSource = null;
                    // Birthday, debtors, personnel and stock-taking panels start hidden. They
                    // become visible only when their report table has rows.
                    pnlBirthDays.Visible = pnlDebtors.Visible = pnlPersonnel.Visible = pnlStokTaking.Visible = false;
                    pnlStokTaking.Tag = null;
                    grxDebtors.DataSource = null;
                    if (ds == null || ds.Tables.Count == 0)
                        return;
                    // Each table's first row carries a ReportType that picks the section. A value
                    // that cannot be parsed gives 0 and goes to the stock-taking case.
                    foreach (DataTable tbl in ds.Tables)
                    {
                        if (tbl.Rows.Count > 0)
                        {
                            int reportType;
                            int.TryParse(tbl.Rows[0]["ReportType"].ToString(), out reportType);
                            switch (reportType)
                            {
                                case 0://StockTaking
                                    if (tbl.Rows.Count > 0)
                                    {
                                        pnlStokTaking.Visible = true;
                                        pnlStokTaking.Tag = tbl;
                                    }
                                    break;
                                case 1://Debtors
                                    // The debtors table is shown only when the debtors alarm is
                                    // on. RefreshDataSet already sends a 0 threshold when it is
                                    // off.
                                    if (AlarmSettingsClass.Debtors)
                                    {
                                        grxDebtors.DataSource = tbl;
                                        // FullName fills the grid width minus 30 pixels, leaving
                                        // 30 for the ShowMoein column. At the designer width of
                                        // 205, that is 175 plus 30.
                                        if (grxDebtors.RootTable.Columns["FullName"] != null)
                                           grxDebtors.RootTable.Columns["FullName"].Width = grxDebtors.Width - 30;
                                        if (grxDebtors.RootTable.Columns["ShowMoein"] != null)
                                            grxDebtors.RootTable.Columns["ShowMoein"].Width = 30;
                                        pnlDebtors.Visible = true;
                                        // The label repeats the configured day count that was sent
                                        // to the procedure.
                                        lblDebtors.Text = "بدهکارانی که از " + AlarmSettingsClass.DebtorsDay + " روز گذشته پرداختی نداشته اند";
                                    }
                                    else
                                        pnlDebtors.Visible = false;
                                    break;
                                case 2://PayCheques
                                    // ToDate is the due-date limit from the first row, converted
                                    // to a Persian date and cut to its first 10 characters.
                                    string toDate = tbl.Rows[0]["ToDate"].ToString();
                                    DateTime dt = DateTime.Now;
                                    DateTime.TryParse(toDate, out dt);
                                    string persianDt = string.Empty;
                                    ConvertDate.ConvertDominiDateToPersianDate(ref persianDt, dt);
                                    if (persianDt.Length > 10)
                                        persianDt = persianDt.Substring(0, 10);

                                    lblPayChequeDate.Text = persianDt;
                                    // The count button, its Tag and the total appear only when the
                                    // table has a PayChequeID column. Otherwise only the date
                                    // label changes.
                                    if (tbl.Columns["PayChequeID"] != null)
                                    {
                                        btnShowPayCheques.Visible = true;
                                        lblPayChequeCount.Visible = false;
                                        btnShowPayCheques.Text = tbl.Rows.Count + " فقره";
                                        btnShowPayCheques.Tag = tbl;
                                        //Calculate Cheques Amount
                                        long chequeTotalAmount = 0;
                                        // An Amount that cannot be parsed adds 0 to the sum.
                                        for (int i = 0; i < tbl.Rows.Count; i++)
                                        {
                                            long chequeAmount;
                                            long.TryParse(tbl.Rows[i]["Amount"].ToString(), out chequeAmount);
                                            chequeTotalAmount = chequeTotalAmount + chequeAmount;
                                        }
                                        // "{0:#,#}" adds the current culture's group separators.
                                        // For example, 1500000 becomes 1,500,000 with a comma
                                        // culture.
                                        lblPayChequeTotalAmount.Text = "جمع مبلغ: " + string.Format("{0:#,#}", chequeTotalAmount) + " ریال";
                                    }
                                    break;
                                case 3://ReturnCheque
                                    // Unlike pay cheques, no column check is made here. Any
                                    // non-empty type-3 table shows the button and total.
                                    btnShowReturnCheque.Visible = true;
                                    lblReturnChequeCount.Visible = false;
                                    btnShowReturnCheque.Text = tbl.Rows.Count + " فقره";
                                    btnShowReturnCheque.Tag = tbl;
                                    long returnChequeTotalAmount = 0;
                                    for (int i = 0; i < tbl.Rows.Count; i++)
                                    {
                                        long chequeAmount;
                                        long.TryParse(tbl.Rows[i]["Amount"].ToString(), out chequeAmount);
                                        returnChequeTotalAmount = returnChequeTotalAmount + chequeAmount;
                                    }
                                    lblReturnChequeTotalAmount.Text = "جمع مبلغ: " + string.Format("{0:#,#}", returnChequeTotalAmount) + " ریال";
                                    break;
                                case 4://Birthday
                                    if (AlarmSettingsClass.Birthday)
                                    {
                                        pnlBirthDays.Visible = true;
                                        // A separate table holds only the columns that the grid,
                                        // chkSelectAllCustomers_CheckedChanged and
                                        // btnSendSMS_Click use by name. Renaming any of them
                                        // breaks those handlers.
                                        DataTable dtBirthday = new DataTable();
                                        dtBirthday.Columns.Add("CSID", typeof(Guid));
                                        dtBirthday.Columns.Add("Text");
                                        dtBirthday.Columns.Add("Selected", typeof(bool));
                                        dtBirthday.Columns.Add("CellPhone");
                                        dtBirthday.Columns.Add("Sex");
                                        dtBirthday.Columns.Add("Type");
                                        dtBirthday.Columns.Add("FullName");
                                        for (int i = 0; i < tbl.Rows.Count; i++)
                                        {
                                            string name = tbl.Rows[i]["FullName"].ToString();
                                            string sex = tbl.Rows[i]["Sex"].ToString();
                                            string type = tbl.Rows[i]["Type"].ToString();
                                            string text = string.Empty;
                                            // The text depends on Type and Sex. Persons get a
                                            // gendered birthday line, legal persons get a
                                            // founding-anniversary line, and anything else gets
                                            // the neutral line below.
                                            if (type == MyStrings.Default.Person)
                                            {
                                                if (sex == MyStrings.Default.Male)
                                                    text = "امروز تولد جناب آقای (" + name + ") میباشد";
                                                if (sex == MyStrings.Default.Fmale)
                                                    text = "امروز تولد سرکار خانم (" + name + ") میباشد";
                                            }
                                            if (type == MyStrings.Default.Legalperson)
                                                text = "امروز سالگرد تاسیس (" + name + ") میباشد";
                                            if (text == string.Empty)
                                                text = "امروز تولد خانم/آقای (" + name + ") میباشد";
                                            if (text != string.Empty)
                                            {
                                                DataRow row = dtBirthday.NewRow();
                                                row["Text"] = text;
                                                // Every row starts unselected, no matter what state
                                                // the select-all check box is in.
                                                row["Selected"] = false;
                                                row["CSID"] = tbl.Rows[i]["CSID"].ToString();
                                                row["CellPhone"] = tbl.Rows[i]["CellPhone"].ToString();
                                                row["Sex"] = tbl.Rows[i]["Sex"].ToString();
                                                row["Type"] = tbl.Rows[i]["Type"].ToString();
                                                row["FullName"] = tbl.Rows[i]["FullName"].ToString();
                                                dtBirthday.Rows.Add(row);
                                            }
                                            grxBirthDays.DataSource = dtBirthday;
                                        }
                                    }
                                    else
                                        pnlBirthDays.Visible = false;
                                    break;
                                case 5://FLastSale
                                    // A direct cast, so a HeaderID that is not a Guid throws. The
                                    // outer catch then ends the whole pass, and later tables are
                                    // not processed.
                                    Guid docID = (Guid)tbl.Rows[0][SaleHeaderDocClass.Fields.HeaderID.ToString()];
                                    btnShowLastSaleDoc.Tag = docID;
                                    lblLastSaleCustomerName.Text = tbl.Rows[0]["FullName"].ToString();
                                    long totalPrice;
                                    long.TryParse(tbl.Rows[0][SaleHeaderDocClass.Fields.Payble.ToString()].ToString(), out totalPrice);
                                    // A price of zero or less leaves the reset "0" in place.
                                    if (totalPrice > 0)
                                        lblLastSalePrice.Text = string.Format("{0:#,#}", totalPrice);
                                    lblLastSaleDocNumber.Text =
                                        tbl.Rows[0][SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()].ToString();
                                    lblLastInvoiceNumber.Text =
                                        tbl.Rows[0][SaleHeaderDocClass.Fields.InvoiceNumber.ToString()].ToString();
                                    break;
                                case 6://Personnel
                                    if (AlarmSettingsClass.Personnel)
                                    {
                                        // Adds PDate to the table from the shared DataSet itself.
                                        // It holds each LoginDate converted to a Persian date
                                        // string.
                                        tbl.Columns.Add("PDate");
                                        for (int i = 0; i < tbl.Rows.Count; i++)
                                        {
                                            string date = tbl.Rows[i]["LoginDate"].ToString();
                                            string pDate = string.Empty;
                                            DateTime dmDate;
                                            DateTime.TryParse(date, out dmDate);
                                            ConvertDate.ConvertDominiDateToPersianDate(ref pDate, dmDate);
                                            tbl.Rows[i]["PDate"] = pDate;
                                        }
                                        grxPersonnel.DataSource = tbl;
                                        // Rebuilds the grid columns from the table. All of them
                                        // are then hidden except FullName and PDate, which get
                                        // captions.
                                        grxPersonnel.RetrieveStructure();
                                        if (grxPersonnel.RootTable != null)
                                        {
                                            pnlPersonnel.Visible = true;
                                            foreach (GridEXColumn col in grxPersonnel.RootTable.Columns)
                                                col.Visible = false;
                                            if (grxPersonnel.RootTable.Columns["FullName"] != null)
                                            {
                                                grxPersonnel.RootTable.Columns["FullName"].Visible = true;
                                                grxPersonnel.RootTable.Columns["FullName"].Caption = "نام";
                                            }
                                            if (grxPersonnel.RootTable.Columns["PDate"] != null)
                                            {
                                                grxPersonnel.RootTable.Columns["PDate"].Visible = true;
                                                grxPersonnel.RootTable.Columns["PDate"].Caption = "زمان ورود";
                                            }
                                        }
                                        else
                                            pnlPersonnel.Visible = false;
                                    }
                                    else
                                        pnlPersonnel.Visible = false;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("AlarmsUserControl", "RefreshControls", ex, false);
            }
        }

        /// <summary>
        /// Sets the section panels from the alarm settings. It runs on the first Load and may also
        /// be called from outside.
        /// </summary>
        public void ApplySettings()
        {
            pnlPayCheques.Visible = AlarmSettingsClass.PayCheques;
            pnlReturnCheque.Visible = AlarmSettingsClass.ReturnCheque;
            pnlLastSale.Visible = AlarmSettingsClass.LastSale;
            pnlPersonnel.Visible = AlarmSettingsClass.Personnel;
            // The personnel panel is hidden when nobody is logged in, even if the personnel alarm
            // is enabled.
            DataTable dt = PersonnelInOutClass.GetAllLoginPersonnel(false);
            if (dt == null || dt.Rows.Count == 0)
            {
                pnlPersonnel.Visible = false;
            }
            if (AlarmSettingsClass.Birthday)
            {
                // With birthdays enabled, the panel is only shown here when the grid already has
                // rows. Otherwise its current visibility is kept.
                if (grxBirthDays.RootTable != null && grxBirthDays.RowCount>0)
                    pnlBirthDays.Visible = true;
            }
            else
                pnlBirthDays.Visible = false;
        }
        /// <summary>
        /// Runs on the thread started by btnSendSMS_Click. It sends each entry of _phoneAndMessage
        /// in order, then offers to open the outbox.
        /// </summary>
        private void SenSMS()
        {
            try
            {
                if (_phoneAndMessage != null && _phoneAndMessage.Count > 0)
                {
                    for (int i = 0; i < _phoneAndMessage.Count; i++)
                    {
                        string mobile = _phoneAndMessage[i].CellPhone;

                        string error = string.Empty;
                        int credit = 0;
                        // The error text and credit returned by each send are dropped. They are
                        // reset for every number.
                        ValvoTo.Classes.SMS.SendSMSClass.SendMessage(mobile, _phoneAndMessage[i].Message, true, ref error, ref credit);
                    }
                    if (MyMessageBox.Show("پیام تبلیغاتی ارسال شد، آیا مایل به مشاهده نتایج میباشید؟",
                        "ارسال پیام تبلیغاتی", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SMSOutBoxForm frmShow = new SMSOutBoxForm();
                        frmShow.WindowState = FormWindowState.Maximized;
                        frmShow.ShowDialog();
                        frmShow.Dispose();
                    }
                }
                else
                {
                    // Shown when the list is empty or null.
                    MyMessageBox.Show("شماره ای جهت ارسال پیام یافت نشد", "ارسال پیام تبلیغاتی", MyMessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("AlarmsUserControl", "RefreshControls", ex,true);
            }
        }
        #endregion
    }
}
