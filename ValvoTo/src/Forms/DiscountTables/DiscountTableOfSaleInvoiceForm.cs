/*
 * Shows customer groups on the left and each group's customers on the right. Above them is an edit
 * panel where a group's discount ranges (from amount, to amount, percent) are built in an
 * in-memory DataTable and saved through CustomerGroupsClass. Selecting a group calls DoEdit, which
 * loads that group's stored ranges into _dtDiscountTable and rebinds grxDiscountTable. btnAdd and
 * btnDelete change only that table until Save writes it out. SetMode enables and disables controls
 * and, in most modes, disposes the working table, so _dtDiscountTable is often null between edits.
 * Two flags, _bRaiseEvent and _showSelectGroupMessage, stop reloads and prompts while the code
 * itself moves or rebinds the groups grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;
using Janus.Windows.GridEX;
using ValvoTo.Properties;
using Janus.Windows.EditControls;

namespace ValvoTo.Forms.DiscountTables
{
    /// <summary>
    /// Single-instance screen that edits per-customer-group discount percentages by sale invoice
    /// amount range. Instances come from Constructor(), and OnClosed clears the static reference.
    /// </summary>
    public class DiscountTableOfSaleInvoiceForm : ForInheritForm
    {
        /// <summary>
        /// Holds designer-created components and is disposed in Dispose(bool) when disposing is
        /// true.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        private SplitContainer splitContainer1;
        private Label label2;
        private Label label1;
        private ToolbarUserControl toolbar1;
        /// <summary>
        /// Filled by CSClass.SetGridCustomer in DoEdit, and set to no data source by SetMode in
        /// every mode except New and Edit.
        /// </summary>
        private ExtendedGridEX.ExtendedGridEXView grxShowCustomers;
        private Label lblNotPermissionForUsers;
        /// <summary>
        /// The selected group's ID is read from this grid's current row. Its RowDoubleClick and
        /// SelectionChanged handlers are attached in the constructor, not in InitializeComponent.
        /// </summary>
        private ExtendedGridEX.ExtendedGridEXView grxShowGroups;
        private Label label15;
        private MyNumericUpDownUserControl nudPercent;
        /// <summary>
        /// In btnAdd_Click a To value of 0 marks a range with no upper limit, both for the new
        /// range and for rows already in the table.
        /// </summary>
        private UserControls.Engin.MyNumberEditBoxUserControl nebTo;
        private Label label14;
        private UserControls.Engin.MyNumberEditBoxUserControl nebFrom;
        private Label label13;
        private Splitter splitter1;
        /// <summary>
        /// Shows _dtDiscountTable once ReftechDiscountGrid binds it. Each row's hidden ID cell is
        /// what btnDelete_Click uses to find the matching DataRow.
        /// </summary>
        private GridEX grxDiscountTable;
        private UIButton btnAdd;
        private UIButton btnDelete;

        /// <summary>
        /// Shared by every call to Constructor(). It is non-null from the first call until OnClosed
        /// clears it.
        /// </summary>
        private static DiscountTableOfSaleInvoiceForm _discountTableOfSaleInvoiceFormInstance;
        /// <summary>
        /// Reading this property has a side effect. With no current group row it shows a message
        /// box unless _showSelectGroupMessage is false, then returns Guid.Empty. Every call can
        /// show the message again.
        /// </summary>
        private System.Guid GetSelectedRowID
        {
            get
            {
                // CurrentRow is null while the grid is empty or not yet bound, and the code then
                // goes on to the message and Guid.Empty.
                if (grxShowGroups.CurrentRow != null)
                {
                    // The cell value is turned into text and parsed with the Guid(string)
                    // constructor, so a column holding either a Guid or its text form gives the
                    // same result.
                    if (grxShowGroups.CurrentRow.Cells[CustomerGroupsClass.Fields.CustomerGroupID.ToString()] != null)
                        return new System.Guid(grxShowGroups.CurrentRow.Cells[CustomerGroupsClass.Fields.CustomerGroupID.ToString()].Value.ToString());
                }
                if (_showSelectGroupMessage)
                    MyMessageBox.Show(MyStrings.Default.PleaseSelectUserOrGoodGroup, "ویرایش گروه", MyMessageBoxIcon.Information);
                // Guid.Empty is the "nothing selected" value that DoEdit, Save and Delete all test
                // before doing any work.
                return System.Guid.Empty;
            }
        }
        /// <summary>
        /// Set to false around DoEdit calls that run without user action, so no "select a group"
        /// message appears there.
        /// </summary>
        private bool _showSelectGroupMessage = true;

        /// <summary>
        /// The working copy of the selected group's ranges. DoEdit replaces it, CreateDiscountTable
        /// builds it when missing, SetMode disposes it, and Save passes it whole to
        /// CustomerGroupsClass.
        /// </summary>
        private DataTable _dtDiscountTable;
        /// <summary>
        /// While false, grid selection changes caused by rebinding the groups grid do not reload
        /// the discount table and customer list.
        /// </summary>
        private bool _bRaiseEvent = true;

        public DiscountTableOfSaleInvoiceForm()
        {
            // The grid events below are attached after InitializeComponent, because grxShowGroups
            // and its MainGridEX exist only once it has run.
            InitializeComponent();

            grxShowGroups.MainGridEX.RowDoubleClick += grxShowGroups_RowDoubleClick;
            grxShowGroups.MainGridEX.SelectionChanged += grxShowGroups_SelectionChanged;
        }

        /// <summary>
        /// Returns the one open instance and brings it to the front. A new form is built only after
        /// OnClosed has cleared the field.
        /// </summary>
        public static DiscountTableOfSaleInvoiceForm Constructor()
        {
            if (_discountTableOfSaleInvoiceFormInstance == null)
            {
                _discountTableOfSaleInvoiceFormInstance = new DiscountTableOfSaleInvoiceForm();
            }
            else
            {
                // A second request reuses the open form and only activates it, so any unsaved
                // ranges in it are kept.
                _discountTableOfSaleInvoiceFormInstance.Activate();
            }
            return _discountTableOfSaleInvoiceFormInstance;
        }

        /// <summary>
        /// Refresh must run first so the groups grid is bound before DoEdit reads its current row.
        /// The message is suppressed because having no row here is expected.
        /// </summary>
        private void DiscountTableOfSaleInvoiceForm_Load(object sender, EventArgs e)
        {
            toolbar1.RaiseRefreshEvent();
            _showSelectGroupMessage = false;
            DoEdit(false);
            _showSelectGroupMessage = true;
        }

        /// <summary>
        /// Rebinds the groups list and ends in None mode, which disposes and clears the working
        /// discount table.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Turned off so that the selection changes fired while SetDataSource rebinds the grid
            // do not run DoEdit against a half-bound grid.
            _bRaiseEvent = false;
            grxShowGroups.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            grxShowGroups.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            grxShowGroups.SetDataSource(CustomerGroupsClass.GetAllGroups(true), true);
            // Column captions, order and formats are applied only while the grid has no layout set
            // yet.
            if (!grxShowGroups.LayoutIsSet)
            {
                if (grxShowGroups.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn c in grxShowGroups.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns get thousand separators. "{0:#,#}" shows 1234567 as
                        // "1,234,567", and shows 0 as an empty cell.
                        if (c.Type == typeof(long) || c.Type == typeof(int))
                        {
                            c.FormatMode = FormatMode.Always;
                            c.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            c.FormatString = "{0:#,#}";
                        }
                    }
                    // The ID column is hidden but not removed, because GetSelectedRowID and the
                    // search in Save read its cells.
                    if (grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.CustomerGroupID.ToString()] != null)
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.CustomerGroupID.ToString()].Visible = false;
                    // Positions are given in sequence only to the columns that exist, so a missing
                    // column leaves no gap.
                    int position = 0;
                    if (grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.GroupLevel.ToString()] != null)
                    {
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.GroupLevel.ToString()].Caption = "ردیف";
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.GroupLevel.ToString()].Position = position;
                        position = position + 1;
                    }
                    if (grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.CustomerGroupName.ToString()] != null)
                    {
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.CustomerGroupName.ToString()].Caption = "نام گروه";
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.CustomerGroupName.ToString()].Position = position;
                        position = position + 1;
                    }
                    if (grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.OneTimeAmount.ToString()] != null)
                    {
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.OneTimeAmount.ToString()].Caption = "مبلغ در یک خرید";
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.OneTimeAmount.ToString()].Position = position;
                        position = position + 1;
                    }
                    if (grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.Month.ToString()] != null)
                    {
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.Month.ToString()].Caption = "ماه";
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.Month.ToString()].Position = position;
                        position = position + 1;
                    }
                    if (grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.MonthAmount.ToString()] != null)
                    {
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.MonthAmount.ToString()].Caption = "مبلغ در ماه";
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.MonthAmount.ToString()].Position = position;
                        position = position + 1;
                    }
                    if (grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.TotalAmount.ToString()] != null)
                    {
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.TotalAmount.ToString()].Caption = "مبلغ در کل";
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.TotalAmount.ToString()].Position = position;
                        position = position + 1;
                    }
                    if (grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.Description.ToString()] != null)
                    {
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.Description.ToString()].Caption = "توضیحات";
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.Description.ToString()].Position = position;
                        position = position + 1;
                    }
                    if (grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.CreateDate.ToString()] != null)
                    {
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.CreateDate.ToString()].Caption = "تاریخ ساخت";
                        grxShowGroups.MainGridEX.RootTable.Columns[CustomerGroupsClass.Fields.CreateDate.ToString()].Position = position;
                        position = position + 1;
                    }
                    // Automatic resizing is turned off before AutoSizeColumns, so the widths
                    // fitted to cells and headers are kept.
                    grxShowGroups.MainGridEX.ColumnAutoResize = false;
                    grxShowGroups.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DiplayedCellsAndHeader;
                    grxShowGroups.MainGridEX.AutoSizeColumns();
                }
            }
            // Turned back on before SetMode, so later user selections reload the discount table
            // again.
            _bRaiseEvent = true;
            // After a refresh no group is in edit mode, the edit panel is disabled and the working
            // table is gone until a selection or DoEdit loads one.
            SetMode(ToolbarMode.None);
        }

        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            // New clears the working table and enables the panel. The first btnAdd click then
            // builds an empty table through CreateDiscountTable.
            SetMode(ToolbarMode.New);
        }

        /// <summary>
        /// Cancel clears the edit state, then reloads the selected group's saved ranges without
        /// showing a message.
        /// </summary>
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
            _showSelectGroupMessage = false;
            DoEdit(false);
            // Restored at once so that later reads of GetSelectedRowID triggered by the user can
            // prompt again.
            _showSelectGroupMessage = true;
        }

        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // Reading the property here shows the select-group prompt when no row is current, and
            // the handler then does nothing.
            if (GetSelectedRowID != System.Guid.Empty)
            {
                if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("گروه"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    // The ID is read again through the property. The call deletes the group
                    // itself, not only its discount ranges.
                    MethodReturn returnValue = CustomerGroupsClass.Delete(GetSelectedRowID);
                    if (returnValue.WorkProperly == true)
                    {
                        // Delete mode is set before the refresh. The refresh then rebinds the
                        // groups grid and ends in None mode.
                        SetMode(ToolbarMode.Delete);
                        toolbar1.RaiseRefreshEvent();
                    }
                    else
                    {
                        // A message returned by the delete call is preferred. A generic text is
                        // shown only when that message is null or empty.
                        if (!String.IsNullOrEmpty(returnValue.Message))
                            MyMessageBox.Show(returnValue.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    }
                }
            }
        }
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            // DoEdit(true) enters Edit mode only when a group is selected. Otherwise the prompt is
            // shown and the mode does not change.
            DoEdit(true);
        }
        /// <summary>
        /// The save must run before RaiseRefreshEvent. The refresh ends in SetMode(None), which
        /// disposes _dtDiscountTable.
        /// </summary>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // Without update permission the handler returns at once, so the working table and the
            // current mode stay as they were.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DiscountTableOfSaleInvoice, UserAllowsEnum.AllowUpdate, "جدول تخفیفات نسبت به مبلغ فاکتور"))
                return;
            // The selected ID is read before the refresh rebinds the grid and moves the current
            // row.
            System.Guid newTheRowID = GetSelectedRowID;
            if (newTheRowID == System.Guid.Empty)
            {
                // With no group selected nothing is saved and the edit mode stays active.
                return;
            }
            // The working table is handed over together with the group ID read above, before any
            // rebinding can change the current row.
            CustomerGroupsClass.SaveCustomerGroupDiscountInSaleDoc(_dtDiscountTable, newTheRowID);
            toolbar1.RaiseRefreshEvent();
            try
            {
                // Finds the saved group again after rebinding. _bRaiseEvent is true again, so
                // MoveTo also triggers DoEdit through SelectionChanged. Any exception in the
                // search is ignored and the save still counts as done.
                for (int i = 0; i < grxShowGroups.MainGridEX.RowCount; i++)
                {
                    // The unboxing cast throws if the cell holds anything other than a Guid, such
                    // as DBNull or text. The catch below then ends the search.
                    if ((System.Guid)grxShowGroups.MainGridEX.GetRow(i).Cells[CustomerGroupsClass.Fields.CustomerGroupID.ToString()].Value == newTheRowID)
                    {
                        grxShowGroups.MoveTo(i);
                        break;
                    }
                }
            }
            catch { }
            // Saved is set after MoveTo. The ranges that DoEdit just loaded through
            // SelectionChanged are disposed here, and the customer grid is cleared again.
            SetMode(ToolbarMode.Saved);
        }
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Each click opens a new help window. The form keeps no reference to it.
            Forms.Help.CustomerGroupHelpForm frm = new Help.CustomerGroupHelpForm();
            frm.Show();
        }
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close goes through DiscountTableOfSaleInvoiceForm_FormClosing, so the toolbar's
            // AllowExit still decides whether the form really closes.
            Close();
        }
        /// <summary>
        /// The toolbar decides whether closing is allowed. The close is cancelled while AllowExit
        /// stays false.
        /// </summary>
        private void DiscountTableOfSaleInvoiceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The toolbar is asked only while exit is not yet allowed, and it receives the close
            // reason.
            if (toolbar1.AllowExit == false)
                toolbar1.RaiseExitEvent(e.CloseReason);
            // AllowExit is read again after RaiseExitEvent, which may have changed it.
            e.Cancel = toolbar1.AllowExit == false;
        }
        private void grxShowGroups_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // A double-click does the same as the toolbar's Edit button.
            toolbar1.RaiseEditEvent();
        }
        private void DiscountTableOfSaleInvoiceForm_Activated(object sender, EventArgs e)
        {
            // Focus goes back to the groups grid each time the form is activated.
            grxShowGroups.Focus();
        }
        private void grxShowGroups_SelectionChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent)
                return;
            // With _showSelectGroupMessage true, a selection change that leaves no current row
            // shows the select-group prompt.
            DoEdit(false);
        }

        /// <summary>
        /// The table is created here because a mode change may have set it to null before ranges
        /// are added.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // چک مبلغ
            CreateDiscountTable();
            // A To value of 0 passes this check whatever From is. Any other To must not be below
            // From.
            if (nebTo.Value < nebFrom.Value && nebTo.Value != 0)
            {
                // For example, From 5000 and To 1000 is rejected here, while From 5000 and To 0
                // passes as a range with no upper limit.
                MyMessageBox.Show("محدوده مبلغ انتخاب شده صحیح نمیباشد", "خطا", MyMessageBoxIcon.Information);
                return;
            }
            long FromAmount;
            long ToAmount;
            // The comparisons are strict, so ranges may share an endpoint. With an existing row
            // 1000 to 5000, a new From of 5000 is accepted and a new From of 3000 is rejected. A
            // cell that fails to parse counts as 0.
            foreach (GridEXRow item in grxDiscountTable.GetRows())
            {
                long.TryParse(item.Cells[CustomerGroupsClass.DiscountTableFields.FromAmount.ToString()].Value.ToString(), out FromAmount);
                long.TryParse(item.Cells[CustomerGroupsClass.DiscountTableFields.ToAmount.ToString()].Value.ToString(), out ToAmount);

                // An existing To of 0 counts as long.MaxValue. For example, an existing row 1000
                // to 5000 and a new range from 3000 to 0 overlap, because 3000 < 5000 and To is 0.
                // With an existing open row 1000 to 0, a new range from 500 to 800 passes, because
                // 800 > 1000 is false.
                if (nebFrom.Value < (ToAmount == 0 ? long.MaxValue : ToAmount) && (nebTo.Value == 0 || nebTo.Value > FromAmount))
                {
                    MyMessageBox.Show("تداخل محدوده قیمت", "خطا", MyMessageBoxIcon.Information);
                    return;
                }
                // Rejects a new To that lies strictly inside an existing range's bounds.
                if (nebTo.Value > FromAmount && nebTo.Value < ToAmount)
                {
                    MyMessageBox.Show("تداخل محدوده قیمت", "خطا", MyMessageBoxIcon.Information);
                    return;
                }
            }
            // A range with a zero percent is rejected.
            if (nudPercent.Value == 0)
            {
                MyMessageBox.Show("لطفا درصد تخفیف را مشخص نمایید", "خطا", MyMessageBoxIcon.Information);
                return;
            }
            DataRow dr = _dtDiscountTable.NewRow();
            // A fresh Guid gives each added row a key that btnDelete_Click can search for.
            dr[CustomerGroupsClass.DiscountTableFields.ID.ToString()] = System.Guid.NewGuid();
            dr[CustomerGroupsClass.DiscountTableFields.FromAmount.ToString()] = nebFrom.Value;
            dr[CustomerGroupsClass.DiscountTableFields.ToAmount.ToString()] = nebTo.Value;
            dr[CustomerGroupsClass.DiscountTableFields.Percent.ToString()] = nudPercent.Value;
            _dtDiscountTable.Rows.Add(dr);
            // Rebinding shows the new row. The grid's current row is whatever the grid picks after
            // the new bind.
            ReftechDiscountGrid();
            // The inputs are reset so the next range starts from 0.
            nebFrom.Value = nebTo.Value = nudPercent.Value = 0;
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Runs only when the current grid row carries a Guid ID. Only the first table row with
            // that ID is removed, and nothing happens if none matches.
            if (grxDiscountTable.RootTable != null)
                if (grxDiscountTable.CurrentRow != null)
                    if (grxDiscountTable.CurrentRow.Cells[CustomerGroupsClass.DiscountTableFields.ID.ToString()].Value is Guid)
                    {
                        // The ID value is formatted into a filter expression of the form ID =
                        // 'guid text', which DataTable.Select compares against the Guid column.
                        DataRow[] drs = _dtDiscountTable.Select("ID = '" + grxDiscountTable.CurrentRow.Cells[CustomerGroupsClass.DiscountTableFields.ID.ToString()].Value + "'");
                        if (drs.Length != 0)
                        {
                            // Rows.Remove takes the row out of the table completely, so the table
                            // later passed to Save no longer contains it.
                            _dtDiscountTable.Rows.Remove(drs[0]);
                            ReftechDiscountGrid();
                        }
                    }
        }
        /// <summary>
        /// Loads the selected group's stored ranges into the working table, replacing any unsaved
        /// rows, and lists the group's customers. The edit mode is entered only when setMode is
        /// true.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            // The first read of GetSelectedRowID shows the select-group prompt when no row is
            // current and the flag allows it. In that case nothing else changes.
            if (GetSelectedRowID != System.Guid.Empty)
            {
                // The ID is read directly from the current row. The GetSelectedRowID check above
                // guarantees that row exists.
                _dtDiscountTable = CustomerGroupsClass.GetCustomerGroupDiscountInSaleDoc((Guid)grxShowGroups.CurrentRow.Cells[CustomerGroupsClass.Fields.CustomerGroupID.ToString()].Value);
                ReftechDiscountGrid();

                if (setMode)
                    SetMode(ToolbarMode.Edit);

                // The group ID is read again through the property, with the same current row as
                // the check above.
                DataTable dtShowCustomers = CustomerGroupsClass.GetAllCustomersOfGroup(GetSelectedRowID);
                CSClass.SetGridCustomer(grxShowCustomers, lblNotPermissionForUsers, 0, 0, false, false, true, dtShowCustomers);
            }
        }
        /// <summary>
        /// Enables the edit panel only in New and Edit modes, and locks the groups grid while
        /// editing. None, New, Cancel, Delete and Saved discard the working table and reset the
        /// inputs to 0.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // The toolbar's mode is set before the panel and grids, so its buttons match the state
            // set below.
            toolbar1.Mode = toolbarMode;
            bool bClearData = false;
            switch (toolbarMode)
            {
                case ToolbarMode.None:
                    panel1.Enabled = false;
                    grxShowGroups.Enabled = true;
                    // Both this branch and the Cancel, Delete and Saved branch clear the customer
                    // grid, and the bClearData block clears it once more.
                    grxShowCustomers.MainGridEX.DataSource = null;
                    toolbar1.EditButtonEnabled = true;
                    grxShowGroups.Focus();
                    bClearData = true;
                    break;
                case ToolbarMode.New:
                    panel1.Enabled = true;
                    grxShowGroups.Enabled = false;
                    bClearData = true;
                    break;
                case ToolbarMode.Edit:
                    panel1.Enabled = true;
                    grxShowGroups.Enabled = false;
                    // Edit keeps the table that DoEdit just loaded, so bClearData stays false.
                    toolbar1.EditButtonEnabled = false;
                    break;
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    panel1.Enabled = false;
                    grxShowGroups.Enabled = true;
                    grxShowCustomers.MainGridEX.DataSource = null;
                    toolbar1.EditButtonEnabled = true;
                    grxShowGroups.Focus();
                    bClearData = true;
                    break;
            }
            // The table is disposed and set to null. Any later use must go through
            // CreateDiscountTable or DoEdit first.
            if (bClearData)
            {
                grxShowCustomers.MainGridEX.DataSource = null;
                if (_dtDiscountTable != null)
                    _dtDiscountTable.Dispose();
                _dtDiscountTable = null;

                nebFrom.Value = nebTo.Value = nudPercent.Value = 0;
            }
        }

        /// <summary>
        /// Builds an empty table only when none exists or it has no columns. Column names come from
        /// DiscountTableFields, the same names that btnAdd, btnDelete and the grid use.
        /// </summary>
        private void CreateDiscountTable()
        {
            // A table that exists but has no columns is replaced as well, so the column lookups in
            // btnAdd_Click always find their names.
            if (_dtDiscountTable == null || _dtDiscountTable.Columns.Count == 0)
            {
                _dtDiscountTable = new DataTable();
                _dtDiscountTable.Columns.Add(CustomerGroupsClass.DiscountTableFields.ID.ToString(), typeof(Guid));
                _dtDiscountTable.Columns.Add(CustomerGroupsClass.DiscountTableFields.FromAmount.ToString(), typeof(long));
                _dtDiscountTable.Columns.Add(CustomerGroupsClass.DiscountTableFields.ToAmount.ToString(), typeof(long));
                // Percent is an int column, and the value from nudPercent is converted when
                // btnAdd_Click assigns it.
                _dtDiscountTable.Columns.Add(CustomerGroupsClass.DiscountTableFields.Percent.ToString(), typeof(int));
            }
        }

        /// <summary>
        /// Rebinding is required after every replacement of _dtDiscountTable, or the grid keeps
        /// showing the previous table.
        /// </summary>
        private void ReftechDiscountGrid()
        {
            // Binding the field itself means later row adds and removes on the same table show up,
            // but a replaced table needs this call again.
            grxDiscountTable.DataSource = _dtDiscountTable;
        }
        /// <summary>
        /// Clears the static instance so the next Constructor() call builds a new form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // The static reference is disposed and then set to null before base.OnClosed runs.
            if (_discountTableOfSaleInvoiceFormInstance != null)
            {
                _discountTableOfSaleInvoiceFormInstance.Dispose(true);
            }
            _discountTableOfSaleInvoiceFormInstance = null;
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The controls are handled by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. grxDiscountTable gets its column layout from a resource
        /// string, and the toolbar button events and the form's Load, Activated and FormClosing
        /// events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            GridEXLayout grxDiscountTable_DesignTimeLayout = new GridEXLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiscountTableOfSaleInvoiceForm));
            panel1 = new Panel();
            grxDiscountTable = new GridEX();
            btnAdd = new UIButton();
            btnDelete = new UIButton();
            label13 = new Label();
            label15 = new Label();
            nebFrom = new UserControls.Engin.MyNumberEditBoxUserControl();
            nudPercent = new MyNumericUpDownUserControl();
            label14 = new Label();
            nebTo = new UserControls.Engin.MyNumberEditBoxUserControl();
            toolbar1 = new ToolbarUserControl();
            splitContainer1 = new SplitContainer();
            grxShowGroups = new ExtendedGridEX.ExtendedGridEXView();
            label2 = new Label();
            grxShowCustomers = new ExtendedGridEX.ExtendedGridEXView();
            lblNotPermissionForUsers = new Label();
            label1 = new Label();
            splitter1 = new Splitter();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grxDiscountTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(grxDiscountTable);
            panel1.Controls.Add(btnAdd);
            panel1.Controls.Add(btnDelete);
            panel1.Controls.Add(label13);
            panel1.Controls.Add(label15);
            panel1.Controls.Add(nebFrom);
            panel1.Controls.Add(nudPercent);
            panel1.Controls.Add(label14);
            panel1.Controls.Add(nebTo);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 37);
            panel1.Name = "panel1";
            panel1.Size = new Size(782, 197);
            panel1.TabIndex = 0;
            // 
            // grxDiscountTable
            // 
            grxDiscountTable.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            grxDiscountTable.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right));
            grxDiscountTable_DesignTimeLayout.LayoutString = resources.GetString("grxDiscountTable_DesignTimeLayout.LayoutString");
            grxDiscountTable.DesignTimeLayout = grxDiscountTable_DesignTimeLayout;
            grxDiscountTable.GroupByBoxVisible = false;
            grxDiscountTable.Location = new Point(283, 38);
            grxDiscountTable.Name = "grxDiscountTable";
            grxDiscountTable.Size = new Size(484, 153);
            grxDiscountTable.TabIndex = 9;
            grxDiscountTable.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // btnAdd
            // 
            btnAdd.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            btnAdd.Image = Resources.Add;
            btnAdd.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            btnAdd.Location = new Point(371, 9);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(82, 23);
            btnAdd.TabIndex = 3;
            btnAdd.Text = "افزودن";
            btnAdd.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            btnAdd.Click += btnAdd_Click;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            btnDelete.Image = Resources.Delete;
            btnDelete.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            btnDelete.Location = new Point(283, 9);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(82, 23);
            btnDelete.TabIndex = 4;
            btnDelete.Text = "حذف";
            btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            btnDelete.Click += btnDelete_Click;
            // 
            // label13
            // 
            label13.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            label13.AutoSize = true;
            label13.Location = new Point(752, 15);
            label13.Name = "label13";
            label13.Size = new Size(18, 13);
            label13.TabIndex = 1;
            label13.Text = "از:";
            // 
            // label15
            // 
            label15.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            label15.AutoSize = true;
            label15.Location = new Point(543, 15);
            label15.Name = "label15";
            label15.Size = new Size(35, 13);
            label15.TabIndex = 6;
            label15.Text = "درصد:";
            // 
            // nebFrom
            // 
            nebFrom.AllowDot = false;
            nebFrom.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            nebFrom.IsForce = false;
            nebFrom.IsNumber = false;
            nebFrom.IsPhone = false;
            nebFrom.Location = new Point(678, 11);
            nebFrom.MaxLength = 30;
            nebFrom.Name = "nebFrom";
            nebFrom.Property = null;
            nebFrom.RaiseEvent = true;
            nebFrom.RightToLeft = RightToLeft.Yes;
            nebFrom.Size = new Size(73, 21);
            nebFrom.TabIndex = 0;
            nebFrom.Text = "0";
            nebFrom.TextAlign = HorizontalAlignment.Right;
            nebFrom.Value = 0;
            // 
            // nudPercent
            // 
            nudPercent.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            nudPercent.DecimalPlaces = 1;
            nudPercent.Location = new Point(459, 11);
            nudPercent.Name = "nudPercent";
            nudPercent.Size = new Size(82, 21);
            nudPercent.TabIndex = 2;
            nudPercent.TextAlign = HorizontalAlignment.Center;
            nudPercent.ThousandsSeparator = true;
            // 
            // label14
            // 
            label14.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            label14.AutoSize = true;
            label14.Location = new Point(659, 15);
            label14.Name = "label14";
            label14.Size = new Size(17, 13);
            label14.TabIndex = 3;
            label14.Text = "تا:";
            // 
            // nebTo
            // 
            nebTo.AllowDot = false;
            nebTo.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            nebTo.IsForce = false;
            nebTo.IsNumber = false;
            nebTo.IsPhone = false;
            nebTo.Location = new Point(583, 11);
            nebTo.MaxLength = 30;
            nebTo.Name = "nebTo";
            nebTo.Property = null;
            nebTo.RaiseEvent = true;
            nebTo.RightToLeft = RightToLeft.Yes;
            nebTo.Size = new Size(73, 21);
            nebTo.TabIndex = 1;
            nebTo.Text = "0";
            nebTo.TextAlign = HorizontalAlignment.Right;
            nebTo.Value = 0;
            // 
            // toolbar1
            // 
            toolbar1.AllowExit = false;
            toolbar1.BackColor = Color.FromArgb(213, 228, 242);
            toolbar1.BackgroundImage = (Image)(resources.GetObject("toolbar1.BackgroundImage"));
            toolbar1.BackgroundImageLayout = ImageLayout.Stretch;
            toolbar1.CancelButtonEnabled = false;
            toolbar1.CancelButtonVisible = true;
            toolbar1.DeleteButtonEnabled = true;
            toolbar1.DeleteButtonVisible = false;
            toolbar1.Dock = DockStyle.Top;
            toolbar1.EditButtonEnabled = true;
            toolbar1.EditButtonVisible = true;
            toolbar1.ExitButtonVisible = true;
            toolbar1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            toolbar1.FullScreenButtonVisible = true;
            toolbar1.HelpButtonVisible = true;
            toolbar1.Location = new Point(0, 0);
            toolbar1.Mode = ToolbarMode.None;
            toolbar1.Name = "toolbar1";
            toolbar1.NewButtonEnabled = true;
            toolbar1.NewButtonVisible = false;
            toolbar1.PrintButtonVisible = false;
            toolbar1.PrintToolTipText = "چاپ";
            toolbar1.RaiseLoadEvent = true;
            toolbar1.RefreshButtonEnabled = true;
            toolbar1.RefreshButtonVisible = true;
            toolbar1.RightToLeft = RightToLeft.Yes;
            toolbar1.SaveAndPrintButtonEnabled = false;
            toolbar1.SaveAndPrintButtonVisible = false;
            toolbar1.SaveButtonEnabled = true;
            toolbar1.SaveButtonVisible = true;
            toolbar1.SearchButtonVisible = false;
            toolbar1.SettingsButtonVisible = false;
            toolbar1.ShortCutButtonVisible = true;
            toolbar1.ShowPanelButtonVisible = false;
            toolbar1.Size = new Size(782, 37);
            toolbar1.TabIndex = 0;
            toolbar1.NewButtonClick += toolbar1_NewButtonClick;
            toolbar1.EditButtonClick += toolbar1_EditButtonClick;
            toolbar1.CancelButtonClick += toolbar1_CancelButtonClick;
            toolbar1.DeleteButtonClick += toolbar1_DeleteButtonClick;
            toolbar1.SaveButtonClick += toolbar1_SaveButtonClick;
            toolbar1.RefreshButtonClick += toolbar1_RefreshButtonClick;
            toolbar1.ExitButtonClick += toolbar1_ExitButtonClick;
            toolbar1.HelpButtonClick += toolbar1_HelpButtonClick;
            // 
            // splitContainer1
            // 
            splitContainer1.BackColor = Color.Silver;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 234);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(grxShowGroups);
            splitContainer1.Panel1.Controls.Add(label2);
            splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(grxShowCustomers);
            splitContainer1.Panel2.Controls.Add(lblNotPermissionForUsers);
            splitContainer1.Panel2.Controls.Add(label1);
            splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
            splitContainer1.Size = new Size(782, 228);
            splitContainer1.SplitterDistance = 386;
            splitContainer1.TabIndex = 1;
            // 
            // grxShowGroups
            // 
            grxShowGroups.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            grxShowGroups.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            grxShowGroups.BackColor = SystemColors.Window;
            grxShowGroups.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowGroups.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowGroups.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowGroups.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowGroups.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowGroups.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowGroups.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowGroups.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowGroups.ConvertDateTimeInShow = true;
            grxShowGroups.Dock = DockStyle.Fill;
            grxShowGroups.FilterEditorVisible = false;
            grxShowGroups.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            grxShowGroups.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            grxShowGroups.GroupByBoxVisible = false;
            grxShowGroups.GroupTotal = Janus.Windows.GridEX.GroupTotals.Off;
            grxShowGroups.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.False;
            grxShowGroups.Location = new Point(0, 25);
            grxShowGroups.Name = "grxShowGroups";
            grxShowGroups.PageFooterCenterText = "";
            grxShowGroups.PageHeaderCenterText = "";
            grxShowGroups.PageHeaderLeftText = "";
            grxShowGroups.PageHeaderRightText = "";
            grxShowGroups.PrintCount = 1;
            grxShowGroups.PrinterSetting = (System.Drawing.Printing.PrinterSettings)resources.GetObject("grxShowGroups.PrinterSetting");
            grxShowGroups.PrintPageNumber = true;
            grxShowGroups.SetLayoutAuto = true;
            grxShowGroups.ShowBuiltInRowNumberChildColumn = true;
            grxShowGroups.ShowBuiltInRowNumberColumn = true;
            grxShowGroups.ShowCommandBar = false;
            grxShowGroups.ShowTimeInDateTimeColumns = false;
            grxShowGroups.Size = new Size(386, 203);
            grxShowGroups.TabIndex = 0;
            grxShowGroups.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // label2
            // 
            label2.BackColor = Color.Blue;
            label2.Dock = DockStyle.Top;
            label2.ForeColor = Color.White;
            label2.Location = new Point(0, 0);
            label2.Name = "label2";
            label2.Size = new Size(386, 25);
            label2.TabIndex = 4;
            label2.Text = "گروه";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // grxShowCustomers
            // 
            grxShowCustomers.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            grxShowCustomers.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            grxShowCustomers.BackColor = SystemColors.Window;
            grxShowCustomers.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowCustomers.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowCustomers.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowCustomers.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowCustomers.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowCustomers.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowCustomers.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowCustomers.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            grxShowCustomers.ConvertDateTimeInShow = true;
            grxShowCustomers.Dock = DockStyle.Fill;
            grxShowCustomers.FilterEditorVisible = false;
            grxShowCustomers.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            grxShowCustomers.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            grxShowCustomers.GroupByBoxVisible = false;
            grxShowCustomers.GroupTotal = Janus.Windows.GridEX.GroupTotals.Off;
            grxShowCustomers.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.False;
            grxShowCustomers.Location = new Point(0, 25);
            grxShowCustomers.Name = "grxShowCustomers";
            grxShowCustomers.PageFooterCenterText = "";
            grxShowCustomers.PageHeaderCenterText = "";
            grxShowCustomers.PageHeaderLeftText = "";
            grxShowCustomers.PageHeaderRightText = "";
            grxShowCustomers.PrintCount = 1;
            grxShowCustomers.PrinterSetting = (System.Drawing.Printing.PrinterSettings)resources.GetObject("grxShowCustomers.PrinterSetting");
            grxShowCustomers.PrintPageNumber = true;
            grxShowCustomers.SetLayoutAuto = true;
            grxShowCustomers.ShowBuiltInRowNumberChildColumn = true;
            grxShowCustomers.ShowBuiltInRowNumberColumn = true;
            grxShowCustomers.ShowCommandBar = false;
            grxShowCustomers.ShowTimeInDateTimeColumns = false;
            grxShowCustomers.Size = new Size(392, 203);
            grxShowCustomers.TabIndex = 0;
            grxShowCustomers.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // lblNotPermissionForUsers
            // 
            lblNotPermissionForUsers.BackColor = Color.White;
            lblNotPermissionForUsers.Dock = DockStyle.Fill;
            lblNotPermissionForUsers.Location = new Point(0, 25);
            lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            lblNotPermissionForUsers.Size = new Size(392, 203);
            lblNotPermissionForUsers.TabIndex = 9;
            lblNotPermissionForUsers.Text = "شما اجازه دیدن مشتریان را ندارید";
            lblNotPermissionForUsers.TextAlign = ContentAlignment.MiddleCenter;
            lblNotPermissionForUsers.Visible = false;
            // 
            // label1
            // 
            label1.BackColor = Color.Blue;
            label1.Dock = DockStyle.Top;
            label1.ForeColor = Color.White;
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Size = new Size(392, 25);
            label1.TabIndex = 4;
            label1.Text = "مشتریان";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            splitter1.BackColor = Color.Silver;
            splitter1.Dock = DockStyle.Top;
            splitter1.Location = new Point(0, 234);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(782, 3);
            splitter1.TabIndex = 2;
            splitter1.TabStop = false;
            // 
            // DiscountTableOfSaleInvoiceForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(782, 462);
            Controls.Add(splitter1);
            Controls.Add(splitContainer1);
            Controls.Add(panel1);
            Controls.Add(toolbar1);
            KeyPreview = true;
            Name = "DiscountTableOfSaleInvoiceForm";
            Text = "جدول تخفیفات نسبت به مبلغ خرید ";
            Activated += DiscountTableOfSaleInvoiceForm_Activated;
            FormClosing += DiscountTableOfSaleInvoiceForm_FormClosing;
            Load += DiscountTableOfSaleInvoiceForm_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(grxDiscountTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudPercent)).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
