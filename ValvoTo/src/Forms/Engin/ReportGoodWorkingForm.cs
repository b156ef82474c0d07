/*
 * Shows a goods working report in a Janus grid, filtered by one good, part of a good name, a
 * supplier or a set of groups, optionally up to an end date. The refresh handler checks
 * permission, checks the filter of each checked option, and passes the filters to
 * Good.GoodWorkingReport. It then binds the returned table and, on the first binding only, sets
 * formats and captions. The show button, Enter in the name box and choosing a good all route
 * through the toolbar's refresh event into that same handler. The good box and the name box clear
 * each other, and the shared _bRaiseEvent flag keeps them from doing so in a loop. Grid links open
 * a profit formula dialog built from a sale report, and double-clicking a row opens the good for
 * editing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Sale;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Global;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Sale;

namespace ValvoTo.Forms.Engin
{
    public class ReportGoodWorkingForm : ForInheritForm
    {
        /// <summary>
        /// The one open form. It is null before the first Constructor call and again after
        /// OnClosed, which is how Constructor knows to build a new form.
        /// </summary>
        private static ReportGoodWorkingForm _reportGoodWorkingInstance;

        /// <summary>
        /// Container for designer components. Dispose releases it only when disposing is true and
        /// it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The visible grid that receives each report table. Its root table is shared with gridEX1
        /// in the constructor.
        /// </summary>
        private ExtendedGridEXView extendedGridEXView1;
        private GridEX gridEX1;
        private ToolbarUserControl toolbar1;
        private Panel panel1;
        /// <summary>
        /// Set only when a non-null good is chosen in goodTextBoxUserControl1. Guid.Empty means no
        /// good is chosen, and the refresh handler then refuses the one-good option. Clearing the
        /// good box does not reset it.
        /// </summary>
        private Guid _selectedGoodID = Guid.Empty;
        private Panel panel2;
        private GoodTextBoxUserControl goodTextBoxUserControl1;
        private UserControls.Engin.MyCheckedBoxUserControl chkDate;
        private PersianCalendarCombo pccTo;
        private System.Windows.Forms.Label label2;
        private UserControls.Engin.MyJanusButtonUserControl btnShow;
        private UserControls.Engin.MyTextBoxUserControl txtGoodName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblGroupName;
        private UserControls.Engin.MyJanusButtonUserControl btnSelectGroup;
        private System.Windows.Forms.Label label3;
        private UserControls.Engin.MyRadioButtonUserControl rdoGroup;
        private UserControls.Engin.MyRadioButtonUserControl rdoPartOfName;
        private UserControls.Engin.MyRadioButtonUserControl rdoAGood;
        private Splitter splitter1;
        private UserControls.Engin.MyCheckedBoxUserControl chkCalculateProfit;
        private UserControls.Engin.MyRadioButtonUserControl rdoSupplier;
        private Label label4;
        private ListTextBoxUserControl txtSupplier;
        private UserControls.Engin.MyNumberEditBoxUserControl nebSupplierCode;
        /// <summary>
        /// True at rest. It drops to false only while one box handler writes into the other box, so
        /// the write does not trigger the opposite handler.
        /// </summary>
        private bool _bRaiseEvent = true;

        public ReportGoodWorkingForm()
        {
            // Runs first so that both grids exist before the root table is shared between them.
            InitializeComponent();
            // The visible grid takes its column layout from gridEX1, which is hidden and only
            // holds the designed layout, so column changes belong in gridEX1's design-time layout.
            extendedGridEXView1.MainGridEX.RootTable = gridEX1.RootTable;
        }

        /// <summary>
        /// Keeps one open report form. A second call brings the existing form forward instead of
        /// opening another.
        /// </summary>
        public static ReportGoodWorkingForm Constructor()
        {
            // A new form is only constructed here, not shown, so the caller has to show it. An
            // existing form is activated and returned as it is.
            if (_reportGoodWorkingInstance == null)
                _reportGoodWorkingInstance = new ReportGoodWorkingForm();
            else
                _reportGoodWorkingInstance.Activate();

            return _reportGoodWorkingInstance;
        }

        /// <summary>
        /// Sets the starting state that depends on the current date and on the user's rights, then
        /// wires the grid's mouse events.
        /// </summary>
        private void ReportGoodWorking_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed date with today.
            pccTo.CurrentDate = DateTime.Now;
            // The link handler opens the profit formula dialog for the clicked good. The
            // double-click handler below opens the good's edit form.
            extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
            extendedGridEXView1.MainGridEX.RowDoubleClick += MainGridEX_RowDoubleClick;
            // The profit option is both enabled and checked only for users allowed to see profit
            // and loss. Others can never ask for it.
            chkCalculateProfit.Enabled =
                chkCalculateProfit.Checked = CheckUserPermission.CheckPermission(ClassesNameEnum.ProfitAndLoss,
                    UserAllowsEnum.AllowSelect);
        }

        /// <summary>
        /// Runs for the toolbar refresh button and for every call to toolbar1.RaiseRefreshEvent.
        /// These come from btnShow, Enter in the name box and choosing a good, so all of them pass
        /// the same permission check and validation.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            try
            {
                // The permission check runs before any filter is validated, so a user without
                // access gets no filter messages.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodWorkingReport,
                    UserAllowsEnum.AllowSelect, "گزارش عملکرد کالا", true))
                    return;

                // A filter whose radio button is not checked keeps its default (Guid.Empty, empty
                // string or null), and that default is what GoodWorkingReport receives.
                Guid goodId = Guid.Empty;
                // The selected good is used only while this option is checked. If a good was
                // chosen earlier and another option is now checked, goodId stays Guid.Empty.
                if (rdoAGood.Checked)
                {
                    if (_selectedGoodID == Guid.Empty)
                    {
                        MyMessageBox.Show("لطفا کالای مورد نظر را انتخاب نمایید", "خطا",
                            MyMessageBoxIcon.Error);
                        // Each early return sets the toolbar mode back to None, as the successful
                        // path does at the end.
                        toolbar1.Mode = ToolbarMode.None;
                        return;
                    }

                    // Copies the good stored by goodTextBoxUserControl1_GoodSelected into the
                    // value passed to the report.
                    goodId = _selectedGoodID;
                }

                string partOfGood = string.Empty;
                if (rdoPartOfName.Checked)
                {
                    // Text made only of spaces is rejected, but the untrimmed text is what gets
                    // passed on.
                    if (txtGoodName.Text.Trim() == string.Empty)
                    {
                        MyMessageBox.Show("لطفا نام کالا یا بخشی از آن را مشخص نمایید", "خطا",
                            MyMessageBoxIcon.Error);
                        toolbar1.Mode = ToolbarMode.None;
                        return;
                    }
                    else
                        partOfGood = txtGoodName.Text;
                }

                // SelectedID is filled either by picking from the supplier list or by pressing
                // Enter in the code box, which looks the supplier up by code.
                Guid supplierId = Guid.Empty;
                if (rdoSupplier.Checked)
                {
                    if (txtSupplier.SelectedID == Guid.Empty)
                    {
                        MyMessageBox.Show("لطفا تامین کننده مورد نظر را انتخاب نمایید", "خطا", MyMessageBoxIcon.Error);
                        toolbar1.Mode = ToolbarMode.None;
                        return;
                    }

                    supplierId = txtSupplier.SelectedID;
                }

                // Stays null for every option except the group option. A null collection is what
                // GoodWorkingReport receives when groups are not used.
                GroupCollection groups = null;
                if (rdoGroup.Checked)
                {
                    // Tag holds the GroupCollection stored by btnSelectGroup_Click. Any other
                    // object in Tag becomes null and is rejected below.
                    if (btnSelectGroup.Tag != null)
                        groups = btnSelectGroup.Tag as GroupCollection;

                    // An empty collection is rejected in the same way as no selection.
                    // btnSelectGroup_Click never stores an empty one, but Tag could still hold
                    // one.
                    if (groups == null || groups.Count == 0)
                    {
                        MyMessageBox.Show("لطفا گروه مورد نظر را انتخاب نمایید", "خطا", MyMessageBoxIcon.Error);
                        toolbar1.Mode = ToolbarMode.None;
                        return;
                    }
                }

                // All filters go to the report together, along with the end date, whether that
                // date applies, and whether profit is calculated. For a user without profit rights
                // the last value is always false, because Load unchecks and disables that box.
                DataTable dtbl = Good.GoodWorkingReport(goodId, partOfGood, supplierId, groups, pccTo.CurrentDate, chkDate.Checked, chkCalculateProfit.Checked);
                // Runs before the table is bound, so the grid builds its columns from the
                // converted column types.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dtbl);
                // Both settings are read from the global settings on every refresh. A change made
                // elsewhere therefore takes effect the next time the report runs.
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // Binds the new table to the visible grid. The formatting block below depends on
                // whether the view already has a layout at this point.
                extendedGridEXView1.SetDataSource(dtbl, false);
                // Formats and captions are set only while the view has no layout yet. Each block
                // of count, price and total columns (First, Duration, Exit, Remainder) uses the
                // same three captions, so only the key prefix tells the blocks apart. A key
                // missing from the returned table is skipped.
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        if (column.Type == typeof(long) || column.Type == typeof(int))
                        {
                            column.FormatMode = FormatMode.UseStringFormat;
                            column.TextAlignment = TextAlignment.Far;
                            // Thousands are grouped, so 1234567 shows as 1,234,567. With "#,#" a
                            // zero shows as an empty cell, not "0".
                            column.FormatString = "{0:#,#}";
                        }
                        // This runs after the integer branch, so every column except GoodName ends
                        // up Far-aligned, whatever its type.
                        if (column.Key != "GoodName")
                            column.TextAlignment = TextAlignment.Far;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["FirstCount"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["FirstCount"].Caption = "تعداد";
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["FirstPrice"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["FirstPrice"].Caption = "فی";
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["FirstTotalPrice"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["FirstTotalPrice"].Caption = "جمع کل";

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["DurationCount"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["DurationCount"].Caption = "تعداد";
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["DurationPrice"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["DurationPrice"].Caption = "فی";
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["DurationTotalPrice"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["DurationTotalPrice"].Caption = "جمع کل";

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ExitCount"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ExitCount"].Caption = "تعداد";
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ExitPrice"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ExitPrice"].Caption = "فی";
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ExitTotalPrice"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ExitTotalPrice"].Caption = "جمع کل";

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["RemainderCount"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["RemainderCount"].Caption = "تعداد";
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["RemainderPrice"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["RemainderPrice"].Caption = "فی";
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["RemainderTotalPrice"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["RemainderTotalPrice"].Caption = "جمع کل";

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"] != null)
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"].Caption = "سود/زیان";

                    // Center alignment here replaces the Far alignment that the loop above gave
                    // this column, so it must stay after the loop.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormula"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormula"].Caption = "نحوه محاسبه سود و زیان";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormula"].TextAlignment = TextAlignment.Center;
                    }
                }

                // Sizes columns to the cells on screen and their headers after binding, because
                // widths depend on the loaded data.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                // With ColumnAutoResize off, the grid does not stretch all columns to fit its
                // width, which would undo the per-column sizing done next.
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();

                // The width is set after auto-sizing, so the auto-size step does not override it.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                {
                    // Rows are sorted by good name. This runs on every refresh in which a GoodName
                    // column exists.
                    extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"]);
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Width = 120;
                }

                // Marks the successful path as finished, matching the resets on the early returns.
                toolbar1.Mode = ToolbarMode.None;
            }
            catch (Exception ex)
            {
                // Exceptions from the permission check, the report query or the binding are logged
                // here. On this path the toolbar mode is not reset.
                LogExceptions.LogThis("GoodWorkingReport", "RefreshButton", ex, true);
            }
        }

        /// <summary>
        /// Closing the form leads to OnClosed, which clears the static instance.
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // Each input is enabled only while its option is selected. The designer starts them
            // disabled, with the group option checked.
            pccTo.Enabled = chkDate.Checked;
        }

        /// <summary>
        /// Wired to rdoAGood.CheckedChanged, so the good box follows that option.
        /// </summary>
        private void btnAGood_CheckedChanged(object sender, EventArgs e)
        {
            goodTextBoxUserControl1.Enabled = rdoAGood.Checked;
        }

        private void rdoPartOfName_CheckedChanged(object sender, EventArgs e)
        {
            txtGoodName.Enabled = rdoPartOfName.Checked;
        }

        private void rdoSupplier_CheckedChanged(object sender, EventArgs e)
        {
            // The code box and the name box are switched on and off together, so a supplier can be
            // entered either way.
            nebSupplierCode.Enabled = txtSupplier.Enabled = rdoSupplier.Checked;
        }

        private void rdoGroup_CheckedChanged(object sender, EventArgs e)
        {
            btnSelectGroup.Enabled = rdoGroup.Checked;
        }

        private void btnSelectGroup_Click(object sender, EventArgs e)
        {
            // The old selection is cleared first, so cancelling the dialog leaves no group chosen.
            // With several groups, the label shows only the first group's name.
            btnSelectGroup.Tag = null;
            lblGroupName.Text = "---";
            // The dialog is modal, and the selection is read only when it returns OK.
            SelectGroupForm frm = new SelectGroupForm(true);
            if (frm.ShowDialog() == DialogResult.OK)
                if (frm.SelectedGroups != null && frm.SelectedGroups.Count > 0)
                {
                    btnSelectGroup.Tag = frm.SelectedGroups;
                    // The stored collection is what the refresh handler later reads back from Tag.
                    lblGroupName.Text = "گروه انتخاب شده: " + frm.SelectedGroups[0].GroupName;
                }
        }

        /// <summary>
        /// _bRaiseEvent stops the two filter boxes from clearing each other in a loop: choosing a
        /// good clears the name text, and typing a name clears the good box. Choosing a good also
        /// runs the report at once.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            // A null good is ignored, so clearing the good box leaves _selectedGoodID and the name
            // text unchanged.
            if (good != null && _bRaiseEvent)
            {
                _bRaiseEvent = false;
                txtGoodName.Text = string.Empty;
                _bRaiseEvent = true;

                _selectedGoodID = good.GoodID;
                // Runs the refresh handler at once. That handler uses goodId only if rdoAGood is
                // checked; with the group option checked, for example, the report runs with the
                // group filter instead.
                toolbar1.RaiseRefreshEvent();
            }
        }

        /// <summary>
        /// Clears the good box only when the change came from the user, not from
        /// goodTextBoxUserControl1_GoodSelected.
        /// </summary>
        private void txtGoodName_TextChanged(object sender, EventArgs e)
        {
            // When _bRaiseEvent is false, this change was written by
            // goodTextBoxUserControl1_GoodSelected and the good box is left alone.
            if (_bRaiseEvent)
            {
                _bRaiseEvent = false;
                goodTextBoxUserControl1.Text = string.Empty;
                _bRaiseEvent = true;
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Goes through the toolbar event rather than calling the handler directly, so the
            // permission check and the filter validation still apply.
            toolbar1.RaiseRefreshEvent();
        }

        private void txtGoodName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the name box runs the report.
            if (e.KeyChar == '\r')
                btnShow.PerformClick();
        }

        /// <summary>
        /// Opens a profit formula dialog for the good in the clicked row. It needs a record row
        /// whose GoodID cell holds a Guid; for any other row it does nothing.
        /// </summary>
        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            try
            {
                if (extendedGridEXView1.MainGridEX.CurrentRow != null
                    && extendedGridEXView1.MainGridEX.CurrentRow.RowType == RowType.Record
                    && extendedGridEXView1.MainGridEX.CurrentRow.Table.Columns["GoodID"] != null
                    && extendedGridEXView1.MainGridEX.CurrentRow.Cells["GoodID"].Value is Guid)
                {
                    // The type test in the guard above makes this unboxing cast succeed.
                    Guid goodId = (Guid)extendedGridEXView1.MainGridEX.CurrentRow.Cells["GoodID"].Value;
                    // The start is 200 years before now, which leaves the range with no practical
                    // lower bound. The end is the report's chosen date, and chkDate is passed on
                    // as well.
                    DataSet ds = SaleHeaderDocClass.MainSaleReport(System.DateTime.Now.AddYears(-200), 0, 0, pccTo.CurrentDate, 23, 59
                        , chkDate.Checked, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, goodId, string.Empty, string.Empty, false, false);
                    // Only table index 1 is read, but fewer than five tables ends without a
                    // message.
                    if (ds == null || ds.Tables.Count < 5)
                        return;
                    // Table 1 of the sale report supplies the rows for the dialog and the
                    // ProfitOfRIWOI value.
                    DataTable dt = ds.Tables[1];
                    if (dt != null)
                    {
                        // The filter "1=1" matches every row, so drs is all of table 1 as an
                        // array.
                        DataRow[] drs = dt.Select("1=1");
                        // The total is taken from the first row whose ProfitOfRIWOI is above zero.
                        // It stays 0 if there is no such row.
                        DataRow[] drsTemp = dt.Select("ProfitOfRIWOI > 0");
                        // Passed to the dialog as is, so a result with no positive ProfitOfRIWOI
                        // shows a total of 0.
                        long totalProfit = 0;
                        if (drsTemp.Length > 0)
                        {
                            // TryParse gives 0 on failure, so a value with a fraction such as 12.5
                            // also gives 0.
                            long.TryParse(drsTemp[0]["ProfitOfRIWOI"].ToString(), out totalProfit);
                        }
                        if (drs.Length > 0)
                        {
                            // The dialog gets every row, the total, the good and the current time.
                            // It opens only when table 1 has at least one row.
                            ShowProfitFormulaForm frm = new ShowProfitFormulaForm(drs, totalProfit, goodId, false, System.DateTime.Now);

                            frm.ShowDialog();
                        }

                        else
                            MyMessageBox.Show("موردی یافت نشد!", "نمایش جزئیات", MyMessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the sale report or in the dialog are logged, and the grid stays
                // usable.
                LogExceptions.LogThis("ReportSaleDetailForm", "MainGridEX_LinkClicked", ex, true);
            }
        }

        /// <summary>
        /// Opens the edit form for the good in the double-clicked record row, loading it again from
        /// its ID.
        /// </summary>
        private void MainGridEX_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                if (extendedGridEXView1.MainGridEX.CurrentRow != null
                    && extendedGridEXView1.MainGridEX.CurrentRow.RowType == RowType.Record
                    && extendedGridEXView1.MainGridEX.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    // The GoodID cell is cast straight to Guid. Any failure in this handler ends
                    // quietly, with no log or message.
                    UpdateGoodForm frm = new UpdateGoodForm(Good.Load((Guid)
                        extendedGridEXView1.MainGridEX.CurrentRow.Cells["GoodID"].Value), false);
                    // Modal, so the grid stays blocked until the edit form closes.
                    frm.ShowDialog();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    frm.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the code is copied into the code box. The refresh handler reads the supplier ID
        /// back from txtSupplier.SelectedID.
        /// </summary>
        private void txtSupplier_ItemSelected(Guid id, string code)
        {
            nebSupplierCode.Text = code;
        }

        /// <summary>
        /// Clearing the supplier name resets the code to zero so the two boxes stay in step.
        /// </summary>
        private void txtSupplier_TextChange()
        {
            // Text made only of spaces counts as cleared. A non-empty name leaves the code as it
            // is.
            if (txtSupplier.Text.Trim() == string.Empty)
                nebSupplierCode.Value = decimal.Zero;
        }

        /// <summary>
        /// Enter in the code box looks the supplier up by its number. Other keys pass through with
        /// no lookup.
        /// </summary>
        private void nebSupplierCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Read as the box's numeric value, not as its text. The default value is 0.
                decimal CSCOde = nebSupplierCode.Value;
                // The code is cast to long. AllowDot is off, so the box holds whole numbers. A
                // code with no supplier clears the supplier text.
                Guid supplierID = CSClass.GetSupplierID((long)CSCOde);
                if (supplierID != Guid.Empty)
                {
                    // The item type is set before SelectedID and Text, so the list box treats the
                    // ID and the name as a supplier.
                    txtSupplier.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                    txtSupplier.SelectedID = supplierID;
                    txtSupplier.Text = CSClass.GetCSName(supplierID);
                    // Sync the code box in the same way as a selection made from the list.
                    txtSupplier_ItemSelected(supplierID, nebSupplierCode.Text);
                }
                else
                    txtSupplier.Text = string.Empty;
            }
        }

        /// <summary>
        /// Disposes the form and clears the static instance, so the next Constructor call builds a
        /// new form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Dispose(true) runs the override below, so the designer components are released here
            // rather than left to the caller.
            if (_reportGoodWorkingInstance != null)
                _reportGoodWorkingInstance.Dispose(true);

            // Cleared even when it was already null, so the next Constructor call always builds a
            // fresh form.
            _reportGoodWorkingInstance = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Releases designer components only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets the starting state here: the group option is checked, the date filter
        /// is on, and the good, name and supplier inputs are disabled. gridEX1 is hidden and
        /// carries the saved layout that the constructor shares with the visible grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ReportGoodWorkingForm));
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoSupplier = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSupplier = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.nebSupplierCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.chkCalculateProfit = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.rdoGroup = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoPartOfName = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoAGood = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.btnSelectGroup = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGoodName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 0);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)
                (resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(822, 210);
            this.extendedGridEXView1.TabIndex = 0;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // gridEX1
            // 
            gridEX1_DesignTimeLayout.LayoutString = resources.GetString("gridEX1_DesignTimeLayout.LayoutString");
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(822, 210);
            this.gridEX1.TabIndex = 1;
            this.gridEX1.Visible = false;
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))),
                ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = false;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = false;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(822, 37);
            this.toolbar1.TabIndex = 2;
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoSupplier);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtSupplier);
            this.panel1.Controls.Add(this.nebSupplierCode);
            this.panel1.Controls.Add(this.goodTextBoxUserControl1);
            this.panel1.Controls.Add(this.chkCalculateProfit);
            this.panel1.Controls.Add(this.rdoGroup);
            this.panel1.Controls.Add(this.rdoPartOfName);
            this.panel1.Controls.Add(this.rdoAGood);
            this.panel1.Controls.Add(this.lblGroupName);
            this.panel1.Controls.Add(this.btnSelectGroup);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtGoodName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.chkDate);
            this.panel1.Controls.Add(this.pccTo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(822, 238);
            this.panel1.TabIndex = 0;
            // 
            // rdoSupplier
            // 
            this.rdoSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                             | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoSupplier.AutoSize = true;
            this.rdoSupplier.Location = new System.Drawing.Point(59, 110);
            this.rdoSupplier.Name = "rdoSupplier";
            this.rdoSupplier.Size = new System.Drawing.Size(159, 17);
            this.rdoSupplier.TabIndex = 6;
            this.rdoSupplier.Text = "تامین کننده در نظر گرفته شود";
            this.rdoSupplier.UseVisualStyleBackColor = true;
            this.rdoSupplier.CheckedChanged += new System.EventHandler(this.rdoSupplier_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                       | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(715, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 13);
            this.label4.TabIndex = 289;
            this.label4.Text = "تامین کننده - کد/نام :";
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplier.BackColor = System.Drawing.Color.Transparent;
            this.txtSupplier.CheckActivity = true;
            this.txtSupplier.Enabled = false;
            this.txtSupplier.FindMoreThanOne = false;
            this.txtSupplier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSupplier.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
            this.txtSupplier.Location = new System.Drawing.Point(224, 108);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.RaiseEvent = false;
            this.txtSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSupplier.SearchAnotherSupplier = false;
            this.txtSupplier.SearchPersonel = false;
            this.txtSupplier.SelectedID =
                new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSupplier.Size = new System.Drawing.Size(394, 26);
            this.txtSupplier.TabIndex = 5;
            this.txtSupplier.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(this
                .txtSupplier_ItemSelected);
            this.txtSupplier.TextChange += new ValvoTo.UserControls.Global.ItemTextChangeEventHandler(this
                .txtSupplier_TextChange);
            // 
            // nebSupplierCode
            // 
            this.nebSupplierCode.AllowDot = false;
            this.nebSupplierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                                | System.Windows.Forms
                                                                                    .AnchorStyles.Right)));
            this.nebSupplierCode.Enabled = false;
            this.nebSupplierCode.IsForce = false;
            this.nebSupplierCode.IsNumber = true;
            this.nebSupplierCode.IsPhone = false;
            this.nebSupplierCode.Location = new System.Drawing.Point(620, 108);
            this.nebSupplierCode.MaxLength = 28;
            this.nebSupplierCode.Name = "nebSupplierCode";
            this.nebSupplierCode.Property = null;
            this.nebSupplierCode.RaiseEvent = true;
            this.nebSupplierCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebSupplierCode.Size = new System.Drawing.Size(92, 21);
            this.nebSupplierCode.TabIndex = 4;
            this.nebSupplierCode.Text = "0";
            this.nebSupplierCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSupplierCode.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebSupplierCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebSupplierCode_KeyPress);
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                                        | System.Windows.Forms
                                                                                            .AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Count = new decimal(new int[] { 1, 0, 0, 0 });
            this.goodTextBoxUserControl1.Enabled = false;
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(224, 7);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(571, 62);
            this.goodTextBoxUserControl1.TabIndex = 0;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // chkCalculateProfit
            // 
            this.chkCalculateProfit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                                   | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCalculateProfit.AutoSize = true;
            this.chkCalculateProfit.Location = new System.Drawing.Point(405, 213);
            this.chkCalculateProfit.Name = "chkCalculateProfit";
            this.chkCalculateProfit.Property = null;
            this.chkCalculateProfit.Size = new System.Drawing.Size(307, 17);
            this.chkCalculateProfit.TabIndex = 11;
            this.chkCalculateProfit.Text = "سود و زیان محاسبه شود (این گزینه ممکن است زمان بر باشد)";
            this.chkCalculateProfit.UseVisualStyleBackColor = true;
            // 
            // rdoGroup
            // 
            this.rdoGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoGroup.AutoSize = true;
            this.rdoGroup.Checked = true;
            this.rdoGroup.Location = new System.Drawing.Point(155, 145);
            this.rdoGroup.Name = "rdoGroup";
            this.rdoGroup.Size = new System.Drawing.Size(63, 17);
            this.rdoGroup.TabIndex = 8;
            this.rdoGroup.TabStop = true;
            this.rdoGroup.Text = "گروه کالا";
            this.rdoGroup.UseVisualStyleBackColor = true;
            this.rdoGroup.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            // 
            // rdoPartOfName
            // 
            this.rdoPartOfName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                               | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoPartOfName.AutoSize = true;
            this.rdoPartOfName.Location = new System.Drawing.Point(124, 79);
            this.rdoPartOfName.Name = "rdoPartOfName";
            this.rdoPartOfName.Size = new System.Drawing.Size(94, 17);
            this.rdoPartOfName.TabIndex = 3;
            this.rdoPartOfName.Text = "کالاهای مشابه";
            this.rdoPartOfName.UseVisualStyleBackColor = true;
            this.rdoPartOfName.CheckedChanged += new System.EventHandler(this.rdoPartOfName_CheckedChanged);
            // 
            // rdoAGood
            // 
            this.rdoAGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                         | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAGood.AutoSize = true;
            this.rdoAGood.Location = new System.Drawing.Point(161, 9);
            this.rdoAGood.Name = "rdoAGood";
            this.rdoAGood.Size = new System.Drawing.Size(57, 17);
            this.rdoAGood.TabIndex = 1;
            this.rdoAGood.Text = "یک کالا";
            this.rdoAGood.UseVisualStyleBackColor = true;
            this.rdoAGood.CheckedChanged += new System.EventHandler(this.btnAGood_CheckedChanged);
            // 
            // lblGroupName
            // 
            this.lblGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                              | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGroupName.Location = new System.Drawing.Point(224, 138);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(367, 31);
            this.lblGroupName.TabIndex = 13;
            this.lblGroupName.Text = "گروه انتخاب شده: ---";
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectGroup
            // 
            this.btnSelectGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                                | System.Windows.Forms.AnchorStyles
                                                                                    .Right)));
            this.btnSelectGroup.Image = ValvoTo.Properties.Resources.Hand;
            this.btnSelectGroup.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSelectGroup.ImageSize = new System.Drawing.Size(22, 22);
            this.btnSelectGroup.Location = new System.Drawing.Point(597, 138);
            this.btnSelectGroup.Name = "btnSelectGroup";
            this.btnSelectGroup.Size = new System.Drawing.Size(114, 30);
            this.btnSelectGroup.TabIndex = 7;
            this.btnSelectGroup.Text = "انتخاب گروه";
            this.btnSelectGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectGroup.Click += new System.EventHandler(this.btnSelectGroup_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                       | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(713, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "گروه کالا:";
            // 
            // txtGoodName
            // 
            this.txtGoodName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGoodName.ChangeFocusOnEnter = true;
            this.txtGoodName.Enabled = false;
            this.txtGoodName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtGoodName.IsEnglishBox = false;
            this.txtGoodName.IsForce = false;
            this.txtGoodName.Location = new System.Drawing.Point(224, 75);
            this.txtGoodName.Name = "txtGoodName";
            this.txtGoodName.Property = null;
            this.txtGoodName.Size = new System.Drawing.Size(488, 24);
            this.txtGoodName.TabIndex = 2;
            this.txtGoodName.TextChanged += new System.EventHandler(this.txtGoodName_TextChanged);
            this.txtGoodName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGoodName_KeyPress);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                       | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(713, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "نام کالا شامل:";
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                         | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShow.Image = ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShow.Location = new System.Drawing.Point(224, 200);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(114, 30);
            this.btnShow.TabIndex = 12;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                         | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Checked = true;
            this.chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDate.Location = new System.Drawing.Point(392, 183);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 10;
            this.chkDate.Text = "تاریخ در نظر گرفته شود";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                      | System.Windows.Forms.AnchorStyles.Right)));
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 16, 17, 33, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(528, 180);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                                                                       | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(715, 183);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "تا پایان تاریخ:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridEX1);
            this.panel2.Controls.Add(this.extendedGridEXView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 278);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(822, 210);
            this.panel2.TabIndex = 4;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Silver;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 275);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(822, 3);
            this.splitter1.TabIndex = 18;
            this.splitter1.TabStop = false;
            // 
            // ReportGoodWorkingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 488);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "ReportGoodWorkingForm";
            this.Text = "گزارش عملکرد کالا";
            this.Load += new System.EventHandler(this.ReportGoodWorking_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
