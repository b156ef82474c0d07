/*
 * Lists, adds, edits and deletes the marketers of one supplier. Refresh loads the supplier's rows
 * from CSClass.GetAllMarketer into the grid and sets up its columns when no layout is set yet.
 * Clicking or selecting a row copies it into the boxes, and Edit, a double click or a marketer ID
 * passed at load also unlock the panel for editing. Save sends the boxes to MarketerClass.Insert
 * or Update, depending on the toolbar mode, then refreshes and reselects the row by the returned
 * ID. SetMode holds the shared state: it sets the toolbar mode, locks either the grid or the
 * panel, and clears the boxes.
 */
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// Screen for one supplier's marketers. Open it through Constructor so that only one copy
    /// exists at a time. Passing a non-empty marketerID opens that marketer for editing once the
    /// form loads.
    /// </summary>
    public class ManageMarketerForm : ValvoTo.Forms.Global.BaseInfoForInheritForm
    {
        #region Constructors

        /// <summary>
        /// Builds the controls, stores both IDs and hooks the grid's selection and click events to
        /// the preview handlers. The designer also attaches the click handler to the view itself.
        /// </summary>
        public ManageMarketerForm(Guid supplierID, string fullName, Guid marketerID)
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the designer sets PrintButtonVisible to
            // true and would otherwise override this.
            toolbar1.PrintButtonVisible = false;

            // SupplierID scopes both the grid query and Insert. MarketerID is read only once the
            // form loads.
            SupplierID = supplierID;
            MarketerID = marketerID;

            lblSupplierName.Text = fullName;
            extendedGridEXView1.MainGridEX.SelectionChanged += new EventHandler(extendedGridEXView1_SelectionChanged);
            extendedGridEXView1.MainGridEX.MouseClick += new MouseEventHandler(extendedGridEXView1_MouseClick);

            // The warning and Close run inside the constructor, before the form is shown.
            // Constructor checks IsDisposed afterwards and does not keep such a form.
            if (supplierID == Guid.Empty)
            {
                MyMessageBox.Show("لطفا ابتدا تامین کننده مورد نظر را انتخاب نمایید", "تامین کننده نامشخص است", MyMessageBoxIcon.Warning);
                Close();
            }
        }

        /// <summary>
        /// Creates the form only when none is open. Otherwise it brings the open copy to the front,
        /// and the arguments of this call are ignored, so a different supplier or marketer is not
        /// applied.
        /// </summary>
        public static ManageMarketerForm Constructor(Guid supplierID, string supplierName, Guid marketerID)
        {
            // The static field is the only record of an open copy, so a null here means none is
            // open.
            if (_manageMarketerFormInstance == null)
            {
                ManageMarketerForm form = new ManageMarketerForm(supplierID, supplierName, marketerID);
                // A form that disposed itself during construction is handed back to the caller but
                // never stored, so the next call tries again.
                if (form.IsDisposed)
                    return form;
                _manageMarketerFormInstance = form;
            }
            else
            {
                // Reuses the stored form. The arguments of this call are not applied to it.
                _manageMarketerFormInstance.Activate();
            }

            return _manageMarketerFormInstance;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Shared by all callers. It is set only in Constructor and cleared in OnClosed.
        /// </summary>
        private static ManageMarketerForm _manageMarketerFormInstance;

        /// <summary>
        /// Holds the marketer ID of the current row. DoEdit and the delete handler set it, and
        /// Update and Delete use it.
        /// </summary>
        private Guid _selectedRowID = Guid.Empty;
        private IContainer components;

        #endregion

        #region Properties

        /// <summary>
        /// Reading this property has a side effect. When the ID is empty and
        /// _showSelectMarketerMessage is true, every read shows the "select a marketer" warning.
        /// Callers that only preview a row turn the flag off around the read.
        /// </summary>
        private Guid SelectedRowID
        {
            get
            {
                if (_selectedRowID == Guid.Empty && _showSelectMarketerMessage)
                    MyMessageBox.Show("لطفا ابتدا بازاریاب مورد نظر را انتخاب نمایید", "بازاریاب نامشخص است", MyMessageBoxIcon.Warning);

                return _selectedRowID;
            }
            set
            {
                _selectedRowID = value;
            }
        }

        /// <summary>
        /// Set once in the constructor and passed to GetAllMarketer on every refresh and to Insert.
        /// </summary>
        public Guid SupplierID { get; set; }
        /// <summary>
        /// Overwritten after each successful save with result.InsertedRowID.
        /// </summary>
        public Guid MarketerID { get; set; }

        #endregion

        /// <summary>
        /// Refresh must run first so the grid holds rows before the search. IDs are compared as
        /// upper-case strings, so a difference in letter case in the cell text does not stop a
        /// match. Only the first match is opened. If no row matches, the form stays in browse mode.
        /// </summary>
        private void ManageMarketerForm_Load(object sender, EventArgs e)
        {
            // Refresh runs SetMode(None), so the form starts in browse mode before the search
            // below may switch it to Edit.
            toolbar1.RaiseRefreshEvent();
            if (MarketerID != Guid.Empty)
            {
                for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                {
                    // The cell value is turned into text before comparing, so a Guid cell and a
                    // string cell both work here.
                    if (extendedGridEXView1.MainGridEX.GetRow(i).Cells[MarketerClass.Fields.MarketerID.ToString()].Value.ToString().ToUpper() == MarketerID.ToString().ToUpper())
                    {
                        extendedGridEXView1.MainGridEX.MoveToRowIndex(i);
                        // Edit goes through the toolbar event, which ends in DoEdit(true) for the
                        // row just moved to.
                        toolbar1.RaiseEditEvent();
                        break;
                    }
                }
            }
        }

        #region extendedGridEXView1

        /// <summary>
        /// While false, SelectionChanged is ignored. This stops the rebinding below from filling
        /// the text boxes from whichever row becomes current.
        /// </summary>
        private bool _bRaiseEvent = true;

        /// <summary>
        /// Runs on the Refresh button and whenever the form raises a refresh itself: at load, after
        /// a delete and after a save.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Turned off before SetDataSource, because rebinding moves the current row and would
            // otherwise fire the preview.
            _bRaiseEvent = false;

            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

            // Replaces all rows with the current supplier's marketers.
            extendedGridEXView1.SetDataSource(CSClass.GetAllMarketer(SupplierID), true);

            // Columns are set up only when no layout is already set. All columns are hidden first,
            // and then only the four known ones are shown. pos advances only for columns that
            // exist, so positions stay contiguous. If Phone is absent, for example, CellPhone
            // takes position 2.
            if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
            {
                // The number format is applied to every int or long column, hidden ones included,
                // so it still applies if such a column is later shown.
                foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    if (column.Type == typeof(long) || column.Type == typeof(int))
                    {
                        column.FormatMode = FormatMode.Numeric;
                        column.TextAlignment = TextAlignment.Far;
                        // With "#,#", 1234567 shows as "1,234,567", and a value of 0 shows as an
                        // empty cell.
                        column.FormatString = "{0:#,#}";
                    }

                    column.Visible = false;
                }

                // Counts the shown columns and gives each next one the next slot. FName, LName,
                // Phone, CellPhone is the order when all four exist.
                int pos = 0;
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.FName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.FName.ToString()].Caption = "نام";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.FName.ToString()].Position = pos;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.FName.ToString()].Visible = true;
                    pos++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.LName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.LName.ToString()].Caption = "نام خانوادگی";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.LName.ToString()].Position = pos;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.LName.ToString()].Visible = true;
                    // Only last name gets a fixed width here. AutoSizeColumns runs afterwards with
                    // DisplayedCellsAndHeader.
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.LName.ToString()].Width = 150;
                    pos++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.Phone.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.Phone.ToString()].Caption = "تلفن ثابت";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.Phone.ToString()].Position = pos;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.Phone.ToString()].Visible = true;
                    pos++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.CellPhone.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.CellPhone.ToString()].Caption = "تلفن همراه";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.CellPhone.ToString()].Position = pos;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[MarketerClass.Fields.CellPhone.ToString()].Visible = true;
                    pos++;
                }

                // Auto resize is turned off so that the sizes computed by AutoSizeColumns are kept
                // instead of being stretched to the grid width.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
            }

            // Restored before SetMode, so later selection changes fill the boxes again.
            _bRaiseEvent = true;


            // Every refresh ends in browse mode with the boxes cleared and the panel disabled.
            // This includes the refreshes after a save or delete.
            SetMode(ToolbarMode.None);
        }
        #endregion

        #region Toolbar

        /// <summary>
        /// New clears and unlocks the boxes and locks the grid until Save or Cancel.
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }

        /// <summary>
        /// Cancel drops any typed values: the boxes are cleared and the grid is unlocked.
        /// </summary>
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// Reads the ID straight from the current row, not from _selectedRowID, so the row under
        /// the cursor is the one deleted.
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // The ID column check lets the handler run on a grid that has no MarketerID column.
            // The ID text is parsed with new Guid.
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.Table.Columns[MarketerClass.Fields.MarketerID.ToString()] != null)
                SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[MarketerClass.Fields.MarketerID.ToString()].Value.ToString());
            else
                SelectedRowID = Guid.Empty;

            // The short-circuit means the confirmation appears only when a row is selected. With
            // no row, the getter shows the selection warning instead.
            if (SelectedRowID != Guid.Empty && MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("بازاریاب"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Delete reports success or failure through MethodReturn, not an exception.
                MethodReturn result = MarketerClass.Delete(SelectedRowID);
                if (result.WorkProperly)
                {
                    // The refresh that follows resets the mode to None again.
                    SetMode(ToolbarMode.Delete);
                    // Reloads the grid so the deleted row disappears.
                    toolbar1.RaiseRefreshEvent();
                    SelectedRowID = Guid.Empty;
                }
                else
                {
                    // An empty Message falls back to the generic text from MyStrings.
                    if (!string.IsNullOrEmpty(result.Message))
                    {
                        MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Same path as a double click: fills the boxes and switches to Edit if a row with an ID is
        /// current.
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            DoEdit(true);
        }

        /// <summary>
        /// Saves only when the required boxes pass AllowSave. The toolbar mode, New or Edit,
        /// chooses Insert or Update.
        /// </summary>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            if (AllowSave())
            {
                // In any mode other than New or Edit, this default result is the one checked
                // below.
                MethodReturn result = new MethodReturn();

                if (toolbar1.Mode == ToolbarMode.New)
                {
                    // Only New inserts, and the new row is tied to this form's SupplierID.
                    result = MarketerClass.Insert(SupplierID, txtFName.Text, txtLName.Text, txtPhone.Text, txtCellPhone.Text);
                }
                // An Edit save with no selected row calls neither Insert nor Update, and the
                // getter warns about the missing selection.
                if ((toolbar1.Mode == ToolbarMode.Edit) && (SelectedRowID != Guid.Empty))
                {
                    result = MarketerClass.Update(SelectedRowID, txtFName.Text, txtLName.Text, txtPhone.Text, txtCellPhone.Text);
                }

                if (result.WorkProperly)
                {
                    // Kept so that the form records the last saved marketer.
                    MarketerID = result.InsertedRowID;

                    // The refresh rebinds the grid and sets mode None, which clears the boxes
                    // before the reselect.
                    toolbar1.RaiseRefreshEvent();
                    // Reselects the saved row after the refresh. Any exception while scanning or
                    // casting the cells is ignored, and the form still moves to Saved.
                    try
                    {
                        for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            // Unlike the load search, this casts the cell value to Guid. A cell of
                            // another type throws, and the catch below ignores it.
                            if ((Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[MarketerClass.Fields.MarketerID.ToString()].Value == result.InsertedRowID)
                            {
                                // Moves the grid to the saved row. SetMode(Saved) then unlocks the
                                // grid with the boxes empty.
                                extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch { ;}

                    SetMode(ToolbarMode.Saved);
                }
                else
                {
                    if (!string.IsNullOrEmpty(result.Message))
                    {
                        MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Wired to the toolbar Help button. It does nothing.
        /// </summary>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {

        }

        /// <summary>
        /// Close raises FormClosing, where the toolbar's AllowExit decides whether the form really
        /// closes.
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Grid

        /// <summary>
        /// Skipped during a refresh. Otherwise it copies the current row into the boxes without
        /// entering Edit mode and without the selection warning.
        /// </summary>
        private void extendedGridEXView1_SelectionChanged(object sender, EventArgs e)
        {
            // The flag is false only inside the refresh handler.
            if (!_bRaiseEvent)
                return;

            // The flag is turned off so that an empty selection does not show the warning during a
            // preview.
            _showSelectMarketerMessage = false;
            DoEdit(false);
            _showSelectMarketerMessage = true;
        }

        /// <summary>
        /// Unlike a single click, a double click switches to Edit mode.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            DoEdit(true);
        }

        /// <summary>
        /// Same preview as a selection change, but it is not gated by _bRaiseEvent.
        /// </summary>
        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            _showSelectMarketerMessage = false;
            DoEdit(false);
            _showSelectMarketerMessage = true;
        }

        #endregion

        #region Methods
        /// <summary>
        /// If the toolbar does not yet allow exit, it gets a chance to handle the close. The close
        /// is cancelled unless it then allows exit.
        /// </summary>
        private void ManageMarketerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // RaiseExitEvent is passed the close reason and may change AllowExit.
            if (!toolbar1.AllowExit)
            {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }

            e.Cancel = !toolbar1.AllowExit;
        }

        /// <summary>
        /// Read only by the SelectedRowID getter. Callers turn it off for a preview and back on
        /// afterwards.
        /// </summary>
        private bool _showSelectMarketerMessage = true;

        /// <summary>
        /// Always fills the boxes from the current row when it has an ID. Only with setMode true
        /// does the form switch to Edit. When called from the Edit button with no row, the getter's
        /// warning is shown.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            // The ID text of the current row is parsed. With no row or no ID column the stored ID
            // becomes empty.
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.Table.Columns[MarketerClass.Fields.MarketerID.ToString()] != null)
                SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[MarketerClass.Fields.MarketerID.ToString()].Value.ToString());
            else
                SelectedRowID = Guid.Empty;
            // This read goes through the getter, so with the flag on and no ID the warning shows
            // and nothing else happens.
            if (SelectedRowID != Guid.Empty)
            {
                // Copies the four cells as text. The boxes keep whatever they held before if no
                // row has an ID.
                txtFName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[MarketerClass.Fields.FName.ToString()].Value.ToString();
                txtLName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[MarketerClass.Fields.LName.ToString()].Value.ToString();
                txtPhone.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[MarketerClass.Fields.Phone.ToString()].Value.ToString();
                txtCellPhone.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[MarketerClass.Fields.CellPhone.ToString()].Value.ToString();

                if (setMode)
                {
                    SetMode(ToolbarMode.Edit);
                }
            }
        }

        /// <summary>
        /// Checks only MyTextBoxUserControl boxes, stopping at the first required one that is empty
        /// or only whitespace. With the designer settings, txtLName is the only box with IsForce
        /// set, so last name is the only required field.
        /// </summary>
        private bool AllowSave()
        {
            // Only direct children of pnlControls are checked.
            foreach (Control control in pnlControls.Controls)
            {
                if (control is ValvoTo.UserControls.Engin.MyTextBoxUserControl)
                {
                    var txt = control as ValvoTo.UserControls.Engin.MyTextBoxUserControl;
                    // Trim makes a box of spaces count as empty.
                    if (txt.IsForce && txt.Text.Trim() == string.Empty)
                    {
                        // Marks the offending box before the message appears. Only the first empty
                        // required box is reported.
                        txt.CheckForcing();
                        MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// New and Edit disable the grid so the current row cannot change under an open edit. Edit
        /// does not clear the boxes because DoEdit has already filled them. All other modes clear
        /// the boxes and lock the panel.
        /// </summary>
        private void SetMode(ToolbarMode mode)
        {
            // The mode is stored first, because Save reads toolbar1.Mode to choose Insert or
            // Update.
            toolbar1.Mode = mode;
            bool clear = false;

            switch (mode)
            {
                // New clears the boxes and focuses first name. The grid is locked so the current
                // row stays fixed until Save or Cancel.
                case ToolbarMode.New:
                    clear = true;
                    pnlControls.Enabled = true;
                    txtFName.Focus();

                    toolbar1.EditButtonEnabled = false;
                    extendedGridEXView1.Enabled = false;
                    break;
                // Edit keeps the boxes that DoEdit filled. Clearing them here would save empty
                // values.
                case ToolbarMode.Edit:
                    pnlControls.Enabled = true;
                    txtFName.Focus();

                    extendedGridEXView1.Enabled = false;
                    toolbar1.EditButtonEnabled = false;
                    break;
                // All four modes return the form to browse mode: boxes cleared, panel locked, grid
                // and Edit button enabled.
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

            if (clear)
            {
                // Only text and number boxes are cleared, so lblSupplierName keeps the supplier
                // name.
                foreach (Control control in pnlControls.Controls)
                {
                    // Labels are skipped by this type check.
                    if (control is ValvoTo.UserControls.Engin.MyTextBoxUserControl || control is ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl)
                        control.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Clears the single-instance reference so the next Constructor call builds a new form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Disposes the stored copy and clears the field, so Constructor builds a new form next
            // time.
            if (_manageMarketerFormInstance != null) _manageMarketerFormInstance.Dispose(true);
            _manageMarketerFormInstance = null;
            base.OnClosed(e);
        }
        #endregion

        /// <summary>
        /// Controls created in InitializeComponent and added to pnlControls.
        /// </summary>
        Label lblSupplierName;
        Label label3;
        Label label8;
        ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl txtCellPhone;
        Label label7;
        ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl txtPhone;
        Label label4;
        ValvoTo.UserControls.Engin.MyTextBoxUserControl txtFName;
        Label label2;
        ValvoTo.UserControls.Engin.MyTextBoxUserControl txtLName;
        /// <summary>
        /// Disposes the components container, if one was made, and then lets the base form dispose
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// toolbar1, extendedGridEXView1 and the panels are not declared here, so they come from
        /// the base form; this method sets them up and adds this form's labels and boxes. Tab order
        /// runs first name, phone, last name, cell phone. Only txtLName has IsForce true. The phone
        /// boxes allow no dot and take at most 50 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSupplierName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCellPhone = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPhone = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // toolbar1
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(567, 31);
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // extendedGridEXView1
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(567, 282);
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            this.extendedGridEXView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.extendedGridEXView1_MouseClick);
            // pnlControls
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.txtLName);
            this.pnlControls.Controls.Add(this.label8);
            this.pnlControls.Controls.Add(this.txtCellPhone);
            this.pnlControls.Controls.Add(this.label7);
            this.pnlControls.Controls.Add(this.txtPhone);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.txtFName);
            this.pnlControls.Controls.Add(this.lblSupplierName);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Location = new System.Drawing.Point(53, 2);
            this.pnlControls.Size = new System.Drawing.Size(514, 110);
            // pnlBottom
            this.pnlBottom.Location = new System.Drawing.Point(0, 148);
            this.pnlBottom.Size = new System.Drawing.Size(567, 282);
            // pnlTop
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(567, 114);
            this.pnlTop.TabIndex = 0;
            // splitter
            this.splitter.Location = new System.Drawing.Point(0, 145);
            this.splitter.Size = new System.Drawing.Size(567, 3);
            // lblWall
            this.lblWall.Location = new System.Drawing.Point(7, 9);
            this.lblWall.Size = new System.Drawing.Size(513, 40);
            // lblSupplierName
            this.lblSupplierName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplierName.Location = new System.Drawing.Point(103, 19);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.Size = new System.Drawing.Size(322, 16);
            this.lblSupplierName.TabIndex = 0;
            this.lblSupplierName.Text = "0";
            this.lblSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label3
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(428, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "تامین کننده:";
            // label8
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(177, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "تلفن همراه:";
            // txtCellPhone
            this.txtCellPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCellPhone.AllowDot = false;
            this.txtCellPhone.IsForce = false;
            this.txtCellPhone.IsNumber = true;
            this.txtCellPhone.IsPhone = true;
            this.txtCellPhone.Location = new System.Drawing.Point(21, 67);
            this.txtCellPhone.MaxLength = 50;
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Property = null;
            this.txtCellPhone.RaiseEvent = true;
            this.txtCellPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCellPhone.Size = new System.Drawing.Size(150, 21);
            this.txtCellPhone.TabIndex = 3;
            this.txtCellPhone.Text = "0";
            this.txtCellPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCellPhone.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // label7
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(428, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "تلفن ثابت:";
            // txtPhone
            this.txtPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhone.AllowDot = false;
            this.txtPhone.IsForce = false;
            this.txtPhone.IsNumber = true;
            this.txtPhone.IsPhone = true;
            this.txtPhone.Location = new System.Drawing.Point(272, 67);
            this.txtPhone.MaxLength = 50;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Property = null;
            this.txtPhone.RaiseEvent = true;
            this.txtPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPhone.Size = new System.Drawing.Size(150, 21);
            this.txtPhone.TabIndex = 1;
            this.txtPhone.Text = "0";
            this.txtPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // label4
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(428, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "نام:";
            // txtFName
            this.txtFName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFName.ChangeFocusOnEnter = true;
            this.txtFName.IsEnglishBox = false;
            this.txtFName.IsForce = false;
            this.txtFName.Location = new System.Drawing.Point(272, 41);
            this.txtFName.MaxLength = 50;
            this.txtFName.Name = "txtFName";
            this.txtFName.Property = null;
            this.txtFName.Size = new System.Drawing.Size(150, 21);
            this.txtFName.TabIndex = 0;
            // label2
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(177, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "نام خانوادگی:";
            // txtLName
            this.txtLName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLName.ChangeFocusOnEnter = true;
            this.txtLName.IsEnglishBox = false;
            this.txtLName.IsForce = true;
            this.txtLName.Location = new System.Drawing.Point(21, 41);
            this.txtLName.MaxLength = 50;
            this.txtLName.Name = "txtLName";
            this.txtLName.Property = null;
            this.txtLName.Size = new System.Drawing.Size(150, 21);
            this.txtLName.TabIndex = 2;
            // ManageMarketerForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 430);
            this.Name = "ManageMarketerForm";
            this.Text = "مدیریت بازاریاب ها";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageMarketerForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageMarketerForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
