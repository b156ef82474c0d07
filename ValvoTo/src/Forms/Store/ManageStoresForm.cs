/*
 * Lists stores in a grid and lets the user create, edit and delete them through the toolbar.
 * Constructor keeps at most one live form in a static field, and OnClosed clears that field. The
 * refresh handler checks select permission, loads all stores into the grid, sets up the visible
 * columns on first layout, and can reselect SelectedStore and open it for editing. Grid clicks and
 * selection changes copy the current row into the editing controls through DoEdit, while SetMode
 * enables, locks or clears those controls for each toolbar mode. _bRaiseEvent and
 * _showSelectStoreMessage are toggled around these calls to hold back selection handling and the
 * "select a store" message.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using ValvoTo.Classes.Store;
using MyMessageBoxNamespace;
using ValvoTo.Properties;

namespace ValvoTo.Forms.Store
{
    public partial class ManageStoresForm : BaseInfoForInheritForm
    {
        
        /// <summary>
        /// The one form that Constructor hands out; null means none is open, and OnClosed sets it
        /// back to null.
        /// </summary>
        private static ManageStoresForm _manageStoresFormInstance;

        private Guid _selectedRowID;

        /// <summary>
        /// Reading this property while it is empty shows a "select a store first" message unless
        /// _showSelectStoreMessage is false. Every read can therefore pop up that message,
        /// including the comparisons in the delete, save and SetMode paths.
        /// </summary>
        private Guid SelectedRowID
        {
            get
            {
                if (_selectedRowID == Guid.Empty && _showSelectStoreMessage)
                {
                    MyMessageBox.Show("لطفا ابتدا انبار مورد نظر را انتخاب نمایید", "انبار نامشخص است",
                                                 MyMessageBoxIcon.Information);
                }
                return _selectedRowID;
            }
            set { _selectedRowID = value; }
        }

        /// <summary>
        /// Store that the refresh handler tries to find and open in edit mode. It is set after a
        /// successful save and cleared after a delete; it is public, so a caller can preselect a
        /// store before the form loads.
        /// </summary>
        public Guid SelectedStore { get; set; }
        
        /// <summary>
        /// Set to false around DoEdit calls made by grid clicks and selection changes, so merely
        /// moving through the grid never shows the "select a store" message.
        /// </summary>
        private bool _showSelectStoreMessage = true;
        /// <summary>
        /// False while the refresh handler reloads the grid, so the SelectionChanged handler skips
        /// DoEdit for rows passed over during loading.
        /// </summary>
        private bool _bRaiseEvent = true;

        public ManageStoresForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it overrides the designer's PrintButtonVisible =
            // true.
            toolbar1.PrintButtonVisible = false;
            // These handlers are attached to the inner grid here in code, not in the designer
            // file.
            extendedGridEXView1.MainGridEX.SelectionChanged += extendedGridEXView1_SelectionChanged;
            extendedGridEXView1.MainGridEX.MouseClick += extendedGridEXView1_MouseClick;
        }

        /// <summary>
        /// Creates the form only when none exists and otherwise activates the existing one; it
        /// never calls Show, so the caller must show a newly created form.
        /// </summary>
        public static ManageStoresForm Constructor()
        {
            if (_manageStoresFormInstance == null)
            {
                _manageStoresFormInstance = new ManageStoresForm();
            }

            else
            {
                _manageStoresFormInstance.Activate();
            }

            return _manageStoresFormInstance;
        }

        private void ManageStoresForm_Load(object sender, EventArgs e)
        {
            // Raises the toolbar's refresh event, which the designer wires to
            // toolbar1_RefreshButtonClick, so the grid is filled on first load.
            toolbar1.RaiseRefreshEvent();
        }

        void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            _bRaiseEvent = false;

            // Without select permission on stores, the grid is hidden and the permission label is
            // shown instead.
            if (Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.Store).AllowSelect == true)
            {

                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;

                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                extendedGridEXView1.SetDataSource(StoreClass.GetAllStores(true, false), true);

                // Column setup runs only while the grid reports no layout and a root table exists;
                // reselecting SelectedStore happens inside this same branch.
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    int n;
                    foreach (GridEXColumn c in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns are right-aligned with group separators, e.g. 1234567
                        // shows as 1,234,567; with this format, a zero shows as empty text.
                        if (c.Type == typeof(long) || c.Type == typeof(int))
                        {
                            c.FormatMode = FormatMode.UseStringFormat;
                            c.TextAlignment = TextAlignment.Far;
                            c.FormatString = "{0:#,#}";
                        }
                        // Every column is hidden first, so only the six store columns below ever
                        // become visible.
                        c.Visible = false;
                    }
                    // n is the next free position, so a missing column leaves no gap: if Fax were
                    // absent, Address would take position 2 instead of 3.
                    n = 0;

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Caption = "نام";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Position = n;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Visible = true;
                        ++n;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Phone.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Phone.ToString()].Caption = "تلفن";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Phone.ToString()].Position = n;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Phone.ToString()].Visible = true;
                        ++n;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Fax.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Fax.ToString()].Caption = "فکس";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Fax.ToString()].Position = n;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Fax.ToString()].Visible = true;
                        ++n;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Address.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Address.ToString()].Caption = "آدرس";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Address.ToString()].Position = n;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Address.ToString()].Visible = true;
                        ++n;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Caption = "توضیحات";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Position = n;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Visible = true;
                        ++n;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Active.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Active.ToString()].Caption = "فعال";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Active.ToString()].Position = n;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Active.ToString()].Visible = true;
                        ++n;
                    }

                    // Sizes columns to their displayed cells and headers instead of stretching
                    // them to the grid width.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();

                    if (SelectedStore != Guid.Empty)
                    {
                        for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            // Compares the GUIDs as upper-case text, so the letter case of the
                            // cell's text does not matter.
                            if (extendedGridEXView1.MainGridEX.GetRow(i).Cells[StoreClass.Fields.StoreID.ToString()].Value.ToString().ToUpper() == SelectedStore.ToString().ToUpper())
                            {
                                extendedGridEXView1.MainGridEX.MoveToRowIndex(i);
                                // The flag is restored before the edit event is raised; the return
                                // skips SetMode(ToolbarMode.None) below, so the form stays in edit
                                // mode on the found row.
                                _bRaiseEvent = true;
                                toolbar1.RaiseEditEvent();
                                return;
                            }
                        }
                    }

                }
            }
            else
            {
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }

            // Reached when no store was reselected; None mode clears and disables the editing
            // panel.
            _bRaiseEvent = true;
            SetMode(ToolbarMode.None);


        }
        void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }
        void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }
        void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // With no current row or no StoreID column, the ID becomes empty, and reading it in
            // the next check shows the "select a store" message.
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.Table.Columns[StoreClass.Fields.StoreID.ToString()] != null)
            {
                SelectedRowID =
                    new Guid(extendedGridEXView1.CurrentRow.Cells[StoreClass.Fields.StoreID.ToString()].Value.
                                                                                                     ToString());
            }
            else
            {
                SelectedRowID = Guid.Empty;
            }

            // Thanks to short-circuiting, the confirmation is asked only when a store is selected.
            if (SelectedRowID != Guid.Empty &&
                MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("انبار"), "حذف",
                                  MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                MethodReturn mr = StoreClass.Delete(SelectedRowID);
                if (mr.WorkProperly)
                {
                    SetMode(ToolbarMode.Delete);
                    // The saved-store ID is cleared before the refresh and the row ID after it, so
                    // refreshes do not try to reselect an earlier or removed store.
                    SelectedStore = Guid.Empty;
                    toolbar1.RaiseRefreshEvent();
                    SelectedRowID = Guid.Empty;
                }
                else
                {
                    // A failed delete shows the message it returned, or the default unknown-reason
                    // text when that message is empty.
                    if (!string.IsNullOrEmpty(mr.Message))
                    {
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    }
                }
            }

        }
        void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            DoEdit(true);
        }
        void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // Nothing happens unless every required text box in the panel has text.
            if (AllowSave())
            {
                // If the mode is neither New nor Edit with a selected row, no insert or update
                // runs and this default result decides the outcome.
                MethodReturn r = new MethodReturn();
                if (this.toolbar1.Mode == ToolbarMode.New)
                {
                    r = StoreClass.Insert(txtName.Text, txtPhone.Text,
                                                     txtFax.Text, txtAddress.Text, txtDescription.Text, chkActive.Checked);
                }


                // In Edit mode with no selected row, reading SelectedRowID shows the "select a
                // store" message and no update runs.
                if (this.toolbar1.Mode == ToolbarMode.Edit && SelectedRowID != Guid.Empty)
                {
                    r = StoreClass.Update(SelectedRowID, txtName.Text,
                                                     txtPhone.Text, txtFax.Text, txtAddress.Text, txtDescription.Text, chkActive.Checked);
                }

                if (r.WorkProperly)
                {

                    // Setting SelectedStore lets the refresh below find the saved row and open it
                    // for editing.
                    SelectedStore = r.InsertedRowID;
                    toolbar1.RaiseRefreshEvent();

                    // Any exception raised while searching the rows, such as a failed Guid cast,
                    // is swallowed, and the grid stays wherever the refresh left it.
                    try
                    {
                        for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            if ((Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[StoreClass.Fields.StoreID.ToString()].Value == r.InsertedRowID)
                            {
                                extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch
                    { }
                    // Saved mode clears and disables the panel and re-enables the grid and the
                    // Edit button.
                    SetMode(ToolbarMode.Saved);

                }
                else
                {
                    if (!string.IsNullOrEmpty(r.Message))
                    {
                        MyMessageBox.Show(r.Message, "خطا", MyMessageBoxIcon.Error);

                    }
                    else
                    {
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا",
                                          MyMessageBoxIcon.Error);
                    }
                }
            }
        }
        void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Each click opens a new, non-modal help window.
            Help.StoresHelpForm helpForm = new Help.StoresHelpForm();
            helpForm.Show();
        }
        void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the clicked row into the fields without entering edit mode and without the "select
        /// a store" message.
        /// </summary>
        void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            _showSelectStoreMessage = false;
            DoEdit(false);
            _showSelectStoreMessage = true;
        }
        void extendedGridEXView1_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while the refresh handler is reloading the grid.
            if (!_bRaiseEvent) return;
            _showSelectStoreMessage = false;
            DoEdit(false);
            _showSelectStoreMessage = true;
        }
        void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // A double-click loads the row and also switches to Edit mode.
            DoEdit(true);
        }

        private void ManageStoresForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the toolbar does not yet allow exit, its exit event is raised with the close
            // reason, and the close is cancelled if it still does not allow exit.
            if (toolbar1.AllowExit == false)
                toolbar1.RaiseExitEvent(e.CloseReason);

            e.Cancel = !toolbar1.AllowExit;
        }

        /// <summary>
        /// Copies the current row's store fields into the controls; setMode also switches the
        /// toolbar to Edit. With no usable row, the controls keep their current values.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.Table.Columns[StoreClass.Fields.StoreID.ToString()] != null)
            {
                // The cell text must parse as a GUID, or this constructor throws.
                SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[StoreClass.Fields.StoreID.ToString()].Value.ToString());
            }
            else
            {
                SelectedRowID = Guid.Empty;
            }

            if (SelectedRowID != Guid.Empty)
            {
                txtName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[StoreClass.Fields.StoreName.ToString()].Value.ToString();
                txtPhone.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[StoreClass.Fields.Phone.ToString()].Value.ToString();
                txtFax.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[StoreClass.Fields.Fax.ToString()].Value.ToString();
                txtAddress.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[StoreClass.Fields.Address.ToString()].Value.ToString();
                txtDescription.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[StoreClass.Fields.Description.ToString()].Value.ToString();
                bool active;
                // Only the text "True" or "False", in any letter case, parses; any other value
                // leaves active false, which unchecks the box.
                bool.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[StoreClass.Fields.Active.ToString()].Value.ToString(), out active);
                chkActive.Checked = active;

                if (setMode)
                {
                    SetMode(ToolbarMode.Edit);
                }

            }
        }

        private bool AllowSave()
        {
            // Only MyTextBoxUserControl entries are checked; with the designer settings shown,
            // txtName is the only one marked IsForce. Text made only of spaces counts as empty,
            // and the check stops at the first failing box.
            foreach (Control c in pnlControls.Controls)
            {
                if (c is UserControls.Engin.MyTextBoxUserControl)
                {
                    UserControls.Engin.MyTextBoxUserControl b = c as UserControls.Engin.MyTextBoxUserControl;
                    if (b.IsForce && b.Text.Trim() == string.Empty)
                    {
                        b.CheckForcing();
                        MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Information);
                        return false;
                    }
                }
            }
            return true;
        }
        private void SetMode(ToolbarMode toolbarMode)
        {
            // The toolbar mode is set first, because the save handler later reads toolbar1.Mode to
            // choose between insert and update.
            toolbar1.Mode = toolbarMode;
            bool clear = false;

            switch (toolbarMode)
            {
                case ToolbarMode.New:

                    clear = true;
                    pnlControls.Enabled = true;
                    txtName.Focus();
                    toolbar1.EditButtonEnabled = false;
                    // The grid is disabled while editing, so the selection cannot change under
                    // unsaved input.
                    extendedGridEXView1.Enabled = false;
                    txtName.Enabled = true;
                    chkActive.Enabled = true;
                    break;

                case ToolbarMode.Edit:
                    pnlControls.Enabled = true;
                    txtName.Focus();
                    extendedGridEXView1.Enabled = false;
                    toolbar1.EditButtonEnabled = false;

                    // The sale and waste base stores keep their name and are always active, so
                    // their name box and active box are locked.
                    if (SelectedRowID == BaseObjects.SaleStoreID ||
                        SelectedRowID == BaseObjects.WasteStoreID)
                    {
                        txtName.Enabled = false;
                        chkActive.Checked = true;
                        chkActive.Enabled = false;
                    }
                    else
                    {
                        txtName.Enabled = true;
                        chkActive.Enabled = true;
                    }

                    // The admin user may rename any store, including the two base stores.
                    if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID)
                    {
                        txtName.Enabled = true;
                    }

                    break;

                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    clear = true;
                    pnlControls.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    extendedGridEXView1.Enabled = true;

                    break;

            }
            // New and the closing modes empty every text and number box and reset Active to
            // checked, so a new store defaults to active.
            if (clear)
            {
                foreach (Control c in pnlControls.Controls)
                {
                    if (c is UserControls.Engin.MyTextBoxUserControl ||
                        c is UserControls.Engin.MyNumberEditBoxUserControl)
                    {
                        c.Text = string.Empty;
                    }
                }
                chkActive.Checked = true;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Disposes the shared instance and clears the static field, so the next Constructor
            // call builds a fresh form.
            if (_manageStoresFormInstance != null)
            {
                _manageStoresFormInstance.Dispose(true);
            }

            _manageStoresFormInstance = null;

            base.OnClosed(e);
        }

    }
}
