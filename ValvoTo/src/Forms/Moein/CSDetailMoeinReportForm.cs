/*
 * Shows and prints the ledger of one chosen party. Picking the party from the list, or typing its
 * code and pressing Enter, loads its account balance and its summed sale discount, then raises the
 * toolbar refresh. Refresh runs a stored procedure with the party and an optional date range into
 * _dtResult. It adds a row number, a running-balance magnitude and a state text to each row, then
 * binds the table to the grid with a default column layout. Print loads a Crystal report whose
 * init handler copies _dtResult into an all-string table, fills the header from the party and
 * settings, and shows a modal preview.
 */
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Moein;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using CrystalDecisions.Shared;
using MyMessageBoxNamespace;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Moein
{
    /// <summary>
    /// Ledger screen for one customer or supplier. Refresh fills the grid with a running balance
    /// per entry, and Print sends the same rows to a Crystal report.
    /// </summary>
    public class CSDetailMoeinReportForm : ValvoTo.Forms.Global.ForInheritForm
    {
        /// <summary>
        /// Designer container released in Dispose. InitializeComponent here never assigns it, so it
        /// stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Party picker. Its SelectedID is the key for the balance, discount, ledger and
        /// print-header lookups, and Guid.Empty means no party is chosen.
        /// </summary>
        private ValvoTo.UserControls.Global.ListTextBoxUserControl txtCustomers;

        /// <summary>
        /// Numeric code box. Enter resolves it to a customer, a list pick writes the picked code
        /// back here, and the report's customer-code field copies its Text.
        /// </summary>
        private UserControls.Engin.MyNumberEditBoxUserControl nebCustomersCode;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Its Checked value is sent as WithDate. It starts unchecked, which matches both pickers
        /// starting disabled in the designer.
        /// </summary>
        private UserControls.Engin.MyCheckedBoxUserControl chkDate;
        /// <summary>
        /// End of the range. Only its date part is used, because refresh sends it padded to
        /// 23:59:59.
        /// </summary>
        private UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        /// <summary>
        /// Start of the range. Only its date part is used, because refresh sends it padded to
        /// 0:0:0.
        /// </summary>
        private UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private UserControls.Global.ToolbarUserControl toolbarUserControl1;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        /// <summary>
        /// Starts as an empty table and is replaced on every refresh. Print reads whatever the last
        /// refresh left here.
        /// </summary>
        private DataTable _dtResult = new DataTable();
        /// <summary>
        /// Read-only box holding the absolute account balance. Its RealText is also copied to the
        /// report's remainder field.
        /// </summary>
        private UserControls.Engin.MyNumberEditBoxUserControl nebReminderCSAccount;
        /// <summary>
        /// Direction text that goes with the balance above. It starts as "---" until a party is
        /// picked.
        /// </summary>
        private Label lblCSState;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Read-only sum of TotalDiscount over the party's sale headers, filled on each party pick.
        /// </summary>
        private UserControls.Engin.MyNumberEditBoxUserControl nebTotalDiscount;

        /// <summary>
        /// Opens with no party chosen, so nothing loads until one is picked or a code is entered.
        /// </summary>
        public CSDetailMoeinReportForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Opens on a known party. This path sets the name but does not call
        /// txtCustomers_ItemSelected, so the code, balance and discount boxes keep their designer
        /// values.
        /// </summary>
        public CSDetailMoeinReportForm(bool date, Guid csID)
        {
            InitializeComponent();
            chkDate.Checked = date;
            txtCustomers.SelectedID = csID;
            txtCustomers.Text = CSClass.GetCSName(csID);
            // Set before the refresh below so the first query has today's range. The Load handler
            // later sets the same pickers to now again.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            // Loads the ledger at once, before the form is shown, for callers that open the screen
            // on a known party.
            toolbarUserControl1.RaiseRefreshEvent();
        }

        private void CSDetailMoeinReportForm_Load(object sender, EventArgs e)
        {
            // Both pickers default to today, so ticking the date box without changing them limits
            // the ledger to today.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }

        /// <summary>
        /// Keeps the pickers usable only while the date range is in effect. Their values stay as
        /// they are when disabled.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            pccFrom.Enabled = pccTo.Enabled = chkDate.Checked;
        }

        /// <summary>
        /// Handler of the picker's ItemSelected event, also called directly from the code box. The
        /// code is shown even when id is empty.
        /// </summary>
        private void txtCustomers_ItemSelected(Guid id, string code)
        {
            nebCustomersCode.Text = code;
            if(id!=Guid.Empty)
            {
                // The sign of the balance is dropped for display. The state text returned
                // alongside it carries the direction.
                long reminder = 0;
                string state = string.Empty;
                // Balance and state come back through the two ref arguments, starting from 0 and
                // an empty string.
                MoeinClass.GetReminderAccount(DBTables.CS, id, ref reminder, ref state, false);
                nebReminderCSAccount.Text = Math.Abs(reminder).ToString();
                lblCSState.Text = state;

                // A separate ad hoc query, independent of the ledger procedure, that totals the
                // discount over every sale of this party regardless of the date range.
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter(@"SELECT SUM([TotalDiscount]) FROM [dbo].[tblSaleHeaderDocs] WHERE [CustomerID] = @CustomerID", conn);
                // The id is sent in its string form.
                da.SelectCommand.Parameters.AddWithValue("@CustomerID", id.ToString());
                System.Data.DataTable dt = new System.Data.DataTable();
                // SUM over no matching sales still returns one row, holding NULL. Its text is
                // empty, TryParse fails and leaves temp at 0, so a party with no sales shows a
                // discount of 0.
                da.Fill(dt);
                // Only a party with at least one sale gets a nonzero value. Otherwise the NULL sum
                // leaves the box at 0.
                if (dt.Rows.Count > 0)
                {
                    long temp;
                    long.TryParse(dt.Rows[0][0].ToString(), out temp);
                    nebTotalDiscount.Value = temp;
                }
            }
            // If the selection was cleared (empty id), this refresh stops at the "select a party
            // first" message.
            toolbarUserControl1.RaiseRefreshEvent();
        }

        /// <summary>
        /// Handler wired to the code box's KeyPress event. All other keys pass through untouched.
        /// </summary>
        private void nebCustomerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character Enter produces.
            if (e.KeyChar == '\r')
            {
                // Runs only on Enter. A code that resolves to no customer clears the name box and
                // leaves the previous SelectedID in place.
                Guid customerID = CSClass.GetCustomerID((long)(nebCustomersCode.Value));
                // Guid.Empty is the lookup's "not found" result.
                if (customerID != Guid.Empty)
                {
                    // The lookup goes through GetCustomerID, so the box is switched to the
                    // customer item type before the selection is set.
                    txtCustomers.ItemType =
                        ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Customers;
                    // SelectedID is set first so that the direct handler call below, and any later
                    // refresh, read the new party.
                    txtCustomers.SelectedID = customerID;
                    txtCustomers.Text = CSClass.GetCSName(customerID);
                    // Called directly so a code typed here updates balance, discount and ledger
                    // the same way a list pick does.
                    txtCustomers_ItemSelected(customerID, nebCustomersCode.Text);
                }
                else
                    txtCustomers.Text = string.Empty;
            }
        }

        /// <summary>
        /// Loads the ledger for the selected party. It runs from the toolbar, after each party
        /// pick, and once from the party constructor.
        /// </summary>
        private void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e)
        {
            // The procedure needs a party, so nothing is queried without one.
            if (txtCustomers.SelectedID == Guid.Empty)
            {
                MyMessageBox.Show("لطفا ابتدا طرف حساب را انتخاب نمایید", "طرف حساب نامشخص",
                    MyMessageBoxIcon.Error);
                return;
            }

            try
            {
                // Shown before the query starts and closed only in the finally block below.
                ValvoToUtilityClass.ShowProgressBarForm("لطفا صبر کنید...");

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // Both date parameters are always sent, even when WithDate is false. DateFrom is
                // the start day's date text followed by 0:0:0, and DateTo the end day's followed
                // by 23:59:59, so each end covers a whole day. The "/" separators follow the
                // current culture.
                SqlCommand cmd = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = conn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = @"[dbo].[GetCSMoeinDetailReport]",
                    Parameters = {
                                    new SqlParameter("CSID",txtCustomers.SelectedID),
                                    new SqlParameter("DateFrom", pccFrom.CurrentDate.ToString("yyyy/MM/dd 0:0:0")),
                                    new SqlParameter("DateTo", pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59")),
                                    new SqlParameter("WithDate",chkDate.Checked)
                                 }
                };
                // The adapter opens and closes the connection itself during Fill.
                SqlDataAdapter da = new SqlDataAdapter(cmd);

                // A fresh table is used rather than a cleared one, so the schema always matches
                // what this call returns.
                _dtResult = new DataTable();
                da.Fill(_dtResult);
                // These columns are added after Fill, so the adapter never maps them. Row and
                // Reminder are Int64 so the grid loop below treats them as numbers.
                _dtResult.Columns.Add("Row", Type.GetType("System.Int64"));
                _dtResult.Columns.Add("Reminder", Type.GetType("System.Int64"));
                _dtResult.Columns.Add("State");

                // Holds the signed balance, credit minus debit, up to the current row.
                long sumRow = 0;
                // The running balance starts at zero on the first returned row and follows the
                // order the procedure returns rows in. Example: creditor 500 gives +500
                // (creditor). A following debtor 700 gives -200, shown as Reminder 200 with state
                // debtor.
                for (int i = 0; i < _dtResult.Rows.Count; i++)
                {
                    // Row numbers are 1-based: the third returned row gets 3.
                    _dtResult.Rows[i]["Row"] = i + 1;
                    // These casts require Creditor and Debtor to come back as non-null bigint. A
                    // NULL or another type throws here and is logged by the catch below.
                    long creditor = (long)_dtResult.Rows[i]["Creditor"];
                    long debtor = (long)_dtResult.Rows[i]["Debtor"];
                    sumRow = sumRow + creditor - debtor;
                    // Reminder holds only the magnitude. The sign lives solely in State, so code
                    // reading Reminder must check State for direction.
                    _dtResult.Rows[i]["Reminder"] = Math.Abs(sumRow);
                    // Exactly one of these three tests matches, so every row gets a state.
                    if (sumRow == 0) _dtResult.Rows[i]["State"] = "تسویه";
                    if (sumRow > 0) _dtResult.Rows[i]["State"] = "بستانکار";
                    if (sumRow < 0) _dtResult.Rows[i]["State"] = "بدهکار";
                }

                // Grid display and printer settings are re-applied from the global settings on
                // every refresh.
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // This takes the table by ref, and the grid binds whatever _dtResult holds after
                // the call. Print reads the same field.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref _dtResult);
                extendedGridEXView1.SetDataSource(_dtResult, true);

                // Default layout is built only when the grid has no saved layout. Every column is
                // hidden first, then only the listed ones are shown.
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (Janus.Windows.GridEX.GridEXColumn gridExColumn in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Both integer widths are aligned Far. That covers the added Row and
                        // Reminder columns and the Int64 Creditor and Debtor columns.
                        if (gridExColumn.Type == typeof(Int64) || gridExColumn.Type == typeof(Int32))
                        {
                            gridExColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            // Document numbers keep their plain digits. Other integer columns get
                            // thousands separators. With "#,#" a value of 0 renders as empty text.
                            if (gridExColumn.Key != "DocNumber")
                            {
                                gridExColumn.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndex;
                                gridExColumn.FormatString = "{0:#,#}";
                            }
                        }
                        // Count is aligned Far whatever its type, so a decimal count lines up with
                        // the integer columns.
                        if (gridExColumn.Key == "Count")
                            gridExColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;

                        // The column is hidden after its formatting is set. The blocks below show
                        // only the chosen ones.
                        gridExColumn.Visible = false;
                    }

                    // With all ten columns present, the order is Row, Date, Description,
                    // DocNumber, Count, UnitPrice, Debtor, Creditor, Reminder, State, at positions
                    // 0 to 9.
                    int orderId = 0;
                           
                    // orderId advances only for columns that exist, so positions stay contiguous
                    // if the procedure omits one.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Row"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Row"].Caption = "ردیف";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Row"].Position = orderId;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Row"].Visible = true;
                        orderId++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Date"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Caption = "تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Position = orderId;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Visible = true;
                        orderId++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Description"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Caption = "شرح";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Position = orderId;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Visible = true;
                        orderId++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["DocNumber"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["DocNumber"].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["DocNumber"].Position = orderId;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["DocNumber"].Visible = true;
                        orderId++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Count"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Caption = "تعداد";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Position = orderId;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Visible = true;
                        orderId++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Caption = "مبلغ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Position = orderId;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Visible = true;
                        orderId++;
                    }

                    // Debtor is placed before Creditor in the grid, even though the balance loop
                    // adds Creditor and subtracts Debtor.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Debtor"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Debtor"].Caption = "بدهکار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Debtor"].Position = orderId;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Debtor"].Visible = true;
                        orderId++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Creditor"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Creditor"].Caption = "بستانکار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Creditor"].Position = orderId;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Creditor"].Visible = true;
                        orderId++;
                    }

                    // Because Reminder is Int64 it gets the "#,#" format, so a settled row shows
                    // an empty balance cell and relies on the State column next to it.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"].Caption = "مانده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"].Position = orderId;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"].Visible = true;
                        orderId++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["State"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["State"].Caption = "وضعیت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["State"].Position = orderId;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["State"].Visible = true;
                        orderId++;
                    }

                }

                // Reset on success and on failure alike. The finally block closes the progress
                // form even when the query throws.
                toolbarUserControl1.Mode = ToolbarMode.None;
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown, so the form stays open and the grid
                // keeps whatever it was last bound to.
                LogExceptions.LogThis("CSDetailMoeinReportForm", "Show", ex, true);
            }
            finally
            {
                // Runs on every path, including the logged failure.
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        /// <summary>
        /// Starts printing of the last refreshed rows. The actual work happens in
        /// cSMoeinDetails_InitReport.
        /// </summary>
        private void toolbarUserControl1_PrintButtonClick(object obj, EventArgs e)
        {
            // Printing needs loaded rows and a selected party, because the report header is filled
            // from that party.
            if (_dtResult == null || _dtResult.Rows.Count == 0 || txtCustomers.SelectedID == Guid.Empty)
            {
                // With nothing to print, the toolbar is returned to its idle mode and no report is
                // created.
                toolbarUserControl1.Mode = ToolbarMode.None;
                return;
            }
            // A new report object is created on each print, so the handler is attached to only one
            // report at a time.
            CrystalReports.CSMoeinDetails cSMoeinDetails = new CrystalReports.CSMoeinDetails();
            // The handler is attached before Load so it runs while the report initialises.
            cSMoeinDetails.InitReport += cSMoeinDetails_InitReport;
            cSMoeinDetails.Load();

            // The toolbar enters print mode only after Load has returned.
            toolbarUserControl1.Mode = ToolbarMode.Print;
        }

        /// <summary>
        /// Builds the report from _dtResult and the selected party, shows the preview, and disposes
        /// the report.
        /// </summary>
        private void cSMoeinDetails_InitReport(object sender, EventArgs e)
        {
            try
            {

                // The as-cast yields null when the sender is not this report type, and the whole
                // body is then skipped.
                CrystalDecisions.CrystalReports.Engine.ReportClass myReport = sender as CrystalReports.CSMoeinDetails;
                if ((CrystalReports.CSMoeinDetails)myReport != null)
                {
                    // When the salesroom-name setting is off, the field is collapsed to zero
                    // height rather than removed.
                    if (!ValvoTo.Classes.Sale.SaleSettingsClass.P8SalesroomName)
                        myReport.ReportDefinition.ReportObjects["txtSalesroomName"].Height = 0;

                    // Clone copies the schema without rows. Column types can only be changed while
                    // a table has no rows, which is why every column is switched to string here
                    // before any row is added.
                    DataTable myDT = _dtResult.Clone();

                    // Every column becomes string, so the report receives preformatted text rather
                    // than numbers.
                    for (int i = 0; i < myDT.Columns.Count; i++)
                        myDT.Columns[i].DataType = typeof(string);

                    // The rows are copied in the same order and with the same running balances the
                    // grid shows.
                    for (int i = 0; i < _dtResult.Rows.Count; i++)
                    {
                        DataRow myRow = myDT.NewRow();
                        // Debtor, Creditor and Reminder are reformatted with thousands separators,
                        // and 0 prints as empty text. Every other value is copied as text with any
                        // ".000" removed, so 3.000 prints as 3.
                        for (int j = 0; j < _dtResult.Columns.Count; j++)
                        {
                            // Example: a Debtor of 1500000 prints as 1,500,000, a Reminder of 0
                            // prints as empty, and a value that does not parse as long also prints
                            // as empty.
                            if (_dtResult.Columns[j].ColumnName == "Debtor"
                                || _dtResult.Columns[j].ColumnName == "Creditor"
                                || _dtResult.Columns[j].ColumnName == "Reminder")
                            {
                                long temp;
                                long.TryParse(_dtResult.Rows[i][j].ToString(), out temp);
                                myRow[j] = String.Format("{0:#,#}", temp);
                            }
                            else
                                myRow[j] = _dtResult.Rows[i][j].ToString().Replace(".000", "");


                        }
                        // The new row matches the cloned schema, so column indexes line up with
                        // _dtResult.
                        myDT.Rows.Add(myRow);
                    }


                    // The string table is bound before the header text objects are filled.
                    myReport.SetDataSource(myDT);

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)myReport.ReportDefinition.ReportObjects["txtSalesroomAddress"])
                        .Text = SalesroomInfoClass.Address;

                    
                   

                    // Double spaces in the converted date become " - ", and the result is cut to
                    // at most 18 characters to fit the header field.
                    string tarikh = string.Empty;
                    // The converted current date comes back through the ref argument, starting
                    // from an empty string.
                    ConvertDate.ConvertDominiDateToPersianDate(ref tarikh, DateTime.Now);
                    tarikh = tarikh.Replace("  ", " - ");
                    // Example: a 25-character date text keeps only its first 18 characters.
                    if (tarikh.Length > 18)
                        tarikh = tarikh.Substring(0, 18);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)myReport.ReportDefinition.ReportObjects["txtDate"])
                        .Text = tarikh;


                    // Both name parts are looked up by the same SelectedID used for the ledger.
                    string fName = CSClass.GetCSFName(txtCustomers.SelectedID);
                    string lName = CSClass.GetCSLName(txtCustomers.SelectedID);
                    // For a legal customer, the first-name field goes to the legal-name slot and
                    // the last name to the customer-name slot. Otherwise both are joined into one
                    // name.
                    if (CSClass.IsLegalCustomer(txtCustomers.SelectedID))
                    {
                        ((CrystalDecisions.CrystalReports.Engine.TextObject)myReport.ReportDefinition.ReportObjects["txtLegalCustomerName"])
                       .Text = fName;
                        ((CrystalDecisions.CrystalReports.Engine.TextObject)myReport.ReportDefinition.ReportObjects["txtCustomerName"])
                           .Text = lName;
                    }
                    else
                        ((CrystalDecisions.CrystalReports.Engine.TextObject)myReport.ReportDefinition.ReportObjects["txtCustomerName"])
                        .Text = fName + " " + lName;
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)myReport.ReportDefinition.ReportObjects["txtRemainder"])
                       .Text = nebReminderCSAccount.RealText;//مانده حساب

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)myReport.ReportDefinition.ReportObjects["txtCustomerAddress"])
                        .Text = CSClass.GetCSAddress(txtCustomers.SelectedID);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)myReport.ReportDefinition.ReportObjects["txtCustomerCode"])
                        .Text = nebCustomersCode.Text;


                    // The report keeps its own printer unless a printer is chosen in the global
                    // settings.
                    if (!String.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                        myReport.PrintOptions.PrinterName =
                            GlobalSettingsClass.SelectedPrinter;
                    // All four page margins are set to zero.
                    myReport.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));

                    // The preview receives the loaded report and opens maximised.
                    Forms.Sale.PrintPreviewForm frm = new Forms.Sale.PrintPreviewForm(myReport)
                    {
                        WindowState = FormWindowState.Maximized
                    };
                    // ShowDialog blocks until the preview closes, so the report is disposed only
                    // after the user is done with it.
                    frm.ShowDialog();


                    // Disposed here because the preview form has already closed.
                    myReport.Dispose();


                }

            }
            catch (Exception ex)
            {
                // Failures while building or previewing are logged and not rethrown, so printing
                // returns quietly.
                LogExceptions.LogThis("CSMoeinDetailsForm", "cSMoeinDetails_InitReport", ex, true);
            }
        }

        /// <summary>
        /// Closes the form, which ends up in the Dispose override below.
        /// </summary>
        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Releases the designer container, if one exists, before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires ItemSelected, KeyPress, CheckedChanged, the three toolbar
        /// buttons and Load to the handlers above. The pickers start disabled, the balance and
        /// discount boxes are read-only, and KeyPreview is on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CSDetailMoeinReportForm));
            this.txtCustomers = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.nebCustomersCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label15 = new System.Windows.Forms.Label();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolbarUserControl1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.nebReminderCSAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblCSState = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nebTotalDiscount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.SuspendLayout();
            // 
            // txtCustomers
            // 
            this.txtCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomers.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomers.CheckActivity = false;
            this.txtCustomers.FindMoreThanOne = false;
            this.txtCustomers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtCustomers.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.CS;
            this.txtCustomers.Location = new System.Drawing.Point(213, 87);
            this.txtCustomers.Name = "txtCustomers";
            this.txtCustomers.OpenUp = false;
            this.txtCustomers.RaiseEvent = false;
            this.txtCustomers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCustomers.SearchAnotherSupplier = false;
            this.txtCustomers.SearchPersonel = false;
            this.txtCustomers.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtCustomers.Size = new System.Drawing.Size(337, 26);
            this.txtCustomers.TabIndex = 4;
            this.txtCustomers.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(this.txtCustomers_ItemSelected);
            // 
            // nebCustomersCode
            // 
            this.nebCustomersCode.AllowDot = false;
            this.nebCustomersCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCustomersCode.IsForce = false;
            this.nebCustomersCode.IsNumber = true;
            this.nebCustomersCode.IsPhone = false;
            this.nebCustomersCode.Location = new System.Drawing.Point(550, 87);
            this.nebCustomersCode.MaxLength = 28;
            this.nebCustomersCode.Name = "nebCustomersCode";
            this.nebCustomersCode.Property = null;
            this.nebCustomersCode.RaiseEvent = true;
            this.nebCustomersCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCustomersCode.Size = new System.Drawing.Size(81, 21);
            this.nebCustomersCode.TabIndex = 3;
            this.nebCustomersCode.Text = "0";
            this.nebCustomersCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCustomersCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebCustomersCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebCustomerCode_KeyPress);
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(635, 87);
            this.label15.MinimumSize = new System.Drawing.Size(0, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 20);
            this.label15.TabIndex = 286;
            this.label15.Text = "طرف حساب:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point(77, 60);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 2;
            this.chkDate.Text = "تاریخ در نظر گرفته شود";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 13, 10, 34, 0);
            this.pccTo.Enabled = false;
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(213, 59);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 1;
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 13, 10, 34, 0);
            this.pccFrom.Enabled = false;
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(448, 59);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(400, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 295;
            this.label2.Text = "تا تاریخ:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(635, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 293;
            this.label1.Text = "از تاریخ:";
            // 
            // toolbarUserControl1
            // 
            this.toolbarUserControl1.AllowExit = false;
            this.toolbarUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbarUserControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbarUserControl1.BackgroundImage")));
            this.toolbarUserControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbarUserControl1.CancelButtonEnabled = false;
            this.toolbarUserControl1.CancelButtonVisible = false;
            this.toolbarUserControl1.DeleteButtonEnabled = true;
            this.toolbarUserControl1.DeleteButtonVisible = false;
            this.toolbarUserControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarUserControl1.EditButtonEnabled = true;
            this.toolbarUserControl1.EditButtonVisible = false;
            this.toolbarUserControl1.ExitButtonVisible = true;
            this.toolbarUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbarUserControl1.FullScreenButtonVisible = true;
            this.toolbarUserControl1.HelpButtonVisible = false;
            this.toolbarUserControl1.Location = new System.Drawing.Point(0, 0);
            this.toolbarUserControl1.Mode = ToolbarMode.None;
            this.toolbarUserControl1.Name = "toolbarUserControl1";
            this.toolbarUserControl1.NewButtonEnabled = true;
            this.toolbarUserControl1.NewButtonVisible = false;
            this.toolbarUserControl1.PrintButtonVisible = true;
            this.toolbarUserControl1.PrintToolTipText = "چاپ گزارش ریز معین";
            this.toolbarUserControl1.RaiseLoadEvent = true;
            this.toolbarUserControl1.RefreshButtonEnabled = true;
            this.toolbarUserControl1.RefreshButtonVisible = true;
            this.toolbarUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbarUserControl1.SaveAndPrintButtonEnabled = false;
            this.toolbarUserControl1.SaveAndPrintButtonVisible = false;
            this.toolbarUserControl1.SaveButtonEnabled = true;
            this.toolbarUserControl1.SaveButtonVisible = false;
            this.toolbarUserControl1.SearchButtonVisible = false;
            this.toolbarUserControl1.SettingsButtonVisible = false;
            this.toolbarUserControl1.ShortCutButtonVisible = true;
            this.toolbarUserControl1.ShowPanelButtonVisible = false;
            this.toolbarUserControl1.Size = new System.Drawing.Size(714, 37);
            this.toolbarUserControl1.TabIndex = 5;
            this.toolbarUserControl1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbarUserControl1_RefreshButtonClick);
            this.toolbarUserControl1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbarUserControl1_PrintButtonClick);
            this.toolbarUserControl1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 170);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(714, 212);
            this.extendedGridEXView1.TabIndex = 300;
            this.extendedGridEXView1.TabStop = false;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // nebReminderCSAccount
            // 
            this.nebReminderCSAccount.AllowDot = false;
            this.nebReminderCSAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderCSAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderCSAccount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebReminderCSAccount.ForeColor = System.Drawing.Color.Black;
            this.nebReminderCSAccount.IsForce = false;
            this.nebReminderCSAccount.IsNumber = false;
            this.nebReminderCSAccount.IsPhone = false;
            this.nebReminderCSAccount.Location = new System.Drawing.Point(509, 142);
            this.nebReminderCSAccount.MaxLength = 30;
            this.nebReminderCSAccount.Name = "nebReminderCSAccount";
            this.nebReminderCSAccount.Property = null;
            this.nebReminderCSAccount.RaiseEvent = true;
            this.nebReminderCSAccount.ReadOnly = true;
            this.nebReminderCSAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderCSAccount.Size = new System.Drawing.Size(122, 22);
            this.nebReminderCSAccount.TabIndex = 301;
            this.nebReminderCSAccount.Text = "0";
            this.nebReminderCSAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderCSAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblCSState
            // 
            this.lblCSState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCSState.BackColor = System.Drawing.Color.Transparent;
            this.lblCSState.ForeColor = System.Drawing.Color.Navy;
            this.lblCSState.Location = new System.Drawing.Point(448, 146);
            this.lblCSState.Name = "lblCSState";
            this.lblCSState.Size = new System.Drawing.Size(54, 13);
            this.lblCSState.TabIndex = 302;
            this.lblCSState.Text = "---";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(634, 142);
            this.label3.MinimumSize = new System.Drawing.Size(0, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 303;
            this.label3.Text = "مانده حساب:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(634, 114);
            this.label4.MinimumSize = new System.Drawing.Size(0, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 20);
            this.label4.TabIndex = 305;
            this.label4.Text = "جمع تخفیفات:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nebTotalDiscount
            // 
            this.nebTotalDiscount.AllowDot = false;
            this.nebTotalDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebTotalDiscount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebTotalDiscount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebTotalDiscount.ForeColor = System.Drawing.Color.Black;
            this.nebTotalDiscount.IsForce = false;
            this.nebTotalDiscount.IsNumber = false;
            this.nebTotalDiscount.IsPhone = false;
            this.nebTotalDiscount.Location = new System.Drawing.Point(509, 114);
            this.nebTotalDiscount.MaxLength = 30;
            this.nebTotalDiscount.Name = "nebTotalDiscount";
            this.nebTotalDiscount.Property = null;
            this.nebTotalDiscount.RaiseEvent = true;
            this.nebTotalDiscount.ReadOnly = true;
            this.nebTotalDiscount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalDiscount.Size = new System.Drawing.Size(122, 22);
            this.nebTotalDiscount.TabIndex = 304;
            this.nebTotalDiscount.Text = "0";
            this.nebTotalDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebTotalDiscount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // CSDetailMoeinReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 382);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nebTotalDiscount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nebReminderCSAccount);
            this.Controls.Add(this.lblCSState);
            this.Controls.Add(this.txtCustomers);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.pccTo);
            this.Controls.Add(this.pccFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.toolbarUserControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.nebCustomersCode);
            this.KeyPreview = true;
            this.Name = "CSDetailMoeinReportForm";
            this.Text = "گزارش ریز معین";
            this.Load += new System.EventHandler(this.CSDetailMoeinReportForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
