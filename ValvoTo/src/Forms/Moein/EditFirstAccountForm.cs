/*
 * Lets the user correct the opening-period balance entry for a customer, a supplier or a bank
 * branch account. The constructor fixes the mode from CallBy and shows either the party list box
 * with the code box or the bank and account-number combos. Choosing a party or account loads its
 * current balance, state and ledger row id into the shared fields _moeinState and _moeinID.
 * btnOk_Click then updates that row, or inserts a new one and links it back, and finally resets
 * the form. While _bRaiseEvent is false, the selection handlers stop before doing any lookup, so
 * the code can change controls without triggering loads.
 */
using System;
using MyMessageBoxNamespace;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Global;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Moein;

namespace ValvoTo.Forms.Moein
{
    public partial class EditFirstAccountForm : Global.ForInheritForm
    {
        /// <summary>
        /// Customers starts at 1, so Supplier is 2 and Branch is 3. The mode is chosen once, in the
        /// constructor.
        /// </summary>
        public enum CallBy
        {
            Customers = 1,
            Supplier,
            Branch,
        }

        private readonly CallBy _callBy;

        /// <summary>
        /// Filled by ref from the GetFirstAccount calls and read right after each call to set
        /// lblState.
        /// </summary>
        private MoeinState _moeinState;

        private bool _bRaiseEvent = true;
        /// <summary>
        /// Id of the existing opening-balance ledger row. Guid.Empty means no row is known, and
        /// btnOk_Click then inserts instead of updating. Every selection handler resets it before
        /// checking the guard, so an id from an earlier selection never reaches a save.
        /// </summary>
        private Guid _moeinID = Guid.Empty;

        public EditFirstAccountForm(CallBy callBy)
        {
            this.InitializeComponent();

            this._callBy = callBy;
            // Events are off during setup, because binding cmbBanks can raise its
            // SelectedIndexChanged handler, which would otherwise load branches.
            this._bRaiseEvent = false;
            // The default layout is for customers and suppliers; the Branch case below swaps which
            // controls are visible.
            this.cmbAccountNumbers.Visible = this.cmbBanks.Visible = this.lblBank.Visible = this.lblAccountNumber.Visible = false;
            this.listTextBoxUserControl1.Visible = this.nebCode.Visible = this.lblCodeName.Visible = true;
            switch (this._callBy)
            {
                case CallBy.Customers:
                    this.listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Customers;
                    break;
                case CallBy.Supplier:
                    this.listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                    break;
                case CallBy.Branch:
                    this.cmbBanks.DataSource = BankClass.GetAllBanks();
                    this.cmbBanks.DisplayMember = BankClass.Fields.BankName.ToString();
                    this.cmbBanks.ValueMember = BankClass.Fields.BankID.ToString();
                    this.cmbAccountNumbers.Visible = this.cmbBanks.Visible = this.lblBank.Visible = this.lblAccountNumber.Visible = true;
                    this.listTextBoxUserControl1.Visible = this.nebCode.Visible = this.lblCodeName.Visible = false;
                    // In Branch mode only the debtor nature can be chosen.
                    this.rdoCreditor.Enabled = false;
                    this.rdoDebtor.Checked = true;
                    break;
            }
            // Clears any selection left by binding, so nothing is loaded until the user picks an
            // item.
            this.cmbBanks.SelectedIndex = this.cmbAccountNumbers.SelectedIndex = -1;
            this._bRaiseEvent = true;
        }

        /// <summary>
        /// Raised by the list control and also called directly from nebCode_KeyDown. The shown
        /// balance and id are cleared before the guard check, so a cleared or changed selection
        /// never leaves stale values behind.
        /// </summary>
        private void listTextBoxUserControl1_SelectedIDChanged(Guid id, string code)
        {
            this._moeinID = Guid.Empty;
            this.nebFirst.Value = 0;
            this.lblState.Text = "---";
            if (!this._bRaiseEvent) return;
            if (this._callBy == CallBy.Supplier || this._callBy == CallBy.Customers)
            {
                if (this.listTextBoxUserControl1.SelectedID != Guid.Empty)
                {
                    // Returns the signed amount and passes the state and ledger row id back
                    // through the ref arguments.
                    var firstAccount = CSClass.GetFirstAccount(id, ref this._moeinState, ref this._moeinID);
                    // Only the magnitude is shown; direction is shown by lblState. For example,
                    // -500 displays as "500".
                    this.nebFirst.Text = Math.Abs(firstAccount).ToString();
                    switch (this._moeinState)
                    {
                        case MoeinState.None:
                            this.lblState.Text = "تسویه";
                            break;
                        case MoeinState.Debtor:
                            this.lblState.Text = "بدهکار";
                            break;
                        case MoeinState.Creditor:
                            this.lblState.Text = "بستانکار";
                            break;
                    }
                }
                // Keeps the code box in step with the chosen party, even when SelectedID is empty.
                this.nebCode.Text = code;
            }
        }

        /// <summary>
        /// Pressing Enter looks up a party by its numeric code. In Branch mode neither lookup runs,
        /// so id stays empty and the else path clears the fields.
        /// </summary>
        private void nebCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                var id = Guid.Empty;
                if (this._callBy == CallBy.Customers)
                {
                    // The cast to long drops any fraction of the entered value.
                    id = CSClass.GetCustomerID((long)this.nebCode.Value);
                    this.listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Customers;
                }
                if (this._callBy == CallBy.Supplier)
                {
                    id = CSClass.GetSupplierID((long)this.nebCode.Value);
                    this.listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                }
                if (id != Guid.Empty)
                {
                    this.listTextBoxUserControl1.ItemType = this._callBy == CallBy.Supplier ? ListTextBoxUserControl.ItemTypeEnum.Suppliers : ListTextBoxUserControl.ItemTypeEnum.Customers;
                    this.listTextBoxUserControl1.SelectedID = id;
                    this.listTextBoxUserControl1.Text = CSClass.GetCSName(id);
                    // Calls the handler directly with the typed code, so the balance, state and
                    // ledger id load from this lookup.
                    this.listTextBoxUserControl1_SelectedIDChanged(id, this.nebCode.Text);
                }
                else
                {
                    // No match clears the edit box and state only; nebFirst keeps its value.
                    this.nebEditReminder.Value = 0;
                    this.lblState.Text = "---";
                }
            }
        }

        /// <summary>
        /// Loads the branches of the chosen bank into the account-number combo. The guard is
        /// switched off while the DataSource is replaced, so the account handler does not load a
        /// balance for an automatically selected branch.
        /// </summary>
        private void cmbBanks_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._moeinID = Guid.Empty;
            if (!this._bRaiseEvent) return;
            this._bRaiseEvent = false;
            // The is-Guid test skips the lookup whenever SelectedValue holds anything other than a
            // Guid.
            if (this.cmbBanks.SelectedValue != null && this.cmbBanks.SelectedValue is Guid)
            {
                this.cmbAccountNumbers.DataSource = BankClass.GetBranchs((Guid) this.cmbBanks.SelectedValue, false);
                this.cmbAccountNumbers.ValueMember = BranchClass.Fields.BranchID.ToString();
                this.cmbAccountNumbers.DisplayMember = BranchClass.Fields.AccountNumber.ToString();
            }
            this.cmbAccountNumbers.SelectedIndex = -1;
            this._bRaiseEvent = true;
        }

        private void cmbBanks_TextChanged(object sender, EventArgs e)
        {
            // When the bank text is emptied, -1 is assigned to SelectedValue on both combos.
            if (this.cmbBanks.Text == string.Empty)
                this.cmbBanks.SelectedValue = this.cmbAccountNumbers.SelectedValue = -1;
        }

        /// <summary>
        /// Loads the opening balance of the chosen branch account. Unlike the customer path,
        /// nebFirst receives the signed value as it is.
        /// </summary>
        private void cmbAccountNumbers_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._moeinID = Guid.Empty;
            this.nebFirst.Value = 0;
            this.lblState.Text = "---";
            if (!this._bRaiseEvent) return;
            if (this.cmbAccountNumbers.SelectedValue != null && this.cmbAccountNumbers.SelectedValue is Guid)
            {
                var firstAccount = BranchClass.GetFirstAccount((Guid) this.cmbAccountNumbers.SelectedValue,
                    ref this._moeinState, ref this._moeinID);
                switch (this._moeinState)
                {
                    case MoeinState.None:
                        this.lblState.Text = "تسویه";
                        break;
                    case MoeinState.Debtor:
                        this.lblState.Text = "بدهکار";
                        break;
                    case MoeinState.Creditor:
                        this.lblState.Text = "بستانکار";
                        break;
                }
                this.nebFirst.Value = firstAccount;
            }
        }
        
        /// <summary>
        /// The order is: permission check, selection checks, branch amount adjustment, ledger
        /// update or insert, then a reset of the form. Any exception is shown in a message box.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.EditFirstDurationAccount, UserAllowsEnum.AllowUpdate, "ویرایش اسناد ابتدای دوره")) return;
                if (this._callBy == CallBy.Customers || this._callBy == CallBy.Supplier)
                {
                    if (this.listTextBoxUserControl1.SelectedID == Guid.Empty)
                    {
                        MyMessageBox.Show("لطفا طرف حساب را انتخاب نمایید", "طرف حساب", MyMessageBoxIcon.Warning);
                        return;
                    }
                }
                if (this._callBy == CallBy.Branch)
                {
                    if (this.cmbAccountNumbers.SelectedValue == null)
                    {
                        MyMessageBox.Show("لطفا شعبه را انتخاب نمایید", "طرف حساب", MyMessageBoxIcon.Warning);
                        return;
                    }
                }
                // A successful save clears both radios, so this check catches a second save made
                // without choosing a nature again.
                if (!this.rdoCreditor.Checked && !this.rdoDebtor.Checked)
                {
                    MyMessageBox.Show("لطفا ماهیت را انتخاب نمایید", "طرف حساب", MyMessageBoxIcon.Warning);
                    return;
                }
                if (this._callBy == CallBy.Branch)
                {
                    // amount is the old value minus the new one, so a positive amount means the
                    // balance was lowered. First 1000 and edited 700 gives 300; the save is
                    // refused if the branch amount minus 300 is below zero, and otherwise the
                    // amount is decreased by 300. First 700 and edited 1000 gives -300, and the
                    // amount is increased by 300. An amount of zero calls IncreaseAmount with 0.
                    var amount = (long)(this.nebFirst.Value - this.nebEditReminder.Value);
                    if (amount > 0)
                    {
                        if (BranchClass.GetBranchAmount((Guid) this.cmbAccountNumbers.SelectedValue) - amount < 0)
                        {
                            MyMessageBox.Show("با انجام این عملیات بانک بستانکار میشود و شما مجاز به ویرایش موجودی ابتدای دوره نمیباشد", "خطا", MyMessageBoxIcon.Error);
                            return;
                        }
                        BranchClass.DecreaseAmount(amount, (Guid) this.cmbAccountNumbers.SelectedValue);
                    }
                    else BranchClass.IncreaseAmount(Math.Abs(amount), (Guid) this.cmbAccountNumbers.SelectedValue);
                }
                string dateStr = string.Empty;
                // The server date is converted to a Persian date and appended to the entry
                // description.
                ConvertDate.ConvertDominiDateToPersianDate(ref dateStr, ValvoToUtilityClass.GetServerDateTime());
                string desc = " - اصلاح شده در تاریخ (" + dateStr + ")";
                if (this.rdoDebtor.Checked)
                {
                    // An existing row is updated in place. The debtor side passes the edited value
                    // as the first amount of Update but as the second amount of Insert; the
                    // creditor block below does the reverse.
                    if (this._moeinID != Guid.Empty)
                        MoeinClass.Update(this._moeinID, (long) this.nebEditReminder.Value, 0, desc);
                    else if (this.nebEditReminder.Value > 0)
                    {
                        // A new row is written only when the edited value is above zero. With no
                        // existing row, a value of zero writes nothing. The new row id is stored
                        // on the branch or party only when the insert reports success and a
                        // non-empty id.
                        if (this._callBy == CallBy.Branch)
                        {
                            var methodReturn = MoeinClass.Insert("موجودی ابتدای دوره" + desc, 0, (long)this.nebEditReminder.Value, (int)MoeinClass.DocType.Bank, (Guid)this.cmbAccountNumbers.SelectedValue, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty, false);
                            if(methodReturn.WorkProperly && methodReturn.InsertedRowID != Guid.Empty)
                                BranchClass.InsertFirstAccountMoeinID((Guid)this.cmbAccountNumbers.SelectedValue, methodReturn.InsertedRowID);
                        }
                        if (this._callBy == CallBy.Customers || this._callBy == CallBy.Supplier)
                        {
                            var methodReturn = MoeinClass.Insert("موجودی ابتدای دوره" + desc, 0, (long)this.nebEditReminder.Value, (int)MoeinClass.DocType.CS, this.listTextBoxUserControl1.SelectedID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty, false);
                            if (methodReturn.WorkProperly && methodReturn.InsertedRowID != Guid.Empty)
                                CSClass.InsertFirstAccountMoeinID(this.listTextBoxUserControl1.SelectedID, methodReturn.InsertedRowID);
                        }
                    }
                }
                // Mirrors the debtor block with the amount positions swapped.
                if (this.rdoCreditor.Checked)
                {
                    if (this._moeinID != Guid.Empty)
                        MoeinClass.Update(this._moeinID, 0, (long) this.nebEditReminder.Value, desc);
                    else if (this.nebEditReminder.Value > 0)
                    {
                        if (this._callBy == CallBy.Branch)
                        {
                            var methodReturn = MoeinClass.Insert("موجودی ابتدای دوره" + desc, (long)this.nebEditReminder.Value, 0, (int)MoeinClass.DocType.Bank, (Guid)this.cmbAccountNumbers.SelectedValue, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty, false);
                            if (methodReturn.WorkProperly && methodReturn.InsertedRowID != Guid.Empty)
                                BranchClass.InsertFirstAccountMoeinID((Guid)this.cmbAccountNumbers.SelectedValue, methodReturn.InsertedRowID);
                        }
                        if (this._callBy == CallBy.Customers || this._callBy == CallBy.Supplier)
                        {
                            var methodReturn = MoeinClass.Insert("موجودی ابتدای دوره" + desc, (long)this.nebEditReminder.Value, 0, (int)MoeinClass.DocType.CS, this.listTextBoxUserControl1.SelectedID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty, false);
                            if (methodReturn.WorkProperly && methodReturn.InsertedRowID != Guid.Empty)
                                CSClass.InsertFirstAccountMoeinID(this.listTextBoxUserControl1.SelectedID, methodReturn.InsertedRowID);
                        }
                    }
                }
                MyMessageBox.Show("ویرایش سند ابتدای دوره با موفقیت انجام شد", "ویرایش ابتدای دوره", MyMessageBoxIcon.Information);
                // The reset runs with the guard off, so the cleared selections do not trigger
                // loads.
                this._bRaiseEvent = false;
                this.rdoCreditor.Checked = this.rdoDebtor.Checked = false;
                this.cmbBanks.SelectedIndex = this.cmbAccountNumbers.SelectedIndex = -1;
                this.listTextBoxUserControl1.SelectedID = Guid.Empty;
                this.listTextBoxUserControl1.Text = string.Empty;
                this.nebCode.Value = this.nebEditReminder.Value = this.nebFirst.Value = 0;
                this.lblState.Text = "---";
                this._bRaiseEvent = true;
            }
            catch(Exception ex)
            {
                // Restores the guard even if the failure happened during the reset, so later
                // selections still load.
                this._bRaiseEvent = true;
                MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clearing the party text zeroes the code and the shown balance. _moeinID is left as it is
        /// here; it is reset by the selection handler.
        /// </summary>
        private void listTextBoxUserControl1_TextChange()
        {
            if (this.listTextBoxUserControl1.Text == string.Empty)
            {
                this.nebCode.Value = 0;
                this.nebFirst.Value = 0;
                this.lblState.Text = "---";
            }
        }
    }
}
