/*
 * Lets the user split an amount due across cash, a bank account, supplier or customer credit, a
 * discount account and cheques, and hands the split back through public properties such as
 * PayByCash, PayByBranch, PayByCheque, BranchID, CashID and ChequeIDs. The constructor fills the
 * form from the caller's values, and its CalledBy mode decides which groups are enabled and
 * whether credit and discount apply. Amount changes and radio clicks end in CalculateReminder,
 * which shows the amount due minus everything entered, unless the shared _bRaiseEvent flag
 * suppresses it. Cheques come from three lists: new cheques in _payCheques, selected received
 * cheques and selected own returned cheques. RefreshChequeGridEX merges them into one DataTable
 * behind the grid, and PayByCheque sums that grid. btnOk_Click validates the split and closes with
 * DialogResult.OK, while cancel closes with DialogResult.Cancel.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.UserControls.Engin;
using MyMessageBoxNamespace;
using System.Data;
using System.ComponentModel;
using Janus.Windows.EditControls;
using ValvoTo.UserControls.Cheque;
using ValvoTo.Forms.Cheque;
using ValvoTo.Classes.Cheque;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// The result is signalled only through DialogResult. It is OK after btnOk_Click passes all its
    /// checks, and Cancel from the cancel button or Escape.
    /// </summary>
    public class PayMethodForm : ForInheritForm
    {
        #region Enums

        /// <summary>
        /// Column names are the member names via ToString, so renaming a member renames the
        /// DataTable columns read by the grid and by the constructor.
        /// </summary>
        public enum ChequeFields
        {
            /// <summary>
            /// The numbers 1 to 4 are never read in this form; only the names count. The column
            /// order of the table is set by the ChequeIDs getter, which adds PayChequeID before
            /// GetChequeID.
            /// </summary>
            GetChequeID = 1,
            PayChequeID = 2,
            ChequeNumber = 3,
            Amount = 4
        }

        #endregion

        #region Fields

        /// <summary>
        /// Backing table for ChequeIDs and the grid's data source. RefreshChequeGridEX clears its
        /// rows and refills them from the three cheque lists, so rows put in by anyone else are
        /// gone after the next refresh.
        /// </summary>
        DataTable _chequeIDs;
        /// <summary>
        /// Boxed Guid IDs of own returned cheques chosen in the own-cheque picker. Each becomes a
        /// grid row with PayChequeID set. The list is replaced wholesale by the picker's
        /// SelectedChequeIDs after each dialog.
        /// </summary>
        ArrayList _payChequeSelected;
        /// <summary>
        /// Boxed Guid IDs of received cheques chosen in the customer-cheque picker. Each becomes a
        /// grid row with GetChequeID set and is removed by value when its row is deleted.
        /// </summary>
        ArrayList _getChequeSelected;
        /// <summary>
        /// New cheques entered through the register-cheque dialog. The constructor replaces this
        /// empty initial collection with the one passed in, and RefreshChequeGridEX skips it when
        /// it is null.
        /// </summary>
        PayChequeCollection _payCheques = new PayChequeCollection();
        /// <summary>
        /// Caller mode. It decides which groups the constructor enables, whether
        /// nebCredit_TextChanged caps credit, and which supplier checks the cheque buttons apply.
        /// </summary>
        readonly PayChequeUserControl.CalledBy _calledBy;

        /// <summary>
        /// Passed only to the customer-cheque and own-cheque pickers; the edit dialogs get
        /// Guid.Empty instead.
        /// </summary>
        readonly Guid _docID;
        /// <summary>
        /// Text handed to the register-cheque dialog, both pickers and the edit of a new cheque.
        /// The own-cheque edit gets an empty string.
        /// </summary>
        readonly string _babat;
        /// <summary>
        /// Either this or _personnelID being non-empty lets btnOk_Click accept a short or excess
        /// payment without a real supplier.
        /// </summary>
        readonly Guid _courierID;
        readonly Guid _personnelID;

        /// <summary>
        /// When false, the amount handlers skip CalculateReminder, and RefreshAccounts(false) and
        /// RefreshBranchAmount return at once. Code that turns it off must turn it back on;
        /// RefreshAccounts and the cash and bank radio handlers do this themselves.
        /// </summary>
        private bool _bRaiseEvent = true;

        #endregion

        #region Controls

        /// <summary>
        /// Container for non-visual components; imageList1 is created with it and is disposed with
        /// it in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Read-only cash balance. It is filled once in Load and compared with the cash amount in
        /// btnOk_Click.
        /// </summary>
        private MyNumberEditBoxUserControl nebCashAccount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Its SelectedValue is what BranchID returns. RefreshAccounts reloads its items for the
        /// bank selected in cmbBanks.
        /// </summary>
        private MyComboBoxUserControl cmbAccountNumbers;
        private MyComboBoxUserControl cmbBanks;
        /// <summary>
        /// Read-only balance of the selected account. RefreshBranchAmount writes it, and
        /// cmbAccountNumbers_TextChanged zeroes it.
        /// </summary>
        private MyNumberEditBoxUserControl nebBranchAccount;
        private System.Windows.Forms.Label label4;
        private MyJanusButtonUserControl btnCancel;
        private MyJanusButtonUserControl btnOk;
        private UIButton btnRegCheque;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCashName;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Amount due. The constructor sets it once and nothing else writes it; the remainder and
        /// the short-or-excess checks in btnOk_Click are measured against it.
        /// </summary>
        private MyNumberEditBoxUserControl nebTotalAmount;
        private MyNumberEditBoxUserControl nebPayByBranch;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private MyNumberEditBoxUserControl nebPayByCash;
        private System.Windows.Forms.Label label14;
        private UIGroupBox grpCart;
        private UIGroupBox uiGroupBox2;
        private UIGroupBox grpCheque;
        /// <summary>
        /// Read-only output of CalculateReminder. Its sign decides whether a radio click takes the
        /// remainder or the whole amount.
        /// </summary>
        private MyNumberEditBoxUserControl nebReminder;
        private System.Windows.Forms.Label label7;
        private UIButton btnPardakhteCheckeKhodeman;
        private UIButton btnPardakhteCheckeMoshtari;
        /// <summary>
        /// PayByCheque sums the rows this grid currently holds, so the grid must be rebuilt before
        /// any remainder or total that should include new cheques.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gridEXCheque;
        private System.Windows.Forms.ImageList imageList1;
        private MyRadioButtonUserControl rdoCart;
        private MyRadioButtonUserControl rdoCash;
        private MyRadioButtonUserControl rdoCredit;
        /// <summary>
        /// Holds the credit limit as formatted text. nebCredit_TextChanged parses it back, so this
        /// label doubles as the stored limit.
        /// </summary>
        private System.Windows.Forms.Label lblTotalCredit;
        private System.Windows.Forms.Label label1;
        private MyNumberEditBoxUserControl nebCredit;
        private System.Windows.Forms.Label label8;
        private UIGroupBox grpCredit;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Hidden by the constructor except for ReturnSale with a real customer. Hiding it also
        /// makes nebDiscountAccount report Visible as false, which the F8 shortcut checks.
        /// </summary>
        private System.Windows.Forms.Panel pnlDiscount;
        private UIGroupBox grpDiscount;
        private System.Windows.Forms.Label lblDiscountState;
        private MyRadioButtonUserControl rdoDiscountAccount;
        private System.Windows.Forms.Label lblDiscountAccount;
        private System.Windows.Forms.Label label13;
        private MyNumberEditBoxUserControl nebDiscountAccount;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;

        #endregion

        #region Properties

        public Guid BranchID
        {
            get
            {
                // Returns Guid.Empty when nothing is selected or the value is not a Guid, for
                // example while the combo has no data source.
                if (cmbAccountNumbers.SelectedValue != null && cmbAccountNumbers.SelectedValue is Guid)
                    return (Guid)cmbAccountNumbers.SelectedValue;
                return Guid.Empty;
            }
            // Selects the bank that owns the account, forces the account list to reload, then
            // selects the account and reads its balance. If no bank is found both combos are
            // cleared, but a non-empty value is still assigned to the account combo.
            set
            {
                Guid bankID = BranchClass.GetBank(value);

                if (bankID != Guid.Empty)
                {
                    // Setting the bank fires cmbBanks_SelectedIndexChanged, whose
                    // RefreshAccounts(false) reloads only while events are on.
                    // RefreshAccounts(true) follows so the list is loaded either way.
                    cmbBanks.SelectedValue = bankID;
                    RefreshAccounts(true);
                    cmbAccountNumbers.SelectedValue = value;
                    // RefreshAccounts has just set _bRaiseEvent back to true, so this balance read
                    // is not skipped.
                    RefreshBranchAmount();
                }
                else
                {
                    // If this changes the selection, cmbBanks_SelectedIndexChanged runs
                    // RefreshAccounts(false). With events on, that finds no bank and detaches the
                    // account list.
                    cmbBanks.SelectedIndex = -1;
                    cmbAccountNumbers.SelectedIndex = -1;
                }

                if (value != Guid.Empty)
                    cmbAccountNumbers.SelectedValue = value;
            }
        }

        public PayChequeCollection PayCheques
        {
            get
            {
                // Returns whatever _payCheques refers to now. That is the collection given to the
                // constructor until the first register-cheque dialog replaces it.
                return _payCheques;
            }
        }

        public DataTable ChequeIDs
        {
            get
            {
                // The table is created with its columns on first use. The nested call into
                // RefreshChequeGridEX then finds the columns present and reuses the same table
                // instead of recursing.
                if (_chequeIDs == null || _chequeIDs.Columns.Count == 0)
                {
                    _chequeIDs = new DataTable();

                    _chequeIDs.Columns.Add(ChequeFields.PayChequeID.ToString(), typeof(Guid));
                    _chequeIDs.Columns.Add(ChequeFields.GetChequeID.ToString(), typeof(Guid));
                    _chequeIDs.Columns.Add(ChequeFields.ChequeNumber.ToString(), typeof(string));
                    _chequeIDs.Columns.Add(ChequeFields.Amount.ToString(), typeof(long));

                    RefreshChequeGridEX();
                }

                return _chequeIDs;
            }
            set
            {
                // The assigned table is then cleared and refilled from the three cheque lists, so
                // rows it came with are discarded. A null table, or one without columns, is
                // rebuilt with columns by the getter during that refresh.
                _chequeIDs = value;

                RefreshChequeGridEX();
            }
        }

        /// <summary>
        /// Set only in btnOk_Click: to CashClass.SelectedCash when cash is positive, otherwise to
        /// Guid.Empty. A zero cash amount also empties it in nebPayByCash_TextChanged.
        /// </summary>
        public Guid CashID { get; set; }

        public long PayByCash
        {
            get
            {
                // The decimal box value is cast to long. The cast truncates toward zero and throws
                // OverflowException outside the long range.
                return (long)nebPayByCash.Value;
            }
            set
            {
                nebPayByCash.Value = value;
            }
        }

        public long PayByBranch
        {
            get
            {
                return (long)nebPayByBranch.Value;
            }
            set
            {
                nebPayByBranch.Value = value;
            }
        }

        public long PayByCredit
        {
            get
            {
                return (long)nebCredit.Value;
            }
            set
            {
                // Goes through nebCredit_TextChanged, so outside ReturnSale a value above the
                // limit in lblTotalCredit is cut back with a warning.
                nebCredit.Value = value;
            }
        }

        /// <summary>
        /// Sums the amount column of every grid row. A value that does not parse counts as 0.
        /// </summary>
        public long PayByCheque
        {
            get
            {
                long chequeAmount = 0;

                foreach (GridEXRow row in gridEXCheque.GetRows())
                {
                    long amount;
                    // Every row built by RefreshChequeGridEX has a long in Amount, so parsing its
                    // text gives back the same number. For example, rows of 1000000 and 250000 sum
                    // to 1250000.
                    long.TryParse(row.Cells[ChequeFields.Amount.ToString()].Value.ToString(), out amount);
                    chequeAmount += amount;
                }

                return chequeAmount;
            }
        }

        public long PayByDiscount
        {
            get
            {
                return (long)nebDiscountAccount.Value;
            }
            set
            {
                // The constructor never sets this, so the discount starts at 0 on every form.
                nebDiscountAccount.Value = value;
            }
        }

        public string PayMethodText
        {
            get
            {
                // Combines the current boxes, the cheque total, the current cash name and the
                // account combo's display text. The combo text is passed even when the bank amount
                // is 0.
                return ValvoToUtilityClass.GetPayMethodText((long)nebPayByCash.Value, (long)nebPayByBranch.Value, PayByCheque, (long)nebCredit.Value,
                                   CashClass.CurrentCashName, cmbAccountNumbers.Text, (long)nebDiscountAccount.Value);
            }
        }

        /// <summary>
        /// this is used to show the amount that can is available in cash or account number.if new sellDoc, this is empty.
        /// </summary>
        public long EditBuyCash { get; set; }
        /// <summary>
        /// this is used to show the amount that can is available in cash or account number.if new sellDoc, this is empty.
        /// </summary>
        public long EditBuyBranch { get; set; }


        /// <summary>
        /// تعیین اینکه نمایش پرداخت اعتباری فعال باشد یا خیر
        /// </summary>
        public bool ShowCredit
        {
            set
            {
                // Only enables or disables the group. The limit in lblTotalCredit is filled only
                // by the constructor, so for other callers it stays 0, and outside ReturnSale
                // nebCredit_TextChanged then cuts any credit to 0.
                grpCredit.Enabled = value;
            }
        }

        /// <summary>
        /// تامین کننده
        /// </summary>
        public Guid SupplierID { get; set; }

        /// <summary>
        /// اسناد باقیمانده بستانکار
        /// </summary>
        public DataTable BestankarGetOrPayDoc { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// For ReturnSale, supplierID is the customer, as the credit and discount lookups show.
        /// chequeIDs lists earlier chosen received and own cheques by ID, while payChequeCollection
        /// carries new cheques.
        /// </summary>
        public PayMethodForm(Guid branchID, DataTable chequeIDs, long payByCash, long payByBranch, long payByCredit, long totalAmount, PayChequeUserControl.CalledBy calledBy, Guid docID, string babat, Guid supplierID, Guid courierID, Guid personnelID, PayChequeCollection payChequeCollection, DataTable bestankarDocs)
        {
            InitializeComponent();

            // Events are suppressed while the combos load, so cmbBanks_SelectedIndexChanged does
            // not rebuild the account list during data binding. They are switched back on before
            // the amounts are assigned, so those assignments run the TextChanged handlers and
            // recalculate the remainder.
            _bRaiseEvent = false;

            #region saving Credit

            // Credit applies only to a real supplier on Buy or a real customer on ReturnSale; the
            // placeholder IDs are excluded.
            if (calledBy == PayChequeUserControl.CalledBy.Buy && // خرید
                supplierID != Guid.Empty && supplierID != BaseObjects.UnKnownSupplierID && supplierID != BaseObjects.RegularCustomerID && supplierID != BaseObjects.KioskCustomerID)
            {
                grpCredit.Enabled = true;

                long totalDebtor = 0;
                long totalCreditor = 0;
                long totalCredit = 0;

                // GetSupplierCredit fills all three totals through ref, but only totalCredit is
                // used, as the shown limit.
                CSClass.GetSupplierCredit(supplierID, ref totalDebtor, ref totalCreditor, ref totalCredit);

                // The "#,#" format turns 0 into an empty string, hence the fallback to "0".
                lblTotalCredit.Text = string.Format("{0:#,#}", totalCredit);
                if (lblTotalCredit.Text == string.Empty)
                    lblTotalCredit.Text = "0";
            }
            else if (calledBy == PayChequeUserControl.CalledBy.ReturnSale && // برگشت فروش
                     supplierID != Guid.Empty && supplierID != BaseObjects.UnKnownSupplierID && supplierID != BaseObjects.RegularCustomerID && supplierID != BaseObjects.KioskCustomerID)
            {
                grpCredit.Enabled = true;

                long totalDebtor = 0;
                long totalCreditor = 0;
                long totalCredit = 0;

                // Same as for Buy, but the totals come from the customer credit lookup.
                CSClass.GetCustomerCredit(supplierID, ref totalDebtor, ref totalCreditor, ref totalCredit);

                lblTotalCredit.Text = string.Format("{0:#,#}", totalCredit);
                if (lblTotalCredit.Text == string.Empty)
                    lblTotalCredit.Text = "0";
            }
            else
            {
                grpCredit.Enabled = false;
                // Cheques are disabled for every caller except Buy and ReturnSale; Courier and
                // Personnel are re-enabled just below.
                grpCheque.Enabled = false;
            }

            // Courier and Personnel fall into the else branch above, so they never get credit but
            // do get cheques back.
            if (calledBy == PayChequeUserControl.CalledBy.Courier || calledBy == PayChequeUserControl.CalledBy.Personnel)
                grpCheque.Enabled = true;

            #endregion

            #region load combos

            cmbBanks.DataSource = BankClass.GetAllBanks();
            cmbBanks.ValueMember = BankClass.Fields.BankID.ToString();
            cmbBanks.DisplayMember = BankClass.Fields.BankName.ToString();

            #endregion

            _bRaiseEvent = true;

            // Set before any pay amount, so the TextChanged handlers fired below compute the
            // remainder against the real total.
            nebTotalAmount.Value = totalAmount;
            _calledBy = calledBy;
            _docID = docID;
            _babat = babat;
            SupplierID = supplierID;
            _courierID = courierID;
            _personnelID = personnelID;
            #region 09/11/28
            // Goes through the BranchID setter. When the account's bank is found, it selects bank
            // and account and reads the account balance into nebBranchAccount.
            BranchID = branchID;
            #endregion

            // Replaces the empty collection from the field initializer. The grid shows these
            // cheques only after RefreshChequeGridEX below.
            _payCheques = payChequeCollection;

            // Handed to both cheque pickers and replaced by whatever they return, so the latest
            // value is what the caller reads afterwards.
            BestankarGetOrPayDoc = bestankarDocs;

            // These setters fire the TextChanged handlers. _calledBy is already assigned at this
            // point, so the credit cap applies to the preset credit amount. The cheque grid is
            // still empty here, so the remainder is calculated again after RefreshChequeGridEX.
            PayByCash = payByCash;
            // Through nebPayByBranch_TextChanged, a positive amount marks both combos as required
            // and, if no bank is selected yet, preselects one.
            PayByBranch = payByBranch;
            PayByCredit = payByCredit;

            // Created after the amounts are set. None of the handlers fired by those setters touch
            // these lists.
            _payChequeSelected = new ArrayList();
            _getChequeSelected = new ArrayList();

            // The table must have both ID columns named by ChequeFields, or the row indexer throws
            // ArgumentException. Cells that are DBNull or Guid.Empty are skipped, so rows for new
            // cheques add nothing here. A repeated ID is added twice and then shows as two grid
            // rows.
            if (chequeIDs != null && chequeIDs.Columns.Count > 0)
            {
                for (int i = 0; i < chequeIDs.Rows.Count; i++)
                {
                    if (chequeIDs.Rows[i][ChequeFields.PayChequeID.ToString()] is Guid)
                        if ((Guid)chequeIDs.Rows[i][ChequeFields.PayChequeID.ToString()] != Guid.Empty)
                            _payChequeSelected.Add((Guid)chequeIDs.Rows[i][ChequeFields.PayChequeID.ToString()]);

                    if (chequeIDs.Rows[i][ChequeFields.GetChequeID.ToString()] is Guid)
                        if ((Guid)chequeIDs.Rows[i][ChequeFields.GetChequeID.ToString()] != Guid.Empty)
                            _getChequeSelected.Add((Guid)chequeIDs.Rows[i][ChequeFields.GetChequeID.ToString()]);
                }
            }

            // First full build of the grid. Reading ChequeIDs inside it also creates the table
            // columns.
            RefreshChequeGridEX();

            // Runs after the grid is filled so PayByCheque sees the passed-in cheques. Only when
            // no method has any amount does the whole amount default to cash.
            if (payByCash == 0 && payByBranch == 0 && PayByCheque == 0 && payByCredit == 0)
                nebPayByCash.Value = nebTotalAmount.Value;

            #region saving Discount

            // The discount account is shown only for ReturnSale with a customer other than the
            // regular or kiosk placeholders. Otherwise the panel is hidden and the form shrinks by
            // the panel's height so no gap remains.
            if (_calledBy != PayChequeUserControl.CalledBy.ReturnSale //برگشت از فروش
                            || supplierID == BaseObjects.RegularCustomerID || supplierID == BaseObjects.KioskCustomerID // مشتری عادی یا پیش خوان
                )
            {
                pnlDiscount.Visible = false;

                Size = new Size(Size.Width, Size.Height - pnlDiscount.Size.Height);
            }
            else 
            {
                // Both are filled by ref from the CSDiscount reminder lookup. The account figure
                // is formatted like the credit limit, and the state is shown as returned.
                long account = 0;
                string state = string.Empty;
                
                MoeinClass.GetReminderAccount(DBTables.CSDiscount, supplierID, ref account, ref state, true);

                lblDiscountAccount.Text = string.Format("{0:#,#}", account);
                if (lblDiscountAccount.Text == string.Empty)
                    lblDiscountAccount.Text = "0";

                lblDiscountState.Text = state;
            }

            #endregion
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs when the form is first shown, after the constructor has set all amounts.
        /// </summary>
        private void PayMethodForm_Load(object sender, EventArgs e)
        {
            // Appends the current cash name to the label text; each Load adds it again.
            lblCashName.Text += " (" + CashClass.CurrentCashName + ")";
            #region 09/11/23
            // Read only here, so the balance stays as it was at load while the form is open.
            // btnOk_Click checks cash against this figure plus EditBuyCash.
            nebCashAccount.Value = CashDocClass.CurrentCashAmount;
            #endregion

            // When this flag is 1 the bank and cheque groups are disabled regardless of the
            // caller.
            if (RV2.Maduls.Pak == 1)
            {
                grpCart.Enabled = grpCheque.Enabled = false;
            }
        }

        private void btnRegCheque_Click(object sender, EventArgs e)
        {
            // Buy and ReturnSale need a supplier. Outlay without one asks for a counterparty
            // first, and cancelling or picking none aborts.
            if (_calledBy == PayChequeUserControl.CalledBy.Buy || _calledBy == PayChequeUserControl.CalledBy.ReturnSale)
            {
                if (SupplierID == Guid.Empty)
                {
                    MyMessageBox.Show("تامین کننده نامشخص است!", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }
            }

            if (_calledBy == PayChequeUserControl.CalledBy.Outlay /* سایر هزینه ها*/ && SupplierID == Guid.Empty)
            {
                // The chosen ID stays in SupplierID for the rest of the form's life, so later
                // clicks skip this prompt, and btnOk_Click treats it as a counterparty.
                SelectCSForm selectCSForm=new SelectCSForm(false);
                if (selectCSForm.ShowDialog() == DialogResult.OK)
                {
                    if (selectCSForm.CSID == Guid.Empty)
                        return;
                    SupplierID = selectCSForm.CSID;
                    selectCSForm.Dispose();
                }
                else
                    return;
            }

            // The current remainder is passed in as the suggested cheque amount. The collection
            // returned by the control replaces _payCheques.
            PayChequeUserControl payChequeUserControl = new PayChequeUserControl(_payCheques, "", _calledBy, SupplierID, _courierID, _personnelID, _babat, (long)nebReminder.Value);

            ShowUserControlForm showUserControlForm = new ShowUserControlForm(payChequeUserControl,
                                                                                    "ثبت چک")
                                                                                        {
                                                                                            WindowState = FormWindowState.Maximized
                                                                                        };

            // Modal: the lines below run only after the dialog closes, whichever way it was
            // closed.
            showUserControlForm.ShowDialog();

            // Taken whether or not the dialog was confirmed, since the result of ShowDialog is not
            // checked.
            _payCheques = payChequeUserControl.PayCheques;

            // Rebuild first, then recalculate. CalculateReminder reads PayByCheque from the grid
            // rows, so the reverse order would use the old cheque total.
            RefreshChequeGridEX();
            CalculateReminder();

            showUserControlForm.Dispose();
        }

        /// <summary>
        /// The selected received cheques and the remaining creditor documents go into the picker
        /// and are replaced by what it returns.
        /// </summary>
        private void btnPardakhteCheckeMoshtari_Click(object sender, EventArgs e)
        {
            // Only Buy is blocked for an empty supplier here. ReturnSale, unlike in
            // btnRegCheque_Click, goes on with an empty supplier.
            if (_calledBy == PayChequeUserControl.CalledBy.Buy && SupplierID == Guid.Empty)
            {
                MyMessageBox.Show("تامین کننده نامشخص است!", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }

            if (_calledBy == PayChequeUserControl.CalledBy.Outlay /* سایر هزینه ها*/ && SupplierID == Guid.Empty)
            {
                SelectCSForm selectCSForm=new SelectCSForm(false);
                if (selectCSForm.ShowDialog() == DialogResult.OK)
                {
                    if (selectCSForm.CSID == Guid.Empty)
                        return;
                    SupplierID = selectCSForm.CSID;
                    selectCSForm.Dispose();
                }
                else
                    return;
            }


            PayChequeUserControl payChequeUserControl = new PayChequeUserControl(Guid.Empty, _calledBy, _docID, _babat, SupplierID, _courierID, _personnelID, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari, Guid.Empty);
            // The current selection goes in, and the picker's list is taken back after it closes,
            // so the picker decides the whole selection.
            payChequeUserControl.SelectedChequeIDs = _getChequeSelected;
            payChequeUserControl.BestankarGetOrPayDoc = BestankarGetOrPayDoc;

            ShowUserControlForm showUserControlForm = new ShowUserControlForm(payChequeUserControl,
                                                                                    "چک های مشتری")
                                                                                        {
                                                                                            WindowState = FormWindowState.Maximized
                                                                                        };

            showUserControlForm.ShowDialog();

            BestankarGetOrPayDoc = payChequeUserControl.BestankarGetOrPayDoc;   //نکته: ممکنه یه کاربر ایندفعه بخواد سند بدهه و قبلا همچنین سندی دریافت نموده
            // Replaces the previous list whether the dialog was confirmed or not. The grid and
            // remainder follow it at once.
            _getChequeSelected = payChequeUserControl.SelectedChequeIDs;
            RefreshChequeGridEX();
            CalculateReminder();

            showUserControlForm.Dispose();
        }

        /// <summary>
        /// Same flow as for customer cheques, but with the selected own returned cheques.
        /// </summary>
        private void btnPardakhteCheckeKhodeman_Click(object sender, EventArgs e)
        {
            // Same supplier rules as for customer cheques: Buy needs a supplier, and Outlay
            // prompts for one.
            if (_calledBy == PayChequeUserControl.CalledBy.Buy && SupplierID == Guid.Empty)
            {
                MyMessageBox.Show("تامین کننده نامشخص است!", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            if (_calledBy == PayChequeUserControl.CalledBy.Outlay /* سایر هزینه ها*/ && SupplierID == Guid.Empty)
            {
                SelectCSForm selectCSForm = new SelectCSForm(false);
                if (selectCSForm.ShowDialog() == DialogResult.OK)
                {
                    if (selectCSForm.CSID == Guid.Empty)
                        return;
                    SupplierID = selectCSForm.CSID;
                    selectCSForm.Dispose();
                }
                else
                    return;
            }

            PayChequeUserControl payChequeUserControl = new PayChequeUserControl(Guid.Empty, _calledBy, _docID, _babat, SupplierID, _courierID, _personnelID, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman, Guid.Empty);
            // The own-cheque selection goes in and is replaced by what the picker returns, as with
            // received cheques.
            payChequeUserControl.SelectedChequeIDs = _payChequeSelected;
            payChequeUserControl.BestankarGetOrPayDoc = BestankarGetOrPayDoc;

            ShowUserControlForm showUserControlForm = new ShowUserControlForm(payChequeUserControl,
                                                                                    "چک های استرداد شده خودمان")
            {
                WindowState = FormWindowState.Maximized
            };
            showUserControlForm.ShowDialog();

            BestankarGetOrPayDoc = payChequeUserControl.BestankarGetOrPayDoc;   //نکته: ممکنه یه کاربر ایندفعه بخواد سند بدهه و قبلا همچنین سندی دریافت نموده
            _payChequeSelected = payChequeUserControl.SelectedChequeIDs;
            RefreshChequeGridEX();
            CalculateReminder();

            showUserControlForm.Dispose();
        }

        /// <summary>
        /// A row is identified by its received-cheque ID first, then its own-cheque ID, and
        /// otherwise by cheque number in _payCheques. Only the first cheque with that number is
        /// removed. The grid and the remainder are always rebuilt afterwards, so edited amounts are
        /// picked up.
        /// </summary>
        private void gridEXCheque_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            // Any exception is logged by the catch below, and the rest of the handler, including
            // the rebuild, is skipped.
            try
            {
                // The keys "Delete" and "Edit" must match the link column keys in the grid's
                // layout, or the clicks do nothing but rebuild.
                if (e.Column.Key == "Delete")
                {
                    if (MyMessageBox.Show("آیا از حذف چک اطمینان دارید؟", "خذف چک", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.QuestionWarning) == DialogResult.Yes)
                    {
                        //remove from arrayList
                        if (gridEXCheque.CurrentRow.Cells[ChequeFields.GetChequeID.ToString()].Value != null &&
                            gridEXCheque.CurrentRow.Cells[ChequeFields.GetChequeID.ToString()].Value is Guid && (Guid)gridEXCheque.CurrentRow.Cells[ChequeFields.GetChequeID.ToString()].Value != Guid.Empty)
                        {
                            Guid chequeID = (Guid)gridEXCheque.CurrentRow.Cells[ChequeFields.GetChequeID.ToString()].Value;
                            // ArrayList.Remove compares with Equals, so the boxed Guid is found by
                            // value and only its first occurrence is removed.
                            _getChequeSelected.Remove(chequeID);
                        }
                        else if (gridEXCheque.CurrentRow.Cells[ChequeFields.PayChequeID.ToString()].Value != null &&
                                 gridEXCheque.CurrentRow.Cells[ChequeFields.PayChequeID.ToString()].Value is Guid && (Guid)gridEXCheque.CurrentRow.Cells[ChequeFields.PayChequeID.ToString()].Value != Guid.Empty)
                        {
                            Guid chequeID = (Guid)gridEXCheque.CurrentRow.Cells[ChequeFields.PayChequeID.ToString()].Value;
                            _payChequeSelected.Remove(chequeID);
                        }
                        else if (gridEXCheque.CurrentRow.Cells[ChequeFields.ChequeNumber.ToString()].Value != null)
                        {
                            string chequeNumber = gridEXCheque.CurrentRow.Cells[ChequeFields.ChequeNumber.ToString()].Value.ToString();
                            for (int i = 0; i < _payCheques.Count; i++)
                            {
                                if (_payCheques[i].ChequeNumber == chequeNumber)
                                {
                                    _payCheques.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                }

                // The edit dialogs return nothing to this handler. The rebuild below re-reads the
                // number and amount of ID rows through GetChequeClass and PayChequeClass, and of
                // new cheques from _payCheques.
                if (e.Column.Key == "Edit")
                {
                    if (gridEXCheque.CurrentRow.Cells[ChequeFields.GetChequeID.ToString()].Value != null &&
                        gridEXCheque.CurrentRow.Cells[ChequeFields.GetChequeID.ToString()].Value is Guid && (Guid)gridEXCheque.CurrentRow.Cells[ChequeFields.GetChequeID.ToString()].Value != Guid.Empty)
                    {
                        Guid chequeID = (Guid)gridEXCheque.CurrentRow.Cells[ChequeFields.GetChequeID.ToString()].Value;

                        ShowUserControlForm showUserControlForm =
                            new ShowUserControlForm(
                            new GetChequeUserControl(true, chequeID, Guid.Empty, Guid.Empty, ChequeUtilityClass.ChequeOperation.Edit), "ویرایش چک")
                                                                                        {
                                                                                            WindowState = FormWindowState.Maximized
                                                                                        };

                        showUserControlForm.ShowDialog();
                    }
                    else if (gridEXCheque.CurrentRow.Cells[ChequeFields.PayChequeID.ToString()].Value != null &&
                             gridEXCheque.CurrentRow.Cells[ChequeFields.PayChequeID.ToString()].Value is Guid && (Guid)gridEXCheque.CurrentRow.Cells[ChequeFields.PayChequeID.ToString()].Value != Guid.Empty)
                    {

                        ShowUserControlForm showUserControlForm =
                            new ShowUserControlForm(
                                new PayChequeUserControl((Guid)gridEXCheque.CurrentRow.Cells[ChequeFields.PayChequeID.ToString()].Value, _calledBy, Guid.Empty, string.Empty, SupplierID, _courierID, _personnelID, ChequeUtilityClass.ChequeOperation.Edit, Guid.Empty), "ویرایش چک")
                                                                                        {
                                                                                            WindowState = FormWindowState.Maximized
                                                                                        };

                        showUserControlForm.ShowDialog();
                    }
                    else if (gridEXCheque.CurrentRow.Cells[ChequeFields.ChequeNumber.ToString()].Value != null)
                    {
                        string chequeNumber = gridEXCheque.CurrentRow.Cells[ChequeFields.ChequeNumber.ToString()].Value.ToString();

                        ShowUserControlForm showUserControlForm =
                            new ShowUserControlForm(
                                new PayChequeUserControl(_payCheques, chequeNumber, _calledBy, SupplierID, _courierID, _personnelID, _babat, 0), "ویرایش چک")
                                                                                        {
                                                                                            WindowState = FormWindowState.Maximized
                                                                                        };

                        showUserControlForm.ShowDialog();
                    }
                }

                // Runs after any link click on the grid, including a declined delete, so the
                // remainder is always current afterwards.
                RefreshChequeGridEX();
                CalculateReminder();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("PayMethodForm", "gridEXCheque_LinkClicked", ex, true);
            }
        }

        /// <summary>
        /// Checks run in this order and each can stop the close: counterparty, total versus amount
        /// due, cash permission and balance, then bank permission, account and balance.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A short or excess payment needs a real counterparty, or a courier or personnel ID.
            // The placeholder supplier and customer IDs count as no counterparty.
            if (nebReminder.Value != 0)
            {
                if (SupplierID == Guid.Empty || SupplierID == BaseObjects.UnKnownSupplierID || SupplierID == BaseObjects.RegularCustomerID || SupplierID == BaseObjects.KioskCustomerID)
                {
                    if (_courierID == Guid.Empty && _personnelID == Guid.Empty)
                    {
                        MyMessageBox.Show("طرف حساب انتخاب نشده است و امکان دریافت کمتر یا بیشتر از مبلغ قابل پرداخت امکان پذیر نمیباشد", "هشدار", MyMessageBoxIcon.Error);
                        return;
                    }
                }
            }

            // محاسبه مبلغ وارد شده
            decimal totalValue = nebPayByCash.Value + nebPayByBranch.Value + PayByCheque + nebCredit.Value + nebDiscountAccount.Value;

            //Cash
            if (totalValue < nebTotalAmount.Value)
            {
                if (MyMessageBox.Show("مبالغ وارد شده کم تر از مبلغ قابل پرداخت میباشد، آیا ادامه میدهید؟", "هشدار", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Warning) == DialogResult.No)
                    return;
            }
            // At most one of the two prompts fires. For example, with 1000 due, 900 entered asks
            // only the first, 1100 entered asks only the second, and 1000 asks neither.
            if (totalValue > nebTotalAmount.Value)
            {
                if (MyMessageBox.Show("مبالغ وارد شده بیش تر از مبلغ قابل پرداخت میباشد، آیا ادامه میدهید؟", "هشدار", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Warning) == DialogResult.No)
                    return;
            }

            // Checked only when cash is positive. A refused permission just returns and leaves the
            // form open.
            if (nebPayByCash.Value > 0)
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayMoney, UserAllowsEnum.AllowInsert, "پرداخت نقدی", true))
                    return;

                // The cash is taken at confirm time, not when the form opened.
                CashID = CashClass.SelectedCash;

                // The amount already held by the edited document is added back to the cash
                // balance. For example, a balance of 500 plus 200 already paid allows cash of up
                // to 700.
                if (nebCashAccount.Value + EditBuyCash < nebPayByCash.Value)
                {
                    MyMessageBox.Show("موجودی صندوق کافی نیست", "خطا", MyMessageBoxIcon.Error);
                    return;
                }
            }
            else
                CashID = Guid.Empty;

            //Branch
            if (nebPayByBranch.Value > 0)
            {
                // Needed only for a positive bank amount; with 0 the account is cleared below
                // instead.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayOrder, UserAllowsEnum.AllowInsert, "پرداخت حواله", true))
                    return;

                // BranchID reads the account combo, so a bank chosen without an account stops
                // here.
                if (BranchID == Guid.Empty)
                {
                    MyMessageBox.Show("لطفا شماره حساب مورد نظر را انتخاب نمایید", "شماره حساب نامشخص", MyMessageBoxIcon.Error);
                    return;
                }

                // Same rule for the bank account, using EditBuyBranch.
                if (nebBranchAccount.Value + EditBuyBranch < nebPayByBranch.Value)
                {
                    MyMessageBox.Show("موجودی حساب کافی نیست", "خطا", MyMessageBoxIcon.Error);
                    return;
                }
            }
            else
                BranchID = Guid.Empty;

            // The account is remembered as the default for the next bank payment only when the
            // combo is enabled and holds a real selection.
            if (cmbAccountNumbers.Enabled && cmbAccountNumbers.SelectedValue != null && cmbAccountNumbers.SelectedValue is Guid)
                GlobalSettingsClass.LastSelectedBankPay = (Guid)cmbAccountNumbers.SelectedValue;

            // Set before Close so the caller sees OK. Every earlier return leaves the form open
            // with no result.
            DialogResult = DialogResult.OK;

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton, and Escape reaches this through
            // ProcessCmdKey.
            DialogResult = DialogResult.Cancel;

            Close();
        }

        private void cmbBanks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes false, so bank changes made while _bRaiseEvent is off, such as data binding
            // or the rebind inside RefreshAccounts, do not reload the list.
            RefreshAccounts(false);
        }

        /// <summary>
        /// The radio button follows the amount even while events are suppressed. The control's own
        /// RaiseEvent flag, when off, skips the handler entirely.
        /// </summary>
        private void nebPayByCash_TextChanged(object sender, EventArgs e)
        {
            if (!nebPayByCash.RaiseEvent)
                return;

            if (nebPayByCash.Value > 0)
                rdoCash.Checked = true;
            else
                rdoCash.Checked = false;

            if (!_bRaiseEvent)
                return;

            // Only a zero amount clears CashID here. A positive amount does not set it;
            // btnOk_Click does.
            if (nebPayByCash.Value == 0)
                CashID = Guid.Empty;

            CalculateReminder();
        }

        /// <summary>
        /// A bank amount makes the bank and account combos required and preselects a bank. With
        /// only one bank that bank is used; otherwise the last used account and its bank are used.
        /// Lookup failures are ignored and the combos keep their state.
        /// </summary>
        private void nebPayByBranch_TextChanged(object sender, EventArgs e)
        {
            if (!nebPayByBranch.RaiseEvent)
                return;

            // Zero clears the account, and through the BranchID setter also the bank.
            if (nebPayByBranch.Value == 0)
            {
                BranchID = Guid.Empty;
                cmbAccountNumbers.IsForce = cmbBanks.IsForce = false;
                cmbAccountNumbers.CheckForcing();
                cmbBanks.CheckForcing();
            }
            else
            {
                cmbAccountNumbers.IsForce = cmbBanks.IsForce = true;
                cmbAccountNumbers.CheckForcing();
                cmbBanks.CheckForcing();
            }

            if (nebPayByBranch.Value > 0)
            {
                rdoCart.Checked = true;

                // Preselection happens only when no bank is chosen yet, so a bank the user already
                // picked is kept when the amount changes.
                if (!(cmbBanks.SelectedValue is Guid))
                {
                    if (cmbBanks.Items.Count == 1)
                    {
                        cmbBanks.SelectedIndex = 0;
                        RefreshAccounts(true);
                    }
                    else if (GlobalSettingsClass.LastSelectedBankPay != Guid.Empty)
                        try
                        {
                            // This assignment fires cmbBanks_SelectedIndexChanged, which reloads
                            // the account list only while _bRaiseEvent is on. The account is then
                            // selected from whatever list is loaded.
                            cmbBanks.SelectedValue = BranchClass.GetBank(GlobalSettingsClass.LastSelectedBankPay);
                            cmbAccountNumbers.SelectedValue = GlobalSettingsClass.LastSelectedBankPay;
                        }
                        catch
                        {
                        }
                    else
                    {
                        // With several banks and no remembered account, the user must choose both.
                        // The account list stays detached until a bank is picked.
                        cmbBanks.SelectedIndex = -1;
                        cmbAccountNumbers.DataSource = null;
                    }
                }
            }
            else
                rdoCart.Checked = false;

            // The combos and radio button above are updated even while suppressed; only the
            // remainder waits.
            if (!_bRaiseEvent)
                return;

            CalculateReminder();
        }

        private void nebCredit_TextChanged(object sender, EventArgs e)
        {
            // Unlike the cash and bank handlers, this one does not check the box's own RaiseEvent
            // flag.
            if (nebCredit.Value > 0)
                rdoCredit.Checked = true;
            else
                rdoCredit.Checked = false;

            if (!_bRaiseEvent)
                return;

            // Outside ReturnSale, credit above the figure shown in lblTotalCredit is cut back to
            // it with a warning. When the constructor did not fill the label it still holds 0, so
            // any credit is reset to 0. The thousands separators are stripped before parsing;
            // unparsable text gives 0.
            if (_calledBy != PayChequeUserControl.CalledBy.ReturnSale)
            {
                long value;

                // For example, a limit shown as "1,500,000" parses to 1500000; entering 2000000 is
                // then cut back to 1500000.
                long.TryParse(lblTotalCredit.Text.Replace(",", ""), out value);

                if (nebCredit.Value > value)
                {
                    MyMessageBox.Show("مبلغ بیشتر از اعتبار میباشد", "هشدار", MyMessageBoxIcon.Warning);
                    // This assignment fires the handler again. The inner run passes the cap and
                    // recalculates, then this run recalculates once more.
                    nebCredit.Value = value;
                }
            }

            CalculateReminder();
        }

        /// <summary>
        /// The radio button follows the amount; the remainder is only recalculated when events are
        /// on.
        /// </summary>
        private void nebDiscountAccount_TextChanged(object sender, EventArgs e)
        {
            if (nebDiscountAccount.Value > 0)
                rdoDiscountAccount.Checked = true;
            else
                rdoDiscountAccount.Checked = false;

            if (!_bRaiseEvent)
                return;

            CalculateReminder();
        }

        /// <summary>
        /// The cash field is overwritten with the remainder, not increased by it. For example, with
        /// 1000 due, 300 cash and 200 bank the remainder is 500; clicking sets cash to 500 and the
        /// remainder becomes 300. When nothing is left, cash takes the whole amount and bank,
        /// credit and discount are zeroed. Cheques are kept and still count. Events are off so the
        /// remainder is calculated once at the end.
        /// </summary>
        private void rdoCash_Click(object sender, EventArgs e)
        {
            _bRaiseEvent = false;

            if (nebReminder.Value > 0)
                nebPayByCash.Value = nebReminder.Value;
            else
            {
                nebPayByCash.Value = nebTotalAmount.Value;
                nebPayByBranch.Value = 0;
                nebCredit.Value = 0;
                nebDiscountAccount.Value = 0;
            }

            // Cash is 0 here only when the amount due is 0. The click has already checked the
            // radio, so it is unchecked again.
            if (nebPayByCash.Value == 0)
                rdoCash.Checked = false;

            _bRaiseEvent = true;

            CalculateReminder();
        }

        /// <summary>
        /// The remainder is calculated before the bank is chosen, so account selection does not
        /// affect the amounts. The bank preselection follows the same rules as for a typed bank
        /// amount.
        /// </summary>
        private void rdoCart_Click(object sender, EventArgs e)
        {
            _bRaiseEvent = false;

            // For example, with 1000 due, cash 1000 and a 300 cheque, the remainder is -300.
            // Clicking sets bank to 1000 and cash to 0, and the remainder is -300 again because
            // the cheque stays.
            if (nebReminder.Value > 0)
                nebPayByBranch.Value = nebReminder.Value;
            else
            {
                nebPayByBranch.Value = nebTotalAmount.Value;
                nebPayByCash.Value = 0;
                nebCredit.Value = 0;
                nebDiscountAccount.Value = 0;
            }

            if (nebPayByBranch.Value == 0)
                rdoCart.Checked = false;

            _bRaiseEvent = true;

            CalculateReminder();

            // The same preselection may have run inside nebPayByBranch_TextChanged while events
            // were off, when cmbBanks_SelectedIndexChanged could not reload accounts;
            // RefreshAccounts(true) does that now. Unlike that handler, this runs even when a bank
            // is already chosen, so a click replaces it.
            if (cmbBanks.Items.Count == 1)
            {
                cmbBanks.SelectedIndex = 0;
                RefreshAccounts(true);
            }
            else if (GlobalSettingsClass.LastSelectedBankPay != Guid.Empty)
                try
                {
                    cmbBanks.SelectedValue = BranchClass.GetBank(GlobalSettingsClass.LastSelectedBankPay);
                    RefreshAccounts(true);
                    cmbAccountNumbers.SelectedValue = GlobalSettingsClass.LastSelectedBankPay;
                }
                catch
                {
                }
            else
            {
                cmbBanks.SelectedIndex = -1;
                cmbAccountNumbers.DataSource = null;
            }
        }

        /// <summary>
        /// Unlike cash and bank, events stay on here, so each assignment to nebCredit runs the
        /// credit cap in nebCredit_TextChanged.
        /// </summary>
        private void rdoCredit_Click(object sender, EventArgs e)
        {
            // With no credit entered yet, a remainder of 500 and a limit of 200, the box is cut
            // back to 200 and the remainder ends at 300.
            if (nebReminder.Value > 0)
                nebCredit.Value = nebReminder.Value;
            else
            {
                nebCredit.Value = nebTotalAmount.Value;
                nebPayByCash.Value = 0;
                nebPayByBranch.Value = 0;
                nebDiscountAccount.Value = 0;
            }

            if (nebCredit.Value == 0)
                rdoCredit.Checked = false;

            CalculateReminder();
        }

        /// <summary>
        /// Same rule as the other methods: take the remainder, or the whole amount with cash, bank
        /// and credit zeroed.
        /// </summary>
        private void rdoDiscountAccount_Click(object sender, EventArgs e)
        {
            // Events stay on, so each assignment recalculates at once. No cap applies to the
            // discount; lblDiscountAccount only shows the account figure.
            if (nebReminder.Value > 0)
                nebDiscountAccount.Value = nebReminder.Value;
            else
            {
                nebDiscountAccount.Value = nebTotalAmount.Value;
                nebPayByCash.Value = 0;
                nebPayByBranch.Value = 0;
                nebCredit.Value = 0;
            }

            if (nebDiscountAccount.Value == 0)
                rdoDiscountAccount.Checked = false;

            CalculateReminder();
        }

        private void cmbAccountNumbers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires during the rebind in RefreshAccounts, but RefreshBranchAmount returns
            // then because _bRaiseEvent is off.
            RefreshBranchAmount();
        }

        private void cmbAccountNumbers_TextChanged(object sender, EventArgs e)
        {
            // Typing over the account text without choosing an item keeps the old balance; only
            // blank text resets it to 0.
            if (cmbAccountNumbers.Text.Trim() == string.Empty)
                nebBranchAccount.Value = 0;
        }

        private void PayMethodForm_Activated(object sender, EventArgs e)
        {
            // Runs each time the form becomes active, so returning from another window puts the
            // cursor back in the cash box.
            nebPayByCash.Focus();
        }

        /// <summary>
        /// 0x100 and 0x104 are the Win32 WM_KEYDOWN and WM_SYSKEYDOWN messages. It always returns
        /// false, so every key still reaches the focused control after the shortcut runs. F3 and F4
        /// are deliberately ignored.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                switch (keyData)
                {
                    case Keys.F3:
                    case Keys.F4:
                        break;
                    case Keys.F2:
                        // PerformClick runs btnOk_Click with all its checks, so F2 closes the form
                        // only when they pass.
                        btnOk.PerformClick();
                        break;
                    case Keys.F5:
                        // Cash and bank shortcuts check Enabled; the credit shortcut checks
                        // Visible and Enabled; the discount and cheque shortcuts below check Visible.
                        if (nebPayByCash.Enabled)
                        {
                            // The radio is checked first, as a mouse click would check it. The
                            // click handler may uncheck it again when the amount due is 0.
                            rdoCash.Checked = true;
                            rdoCash_Click(new object(), new EventArgs());
                        }
                        break;
                    case Keys.F6:
                        if (nebPayByBranch.Enabled)
                        {
                            rdoCart.Checked = true;
                            rdoCart_Click(new object(), new EventArgs());
                        }
                        break;
                    case Keys.F7:
                        if (nebCredit.Visible && nebCredit.Enabled)
                        {
                            rdoCredit.Checked = true;
                            rdoCredit_Click(new object(), new EventArgs());
                        }
                        break;
                    case Keys.F8:
                        if (nebDiscountAccount.Visible)
                        {
                            rdoDiscountAccount.Checked = true;
                            rdoDiscountAccount_Click(new object(), new EventArgs());
                        }
                        break;
                    case Keys.F9:
                        // As with F10 and F11, the button's own Click handler applies the supplier
                        // checks before any dialog opens.
                        if (btnRegCheque.Visible)
                        {
                            btnRegCheque.PerformClick();
                        }
                        break;
                    case Keys.F10:
                        if (btnPardakhteCheckeKhodeman.Visible)
                        {
                            btnPardakhteCheckeKhodeman.PerformClick();
                        }
                        break;
                    case Keys.F11:
                        if (btnPardakhteCheckeMoshtari.Visible)
                        {
                            btnPardakhteCheckeMoshtari.PerformClick();
                        }
                        break;
                    case Keys.Escape:
                        btnCancel.PerformClick();
                        break;
                    default:
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Reloads the account list for the selected bank. Without force it does nothing while
        /// _bRaiseEvent is off. Events stay suppressed during the rebind so that
        /// cmbAccountNumbers_SelectedIndexChanged does not fetch a balance for every intermediate
        /// selection. It always leaves _bRaiseEvent true on exit, even when the caller had turned
        /// it off, and then reads the balance once.
        /// </summary>
        private void RefreshAccounts(bool force)
        {
            if (!force && !_bRaiseEvent)
                return;

            _bRaiseEvent = false;

            if (cmbBanks.SelectedValue != null && cmbBanks.SelectedValue is Guid)
            {
                cmbAccountNumbers.DataSource = BankClass.GetBranchs(((Guid)cmbBanks.SelectedValue), false);
                cmbAccountNumbers.ValueMember = BranchClass.Fields.BranchID.ToString();
                cmbAccountNumbers.DisplayMember = BranchClass.Fields.AccountNumber.ToString();

                // A bank with a single account selects it. With several, the last used account is
                // tried, and any exception from that selection is swallowed, leaving the selection
                // as it was.
                if (cmbAccountNumbers.Items.Count == 1)
                    cmbAccountNumbers.SelectedIndex = 0;
                else if (GlobalSettingsClass.LastSelectedBankPay != Guid.Empty)
                    try
                    {
                        cmbAccountNumbers.SelectedValue = GlobalSettingsClass.LastSelectedBankPay;
                    }
                    catch
                    {

                    }
                else
                {
                    cmbAccountNumbers.SelectedIndex = -1;
                    // Both the index and the text are reset, so cmbAccountNumbers_TextChanged can
                    // zero the shown balance.
                    cmbAccountNumbers.Text = string.Empty;
                }
            }
            else
            {
                cmbAccountNumbers.DataSource = null;
                cmbAccountNumbers.Text = string.Empty;
            }

            _bRaiseEvent = true;

            RefreshBranchAmount();
        }

        /// <summary>
        /// Skipped while events are suppressed. With no account selected the previous balance
        /// stays; cmbAccountNumbers_TextChanged zeroes it when the text is blank.
        /// </summary>
        private void RefreshBranchAmount()
        {
            if (!_bRaiseEvent)
                return;

            if (cmbAccountNumbers.SelectedValue != null && cmbAccountNumbers.SelectedValue is Guid)
                nebBranchAccount.Value = BranchClass.GetBranchAmount(((Guid)cmbAccountNumbers.SelectedValue));
        }

        /// <summary>
        /// Rebuilds the table from three sources: new cheques from _payCheques with both IDs empty,
        /// received cheques from _getChequeSelected, and own returned cheques from
        /// _payChequeSelected. Numbers and amounts for the last two are read by ID on every
        /// refresh. Errors are logged, not thrown.
        /// </summary>
        private void RefreshChequeGridEX()
        {
            try
            {
                // On first use the getter creates the columns and runs this method once inside
                // itself. That inner run fills and binds the table, then this outer run clears it
                // and fills it again.
                ChequeIDs.Clear();

                if (_payCheques != null)
                {
                    for (int i = 0; i < _payCheques.Count; i++)
                    {                                                               
                        string no = _payCheques[i].ChequeNumber;
                        long amount = _payCheques[i].Amount;
                        
                        // New cheques have no ID, so both ID cells are Guid.Empty.
                        // gridEXCheque_LinkClicked relies on this to fall through to the
                        // cheque-number match.
                        DataRow dataRow = ChequeIDs.NewRow();

                        dataRow[ChequeFields.PayChequeID.ToString()] = Guid.Empty;
                        dataRow[ChequeFields.GetChequeID.ToString()] = Guid.Empty;
                        dataRow[ChequeFields.ChequeNumber.ToString()] = no;
                        dataRow[ChequeFields.Amount.ToString()] = amount;
                        ChequeIDs.Rows.Add(dataRow);
                    }
                }

                if (_getChequeSelected != null)
                {
                    for (int i = 0; i < _getChequeSelected.Count; i++)
                    {
                        string no = GetChequeClass.GetGetCheque_ChequeNumber((Guid)_getChequeSelected[i]);
                        long amount = GetChequeClass.GetGetCheque_ChequeAmount((Guid)_getChequeSelected[i]);
                        DataRow dataRow = ChequeIDs.NewRow();

                        dataRow[ChequeFields.PayChequeID.ToString()] = Guid.Empty;
                        // Each entry is unboxed as a Guid. A non-Guid entry throws
                        // InvalidCastException, which the catch below logs, and the rows added so
                        // far stay in the table.
                        dataRow[ChequeFields.GetChequeID.ToString()] = ((Guid)_getChequeSelected[i]);
                        dataRow[ChequeFields.ChequeNumber.ToString()] = no;
                        dataRow[ChequeFields.Amount.ToString()] = amount;
                        ChequeIDs.Rows.Add(dataRow);
                    }
                }

                if (_payChequeSelected != null)
                {
                    for (int i = 0; i < _payChequeSelected.Count; i++)
                    {
                        string no = PayChequeClass.GetPayCheque_ChequeNumber((Guid)_payChequeSelected[i]);
                        long amount = PayChequeClass.GetPayCheque_ChequeAmount((Guid)_payChequeSelected[i]);
                        DataRow dataRow = ChequeIDs.NewRow();

                        dataRow[ChequeFields.PayChequeID.ToString()] = ((Guid)_payChequeSelected[i]);
                        dataRow[ChequeFields.GetChequeID.ToString()] = Guid.Empty;
                        dataRow[ChequeFields.ChequeNumber.ToString()] = no;
                        dataRow[ChequeFields.Amount.ToString()] = amount;
                        ChequeIDs.Rows.Add(dataRow);
                    }
                }

                // The data source is unbound first so the grid picks up the rebuilt table. The
                // rows are then sorted by cheque number.
                gridEXCheque.DataSource = null; //because can't set colummn's hidden property
                // Binds the field directly; it is set by now because ChequeIDs was read above.
                gridEXCheque.DataSource = _chequeIDs;

                // The sort is applied only when the grid has a column with that key.
                if (gridEXCheque.RootTable.Columns[ChequeFields.ChequeNumber.ToString()] != null)
                {
                    gridEXCheque.RootTable.SortKeys.Clear();
                    gridEXCheque.RootTable.SortKeys.Add(gridEXCheque.RootTable.Columns[ChequeFields.ChequeNumber.ToString()], Janus.Windows.GridEX.SortOrder.Ascending);
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("PayMethodForm", "RefreshChequeGridEX", ex, true);
            }
        }

        /// <summary>
        /// Remainder is the amount due minus everything entered, including the cheque rows in the
        /// grid. For example, 1000 due with 400 cash, 300 bank, 200 cheques and no credit or
        /// discount leaves 100. Overpaying gives a negative value.
        /// </summary>
        private void CalculateReminder()
        {
            // The only place this form writes nebReminder. The decimal sum includes PayByCheque,
            // so the grid must already be rebuilt.
            nebReminder.Value = nebTotalAmount.Value - (nebPayByCash.Value + nebPayByBranch.Value + nebCredit.Value + PayByCheque + nebDiscountAccount.Value);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes imageList1, which was created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. It wires TextChanged on the four amount boxes, Click
        /// on the radios and buttons, LinkClicked on the grid, and Load and Activated on the form.
        /// It makes the amount due, remainder and both balances read-only. The panels are docked to
        /// the top in order: total, cash, bank, credit, discount, cheques. The grid layout and
        /// images come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXCheque_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayMethodForm));
            nebCashAccount = new MyNumberEditBoxUserControl();
            label6 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            cmbAccountNumbers = new MyComboBoxUserControl();
            cmbBanks = new MyComboBoxUserControl();
            nebBranchAccount = new MyNumberEditBoxUserControl();
            label4 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lblCashName = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            nebTotalAmount = new MyNumberEditBoxUserControl();
            nebPayByBranch = new MyNumberEditBoxUserControl();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            nebPayByCash = new MyNumberEditBoxUserControl();
            label14 = new System.Windows.Forms.Label();
            grpCart = new UIGroupBox();
            label17 = new System.Windows.Forms.Label();
            rdoCart = new MyRadioButtonUserControl();
            uiGroupBox2 = new UIGroupBox();
            label16 = new System.Windows.Forms.Label();
            rdoCash = new MyRadioButtonUserControl();
            grpCheque = new UIGroupBox();
            gridEXCheque = new Janus.Windows.GridEX.GridEX();
            imageList1 = new System.Windows.Forms.ImageList(components);
            btnPardakhteCheckeKhodeman = new UIButton();
            btnPardakhteCheckeMoshtari = new UIButton();
            btnRegCheque = new UIButton();
            nebReminder = new MyNumberEditBoxUserControl();
            label7 = new System.Windows.Forms.Label();
            btnCancel = new MyJanusButtonUserControl();
            btnOk = new MyJanusButtonUserControl();
            rdoCredit = new MyRadioButtonUserControl();
            lblTotalCredit = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            nebCredit = new MyNumberEditBoxUserControl();
            label8 = new System.Windows.Forms.Label();
            grpCredit = new UIGroupBox();
            label18 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            panel5 = new System.Windows.Forms.Panel();
            pnlDiscount = new System.Windows.Forms.Panel();
            grpDiscount = new UIGroupBox();
            label19 = new System.Windows.Forms.Label();
            lblDiscountState = new System.Windows.Forms.Label();
            rdoDiscountAccount = new MyRadioButtonUserControl();
            lblDiscountAccount = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            nebDiscountAccount = new MyNumberEditBoxUserControl();
            label15 = new System.Windows.Forms.Label();
            ((ISupportInitialize)(grpCart)).BeginInit();
            grpCart.SuspendLayout();
            ((ISupportInitialize)(uiGroupBox2)).BeginInit();
            uiGroupBox2.SuspendLayout();
            ((ISupportInitialize)(grpCheque)).BeginInit();
            grpCheque.SuspendLayout();
            ((ISupportInitialize)(gridEXCheque)).BeginInit();
            ((ISupportInitialize)(grpCredit)).BeginInit();
            grpCredit.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            panel5.SuspendLayout();
            pnlDiscount.SuspendLayout();
            ((ISupportInitialize)(grpDiscount)).BeginInit();
            grpDiscount.SuspendLayout();
            SuspendLayout();
            // 
            // nebCashAccount
            // 
            nebCashAccount.AllowDot = false;
            nebCashAccount.Anchor = AnchorStyles.Top;
            nebCashAccount.IsForce = false;
            nebCashAccount.IsNumber = false;
            nebCashAccount.IsPhone = false;
            nebCashAccount.Location = new Point(49, 53);
            nebCashAccount.MaxLength = 30;
            nebCashAccount.Name = "nebCashAccount";
            nebCashAccount.Property = null;
            nebCashAccount.RaiseEvent = true;
            nebCashAccount.ReadOnly = true;
            nebCashAccount.RightToLeft = RightToLeft.Yes;
            nebCashAccount.Size = new Size(167, 21);
            nebCashAccount.TabIndex = 1;
            nebCashAccount.TabStop = false;
            nebCashAccount.Text = "0";
            nebCashAccount.TextAlign = HorizontalAlignment.Right;
            nebCashAccount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Top;
            label6.AutoSize = true;
            label6.Location = new Point(222, 56);
            label6.Name = "label6";
            label6.Size = new Size(49, 13);
            label6.TabIndex = 73;
            label6.Text = "موجودی:";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top;
            label3.AutoSize = true;
            label3.Location = new Point(217, 83);
            label3.Name = "label3";
            label3.Size = new Size(75, 13);
            label3.TabIndex = 71;
            label3.Text = "شماره حساب:";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top;
            label5.AutoSize = true;
            label5.Location = new Point(218, 56);
            label5.Name = "label5";
            label5.Size = new Size(31, 13);
            label5.TabIndex = 70;
            label5.Text = "بانک:";
            // 
            // cmbAccountNumbers
            // 
            cmbAccountNumbers.Anchor = AnchorStyles.Top;
            cmbAccountNumbers.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbAccountNumbers.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbAccountNumbers.FormattingEnabled = true;
            cmbAccountNumbers.IsForce = true;
            cmbAccountNumbers.Location = new Point(49, 80);
            cmbAccountNumbers.Name = "cmbAccountNumbers";
            cmbAccountNumbers.Property = null;
            cmbAccountNumbers.Size = new Size(163, 21);
            cmbAccountNumbers.TabIndex = 3;
            cmbAccountNumbers.SelectedIndexChanged += new EventHandler(cmbAccountNumbers_SelectedIndexChanged);
            cmbAccountNumbers.TextChanged += new EventHandler(cmbAccountNumbers_TextChanged);
            // 
            // cmbBanks
            // 
            cmbBanks.Anchor = AnchorStyles.Top;
            cmbBanks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbBanks.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbBanks.FormattingEnabled = true;
            cmbBanks.IsForce = true;
            cmbBanks.Location = new Point(49, 53);
            cmbBanks.Name = "cmbBanks";
            cmbBanks.Property = null;
            cmbBanks.Size = new Size(163, 21);
            cmbBanks.TabIndex = 1;
            cmbBanks.SelectedIndexChanged += new EventHandler(cmbBanks_SelectedIndexChanged);
            // 
            // nebBranchAccount
            // 
            nebBranchAccount.AllowDot = false;
            nebBranchAccount.Anchor = AnchorStyles.Top;
            nebBranchAccount.IsForce = false;
            nebBranchAccount.IsNumber = false;
            nebBranchAccount.IsPhone = false;
            nebBranchAccount.Location = new Point(49, 107);
            nebBranchAccount.MaxLength = 30;
            nebBranchAccount.Name = "nebBranchAccount";
            nebBranchAccount.Property = null;
            nebBranchAccount.RaiseEvent = true;
            nebBranchAccount.ReadOnly = true;
            nebBranchAccount.RightToLeft = RightToLeft.Yes;
            nebBranchAccount.Size = new Size(163, 21);
            nebBranchAccount.TabIndex = 4;
            nebBranchAccount.TabStop = false;
            nebBranchAccount.Text = "0";
            nebBranchAccount.TextAlign = HorizontalAlignment.Right;
            nebBranchAccount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top;
            label4.AutoSize = true;
            label4.Location = new Point(217, 110);
            label4.Name = "label4";
            label4.Size = new Size(49, 13);
            label4.TabIndex = 65;
            label4.Text = "موجودی:";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top;
            label2.AutoSize = true;
            label2.Location = new Point(138, 28);
            label2.Name = "label2";
            label2.Size = new Size(105, 13);
            label2.TabIndex = 70;
            label2.Text = "ریال از شماره حساب:";
            // 
            // lblCashName
            // 
            lblCashName.Anchor = AnchorStyles.Top;
            lblCashName.Location = new Point(15, 28);
            lblCashName.Name = "lblCashName";
            lblCashName.Size = new Size(228, 13);
            lblCashName.TabIndex = 73;
            lblCashName.Text = "ریال از صندوق:";
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Top;
            label9.AutoSize = true;
            label9.Location = new Point(305, 7);
            label9.Name = "label9";
            label9.Size = new Size(89, 13);
            label9.TabIndex = 80;
            label9.Text = "مبلغ قابل پرداخت:";
            // 
            // nebTotalAmount
            // 
            nebTotalAmount.AllowDot = false;
            nebTotalAmount.Anchor = AnchorStyles.Top;
            nebTotalAmount.IsForce = false;
            nebTotalAmount.IsNumber = false;
            nebTotalAmount.IsPhone = false;
            nebTotalAmount.Location = new Point(172, 3);
            nebTotalAmount.MaxLength = 30;
            nebTotalAmount.Name = "nebTotalAmount";
            nebTotalAmount.Property = null;
            nebTotalAmount.RaiseEvent = true;
            nebTotalAmount.ReadOnly = true;
            nebTotalAmount.RightToLeft = RightToLeft.Yes;
            nebTotalAmount.Size = new Size(127, 21);
            nebTotalAmount.TabIndex = 0;
            nebTotalAmount.Text = "0";
            nebTotalAmount.TextAlign = HorizontalAlignment.Right;
            nebTotalAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebPayByBranch
            // 
            nebPayByBranch.AllowDot = false;
            nebPayByBranch.Anchor = AnchorStyles.Top;
            nebPayByBranch.IsForce = false;
            nebPayByBranch.IsNumber = false;
            nebPayByBranch.IsPhone = false;
            nebPayByBranch.Location = new Point(244, 24);
            nebPayByBranch.MaxLength = 30;
            nebPayByBranch.Name = "nebPayByBranch";
            nebPayByBranch.Property = null;
            nebPayByBranch.RaiseEvent = true;
            nebPayByBranch.RightToLeft = RightToLeft.Yes;
            nebPayByBranch.Size = new Size(142, 21);
            nebPayByBranch.TabIndex = 0;
            nebPayByBranch.Text = "0";
            nebPayByBranch.TextAlign = HorizontalAlignment.Right;
            nebPayByBranch.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebPayByBranch.TextChanged += new EventHandler(nebPayByBranch_TextChanged);
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Top;
            label10.AutoSize = true;
            label10.Location = new Point(391, 28);
            label10.Name = "label10";
            label10.Size = new Size(31, 13);
            label10.TabIndex = 82;
            label10.Text = "مبلغ:";
            // 
            // label11
            // 
            label11.Anchor = AnchorStyles.Top;
            label11.AutoSize = true;
            label11.Location = new Point(141, 7);
            label11.Name = "label11";
            label11.Size = new Size(24, 13);
            label11.TabIndex = 84;
            label11.Text = "ریال";
            // 
            // nebPayByCash
            // 
            nebPayByCash.AllowDot = false;
            nebPayByCash.Anchor = AnchorStyles.Top;
            nebPayByCash.IsForce = false;
            nebPayByCash.IsNumber = false;
            nebPayByCash.IsPhone = false;
            nebPayByCash.Location = new Point(244, 24);
            nebPayByCash.MaxLength = 30;
            nebPayByCash.Name = "nebPayByCash";
            nebPayByCash.Property = null;
            nebPayByCash.RaiseEvent = true;
            nebPayByCash.RightToLeft = RightToLeft.Yes;
            nebPayByCash.Size = new Size(142, 21);
            nebPayByCash.TabIndex = 0;
            nebPayByCash.Text = "0";
            nebPayByCash.TextAlign = HorizontalAlignment.Right;
            nebPayByCash.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebPayByCash.TextChanged += new EventHandler(nebPayByCash_TextChanged);
            // 
            // label14
            // 
            label14.Anchor = AnchorStyles.Top;
            label14.AutoSize = true;
            label14.Location = new Point(391, 28);
            label14.Name = "label14";
            label14.Size = new Size(31, 13);
            label14.TabIndex = 86;
            label14.Text = "مبلغ:";
            // 
            // grpCart
            // 
            grpCart.Anchor = AnchorStyles.Top;
            grpCart.Controls.Add(label17);
            grpCart.Controls.Add(rdoCart);
            grpCart.Controls.Add(nebPayByBranch);
            grpCart.Controls.Add(label10);
            grpCart.Controls.Add(label3);
            grpCart.Controls.Add(label2);
            grpCart.Controls.Add(label5);
            grpCart.Controls.Add(cmbAccountNumbers);
            grpCart.Controls.Add(cmbBanks);
            grpCart.Controls.Add(nebBranchAccount);
            grpCart.Controls.Add(label4);
            grpCart.Location = new Point(28, 3);
            grpCart.Name = "grpCart";
            grpCart.Size = new Size(477, 135);
            grpCart.TabIndex = 2;
            grpCart.Text = "حواله";
            grpCart.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // label17
            // 
            label17.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label17.AutoSize = true;
            label17.BackColor = Color.FromArgb(255, 255, 128);
            label17.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            label17.Location = new Point(438, 28);
            label17.Name = "label17";
            label17.Size = new Size(30, 13);
            label17.TabIndex = 221;
            label17.Text = "(F6)";
            // 
            // rdoCart
            // 
            rdoCart.Anchor = AnchorStyles.Top;
            rdoCart.AutoSize = true;
            rdoCart.Location = new Point(29, 56);
            rdoCart.Name = "rdoCart";
            rdoCart.Size = new Size(14, 13);
            rdoCart.TabIndex = 2;
            rdoCart.TabStop = true;
            rdoCart.TextAlign = ContentAlignment.MiddleRight;
            rdoCart.UseVisualStyleBackColor = true;
            rdoCart.Click += new EventHandler(rdoCart_Click);
            // 
            // uiGroupBox2
            // 
            uiGroupBox2.Anchor = AnchorStyles.Top;
            uiGroupBox2.Controls.Add(label16);
            uiGroupBox2.Controls.Add(rdoCash);
            uiGroupBox2.Controls.Add(nebPayByCash);
            uiGroupBox2.Controls.Add(label14);
            uiGroupBox2.Controls.Add(nebCashAccount);
            uiGroupBox2.Controls.Add(lblCashName);
            uiGroupBox2.Controls.Add(label6);
            uiGroupBox2.Location = new Point(28, 1);
            uiGroupBox2.Name = "uiGroupBox2";
            uiGroupBox2.Size = new Size(477, 84);
            uiGroupBox2.TabIndex = 1;
            uiGroupBox2.Text = "نقد";
            uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // label16
            // 
            label16.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label16.AutoSize = true;
            label16.BackColor = Color.FromArgb(255, 255, 128);
            label16.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            label16.Location = new Point(438, 28);
            label16.Name = "label16";
            label16.Size = new Size(30, 13);
            label16.TabIndex = 221;
            label16.Text = "(F5)";
            // 
            // rdoCash
            // 
            rdoCash.Anchor = AnchorStyles.Top;
            rdoCash.AutoSize = true;
            rdoCash.Location = new Point(29, 56);
            rdoCash.Name = "rdoCash";
            rdoCash.Size = new Size(14, 13);
            rdoCash.TabIndex = 2;
            rdoCash.TabStop = true;
            rdoCash.TextAlign = ContentAlignment.MiddleRight;
            rdoCash.UseVisualStyleBackColor = true;
            rdoCash.Click += new EventHandler(rdoCash_Click);
            // 
            // grpCheque
            // 
            grpCheque.Anchor = AnchorStyles.Top;
            grpCheque.Controls.Add(gridEXCheque);
            grpCheque.Controls.Add(btnPardakhteCheckeKhodeman);
            grpCheque.Controls.Add(btnPardakhteCheckeMoshtari);
            grpCheque.Controls.Add(btnRegCheque);
            grpCheque.Location = new Point(28, 3);
            grpCheque.Name = "grpCheque";
            grpCheque.Size = new Size(477, 120);
            grpCheque.TabIndex = 4;
            grpCheque.Text = "چک";
            grpCheque.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // gridEXCheque
            // 
            gridEXCheque.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEXCheque.AlternatingColors = true;
            gridEXCheque.Anchor = AnchorStyles.Top;
            gridEXCheque.ColumnAutoResize = true;
            gridEXCheque_DesignTimeLayout.LayoutString = resources.GetString("gridEXCheque_DesignTimeLayout.LayoutString");
            gridEXCheque.DesignTimeLayout = gridEXCheque_DesignTimeLayout;
            gridEXCheque.Font = new Font("Tahoma", 9F);
            gridEXCheque.GroupByBoxVisible = false;
            gridEXCheque.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridEXCheque.ImageList = imageList1;
            gridEXCheque.Location = new Point(12, 20);
            gridEXCheque.Name = "gridEXCheque";
            gridEXCheque.Size = new Size(453, 61);
            gridEXCheque.TabIndex = 93;
            gridEXCheque.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridEXCheque.LinkClicked += new ColumnActionEventHandler(gridEXCheque_LinkClicked);
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "Delete.png");
            imageList1.Images.SetKeyName(1, "Edit.png");
            // 
            // btnPardakhteCheckeKhodeman
            // 
            btnPardakhteCheckeKhodeman.Anchor = AnchorStyles.Top;
            btnPardakhteCheckeKhodeman.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            btnPardakhteCheckeKhodeman.BackgroundImageLayout = ImageLayout.None;
            btnPardakhteCheckeKhodeman.HighlightActiveButton = false;
            btnPardakhteCheckeKhodeman.Image = global::ValvoTo.Properties.Resources.Return;
            btnPardakhteCheckeKhodeman.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnPardakhteCheckeKhodeman.Location = new Point(166, 85);
            btnPardakhteCheckeKhodeman.Name = "btnPardakhteCheckeKhodeman";
            btnPardakhteCheckeKhodeman.Size = new Size(144, 32);
            btnPardakhteCheckeKhodeman.TabIndex = 1;
            btnPardakhteCheckeKhodeman.Text = "پرداخت چک (صدور مجدد) (F10)";
            btnPardakhteCheckeKhodeman.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnPardakhteCheckeKhodeman.Click += new EventHandler(btnPardakhteCheckeKhodeman_Click);
            // 
            // btnPardakhteCheckeMoshtari
            // 
            btnPardakhteCheckeMoshtari.Anchor = AnchorStyles.Top;
            btnPardakhteCheckeMoshtari.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            btnPardakhteCheckeMoshtari.BackgroundImageLayout = ImageLayout.None;
            btnPardakhteCheckeMoshtari.HighlightActiveButton = false;
            btnPardakhteCheckeMoshtari.Image = global::ValvoTo.Properties.Resources.Return;
            btnPardakhteCheckeMoshtari.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnPardakhteCheckeMoshtari.Location = new Point(12, 85);
            btnPardakhteCheckeMoshtari.Name = "btnPardakhteCheckeMoshtari";
            btnPardakhteCheckeMoshtari.Size = new Size(144, 32);
            btnPardakhteCheckeMoshtari.TabIndex = 2;
            btnPardakhteCheckeMoshtari.Text = "پرداخت چک مشتری (F11)";
            btnPardakhteCheckeMoshtari.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnPardakhteCheckeMoshtari.Click += new EventHandler(btnPardakhteCheckeMoshtari_Click);
            // 
            // btnRegCheque
            // 
            btnRegCheque.Anchor = AnchorStyles.Top;
            btnRegCheque.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            btnRegCheque.BackgroundImageLayout = ImageLayout.None;
            btnRegCheque.HighlightActiveButton = false;
            btnRegCheque.Image = global::ValvoTo.Properties.Resources.New;
            btnRegCheque.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnRegCheque.ImageSize = new Size(20, 22);
            btnRegCheque.Location = new Point(321, 85);
            btnRegCheque.Name = "btnRegCheque";
            btnRegCheque.Size = new Size(144, 32);
            btnRegCheque.TabIndex = 0;
            btnRegCheque.Text = "            پرداخت چک                (F9)";
            btnRegCheque.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnRegCheque.Click += new EventHandler(btnRegCheque_Click);
            // 
            // nebReminder
            // 
            nebReminder.AllowDot = false;
            nebReminder.Anchor = AnchorStyles.Bottom;
            nebReminder.IsForce = false;
            nebReminder.IsNumber = false;
            nebReminder.IsPhone = false;
            nebReminder.Location = new Point(321, 553);
            nebReminder.MaxLength = 30;
            nebReminder.Name = "nebReminder";
            nebReminder.Property = null;
            nebReminder.RaiseEvent = true;
            nebReminder.ReadOnly = true;
            nebReminder.RightToLeft = RightToLeft.Yes;
            nebReminder.Size = new Size(142, 21);
            nebReminder.TabIndex = 5;
            nebReminder.Text = "0";
            nebReminder.TextAlign = HorizontalAlignment.Right;
            nebReminder.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Bottom;
            label7.AutoSize = true;
            label7.Location = new Point(468, 557);
            label7.Name = "label7";
            label7.Size = new Size(34, 13);
            label7.TabIndex = 91;
            label7.Text = "مانده:";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Image = global::ValvoTo.Properties.Resources.Cancel;
            btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnCancel.ImageSize = new Size(24, 24);
            btnCancel.Location = new Point(156, 587);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(107, 30);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "انصراف (ESC)";
            btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom;
            btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnOk.ImageSize = new Size(24, 24);
            btnOk.Location = new Point(269, 587);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(107, 30);
            btnOk.TabIndex = 6;
            btnOk.Text = "تایید (F2)";
            btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // rdoCredit
            // 
            rdoCredit.Anchor = AnchorStyles.Top;
            rdoCredit.AutoSize = true;
            rdoCredit.Location = new Point(224, 24);
            rdoCredit.Name = "rdoCredit";
            rdoCredit.Size = new Size(14, 13);
            rdoCredit.TabIndex = 1;
            rdoCredit.TabStop = true;
            rdoCredit.TextAlign = ContentAlignment.MiddleRight;
            rdoCredit.UseVisualStyleBackColor = true;
            rdoCredit.Click += new EventHandler(rdoCredit_Click);
            // 
            // lblTotalCredit
            // 
            lblTotalCredit.Anchor = AnchorStyles.Top;
            lblTotalCredit.Location = new Point(276, 49);
            lblTotalCredit.Name = "lblTotalCredit";
            lblTotalCredit.Size = new Size(143, 13);
            lblTotalCredit.TabIndex = 223;
            lblTotalCredit.Text = "0";
            lblTotalCredit.TextAlign = ContentAlignment.TopRight;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top;
            label1.AutoSize = true;
            label1.Location = new Point(425, 49);
            label1.Name = "label1";
            label1.Size = new Size(36, 13);
            label1.TabIndex = 222;
            label1.Text = "اعتبار:";
            // 
            // nebCredit
            // 
            nebCredit.AllowDot = false;
            nebCredit.Anchor = AnchorStyles.Top;
            nebCredit.IsForce = false;
            nebCredit.IsNumber = false;
            nebCredit.IsPhone = false;
            nebCredit.Location = new Point(244, 21);
            nebCredit.MaxLength = 30;
            nebCredit.Name = "nebCredit";
            nebCredit.Property = null;
            nebCredit.RaiseEvent = true;
            nebCredit.RightToLeft = RightToLeft.Yes;
            nebCredit.Size = new Size(142, 21);
            nebCredit.TabIndex = 0;
            nebCredit.Text = "0";
            nebCredit.TextAlign = HorizontalAlignment.Right;
            nebCredit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebCredit.TextChanged += new EventHandler(nebCredit_TextChanged);
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Top;
            label8.AutoSize = true;
            label8.Location = new Point(391, 24);
            label8.Name = "label8";
            label8.Size = new Size(46, 13);
            label8.TabIndex = 221;
            label8.Text = "اعتباری:";
            // 
            // grpCredit
            // 
            grpCredit.Anchor = AnchorStyles.Top;
            grpCredit.Controls.Add(label18);
            grpCredit.Controls.Add(label12);
            grpCredit.Controls.Add(rdoCredit);
            grpCredit.Controls.Add(lblTotalCredit);
            grpCredit.Controls.Add(label1);
            grpCredit.Controls.Add(nebCredit);
            grpCredit.Controls.Add(label8);
            grpCredit.Location = new Point(28, 3);
            grpCredit.Name = "grpCredit";
            grpCredit.Size = new Size(477, 72);
            grpCredit.TabIndex = 3;
            grpCredit.Text = "اعتباری";
            grpCredit.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // label18
            // 
            label18.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label18.AutoSize = true;
            label18.BackColor = Color.FromArgb(255, 255, 128);
            label18.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            label18.Location = new Point(438, 24);
            label18.Name = "label18";
            label18.Size = new Size(30, 13);
            label18.TabIndex = 224;
            label18.Text = "(F7)";
            // 
            // label12
            // 
            label12.Anchor = AnchorStyles.Top;
            label12.AutoSize = true;
            label12.Location = new Point(245, 48);
            label12.Name = "label12";
            label12.Size = new Size(24, 13);
            label12.TabIndex = 83;
            label12.Text = "ریال";
            // 
            // panel1
            // 
            panel1.Controls.Add(label11);
            panel1.Controls.Add(nebTotalAmount);
            panel1.Controls.Add(label9);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(532, 28);
            panel1.TabIndex = 92;
            // 
            // panel2
            // 
            panel2.Controls.Add(uiGroupBox2);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 28);
            panel2.Name = "panel2";
            panel2.Size = new Size(532, 89);
            panel2.TabIndex = 93;
            // 
            // panel3
            // 
            panel3.Controls.Add(grpCart);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(0, 117);
            panel3.Name = "panel3";
            panel3.Size = new Size(532, 142);
            panel3.TabIndex = 94;
            // 
            // panel4
            // 
            panel4.Controls.Add(grpCredit);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 259);
            panel4.Name = "panel4";
            panel4.Size = new Size(532, 79);
            panel4.TabIndex = 95;
            // 
            // panel5
            // 
            panel5.Controls.Add(grpCheque);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new Point(0, 417);
            panel5.Name = "panel5";
            panel5.Size = new Size(532, 127);
            panel5.TabIndex = 96;
            // 
            // pnlDiscount
            // 
            pnlDiscount.Controls.Add(grpDiscount);
            pnlDiscount.Dock = DockStyle.Top;
            pnlDiscount.Location = new Point(0, 338);
            pnlDiscount.Name = "pnlDiscount";
            pnlDiscount.Size = new Size(532, 79);
            pnlDiscount.TabIndex = 97;
            // 
            // grpDiscount
            // 
            grpDiscount.Anchor = AnchorStyles.Top;
            grpDiscount.Controls.Add(label19);
            grpDiscount.Controls.Add(lblDiscountState);
            grpDiscount.Controls.Add(rdoDiscountAccount);
            grpDiscount.Controls.Add(lblDiscountAccount);
            grpDiscount.Controls.Add(label13);
            grpDiscount.Controls.Add(nebDiscountAccount);
            grpDiscount.Controls.Add(label15);
            grpDiscount.Location = new Point(28, 3);
            grpDiscount.Name = "grpDiscount";
            grpDiscount.Size = new Size(477, 72);
            grpDiscount.TabIndex = 3;
            grpDiscount.Text = "حساب تخفیفات";
            grpDiscount.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // label19
            // 
            label19.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label19.AutoSize = true;
            label19.BackColor = Color.FromArgb(255, 255, 128);
            label19.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            label19.Location = new Point(438, 23);
            label19.Name = "label19";
            label19.Size = new Size(30, 13);
            label19.TabIndex = 227;
            label19.Text = "(F8)";
            // 
            // lblDiscountState
            // 
            lblDiscountState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblDiscountState.Location = new Point(83, 49);
            lblDiscountState.Name = "lblDiscountState";
            lblDiscountState.Size = new Size(108, 13);
            lblDiscountState.TabIndex = 226;
            lblDiscountState.Text = "---";
            // 
            // rdoDiscountAccount
            // 
            rdoDiscountAccount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoDiscountAccount.AutoSize = true;
            rdoDiscountAccount.Location = new Point(143, 24);
            rdoDiscountAccount.Name = "rdoDiscountAccount";
            rdoDiscountAccount.Size = new Size(14, 13);
            rdoDiscountAccount.TabIndex = 222;
            rdoDiscountAccount.TextAlign = ContentAlignment.MiddleRight;
            rdoDiscountAccount.UseVisualStyleBackColor = true;
            rdoDiscountAccount.Click += new EventHandler(rdoDiscountAccount_Click);
            // 
            // lblDiscountAccount
            // 
            lblDiscountAccount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblDiscountAccount.Location = new Point(197, 49);
            lblDiscountAccount.Name = "lblDiscountAccount";
            lblDiscountAccount.Size = new Size(180, 13);
            lblDiscountAccount.TabIndex = 225;
            lblDiscountAccount.Text = "0";
            lblDiscountAccount.TextAlign = ContentAlignment.TopRight;
            // 
            // label13
            // 
            label13.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label13.AutoSize = true;
            label13.Location = new Point(383, 49);
            label13.Name = "label13";
            label13.Size = new Size(34, 13);
            label13.TabIndex = 224;
            label13.Text = "مانده:";
            // 
            // nebDiscountAccount
            // 
            nebDiscountAccount.AllowDot = false;
            nebDiscountAccount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nebDiscountAccount.IsForce = false;
            nebDiscountAccount.IsNumber = false;
            nebDiscountAccount.IsPhone = false;
            nebDiscountAccount.Location = new Point(163, 20);
            nebDiscountAccount.MaxLength = 30;
            nebDiscountAccount.Name = "nebDiscountAccount";
            nebDiscountAccount.Property = null;
            nebDiscountAccount.RaiseEvent = true;
            nebDiscountAccount.RightToLeft = RightToLeft.Yes;
            nebDiscountAccount.Size = new Size(180, 21);
            nebDiscountAccount.TabIndex = 221;
            nebDiscountAccount.Text = "0";
            nebDiscountAccount.TextAlign = HorizontalAlignment.Right;
            nebDiscountAccount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebDiscountAccount.TextChanged += new EventHandler(nebDiscountAccount_TextChanged);
            // 
            // label15
            // 
            label15.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label15.AutoSize = true;
            label15.Location = new Point(349, 23);
            label15.Name = "label15";
            label15.Size = new Size(83, 13);
            label15.TabIndex = 223;
            label15.Text = "حساب تخفیفات:";
            // 
            // PayMethodForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(532, 631);
            Controls.Add(panel5);
            Controls.Add(nebReminder);
            Controls.Add(label7);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(pnlDiscount);
            Controls.Add(panel4);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(panel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PayMethodForm";
            Text = "نحوه پرداخت";
            Activated += new EventHandler(PayMethodForm_Activated);
            Load += new EventHandler(PayMethodForm_Load);
            ((ISupportInitialize)(grpCart)).EndInit();
            grpCart.ResumeLayout(false);
            grpCart.PerformLayout();
            ((ISupportInitialize)(uiGroupBox2)).EndInit();
            uiGroupBox2.ResumeLayout(false);
            uiGroupBox2.PerformLayout();
            ((ISupportInitialize)(grpCheque)).EndInit();
            grpCheque.ResumeLayout(false);
            ((ISupportInitialize)(gridEXCheque)).EndInit();
            ((ISupportInitialize)(grpCredit)).EndInit();
            grpCredit.ResumeLayout(false);
            grpCredit.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel5.ResumeLayout(false);
            pnlDiscount.ResumeLayout(false);
            ((ISupportInitialize)(grpDiscount)).EndInit();
            grpDiscount.ResumeLayout(false);
            grpDiscount.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
