/*
 * Collects how an amount due is split across cash, card, credit, a discount account, cheques and
 * an optional extra bank account, and shows what is left in nebReminder. The constructor shapes
 * the dialog from the caller type, the customer and any prepayment, hiding panels and shrinking
 * the form by their heights. It keeps _bRaiseEvent false until setup ends, so handlers that check
 * it do nothing while initial values are written. After that, each amount edit, cheque change or
 * extra-bank choice ends in CalculateReminder. btnOk_Click validates the split, and the caller
 * reads the result through the public properties once the dialog returns OK.
 */
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.PosBank;
using ValvoTo.UserControls.Cheque;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


namespace ValvoTo.Forms.Global
{
    public partial class GetMethodForm : ForInheritForm
    {
        /// <summary>
        /// Decides the record description, which panels stay visible and which checks btnOk_Click
        /// applies; set once in the constructor.
        /// </summary>
        CalledBy _calledBy;
        readonly Guid _customerID;
        Guid _branchID = Guid.Empty;
        Guid _extraBranchID = Guid.Empty;
        /// <summary>
        /// Description text passed to the cheque editor; it is set only when the caller is Sale or
        /// BuyReturn.
        /// </summary>
        readonly string _babat;
        /// <summary>
        /// Gate for CalculateReminder, RefreshBranchs via cmbBanks and the Enter auto-fill
        /// handlers; it is false for the whole constructor and set true as its last step.
        /// </summary>
        bool _bRaiseEvent;
        /// <summary>
        /// For orders, the prepayment is added back in CalculateReminder, and a positive remainder
        /// is accepted without asking.
        /// </summary>
        bool _isOrder;


        /// <summary>
        /// totalAmount is the full amount; any prepayment (preGetCash + preGetCart) is subtracted
        /// from it before it is shown. preGetBranchID and preGetCashDocID point to the earlier
        /// prepayment, which is restored only for orders.
        /// </summary>
        public GetMethodForm(Guid customerID, long credit, long totalAmount, Classes.Cheque.GetChequeCollection getChequeCollection, CalledBy calledBy, bool isOrder, long preGetCash, long preGetCart, Guid preGetBranchID, Guid preGetCashDocID)
        {
            // Must run first, because every step below reads or sets designer controls.
            InitializeComponent();

            _isOrder = isOrder;
            if (isOrder)
            {
                this.Text = "نحوه دریافت بیعانه";
                // Locks the cash field when the earlier cash prepayment falls in a period that
                // already has closed cash documents.
                if (preGetCash > 0 && preGetCashDocID != Guid.Empty)
                {
                    DataTable dt = GetMoneyClass.GetGetMoney(preGetCashDocID);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DateTime crnDate;
                        // If the stored date fails to parse, crnDate stays at DateTime.MinValue,
                        // so the closed-document range starts at the earliest date.
                        DateTime.TryParse(dt.Rows[0][GetMoneyClass.Fields.Date.ToString()].ToString(), out crnDate);
                        Guid cashId = (Guid)dt.Rows[0][GetMoneyClass.Fields.DestinationCash.ToString()];
                        // Checks closed documents between the prepayment date and the server's
                        // current time, first for the cash that received the prepayment.
                        DataTable dtClosedDocs = CashDocClass.GetClosedDocs(crnDate, ValvoToUtilityClass.GetServerDateTime(), cashId);
                        if (dtClosedDocs != null && dtClosedDocs.Rows.Count > 0)
                        {
                            nebCash.Enabled = false;
                        }
                        else
                        {
                            // If the receiving cash has no closed documents in that range, the
                            // currently selected cash is checked as well.
                            dtClosedDocs = CashDocClass.GetClosedDocs(crnDate, ValvoToUtilityClass.GetServerDateTime(), CashClass.SelectedCash);
                            if (dtClosedDocs != null && dtClosedDocs.Rows.Count > 0)
                            {
                                nebCash.Enabled = false;
                            }
                        }

                        // A locked cash field still shows the prepaid cash amount, so it keeps
                        // counting in the remainder.
                        if (!nebCash.Enabled)
                            nebCash.Value = preGetCash;
                    }
                }
            }

            // When there is no prepayment, the prepayment panel is hidden and the form is
            // shortened by that panel's height.
            if ((preGetCash + preGetCart) == 0)
            {
                this.pnlPreGet.Visible = false;
                this.Size = new Size(this.Size.Width, this.Size.Height - this.pnlPreGet.Height);
            }
            else
            {
                // Example: total 1,000,000, preGetCash 200,000 and preGetCart 100,000 give
                // nebTotalAmount 700,000 and nebPreGet 300,000.
                totalAmount = totalAmount - preGetCash - preGetCart;
                // A negative prepayment sum takes the else branch and hides the panel, like a zero
                // sum.
                if ((preGetCash + preGetCart) > 0)
                {
                    this.nebPreGet.Value = preGetCash + preGetCart;
                    // For orders, the prepaid amounts are pre-filled in cash and card. With the
                    // numbers above, CalculateReminder gives 700,000 - 200,000 - 100,000 + 300,000
                    // = 700,000.
                    if (isOrder)
                    {
                        if (this.nebCash.Enabled)
                        {
                            this.nebCash.Value = preGetCash;
                        }
                        // Writing a positive card value fires nebCash_TextChanged.
                        // CalculateReminder returns early there, but the card branch still enables
                        // the bank, account and send-to-device controls.
                        this.nebCart.Value = preGetCart;
                    }
                }
                else
                {
                    this.pnlPreGet.Visible = false;
                    this.Size = new Size(this.Size.Width, this.Size.Height - this.pnlPreGet.Height);
                }

            }


            string todayDate = string.Empty;
            // Today's date in the Persian calendar, placed in the description text below.
            ConvertDate.ConvertDominiDateToPersianDate(ref todayDate, DateTime.Now);
            this._calledBy = calledBy;
            if (this._calledBy == CalledBy.Sale)
                this._babat = "فاکتور فروش در تاریخ " + todayDate;
            if (this._calledBy == CalledBy.BuyReturn)
                this._babat = "سند مرجوعی از خرید در تاریخ " + todayDate;
            // The extra-bank button is hidden for anything but Sale, and is kept disabled for
            // orders.
            if (this._calledBy != CalledBy.Sale)
                this.btnAddBank.Visible = false;
            if (isOrder)
                this.btnAddBank.Enabled = false;

            // Any control events raised by the assignments below skip the remainder logic and the
            // auto-fill handlers.
            _bRaiseEvent = false;

            _customerID = customerID;

            // Keeps the caller's collection; the cheque editor may later swap it for its own.
            this._getCheques = getChequeCollection;

            this.nebTotalAmount.Value = totalAmount;

            // Bank list binding. SelectedIndex -1 right after leaves no bank chosen, so the card
            // branch of nebCash_TextChanged can later fill in the last-used account.
            this.cmbBanks.DataSource = BankClass.GetAllBanks();
            this.cmbBanks.ValueMember = BankClass.Fields.BankID.ToString();
            this.cmbBanks.DisplayMember = BankClass.Fields.BankName.ToString();
            cmbBanks.SelectedIndex = -1;

            // Restores the prepayment's bank and account for orders. RefreshBranchs is called
            // directly because cmbBanks_SelectedIndexChanged is muted while _bRaiseEvent is false.
            if (preGetBranchID != Guid.Empty & isOrder)
            {
                cmbBanks.SelectedValue = BranchClass.GetBank(preGetBranchID);
                RefreshBranchs();
                this.cmbAccountNumbers.SelectedValue = preGetBranchID;
            }


            if (this._calledBy == CalledBy.Sale)
            {
                // Credit and discount balances load only for a real customer: not empty, not one
                // of the two shared customer IDs, and not an order.
                if (customerID != Guid.Empty && customerID != BaseObjects.RegularCustomerID && customerID != BaseObjects.KioskCustomerID && isOrder == false)
                {
                    // The "{0:#,#}" format prints 1234567 as "1,234,567" but prints 0 as an empty
                    // string, hence the "0" fallback below.
                    lblTotalCredit.Text = string.Format("{0:#,#}", credit);
                    if (lblTotalCredit.Text == string.Empty)
                        lblTotalCredit.Text = "0";

                    long discountAccount = 0;
                    string state = string.Empty;
                    bool isConsDebitor = false;
                    // When the central server is configured and reachable, its discount balance is
                    // used with its sign flipped.
                    if (GlobalSettingsClass.IsConnectToCenterServer && DataBaseClass.CheckConnectionToCenterServer())
                    {
                        CenterServerClass.GetCustomerDiscountAccount(customerID, ref discountAccount, ref state);
                        discountAccount = -discountAccount;
                        isConsDebitor = true;
                    }
                    // Falls back to the local ledger remainder when the central server was not
                    // used or returned zero.
                    if (isConsDebitor == false || discountAccount == 0)
                        MoeinClass.GetReminderAccount(DBTables.CSDiscount, customerID, ref discountAccount, ref state, true);
                    lblDiscountAccount.Text = string.Format("{0:#,#}", discountAccount);
                    if (lblDiscountAccount.Text == string.Empty)
                        lblDiscountAccount.Text = "0";
                    lblDiscountState.Text = state;

                }
                else
                {
                    // Walk-in, kiosk or order sales get no credit, cheque or discount entry, and
                    // the form shrinks by all three panel heights.
                    this.pnlCredit.Visible = this.pnlCheque.Visible = this.pnlDiscount.Visible = false;
                    this.Size = new Size(this.Size.Width, this.Size.Height - this.pnlCheque.Height - this.pnlCredit.Size.Height - this.pnlDiscount.Size.Height);
                }
            }
            else
            {
                // The discount panel is used only for sales.
                this.pnlDiscount.Visible = false;
                this.Size = new Size(this.Size.Width, this.Size.Height - this.pnlDiscount.Size.Height);
                if (this._calledBy == CalledBy.BuyReturn)
                {
                    // For a buy return from a known supplier, the credit label shows the
                    // supplier's credit from CSClass.GetSupplierCredit.
                    if (customerID != Guid.Empty && customerID != BaseObjects.UnKnownSupplierID)
                    {
                        long devine = 0, dept = 0;
                        long supplierCredit = 0;
                        CSClass.GetSupplierCredit(customerID, ref devine, ref dept, ref supplierCredit);
                        this.lblTotalCredit.Text = string.Format("{0:#,#}", supplierCredit);
                        if (this.lblTotalCredit.Text == string.Empty)
                            this.lblTotalCredit.Text = "0";
                    }
                    else
                    {
                        this.pnlCredit.Visible = this.pnlCheque.Visible = false;
                        this.Size = new Size(this.Size.Width, this.Size.Height - this.pnlCheque.Height - this.pnlCredit.Size.Height);
                    }
                }
            }

            // From here on, edits recalculate the remainder and empty fields auto-fill on focus.
            _bRaiseEvent = true;
        }


        /// <summary>
        /// First real remainder calculation, since the constructor's calls were muted.
        /// </summary>
        private void GetMethodForm_Load(object sender, EventArgs e)
        {
            // When this module flag is 1, card and cheque entry are hidden. The form height is not
            // reduced here.
            if (RV2.Maduls.Pak == 1)
            {
                pnlCart.Visible = pnlCheque.Visible = false;
            }
            CalculateReminder();
        }

        private void GetMethodForm_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads the account list when the user picks another bank; ignored during construction.
        /// </summary>
        private void cmbBanks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent) return;
            RefreshBranchs();
        }

        /// <summary>
        /// Auto-selects the bank when the list holds exactly one item, as soon as the combo is
        /// enabled by a positive card amount.
        /// </summary>
        private void cmbBanks_EnabledChanged(object sender, EventArgs e)
        {
            if (this.cmbBanks.Items.Count == 1)
                this.cmbBanks.SelectedIndex = 0;
        }

        /// <summary>
        /// Checks run in order and any one can abort without closing: the remainder, the account
        /// choice, the credit limit, the customer's credit permission and the discount limit.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Recomputed first so every check sees the current split.
            CalculateReminder();

            // A sale to an empty, walk-in or kiosk customer must be paid exactly; any nonzero
            // remainder stops here.
            if (_calledBy == CalledBy.Sale && nebReminder.Value != 0)
            {
                if (_customerID == Guid.Empty || _customerID == BaseObjects.RegularCustomerID || _customerID == BaseObjects.KioskCustomerID)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("طرف حساب انتخاب نشده است و امکان دریافت کمتر یا بیشتر از مبلغ قابل دریافت امکان پذیر نمیباشد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    return;
                }
            }


            // A positive remainder means underpayment. Non-order sales ask for confirmation,
            // defaulting to No; orders skip this question.
            if (nebReminder.Value > 0 && !_isOrder)
                if (MyMessageBoxNamespace.MyMessageBox.Show("مبالغ وارد شده کم تر از مبلغ قابل پرداخت میباشد، آیا ادامه میدهید؟", "هشدار", MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxDefaultButton.Button2, MyMessageBoxNamespace.MyMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    return;

            // A negative remainder means overpayment, and that always asks for confirmation.
            if (nebReminder.Value < 0)
                if (MyMessageBoxNamespace.MyMessageBox.Show("مبالغ وارد شده بیشتر از مبلغ قابل پرداخت میباشد، آیا ادامه میدهید؟", "هشدار", MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxDefaultButton.Button2, MyMessageBoxNamespace.MyMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    return;


            // CashID is exposed to the caller and is the selected cash only when cash was entered.
            if (nebCash.Value > 0)
                CashID = CashClass.SelectedCash;
            else
                CashID = Guid.Empty;

            // A card amount needs an account; its branch ID becomes BranchID for the caller.
            if (nebCart.Value > 0)
            {
                if (cmbAccountNumbers.SelectedValue == null || !(cmbAccountNumbers.SelectedValue is Guid))
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("لطفا شماره حساب مورد نظر را انتخاب نمایید", "شماره حساب نامشخص", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    return;
                }
                else
                    _branchID = (Guid)cmbAccountNumbers.SelectedValue;
            }
            else
                cmbAccountNumbers.SelectedValue = Guid.Empty;

            if (_calledBy == CalledBy.Sale)
            {
                if (nebCredit.Value > 0)
                {
                    long totalCredit;
                    // The credit label holds formatted text, so commas are stripped before
                    // parsing; text that fails to parse counts as 0.
                    long.TryParse(lblTotalCredit.Text.Replace(",", ""), out totalCredit);
                    if (nebCredit.Value > totalCredit)
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show("مبلغ بیشتر از اعتبار میباشد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        return;
                    }
                }

                // A customer without credit permission cannot leave an unpaid remainder.
                if (_customerID != Guid.Empty && _customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID && !CSClass.CanCredit(_customerID) && nebReminder.Value > 0)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("این مشتری امکان خرید نسیه را ندارد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return;
                }

                // The allowed discount is the account balance plus the discount already recorded
                // on this sale by SetGetMethodNumbers. Example: balance 380,000 plus existing
                // 120,000 allows up to 500,000.
                if (nebDiscountAccount.Value > 0)
                {
                    long totalDiscountAccount;
                    long.TryParse(lblDiscountAccount.Text.Replace(",", ""), out totalDiscountAccount);

                    long totalDiscount;
                    long.TryParse(lblDiscount.Text.Replace(",", ""), out totalDiscount);

                    if (nebDiscountAccount.Value > totalDiscountAccount + totalDiscount)
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show("مبلغ بیشتر از مانده تخفیفات میباشد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        return;
                    }
                }
            }


            // Remembers the chosen account so later card payments preselect it through
            // RefreshBranchs and nebCash_TextChanged.
            if (cmbAccountNumbers.Enabled)
                if (cmbAccountNumbers.SelectedValue != null)
                    if (cmbAccountNumbers.SelectedValue is Guid)
                        GlobalSettingsClass.LastSelectedBankGive = (Guid)cmbAccountNumbers.SelectedValue;


            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Cheques need a customer. The editor gets the current collection and the remainder as its
        /// starting amount.
        /// </summary>
        private void btnRegCheque_Click(object sender, EventArgs e)
        {
            if (_customerID == Guid.Empty)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("مشتری نامشخص است!", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                return;
            }


            GetChequeUserControl getCheckUserControl = new GetChequeUserControl(this._getCheques, string.Empty, _customerID, _babat, (long)nebReminder.Value);
            ShowUserControlForm f = new ShowUserControlForm(getCheckUserControl, "دریافت چک");
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
            // The editor's collection replaces ours. The grid must be refreshed before
            // CalculateReminder, because GetByCheque sums the grid rows and not the collection.
            this._getCheques = getCheckUserControl.GetCheques;
            RefreshGrid();
            CalculateReminder();
            f.Dispose();
        }

        /// <summary>
        /// Handles the grid's link columns: "Delete" asks, then removes the first cheque whose
        /// number matches the current row; "Edit" reopens the cheque editor for that number.
        /// </summary>
        private void gridEXCheque_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            try
            {
                if (e.Column.Key == "Delete")
                {
                    if (MyMessageBoxNamespace.MyMessageBox.Show("آیا از حذف چک اطمینان دارید؟", "خذف چک", MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxDefaultButton.Button2, MyMessageBoxNamespace.MyMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (gridEXCheque.CurrentRow.Cells[ChequeFields.ChequeNumber.ToString()].Value != null)
                        {
                            string chequenumber = gridEXCheque.CurrentRow.Cells[ChequeFields.ChequeNumber.ToString()].Value.ToString();
                            for (int i = 0; i < this._getCheques.Count; i++)
                            {
                                if (this._getCheques[i].ChequeNumber == chequenumber)
                                {
                                    this._getCheques.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                }

                if (e.Column.Key == "Edit")
                {
                    if (gridEXCheque.CurrentRow.Cells[ChequeFields.ChequeNumber.ToString()].Value != null)
                    {
                        string chequeNumber = gridEXCheque.CurrentRow.Cells[ChequeFields.ChequeNumber.ToString()].Value.ToString();
                        // Edits go through the same collection instance; the starting amount is 0
                        // because an existing cheque is being edited.
                        GetChequeUserControl getChequeUserControl = new GetChequeUserControl(this._getCheques, chequeNumber, this._customerID, _babat, 0);
                        ShowUserControlForm f = new ShowUserControlForm(getChequeUserControl, "ویرایش چک");
                        f.WindowState = FormWindowState.Maximized;
                        f.ShowDialog();
                    }
                }

                // Runs after either action so the grid total, and with it the remainder, follows
                // the collection.
                RefreshGrid();
                CalculateReminder();
            }
            catch (Exception ex)
            {
                // Errors are logged through LogExceptions and the dialog stays open.
                LogExceptions.LogThis(this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, true);
            }
        }
        void nebDiscountAccount_TextChanged(object sender, EventArgs e)
        {

            if (!_bRaiseEvent) return;

            long totalDiscountAccount;
            long.TryParse(lblDiscountAccount.Text.Replace(",", ""), out totalDiscountAccount);
            long totalDiscount;
            long.TryParse(lblDiscount.Text.Replace(",", ""), out totalDiscount);
            if (totalDiscountAccount < 0)
                nebDiscountAccount.Value = 0;
            else if (nebDiscountAccount.Value > totalDiscountAccount + totalDiscount)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("مبلغ بیشتر از مانده تخفیفات میباشد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                nebDiscountAccount.Value = totalDiscountAccount + totalDiscount;
            }

            CalculateReminder();
        }
        void RefreshGrid()
        {
            // Rebinds the grid to a fresh table from the collection; GetByCheque reads its
            // "Amount" column.
            this.gridEXCheque.DataSource = _getCheques.GetTable();
        }
        /// <summary>
        /// With Enter, focus moves from cash to card, from card to credit and from credit to
        /// discount.
        /// </summary>
        private void nebCash_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                nebCart.Focus();
        }
        private void nebCart_KeyDown(object sender, KeyEventArgs e)
        {

            // Card advances to credit only while its amount is still zero.
            if (nebCart.Value == 0 && e.KeyCode == Keys.Enter)
                nebCredit.Focus();
        }




        private void nebCredit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                nebDiscountAccount.Focus();
        }

        private void btnAddBank_Click(object sender, EventArgs e)
        {

            // The extra-bank dialog starts from the remainder, or from the credit amount when the
            // remainder is zero and credit was entered.
            long preScore = (long)nebReminder.Value;
            if (this.nebCredit.Value > 0 && preScore == 0)
                preScore = (long)nebCredit.Value;

            GetByExtraBankForm getByBankForm = new GetByExtraBankForm(preScore);
            if (getByBankForm.ShowDialog() == DialogResult.OK)
            {
                this.btnAddBank.Text = "حساب: " + getByBankForm.SelectedBranchName;
                this._extraBranchID = getByBankForm.SelectedBranchID;
                this.GetByExtraCart = getByBankForm.Amount;
            }
            else
            {
                this.btnAddBank.Text = "حساب: ---";
                this._extraBranchID = Guid.Empty;
                this.GetByExtraCart = 0;
            }
            // GetByExtraCart is part of the remainder formula, so the remainder is recomputed
            // after every dialog result.
            CalculateReminder();
        }

        /// <summary>
        /// Entering an empty amount field fills it with the current remainder. Example: total
        /// 500,000 and cash 200,000 leave 300,000; focusing an empty card field fills 300,000,
        /// which brings the remainder to 0.
        /// </summary>
        void nebCash_Enter(object sender, EventArgs e)
        {
            if (!_bRaiseEvent) return;

            if (nebCash.Value == 0)
                nebCash.Value = nebReminder.Value;
        }
        void nebCart_Enter(object sender, EventArgs e)
        {
            if (!_bRaiseEvent) return;

            if (nebCart.Value == 0)
                nebCart.Value = nebReminder.Value;
        }
        void nebCredit_Enter(object sender, EventArgs e)
        {
            if (!_bRaiseEvent) return;

            if (nebCredit.Value == 0)
                nebCredit.Value = nebReminder.Value;
        }
        void nebDiscountAccount_Enter(object sender, EventArgs e)
        {
            if (!_bRaiseEvent) return;

            if (nebDiscountAccount.Value == 0)
                nebDiscountAccount.Value = nebReminder.Value;
        }

        /// <summary>
        /// Shared TextChanged handler for the cash, card, credit and discount fields. It
        /// recalculates first; the card-specific steps follow only for nebCart.
        /// </summary>
        private void nebCash_TextChanged(object sender, EventArgs e)
        {
            CalculateReminder();

            ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl selectedControl = sender as ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl;
            // Returns early when the sending control has its own RaiseEvent switched off. This is
            // separate from the form's _bRaiseEvent.
            if (selectedControl.RaiseEvent == false) return;
            if (selectedControl.Name == nebCart.Name)
            {
                if (selectedControl.Value > 0)
                {


                    // A positive card amount enables bank and account selection and sending the
                    // amount to a card reader.
                    cmbBanks.Enabled = cmbAccountNumbers.Enabled = btnSendPriceToDevice.Enabled = true;
                    if (cmbAccountNumbers.SelectedValue is System.Guid)
                        btnAddBank.Enabled = true;
                    else
                        btnAddBank.Enabled = false;

                    // This runs on every change while the card amount is positive. The bank and
                    // account are set to the last saved account only while no bank is chosen.
                    if (!(cmbBanks.SelectedValue is System.Guid) && GlobalSettingsClass.LastSelectedBankGive != System.Guid.Empty)
                    {
                        this.cmbBanks.SelectedValue = BranchClass.GetBank(GlobalSettingsClass.LastSelectedBankGive);
                        RefreshBranchs();
                        this.cmbAccountNumbers.SelectedValue = GlobalSettingsClass.LastSelectedBankGive;
                    }
                }
                else
                {
                    // A zero card amount disables all card-related controls but leaves the chosen
                    // bank and account in place.
                    cmbBanks.Enabled = cmbAccountNumbers.Enabled = btnSendPriceToDevice.Enabled = btnAddBank.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The F5 to F8 buttons do the same as the shortcut keys in ProcessCmdKey.
        /// </summary>
        private void btnCash_Click(object sender, EventArgs e)
        {
            GoCash();
        }

        private void btnCart_Click(object sender, EventArgs e)
        {
            GoCart();
        }

        private void btnCredit_Click(object sender, EventArgs e)
        {
            GoCredit();
        }

        private void btnDiscount_Click(object sender, EventArgs e)
        {
            GoDiscount();
        }

        /// <summary>
        /// Loads the selected bank's accounts. With one account it is selected; otherwise the
        /// last-used account is tried; otherwise the selection is cleared.
        /// </summary>
        void RefreshBranchs()
        {
            if (cmbBanks.SelectedValue is Guid)
            {
                this.cmbAccountNumbers.DataSource = BankClass.GetBranchs((Guid)cmbBanks.SelectedValue, true);
                this.cmbAccountNumbers.ValueMember = BranchClass.Fields.BranchID.ToString();
                this.cmbAccountNumbers.DisplayMember = BranchClass.Fields.AccountNumber.ToString();
                if (this.cmbAccountNumbers.Items.Count == 1)
                {
                    this.cmbAccountNumbers.SelectedIndex = 0;
                }
                else if (this.cmbAccountNumbers.Items.Count > 0 && GlobalSettingsClass.LastSelectedBankGive != Guid.Empty)
                {
                    // Assigning a last-used account that belongs to another bank may throw; the
                    // error is ignored and the selection stays as it was.
                    try
                    {
                        this.cmbAccountNumbers.SelectedValue = GlobalSettingsClass.LastSelectedBankGive;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    this.cmbAccountNumbers.SelectedIndex = -1;
                    this.cmbAccountNumbers.Text = string.Empty;
                }
            }
            else
            {
                // With no bank chosen, the account list is unbound and emptied.
                this.cmbAccountNumbers.DataSource = null;
                this.cmbAccountNumbers.Text = string.Empty;
            }
        }

        /// <summary>
        /// Remainder = total - credit - cash - card - extra bank - discount - cheques. Orders add
        /// the prepayment back, because its amounts sit pre-filled in the cash and card fields.
        /// </summary>
        void CalculateReminder()
        {
            if (!_bRaiseEvent) return;

            if (_isOrder)
                nebReminder.Value = nebTotalAmount.Value - nebCredit.Value - nebCash.Value - nebCart.Value - GetByExtraCart - nebDiscountAccount.Value - GetByCheque + nebPreGet.Value;
            else
                nebReminder.Value = nebTotalAmount.Value - nebCredit.Value - nebCash.Value - nebCart.Value - GetByExtraCart - nebDiscountAccount.Value - GetByCheque;
        }

        /// <summary>
        /// Shows a previous split of this sale in the side labels and takes the discount already
        /// used by the sale out of the displayed discount balance.
        /// </summary>
        public void SetGetMethodNumbers(long cash, long cart, long credit, long discount, Guid bank, Guid branch, Guid saleHeaderID)
        {
            try
            {
                lblCash.Text = string.Format("{0:#,#}", cash);
                lblCart.Text = string.Format("{0:#,#}", cart);
                lblCredit.Text = string.Format("{0:#,#}", credit);
                lblDiscount.Text = string.Format("{0:#,#}", discount);
                lblBank.Text = BankClass.GetBankName(bank);
                lblBranch.Text = BranchClass.GetBranchName(branch);

                // Looks up the discount used by this sale only for a specific customer, through
                // the chain of ledger and link tables keyed by the sale document ID.
                if (_customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
                {
                    SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                    string query = "SELECT Creditor FROM tblMoein WHERE MoeinID IN (SELECT MoeinID FROM tblConMoeinAndCSDiscounts WHERE ConID IN(SELECT ConID FROM tblConMoeinConsAndDocs WHERE tblConMoeinConsAndDocs.SaleDocID = @SaleDocID))";
                    SqlDataAdapter adapter = new SqlDataAdapter(query, connection);
                    adapter.SelectCommand.Parameters.AddWithValue("@SaleDocID", saleHeaderID);
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        long usedDiscount;
                        long.TryParse(dt.Rows[0][0].ToString(), out usedDiscount);
                        long discountAccount;
                        long.TryParse(lblDiscountAccount.Text.Replace(",", ""), out discountAccount);
                        // The balance is lowered only if the result stays positive. Example:
                        // 500,000 - 120,000 shows 380,000; 100,000 - 120,000 leaves 100,000.
                        if (discountAccount - usedDiscount > 0)
                            lblDiscountAccount.Text = string.Format("{0:#,#}", discountAccount - usedDiscount);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The extra-bank button follows whether an account is selected, both on selection and on
        /// typed text.
        /// </summary>
        private void cmbAccountNumbers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAccountNumbers.SelectedValue is Guid)
                btnAddBank.Enabled = true;
            else
                btnAddBank.Enabled = false;
        }

        private void cmbAccountNumbers_TextChanged(object sender, EventArgs e)
        {
            if (cmbAccountNumbers.SelectedValue is Guid)
                btnAddBank.Enabled = true;
            else
                btnAddBank.Enabled = false;
        }

        /// <summary>
        /// Sends the card amount to each card reader set up for the selected cash and account. The
        /// DeviceID text "0" to "4" picks which POSBanksClass send method is used, with its IP,
        /// port or terminal fields.
        /// </summary>
        private void btnSendPriceToDevice_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbAccountNumbers.SelectedValue is Guid)
                {
                    DataRow[] posRows = POSBanksClass.GetBankPOSIP(CashClass.SelectedCash, (Guid)cmbAccountNumbers.SelectedValue);
                    if (posRows != null && posRows.Length != 0)
                    {
                        for (int i = 0; i < posRows.Length; i++)
                        {
                            string deviceID = posRows[i][POSBanksClass.Fields.DeviceID.ToString()].ToString();
                            if (deviceID == "0")
                            {
                                POSBanksClass.SendPriceToAsanPardakht(posRows[i][POSBanksClass.Fields.IP.ToString()].ToString(), (long)nebCart.Value);
                            }
                            if (deviceID == "1")
                            {
                                int port = 0;
                                // A port that fails to parse is sent as 0.
                                int.TryParse(posRows[i][POSBanksClass.Fields.Port.ToString()].ToString(), out port);
                                POSBanksClass.SendPriceToBehPardakht((long)nebCart.Value, posRows[i][POSBanksClass.Fields.IP.ToString()].ToString(), port);
                            }
                            if (deviceID == "2")
                            {
                                int port = 0;
                                int.TryParse(posRows[i][POSBanksClass.Fields.Port.ToString()].ToString(), out port);
                                POSBanksClass.SendPriceToNovinPardakht((long)nebCart.Value, posRows[i][POSBanksClass.Fields.IP.ToString()].ToString(), port);
                            }
                            if (deviceID == "3")
                            {
                                POSBanksClass.SendPriceToSamanKish((long)nebCart.Value, posRows[i][POSBanksClass.Fields.IP.ToString()].ToString());
                            }
                            if (deviceID == "4")
                            {
                                int port = 0;
                                int.TryParse(posRows[i][POSBanksClass.Fields.Port.ToString()].ToString(), out port);
                                POSBanksClass.SendPriceToIranKish(posRows[i][POSBanksClass.Fields.serialNo.ToString()].ToString(), posRows[i][POSBanksClass.Fields.terminalId.ToString()].ToString(), posRows[i][POSBanksClass.Fields.acceptorId.ToString()].ToString(), (long)nebCart.Value, posRows[i][POSBanksClass.Fields.IP.ToString()].ToString(), port);
                            }
                            // The flag is set after each configured row, including rows whose
                            // DeviceID matches none of the values above.
                            PriceHasBeenSentToDevice = true;
                        }
                    }
                    else
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show("برای این شماره حساب کارت خوانی تنظیم نشده است", "کارت خوان", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in any send shows its message and stops the remaining rows.
                MyMessageBoxNamespace.MyMessageBox.Show(ex.Message, "خطا در برقراری ارتباط با کارت خوان", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Zeroes the four typed amounts and recalculates. Cheques and the extra-bank amount stay
        /// untouched.
        /// </summary>
        void ClearAmounts()
        {
            nebCash.Value = 0;
            nebCart.Value = 0;
            nebCredit.Value = 0;
            nebDiscountAccount.Value = 0;
            CalculateReminder();
        }

        /// <summary>
        /// Switching to a method clears the other amounts so the Enter handler can refill this one
        /// with the whole remainder. Nothing happens if the field already has focus, so a second
        /// press keeps the typed value.
        /// </summary>
        void GoCash()
        {
            // Cash checks Enabled because it may be locked by closed cash documents; credit and
            // discount check Visible because their panels can be hidden.
            if (nebCash.Enabled && !nebCash.Focused)
            {
                ClearAmounts();
                nebCash.Focus();
            }
        }

        void GoCart()
        {
            if (nebCart.Enabled && !nebCart.Focused)
            {
                ClearAmounts();
                nebCart.Focus();
            }
        }

        void GoCredit()
        {
            if (nebCredit.Visible && !nebCredit.Focused)
            {
                ClearAmounts();
                nebCredit.Focus();
            }
        }

        void GoDiscount()
        {
            if (nebDiscountAccount.Visible && !nebDiscountAccount.Focused)
            {
                ClearAmounts();
                nebDiscountAccount.Focus();
            }
        }

        /// <summary>
        /// Function-key shortcuts for the dialog, handled on key-down and system key-down messages.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 0x100;
            const int WM_SYSKEYDOWN = 0x104;

            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.F1:
                        btnSendPriceToDevice.PerformClick();
                        break;
                    case Keys.F2:
                        btnOk.PerformClick();
                        break;
                    case Keys.F5:
                        GoCash();
                        break;
                    case Keys.F6:
                        GoCart();
                        break;
                    case Keys.F7:
                        GoCredit();
                        break;
                    case Keys.F8:
                        GoDiscount();
                        break;
                    case Keys.F9:
                        // F9 works only while the cheque panel is shown.
                        if (btnRegCheque.Visible)
                            btnRegCheque.PerformClick();
                        break;
                    case Keys.Escape:
                        btnCancel.PerformClick();
                        break;
                }
            }
            // Always returns false, so after a shortcut runs the key still reaches normal
            // processing.
            return false;
        }
    }
}
