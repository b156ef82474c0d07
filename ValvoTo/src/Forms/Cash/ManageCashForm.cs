/*
 * Manages cash boxes in a grid with an edit panel, driven by the inherited toolbar's New, Edit,
 * Save, Delete, Cancel and Refresh events. Refresh loads rows from CashClass.GetAllCash when the
 * user has select permission, formats and orders the columns the first time, and then returns the
 * form to None mode. Selecting or clicking a row copies its values into the panel through DoEdit.
 * Save calls Insert or Update depending on the toolbar mode and then tries to reselect the saved
 * row. SetMode is the one place that locks or unlocks the panel, grid and edit button and clears
 * inputs, and Constructor() reuses one static instance until the form closes.
 */
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValvoTo.Forms.Cash
{
    /// <summary>
    /// Relies on toolbar1, extendedGridEXView1, pnlControls, pnlTop, pnlBottom, splitter and
    /// lblWall from BaseInfoForInheritForm, since this class does not declare them.
    /// </summary>
    public class ManageCashForm : BaseInfoForInheritForm
    {
        /// <summary>
        /// Set by Constructor() and cleared in OnClosed, so the next Constructor() call after
        /// closing builds a fresh form instead of activating a disposed one.
        /// </summary>
        private static ManageCashForm _manageCashFormInstance;
        /// <summary>
        /// ID of the cash row whose values are loaded into the panel; Guid.Empty means no row is
        /// loaded.
        /// </summary>
        private Guid _selectedRowID = Guid.Empty;

        /// <summary>
        /// The getter has a side effect: every read made while the ID is empty and
        /// _showSelectCashMessage is true shows the "select a cash box" message, so a failed delete
        /// or save gives the user feedback without extra code.
        /// </summary>
        private Guid SelectedRowID
        {
            get
            {
                if (this._selectedRowID == Guid.Empty && this._showSelectCashMessage == true)
                {
                    MyMessageBox.Show("لطفا ابتدا صندوق مورد نظر را انتخاب نمایید", "صندوق نامشخص است",
                        MyMessageBoxIcon.Information);
                }

                return this._selectedRowID;
            }
            set => this._selectedRowID = value;
        }

        /// <summary>
        /// The grid click and selection handlers set this to false around DoEdit, so passively
        /// landing on no row does not pop the message; it is restored to true right after.
        /// </summary>
        private bool _showSelectCashMessage = true;


        /// <summary>
        /// Raised by OnResetApplication after the user confirms deactivating the cash box held in
        /// CashClass.SelectedCash.
        /// </summary>
        public event ResetApplicationEventHandler ResetApplication;
        /// <summary>
        /// Cleared while Refresh rebinds the grid, so SelectionChanged events fired by
        /// SetDataSource do not run DoEdit on half-loaded rows.
        /// </summary>
        private bool _bRaiseEvent = true;


        /// <summary>
        /// Constructor for class ManageCashForm
        /// </summary>
        public ManageCashForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which sets PrintButtonVisible to true, so this later
            // assignment is the one that takes effect.
            this.toolbar1.PrintButtonVisible = false;
            // Selection and mouse events are hooked on the inner MainGridEX here, while
            // RowDoubleClick is wired in InitializeComponent.
            this.extendedGridEXView1.MainGridEX.SelectionChanged += new EventHandler(extendedGridEXView1_SelectionChanged);
            this.extendedGridEXView1.MainGridEX.MouseClick += new MouseEventHandler(this.extendedGridEXView1_MouseClick);
        }

        /// <summary>
        /// Returns the one cached form, creating it on first use or bringing an existing one to
        /// front; the caller still has to show a newly created form.
        /// </summary>
        public static ManageCashForm Constructor()
        {
            if (_manageCashFormInstance == null)
            {
                _manageCashFormInstance = new ManageCashForm();
            }
            else
            {
                _manageCashFormInstance.Activate();
            }
            return _manageCashFormInstance;
        }

        private void ManageCashForm_Load(object sender, EventArgs e)
        {
            // Asks the toolbar to raise its refresh event, which is wired to
            // toolbar1_RefreshButtonClick, so the grid is filled on first display.
            this.toolbar1.RaiseRefreshEvent();
        }

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            this._bRaiseEvent = false;
            // Without select permission, the grid is hidden and the white "no permission" label,
            // docked to fill pnlBottom, is shown instead.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.Cash).AllowSelect)
            {
                this.lblNotPermissionForUsers.Visible = false;
                this.extendedGridEXView1.Visible = true;

                this.extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                this.extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                this.extendedGridEXView1.SetDataSource(CashClass.GetAllCash(false, false), true);
                // Column setup runs only while the grid reports no saved layout and the bound data
                // produced a root table.
                if (!this.extendedGridEXView1.LayoutIsSet && this.extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // Every column is hidden first, so only the columns named below become
                    // visible; integer columns get a thousands separator, for example 1234567
                    // shows as 1,234,567, and with the "#,#" pattern a zero shows as empty text.
                    foreach (GridEXColumn column1 in this.extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        if (column1.Type == typeof(long) || column1.Type == typeof(int))
                        {
                            column1.FormatMode = Janus.Windows.GridEX.FormatMode.UseIfAvailable;
                            column1.TextAlignment = TextAlignment.Far;
                            column1.FormatString = "{0:#,#}";
                        }
                        column1.Visible = false;
                    }

                    // Each found column takes the next position, so an absent column leaves no
                    // gap: if OpenJustQuickSale were missing, DontNewAndExit would take position 1
                    // after CashName at 0.
                    int visibleColIndex = 0;
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Caption = "نام صندوق";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Position = visibleColIndex;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Visible = true;
                        ++visibleColIndex;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.OpenJustQuickSale.ToString()] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.OpenJustQuickSale.ToString()].Caption = "فقط فروش سریع باز شود";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.OpenJustQuickSale.ToString()].Position = visibleColIndex;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.OpenJustQuickSale.ToString()].Visible = true;
                        ++visibleColIndex;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.DontNewAndExit.ToString()] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.DontNewAndExit.ToString()].Caption = "امکان جدید و خروج";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.DontNewAndExit.ToString()].Position = visibleColIndex;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.DontNewAndExit.ToString()].Visible = true;
                        ++visibleColIndex;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CreateDate.ToString()] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CreateDate.ToString()].Caption = "تاریخ ایجاد";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CreateDate.ToString()].Position = visibleColIndex;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CreateDate.ToString()].Visible = true;
                        ++visibleColIndex;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Position = visibleColIndex;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Visible = true;
                        ++visibleColIndex;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.Active.ToString()] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.Active.ToString()].Caption = "فعال";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.Active.ToString()].Position = visibleColIndex;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.Active.ToString()].Visible = true;
                        ++visibleColIndex;
                    }
                    // Auto-resize is turned off so AutoSizeColumns can size each column to fit
                    // both its data and its caption.
                    this.extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    this.extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithCaption;
                    this.extendedGridEXView1.MainGridEX.AutoSizeColumns();
                }
            }
            else
            {
                this.extendedGridEXView1.Visible = false;
                this.lblNotPermissionForUsers.Visible = true;
            }
            // Events are re-enabled before SetMode so later user selections reach DoEdit; None
            // mode also runs after a denied permission check, clearing and locking the panel.
            this._bRaiseEvent = true;
            this.SetMode(ToolbarMode.None);
        }

        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            this.SetMode(ToolbarMode.New);
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            this.SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// Reads the ID from the current row itself rather than from an earlier selection; if no
        /// row with a CashID column is current, the ID becomes empty.
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            if (this.extendedGridEXView1.CurrentRow != null)
            {
                if (this.extendedGridEXView1.CurrentRow.Table.Columns[CashClass.Fields.CashID.ToString()] != null)
                {
                    this.SelectedRowID = new Guid(this.extendedGridEXView1.CurrentRow.Cells[CashClass.Fields.CashID.ToString()].Value.ToString());
                }
                else
                {
                    this.SelectedRowID = Guid.Empty;
                }
            }
            else
            {
                this.SelectedRowID = Guid.Empty;
            }
            // Reading SelectedRowID here shows the "select a cash box" message when it is empty,
            // and the confirmation prompt is skipped.
            if (this.SelectedRowID != Guid.Empty && MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("صندوق"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // On success the panel is cleared through Delete mode, the grid reloads and the ID
                // is reset; on failure the server message, or a generic one when that is empty, is
                // shown and the grid is left as it was.
                MethodReturn result = CashClass.Delete(this.SelectedRowID);
                if (result.WorkProperly)
                {
                    this.SetMode(ToolbarMode.Delete);
                    this.toolbar1.RaiseRefreshEvent();
                    this.SelectedRowID = Guid.Empty;
                    return;
                }
                if (!string.IsNullOrEmpty(result.Message))
                {
                    MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                    return;
                }
                MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
            }
        }

        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            this.DoEdit(true);
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // AllowSave only rejects an empty name, and nothing is shown to the user in that case.
            if (this.AllowSave())
            {
                MethodReturn methodReturn = new MethodReturn();
                if (this.toolbar1.Mode == ToolbarMode.New)
                {
                    // In New mode the opening balance is passed as long; nebAccount does not allow
                    // a dot, so the cast normally drops nothing.
                    methodReturn = CashClass.Insert(this.txtCashName.Text, (long)this.nebAccount.Value, this.chkActive.Checked,this.chkOpenJustQuickSale.Checked,this.chkDontNewAndExit.Checked);
                }
                if (this.toolbar1.Mode == ToolbarMode.Edit && this.SelectedRowID != Guid.Empty)
                {
                    // Blocks any save with Active unchecked while the active count is 1 or less,
                    // so at least one cash box stays active.
                    if (CashClass.GetActiveCashCount() <= 1 && !this.chkActive.Checked)
                    {
                        MyMessageBox.Show("وجود حداقل یک صندوق فعال الزامیست", "هشدار", MyMessageBoxIcon.Information);
                        return;
                    }
                    bool restartApp = false;
                    // Deactivating the cash box currently held in CashClass.SelectedCash needs a
                    // second confirmation, with No as the default button; answering No abandons
                    // the save.
                    if (!this.chkActive.Checked && this.SelectedRowID == CashClass.SelectedCash)
                    {
                        if (MyMessageBox.Show("صندوقی که در حال غیر فعال کردن آن میباشید صندوق جاری میباشد در صورت ادامه عملیات و ذخیره تغییرات برنامه دوباره راه اندازی خواهد شد، آیا ادامه میدهید؟", "هشدار", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Information) == DialogResult.No)
                        {
                            return;
                        }
                        restartApp = true;
                    }
                    // Update takes no balance argument, matching Edit mode where nebAccount is
                    // disabled.
                    methodReturn = CashClass.Update(this.SelectedRowID, this.txtCashName.Text, this.chkActive.Checked, this.chkOpenJustQuickSale.Checked, this.chkDontNewAndExit.Checked);
                    // After the current cash box is deactivated, the reset is raised right after
                    // Update, and the refresh, reselect and mode change below are skipped.
                    if (restartApp)
                    {
                        this.OnResetApplication();
                        return;
                    }
                }
                if (methodReturn.WorkProperly)
                {
                    // Reloads the grid, then scans it for the row whose CashID equals
                    // InsertedRowID and moves to it; any exception during the scan is swallowed
                    // and the grid stays where the refresh left it.
                    this.toolbar1.RaiseRefreshEvent();
                    try
                    {
                        for (int i = 0; i < this.extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            if ((Guid)this.extendedGridEXView1.MainGridEX.GetRow(i).Cells[CashClass.Fields.CashID.ToString()].Value == methodReturn.InsertedRowID)
                            {
                                this.extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                    // Saved mode clears and locks the panel and unlocks the grid.
                    this.SetMode(ToolbarMode.Saved);
                    return;
                }
                // A failed save leaves the toolbar in New or Edit mode, so the user can correct
                // the input and save again.
                if (!string.IsNullOrEmpty(methodReturn.Message))
                {
                    MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                    return;
                }
                MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
            }
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // A new, modeless help window opens on each click.
            Help.CashHelpForm showHelpForm = new Help.CashHelpForm();
            showHelpForm.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            this.Close();
        }

        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Loads the clicked row into the panel without changing the toolbar mode and without
            // the empty-selection message.
            this._showSelectCashMessage = false;
            this.DoEdit(false);
            this._showSelectCashMessage = true;
        }

        private void extendedGridEXView1_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while Refresh is rebinding; otherwise it behaves like a mouse click on the
            // grid.
            if (!this._bRaiseEvent)
            {
                return;
            }
            this._showSelectCashMessage = false;
            this.DoEdit(false);
            this._showSelectCashMessage = true;
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Double-click behaves like the Edit button: it loads the row and switches to Edit
            // mode.
            this.DoEdit(true);
        }

        private void nebAccount_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the balance box raises the toolbar save, so Save runs without reaching for
            // the toolbar.
            if (e.KeyCode == Keys.Return)
            {
                this.toolbar1.RaiseSaveEvent();
            }
        }

        private void ManageCashForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the toolbar does not yet allow exit, it is given the close reason to decide;
            // the close is cancelled unless AllowExit became true as a result.
            if (!this.toolbar1.AllowExit)
            {
                this.toolbar1.RaiseExitEvent(e.CloseReason);
            }
            e.Cancel = !this.toolbar1.AllowExit;
        }

        private void chkOpenJustQuickSale_CheckedChanged(object sender, EventArgs e)
        {
            // DontNewAndExit can be edited only while OpenJustQuickSale is checked; unchecking the
            // parent disables it but keeps its checked state.
            this.chkDontNewAndExit.Enabled = this.chkOpenJustQuickSale.Checked;
        }

        /// <summary>
        /// The name and flags come from grid cells, while the balance is fetched again through
        /// CashClass.GetCashAmount; setMode is true only from the Edit button and double-click.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            if (this.extendedGridEXView1.CurrentRow != null)
            {
                if (this.extendedGridEXView1.CurrentRow.Table.Columns[CashClass.Fields.CashID.ToString()] != null)
                {
                    this.SelectedRowID = new Guid(this.extendedGridEXView1.CurrentRow.Cells[CashClass.Fields.CashID.ToString()].Value.ToString());
                }
                else
                {
                    this.SelectedRowID = Guid.Empty;
                }
            }
            else
            {
                this.SelectedRowID = Guid.Empty;
            }
            if (this.SelectedRowID != Guid.Empty)
            {
                this.txtCashName.Text = this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[CashClass.Fields.CashName.ToString()].Value.ToString();
                this.nebAccount.Value = (decimal)CashClass.GetCashAmount(this.SelectedRowID);

                bool bVal;
                // bVal is reused for all three flags; each TryParse overwrites it, setting it to
                // false when the cell text is not a boolean.
                bool.TryParse(this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[CashClass.Fields.Active.ToString()].Value.ToString(), out bVal);
                this.chkActive.Checked = bVal;

                bool.TryParse(this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[CashClass.Fields.OpenJustQuickSale.ToString()].Value.ToString(), out bVal);
                this.chkOpenJustQuickSale.Checked = bVal;

                bool.TryParse(this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[CashClass.Fields.DontNewAndExit.ToString()].Value.ToString(), out bVal);
                this.chkDontNewAndExit.Checked = bVal;
                if (setMode)
                {
                    this.SetMode(ToolbarMode.Edit);
                }
            }
        }

        /// <summary>
        /// Only an exactly empty name fails, so a name made of spaces passes.
        /// </summary>
        private bool AllowSave()
        {
            if (this.txtCashName.Text == string.Empty)
            {
                return false;
            }
            return true;
        }

        private void SetMode(ToolbarMode toolbarMode)
        {
            // The mode is stored first because Save later reads toolbar1.Mode to choose between
            // Insert and Update.
            this.toolbar1.Mode = toolbarMode;
            bool clearAllControls = false;
            switch (toolbarMode)
            {
                // New clears the inputs and unlocks both the name and the opening balance, while
                // the grid is locked so the selection cannot change during entry.
                case ToolbarMode.New:
                    clearAllControls = true;
                    this.pnlControls.Enabled = true;
                    this.txtCashName.Focus();
                    this.toolbar1.EditButtonEnabled = false;
                    this.extendedGridEXView1.Enabled = false;

                    this.txtCashName.Enabled = true;
                    this.nebAccount.Enabled = true;
                    break;

                // Edit keeps the loaded values and locks the balance, so an opening balance can be
                // entered only when a cash box is created.
                case ToolbarMode.Edit:
                    this.pnlControls.Enabled = true;
                    this.txtCashName.Focus();
                    this.extendedGridEXView1.Enabled = false;
                    this.toolbar1.EditButtonEnabled = false;

                    this.nebAccount.Enabled = false;
                    break;

                // None, Cancel, Delete and Saved all return to browsing: inputs cleared, panel
                // locked, grid and Edit button enabled.
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    clearAllControls = true;
                    this.pnlControls.Enabled = false;
                    this.toolbar1.EditButtonEnabled = true;
                    this.extendedGridEXView1.Enabled = true;

                    this.nebAccount.Enabled = false;
                    break;
            }
            if (clearAllControls)
            {
                // Only the text and number boxes are emptied; chkOpenJustQuickSale and
                // chkDontNewAndExit keep their last state, while chkActive is reset to checked.
                foreach (Control control1 in this.pnlControls.Controls)
                {
                    if (control1 is UserControls.Engin.MyTextBoxUserControl || control1 is UserControls.Engin.MyNumberEditBoxUserControl)
                    {
                        //clear text in each MytextBox or NumberEditBox
                        control1.Text = string.Empty;
                    }
                }
                this.chkActive.Checked = true;
            }

        }

        /// <summary>
        /// Invokes ResetApplication only when a handler is attached; with none, deactivating the
        /// current cash box just ends the save.
        /// </summary>
        public void OnResetApplication()
        {
            if (this.ResetApplication != null)
            {
                this.ResetApplication.Invoke();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Disposes the cached instance and clears the static field, so Constructor() builds a
            // new form next time.
            if (_manageCashFormInstance != null)
            {
                _manageCashFormInstance.Dispose(true);
            }
            _manageCashFormInstance = null;
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only when called with disposing true, then lets the
            // base form release its own.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adjusts the inherited toolbar, grid and panels and creates this form's own input
        /// controls; the toolbar button handlers and the Load and FormClosing handlers are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCashName = new UserControls.Engin.MyTextBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.nebAccount = new UserControls.Engin.MyNumberEditBoxUserControl();
            this.chkActive = new UserControls.Engin.MyCheckedBoxUserControl();
            this.chkOpenJustQuickSale = new UserControls.Engin.MyCheckedBoxUserControl();
            this.chkDontNewAndExit = new UserControls.Engin.MyCheckedBoxUserControl();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(667, 31);
            this.toolbar1.NewButtonClick += new UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(667, 238);
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.chkDontNewAndExit);
            this.pnlControls.Controls.Add(this.chkOpenJustQuickSale);
            this.pnlControls.Controls.Add(this.chkActive);
            this.pnlControls.Controls.Add(this.label10);
            this.pnlControls.Controls.Add(this.nebAccount);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.txtCashName);
            this.pnlControls.Location = new System.Drawing.Point(263, 2);
            this.pnlControls.Size = new System.Drawing.Size(404, 153);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 192);
            this.pnlBottom.Size = new System.Drawing.Size(667, 238);
            this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(667, 158);
            this.pnlTop.TabIndex = 0;
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 189);
            this.splitter.Size = new System.Drawing.Size(667, 3);
            // 
            // lblWall
            // 
            this.lblWall.Location = new System.Drawing.Point(12, 17);
            this.lblWall.Size = new System.Drawing.Size(298, 40);
            // 
            // txtCashName
            // 
            this.txtCashName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCashName.ChangeFocusOnEnter = true;
            this.txtCashName.IsEnglishBox = false;
            this.txtCashName.IsForce = true;
            this.txtCashName.Location = new System.Drawing.Point(138, 15);
            this.txtCashName.Name = "txtCashName";
            this.txtCashName.Property = null;
            this.txtCashName.Size = new System.Drawing.Size(150, 21);
            this.txtCashName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(294, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "نام صندوق:";
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(667, 238);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن صندوق ها را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(294, 107);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(103, 13);
            this.label10.TabIndex = 42;
            this.label10.Text = "موجودی ابتدای دوره:";
            // 
            // nebAccount
            // 
            this.nebAccount.AllowDot = false;
            this.nebAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebAccount.IsForce = false;
            this.nebAccount.IsNumber = false;
            this.nebAccount.IsPhone = false;
            this.nebAccount.Location = new System.Drawing.Point(138, 104);
            this.nebAccount.MaxLength = 30;
            this.nebAccount.Name = "nebAccount";
            this.nebAccount.Property = null;
            this.nebAccount.RaiseEvent = true;
            this.nebAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAccount.Size = new System.Drawing.Size(150, 21);
            this.nebAccount.TabIndex = 1;
            this.nebAccount.Text = "0";
            this.nebAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebAccount_KeyDown);
            // 
            // chkActive
            // 
            this.chkActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActive.AutoSize = true;
            this.chkActive.ForeColor = System.Drawing.Color.Red;
            this.chkActive.Location = new System.Drawing.Point(241, 130);
            this.chkActive.Name = "chkActive";
            this.chkActive.Property = null;
            this.chkActive.Size = new System.Drawing.Size(47, 17);
            this.chkActive.TabIndex = 2;
            this.chkActive.Text = "فعال";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // chkOpenJustQuickSale
            // 
            this.chkOpenJustQuickSale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOpenJustQuickSale.AutoSize = true;
            this.chkOpenJustQuickSale.ForeColor = System.Drawing.Color.Black;
            this.chkOpenJustQuickSale.Location = new System.Drawing.Point(49, 42);
            this.chkOpenJustQuickSale.Name = "chkOpenJustQuickSale";
            this.chkOpenJustQuickSale.Property = null;
            this.chkOpenJustQuickSale.Size = new System.Drawing.Size(239, 30);
            this.chkOpenJustQuickSale.TabIndex = 43;
            this.chkOpenJustQuickSale.Text = "برای این صندوق فقط فرم فروش سریع باز شود\r\n(در صورتی که کاربر مدیر سیستم نباشد)" +
    "";
            this.chkOpenJustQuickSale.UseVisualStyleBackColor = true;
            this.chkOpenJustQuickSale.CheckedChanged += new System.EventHandler(this.chkOpenJustQuickSale_CheckedChanged);
            // 
            // chkDontNewAndExit
            // 
            this.chkDontNewAndExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDontNewAndExit.AutoSize = true;
            this.chkDontNewAndExit.Enabled = false;
            this.chkDontNewAndExit.ForeColor = System.Drawing.Color.Black;
            this.chkDontNewAndExit.Location = new System.Drawing.Point(33, 77);
            this.chkDontNewAndExit.Name = "chkDontNewAndExit";
            this.chkDontNewAndExit.Property = null;
            this.chkDontNewAndExit.Size = new System.Drawing.Size(227, 17);
            this.chkDontNewAndExit.TabIndex = 44;
            this.chkDontNewAndExit.Text = "امکان فاکتور جدید و خروج وجود نداشته باشد";
            this.chkDontNewAndExit.UseVisualStyleBackColor = true;
            // 
            // ManageCashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 430);
            this.Name = "ManageCashForm";
            this.Text = "مدیریت صندوق ها";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageCashForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageCashForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IContainer components;
        private System.Windows.Forms.Label label1;
        private UserControls.Engin.MyTextBoxUserControl txtCashName;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Opening-balance input, read as long on insert and filled from CashClass.GetCashAmount
        /// when a row is loaded.
        /// </summary>
        private UserControls.Engin.MyNumberEditBoxUserControl nebAccount;
        private UserControls.Engin.MyCheckedBoxUserControl chkActive;
        private UserControls.Engin.MyCheckedBoxUserControl chkOpenJustQuickSale;
        private UserControls.Engin.MyCheckedBoxUserControl chkDontNewAndExit;
    }
}
