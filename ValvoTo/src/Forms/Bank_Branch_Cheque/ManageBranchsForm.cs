/*
 * Runs a single-instance window for maintaining banks and their branches. The grid shows banks
 * with their branches nested beneath them. Selecting a branch row copies its cells into the editor
 * panel. The toolbar then switches the form between browsing and New/Edit modes through SetMode.
 * Save checks the required fields in AllowSave and sends the panel values to BranchClass.Insert or
 * BranchClass.Update, and the small buttons beside the bank combo add, rename or delete banks.
 * Refresh reloads the grid and the bank list while _bRaiseEvent suppresses selection handling.
 * OnClosed clears the static instance so that Constructor builds a new form next time.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.UserControls.Engin;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using ValvoTo.Properties;

namespace ValvoTo.Forms.Bank_Branch_Cheque
{
    public partial class ManageBranchsForm : BaseInfoForInheritForm
    {
        /// <summary>
        /// Holds the one live form that Constructor hands out; OnClosed disposes it and sets it
        /// back to null.
        /// </summary>
        private static ManageBranchsForm _manageBranchsFormInstance = null;
        /// <summary>
        /// Branch ID of the grid row last loaded by DoEdit or chosen for delete; Guid.Empty means
        /// no branch is selected.
        /// </summary>
        private Guid _selectedRowID = Guid.Empty;
        /// <summary>
        /// While true, reading SelectedRowID when it is empty shows the "select a branch" prompt;
        /// the selection and mouse handlers clear it around DoEdit(false) so passive clicks stay
        /// silent.
        /// </summary>
        bool _showSelectUserMessage = true;
        /// <summary>
        /// Set to false while the grid and bank combo are being rebound, so that
        /// MainGridEX_SelectionChanged does not copy half-loaded rows into the panel.
        /// </summary>
        bool _bRaiseEvent = true;
        /// <summary>
        /// The getter has a side effect, so every read in a condition can show a message box when
        /// no branch is selected and _showSelectUserMessage is true.
        /// </summary>
        Guid SelectedRowID
        {
            get
            {
                // Both conditions must hold; for example, DoEdit(true) from the Edit button with
                // no current branch row shows the prompt once, at the first read in DoEdit.
                if (_selectedRowID == Guid.Empty && _showSelectUserMessage)
                    MyMessageBox.Show("لطفا ابتدا شعبه مورد نظر را انتخاب نمایید", "شعبه نامشخص است", MyMessageBoxIcon.Information);
                return _selectedRowID;
            }
            set { _selectedRowID = value; }
        }

        /// <summary>
        /// The grid's SelectionChanged and MouseClick are hooked here rather than in the designer
        /// code, and they go straight to the inner MainGridEX.
        /// </summary>
        public ManageBranchsForm()
        {
            InitializeComponent();
            // The designer file turns the print button on, and this line turns it off again after
            // InitializeComponent, so the form ends with no print button.
            toolbar1.PrintButtonVisible = false;
            extendedGridEXView1.MainGridEX.SelectionChanged +=MainGridEX_SelectionChanged;
            extendedGridEXView1.MainGridEX.MouseClick +=extendedGridEXView1_MouseClick;
        }

        #region Constructor

        /// <summary>
        /// Gives callers the single instance: it builds the form on the first call, or when the
        /// earlier one has closed, and otherwise only activates the existing window.
        /// </summary>
        public static ManageBranchsForm Constructor()
        {
            if (_manageBranchsFormInstance == null)
                _manageBranchsFormInstance = new ManageBranchsForm();
            else
                _manageBranchsFormInstance.Activate();

            return _manageBranchsFormInstance;
        }

        #endregion

        #region Events

        /// <summary>
        /// Asks the toolbar to raise its refresh event, which is wired to
        /// toolbar1_RefreshButtonClick, so the first load follows the same path as a manual
        /// refresh.
        /// </summary>
        private void ManageBranchsForm_Load(object sender, EventArgs e)
        {
            toolbar1.RaiseRefreshEvent();
        }

        /// <summary>
        /// Reloads everything and leaves the form in browse mode with the panel cleared and
        /// disabled.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            if (ValvoToUtilityClass.DesighnMode) return;
            // RefreshBank also sets _bRaiseEvent back to true when it finishes. It is called after
            // RefreshGrid for that reason: the flag stays false for the whole grid reload.
            _bRaiseEvent = false;
            RefreshGrid();
            RefreshBank();
            _bRaiseEvent = true;
            SetMode(ToolbarMode.None);
        }

        /// <summary>
        /// Switches to New mode, in which SetMode clears the panel, enables it and locks the grid
        /// until Save or Cancel.
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// Takes the branch ID from the current grid row. A row whose table has no BranchID column,
        /// or no current row at all, gives Guid.Empty.
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            SelectedRowID = extendedGridEXView1.CurrentRow != null
                                    ? extendedGridEXView1.CurrentRow.Table.Columns[BranchClass.Fields.BranchID.ToString()] != null
                                        ? new Guid(extendedGridEXView1.CurrentRow.Cells[BranchClass.Fields.BranchID.ToString()].Value.ToString())
                                        : Guid.Empty
                                    : Guid.Empty;
            // This read of SelectedRowID shows the "select a branch" prompt when it is empty; the
            // confirmation dialog appears only for a real branch.
            if (SelectedRowID != Guid.Empty && MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("شعبه"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                MethodReturn methodReturn = BranchClass.Delete(SelectedRowID);
                if (methodReturn.WorkProperly)
                {
                    // SetMode(Delete) clears the panel, and the refresh then rebinds the grid and
                    // ends in SetMode(None).
                    SetMode(ToolbarMode.Delete);
                    toolbar1.RaiseRefreshEvent();
                    SelectedRowID = Guid.Empty;
                }
                else
                {
                    // A failure message from BranchClass takes priority; the generic "delete
                    // stopped" text is used only when the message is null or empty.
                    if (!String.IsNullOrEmpty(methodReturn.Message))
                        MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Loads the current grid row into the panel and switches to Edit mode; with no branch row
        /// selected, the getter's prompt appears and the mode is unchanged.
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            DoEdit(true);
        }

        /// <summary>
        /// Nothing is sent unless AllowSave passes. The decimal values of the number boxes are cast
        /// to long, which drops any fraction and throws if the value is out of long range.
        /// </summary>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            if (AllowSave())
            {
                // Starts as a fresh MethodReturn, so when the mode is neither New nor Edit the
                // success check below acts on whatever that default holds.
                MethodReturn methodReturn = new MethodReturn();
                if (toolbar1.Mode == ToolbarMode.New)
                {
                    // Insert takes the branch name before the bank ID, while Update below takes
                    // the bank ID first, so keep the argument orders separate when changing either
                    // call.
                    methodReturn = BranchClass.Insert(txtBranchName.Text, (Guid)cmbBanks.SelectedValue, (long)nebBranchCode.Value, txtPhone.Text, txtFax.Text, txtBossName.Text,
                                                      txtAddress.Text,txtAccountNumber.Text,txtPersonName.Text,txtCartNumber.Text, (long)nebAccount.Value,txtDescription.Text, chkLinkToDevice.Checked, chkActive.Checked);
                }
                // In New mode the mode test fails first, so SelectedRowID is never read and its
                // prompt cannot appear during an insert.
                if (toolbar1.Mode == ToolbarMode.Edit && SelectedRowID != Guid.Empty)
                {
                    methodReturn = BranchClass.Update(SelectedRowID, (Guid)cmbBanks.SelectedValue, txtBranchName.Text, (long)nebBranchCode.Value, txtPhone.Text, txtFax.Text, txtBossName.Text,
                                                      txtAddress.Text, txtAccountNumber.Text, txtPersonName.Text, txtCartNumber.Text, (long)nebAccount.Value,txtDescription.Text, chkLinkToDevice.Checked, chkActive.Checked);
                }
                if (methodReturn.WorkProperly)
                {
                    // The refresh ends in SetMode(None); SetMode(Saved) then runs the same
                    // clearing branch and leaves Saved as the toolbar's final mode.
                    toolbar1.RaiseRefreshEvent();
                    SetMode(ToolbarMode.Saved);
                }
                else
                {
                    if (!String.IsNullOrEmpty(methodReturn.Message))
                        MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens the small bank editor empty and with Guid.Empty, which is how a new bank is
        /// requested. After the dialog closes, the combo is reloaded and, if the dialog reports a
        /// non-empty ClassID, that bank is selected.
        /// </summary>
        private void btnNewBank_Click(object sender, EventArgs e)
        {
            ManageTinyClass frmTiny = new ManageTinyClass(ManageTinyClass.ClassesType.Bank, String.Empty, Guid.Empty);
            frmTiny.ShowDialog();
            // The combo must be rebound before SelectedValue is set; otherwise a newly created
            // bank is not yet among its items.
            RefreshBank();
            if (frmTiny.ClassID != Guid.Empty)
                cmbBanks.SelectedValue = frmTiny.ClassID;
            frmTiny.Dispose();
        }

        /// <summary>
        /// Runs only when a bank with a Guid value is selected, and passes its current display text
        /// and ID to the dialog for renaming.
        /// </summary>
        private void btnEditBank_Click(object sender, EventArgs e)
        {
            if (cmbBanks.SelectedValue != null && cmbBanks.SelectedValue is Guid)
            {
                Guid id = (Guid)cmbBanks.SelectedValue;
                ManageTinyClass frmTiny = new ManageTinyClass(ManageTinyClass.ClassesType.Bank, cmbBanks.Text, id);
                frmTiny.ShowDialog();
                RefreshBank();
                if (frmTiny.ClassID != Guid.Empty)
                    cmbBanks.SelectedValue = frmTiny.ClassID;
                frmTiny.Dispose();
            }
        }

        /// <summary>
        /// Deletes the selected bank right away, with no confirmation prompt, and reloads the combo
        /// only on success. The branch grid is not refreshed here.
        /// </summary>
        private void btnDeleteBank_Click(object sender, EventArgs e)
        {
            if (cmbBanks.SelectedValue != null && cmbBanks.SelectedValue is Guid)
            {
                MethodReturn methodReturn = BankClass.Delete((Guid)cmbBanks.SelectedValue);
                if (!methodReturn.WorkProperly)
                {
                    // Unlike the branch delete, this checks the message with Trim(), so a message
                    // of only spaces also falls back to the generic text.
                    if (methodReturn.Message.Trim() != String.Empty)
                        MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Information);
                }
                if (methodReturn.WorkProperly)
                    RefreshBank();
            }
        }

        /// <summary>
        /// A double-click behaves like the Edit button: it loads the row and enters Edit mode.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            DoEdit(true);
        }

        /// <summary>
        /// Keeps the panel in step with the grid cursor without changing the mode. It returns early
        /// during refreshes, and the prompt is muted for the call.
        /// </summary>
        void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent)
                return;
            _showSelectUserMessage = false;
            DoEdit(false);
            _showSelectUserMessage = true;
        }

        /// <summary>
        /// Same as the selection handler, but it does not check _bRaiseEvent, so a click reloads
        /// the panel even while a refresh is in progress.
        /// </summary>
        void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            _showSelectUserMessage = false;
            DoEdit(false);
            _showSelectUserMessage = true;
        }

        /// <summary>
        /// Opens the help window without blocking; each click creates another instance.
        /// </summary>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            BankManagementHelpForm frm = new BankManagementHelpForm();
            frm.Show();
        }

        /// <summary>
        /// Close raises FormClosing, where the toolbar decides whether the exit may go ahead.
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When the toolbar does not yet allow exit, it gets the close reason through
        /// RaiseExitEvent and may update AllowExit. The close is cancelled if AllowExit is still
        /// false afterwards.
        /// </summary>
        private void ManageBranchsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);
            e.Cancel = !toolbar1.AllowExit;
        }

        #endregion

        #region Helper
        
        /// <summary>
        /// Rebinds the grid from scratch and shows either the data or the "no permission" label,
        /// depending on the user's select right for Bank_Branch.
        /// </summary>
        private void RefreshGrid()
        {
            // Clearing the data source and rebuilding the structure first drops columns from the
            // earlier binding, so the layout below reads only the new tables.
            extendedGridEXView1.MainGridEX.DataSource = null;
            extendedGridEXView1.MainGridEX.RetrieveStructure(true);

            if (CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch).AllowSelect)
            {
                extendedGridEXView1.Visible = true;
                lblNotPermissionForUsers.Visible = false;

                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                // The returned data set must contain a "Bank" table. It is bound as the root, with
                // "dr1" naming the relation that supplies the child branch rows.
                var allBanksWithBranches = BankClass.GetAllBankWithBranch(false);
                if (allBanksWithBranches != null && allBanksWithBranches.Tables["Bank"] != null)
                    extendedGridEXView1.SetDataSource(allBanksWithBranches, "Bank", "dr1",true);

                // Column setup runs only when no saved layout has been applied. All columns are
                // hidden first, and then only the chosen ones are shown.
                if (extendedGridEXView1.LayoutIsSet == false && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn item in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns are right-aligned with a thousands separator; for
                        // example 1234567 shows as "1,234,567", and 0 shows as empty text under
                        // the "#,#" pattern.
                        if (item.Type == typeof(long) || item.Type == typeof(int))
                        {
                            item.FormatMode = FormatMode.UseStringFormat;
                            item.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            item.FormatString = "{0:#,#}";
                        }
                        item.Visible = false;
                    }

                    // The root table shows only the bank name, at position 0, so the counter is
                    // not advanced after it.
                    var position = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()].Caption = "نام بانک";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()].Visible = true;
                    }

                    // Branch columns live in the first child table. Each column that exists takes
                    // the next position, so a missing column leaves no gap: without Code, Account
                    // moves to position 1.
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables != null && extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                    {
                        foreach (GridEXColumn item in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                        {
                            if (item.Type == typeof(long) || item.Type == typeof(int))
                            {
                                item.FormatMode = FormatMode.UseStringFormat;
                                item.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                                item.FormatString = "{0:#,#}";
                            }

                            item.Visible = false;
                        }

                        // Branch column order is name, code, Account, phone, fax, boss name,
                        // account number, person name, card number, LinkToDevice, address,
                        // description and Active.
                        position = 0;
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.BranchName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.BranchName.ToString()].Caption = "نام شعبه";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.BranchName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.BranchName.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Code.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Code.ToString()].Caption = "کد شعبه";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Code.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Code.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Account.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Account.ToString()].Caption = "موجودی";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Account.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Account.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Phone.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Phone.ToString()].Caption = "تلفن";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Phone.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Phone.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Fax.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Fax.ToString()].Caption = "فکس";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Fax.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Fax.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.BossName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.BossName.ToString()].Caption = "نام رئیس شعبه";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.BossName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.BossName.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.AccountNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.AccountNumber.ToString()].Caption = "شماره حساب";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.AccountNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.AccountNumber.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.PersonName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.PersonName.ToString()].Caption = "به نام";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.PersonName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.PersonName.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.CartNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.CartNumber.ToString()].Caption = "شماره کارت";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.CartNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.CartNumber.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.LinkToDevice.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.LinkToDevice.ToString()].Caption = "متصل به دستگاه کارت خوان";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.LinkToDevice.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.LinkToDevice.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Address.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Address.ToString()].Caption = "آدرس";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Address.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Address.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Description.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Description.ToString()].Caption = "توضیحات";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Description.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Description.ToString()].Visible = true;

                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Active.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Active.ToString()].Caption = "فعال";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Active.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BranchClass.Fields.Active.ToString()].Visible = true;

                            position++;
                        }
                    }
                }
            }
            else
            {
                // Without select permission the grid is hidden and the white full-size label from
                // the designer file takes its place.
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }
        }

        /// <summary>
        /// Copies the current branch row into the panel. Only when setMode is true does it also
        /// enter Edit mode; the passive callers pass false so the form stays in browse mode.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            // The BranchID cell text is parsed with new Guid, which throws a FormatException if
            // the text is not a GUID.
            SelectedRowID = extendedGridEXView1.CurrentRow != null
                                    ? extendedGridEXView1.CurrentRow.Table.Columns[BranchClass.Fields.BranchID.ToString()] != null
                                        ? new Guid(extendedGridEXView1.CurrentRow.Cells[BranchClass.Fields.BranchID.ToString()].Value.ToString())
                                        : Guid.Empty
                                    : Guid.Empty;
            // This read is where the Edit button and double-click show the "select a branch"
            // prompt for a row without a branch ID.
            if (SelectedRowID != Guid.Empty)
            {
                // The bank cell is cast straight to Guid, so the branch row must carry a non-null
                // BankID for this line to succeed.
                cmbBanks.SelectedValue = (Guid)extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.BankID.ToString()].Value;
                txtBranchName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.BranchName.ToString()].Value.ToString();
                nebBranchCode.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.Code.ToString()].Value.ToString();
                txtAccountNumber.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.AccountNumber.ToString()].Value.ToString();
                txtCartNumber.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.CartNumber.ToString()].Value.ToString();
                nebAccount.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.Account.ToString()].Value.ToString();
                txtPersonName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.PersonName.ToString()].Value.ToString();
                txtPhone.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.Phone.ToString()].Value.ToString();
                txtFax.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.Fax.ToString()].Value.ToString();
                txtBossName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.BossName.ToString()].Value.ToString();
                txtAddress.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.Address.ToString()].Value.ToString();
                txtDescription.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.Description.ToString()].Value.ToString();
                // The cell text is parsed with bool.TryParse: "True" or "False" in any case parse,
                // and any other text, an empty cell among them, leaves the flag false.
                bool.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.LinkToDevice.ToString()].Value.ToString(),out bool linkToDevice);
                chkLinkToDevice.Checked = linkToDevice;

                bool.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[BranchClass.Fields.Active.ToString()].Value.ToString(), out bool active);
                chkActive.Checked = active;

                // The fields are filled before SetMode(Edit), and Edit mode does not clear values,
                // so the loaded data stays in place for editing.
                if (setMode)
                    SetMode(ToolbarMode.Edit);
            }
        }

        /// <summary>
        /// Checks every field instead of stopping at the first gap, so every missing value gets its
        /// CheckForcing mark and the user sees a single summary message.
        /// </summary>
        private bool AllowSave()
        {
            var allowSave = true;
            foreach (Control item in pnlControls.Controls)
            {
                if (item is MyTextBoxUserControl)
                {
                    var txt = item as MyTextBoxUserControl;
                    // Only text boxes flagged IsForce count; from the designer file those are
                    // branch name, account number and person name.
                    if (txt.IsForce && txt.Text.Trim() == String.Empty)
                    {
                        txt.CheckForcing();
                        allowSave = false;
                    }
                }
                // Number boxes are judged by their own IsFill property and not by IsForce.
                if (item is MyNumberEditBoxUserControl)
                {
                    var txt = item as MyNumberEditBoxUserControl;
                    if (!txt.IsFill)
                    {
                        txt.CheckForcing();
                        allowSave = false;
                    }
                }
            }
            // The bank combo is checked separately because it is not one of the two box types
            // above; any selected value that is not a Guid also fails.
            if (cmbBanks.SelectedValue == null || !(cmbBanks.SelectedValue is Guid))
            {
                cmbBanks.CheckForcing();
                allowSave = false;
            }
            if (!allowSave)
            {
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Central switch for the editing state. It sets the toolbar mode, enables or disables the
        /// panel, the grid and the Edit button, and, for every mode except Edit, clears the fields.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // In designer mode this returns before any controls are touched.
            if (ValvoToUtilityClass.DesighnMode) return;
            toolbar1.Mode = toolbarMode;
            var clearValue = false;
            switch (toolbarMode)
            {
                // New and Edit differ in two ways: New clears the panel, and only New leaves
                // nebAccount enabled, so that value can be typed only for a new branch.
                case ToolbarMode.New:
                    clearValue = true;

                    pnlControls.Enabled = true;
                    cmbBanks.Focus();
                    toolbar1.EditButtonEnabled = false;
                    extendedGridEXView1.Enabled = false;
                    nebAccount.Enabled = true;
                    break;
                case ToolbarMode.Edit:
                    pnlControls.Enabled = true;
                    cmbBanks.Focus();
                    extendedGridEXView1.Enabled = false;
                    toolbar1.EditButtonEnabled = false;
                    nebAccount.Enabled = false;

                    break;
                // All four browse-type modes share this branch: the panel is cleared and locked,
                // and the grid and Edit button become usable again.
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    clearValue = true;

                    pnlControls.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    extendedGridEXView1.Enabled = true;
                    break;
            }

            if (clearValue)
            {
                // Every text box and number box in the panel is set to empty text. The combo then
                // has no selection, and Active goes back to checked, ready for the next New.
                foreach (Control item in pnlControls.Controls)
                {
                    if (item is MyTextBoxUserControl)
                        item.Text = String.Empty;
                    if (item is MyNumberEditBoxUserControl)
                        item.Text = String.Empty;
                }
                cmbBanks.SelectedIndex = -1;
                chkActive.Checked = true;
            }
        }

        /// <summary>
        /// Rebinds the bank combo from BankClass.GetAllBanks with name as display and ID as value.
        /// Selection events are muted while DataSource changes.
        /// </summary>
        private void RefreshBank()
        {
            _bRaiseEvent = false;
            // DataSource is set to null first, so the combo drops its earlier item list before the
            // new one is bound.
            cmbBanks.DataSource = null;
            cmbBanks.DataSource = BankClass.GetAllBanks();
            cmbBanks.DisplayMember = BankClass.Fields.BankName.ToString();
            cmbBanks.ValueMember = BankClass.Fields.BankID.ToString();
            _bRaiseEvent = true;
        }

        /// <summary>
        /// Disposes the stored instance and clears the static field, so the next Constructor call
        /// builds a new form instead of activating a closed one.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_manageBranchsFormInstance != null)
                _manageBranchsFormInstance.Dispose(true);
            _manageBranchsFormInstance = null;
            base.OnClosed(e);
        }

        #endregion
    }
}
