/*
 * Builds a sales report for one personnel member. Choosing the person in the combo, or typing a
 * code and pressing Enter, clicks the show button. That loads the person's account balance and a
 * DataSet of sale lines plus three totals into read-only boxes and a grid. The form is kept as a
 * single instance in a static field: Constructor hands out that instance and OnClosed clears it.
 * The `_bRaiseEvent` flag is cleared while the combo is rebound, so filling the list does not
 * start a report for each selection change.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using Janus.Windows.GridEX;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Personnel;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Moein;
using ValvoTo.Forms.Engin;
using ExtendedGridEX;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX.EditControls;

namespace ValvoTo.Forms.Personnel
{
    public partial class ReportPersonnelSaleGoodForm : ForInheritForm
    {

        #region Top

        #region "Fields"

        /// <summary>
        /// Holds the one open instance. It is non-null from Constructor until OnClosed sets it back
        /// to null.
        /// </summary>
        private static ReportPersonnelSaleGoodForm _reportPersonnelSaleGoodFormInstance;
        UserControls.Engin.MyNumberEditBoxUserControl nebPersonnelCode;
        UserControls.Engin.MyComboBoxUserControl cmbPersonnels;
        System.Windows.Forms.Label label1;
        UserControls.Global.ToolbarUserControl toolbar1;
        UserControls.Engin.MyCheckedBoxUserControl chkDate;
        UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label3;
        ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        UserControls.Engin.MyJanusButtonUserControl btnShow;
        UserControls.Engin.MyNumberEditBoxUserControl nebReminder;
        Label label4;
        Label lblReminderState;
        UserControls.Engin.MyNumberEditBoxUserControl nebProfit;
        Label label6;
        UserControls.Engin.MyNumberEditBoxUserControl nebTotalSale;
        Label label5;
        UserControls.Engin.MyNumberEditBoxUserControl nebTotalReturns;
        Label label7;
        RadioButton rdoAverage;
        RadioButton rdoAverageByDate;
        RadioButton rdoLastBuyPrice;
        /// <summary>
        /// When false, cmbPersonnels_SelectedIndexChanged returns at once. RefreshPersonnel clears
        /// it around rebinding the combo so binding does not run the report.
        /// </summary>
        bool _bRaiseEvent = true;

        #endregion

        #region "--رویدادها--"

        public ReportPersonnelSaleGoodForm()
        {
            InitializeComponent();
        }

        #endregion

        #region "--متد ساز--"

        /// <summary>
        /// On the first call it creates the form without showing it, so the caller must show it.
        /// Later calls only activate the existing instance and return it, until OnClosed clears the
        /// field.
        /// </summary>
        public static ReportPersonnelSaleGoodForm Constructor()
        {
            if (_reportPersonnelSaleGoodFormInstance == null)
            {
                _reportPersonnelSaleGoodFormInstance = new ReportPersonnelSaleGoodForm();
            }
            else
            {
                _reportPersonnelSaleGoodFormInstance.Activate();
            }

            return _reportPersonnelSaleGoodFormInstance;

        }

        #endregion

        #region "--رویداد های سازنده--"

        private void ReportPersonnelSaleGoodForm_Load(object sender, EventArgs e)
        {
            // Both dates start at the current moment. With chkDate checked (its designer default),
            // the first report covers only today.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            // The designer wires the toolbar's RefreshButtonClick to toolbar1_RefreshButtonClick,
            // which fills the personnel combo.
            toolbar1.RaiseRefreshEvent();
        }

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            RefreshPersonnel();
            // After the list is reloaded, the toolbar is put back in its idle mode.
            toolbar1.Mode = ToolbarMode.None;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // The balance and its state label are reset first. If no personnel is selected, they
            // read 0 and "---" instead of keeping the previous person's figures.
            nebReminder.Value = 0;
            lblReminderState.Text = "---";

            // The report runs only when the combo's value is a Guid. Both a null value and a
            // non-Guid value are skipped, leaving the reset balance and the old grid and totals.
            if (cmbPersonnels.SelectedValue != null && cmbPersonnels.SelectedValue is Guid)
            {
                long balance = 0;
                string reminderState = string.Empty;
                // The balance is filled through the ref arguments. chkDate.Checked is passed so
                // the date range is applied only when the box is ticked.
                MoeinClass.GetReminderAccountByDate(DBTables.Personnel, ((Guid)cmbPersonnels.SelectedValue), pccFrom.CurrentDate, pccTo.CurrentDate, chkDate.Checked, ref balance, ref reminderState, true, false);
                nebReminder.Value = balance;
                lblReminderState.Text = reminderState;

                // Only two of the three radio buttons are passed. When rdoAverage is chosen, both
                // flags are false.
                DataSet ds = PersonnelClass.GetPersonnelSaleGoodReport((Guid)cmbPersonnels.SelectedValue, pccFrom.CurrentDate, pccTo.CurrentDate, chkDate.Checked, rdoAverageByDate.Checked, rdoLastBuyPrice.Checked);
                // With fewer than four tables the method stops. The new balance is already shown,
                // but the grid and the three totals keep the previous report.
                if (ds.Tables.Count < 4)
                    return;
                DataTable dtableRes = ds.Tables[0];
                // Tables 1 to 3 each give one scalar, the first cell of their first row: total
                // sale, total returns and profit. Each of these tables needs at least one row.
                nebTotalSale.Text = ds.Tables[1].Rows[0][0].ToString();
                nebTotalReturns.Text = ds.Tables[2].Rows[0][0].ToString();
                nebProfit.Text = ds.Tables[3].Rows[0][0].ToString();

                // dtableRes is passed by ref, so the helper may replace the reference; the grid is
                // bound to whatever table it leaves.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dtableRes);
                extendedGridEXView1.SetDataSource(dtableRes, true);
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // The column setup below runs only while the grid reports no layout set and has a
                // root table. Later shows keep the captions, order and sizes applied here.
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    #region --SettingTheGrid--

                    // Every column is hidden at the end of this pass. Only the columns named in
                    // the blocks below are shown again, so any extra column from the report stays
                    // hidden.
                    foreach (GridEXColumn item in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        if (item.Type == typeof(Int64) || item.Type == typeof(Int32))
                        {
                            item.FormatMode = Janus.Windows.GridEX.FormatMode.Custom;
                            item.TextAlignment = TextAlignment.Far;
                            // Integer columns other than the document number get thousands
                            // grouping. For example, 1234567 shows as "1,234,567" and 0 as an
                            // empty cell, because "#,#" writes no digit for zero. The document
                            // number keeps its plain digits.
                            if (item.Key != SaleHeaderDocClass.Fields.SequenceDocNumber.ToString())
                                item.FormatString = "{0:#,#}";
                        }
                        // These columns are right-aligned by key whatever their type, so
                        // non-integer amounts line up like the integer ones.
                        if (item.Key == "Percent")
                        {
                            item.TextAlignment = TextAlignment.Far;
                        }
                        if (item.Key == "Commission")
                        {
                            item.TextAlignment = TextAlignment.Far;
                        }
                        if (item.Key == "Count")
                        {
                            item.TextAlignment = TextAlignment.Far;
                        }
                        if (item.Key == "ReturnCount")
                        {
                            item.TextAlignment = TextAlignment.Far;
                        }
                        if (item.Key == "Profit")
                        {
                            item.TextAlignment = TextAlignment.Far;
                        }
                        item.Visible = false;
                    }
                    // Count is the next free column position and grows only when a column exists.
                    // If CustomerName is absent, GroupName takes position 2 instead of 3, so the
                    // visible columns never leave gaps.
                    int Count = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleHeaderDocClass.Fields.Date.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleHeaderDocClass.Fields.Date.ToString()].Caption = "تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleHeaderDocClass.Fields.Date.ToString()].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleHeaderDocClass.Fields.Date.ToString()].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["CustomerName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CustomerName"].Caption = "نام مشتری";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CustomerName"].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CustomerName"].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Caption = "گروه";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Caption = "کد کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Visible = true;
                        Count++;
                    }
                    // The key comes from SaleDetailDocClass.Fields.Count. The first pass also
                    // right-aligns a column with the literal key "Count".
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.Count.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.Count.ToString()].Caption = "تعداد";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.Count.ToString()].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.Count.ToString()].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCount"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCount"].Caption = "تعداد مرجوع شده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCount"].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCount"].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()].Caption = "قیمت واحد";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["RowTotalDiscount"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["RowTotalDiscount"].Caption = "جمع تخفیف";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["RowTotalDiscount"].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["RowTotalDiscount"].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()].Caption = "مالیات و عوارض";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()].Caption = "جمع کل";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Percent"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Percent"].Caption = "درصد پورسانت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Percent"].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Percent"].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Commission"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Commission"].Caption = "مبلغ پورسانت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Commission"].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Commission"].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["BuyPrice"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["BuyPrice"].Caption = "قیمت خرید";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["BuyPrice"].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["BuyPrice"].Visible = true;
                        Count++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"].Caption = "سود / زیان";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"].Position = Count;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"].Visible = true;
                        Count++;
                    }
                    // Auto-resize is turned off and every column is sized once to fit all cells.
                    // Widths then stay fixed instead of stretching to the grid's width.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.AllCells;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();
                    #endregion
                }
            }
        }


        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers are enabled only while the date filter is ticked. Their values are
            // still passed to the report when unticked, but chkDate.Checked tells the callee to
            // ignore them.
            pccFrom.Enabled = pccTo.Enabled = chkDate.Checked;
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {

        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close runs through ReportPersonnelSaleGoodForm_FormClosing, which asks the toolbar
            // whether exit is allowed.
            this.Close();
        }
        private void nebPersonnelCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers the lookup. GetPersonnelID returns Guid.Empty when no personnel
            // has that code, and the combo is then left unchanged.
            if (e.KeyData == Keys.Return)
            {
                var customerID = PersonnelClass.GetPersonnelID((long)nebPersonnelCode.Value);
                if (customerID != Guid.Empty)
                {
                    // Setting SelectedValue raises cmbPersonnels_SelectedIndexChanged, which in
                    // turn runs the report for the found person.
                    cmbPersonnels.SelectedValue = customerID;
                }
            }
        }

        private void cmbPersonnels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinding in RefreshPersonnel changes the selection; the guard stops each of those
            // changes from running the report.
            if (!_bRaiseEvent)
                return;
            if (cmbPersonnels.SelectedItem != null)
            {
                var view = cmbPersonnels.SelectedItem as DataRowView;
                if (view != null)
                {
                    // The column is looked up before the row is read, so a bound table without a
                    // PersonnelCode column leaves the code box untouched instead of throwing.
                    var customerCode = view.Row.Table.Columns[PersonnelClass.Fields.PersonnelCode.ToString()];
                    if (customerCode != null)
                    {
                        var value = view.Row[PersonnelClass.Fields.PersonnelCode.ToString()];
                        if (value != null)
                        {
                            nebPersonnelCode.Text = value.ToString();
                        }
                    }
                }
            }
            // The click runs even when nothing is selected. btnShow_Click then only resets the
            // balance fields.
            btnShow.PerformClick();
        }

        #endregion

        #region "--رویدادهای دیگر--"

        private void ReportPersonnelSaleGoodForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the toolbar does not yet allow exit, it is given the close reason to decide.
            // The close is cancelled if AllowExit is still false afterwards.
            if (!toolbar1.AllowExit)
            {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }
            e.Cancel = !toolbar1.AllowExit;
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                // Only data rows of a table with a GoodID column open the editor; group and total
                // rows are ignored.
                if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == RowType.Record && extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    // The good is loaded by the row's GoodID and edited in a modal dialog. A form
                    // shown with ShowDialog is not disposed on close, hence the explicit Dispose.
                    var myform = new UpdateGoodForm(Classes.Goods.Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false);
                    myform.ShowDialog();
                    myform.Dispose();
                }
            }
            catch { }
        }
        #endregion

        #endregion

        #region Main

        #region "متدها"

        /// <summary>
        /// Called from the toolbar refresh. The combo is rebound with the guard off, so selection
        /// changes raised by binding do not run the report.
        /// </summary>
        private void RefreshPersonnel()
        {
            _bRaiseEvent = false;
            // The DataSource is set before DisplayMember and ValueMember. Until ValueMember is
            // set, SelectedValue is not a Guid, which btnShow_Click also checks.
            cmbPersonnels.DataSource = PersonnelClass.GetAllPersonnel(false, false);
            cmbPersonnels.DisplayMember = PersonnelClass.Fields.FullName.ToString();
            cmbPersonnels.ValueMember = PersonnelClass.Fields.PersonnelID.ToString();
            // From here on, user selections again sync the code box and run the report.
            _bRaiseEvent = true;
        }
        #endregion

        #region "متدهای رویدادها"
        protected override void OnClosed(EventArgs e)
        {
            // The stored instance is disposed and the field is cleared, so the next Constructor
            // call creates a fresh form instead of activating a closed one.
            if (_reportPersonnelSaleGoodFormInstance != null)
            {
                _reportPersonnelSaleGoodFormInstance.Dispose(true);
            }
            _reportPersonnelSaleGoodFormInstance = null;
            base.OnClosed(e);
        }
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose and only
            // when it exists; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion
    }
}
