/*
 * Shows a summary ledger for one chosen account group, lets the user open each account's detailed
 * entries, and prints either a statement or a balance slip for the selected account. Load fills
 * the group combo, and every change of selection runs the show button, which fetches summary rows
 * and totals and binds them through RefreshGrid. Double-clicking a row or its details link calls
 * ShowDetails, which fetches that account's full entries. The two print buttons first store the
 * chosen account's ID, name, balance, state and rows in form fields, and then load a Crystal
 * report whose InitReport handler reads those fields to fill and print it. One instance at a time
 * is handed out through the static Constructor method and cleared again when the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using CrystalDecisions.CrystalReports.Engine;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Moein
{
    public partial class ShowMoeinForm : ForInheritForm
    {
        #region Variables...

        /// <summary>
        /// Turned off while the combo is being bound, so the SelectedIndexChanged that binding
        /// raises cannot make btnShow_Click run a query.
        /// </summary>
        bool _bRaiseEvent = true;
        /// <summary>
        /// The single open instance given out by Constructor; OnClosed sets it back to null.
        /// </summary>
        static ShowMoeinForm _showMoeinFormInstance;

        /// <summary>
        /// Last summary table from btnShow_Click; the search handler filters it rather than
        /// querying again.
        /// </summary>
        DataTable _dtResult;

        /// <summary>
        /// The fields from here down are filled by a print button handler and then read by the
        /// InitReport handler of the report it loads, so they must be set before Load is called.
        /// </summary>
        Guid _csID = Guid.Empty;
        string _csName = String.Empty;
        long _reminderAccount = 0;
        string _state = string.Empty;
        /// <summary>
        /// Rows for the statement report; in the A4 path they are the detail table that ShowDetails
        /// returns.
        /// </summary>
        DataTable _dtCsMoein;

        #endregion

        #region Constructor...

        /// <summary>
        /// The designer wires only RowDoubleClick, so the inner grid's LinkClicked is hooked here,
        /// letting the details link column open the same details view.
        /// </summary>
        public ShowMoeinForm()
        {
            InitializeComponent();
            extendedGridEXView1.MainGridEX.LinkClicked += new ColumnActionEventHandler(MainGridEX_LinkClicked);
        }

        #endregion

        #region Methods...
        /// <summary>
        /// Returns the existing instance and brings it to front if one is open, or else builds a
        /// new one; the caller is left to show it.
        /// </summary>
        public static ShowMoeinForm Constructor()
        {
            if (_showMoeinFormInstance == null)
            {
                _showMoeinFormInstance = new ShowMoeinForm();
            }
            else
            {
                _showMoeinFormInstance.Activate();
            }
            return _showMoeinFormInstance;
        }

        /// <summary>
        /// Both date pickers start at the current time, although they stay disabled until chkDate
        /// is checked.
        /// </summary>
        private void ShowMoeinForm_Load(object sender, EventArgs e)
        {
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;

            // The table behind the combo holds the label shown and the DBTables value that
            // btnShow_Click and ShowDetails read back through SelectedValue.
            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(String));
            dt.Columns.Add("Value", typeof(DBTables));

            // Each group gets a fixed slot, so the combo order follows this array and not the enum
            // order; the hard-coded SelectedIndex checks elsewhere depend on these slots.
            DataRow[] drs = new DataRow[17];
            foreach (DBTables en in Enum.GetValues(typeof(DBTables)))
            {
                // These values are left out of the combo entirely; skipped values create no row.
                switch (en)
                {
                    case DBTables.None:
                        continue;
                    case DBTables.CSPrePay:
                        continue;
                    case DBTables.CS:
                        continue;
                    case DBTables.GoodCount:
                        continue;
                }
                // A row from NewRow is not part of the table until InsertAt adds it, so an enum
                // value with no case below builds a row that is simply thrown away.
                DataRow dr = dt.NewRow();
                dr["Value"] = en;
                switch (en)
                {
                    case DBTables.Customers:
                        dr["Text"] = "مشتریان";
                        drs[0] = dr;
                        break;
                    case DBTables.Suppliers:
                        dr["Text"] = "تامین کنندگان";
                        drs[1] = dr;
                        break;
                    case DBTables.CSDiscount:
                        dr["Text"] = "مشتریان - حساب تخفیفات";
                        drs[2] = dr;
                        break;
                    case DBTables.StoreDiscount:
                        dr["Text"] = "فروشگاه - حساب تخفیفات";
                        drs[3] = dr;
                        break;
                    // CSPrePay already left the loop through the first switch, so slot 4 is never
                    // filled.
                    case DBTables.CSPrePay:
                        dr["Text"] = "تامین کنندگان - پیش پرداخت";
                        drs[4] = dr;
                        break;
                    case DBTables.CSPreGet:
                        dr["Text"] = "مشتریان - پیش دریافت";
                        drs[5] = dr;
                        break;
                    case DBTables.CSEntezami:
                        dr["Text"] = "طرف حساب ها - اسناد انتظامی";
                        drs[6] = dr;
                        break;

                    case DBTables.Cash:
                        dr["Text"] = "صندوق ها";
                        drs[7] = dr;
                        break;
                    case DBTables.BankBranch:
                        dr["Text"] = "حساب های بانکی";
                        drs[8] = dr;
                        break;
                    case DBTables.BranchVosol:
                        dr["Text"] = "بانک - اسناد در جریان وصول";
                        drs[9] = dr;
                        break;

                    case DBTables.Personnel:
                        dr["Text"] = "پرسنل";
                        drs[10] = dr;
                        break;
                    case DBTables.Courier:
                        dr["Text"] = "پیک ها";
                        drs[11] = dr;
                        break;

                    case DBTables.Outlay:
                        dr["Text"] = "هزینه های نقدی";
                        drs[12] = dr;
                        break;

                    case DBTables.Outlays:
                        dr["Text"] = "هزینه ها (آگهی بستانکار)";
                        drs[13] = dr;
                        break;

                    case DBTables.Revenue:
                        dr["Text"] = "درامدها (آگهی بدهکار)";
                        drs[14] = dr;
                        break;

                    case DBTables.GetDoc:
                        dr["Text"] = "اسناد دریافتی";
                        drs[15] = dr;
                        break;

                    case DBTables.PayDoc:
                        dr["Text"] = "اسناد پرداختی";
                        drs[16] = dr;
                        break;
                }
            }

            // Empty slots are skipped, and InsertAt adds at the end when the position is past the
            // row count, so the list closes up. Slots 0 to 3 give indexes 0 to 3, slot 4 is empty,
            // and slot 5 (CSPreGet) lands at index 4, which is why index 4 means the pre-receipt
            // account elsewhere in the form.
            for (int i = 0; i < drs.Length; i++)
            {
                if (drs[i] != null)
                {
                    dt.Rows.InsertAt(drs[i], i);
                }
            }
           
            // Setting DataSource changes the selection and raises SelectedIndexChanged; with the
            // flag off, the handler still sets the button states but btnShow_Click skips its
            // query.
            _bRaiseEvent = false;
            cmbMoeins.DataSource = dt;
            cmbMoeins.DisplayMember = "Text";
            cmbMoeins.ValueMember = "Value";
            _bRaiseEvent = true;

            toolbarUserControl1.Mode = UserControls.Global.ToolbarMode.None;
        }

        /// <summary>
        /// Reloads the grid for the new group, then turns the per-account actions on only for the
        /// groups whose rows are parties: indexes 0, 1, 2 and 4.
        /// </summary>
        private void cmbMoeins_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnShow.PerformClick();
            if (cmbMoeins.SelectedIndex == 0 || cmbMoeins.SelectedIndex == 1 || cmbMoeins.SelectedIndex == 2 || cmbMoeins.SelectedIndex == 4)
            {
                // The chained assignment sets the same bool on all four properties at once.
                btnPrintMoein.Enabled = 
                    btnSendMessage.Enabled = 
                    btnReminderAccount.Enabled = 
                    toolbarUserControl1.SearchButtonVisible = true;
            }
            else
            {
                btnPrintMoein.Enabled = 
                    btnSendMessage.Enabled = 
                    btnReminderAccount.Enabled =
                    toolbarUserControl1.SearchButtonVisible = false;
            }
            // For index 4 the reminder print and message stay usable but the statement print is
            // turned off.
            if (cmbMoeins.SelectedIndex == 4)
            {
                btnPrintMoein.Enabled = false;
            }
        }

        /// <summary>
        /// The dates only count when the box is checked; the same Checked value is passed to every
        /// query so it can ignore the range.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            pccFrom.Enabled = pccTo.Enabled = chkDate.Checked;
        }

        /// <summary>
        /// Does nothing while _bRaiseEvent is false or while the combo has no selection.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (_bRaiseEvent)
            {
                if (cmbMoeins.SelectedValue != null)
                {
                    // These four are filled by GetBrieflyMoein through ref; reminderUsingCheck is
                    // filled but not shown on the form.
                    long totalCreditor = 0;
                    long totalDebtor = 0;
                    long totalReminder = 0;
                    long reminderUsingCheck = 0;
                    _dtResult = Classes.Moein.MoeinClass.GetBrieflyMoein((DBTables)cmbMoeins.SelectedValue, pccFrom.CurrentDate, pccTo.CurrentDate, chkDate.Checked,ref totalCreditor, ref totalDebtor, ref totalReminder, ref reminderUsingCheck);
                    // The "#,#" format writes group separators, e.g. 1234567 becomes "1,234,567"
                    // in the current culture, but a total of 0 comes out as an empty label rather
                    // than "0".
                    lblTotalCreditor.Text = $"{totalCreditor:#,#}";
                    lblTotalDebtor.Text = $"{totalDebtor:#,#}";
                    lblTotalRemind.Text = $"{totalReminder:#,#}";

                    // Each row gets the same link text in a new Details column, which RefreshGrid
                    // turns into a link column that LinkClicked answers.
                    if (_dtResult != null)
                    {
                        _dtResult.Columns.Add("Details");
                        for (int i = 0; i < _dtResult.Rows.Count; ++i)
                        {
                            _dtResult.Rows[i]["Details"] = "نمایش جزئیات";
                        }
                    }

                    // Runs even when the fetch returned null, so the grid is rebound with no data.
                    RefreshGrid(_dtResult);
                }
            }
        }

        /// <summary>
        /// Opens the details dialog for the current row; ShowDetails does nothing when the row has
        /// no Guid ID.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            ShowDetails(true);
        }

        void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            ShowDetails(true);
        }

        /// <summary>
        /// Acts only on a real record row that has an ID cell; group and total rows are ignored.
        /// </summary>
        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            if (extendedGridEXView1.CurrentRow !=null && extendedGridEXView1.CurrentRow.RowType == RowType.Record 
                && extendedGridEXView1.CurrentRow.Cells["ID"] != null)
            {
                Guid cSID = (Guid)extendedGridEXView1.MainGridEX.CurrentRow.Cells["ID"].Value;
                long totalReminder = 0;
                // If TryParse fails, totalReminder is left at 0 and that 0 is passed on.
                long.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells["TotalReminder"].Value.ToString(), out totalReminder);
                string totalState = extendedGridEXView1.MainGridEX.CurrentRow.Cells["TotalState"].Value.ToString();

                Classes.Moein.MoeinClass.SendReminderAccount(cSID, totalReminder, totalState);
            }
        }

        /// <summary>
        /// Asks for the paper size first; cancelling that dialog ends the handler before any shared
        /// field changes.
        /// </summary>
        private void btnPrintMoein_Click(object sender, EventArgs e)
        {
            try
            {
                bool printA4;
                var form = new AskPrintSizeForm(false);
                if (form.ShowDialog() == DialogResult.OK)
                    printA4 = form.A4;
                else 
                   return;

                // Clears the values left by the previous print, so a run with no selected row ends
                // with an empty table and the nothing-to-print message.
                _csName = string.Empty;
                _reminderAccount = 0;
                _state = string.Empty;
                _dtCsMoein = new DataTable();
                if (extendedGridEXView1.CurrentRow !=null && extendedGridEXView1.CurrentRow.RowType == RowType.Record 
                    && extendedGridEXView1.CurrentRow.Cells["ID"] != null)
                {
                    // Stored in the field rather than a local, because csMoeina4_InitReport reads
                    // it later to fetch the name, address and code.
                    _csID = (Guid)extendedGridEXView1.MainGridEX.CurrentRow.Cells["ID"].Value;
                    // An empty ID stops here with an error message, before the balance or the rows
                    // are fetched.
                    if (_csID == Guid.Empty)
                    {
                        MyMessageBox.Show("لطفا ابتدا طرف حساب را مشخص نمایید", "خطا", MyMessageBoxIcon.Error);
                        return;
                    }

                    //تعیین مانده حساب
                    if (cmbMoeins.SelectedIndex == 2)
                    {
                        //حساب تخفیفات
                        Classes.Moein.MoeinClass.GetReminderAccount(DBTables.CSDiscount, _csID, ref _reminderAccount, ref _state, true);
                    }
                    else if (cmbMoeins.SelectedIndex == 4)
                    {
                        //حساب پیش دریافت
                        Classes.Moein.MoeinClass.GetReminderAccount(DBTables.CSPreGet, _csID, ref _reminderAccount, ref _state, true);
                    }
                    else
                    {
                        // Indexes 2 and 4 read their own sub-account balance; every other group
                        // reads the party's main account, whether the row came from customers or
                        // suppliers.
                        Classes.Moein.MoeinClass.GetReminderAccount(DBTables.CS, _csID, ref _reminderAccount, ref _state, true);
                    }

                    //بدست آوردن نام طرف حساب همراه با جنسیت آقا یا خانم
                    _csName = Classes.CS.CSClass.GetCSNameWithSex(_csID);

                    // The non-A4 path fetches print rows here and adds string columns that the
                    // CSMoein report reads in place of the raw ones.
                    if (printA4 == false)
                    {
                        _dtCsMoein = Classes.Moein.MoeinClass.GetCSMoeinForPrint(_csID, pccFrom.CurrentDate, pccTo.CurrentDate, chkDate.Checked);
                        if (_dtCsMoein != null)
                        {
                            _dtCsMoein.Columns.Add("Date", typeof(string));
                            _dtCsMoein.Columns.Add("DocNumber", typeof(string));
                            _dtCsMoein.Columns.Add("Amount", typeof(string));
                            for (int i = 0; i < _dtCsMoein.Rows.Count; i++)
                            {
                                // The stored Gregorian date is turned into a Persian date string;
                                // if it cannot be parsed, dt stays DateTime.MinValue and that
                                // value is converted.
                                string date = _dtCsMoein.Rows[i]["DominiDate"].ToString();
                                DateTime dt;
                                DateTime.TryParse(date, out dt);
                                UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref date, dt);
                                // Only the first 10 characters of the converted string are kept,
                                // which drops the time part when the string is longer.
                                if (date.Length > 10)
                                {
                                    _dtCsMoein.Rows[i]["Date"] = date.Substring(0, 10);
                                }
                                else
                                {
                                    _dtCsMoein.Rows[i]["Date"] = date;
                                }

                                // Amounts and document numbers both get group separators; a value
                                // that fails to parse or is 0 becomes an empty string.
                                long amount;
                                long.TryParse(_dtCsMoein.Rows[i]["Amount1"].ToString(), out amount);
                                _dtCsMoein.Rows[i]["Amount"] = $"{amount:#,#}";

                                long.TryParse(_dtCsMoein.Rows[i]["DocNumber1"].ToString(), out amount);
                                _dtCsMoein.Rows[i]["DocNumber"] = $"{amount:#,#}";
                            }
                        }
                    }
                    else
                    {
                        // The A4 path reuses the detail query without opening the dialog, so it
                        // uses the same group, dates and checkbox as the details view.
                        _dtCsMoein = ShowDetails(false);
                    }
                }
                // Load raises InitReport, and the handler attached just before it fills the report
                // and sends it to the printer or the preview.
                if (_dtCsMoein != null && _dtCsMoein.Rows.Count > 0)
                {
                    if (printA4 == false)
                    {
                       var rCSMoein = new CrystalReports.CSMoein();
                        rCSMoein.InitReport += new EventHandler(csMoein_InitReport);
                        rCSMoein.Load();
                    }
                    else
                    {
                        var rCSMoein = new CrystalReports.CSMoeinA4();
                        rCSMoein.InitReport += new EventHandler(csMoeina4_InitReport);
                        rCSMoein.Load();
                    }
                }
                else
                {
                    MyMessageBox.Show("موردی برای چاپ وجود ندارد", "هشدار", MyMessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any failure during the dialog, the queries or the report is logged and the
                // method returns.
                LogExceptions.LogThis("ShowMoeinForm", "btnPrint_Click", ex, true);
            }
        }

        /// <summary>
        /// Builds the A4 statement from _dtCsMoein and the shared fields, shows it in a maximised
        /// preview dialog, and disposes the report once the dialog closes.
        /// </summary>
        private void csMoeina4_InitReport(object sender, EventArgs e)
        {
            try
            {
                var rep = sender as CrystalReports.CSMoeinA4;
                if (rep != null)
                {
                    // When the sale setting is off, the salesroom-name object is collapsed to zero
                    // height instead of being removed.
                    if (!Classes.Sale.SaleSettingsClass.P8SalesroomName)
                        rep.ReportDefinition.ReportObjects["txtSalesroomName"].Height = 0;

                    // Clone copies only the schema, so column types can still be changed to string
                    // because the clone has no rows yet.
                    DataTable dtResult = _dtCsMoein.Clone();
                    for (int k = 0; k < dtResult.Columns.Count; k++)
                    {
                        dtResult.Columns[k].DataType = typeof(string);
                    }
                    // The Row column is added last, so the source and copy share column positions
                    // for every j below, and the j loop never touches Row.
                    if (dtResult.Columns["Row"] == null)
                    {
                        dtResult.Columns.Add("Row");
                    }

                    for (int i = 0; i < _dtCsMoein.Rows.Count; i++)
                    {
                        var dr = dtResult.NewRow();
                        // The row number shown on the report starts at 1, e.g. the third source
                        // row gets Row 3.
                        dr["Row"] = i + 1;
                        for (int j = 0; j < _dtCsMoein.Columns.Count; j++)
                        {
                            if (_dtCsMoein.Columns[j].ColumnName == "Debtor" ||
                                _dtCsMoein.Columns[j].ColumnName == "Creditor" ||
                                _dtCsMoein.Columns[j].ColumnName == "Reminder")
                            {
                                // Money columns get group separators, so 1500000 prints as
                                // "1,500,000", and 0 or a value that cannot be parsed prints
                                // blank.
                                long.TryParse(_dtCsMoein.Rows[i][j].ToString(), out long temp);
                                dr[j] = $"{temp:#,#}";
                            }
                            else if (_dtCsMoein.Columns[j].ColumnName == "Date")
                            {
                                DateTime.TryParse(_dtCsMoein.Rows[i][j].ToString(), out DateTime dt);
                                var strDate = string.Empty;
                                UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref strDate, dt);
                                // As in the thermal path, only the first 10 characters of the
                                // Persian date are kept.
                                if (strDate.Length > 10)
                                    dr[j] = strDate.Substring(0, 10);
                                else
                                    dr[j] = strDate;
                            }
                            else
                                dr[j] = _dtCsMoein.Rows[i][j].ToString().Replace(".000", "");
                        }
                        dtResult.Rows.Add(dr);
                    }

                    // The data source is set before the text objects are filled, and the report is
                    // shown only at the end, once every object has been set.
                    rep.SetDataSource(dtResult);

                    ((TextObject)rep.ReportDefinition.ReportObjects["txtSalesroomAddress"]).Text =
                        Classes.OtherTables.SalesroomInfoClass.Address;

                    var strDateP = string.Empty;
                    UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref strDateP, DateTime.Now);
                    // Double spaces in the converted current date become " - ", and the result is
                    // cut to at most 18 characters.
                    strDateP = strDateP.Replace("  ", " - ");
                    if (strDateP.Length > 18) strDateP = strDateP.Substring(0, 18);
                    ((TextObject)rep.ReportDefinition.ReportObjects["txtDate"]).Text = strDateP;

                    var customerFName = Classes.CS.CSClass.GetCSFName(_csID);
                    var customerLName = Classes.CS.CSClass.GetCSLName(_csID);
                    // For a legal customer the first-name value goes into the legal-name box and
                    // the last name alone into the customer-name box; otherwise both names are
                    // joined into the customer-name box.
                    if (Classes.CS.CSClass.IsLegalCustomer(_csID))
                    {
                        ((TextObject)rep.ReportDefinition.ReportObjects["txtLegalCustomerName"]).Text = customerFName;
                        ((TextObject)rep.ReportDefinition.ReportObjects["txtCustomerName"]).Text = customerLName;
                    }
                    else
                        ((TextObject)rep.ReportDefinition.ReportObjects["txtCustomerName"]).Text =
                            customerFName + " " + customerLName;

                    ((TextObject)rep.ReportDefinition.ReportObjects["txtRemainder"]).Text = $"{_reminderAccount:#,#}";
                    ((TextObject)rep.ReportDefinition.ReportObjects["txtCustomerAddress"]).Text =
                        Classes.CS.CSClass.GetCSAddress(_csID);
                    ((TextObject)rep.ReportDefinition.ReportObjects["txtCustomerCode"]).Text =
                        Classes.CS.CSClass.GetCSCode(_csID).ToString();
                    // The global printer replaces the report's own printer only when a name has
                    // been set.
                    if (!string.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                    {
                        rep.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                    }

                    rep.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));

                    // The report is shown in a modal preview, and printing happens only if the
                    // user prints from that form.
                    var f = new Sale.PrintPreviewForm(rep) {WindowState = FormWindowState.Maximized};
                    f.ShowDialog();
                    rep.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ShowMoeinForm", "csMoeina4_InitReport", ex, true);
            }
        }

        /// <summary>
        /// Prints a balance slip for the selected party; csID is local here, so the _csID field
        /// from the last statement print is left unchanged.
        /// </summary>
        private void btnReminderAccount_Click(object sender, EventArgs e)
        {
            try
            {
                Guid csID = Guid.Empty;
                _csName = string.Empty;
                _reminderAccount = 0;
                _state = string.Empty;
                _dtCsMoein = new DataTable();
                // Same row check as the other per-account buttons; with no valid row csID stays
                // empty and the message below stops the print.
                if (extendedGridEXView1.CurrentRow !=null && extendedGridEXView1.CurrentRow.RowType == RowType.Record 
                    && extendedGridEXView1.CurrentRow.Cells["ID"] != null)
                {
                    csID = (Guid)extendedGridEXView1.MainGridEX.CurrentRow.Cells["ID"].Value;

                    //تعیین مانده حساب
                    if (cmbMoeins.SelectedIndex == 2)
                    {
                        //حساب تخفیفات
                        Classes.Moein.MoeinClass.GetReminderAccount(DBTables.CSDiscount, csID, ref _reminderAccount, ref _state, true);
                    }
                    else if (cmbMoeins.SelectedIndex == 4)
                    {
                        //حساب پیش دریافت
                        Classes.Moein.MoeinClass.GetReminderAccount(DBTables.CSPreGet, csID, ref _reminderAccount, ref _state, true);
                    }
                    else
                    {
                        Classes.Moein.MoeinClass.GetReminderAccount(DBTables.CS, csID, ref _reminderAccount, ref _state, true);
                    }

                    //بدست آوردن نام طرف حساب همراه با جنسیت آقا یا خانم
                    _csName = Classes.CS.CSClass.GetCSNameWithSex(csID);
                }

                if (csID == Guid.Empty)
                {
                    MyMessageBox.Show("لطفا ابتدا طرف حساب را مشخص نمایید", "خطا", MyMessageBoxIcon.Error);
                    return;
                }

                // As with the statement, Load raises InitReport, and csMoeinReminder_InitReport
                // fills and prints the slip.
                var rCSMoeinReminder = new CrystalReports.CSMoeinReminder();
                rCSMoeinReminder.InitReport += new EventHandler(csMoeinReminder_InitReport);
                rCSMoeinReminder.Load();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ShowMoeinForm", "btnReminderAccount_Click", ex, true);
            }
        }

        /// <summary>
        /// Fills the slip from the shared fields and sends it straight to the printer with no
        /// preview, then disposes it.
        /// </summary>
        private void csMoeinReminder_InitReport(object sender, EventArgs e)
        {
            var rep = (CrystalReports.CSMoeinReminder)sender;
            if (rep != null)
            {
                // The title follows the same index mapping as the balance lookup: 2 for discounts,
                // 4 for pre-receipt, anything else for the main account.
                if (cmbMoeins.SelectedIndex == 2)
                {
                    ((TextObject)rep.ReportDefinition.ReportObjects["txtAccountTitle"]).Text = "حساب تخفیفات";
                }
                else if (cmbMoeins.SelectedIndex == 4)
                {
                    ((TextObject)rep.ReportDefinition.ReportObjects["txtAccountTitle"]).Text = "حساب پیش دریافت";
                }
                else
                {
                    ((TextObject)rep.ReportDefinition.ReportObjects["txtAccountTitle"]).Text = "حساب اصلی";
                }

                ((TextObject)rep.ReportDefinition.ReportObjects["txtSalesroomName"]).Text =
                    Classes.OtherTables.SalesroomInfoClass.Name;
                // The printed date comes from the server's clock, not the local machine's, and it
                // is not truncated.
                var strDate = string.Empty;
                UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref strDate,
                    Classes.Global.ValvoToUtilityClass.GetServerDateTime());
                ((TextObject)rep.ReportDefinition.ReportObjects["txtDate"]).Text = strDate;
                ((TextObject)rep.ReportDefinition.ReportObjects["txtCSName"]).Text = _csName;
                // "#,#" formats 0 as an empty string, so a zero balance is written as "0"
                // explicitly.
                var reminder = $"{_reminderAccount:#,#}";
                if (reminder == string.Empty)
                {
                    reminder = "0";
                }

                ((TextObject)rep.ReportDefinition.ReportObjects["txtReminder"]).Text = reminder;
                ((TextObject)rep.ReportDefinition.ReportObjects["txtState"]).Text = _state;

                // The sale-settings printer is preferred; the global printer is used only when
                // that is empty, and the report default is kept when both are empty.
                if (!string.IsNullOrEmpty(Classes.Sale.SaleSettingsClass.Printer))
                {
                    rep.PrintOptions.PrinterName = Classes.Sale.SaleSettingsClass.Printer;
                }
                else if (!string.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                {
                    rep.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                }
                rep.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                // One collated copy over the given page range is sent without a dialog.
                rep.PrintToPrinter(1, true, 0, 10000);
                rep.Dispose();
            }
        }

        /// <summary>
        /// Fills the CSMoein statement from the shared fields and prints it; it differs from the
        /// slip handler in binding _dtCsMoein as the data and using a much larger end page.
        /// </summary>
        private void csMoein_InitReport(object sender, EventArgs e)
        {
            var rep = (CrystalReports.CSMoein) sender;
            if (rep != null)
            {
                if (cmbMoeins.SelectedIndex == 2)
                {
                    ((TextObject)rep.ReportDefinition.ReportObjects["txtAccountTitle"]).Text = "حساب تخفیفات";
                }
                else if (cmbMoeins.SelectedIndex == 4)
                {
                    ((TextObject)rep.ReportDefinition.ReportObjects["txtAccountTitle"]).Text = "حساب پیش دریافت";
                }
                else
                {
                    ((TextObject)rep.ReportDefinition.ReportObjects["txtAccountTitle"]).Text = "حساب اصلی";
                }

                ((TextObject)rep.ReportDefinition.ReportObjects["txtSalesroomName"]).Text =
                    Classes.OtherTables.SalesroomInfoClass.Name;
                var strDate = string.Empty;
                UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref strDate, Classes.Global.ValvoToUtilityClass.GetServerDateTime());
                ((TextObject)rep.ReportDefinition.ReportObjects["txtDate"]).Text = strDate;
                ((TextObject)rep.ReportDefinition.ReportObjects["txtCSName"]).Text = _csName;
                // Same zero handling as the slip: an empty formatted value becomes "0".
                var reminder = $"{_reminderAccount:#,#}";
                if (reminder == string.Empty)
                {
                    reminder = "0";
                }
                ((TextObject)rep.ReportDefinition.ReportObjects["txtReminder"]).Text = reminder;
                ((TextObject)rep.ReportDefinition.ReportObjects["txtState"]).Text = _state;
                // _dtCsMoein here holds the string columns built in btnPrintMoein_Click for the
                // non-A4 path.
                rep.SetDataSource(_dtCsMoein);

                if (!string.IsNullOrEmpty(Classes.Sale.SaleSettingsClass.Printer))
                {
                    rep.PrintOptions.PrinterName = Classes.Sale.SaleSettingsClass.Printer;
                }
                else if (!string.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                {
                    rep.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                }
                rep.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                rep.PrintToPrinter(1, true, 0, 1000000000);
                rep.Dispose();
            }
        }

        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets the user pick one party and narrows the grid to that party's single summary row.
        /// </summary>
        private void toolbarUserControl1_SearchButtonClick(object obj, EventArgs e)
        {
            try
            {
                //ابتدا لیستی که باید نشان بدده به فرم مورد نظر ارسال می گردد
                UserControls.Global.ListTextBoxUserControl.ItemTypeEnum itm = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.None;
                // The picker list follows the combo slots: 0, 2 and 4 list customers, 1 lists
                // suppliers, and any other index leaves None.
                if (cmbMoeins.SelectedIndex == 0 || cmbMoeins.SelectedIndex == 2)
                {
                    itm = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Customers;
                }
                if (cmbMoeins.SelectedIndex == 1)
                {
                    itm = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                }
                if (cmbMoeins.SelectedIndex == 4)
                {
                    //پیش دریافت
                    itm = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Customers;
                }

                CS.QuichSearchCustomersForm frmQuick = new CS.QuichSearchCustomersForm(itm);
                if (frmQuick.ShowDialog() == DialogResult.OK)
                {
                    if (frmQuick.SelectedID != Guid.Empty)
                    {
                        //در صورتی که نتیجه ای وجود نداشته باشد
                        if (_dtResult == null)
                        {
                            // If nothing has been shown yet, the summary is fetched first so there
                            // is a table to filter.
                            btnShow.PerformClick();
                        }
                        if (_dtResult != null)
                        {
                            DataTable dt = _dtResult.Clone();
                            // The filter compares the ID column with the picked Guid as text; only
                            // the first match is copied.
                            DataRow[] drs = _dtResult.Select("ID = '" + frmQuick.SelectedID + "'");
                            if (drs.Length != 0)
                            {
                                DataRow dr = dt.NewRow();
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    // Values are copied by column position, which matches because
                                    // dt is a clone of _dtResult.
                                    dr[dt.Columns[i]] = drs[0][_dtResult.Columns[i]];
                                }
                                dt.Rows.Add(dr);
                            }
                            if (dt.Rows.Count == 0)
                            {
                                // When the party has no summary row, a message is shown and the
                                // grid keeps its current rows.
                                MyMessageBox.Show("برای این طرف حساب رکوردی ثبت نشده است!", "معین", MyMessageBoxIcon.Error);
                            }
                            else
                            {
                                RefreshGrid(dt);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        private void toolbarUserControl1_HelpButtonClick(object obj, EventArgs e)
        {
            var frmHelp = new Help.MoeinHelpForm();
            frmHelp.Show();
        }

        /// <summary>
        /// Looks up the current row's account and returns its full entries, opening the details
        /// dialog only when showForm is true; it returns null when there is no Guid ID, no group,
        /// or no data.
        /// </summary>
        DataTable ShowDetails(bool showForm)
        {
            if (extendedGridEXView1.CurrentRow !=null && extendedGridEXView1.CurrentRow.Cells["ID"] != null &&
                extendedGridEXView1.CurrentRow.Cells["ID"].Value is Guid)
            {
                Guid csID = (Guid) extendedGridEXView1.CurrentRow.Cells["ID"].Value;
                var name = extendedGridEXView1.CurrentRow.Cells["Name"].Value.ToString();

                int intItemType = 0;
                // SelectedValue normally arrives as the DBTables stored by Load; any other value
                // is parsed as an int, and a failed parse leaves 0, which maps to None.
                if (cmbMoeins.SelectedValue is DBTables selectedTable)
                {
                    intItemType = (int) selectedTable;
                }
                else if (cmbMoeins.SelectedValue != null)
                {
                    int.TryParse(cmbMoeins.SelectedValue.ToString(), out intItemType);
                }

                DBTables dBTables = DBTables.None;
                if (intItemType > 0)
                {
                    dBTables = (DBTables) intItemType;
                }

                if (dBTables == DBTables.None)
                {
                    return null;
                }
                // Customers and suppliers share one party ledger, so both are queried as CS.
                if (dBTables == DBTables.Customers || dBTables == DBTables.Suppliers)
                {
                    dBTables = DBTables.CS;
                }
                // The title starts as the general ledger text, and each later match replaces it;
                // only one of these matches for a given value.
                var title = "حساب دفتری " + extendedGridEXView1.CurrentRow.Cells["Name"].Value;
                if (dBTables == DBTables.CSEntezami)
                {
                    title = "حساب انتظامی " + extendedGridEXView1.CurrentRow.Cells["Name"].Value;
                }
                if (dBTables == DBTables.CSPreGet)
                {
                    title = "حساب پیش دریافت(بیعانه) " + extendedGridEXView1.CurrentRow.Cells["Name"].Value;
                }
                if (dBTables == DBTables.CSDiscount)
                {
                    title = "حساب تخفیفات " + extendedGridEXView1.CurrentRow.Cells["Name"].Value;
                }
                if (dBTables == DBTables.CSPrePay)
                {
                    title = "حساب پیش پرداخت ها " + extendedGridEXView1.CurrentRow.Cells["Name"].Value;
                }

                // Uses the same date range and checkbox as the summary, so the details agree with
                // the grid totals.
                var dtMoein = Classes.Moein.MoeinClass.GetAllMoein(dBTables, csID, name, chkDate.Checked,
                    pccFrom.CurrentDate, pccTo.CurrentDate);
                if (dtMoein == null)
                {
                    return null;
                }

                if (showForm)
                {
                    // The dialog is modal and disposed as soon as it closes; the table is still
                    // returned to the caller.
                    var formMoeinShowDetails = new MoeinShowDetailsForm(title, dtMoein);
                    formMoeinShowDetails.ShowDialog();
                    formMoeinShowDetails.Dispose();
                }

                return dtMoein;
            }

            return null;
        }

        /// <summary>
        /// Binds a table to the grid and, only while the grid has no saved layout, hides every
        /// column and shows the known ones in a fixed order.
        /// </summary>
        void RefreshGrid(DataTable dt)
        {
            extendedGridEXView1.ShowTimeInDateTimeColumns = Classes.Global.GlobalSettingsClass.ShowDateAndTime;
            // The grid's own print command uses the same printer as the reports.
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            extendedGridEXView1.SetDataSource(dt,true); 
            if (extendedGridEXView1.LayoutIsSet == false)
            {
                if (extendedGridEXView1.MainGridEX.RootTable !=null)
                {
                    foreach (GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Whole-number and decimal columns are right-aligned with group
                        // separators, using the same "#,#" rule as the labels.
                        if (col.Type == typeof(long) || col.Type == typeof(int) || col.Type == typeof(decimal))
                        {
                            col.FormatMode = FormatMode.UseStringFormat;
                            col.TextAlignment = TextAlignment.Far;
                            col.FormatString = "{0:#,#}";
                        }
                            
                        // Every column is hidden first; only the named ones below are shown again.
                        col.Visible = false;
                    }

                    // visibleCount gives each shown column the next position. For example, with
                    // the date box unchecked, Name is 0, Debtor 1, Creditor 2, TotalReminder 3,
                    // TotalState 4 and Details 5.
                    int visibleCount = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Name"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Name"].Caption = "نام";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Name"].Position = visibleCount;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Name"].Visible = true;
                        visibleCount = visibleCount + 1;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Debtor"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Debtor"].Caption = "بدهکار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Debtor"].Position = visibleCount;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Debtor"].Visible = true;
                        visibleCount = visibleCount + 1;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Creditor"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Creditor"].Caption = "بستانکار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Creditor"].Position = visibleCount;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Creditor"].Visible = true;
                        visibleCount = visibleCount + 1;
                    }

                    // The in-date balance and state columns are shown only when the date range is
                    // in use.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ReminderInTime"] != null && chkDate.Checked)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ReminderInTime"].Caption = "مانده در تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ReminderInTime"].Position = visibleCount;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ReminderInTime"].Visible = true;
                        visibleCount = visibleCount + 1;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["StateInTime"] != null && chkDate.Checked)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["StateInTime"].Caption = "وضعیت در تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["StateInTime"].Position = visibleCount;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["StateInTime"].Visible = true;
                        visibleCount = visibleCount + 1;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["TotalReminder"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["TotalReminder"].Caption = "مانده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["TotalReminder"].Position = visibleCount;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["TotalReminder"].Visible = true;
                        visibleCount = visibleCount + 1;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["TotalState"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["TotalState"].Caption = "وضعیت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["TotalState"].Position = visibleCount;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["TotalState"].Visible = true;
                        visibleCount = visibleCount + 1;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Details"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Details"].Caption = "نمایش جزئیات";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Details"].Position = visibleCount;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Details"].Visible = true;
                        // Making Details a link column is what lets MainGridEX_LinkClicked open
                        // the details view.
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Details"].ColumnType = ColumnType.Link;
                        visibleCount = visibleCount + 1;
                    }
                    // Auto-resize is turned off so that the widths fitted to the displayed cells
                    // and headers are kept.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes the static instance and clears it, so the next Constructor call builds a new
        /// form instead of returning a closed one.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_showMoeinFormInstance != null)
                _showMoeinFormInstance.Dispose(true);
            _showMoeinFormInstance = null;
            base.OnClosed(e);
        }
    }
}
