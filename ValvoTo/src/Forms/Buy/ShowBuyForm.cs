/*
 * Lists buy invoices or buy orders in a grid and opens follow-up dialogs for the chosen document.
 * Results come either from one document number or from any mix of date range, supplier and good
 * filters. Constructor reuses one orders form and one invoices form through two static slots,
 * which OnClosed releases. The search constructor builds a form for picking documents, and the
 * supplier constructor builds one pre-filtered on a supplier. Action buttons find their document
 * through HeaderID, which reads the grid's current row. Most of them then open a modal form and
 * rerun btnShow_Click so the grid shows the changes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Moein;
using ValvoTo.Forms.Cash;
using ValvoTo.Forms.Sale;
using ValvoTo.Properties;
using MyMessageBoxNamespace;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using static ValvoTo.Classes.Buy.BuyHeaderDocClass;
namespace ValvoTo.Forms.Buy
{
    public partial class ShowBuyForm : ForInheritForm
    {
        #region Fileds
        /// <summary>
        /// Slot for the orders-mode form handed out by Constructor(true); OnClosed sets it back to
        /// null.
        /// </summary>
        private static ShowBuyForm _showBuyOrdersFormInstance = null;
        /// <summary>
        /// Slot for the invoices-mode form handed out by Constructor(false); OnClosed clears it
        /// only when the closing form is the one stored here.
        /// </summary>
        private static ShowBuyForm _showBuyFormInstance = null;
        /// <summary>
        /// Good picked in goodTextBoxUserControl1; btnShow_Click uses it only while chkGood is
        /// checked, and Guid.Empty means no good filter.
        /// </summary>
        private System.Guid _goodID = Guid.Empty;
        /// <summary>
        /// فیلد مربوط به کنترل فرم سبز رنگ شمایش رکورد
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// آیا فاکتورها یا سفارشات خرید را نمایش دهیم
        /// </summary>
        private readonly bool _isOrder = false;

        /// <summary>
        /// Set by btnReturnInvoice_Click and by btnSelect_Click in single-select mode; callers read
        /// it through SelectedHeaderID after a search form closes.
        /// </summary>
        private Guid _selectedHeaderID;
        public Guid SelectedHeaderID => _selectedHeaderID;
       
        /// <summary>
        /// btnPrintFactor_Click fills this before it starts the print thread, and DoPrint reads it,
        /// so it must be assigned before the thread runs.
        /// </summary>
        private BuyInvoicePrintFieldsClass _buyInvoicePrintFields;

        /// <summary>
        /// When true, SetGrid is asked for selectable rows, and btnSelect_Click collects every
        /// ticked row into SelectedIDs instead of taking only the current row.
        /// </summary>
        private bool _showCheckBoxs;
        /// <summary>
        /// Stays null until btnSelect_Click runs in checkbox mode; after that it holds the boxed
        /// Guid header ids of the ticked rows, and it is empty if none were ticked.
        /// </summary>
        public ArrayList SelectedIDs;

        /// <summary>
        /// Parameterless delegate that lets DoPrint pass itself to Invoke when it is called from a
        /// worker thread.
        /// </summary>
        private delegate void SetTextCallback();
        #endregion

        #region ShowBuyForm
        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public ShowBuyForm(bool isOrder, bool OpenForSearch, bool showCheckBoxs)
        {
            // Must run first, because the lines below set the visibility and text of controls that
            // the designer code creates.
            InitializeComponent();
            _showCheckBoxs = showCheckBoxs;
            // Search mode forces the local isOrder to false, so the title and permission text
            // below describe invoices; _isOrder keeps its default of false, and only the select
            // panel is shown.
            if (OpenForSearch)
            {
                isOrder = false;
                pnlSelect.Visible = true;
                pnlIsOrder.Visible = false;
                pnlNotOrder.Visible = false;
            }
            else
            {
                // Outside search mode exactly one of the order panel and the invoice panel is
                // visible, chosen by isOrder.
                pnlSelect.Visible = false;
                pnlIsOrder.Visible = isOrder;
                pnlNotOrder.Visible = !isOrder;
                this._isOrder = isOrder;
            }

            // Tests the local parameter, which search mode may have overridden, and not the
            // _isOrder field.
            if (isOrder)
            {
                //title
                this.Text = "لیست سفارشات خرید";

                //error message
                this.lblNotPermissionForUsers.Text = "شما اجازه دیدن سفارشات خرید را ندارید";
            }
            else
            {
                //title
                this.Text = "فاکتورهای خرید";

                //error message
                this.lblNotPermissionForUsers.Text = "شما اجازه دیدن فاکتورهای خرید را ندارید";
            }

            // A grid link click opens the cheque documents tied to the invoice of the current row;
            // see MainGridEX_LinkClicked.
            extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
        }

        /// <summary>
        /// Returns the one form for the requested mode. It creates the form when the slot is empty
        /// and otherwise activates the form already there; it never shows a new form itself.
        /// Example: two calls of Constructor(true) return the same instance, and after that form
        /// closes, OnClosed nulls the slot, so the next call builds a fresh form.
        /// </summary>
        public static ShowBuyForm Constructor(bool isOrder)
        {
            if (isOrder)
            {
                if (_showBuyOrdersFormInstance == null)
                {
                    _showBuyOrdersFormInstance = new ShowBuyForm(true, false, false);
                }
                else
                {
                    _showBuyOrdersFormInstance.Activate();
                }
                return _showBuyOrdersFormInstance;
            }
            if (_showBuyFormInstance == null)
            {
                _showBuyFormInstance = new ShowBuyForm(false, false, false);
            }
            else
            {
                _showBuyFormInstance.Activate();
            }
            return _showBuyFormInstance;
        }

        /// <summary>
        /// Supplier TurnOver Detail
        /// </summary>
        /// <param name="supplierID"></param>
        public ShowBuyForm(Guid supplierID)
        {
            // Builds an invoices view filtered on one supplier with the date filter off. Unlike
            // the other constructor, it leaves the three button panels as the designer set them,
            // and _isOrder stays false.
            InitializeComponent();

            try
            {
                //title
                this.Text = "فاکتورهای خرید";

                //error message
                this.lblNotPermissionForUsers.Text = "شما اجازه دیدن فاکتورهای خرید را ندارید";

                // Setting Checked fires Allchk_CheckedChanged. Clearing chkDate disables the date
                // pickers, and checking chkSupplier enables the supplier inputs and clears
                // chkDocNumber.
                this.chkDate.Checked = false;
                this.chkSupplier.Checked = true;
                this.txtSupplier.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                // ItemType is set before Text and SelectedID so the control is in supplier mode
                // when the name is assigned.
                this.txtSupplier.Text = CSClass.GetCSName(supplierID).Trim();
                this.txtSupplier.SelectedID = supplierID;
                this.nebSupplierCode.Value = CSClass.GetCSCode(supplierID);

                // Called directly so the balance fields and status labels are filled for this
                // supplier and the code text is copied back into nebSupplierCode.
                this.txtSupplier_SelectedIDChanged(supplierID, nebSupplierCode.Text);
                // Sends the search through btnShow's click handler, so it takes the same query
                // path as a user click.
                this.btnShow.PerformClick();

            }
            catch (Exception exception)
            {
                // Any failure in these lookups is logged, and construction still finishes with
                // whatever values were already set.
                LogExceptions.LogThis("ShowBuyDoc", nameof(ShowBuyForm), exception, true);
            }

        }


        /// <summary>
        /// Load form
        /// </summary>
        private void ShowBuyOrdersForm_Load(object sender, System.EventArgs e)
        {
            // Both pickers start at the current date, so the default date filter covers a single
            // day; this runs after either constructor has finished.
            this.pccTo.CurrentDate = this.pccFrom.CurrentDate = System.DateTime.Now;
        }

        #region Event

        #region btnShow_Click
        /// <summary>
        /// نمایش فاکتورها یا سفارشات خرید
        /// </summary>
        private void btnShow_Click(object sender, System.EventArgs e)
        {
            // Two query paths. Document-number mode ignores every other filter. Otherwise supplier
            // and good are passed as Guid.Empty whenever they are not in use.
            System.Data.DataSet ds = null;
            if (this.chkDocNumber.Checked)
            {
                // The decimal Value is cast to long, which drops any fraction; rdoAutoDate chooses
                // between automatic and manual numbering.
                ds = BuyHeaderDocClass.GetDocWithDetails((long)this.nebDocNumber.Value, this.rdoAutoDate.Checked, _isOrder);
            }
            else
            {
                // Stays Guid.Empty both when chkSupplier is off and when it is on but no supplier
                // has been selected.
                var supplierID = System.Guid.Empty;
                if (chkSupplier.Checked)
                {
                    if (this.txtSupplier.SelectedID != System.Guid.Empty)
                    {
                        supplierID = this.txtSupplier.SelectedID;
                    }
                }

                var goodID = System.Guid.Empty;
                if (this.chkGood.Checked)
                {
                    goodID = this._goodID;
                }



                // null when chkDate is unchecked, otherwise true for rdoAutoDate and false for
                // rdoManualDate. Example: with chkDate checked and the designer default
                // rdoManualDate, the value is false. The picker dates are passed either way, so
                // isAutomatic is the only argument that changes with chkDate.
                bool? isAutomatic;

                isAutomatic = null;
                if (this.chkDate.Checked)
                {
                    if (rdoAutoDate.Checked)
                        isAutomatic = true;
                    else
                        isAutomatic = false;
                }

                ds = BuyHeaderDocClass.GetDocWithDetailsBySupplierAndGood(pccFrom.CurrentDate, pccTo.CurrentDate, isAutomatic, this._isOrder, supplierID, goodID);
            }
            // Both paths end in the same SetGrid call, which also gets the no-permission label;
            // _showCheckBoxs is passed through so the Select column read by btnSelect_Click can
            // exist.
            BuyHeaderDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, ds, !_isOrder, _showCheckBoxs, true);
        }
        #endregion

        #region txtSupplier_SelectedIDChanged
        /// <summary>
        /// Txt Supplier Selcted Index Changed
        /// </summary>
        private void txtSupplier_SelectedIDChanged(Guid id, string code)
        {
            if (_bRaiseEvent == false)
                return;

            // For an empty id only the code text is updated, and the balance fields keep their
            // previous values.
            if (id != System.Guid.Empty)
            {
                //دریافت مانده حساب تفصیلی تامین کننده
                long amount = 0;
                string state = string.Empty;

                // Fills amount and state through ref for the supplier's row in the CS table.
                MoeinClass.GetReminderAccount(DBTables.CS, id, ref amount, ref state, false);
                // Shown as an absolute value, with the sign carried by the state label. Example:
                // -2500 is displayed as 2500.
                this.nebReminderSupplierAccount.Text =
                     System.Math.Abs(Convert.ToInt64(amount)).ToString();

                lblSupplierState.Text = state;

                //دریافت جمع چک های پرداختی تامین کننده
                var chequeAmount = CSClass.Get_GetChequeAmount(id);
                // A negative balance is floored to zero before the cheques are added. Example:
                // amount -500 with cheques 300 gives 300, and amount 1000 with cheques 300 gives
                // 1300.
                if (amount < 0)
                    amount = 0;

                var totalAmount = amount + chequeAmount;

                this.nebReminderAccountWithCheque.Text =
                     System.Math.Abs(totalAmount).ToString();

                // The sign of the total picks the label: below zero is creditor, zero is settled,
                // above zero is debtor. Because amount was floored, the total can only be negative
                // if chequeAmount is.
                if (totalAmount < 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Creditor;

                if (totalAmount == 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Settle;

                if (totalAmount > 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Debtor;
            }

            // Runs for empty ids too, so the code box always mirrors the code passed in.
            this.nebSupplierCode.Text = code;
        }
        #endregion

        /// <summary>
        /// Enter in the code box looks the supplier up by numeric code. On a hit it fills
        /// txtSupplier and the balances through txtSupplier_SelectedIDChanged; on a miss it blanks
        /// the name and resets both balances to zero and both labels to "---".
        /// </summary>
        private void nebSupplierCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // '\r' is the character KeyPress reports for the Enter key.
            if (e.KeyChar == '\r')
            {
                // The decimal Value is cast to long before the lookup; Guid.Empty means no
                // supplier has that code.
                var ID = CSClass.GetSupplierID((long)nebSupplierCode.Value);
                if (ID != System.Guid.Empty)
                {
                    this.txtSupplier.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;

                    this.txtSupplier.SelectedID = ID;
                    this.txtSupplier.Text = CSClass.GetCSName(ID);

                    this.txtSupplier_SelectedIDChanged(ID, nebSupplierCode.Text);
                }
                else
                {
                    this.txtSupplier.Text = string.Empty;
                    this.nebReminderAccountWithCheque.Value =
                        this.nebReminderSupplierAccount.Value = decimal.Zero;
                    lblReminderStateWithCheque.Text =
                        lblSupplierState.Text = "---";
                }
            }
        }
        #region GoodTextBoxUserControl

        /// <summary>
        /// A null good resets the filter to Guid.Empty, so clearing the good box removes the good
        /// filter.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            this._goodID = System.Guid.Empty;
            if (good != null)
            {
                this._goodID = good.GoodID;
            }
        }
        #endregion

        #region btnReturnInvoice_Click
        /// <summary>
        /// مرجوع از فاکتور
        /// </summary>
        private void btnReturnInvoice_Click(object sender, System.EventArgs e)
        {
            // Kept in the field as well as used locally, so SelectedHeaderID reports the last
            // document opened for return.
            this._selectedHeaderID = HeaderID();
            if (this._selectedHeaderID != System.Guid.Empty)
            {
                // Opens the return dialog modally and maximized; unlike the edit handlers, the
                // grid is not refreshed afterwards.
                var dialog =
                    new BuyReturnDocForm(this._selectedHeaderID) { WindowState = System.Windows.Forms.FormWindowState.Maximized };
                dialog.ShowDialog();
            }
        }
        #endregion

        #region btnSearch_Click
        /// <summary>
        /// The show buttons of the order panel and the select panel both delegate to btnShow, so
        /// every mode runs the same query.
        /// </summary>
        private void btnSearch2_Click(object sender, System.EventArgs e)
        {
            this.btnShow.PerformClick();
        }

        private void btnSearch3_Click(object sender, EventArgs e)
        {
            this.btnShow.PerformClick();
        }

        #endregion

        #region btnOk_Click
        /// <summary>
        /// Ok and permit
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Opens BuyForm for the selected row with IsOrder set to false. The form is disposed
            // after the modal dialog closes, and then the grid is reloaded so the edits appear.
            var headerID = HeaderID();
            if (headerID != System.Guid.Empty)
            {
                BuyForm buyForm =
                    new BuyForm(headerID, false, false, true, true) { WindowState = FormWindowState.Maximized, IsOrder = false };
                buyForm.ShowDialog();
                buyForm.Dispose();
                btnShow.PerformClick();
            }
        }
        #endregion

        #region btnShowLog_Click
        /// <summary>
        /// Show Log Changed Value
        /// </summary>
        private void btnShowLog_Click(object sender, EventArgs e)
        {
            // Opens ShowDeletedSaleForm modally for the selected buy header; nothing is refreshed
            // afterwards.
            var headerID = HeaderID();
            if (headerID != Guid.Empty)
            {
                var f = new ShowDeletedSaleForm(headerID, false, true, true) { WindowState = FormWindowState.Maximized };
                f.ShowDialog();
            }
        }

        #endregion

        #region btnEdit_Click (Buy Order)
        /// <summary>
        /// Edit Selected Buy Order
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // Same pattern as btnOk_Click, but with a different BuyForm flag set and without
            // setting IsOrder.
            var headerID = HeaderID();
                if (headerID != System.Guid.Empty)
                {
                BuyForm buyForm =
                    new BuyForm(headerID, true, false, false, true) { WindowState = FormWindowState.Maximized };
                buyForm.ShowDialog();
                buyForm.Dispose();
                btnShow.PerformClick();
            }
        }
        #endregion

        #region btnEditInvoice_Click
        /// <summary>
        /// Edit Invoice
        /// </summary>
        private void btnEditInvoice_Click(object sender, EventArgs e)
        {
            // Runs its checks in order. A cash-linked invoice must belong to
            // CashClass.SelectedCash and its cash document must still be open. A returned invoice
            // is refused, and a cheque-paid invoice only gets a warning. Any refusal returns
            // before BuyForm opens.
            var headerID = HeaderID();
            if (headerID != Guid.Empty)
            {
                // Starts empty and is replaced only when the invoice is linked to a pay-money
                // document.
                var payMoneyTable = new System.Data.DataTable();

                #region کنترل در صورتی که کاربر فاکتور مربوطق به خودش باشد

                // تشخیص اینکه فاکتوری از صفحه پرداخت پول اومده یا نه
                Guid cashID = GetByCashID(headerID);

                // Guid.Empty from GetByCashID means no link was found or the lookup failed and was
                // logged; either way the cash checks are skipped.
                if (cashID != Guid.Empty)
                {
                    payMoneyTable = PayMoneyClass.GetPayMoney(cashID);

                    // Only the first pay-money row is examined.
                    if (payMoneyTable != null && payMoneyTable.Rows.Count > 0)
                    {
                        // A database null is DBNull, not null, so the is Guid test that follows is
                        // what actually screens out a missing CashDocID.
                        if (payMoneyTable.Rows[0][PayMoneyClass.Fields.CashDocID.ToString()] != null)
                        {
                            if ((payMoneyTable.Rows[0][PayMoneyClass.Fields.CashDocID.ToString()]) is Guid)
                            {
                                // تشخیص این که صندوقی که توسط کاربر انتخاب شده مربوط به برند درخواستکر باشد
                                if ((Guid)payMoneyTable.Rows[0][PayMoneyClass.Fields.SourceCash.ToString()] != CashClass.SelectedCash)
                                {
                                    // Reached when the row's SourceCash differs from the cash
                                    // currently selected in CashClass.
                                    MyMessageBox.Show("این فاکتور مربوط به صندوق شما نمیباشد و شما مجاز به ویرایش آن نیستید", "هشدار",
                                        MyMessageBoxIcon.Warning);
                                    return;
                                }

                                // Even the right cash blocks editing once its cash document is
                                // closed.
                                if (CashDocClass.CashDocIsClosed((Guid)payMoneyTable.Rows[0][PayMoneyClass.Fields.CashDocID.ToString()]))
                                {
                                    MyMessageBox.Show("سند صندوق مربوط به این فاکتور بسته شده و شما مجاز به ویرایش آن نیستید", "هشدار",
                                        MyMessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }
                    }
                }
                #endregion

                // Returned invoices are refused even when the cash checks passed.
                if (BuyReturnHeaderClass.IsReturn(headerID))
                {
                    MyMessageBox.Show("این فاکتور مرجوع شده و امکان ویرایش آن وجود ندارد", "هشدار",
                        MyMessageBoxIcon.Warning);
                    return;
                }


                // بررسی اینکه در این فاکتور چک معامله خورده است یا خیر
                var chequesTable = GetCheques(headerID);
                // Only a warning, with no return, so editing goes on. A null table from
                // GetCheques, which means the query failed, is treated like no cheques.
                if (chequesTable != null && chequesTable.Rows.Count > 0)
                {
                    MyMessageBox.Show(
                        "این فاکتور با چک پرداخت شده است لطفا پس از ویرایش در صورت لزوم " +
                        "چک(های) مربوط به این فاکتور را ویرایش نمایید        ",
                        "هشدار", MyMessageBoxIcon.Warning);
                }


                // After the modal edit the form is disposed and the grid reloaded, as in the other
                // edit handlers.
                BuyForm buyForm =
                    new BuyForm(headerID, false, true, false, true) { WindowState = FormWindowState.Maximized };
                buyForm.ShowDialog();
                buyForm.Dispose();
                btnShow.PerformClick();
            }
        }
        #endregion

        #region btnDelete_Click
        /// <summary>
        /// Del Selected Buy Order
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Asks for confirmation and then deletes; on success the grid reloads, and on failure
            // an error is shown.
            var headerID = HeaderID();
            if (headerID != System.Guid.Empty)
            {
                if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("سفارش"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) ==
                    System.Windows.Forms.DialogResult.Yes)
                {
                    var methodReturn = BuyHeaderDocClass.Delete(headerID);
                    if (methodReturn.WorkProperly)
                    {
                        btnShow.PerformClick();
                    }
                    else
                    {
                        // A null or empty message falls back to the generic
                        // DeleteStopUnknownReason text.
                        if (!string.IsNullOrEmpty(methodReturn.Message))
                            MyMessageBox.Show(methodReturn.Message, "خطا", 
                                MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion

        #region btnOK_Click
        /// <summary>
        /// In single mode the form closes only when the current row yields a header id, and
        /// otherwise stays open. In checkbox mode it walks every grid row, collects the header ids
        /// of ticked rows, and closes even when none are ticked.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!_showCheckBoxs)
                {
                    _selectedHeaderID = HeaderID();
                    if (this._selectedHeaderID != System.Guid.Empty)
                    {
                        this.Close();
                    }
                }
                else
                {
                    SelectedIDs = new ArrayList();
                    foreach (Janus.Windows.GridEX.GridEXRow row in extendedGridEXView1.MainGridEX.GetRows())
                    {
                        var isSelectedRow = false;
                        // A null Select cell counts as unticked. For a database null, ToString
                        // gives an empty string, TryParse fails and leaves false; "True" parses to
                        // true.
                        if (row.Cells["Select"].Value != null)
                        {
                            bool.TryParse(row.Cells["Select"].Value.ToString(), out isSelectedRow);
                        }

                        if (isSelectedRow)
                        {
                            // A direct cast. A non-Guid value throws, the catch below logs it, and
                            // the form stays open with the ids gathered so far.
                            System.Guid headerID = (System.Guid)row.Cells[BuyHeaderDocClass.Fields.HeaderID.ToString()].Value;
                            SelectedIDs.Add(headerID);
                        }
                    }
                    Close();
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("ShowBuyDoc", "Select", exception, true);
            }
        }
        #endregion

        #region extendedGridEXView1_RowDoubleClick

        /// <summary>
        /// Add Good By Doubleclick
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Opens the good's edit form only for record rows whose table has a GoodID column, so
            // rows without that column do nothing. Any exception, for example from a non-Guid
            // GoodID, is caught and ignored.
            try
            {
                if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record && extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    UpdateGoodForm goodForm =
                        new UpdateGoodForm(Good.Load((System.Guid)this.extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false);
                    goodForm.ShowDialog();
                    goodForm.Dispose();
                }
            }
            catch
            {
            }
        }
        #endregion

        #endregion

        #region Methodes
        #region HeaderID
        /// <summary>
        /// پیدا کردن آیدی سند
        /// </summary>
        /// <returns></returns>
        private System.Guid HeaderID()
        {
            // Returns Guid.Empty when there is no current row or it is not a record row. It also
            // returns Empty when the resolved row's table lacks HeaderID, when the value is null
            // or not a Guid, or when an exception occurs, which is logged.
            try
            {
                Janus.Windows.GridEX.GridEXRow gridRow = null;

                // Group headers, totals and other non-record rows yield Empty here.
                if (extendedGridEXView1.CurrentRow == null || extendedGridEXView1.CurrentRow.RowType != Janus.Windows.GridEX.RowType.Record)
                    return System.Guid.Empty;


                if (extendedGridEXView1.CurrentRow != null)
                {
                    // With exactly one child table, the current row itself holds the header.
                    // Otherwise the loop climbs to the nearest record ancestor. Example: a detail
                    // record under a header record moves up once and stops; a record with no
                    // parent stays as it is.
                    if (extendedGridEXView1.CurrentRow.Table.ChildTables.Count == 1)
                    {
                        //گزارش به صورت دو سطحی میباشد
                        gridRow = extendedGridEXView1.CurrentRow;
                    }
                    else
                    {
                        //گزارش به صورت یک سطحی میباشد نستخراج ردیف اصلی پاسخ دارای جزئیات
                        gridRow = extendedGridEXView1.CurrentRow;
                        while (gridRow.Parent != null)
                        {
                            gridRow = gridRow.Parent;
                            if (gridRow.RowType == Janus.Windows.GridEX.RowType.Record)
                                break;
                        }
                    }
                }

                if (gridRow != null)
                {
                    // The column is checked first, so a table without HeaderID yields Empty
                    // instead of reading a missing cell.
                    if (gridRow.Table.Columns[BuyHeaderDocClass.Fields.HeaderID.ToString()] != null)
                    {
                        if (gridRow.Cells[BuyHeaderDocClass.Fields.HeaderID.ToString()].Value != null)
                        {
                            if ((gridRow.Cells[BuyHeaderDocClass.Fields.HeaderID.ToString()].Value) is System.Guid)
                            {
                                return (System.Guid)gridRow.Cells[BuyHeaderDocClass.Fields.HeaderID.ToString()].Value;
                            }
                        }
                    }
                }
                return System.Guid.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("ShowBuy", "HeaderID", exception, false);
                return System.Guid.Empty;
            }
        }

        #endregion

        #region DoPrint

        /// <summary>
        /// Runs on the thread that btnPrintFactor_Click starts. From that thread it calls itself
        /// again through Invoke, so BuyPrint runs on the UI thread while the worker waits. Errors
        /// from either step are logged.
        /// </summary>
        private void DoPrint()
        {

            try
            {

                if (this.InvokeRequired)
                {
                    SetTextCallback stc = new SetTextCallback(DoPrint);
                    this.Invoke(stc);

                }
                else
                {
                    BuyInvoicePrintClass buyInvoicePrintClass = new BuyInvoicePrintClass();
                    buyInvoicePrintClass.BuyPrint(_buyInvoicePrintFields);
                }

            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(nameof(ShowBuyForm), "DoPrint", ex, true);

            }
        }

        #endregion

        #region GetByCashID
       
        /// <summary>
        /// Finds the pay-money document linked to a buy header in tblConMoeinConsAndDocs. It
        /// returns the first row's PayMoneyDocID when that value is a Guid, and Guid.Empty when
        /// there is no such row or on error. Fill opens and closes the closed connection itself,
        /// and the header id is passed as a parameter.
        /// </summary>
        private static Guid GetByCashID(Guid headerID)
        {
            try
            {
                var conn = new System.Data.SqlClient.SqlConnection(DataBaseClass.ConnectionString);
                var da = new System.Data.SqlClient.SqlDataAdapter("SELECT PayMoneyDocID" +
                                                                  " FROM tblConMoeinConsAndDocs" +
                                                                  " WHERE BuyDocID = @BuyDocID" +
                                                                  " AND PayMoneyDocID IS NOT NULL", conn);
                da.SelectCommand.Parameters.AddWithValue("@BuyDocID", headerID);
                var dt = new System.Data.DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0 && (dt.Rows[0][0]) is Guid)
                {
                    return (Guid)dt.Rows[0][0];
                }
                return Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(nameof(ShowSaleForm), "GetByCashID", ex, true);
                return Guid.Empty;
            }
        }

        #endregion

        #region GetCheques
        /// <summary>
        /// دریافت لیست چک های مربوط به یک سند خرید
        /// </summary>
        /// <param name="headerID"></param>
        /// <returns></returns>
        public static System.Data.DataTable GetCheques(Guid headerID)
        {
            // Returns every cheque link row for the header: an empty table when there are none,
            // and null when the query throws. The column name comes from ConChequeAndBuyDocFields
            // and is wrapped in brackets; the id is a parameter.
            try
            {
                var conn = new System.Data.SqlClient.SqlConnection(DataBaseClass.ConnectionString);
                var da = new System.Data.SqlClient.SqlDataAdapter("SELECT *" +
                                                                 " FROM tblConChequeAndBuyDocs" +
                                                                 " WHERE [" + ConChequeAndBuyDocFields.BuyHeaderID + "] = @HeaderID", conn);
                da.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
                var dt = new System.Data.DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(nameof(ShowBuyForm), "GetCheques", exception, true);
                return null;
            }
        }

        #endregion

        #endregion

        #region Override

        protected override void OnClosed(EventArgs e)
        {
            // Releases the slot matching _isOrder, when this form holds it, so the next Constructor
            // call for that mode builds a new form. Forms from the search and supplier constructors have _isOrder
            // false and take the else branch.
            if (_isOrder)
            {
                if (_showBuyOrdersFormInstance != null)
                {
                    _showBuyOrdersFormInstance.Dispose(true);
                }

                _showBuyOrdersFormInstance = null;
                base.OnClosed(e);
            }
            else
            {
                // The reference test stops any other invoices-mode form from clearing a slot it
                // does not hold.
                if (_showBuyFormInstance == this)
                {
                    _showBuyFormInstance.Dispose(true);
                    _showBuyFormInstance = null;
                }
                base.OnClosed(e);
            }
        }
        #endregion

        #endregion

        #region txtSupplier_TextChanged
        /// <summary>
        /// حذف وابستگی تامین کننده
        /// </summary>
        private void txtSupplier_TextChanged()
        {
            // Acts only when the text becomes blank or whitespace. It then resets the code and
            // both balances to zero and both state labels to "---"; non-blank edits change
            // nothing.
            if (this.txtSupplier.Text.Trim() == string.Empty)
            {
                this.nebSupplierCode.Value = decimal.Zero;
                this.nebReminderAccountWithCheque.Value =
                    this.nebReminderSupplierAccount.Value = decimal.Zero;
                this.lblReminderStateWithCheque.Text =
                    this.lblSupplierState.Text = "---";
            }
        }
        #endregion

        #region  MainGridEX_LinkClicked
        /// <summary>
        ///  کلیک بر روی لینک بدهی ها و چک های مربوط به فاکتور مربوطه
        /// </summary>
        private void MainGridEX_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            #region کلیک بر روی لینک بدهی ها و چک های مربوط به فاکتور مربوطه

            // Works from the grid's current row, whatever column was clicked, and uses
            // BuyHeaderDocClass.GetCheques, not the local GetCheques. A null or empty result
            // returns without a dialog.
            var headerID = HeaderID();
            if (headerID != Guid.Empty)
            {
                var table = BuyHeaderDocClass.GetCheques(headerID);

                if (table == null || table.Rows.Count == 0)
                {   
                    return;
                }

                var relatedDocs = new ArrayList();

                for (var i = 0; i < table.Rows.Count; i++)
                {
                    Guid payChequeID = Guid.Empty;
                    Guid getChequeID = Guid.Empty;

                    // A database null passes this != null test; the is Guid check below is what
                    // excludes it.
                    if (table.Rows[i][ConChequeAndBuyDocFields.PayChequeID.ToString()] != null)
                    {
                        if (table.Rows[i][ConChequeAndBuyDocFields.PayChequeID.ToString()] is Guid)
                        {
                            if (((Guid)table.Rows[i][ConChequeAndBuyDocFields.PayChequeID.ToString()]) != Guid.Empty)
                            {
                                payChequeID = (Guid)table.Rows[i][ConChequeAndBuyDocFields.PayChequeID.ToString()];
                            }
                        }
                    }

                    if (table.Rows[i][ConChequeAndBuyDocFields.GetChequeID.ToString()] != null)
                    {
                        if (table.Rows[i][ConChequeAndBuyDocFields.GetChequeID.ToString()] is Guid)
                        {
                            if (((Guid)table.Rows[i][ConChequeAndBuyDocFields.GetChequeID.ToString()]) != Guid.Empty)
                            {
                                getChequeID = (Guid)table.Rows[i][ConChequeAndBuyDocFields.GetChequeID.ToString()];
                            }
                        }
                    }

                    // Each cheque id becomes its own entry, so a row holding both a pay and a get
                    // cheque adds two. Example: two rows, one with only PayChequeID and one with
                    // both, give three entries.
                    if (payChequeID != Guid.Empty)
                    {
                        var payChequeDoc = new ValvoTo.Forms.Moein.TBL((Guid)table.Rows[i][ConChequeAndBuyDocFields.PayChequeID.ToString()],
                            MoeinShowDetailsForm.ConFields.PayChequeDocID);
                        relatedDocs.Add(payChequeDoc);
                    }

                    if (getChequeID != Guid.Empty)
                    {
                        var getChequeDoc = new ValvoTo.Forms.Moein.TBL((Guid)table.Rows[i][ConChequeAndBuyDocFields.GetChequeID.ToString()],
                            MoeinShowDetailsForm.ConFields.GetChequeDocID);
                        relatedDocs.Add(getChequeDoc);
                    }
                }

                // The dialog opens even when no row held a cheque id and relatedDocs is empty.
                var relationDocsForm = new MoeinShowRelationDocsForm(relatedDocs);
                relationDocsForm.ShowDialog();
                relationDocsForm.Dispose();
            }

            #endregion
        }
        #endregion

        #region  chkDocNumber_CheckedChanged
        /// <summary>
        /// چک باکس رادیو باتن های شماره سند
        /// </summary>
        private void chkDocNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            #region چک باکس رادیو باتن های شماره سند

            // Checking the document-number box clears the other three filters, and each clear
            // fires Allchk_CheckedChanged, which disables that filter's inputs. Unchecking it
            // leaves the other filters off.
            if (this.chkDocNumber.Checked)
            {
                this.chkSupplier.Checked =
                    this.chkDate.Checked =
                    this.chkGood.Checked = false;
            }
            // The number box is editable only in document-number mode.
            this.nebDocNumber.Enabled = this.chkDocNumber.Checked;

            #endregion
        }
        #endregion

        #region  nebDocNumber_KeyDown
        /// <summary>
        /// جستحو با فشردن کلید اینتر
        /// </summary>
        private void nebDocNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the number box runs the same search as the show button.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                btnShow.PerformClick();
        }
        #endregion

        #region  Allchk_CheckedChanged
        /// <summary>
        /// چک باکس های پایین صحفه فیلترها
        /// </summary>
        private void Allchk_CheckedChanged(object sender, System.EventArgs e)
        {
            #region چک باکس های پایین صحفه فیلترها

            // Shared by chkDate, chkSupplier and chkGood. Checking one clears chkDocNumber, whose
            // handler disables nebDocNumber; unchecking never touches chkDocNumber, so the two
            // handlers do not loop.
            MyCheckedBoxUserControl myCheckedBox = sender as MyCheckedBoxUserControl;
            if (myCheckedBox != null)
            {
                //uncheck radiobuttons
                if (myCheckedBox.Checked)
                    this.chkDocNumber.Checked = false;

                // The switch matches the designer Name strings, so renaming one of these controls
                // silently stops its inputs from toggling.
                switch ((myCheckedBox.Name))
                {
                    case "chkDate":

                        this.pccFrom.Enabled = this.pccTo.Enabled = (myCheckedBox.Checked);
                        break;

                    case "chkSupplier":
                        this.nebSupplierCode.Enabled =
                            this.txtSupplier.Enabled = (myCheckedBox.Checked);
                        break;

                    case "chkGood":

                        this.goodTextBoxUserControl1.Enabled = (myCheckedBox.Checked);
                        break;
                }
            }

            #endregion
        }
        #endregion



        #region btnPrintFactor_Click
        /// <summary>
        /// Prints only when the selected header has at least one detail row. With no details
        /// nothing happens and no message is shown; with no selection a warning appears.
        /// </summary>
        private void btnPrintFactor_Click(object sender, EventArgs e)
        {
            var headerID = HeaderID();
            if (headerID != Guid.Empty)
            {
                _buyInvoicePrintFields =
                    BuyInvoicePrintFieldsClass.GetBuyInvoicePrintFieldsClass(headerID, string.Empty);

                if (_buyInvoicePrintFields != null &&
                    _buyInvoicePrintFields.DtDetails != null &&
                    _buyInvoicePrintFields.DtDetails.Rows.Count > 0)
                {

                    System.Threading.Thread newThreadForPrint =
                        new System.Threading.Thread(DoPrint);
                    // A thread just created is always Unstarted, so Start always runs here.
                    if (newThreadForPrint.ThreadState == System.Threading.ThreadState.Unstarted)
                    {
                        newThreadForPrint.Start();
                    }

                    // Set right after Start, without waiting for the print to finish.
                    toolbarUserControl1.Mode = ToolbarMode.Print;
                }
            }
            else
            {
                MyMessageBox.Show("لطفا ابتدا فاکتور مورد نظر را انتخاب نمایید", "هشدار",
                    MyMessageBoxIcon.Warning);
            }
        }
        #endregion

        #region toolbarUserControl1_ExitButtonClick
        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close raises OnClosed, which frees this form's singleton slot.
            Close();
        }
        #endregion

    }
}
