/*
 * Maintains discount cards on one Windows Forms screen: a grid lists the cards from
 * CSClass.GetAllCart, and a panel holds the name, code, percentage and rial inputs for the card
 * being added or edited. Toolbar events drive everything through SetMode, which switches between
 * browsing (grid on, panel locked) and editing (grid locked, panel open). Load and every data
 * change go through RefreshGrid, which reloads the grid, shows three columns and ends in Cancel
 * mode. Save checks permission, validates with AllowSave, folds the two discount boxes into one
 * value and reads the toolbar mode to choose between Update and Insert. The two discount boxes
 * zero each other through their change handlers, so at most one of them should be nonzero.
 */
namespace ValvoTo.Forms.DiscountTables
{
    using Classes.CS;
    using Classes.Global;
    using Forms.Global;
    using Janus.Windows.GridEX;
    using MyMessageBoxNamespace;
    using System;
    using System.Windows.Forms;
    using UserControls.Engin;
    using UserControls.Global;

    /// <summary>
    /// This form lists, adds, edits and deletes discount cards through CSClass, with a single
    /// discount value per card.
    /// </summary>
    public class DiscountCartsForm : ForInheritForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private MyTextBoxUserControl txtCartName;
        /// <summary>
        /// Bound to the table from CSClass.GetAllCart; SelectedID reads the current row's CSID cell
        /// from this grid.
        /// </summary>
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private ToolbarUserControl toolbarUserControl1;
        /// <summary>
        /// Holds every input control, so enabling or disabling this panel in SetMode locks or opens
        /// all inputs at once.
        /// </summary>
        private System.Windows.Forms.Panel pnlControls;
        private MyNumberEditBoxUserControl nebCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private MyNumericUpDownUserControl nudDiscount;
        private System.Windows.Forms.Label label6;
        private MyNumberEditBoxUserControl nebRial;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// The edit, delete and save handlers all read this property, so they share one definition
        /// of "a row is selected".
        /// </summary>
        public Guid SelectedID
        {
            get
            {
                // Each link is checked because the grid may have no data source, no current row or
                // no CSID column. Guid.Empty is returned in those cases, and callers treat it as
                // "nothing selected".
                if (extendedGridEXView1.MainGridEX.RootTable != null && extendedGridEXView1.CurrentRow != null && extendedGridEXView1.MainGridEX.RootTable.Columns["CSID"] != null && extendedGridEXView1.CurrentRow.Cells[CSClass.Fields.CSID.ToString()].Value is Guid)
                    return (Guid)extendedGridEXView1.CurrentRow.Cells[CSClass.Fields.CSID.ToString()].Value;

                return Guid.Empty;
            }
        }

        /// <summary>
        /// No data is loaded here; the grid is filled later by the Load handler.
        /// </summary>
        public DiscountCartsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// RefreshGrid ends in Cancel mode, so the form opens with the grid usable and the input
        /// panel locked.
        /// </summary>
        private void DiscountCartsForm_Load(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// SetMode clears the inputs and sets the percentage to 1, so a new card starts at a 1%
        /// discount.
        /// </summary>
        private void toolbarUserControl1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }

        private void toolbarUserControl1_EditButtonClick(object obj, EventArgs e)
        {
            // The grid is still enabled at this point, so CurrentRow is the same row whose CSID
            // SelectedID just returned.
            if (SelectedID != Guid.Empty)
            {
                txtCartName.Text = extendedGridEXView1.CurrentRow.Cells[CSClass.Fields.LName.ToString()].Value.ToString();
                nebCode.Text = extendedGridEXView1.CurrentRow.Cells[CSClass.Fields.CSCode.ToString()].Value.ToString();

                decimal rDiscount;
                // If the cell text does not parse, rDiscount stays 0 and loads as a 0% discount.
                decimal.TryParse(extendedGridEXView1.CurrentRow.Cells[CSClass.Fields.CartDiscount.ToString()].Value.ToString(), out rDiscount);
                // One stored CartDiscount value carries both kinds of discount, split by size: 100
                // or less goes to the percent box, anything above to the rial box. For example,
                // 12.5 loads as 12.5% and 20000 loads as 20000 rials.
                if (rDiscount <= 100)
                    nudDiscount.Value = rDiscount;
                else
                    nebRial.Value = rDiscount;

                // Edit mode disables the grid, so the row cannot change before Save reads
                // SelectedID again.
                SetMode(ToolbarMode.Edit);
            }
            else
                MyMessageBox.Show("لطفا رکورد مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
        }

        /// <summary>
        /// SelectedID is read once into Id, so the confirmation and the delete both act on the same
        /// row.
        /// </summary>
        private void toolbarUserControl1_DeleteButtonClick(object obj, EventArgs e)
        {
            var Id = SelectedID;
            if (Id != Guid.Empty)
            {
                // The default button is No, so pressing Enter does not delete the record.
                if (MyMessageBox.Show("از حذف این رکورد اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
                    return;

                CSClass.Delete(Id, true);

                RefreshGrid();
                // Delete behaves like Cancel in SetMode; only the toolbar mode differs. It is set
                // after RefreshGrid because the refresh itself ends in Cancel.
                SetMode(ToolbarMode.Delete);
            }
            else
                MyMessageBox.Show("لطفا رکورد مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
        }

        private void toolbarUserControl1_SaveButtonClick(object obj, EventArgs e)
        {
            // Both insert and update check the same AllowUpdate right, and they check it before
            // any input validation.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CartDiscount, UserAllowsEnum.AllowUpdate, "کارت تخفیف"))
                return;

            // AllowSave shows its own warning and moves focus, so a false result only needs to
            // stop the save here.
            if (AllowSave())
            {
                MethodReturn mResult = new MethodReturn();
                // Only one of the two boxes should be nonzero, because each box's change handler
                // zeroes the other. A positive rial amount therefore wins over the percentage.
                decimal rDiscount = nudDiscount.Value;
                // For example, 7.5 in the percent box with 0 rials saves 7.5, and 20000 rials with
                // 0 percent saves 20000, which the edit handler reads back as rials because it is
                // above 100.
                if (nebRial.Value > 0)
                    rDiscount = nebRial.Value;


                Guid gID = Guid.Empty;
                // The toolbar mode is the only record of whether the panel holds a new or an
                // existing card; any mode other than Edit inserts.
                if (toolbarUserControl1.Mode == ToolbarMode.Edit)
                {
                    // The grid is disabled in Edit mode, so the current row is still the one
                    // loaded by the edit handler. Empty here means the selection was lost.
                    gID = SelectedID;

                    if (gID == Guid.Empty)
                    {
                        MyMessageBox.Show("لطفا رکورد مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
                        return;
                    }

                    // Only the code, a default string from settings, the card name, DateTime.Now
                    // and rDiscount vary between calls; every other argument is a fixed empty
                    // string, zero or flag. The explicit decimal-to-long cast of nebCode.Value
                    // throws OverflowException if the code is outside the long range.
                    mResult = CSClass.Update(gID, (long)nebCode.Value, Properties.MyStrings.Default.Legalperson, "", txtCartName.Text, "", "", "", "", "", "", "", "", "", DateTime.Now, "", 0, 0, true, false, false, true, 0, 0, "", "", "", "", "", "", false, false, true, false, rDiscount, string.Empty, string.Empty, string.Empty);
                }
                else
                    mResult = CSClass.Insert(Guid.Empty, (long)nebCode.Value, Properties.MyStrings.Default.Legalperson, "", txtCartName.Text, "", "", "", "", "", "", "", "", "", DateTime.Now, "", 0, 0, true, false, false, true, 0, 0, "", "", "", "", "", "", Guid.Empty, false, false, false, true, rDiscount, string.Empty, string.Empty, string.Empty);

                // On failure the mode and inputs are left unchanged, so the user can correct the
                // entry and save again.
                if (mResult.WorkProperly)
                {
                    RefreshGrid();
                    // Saved re-enables the grid, then New locks it again and clears the inputs.
                    // The form ends ready for the next card rather than idle.
                    SetMode(ToolbarMode.Saved);
                    SetMode(ToolbarMode.New);
                }
                else
                    MyMessageBox.Show(mResult.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// RefreshGrid also sets Cancel mode, so refreshing discards any half-entered card.
        /// </summary>
        private void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e)
        {
            RefreshGrid();
        }

        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // A double-click goes through the toolbar's edit event, so it follows the same path as
            // the Edit button.
            toolbarUserControl1.RaiseEditEvent();
        }

        /// <summary>
        /// GetAllCart is called on every refresh, so the grid always shows the stored rows rather
        /// than local edits.
        /// </summary>
        private void RefreshGrid()
        {
            var dtMain = CSClass.GetAllCart();

            extendedGridEXView1.SetDataSource(dtMain, true);
            // The printer is reapplied from the global setting on each refresh, after the new data
            // source is set.
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

            if (extendedGridEXView1.MainGridEX.RootTable != null)
            {
                // Every column starts hidden, so only the three columns configured below are
                // shown. Integer columns are centred in case they are shown later.
                foreach (GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    if (col.Type == typeof(long) || col.Type == typeof(int))
                        col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;

                    col.Visible = false;
                }

                // The position counter only advances for columns that exist, so the visible
                // columns stay contiguous even if one is missing.
                int Position = 0;

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.LName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.LName.ToString()].Caption = "نام کارت";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.LName.ToString()].Position = Position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.LName.ToString()].Visible = true;
                    Position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.CSCode.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.CSCode.ToString()].Caption = "کد";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.CSCode.ToString()].Caption = "کد";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.CSCode.ToString()].Position = Position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.CSCode.ToString()].Visible = true;
                    Position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.CartDiscount.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.CartDiscount.ToString()].Caption = "تخفیف (درصد/ریال)";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.CartDiscount.ToString()].Position = Position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.CartDiscount.ToString()].Visible = true;
                    Position++;
                }

                // Auto-resize is turned off so the widths come from AutoSizeColumns, measured over
                // the displayed cells and headers of the visible columns.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
            }


            // Every refresh ends in Cancel mode. Callers that need another mode, such as Delete or
            // Saved, must set it after calling RefreshGrid.
            SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, so only one warning is shown per
        /// save attempt.
        /// </summary>
        private bool AllowSave()
        {
            // Trimming makes a name made only of spaces count as empty.
            if (txtCartName.Text.Trim() == string.Empty)
            {
                MyMessageBox.Show("لطفا نام کارت را وارد نمایید", "", MyMessageBoxIcon.Warning);
                txtCartName.Focus();
                return false;
            }

            // nebCode starts at "0", so a zero value means no code was entered.
            if (nebCode.Value == 0)
            {
                MyMessageBox.Show("لطفا کد کارت را وارد نمایید", "", MyMessageBoxIcon.Warning);
                nebCode.Focus();
                return false;
            }

            // A card needs either a nonzero percentage or a nonzero rial amount.
            if (nudDiscount.Value == 0 && nebRial.Value == 0)
            {
                MyMessageBox.Show("لطفا مقدار تخفیف را وارد نمایید", "", MyMessageBoxIcon.Warning);
                nebCode.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// New and Edit lock the grid and open the input panel. Saved, Delete and Cancel do the
        /// reverse. New, Saved, Delete and Cancel also clear the name and code and set the
        /// percentage to 1. Other modes only change the toolbar mode.
        /// </summary>
        private void SetMode(ValvoTo.ToolbarMode mode)
        {
            // isNew marks the modes that also reset the inputs, which are every listed mode except
            // Edit.
            bool isNew = false;
            // The toolbar mode is set before the switch, so Save can read it even for modes the
            // switch does not handle.
            toolbarUserControl1.Mode = mode;
            switch (mode)
            {
                case ToolbarMode.New:
                    isNew = true;
                    extendedGridEXView1.Enabled = false;
                    pnlControls.Enabled = true;
                    break;
                case ToolbarMode.Edit:
                    extendedGridEXView1.Enabled = false;
                    pnlControls.Enabled = true;
                    break;
                case ToolbarMode.Saved:
                case ToolbarMode.Delete:
                case ToolbarMode.Cancel:
                    isNew = true;
                    extendedGridEXView1.Enabled = true;
                    pnlControls.Enabled = false;
                    break;
            }
            if (isNew)
            {
                txtCartName.Text = nebCode.Text = string.Empty;
                // Setting the percentage to 1 raises nudDiscount_ValueChanged when the value
                // changes, and that handler sets the rial box to 0.
                nudDiscount.Value = 1;
            }

            // Focus goes to the name box after every mode change, even when the panel has just
            // been disabled.
            txtCartName.Focus();
        }

        /// <summary>
        /// Each time the form is activated, focus returns to the name box, the first input.
        /// </summary>
        private void DiscountCartsForm_Activated(object sender, EventArgs e)
        {
            txtCartName.Focus();
        }

        private void nudDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the percentage box saves through the toolbar's save event.
            if (e.KeyChar == '\r')
                toolbarUserControl1.RaiseSaveEvent();
        }

        /// <summary>
        /// Cancel resets the inputs through SetMode and returns the form to browsing, discarding
        /// unsaved changes.
        /// </summary>
        private void toolbarUserControl1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// Entering a percentage clears the rial box. Setting the rial box to 0 does not bounce
        /// back here, because its handler only acts on values above 0.
        /// </summary>
        private void nudDiscount_ValueChanged(object sender, EventArgs e)
        {
            if (nudDiscount.Value > 0)
                nebRial.Value = 0;
        }

        /// <summary>
        /// This mirrors nudDiscount_ValueChanged: a positive rial amount clears the percentage.
        /// </summary>
        private void nebRial_TextChanged(object sender, EventArgs e)
        {
            if (nebRial.Value > 0)
                nudDiscount.Value = 0;
        }

        /// <summary>
        /// components is only disposed when disposing is true and the container was created; the
        /// base class then releases the form.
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
        /// Wires the toolbar, grid double-click, discount box, Load and Activated events to the
        /// handlers above; without these subscriptions none of the handlers would run. KeyPreview
        /// is turned on so the form sees key presses before its controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountCartsForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCartName = new MyTextBoxUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.toolbarUserControl1 = new ToolbarUserControl();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.nebRial = new MyNumberEditBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudDiscount = new MyNumericUpDownUserControl();
            this.nebCode = new MyNumberEditBoxUserControl();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiscount)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(560, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "نام کارت:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(560, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "کد:";
            // 
            // txtCartName
            // 
            this.txtCartName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCartName.ChangeFocusOnEnter = true;
            this.txtCartName.IsEnglishBox = false;
            this.txtCartName.IsForce = true;
            this.txtCartName.Location = new System.Drawing.Point(212, 8);
            this.txtCartName.Name = "txtCartName";
            this.txtCartName.Property = null;
            this.txtCartName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCartName.Size = new System.Drawing.Size(342, 24);
            this.txtCartName.TabIndex = 0;
            this.txtCartName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 187);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(664, 271);
            this.extendedGridEXView1.TabIndex = 3;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // toolbarUserControl1
            // 
            this.toolbarUserControl1.AllowExit = false;
            this.toolbarUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbarUserControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbarUserControl1.BackgroundImage")));
            this.toolbarUserControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbarUserControl1.CancelButtonEnabled = false;
            this.toolbarUserControl1.CancelButtonVisible = true;
            this.toolbarUserControl1.DeleteButtonEnabled = true;
            this.toolbarUserControl1.DeleteButtonVisible = true;
            this.toolbarUserControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarUserControl1.EditButtonEnabled = true;
            this.toolbarUserControl1.EditButtonVisible = true;
            this.toolbarUserControl1.ExitButtonVisible = true;
            this.toolbarUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbarUserControl1.FullScreenButtonVisible = true;
            this.toolbarUserControl1.HelpButtonVisible = true;
            this.toolbarUserControl1.Location = new System.Drawing.Point(0, 0);
            this.toolbarUserControl1.Mode = ToolbarMode.None;
            this.toolbarUserControl1.Name = "toolbarUserControl1";
            this.toolbarUserControl1.NewButtonEnabled = true;
            this.toolbarUserControl1.NewButtonVisible = true;
            this.toolbarUserControl1.PrintButtonVisible = false;
            this.toolbarUserControl1.PrintToolTipText = "چاپ";
            this.toolbarUserControl1.RaiseLoadEvent = true;
            this.toolbarUserControl1.RefreshButtonEnabled = true;
            this.toolbarUserControl1.RefreshButtonVisible = true;
            this.toolbarUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbarUserControl1.SaveAndPrintButtonEnabled = true;
            this.toolbarUserControl1.SaveAndPrintButtonVisible = false;
            this.toolbarUserControl1.SaveButtonEnabled = true;
            this.toolbarUserControl1.SaveButtonVisible = true;
            this.toolbarUserControl1.SearchButtonVisible = false;
            this.toolbarUserControl1.SettingsButtonVisible = false;
            this.toolbarUserControl1.ShortCutButtonVisible = true;
            this.toolbarUserControl1.ShowPanelButtonVisible = false;
            this.toolbarUserControl1.Size = new System.Drawing.Size(664, 37);
            this.toolbarUserControl1.TabIndex = 0;
            this.toolbarUserControl1.NewButtonClick += new NewEventHandler(this.toolbarUserControl1_NewButtonClick);
            this.toolbarUserControl1.EditButtonClick += new EditEventHandler(this.toolbarUserControl1_EditButtonClick);
            this.toolbarUserControl1.CancelButtonClick += new CancelEventHandler(this.toolbarUserControl1_CancelButtonClick);
            this.toolbarUserControl1.DeleteButtonClick += new DeleteEventHandler(this.toolbarUserControl1_DeleteButtonClick);
            this.toolbarUserControl1.SaveButtonClick += new SaveEventHandler(this.toolbarUserControl1_SaveButtonClick);
            this.toolbarUserControl1.RefreshButtonClick += new RefreshEventHandler(this.toolbarUserControl1_RefreshButtonClick);
            this.toolbarUserControl1.ExitButtonClick += new ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.label6);
            this.pnlControls.Controls.Add(this.nebRial);
            this.pnlControls.Controls.Add(this.label5);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.nudDiscount);
            this.pnlControls.Controls.Add(this.nebCode);
            this.pnlControls.Controls.Add(this.txtCartName);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlControls.Location = new System.Drawing.Point(0, 37);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(664, 150);
            this.pnlControls.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(176, 114);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 17);
            this.label6.TabIndex = 9;
            this.label6.Text = "ریال";
            // 
            // nebRial
            // 
            this.nebRial.AllowDot = false;
            this.nebRial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebRial.IsForce = false;
            this.nebRial.IsNumber = true;
            this.nebRial.IsPhone = false;
            this.nebRial.Location = new System.Drawing.Point(212, 111);
            this.nebRial.MaxLength = 30;
            this.nebRial.Name = "nebRial";
            this.nebRial.Property = null;
            this.nebRial.RaiseEvent = true;
            this.nebRial.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nebRial.Size = new System.Drawing.Size(342, 24);
            this.nebRial.TabIndex = 8;
            this.nebRial.Text = "0";
            this.nebRial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebRial.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebRial.TextChanged += new System.EventHandler(this.nebRial_TextChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(560, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "تخفیف (ریال) :";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(187, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "%";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(560, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "تخفیف (درصد):";
            // 
            // nudDiscount
            // 
            this.nudDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDiscount.DecimalPlaces = 1;
            this.nudDiscount.Location = new System.Drawing.Point(212, 78);
            this.nudDiscount.Name = "nudDiscount";
            this.nudDiscount.Size = new System.Drawing.Size(342, 24);
            this.nudDiscount.TabIndex = 2;
            this.nudDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudDiscount.ThousandsSeparator = true;
            this.nudDiscount.ValueChanged += new System.EventHandler(this.nudDiscount_ValueChanged);
            this.nudDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudDiscount_KeyPress);
            // 
            // nebCode
            // 
            this.nebCode.AllowDot = false;
            this.nebCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCode.IsForce = true;
            this.nebCode.IsNumber = true;
            this.nebCode.IsPhone = false;
            this.nebCode.Location = new System.Drawing.Point(212, 43);
            this.nebCode.MaxLength = 30;
            this.nebCode.Name = "nebCode";
            this.nebCode.Property = null;
            this.nebCode.RaiseEvent = true;
            this.nebCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nebCode.Size = new System.Drawing.Size(342, 24);
            this.nebCode.TabIndex = 1;
            this.nebCode.Text = "0";
            this.nebCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebCode.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // DiscountCartsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 458);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.toolbarUserControl1);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "DiscountCartsForm";
            this.Text = "ثبت مشخصات کارت های تخفیف";
            this.Activated += new System.EventHandler(this.DiscountCartsForm_Activated);
            this.Load += new System.EventHandler(this.DiscountCartsForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiscount)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
