/*
 * Lists revenue records in a grid and lets the user add, edit and delete them through a small
 * panel holding a name box and a profit-and-loss checkbox. Each toolbar button leads to SetMode,
 * which enables or locks the panel and the grid and clears the editors in the None, Cancel,
 * Delete, Saved and New modes. The refresh handler reloads the grid from
 * RevenueClass.GetAllRevenue and always ends in None mode, and loading, saving and deleting all
 * ask the toolbar to raise its refresh event. Grid clicks and selection changes copy the current
 * row into the editors through DoEdit, while two flags mute the selection handler during a reload
 * and the empty-selection message during these passive loads. One open instance is kept in a
 * static field, handed out by Constructor and cleared when the form closes.
 */
using ValvoTo.Classes.DebtorCreditorNotic;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.DebtorCreditorNotic
{
    public class ManageRevenueForm : Global.BaseInfoForInheritForm
    {
        #region ----------------------------------------- Fields -------------------------------------------------------

        /// <summary>
        /// Holds the one open form; Constructor reuses it, and OnClosed sets it back to null so the
        /// next call builds a fresh form.
        /// </summary>
        private static ManageRevenueForm _manageRevenueFormInstance;

        private Guid _selectedRowID; 
        /// <summary>
        /// Reading this property while it holds Guid.Empty pops the select-an-item message unless
        /// _showSelectRevenueMessage is false, so every read inside a condition can show it;
        /// handlers that only load data lower the flag first.
        /// </summary>
        private Guid SelectedRowID
        {
            get
            {
                //سلکت کردن یکدونه ازسطر درامد درداخل لیست
                if (_selectedRowID == Guid.Empty && _showSelectRevenueMessage)
                {
                    MyMessageBox.Show("لطفا ابتدا آیتم مورد نظر را انتخاب نمایید", "آیتم نامشخص است",
                                      MyMessageBoxIcon.Info);
                }
                return _selectedRowID;
            }
            set
            {
                _selectedRowID = value;
            }
        }

        /// <summary>
        /// Lowered around the grid click and selection handlers so that clicking where no row with
        /// an ID is current loads nothing and shows no warning.
        /// </summary>
        private bool _showSelectRevenueMessage = true;
        /// <summary>
        /// Set to false while the grid is reloaded so selection changes caused by the new data
        /// source do not copy rows into the editors.
        /// </summary>
        private bool _bRaiseEvent = true;

        private Label label1;
        private UserControls.Engin.MyTextBoxUserControl txtRevenueName;
        private System.ComponentModel.IContainer components;
        private Label lblNotPermissionForUsers;
        private UserControls.Engin.MyCheckedBoxUserControl chkCalculateInProfitAndLoss;

        #endregion ------------------------------------- End Of Fields --------------------------------------------------
        #region ----------------------------------- Constructor -------------------------------------------------------

        public ManageRevenueForm()
        {
            InitializeComponent();
            // Hidden here because the designer code turns the print button on.
            toolbar1.PrintButtonVisible = false;

            // نمایش دکمه های سمت چپ بعد از هر مرتبه ردیف عوض کردن درداخل لیست
            extendedGridEXView1.MainGridEX.SelectionChanged += extendedGridEXView1_SelectionChanged;
            // Both handlers only load the row into the editors; RowDoubleClick, wired in the
            // designer code, also switches to Edit mode.
            extendedGridEXView1.MainGridEX.MouseClick += extendedGridEXView1_MouseClick;
        }

        /// <summary>
        /// Returns the open instance after bringing it forward with Activate, or creates one; the
        /// method does not call Show itself.
        /// </summary>
        public static ManageRevenueForm Constructor(bool showchkCalculateInProfitAndLoss)
        {

            if (_manageRevenueFormInstance == null)
            {
                _manageRevenueFormInstance = new ManageRevenueForm();
            }
            else
            {
                _manageRevenueFormInstance.Activate();
            }

            return _manageRevenueFormInstance;
        }

        #endregion --------------------------------- End Of Constructor ---------------------------------------------
        #region ----------------------------------- Events ------------------------------------------------------------

        private void ManageRevenueForm_Load(object sender, EventArgs e)
        {
            // Loads the list on first display by asking the toolbar to raise its refresh event.
            toolbar1.RaiseRefreshEvent();
        }

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            _bRaiseEvent = false;

            // Without Select permission the grid is hidden and the full-size notice label takes
            // its place.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.Revenue).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;

                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                extendedGridEXView1.SetDataSource(RevenueClass.GetAllRevenue(), true);

                // The column layout below is applied only while LayoutIsSet is false and the grid
                // has a root table.
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (Janus.Windows.GridEX.GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Whole-number columns get thousands separators and far alignment, e.g.
                        // 1234567 shows as 1,234,567, and with this pattern a 0 shows as empty
                        // text; every column is then hidden and only the two below are shown
                        // again.
                        if (col.Type == typeof(long) || col.Type == typeof(int))
                        {
                            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseStringFormat;
                            col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            col.FormatString = "{0:#,#}";
                        }

                        col.Visible = false;
                    }

                    // position counts the columns shown so far, so if the RevenueName column is
                    // absent the profit-and-loss column takes position 0.
                    int position = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[
                        RevenueClass.Fields.RevenueName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[
                            RevenueClass.Fields.RevenueName.ToString()].Caption = "عنوان درامد";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[
                            RevenueClass.Fields.RevenueName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[
                            RevenueClass.Fields.RevenueName.ToString()].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[
                        RevenueClass.Fields.CalCulateInProfitAndLoss.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[
                            RevenueClass.Fields.CalCulateInProfitAndLoss.ToString()].Caption = "در سود و زیان محاسبه شود";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[
                            RevenueClass.Fields.CalCulateInProfitAndLoss.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[
                            RevenueClass.Fields.CalCulateInProfitAndLoss.ToString()].Visible = true;
                        position++;
                    }
                    // Widths are fitted once to the displayed cells and headers instead of
                    // stretching to the grid width.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();
                }

            }
            else
            {
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }

            _bRaiseEvent = true;

            // Ending in None mode clears the editors and locks the panel after every reload,
            // including those requested by save and delete.
            SetMode(ToolbarMode.None);
        }

        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // The ID is taken only when a current row exists and its table has an ID column;
            // otherwise it is Guid.Empty, and the read in the next check shows the select-an-item
            // message.
            SelectedRowID = extendedGridEXView1.CurrentRow?.Table.Columns[RevenueClass.Fields.ID.ToString()] != null ? new Guid(extendedGridEXView1.CurrentRow.Cells[RevenueClass.Fields.ID.ToString()].Value.ToString()) : Guid.Empty;

            if (SelectedRowID != Guid.Empty)
            {
                //قبل حذف از کاربر سوال میشود
                if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("درامد"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Alert) == DialogResult.Yes)
                {
                    var result = RevenueClass.Delete(SelectedRowID);
                    if (result.WorkProperly)
                    {
                        // Delete mode clears the editors before the reload, and the ID is reset so
                        // a later delete has to pick a row again.
                        SetMode(ToolbarMode.Delete);
                        toolbar1.RaiseRefreshEvent();

                        SelectedRowID = Guid.Empty;
                    }
                    else
                    {
                        // The message from RevenueClass is shown when there is one; otherwise a
                        // generic text from MyStrings is used.
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            MyMessageBox.Show(result.Message, "خطا",
                                              MyMessageBoxIcon.Error);
                        }
                        else
                        {
                            MyMessageBox.Show(Properties.MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            DoEdit(true);
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // AllowSave only rejects an empty name, so a name of spaces reaches Insert or Update.
            if (AllowSave())
            {
                var result = new MethodReturn();
                //عمل اینزرت یا اپدیت را انجام می دهد
                if (toolbar1.Mode == ToolbarMode.New)
                {
                    result = RevenueClass.Insert(txtRevenueName.Text, chkCalculateInProfitAndLoss.Checked);
                }
                // In Edit mode an empty ID shows the select message here, skips Update and leaves
                // result as the newly built MethodReturn.
                if (toolbar1.Mode == ToolbarMode.Edit && SelectedRowID != Guid.Empty)
                {
                    result = RevenueClass.Update(SelectedRowID, txtRevenueName.Text, chkCalculateInProfitAndLoss.Checked);
                }

                if (result.WorkProperly)
                {
                    toolbar1.RaiseRefreshEvent();
                    try
                    {
                        // After the reload the grid is scanned for the row whose ID equals
                        // result.InsertedRowID and the cursor moves there; any exception during
                        // the scan, such as a failed cast of the cell value, is ignored so the
                        // save still finishes.
                        for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            if ((Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[RevenueClass.Fields.ID.ToString()].Value == result.InsertedRowID)
                            {
                                extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch { }
                    // Saved mode runs after the move, so the editors end up cleared even if the
                    // move loaded the row into them.
                    SetMode(ToolbarMode.Saved);
                    return;
                }
                if (!string.IsNullOrEmpty(result.Message))
                {
                    MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                }
                else
                {
                    MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            // A click loads the row without entering Edit mode and without the empty-selection
            // warning.
            _showSelectRevenueMessage = false;
            DoEdit(false);
            _showSelectRevenueMessage = true;
        }

        private void extendedGridEXView1_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while a reload is running.
            if (!_bRaiseEvent) return;
            _showSelectRevenueMessage = false;
            DoEdit(false);
            _showSelectRevenueMessage = true;
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            DoEdit(true);
        }

        #endregion --------------------------------- End Of Events --------------------------------------------------
        #region ------------------------------ Private Methods ---------------------------------------------------
        #region --------------------------------- Textbox Events ----------------------------------------------

        private void txtRevenueName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter in the name box acts as the save button.
                toolbar1.RaiseSaveEvent();
            }
        }

        #endregion ------------------ End Of Textbox Events -----------------------------------------
        private void ManageRevenueForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the toolbar does not yet allow exit it is handed the close reason through its
            // exit event, and the close is cancelled if AllowExit is still false afterwards.
            if (!toolbar1.AllowExit)
            {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }
            e.Cancel = !toolbar1.AllowExit;
        }
        /// <summary>
        /// Copies the current row's name and profit-and-loss flag into the editors, and with
        /// setMode true also enters Edit mode; nothing changes when no row with an ID is current.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            SelectedRowID = extendedGridEXView1.CurrentRow?.Table.Columns[RevenueClass.Fields.ID.ToString()] != null ? new Guid(extendedGridEXView1.CurrentRow.Cells[RevenueClass.Fields.ID.ToString()].Value.ToString()) : Guid.Empty;
            if (SelectedRowID != Guid.Empty)
            {
                txtRevenueName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[RevenueClass.Fields.RevenueName.ToString()].Value.ToString();

                // A flag cell whose text does not parse as a boolean leaves bol false, so the box
                // ends up unchecked.
                bool.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[RevenueClass.Fields.CalCulateInProfitAndLoss.ToString()].Value.ToString(), out bool bol);
                chkCalculateInProfitAndLoss.Checked = bol;

                if (setMode)
                {
                    SetMode(ToolbarMode.Edit);
                }
            }
        }

        private bool AllowSave()
        {
            if (txtRevenueName.Text == string.Empty)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The None, Cancel, Delete and Saved modes lock the panel and unlock the grid; New and
        /// Edit do the opposite, so selection changes cannot overwrite the editors while the user
        /// types.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            toolbar1.Mode = toolbarMode;

            var clean = false;
            switch (toolbarMode)
            {
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    clean = true;
                    pnlControls.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    extendedGridEXView1.Enabled = true;
                    break;

                case ToolbarMode.New:
                    clean = true;
                    pnlControls.Enabled = true;
                    txtRevenueName.Focus();
                    toolbar1.EditButtonEnabled = false;
                    extendedGridEXView1.Enabled = false;
                    // Only New sets the name box enabled explicitly.
                    txtRevenueName.Enabled = true;
                    break;

                // Edit does not clean up, so the values loaded by DoEdit stay in the editors.
                case ToolbarMode.Edit:
                    pnlControls.Enabled = true;
                    txtRevenueName.Focus();
                    extendedGridEXView1.Enabled = false;
                    toolbar1.EditButtonEnabled = false;
                    break;

            }

            // Clean-up sets the checkbox back to checked, as in the designer code, and empties
            // every text box and number box placed directly in pnlControls.
            if (clean)
            {
                chkCalculateInProfitAndLoss.Checked = true;
                foreach (Control ctrl in pnlControls.Controls)
                {
                    if (ctrl is UserControls.Engin.MyTextBoxUserControl
                        || ctrl is UserControls.Engin.MyNumberEditBoxUserControl)
                    {
                        ctrl.Text = string.Empty;
                    }
                }
            }

        }
        #endregion ------------------------------ End Of Private Methods ---------------------------------------

        #region --------------------------------------- Overrides ---------------------------------------------

        /// <summary>
        /// Clearing the static reference here lets Constructor create a new form after this one
        /// closes.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            //چون ریموو از ایونت ها ممنوع است مجبوریم داستور فرم مانی نود را اینجا فراخوانی کنیم
            if (_manageRevenueFormInstance != null)
            {
                _manageRevenueFormInstance.Dispose(true);
            }
            _manageRevenueFormInstance = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Releases the designer components container before the base form disposes of the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion ------------------------------- End Of Overrides --------------------------------------------

        #region ---------------------------------- Component Designer code ----------------------------------

        /// <summary>
        /// Builds the panel controls and wires the toolbar, row double-click, key, load and closing
        /// handlers; toolbar1, the grid, the panels, splitter and lblWall are not declared in this
        /// class and are only adjusted here, and the grid is given child index 0 last so it lies in
        /// front of the notice label.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            txtRevenueName = new UserControls.Engin.MyTextBoxUserControl();
            lblNotPermissionForUsers = new System.Windows.Forms.Label();
            chkCalculateInProfitAndLoss = new UserControls.Engin.MyCheckedBoxUserControl();
            pnlControls.SuspendLayout();
            pnlBottom.SuspendLayout();
            pnlTop.SuspendLayout();
            SuspendLayout();
            // 
            // toolbar1
            // 
            toolbar1.CancelButtonVisible = true;
            toolbar1.DeleteButtonVisible = true;
            toolbar1.EditButtonVisible = true;
            toolbar1.ExitButtonVisible = true;
            toolbar1.FullScreenButtonVisible = true;
            toolbar1.HelpButtonVisible = true;
            toolbar1.NewButtonVisible = true;
            toolbar1.PrintButtonVisible = true;
            toolbar1.RefreshButtonVisible = true;
            toolbar1.SaveButtonVisible = true;
            toolbar1.ShortCutButtonVisible = true;
            toolbar1.Size = new Size(620, 37);
            toolbar1.EditButtonClick += toolbar1_EditButtonClick;
            toolbar1.CancelButtonClick += toolbar1_CancelButtonClick;
            toolbar1.DeleteButtonClick += toolbar1_DeleteButtonClick;
            toolbar1.ExitButtonClick += toolbar1_ExitButtonClick;
            toolbar1.HelpButtonClick += toolbar1_HelpButtonClick;
            toolbar1.NewButtonClick += toolbar1_NewButtonClick;
            toolbar1.RefreshButtonClick += toolbar1_RefreshButtonClick;
            toolbar1.SaveButtonClick += toolbar1_SaveButtonClick;
            // 
            // extendedGridEXView1
            // 
            extendedGridEXView1.ShowCommandBar = true;
            extendedGridEXView1.Size = new Size(620, 321);
            extendedGridEXView1.RowDoubleClick += extendedGridEXView1_RowDoubleClick;
            // 
            // pnlControls
            // 
            pnlControls.Controls.Add(chkCalculateInProfitAndLoss);
            pnlControls.Controls.Add(label1);
            pnlControls.Controls.Add(txtRevenueName);
            pnlControls.Location = new Point(357, 2);
            pnlControls.Size = new Size(263, 65);
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(lblNotPermissionForUsers);
            pnlBottom.Location = new Point(0, 109);
            pnlBottom.Size = new Size(620, 321);
            pnlBottom.Controls.SetChildIndex(lblNotPermissionForUsers, 0);
            pnlBottom.Controls.SetChildIndex(extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            pnlTop.Size = new Size(620, 69);
            // 
            // splitter
            // 
            splitter.Location = new Point(0, 106);
            splitter.Size = new Size(620, 3);
            // 
            // lblWall
            // 
            lblWall.Location = new Point(12, 6);
            lblWall.Size = new Size(434, 40);
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new Point(212, 17);
            label1.Name = "label1";
            label1.Size = new Size(35, 13);
            label1.TabIndex = 3;
            label1.Text = "درامد:";
            // 
            // txtRevenueName
            // 
            txtRevenueName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtRevenueName.IsEnglishBox = false;
            txtRevenueName.IsForce = true;
            txtRevenueName.Location = new Point(56, 14);
            txtRevenueName.Name = "txtRevenueName";
            txtRevenueName.Property = null;
            txtRevenueName.Size = new Size(150, 21);
            txtRevenueName.TabIndex = 2;
            txtRevenueName.KeyDown += txtRevenueName_KeyDown;
            // 
            // lblNotPermissionForUsers
            // 
            lblNotPermissionForUsers.BackColor = Color.White;
            lblNotPermissionForUsers.Dock = DockStyle.Fill;
            lblNotPermissionForUsers.Location = new Point(0, 0);
            lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            lblNotPermissionForUsers.Size = new Size(620, 321);
            lblNotPermissionForUsers.TabIndex = 10;
            lblNotPermissionForUsers.Text = "شما اجازه دیدن لیست درامدها را ندارید";
            lblNotPermissionForUsers.TextAlign = ContentAlignment.MiddleCenter;
            lblNotPermissionForUsers.Visible = false;
            // 
            // chkCalculateInProfitAndLoss
            // 
            chkCalculateInProfitAndLoss.AutoSize = true;
            chkCalculateInProfitAndLoss.Checked = true;
            chkCalculateInProfitAndLoss.CheckState = CheckState.Checked;
            chkCalculateInProfitAndLoss.Location = new System.Drawing.Point(55, 41);
            chkCalculateInProfitAndLoss.Name = "chkCalculateInProfitAndLoss";
            chkCalculateInProfitAndLoss.Property = null;
            chkCalculateInProfitAndLoss.Size = new System.Drawing.Size(151, 17);
            chkCalculateInProfitAndLoss.TabIndex = 7;
            chkCalculateInProfitAndLoss.Text = "در سود و زیان محاسبه شود";
            chkCalculateInProfitAndLoss.UseVisualStyleBackColor = true;
            // 
            // ManageRevenueForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(620, 430);
            Name = "ManageRevenueForm";
            FormClosing += ManageRevenueForm_FormClosing;
            Load += ManageRevenueForm_Load;
            Text = "درامدها";
            pnlControls.ResumeLayout(false);
            pnlControls.PerformLayout();
            pnlBottom.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion -------------------------- End Of Component Designer code -------------------------
    }
}
