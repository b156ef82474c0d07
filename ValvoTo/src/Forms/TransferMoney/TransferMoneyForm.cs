/*
 * Records money transfers between bank accounts and open cash boxes, and lists earlier transfer
 * documents in a grid. On load, the refresh path rebinds the bank and cash combo boxes, fills the
 * grid, then calls SetMode(None), which clears and locks the input panel. New unlocks the panel.
 * Picking a bank loads its accounts, and picking an account or cash box shows its balance. Save
 * runs AllowSave, asks for confirmation, builds readable source and destination names, inserts the
 * document, refreshes, offers to print, and reselects the new row. The _bRaiseEvents flag is
 * shared by the refresh methods and the combo handlers, and one static instance is kept per open
 * form.
 */
using System;
using System.Data;

using System.Windows.Forms;


using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.TransferMoneyDoc;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.TransferMoney
{
    public partial class TransferMoneyForm : BaseInfoForInheritForm
    {
        /// <summary>
        /// Single open instance, handed out by Constructor and cleared in OnClosed.
        /// </summary>
        private static TransferMoneyForm _transferMoneyFormInstance;

        /// <summary>
        /// Edit and Delete are hidden after InitializeComponent, which overrides the designer's
        /// true values; the save confirmation tells the user a saved transfer can no longer be
        /// edited or deleted.
        /// </summary>
        public TransferMoneyForm()
        {
            InitializeComponent();
            toolbar1.EditButtonVisible = false;
            toolbar1.DeleteButtonVisible = false;
        }

        /// <summary>
        /// A call while the form is open returns the same object and activates it rather than
        /// building a second one. After the form closes, OnClosed nulls the field, so the next call
        /// constructs a fresh form.
        /// </summary>
        public static TransferMoneyForm Constructor()
        {
            if (_transferMoneyFormInstance == null)
            {
                _transferMoneyFormInstance = new TransferMoneyForm();
            }
            else
            {
                _transferMoneyFormInstance.Activate();
            }

            return _transferMoneyFormInstance;
        }

        #region Form Events

        private void TransferMoneyForm_Load(object sender, EventArgs e)
        {
            // Asks the toolbar to raise its refresh event, which is wired to
            // toolbar1_RefreshButtonClick, so the first load fills the combos and grid exactly as
            // the Refresh button does.
            toolbar1.RaiseRefreshEvent();
        }

        #endregion Form Events


        #region ToolBar Events

        /// <summary>
        /// واکشی اطلاعات و قرار دادن در گرید
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Both lookups are rebound before SetMode(None) runs below, so the combos are reset to
            // no selection only after their new data sources are in place.
            RefreshBanks();
            RefreshCashs();

            //گرفتن اطلاعات و پر کردن گرید
            TransferMoneyDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, TransferMoneyDocClass.GetAllTransferMoneyDocs());

            SetMode(ToolbarMode.None);
        }

        /// <summary>
        /// جدید
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }

        /// <summary>
        /// انصراف
        /// </summary>
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// ثبت
        /// </summary>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // AllowSave shows its own message for the first rule that fails, so a false result
            // simply ends the handler here.
            if (AllowSave())
            {
                MethodReturn result = new MethodReturn();

                // Answering No returns before any selection is read or any document is created.
                if (MyMessageBox.Show("بعد از ذخیره سند انتقال وجه امکان ویرایش یا حذف آن دیگر وجود ندارد، آیا از ذخیره سند اطمینان دارید؟", "ذخیره سند انتفال وجه",
                  MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // These texts are stored with the document as human-readable descriptions of each
                // side, built from what the combos currently display.
                string sourceName = string.Empty;
                string destinationName = string.Empty;


                // The side that was not chosen stays Guid.Empty when passed to Insert, so the id
                // that is not Guid.Empty tells which kind of source was used.
                Guid bankBranchIDFrom = Guid.Empty;

                if (rdoFromBank.Checked)
                {
                    // AllowSave has already rejected a null or non-Guid SelectedValue while this
                    // radio is checked, so the cast matches what was validated.
                    bankBranchIDFrom = (Guid)cmbFromAccountNumber.SelectedValue;
                    // The branch name comes from the selected account row through GetBranchField
                    // and becomes empty if that column is missing, leaving only the bank name and
                    // account number filled in.
                    sourceName = " بانک: " + cmbFromBank.Text + "، شعبه: " +
                                 GetBranchField(cmbFromAccountNumber, BranchClass.Fields.BranchName) + "، شماره حساب: " +
                                 cmbFromAccountNumber.Text;
                }

                Guid fromCashID = Guid.Empty;

                if (rdoFromCash.Checked)
                {

                    fromCashID = (Guid)cmbFromCash.SelectedValue;
                    sourceName = "صندوق: " + cmbFromCash.Text;
                }


                Guid bankBranchIDTo = Guid.Empty;

                if (rdoToBank.Checked)
                {
                    bankBranchIDTo = (Guid)cmbToAccountNumber.SelectedValue;
                    destinationName = " بانک: " + cmbToBank.Text + "، شعبه: " +
                                      GetBranchField(cmbToAccountNumber, BranchClass.Fields.BranchName) + "، شماره حساب: " +
                                      cmbToAccountNumber.Text;
                }

                Guid toCashID = Guid.Empty;

                if (rdoToCash.Checked)
                {

                    toCashID = (Guid)cmbToCash.SelectedValue;
                    destinationName = "صندوق: " + cmbToCash.Text;
                }


                // Only New mode inserts. The cast to long truncates the decimal amount toward
                // zero, so 1500.75 would be stored as 1500.
                if (toolbar1.Mode == ToolbarMode.New)
                {
                    result = TransferMoneyDocClass.Insert(fromCashID, bankBranchIDFrom, toCashID, bankBranchIDTo,
                        (long)nebAmount.Value, pccDate.CurrentDate, txtDescription.Text, sourceName,
                        destinationName);
                }

                if (result.WorkProperly)
                {
                    // The refresh reloads the grid so it contains the new document before the row
                    // search below; it also runs SetMode(None), which clears the inputs.
                    toolbar1.RaiseRefreshEvent();

                    //چاپ
                    if (MyMessageBox.Show("آیا مایل به چاپ گزارش انتقال میباشید؟", "چاپ", MyMessageBoxButton.YesNo,
                        MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Printing uses the id returned by Insert, so it reads the stored document
                        // rather than the form fields.
                        DoPrint(result.InsertedRowID);
                    }
                    //انتخاب سطر مورد نظر
                    try
                    {
                        // Linear scan for the inserted id. Any exception during the search is
                        // swallowed, leaving the grid position wherever the refresh put it.
                        for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            if ((Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[TransferMoneyDocClass.Fields.TransferMoneyDocID.ToString()].Value == result.InsertedRowID)
                            {
                                extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch { }

                    // Saved mode resets the inputs again and re-enables the grid, so the form is
                    // ready for the next New.
                    SetMode(ToolbarMode.Saved);
                }
                else if (!string.IsNullOrEmpty(result.Message))
                {
                    // A failed insert that carries a message shows it; otherwise the generic
                    // unknown-reason text below is shown.
                    MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                }
                else
                {
                    MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        #endregion ToolBar Events

        #region Controls Events
        /// <summary>
        /// Rebinding in RefreshBanks sets _bRaiseEvents to false, so this handler does not load
        /// branches while the data source changes. A real selection binds the account combo to that
        /// bank's branches, with BranchID as the value and AccountNumber as the display text.
        /// </summary>
        private void cmbFromBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;

            if (cmbFromBank.SelectedValue != null && cmbFromBank.SelectedValue is Guid)
            {
                cmbFromAccountNumber.DataSource = BankClass.GetBranchs((Guid)(cmbFromBank.SelectedValue), false);
                cmbFromAccountNumber.ValueMember = BranchClass.Fields.BranchID.ToString();
                cmbFromAccountNumber.DisplayMember = BranchClass.Fields.AccountNumber.ToString();
            }
        }

        /// <summary>
        /// Same as the source side, feeding the destination account combo.
        /// </summary>
        private void cmbToBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;
            if (cmbToBank.SelectedValue != null && cmbToBank.SelectedValue is Guid)
            {
                cmbToAccountNumber.DataSource = BankClass.GetBranchs((Guid)(cmbToBank.SelectedValue), false);
                cmbToAccountNumber.ValueMember = BranchClass.Fields.BranchID.ToString();
                cmbToAccountNumber.DisplayMember = BranchClass.Fields.AccountNumber.ToString();
            }
        }

        /// <summary>
        /// Shows the balance of the chosen open cash box. During RefreshCashs this is skipped, and
        /// when the selection is cleared to -1 the SelectedValue guard skips it.
        /// </summary>
        private void cmbToCash_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;
            if (cmbToCash.SelectedValue != null && cmbToCash.SelectedValue is Guid)
            {
                nebToCashAccount.Value = (decimal)CashDocClass.GetAcountOfOpenCash((Guid)cmbToCash.SelectedValue);
            }
        }

        /// <summary>
        /// This handler has no _bRaiseEvents check, so it also runs when the bank handler rebinds
        /// this combo, and the balance follows the newly selected account.
        /// </summary>
        private void cmbFromAccountNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFromAccountNumber.SelectedValue != null && cmbFromAccountNumber.SelectedValue is Guid)
            {
                nebFromBankAccount.Value = (decimal)BranchClass.GetBranchAmount((Guid)(cmbFromAccountNumber.SelectedValue));
            }
        }

        private void cmbToAccountNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbToAccountNumber.SelectedValue != null && cmbToAccountNumber.SelectedValue is Guid)
            {
                nebToBankAccount.Value = (decimal)BranchClass.GetBranchAmount((Guid)(cmbToAccountNumber.SelectedValue));
            }
        }

        private void cmbFromCash_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;
            if (cmbFromCash.SelectedValue != null && cmbFromCash.SelectedValue is Guid)
            {
                nebFromCashAccount.Value = (decimal)CashDocClass.GetAcountOfOpenCash((Guid)cmbFromCash.SelectedValue);
            }
        }

        /// <summary>
        /// The bank combos follow the radio button. When bank is not chosen, only a user with the
        /// SelectCashInTransferMoneyDoc select permission may pick a cash box; anyone else has it
        /// fixed to CashClass.SelectedCash and locked. Choosing bank again always locks the cash
        /// combo.
        /// </summary>
        private void rdoFromBank_CheckedChanged(object sender, EventArgs e)
        {
            cmbFromBank.Enabled = cmbFromAccountNumber.Enabled = rdoFromBank.Checked;

            if (!rdoFromBank.Checked)
            {
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.SelectCashInTransferMoneyDoc).AllowSelect)
                {
                    cmbFromCash.Enabled = true;
                }
                else
                {
                    cmbFromCash.SelectedValue = CashClass.SelectedCash;
                    cmbFromCash.Enabled = false;
                }

            }
            else
                cmbFromCash.Enabled = false;
        }

        /// <summary>
        /// The destination side has no permission rule: the cash combo is simply enabled whenever
        /// bank is not chosen.
        /// </summary>
        private void rdoToBank_CheckedChanged(object sender, EventArgs e)
        {
            cmbToBank.Enabled = cmbToAccountNumber.Enabled = rdoToBank.Checked;
            cmbToCash.Enabled = !rdoToBank.Checked;
        }

        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
            // Only real record rows are printed; group or other row types in the grid are ignored.
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                Guid id;
                // If the cell text is not a Guid, TryParse leaves id as Guid.Empty, and DoPrint
                // then prints only if the lookup for that id returns rows.
                Guid.TryParse(extendedGridEXView1.CurrentRow.Cells[TransferMoneyDocClass.Fields.TransferMoneyDocID.ToString()].Value.ToString(), out id);
                DoPrint(id);
            }
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            TransferMoneyHelpForm helpForm = new TransferMoneyHelpForm();
            helpForm.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When the toolbar does not yet allow exit, its exit event is raised with the close
        /// reason. The close is cancelled if AllowExit is still false afterwards, so this decision
        /// belongs to the toolbar and not to this form.
        /// </summary>
        private void TransferMoneyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!toolbar1.AllowExit)
            {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }
            e.Cancel = !toolbar1.AllowExit;
        }
        #endregion Controls Events

        #region Methods

        /// <summary>
        /// Each bank combo gets its own copy of the table. Two combos bound to the same DataTable
        /// in one binding context would share a position, so choosing a source bank would also move
        /// the destination bank.
        /// </summary>
        private void RefreshBanks()
        {
            _bRaiseEvents = false;
            DataTable dt = BankClass.GetAllBanks();
            if (dt != null)
            {
                cmbFromBank.DataSource = dt.Copy();
                cmbFromBank.DisplayMember = BankClass.Fields.BankName.ToString();
                cmbFromBank.ValueMember = BankClass.Fields.BankID.ToString();
                cmbToBank.DataSource = dt.Copy();
                cmbToBank.DisplayMember = BankClass.Fields.BankName.ToString();
                cmbToBank.ValueMember = BankClass.Fields.BankID.ToString();
            }
            _bRaiseEvents = true;
        }

        private void RefreshCashs()
        {
            // Suppresses the cash and bank combo handlers while the data sources change, so
            // rebinding does not query balances; the flag is restored at the end.
            _bRaiseEvents = false;
            DataTable dt = CashDocClass.GetOpenCashs();
            if (dt != null)
            {
                // The source combo takes the original table and the destination a copy, for the
                // same reason as the bank combos.
                cmbFromCash.DataSource = dt;
                cmbFromCash.DisplayMember = CashClass.Fields.CashName.ToString();
                cmbFromCash.ValueMember = CashClass.Fields.CashID.ToString();
                cmbToCash.DataSource = dt.Copy();
                cmbToCash.DisplayMember = CashClass.Fields.CashName.ToString();
                cmbToCash.ValueMember = CashClass.Fields.CashID.ToString();
            }
            _bRaiseEvents = true;
        }

        /// <summary>
        /// Reads one column of the row behind an account combo's selected item. It returns an empty
        /// string when nothing is selected, when the item is not a DataRowView, or when the table
        /// lacks that column. A DBNull value also becomes an empty string through ToString.
        /// </summary>
        private string GetBranchField(MyComboBoxUserControl AccountCombo, BranchClass.Fields field)
        {
            if (AccountCombo.SelectedItem != null)
            {
                var dr = AccountCombo.SelectedItem as DataRowView;
                if (dr != null)
                    if (dr.Row.Table.Columns[field.ToString()] != null)
                    {
                        object value = dr.Row[field.ToString()];
                        if (value != null)
                            return value.ToString();
                    }
            }

            return string.Empty;
        }

        #region Validate

        /// <summary>
        /// Rules are checked in order and the first failure shows its message. The bank-to-bank and
        /// cash-to-cash equality checks run only after the null and Guid checks above have passed
        /// for the checked sides. A bank-to-cash pair is never compared, and only an amount of
        /// exactly zero is rejected here.
        /// </summary>
        private bool AllowSave()
        {
            if (rdoFromBank.Checked)
            {
                if (cmbFromAccountNumber.SelectedValue == null || !(cmbFromAccountNumber.SelectedValue is Guid))
                {
                    MyMessageBox.Show("لطفا مبدا را مشخص کنید", "مبدا نامشخص", MyMessageBoxIcon.Error);
                    return false;
                }
            }

            if (rdoFromCash.Checked)
            {
                if (cmbFromCash.SelectedValue == null || !(cmbFromCash.SelectedValue is Guid))
                {
                    MyMessageBox.Show("لطفا مبدا را مشخص کنید", "مبدا نامشخص", MyMessageBoxIcon.Error);
                    return false;
                }
            }

            if (rdoToBank.Checked)
            {
                if (cmbToAccountNumber.SelectedValue == null || !(cmbToAccountNumber.SelectedValue is Guid))
                {
                    MyMessageBox.Show("لطفا مقصد را مشخص کنید", "مقصد نامشخص", MyMessageBoxIcon.Error);
                    return false;
                }
            }

            if (rdoToCash.Checked)
            {
                if (cmbToCash.SelectedValue == null || !(cmbToCash.SelectedValue is Guid))
                {
                    MyMessageBox.Show("لطفا مقصد را مشخص کنید", "مقصد نامشخص", MyMessageBoxIcon.Error);
                    return false;
                }
            }

            if (rdoFromBank.Checked && rdoToBank.Checked)
            {
                if (cmbFromAccountNumber.SelectedValue.Equals(cmbToAccountNumber.SelectedValue))
                {
                    MyMessageBox.Show("مبدا و مقصد یکی میباشند", "مقصد نامشخص", MyMessageBoxIcon.Error);
                    return false;
                }
            }

            if (rdoFromCash.Checked && rdoToCash.Checked)
            {
                if (cmbFromCash.SelectedValue.Equals(cmbToCash.SelectedValue))
                {
                    MyMessageBox.Show("مبدا و مقصد یکی میباشند", "مقصد نامشخص", MyMessageBoxIcon.Error);
                    return false;
                }
            }

            if (nebAmount.Value == 0)
            {
                MyMessageBox.Show("لطفا مبلغ را مشخص کنید", "مبلغ نامشخص", MyMessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        #endregion

        #region Mode

        /// <summary>
        /// Every mode listed in the switch sets isNew, so all of them clear the inputs; only New
        /// unlocks the panel and locks the grid. Any other mode, such as Print from DoPrint, only
        /// updates toolbar1.Mode and leaves the inputs as they are.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            toolbar1.Mode = toolbarMode;

            bool isNew = false;

            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    isNew = true;
                    pnlControls.Enabled = true;
                    cmbFromBank.Focus();

                    toolbar1.EditButtonEnabled = false;
                    extendedGridEXView1.Enabled = false;
                    break;

                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    isNew = true;
                    pnlControls.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    extendedGridEXView1.Enabled = true;
                    break;
            }

            if (isNew)
            {
                pccDate.CurrentDate = DateTime.Now;

                // Controls collections are not searched recursively, so the panel and both group
                // boxes are walked separately. Radio buttons are not touched, so the last source
                // and destination choices remain.
                foreach (Control control in pnlControls.Controls)
                {
                    if (control is MyTextBoxUserControl || control is MyNumberEditBoxUserControl)
                        control.Text = string.Empty;
                    // Setting SelectedIndex to -1 can fire the combos' SelectedIndexChanged
                    // handlers, but with a null SelectedValue their guards skip the balance and
                    // branch queries.
                    if (control is MyComboBoxUserControl)
                        (control as MyComboBoxUserControl).SelectedIndex = -1;
                }

                foreach (Control control in grpSource.Controls)
                {
                    if (control is MyTextBoxUserControl || control is MyNumberEditBoxUserControl)
                        control.Text = string.Empty;
                    if (control is MyComboBoxUserControl)
                        (control as MyComboBoxUserControl).SelectedIndex = -1;
                }

                foreach (Control control in grpDestination.Controls)
                {
                    if (control is MyTextBoxUserControl || control is MyNumberEditBoxUserControl)
                        control.Text = string.Empty;
                    if (control is MyComboBoxUserControl)
                        (control as MyComboBoxUserControl).SelectedIndex = -1;
                }

                pccDate.CurrentDate = DateTime.Now;
                // The customer admin starts with no source cash box. Every other user gets the
                // current cash box preselected, together with its amount from
                // CashDocClass.CurrentCashAmount.
                if (ValvoToUtilityClass.CurrentUserID == BaseObjects.CustomerAdminUserID)
                {
                    cmbFromCash.SelectedIndex = -1;
                }
                else
                {
                    cmbFromCash.SelectedValue = CashClass.SelectedCash;
                    nebFromCashAccount.Value = (decimal)CashDocClass.CurrentCashAmount;
                }
            }
        }

        #endregion Mode

        /// <summary>
        /// Loads the saved document, builds a plain-text slip with its number, date, user, amount,
        /// both sides, description and signature line, and passes it to
        /// ValvoToUtilityClass.PrintReport. Nothing is printed and the mode is unchanged when the
        /// lookup returns no rows.
        /// </summary>
        private void DoPrint(Guid docID)
        {
            DataTable dtSource = TransferMoneyDocClass.GetTransferMoneyDoc(docID);

            string printContent = string.Empty;

            if (dtSource != null && dtSource.Rows.Count > 0)
            {
                printContent += Environment.NewLine;
                DateTime dateTime;
                // An unparsable date leaves dateTime at DateTime.MinValue, which is still
                // converted below.
                DateTime.TryParse(dtSource.Rows[0][TransferMoneyDocClass.Fields.Date.ToString()].ToString(), out dateTime);
                string Date = string.Empty;
                UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref Date, dateTime);
                string perDate = Date;
                try
                {
                    // For a converted string shaped like yyyy/MM/dd HH:mm:ss, Substring(11, 6)
                    // takes the time with a trailing colon and the date parts are reversed. For
                    // example, 1389/06/07 22:09:46 becomes "22:09: 07/06/1389". Strings of 16
                    // characters or fewer are printed unchanged, and any exception also falls back
                    // to the unchanged text.
                    if (Date.Length > 16)
                    {
                        // remove miladi time of Insert
                        // like => 2010/08/29 22:09:46
                        perDate = Date.Substring(11, 6).Trim() + " ";
                        var dates = Date.Substring(0, 10).Split('/');
                        perDate += dates[2] + "/";
                        perDate += dates[1] + "/";
                        perDate += dates[0];

                    }
                }
                catch
                {
                    perDate = Date;
                }
                printContent += "شماره سند:   " + dtSource.Rows[0][TransferMoneyDocClass.Fields.TransferMoneyDocNumber.ToString()]?.ToString() + Environment.NewLine;
                printContent += "در تاریخ:   " + perDate + Environment.NewLine; ;
                printContent += "توسط کاربر:   " + dtSource.Rows[0]["UserName"].ToString() + Environment.NewLine; ;
                long amount;
                // An unparsable amount leaves 0. The "#,#" format groups thousands, so 1500000
                // prints as 1,500,000, while 0 formats to an empty string.
                long.TryParse(dtSource.Rows[0][TransferMoneyDocClass.Fields.Amount.ToString()].ToString(), out amount);
                printContent += "مبلغ:   " + $"{amount:#,#}" + " ریال " + Environment.NewLine; ;

                // Each side prints a cash line when its cash name is non-empty, otherwise a bank
                // line when its bank name is non-empty. If both are empty, that side gets no line.
                if (dtSource.Rows[0][TransferMoneyDocClass.Fields.FCash.ToString()].ToString() != string.Empty)
                {
                    
                    printContent += "از صندوق: " + dtSource.Rows[0][TransferMoneyDocClass.Fields.FCash.ToString()] + Environment.NewLine;
                    
                }
                else if (dtSource.Rows[0][TransferMoneyDocClass.Fields.FBankName.ToString()].ToString() != string.Empty)
                {
                    printContent += "از بانک: " + dtSource.Rows[0][TransferMoneyDocClass.Fields.FBankName.ToString()] + "   شعبه: " + dtSource.Rows[0][TransferMoneyDocClass.Fields.FBranchName.ToString()] + "   شماره حساب: " + dtSource.Rows[0][TransferMoneyDocClass.Fields.FAccountNumber.ToString()] + Environment.NewLine;
                    
                }
                if (dtSource.Rows[0][TransferMoneyDocClass.Fields.TCash.ToString()].ToString() != string.Empty)
                {
                    printContent += "به صندوق: " + dtSource.Rows[0][TransferMoneyDocClass.Fields.TCash.ToString()] + Environment.NewLine;
                  
                }
                else if (dtSource.Rows[0][TransferMoneyDocClass.Fields.TBankName.ToString()].ToString() != string.Empty)
                {
                    printContent += "به بانک: " + dtSource.Rows[0][TransferMoneyDocClass.Fields.TBankName.ToString()] + "   شعبه: " + dtSource.Rows[0][TransferMoneyDocClass.Fields.TBranchName.ToString()] + "   شماره حساب: " + dtSource.Rows[0][TransferMoneyDocClass.Fields.TAccountNumber.ToString()] + Environment.NewLine;

                }

                printContent += "                                 ";
                printContent += " انتقال پیدا کرده است " + Environment.NewLine + Environment.NewLine;
                if (dtSource.Rows[0][TransferMoneyDocClass.Fields.Description.ToString()].ToString() != string.Empty)
                {
                    printContent += " توضیحات: " + dtSource.Rows[0][TransferMoneyDocClass.Fields.Description.ToString()] + Environment.NewLine;
                }
               
                printContent += "                                 ";
                printContent +=  " محل امضای تحویل دهنده:                                             محل امضای تحویل گیرنده:";
                ValvoToUtilityClass.PrintReport("انتقال وجه", printContent);
                // Print mode only records the mode on the toolbar; SetMode does not clear the
                // inputs for it.
                SetMode(ToolbarMode.Print);
            }
        }

        #endregion Methods

        #region box code

        /// <summary>
        /// Disposes the shared instance and clears the static field, so the next call to
        /// Constructor builds a new form instead of returning this one.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_transferMoneyFormInstance != null)
                _transferMoneyFormInstance.Dispose(true);
            _transferMoneyFormInstance = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Set to false only inside RefreshBanks and RefreshCashs. It is read by the bank and cash
        /// combo handlers but not by the account-number handlers.
        /// </summary>
        private bool _bRaiseEvents = true;

        /// <summary>
        /// Releases the designer-created components container before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion box code
    }
}
