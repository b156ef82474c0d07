/*
 * Lets the user search sale-return documents by date range, good, customer or document number,
 * show them in a hierarchical grid, and then delete, print or drill into the selected one. The
 * check boxes decide which filters btnSearch_Click joins into a condition string, and
 * SaleReturnHeaderClass runs that condition and fills the grid. The delete, print and link
 * handlers all go through HeaderID, which finds the selected return header's ID and its sale
 * header ID from the current grid row. A single open instance is kept in a static field:
 * Constructor() hands it out, and OnClosed disposes and clears it.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ExtendedGridEX;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Moein;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
using ValvoTo.Classes.Goods;
using Janus.Windows.GridEX;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Properties;

namespace ValvoTo.Forms.Sale
{
    public partial class ShowReturnSaleDocsForm : ForInheritForm
    {
        /// <summary>
        /// The one live form, or null once it has closed; only Constructor() sets it and only
        /// OnClosed clears it.
        /// </summary>
        private static ShowReturnSaleDocsForm _showReturnSaleDocsFormInstance = null;
        #region Constructor
        public ShowReturnSaleDocsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The grid's link columns (sale document, cheques) are handled by
            // MainGridEX_LinkClicked.
            this.extendedGridEXView1.MainGridEX.LinkClicked += new ColumnActionEventHandler(MainGridEX_LinkClicked);
        }
        #endregion

        #region instance method
        /// <summary>
        /// Creates the form on first use; while it is still open, later calls bring it to the front
        /// and return the same object instead of creating a second one.
        /// </summary>
        public static ShowReturnSaleDocsForm Constructor()
        {
            if (_showReturnSaleDocsFormInstance == null)
                _showReturnSaleDocsFormInstance = new ShowReturnSaleDocsForm();
            else
                _showReturnSaleDocsFormInstance.Activate();

            return _showReturnSaleDocsFormInstance;
        }
        #endregion
        #region designer
        private void ShowReturnSaleDocsForm_Load(object sender, EventArgs e)
        {
            // Both date pickers start at today, so a search with only the date filter checked
            // returns today's returns.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Guid headerID = Guid.Empty;
            Guid saleHeaderID = Guid.Empty;

            // Nothing happens unless a record row is selected and it has a return header ID.
            if (!HeaderID(ref headerID, ref saleHeaderID)) return;

            DialogResult dr = MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("سند مرجوعی"), "حذف", MyMessageBoxButton.OKCancel, MyMessageBoxIcon.Question);

            // The delete runs only when the dialog result is Yes.
            if (dr != DialogResult.Yes) return;

            if (SaleReturnHeaderClass.Delete(headerID).WorkProperly)
            {
                // Runs the search again with the current filters so the deleted document leaves
                // the grid.
                btnSearch.PerformClick();
                MyMessageBox.Show("عملیات حذف با موفقیت انجام شد", "حذف", MyMessageBoxIcon.Information);
            }

        }

        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
            Guid headerID = Guid.Empty;
            Guid saleHeaderID = Guid.Empty;

            if (!HeaderID(ref headerID, ref saleHeaderID)) return;
            // The header row is expected in table 0 and the detail lines in table 1; with fewer
            // than two tables the print is skipped.
            DataSet ds = SaleReturnHeaderClass.GetDocWithDetails(
                               SaleReturnHeaderClass.Fields.SaleReturnHID + " = '" + headerID + "'", false);
            //شماره سند
            if (ds == null || ds.Tables.Count <= 1) return;
            string docNumber = ds.Tables[0].Rows[0][SaleReturnHeaderClass.Fields.SaleReturnDocNumber.ToString()].ToString();
            //توضيحات
            string description = ds.Tables[0].Rows[0][SaleReturnHeaderClass.Fields.Description.ToString()].ToString();
            //نام مشتري
            Guid customerID = Guid.Empty;
            if (ds.Tables[0].Rows[0][SaleReturnHeaderClass.Fields.CSID.ToString()] is System.Guid)
            {
                customerID = (System.Guid)ds.Tables[0].Rows[0][SaleReturnHeaderClass.Fields.CSID.ToString()];
            }

            //مبلغ فاکتور
            long shopTotalAmount = 0;

            // A null or non-numeric cell makes TryParse fail and the amount stays 0, and the same
            // holds for every amount below.
            long.TryParse(
                ds.Tables[0].Rows[0][SaleReturnHeaderClass.Fields.TotalAmount.ToString()].ToString(),
                out shopTotalAmount);

            //محاسبه مانده از سند فروش
            long reminder = 0;

            long.TryParse(ds.Tables[0].Rows[0][SaleReturnHeaderClass.Fields.ReturnAmountFromCash.ToString()].ToString(), out reminder);
            long returnFromBranch = 0;

            long.TryParse(ds.Tables[0].Rows[0][SaleReturnHeaderClass.Fields.ReturnAmountFromBranch.ToString()].ToString(), out returnFromBranch);

            // The amount printed as the remainder is the sum of all refund channels: cash + branch
            // + cheque + credit. For example, 100 + 50 + 30 + 20 = 200.
            reminder = reminder + returnFromBranch;
            long returnByCheque = 0;

            long.TryParse(ds.Tables[0].Rows[0][SaleReturnHeaderClass.Fields.ReturnByCheque.ToString()].ToString(), out returnByCheque);
            long returnByCredit = 0;

            long.TryParse(ds.Tables[0].Rows[0][SaleReturnHeaderClass.Fields.ReturnByCredit.ToString()].ToString(), out returnByCredit);
            long reminderAct = reminder + returnByCheque + returnByCredit;

            DateTime docdate;
            DateTime.TryParse(ds.Tables[0].Rows[0][SaleReturnHeaderClass.Fields.Date.ToString()].ToString(), out docdate);

            ReturnSaleOrBuyInvoicePrintClass printReturnSaleClass = new ReturnSaleOrBuyInvoicePrintClass();
            printReturnSaleClass.ReturnSalesOrBuyPrint(
                new ReturnSaleOrBuyInvoicePrintFieldsClass(
                      ds.Tables[1],
                      docNumber,
                      customerID,
                      shopTotalAmount,
                      shopTotalAmount,
                      description,
                      reminderAct,
                      docdate),

                ReturnSaleOrBuyInvoicePrintClass.ReturnDocType.Sale);
            //for go to top of form
            toolbar1.Mode = ToolbarMode.Print;
            // The toolbar is switched back to None right after Print, so the form is left in its
            // normal mode.
            toolbar1.Mode = ToolbarMode.None;
        }

        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            // Clearing first means that selecting nothing (null) also removes any earlier good
            // filter.
            this._goodID = Guid.Empty;
            if (good != null)
                this._goodID = good.GoodID;
        }

        /// <summary>
        /// Shared by chkDate, chkCustomers and chkGood. The switch on the control's Name enables or
        /// disables the matching input fields.
        /// </summary>
        private void AllCHK_CheckedChanged(object sender, EventArgs e)
        {
            UserControls.Engin.MyCheckedBoxUserControl temp = sender as UserControls.Engin.MyCheckedBoxUserControl;
            if (temp == null) return;
            if (temp.Checked == true)
            {
                // Turning on any of these filters turns off the document-number filter, because a
                // document-number search ignores date and good.
                chkDocNumber.Checked = false;
            }
            switch (temp.Name)
            {
                case "chkDate":
                    this.pccFrom.Enabled = this.pccTo.Enabled = temp.Checked;
                    break;
                case "chkCustomers":
                    this.nebCustomersCode.Enabled = this.txtCustomers.Enabled = temp.Checked;
                    break;
                case "chkGood":
                    this.goodTextBoxUserControl1.Enabled = temp.Checked;
                    break;
            }
        }

        private void chkDocNumber_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkDocNumber.Checked)
                this.chkGood.Checked = this.chkDate.Checked = this.chkCustomers.Checked = false;

            this.nebDocNumber.Enabled = this.chkDocNumber.Checked;
        }

        /// <summary>
        /// The good picked in goodTextBoxUserControl1, or Guid.Empty. btnSearch_Click reads it only
        /// while chkGood is checked.
        /// </summary>
        private Guid _goodID = Guid.Empty;
        /// <summary>
        /// Builds a SQL-style filter from the checked options. In document-number mode only the
        /// number is used; otherwise good and date are combined. The customer clause is added in
        /// either mode when chosen.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataSet ds = null;
            string condition = string.Empty;
            bool isForGoodSearch = false;
            if (this.chkDocNumber.Checked)
            {
                condition += "tblSaleReturnHeaderDocs." + SaleReturnHeaderClass.Fields.SaleReturnDocNumber + " = '" + this.nebDocNumber.Value + "'";
            }
            else
            {
                // If chkGood is checked but no good has been selected, the good clause is skipped
                // without any message.
                if (this.chkGood.Checked && _goodID != Guid.Empty)
                {
                    condition += "tblSaleReturnDetailDocs.GoodID = '" + _goodID + "'";
                    isForGoodSearch = true;
                }

                if (this.chkDate.Checked)
                {
                    // The range covers whole days, from 00:00:00 of the start date to 23:59:59 of
                    // the end date.
                    condition += " AND tblSaleReturnHeaderDocs." + SaleReturnHeaderClass.Fields.Date + " BETWEEN '" + pccFrom.CurrentDate.ToString("yyyy/MM/dd 00:00:00") + "' AND '" + pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ";
                }
            }
            if (chkCustomers.Checked && txtCustomers.SelectedID != Guid.Empty)
            {
                condition += " AND tblSaleReturnHeaderDocs.CSID = '"
                                      + txtCustomers.SelectedID + "'";
            }

            // With no usable filter, for example every box unchecked, no query is run and the grid
            // keeps its old contents.
            if (condition == string.Empty) return;

            // Each clause after the first starts with " AND". When the good clause is missing, the
            // text starts with that prefix and its four characters are cut off. For example, " AND
            // tblSaleReturnHeaderDocs.Date BETWEEN ..." becomes " tblSaleReturnHeaderDocs.Date
            // BETWEEN ...".
            if (condition.StartsWith(" AND"))
                condition = condition.Substring(4, condition.Length - 4);

            // isForGoodSearch is true only when the good clause was added, since that clause
            // refers to the detail table.
            ds = SaleReturnHeaderClass.GetDocWithDetails(condition, isForGoodSearch);

            // SetGrid also receives lblNotPermissionForUsers, the label that fills the same panel
            // as the grid.
            SaleReturnHeaderClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, ds, true, true);
        }

        private void nebDocNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the document number box runs the search.
            if (e.KeyCode == Keys.Return)
                btnSearch.PerformClick();
        }

        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            Guid headerID = Guid.Empty;
            Guid saleHeaderID = Guid.Empty;
            if (!HeaderID(ref headerID, ref saleHeaderID)) return;
            #region sale

            // The sale-document link opens the related-documents view for the sale this return
            // came from.
            if (e.Column.Key == SaleReturnHeaderClass.Fields.ShowSaleDoc.ToString())
            {
                ArrayList arrList = new ArrayList();
                TBL t = new TBL(saleHeaderID, MoeinShowDetailsForm.ConFields.SaleDocID);
                arrList.Add(t);

                MoeinShowRelationDocsForm moeinShowRelationDocsForm = new MoeinShowRelationDocsForm(arrList);

                moeinShowRelationDocsForm.ShowDialog();
                moeinShowRelationDocsForm.Dispose();
            }
            //چک

            if (e.Column.Key == SaleReturnHeaderClass.Fields.ShowCheque.ToString())
            {
                DataTable dt = SaleReturnHeaderClass.GetCheques(headerID);
                // With no linked cheques, no dialog is shown.
                if (dt == null || dt.Rows.Count == 0) return;
                ArrayList arrList = new ArrayList();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Guid payChequeDoc = Guid.Empty;
                    Guid getChequedoc = Guid.Empty;
                    if (dt.Rows[i][SaleReturnHeaderClass.ConChequeAndSaleReturnDocFields.PayChequeID.ToString()] != null
                        && dt.Rows[i][SaleReturnHeaderClass.ConChequeAndSaleReturnDocFields.PayChequeID.ToString()] is Guid)
                        if ((Guid)dt.Rows[i][SaleReturnHeaderClass.ConChequeAndSaleReturnDocFields.PayChequeID.ToString()] != Guid.Empty)
                        {
                            payChequeDoc = (Guid)dt.Rows[i][SaleReturnHeaderClass.ConChequeAndSaleReturnDocFields.PayChequeID.ToString()];
                        }
                    if (dt.Rows[i][SaleReturnHeaderClass.ConChequeAndSaleReturnDocFields.GetChequeID.ToString()] != null
                        && dt.Rows[i][SaleReturnHeaderClass.ConChequeAndSaleReturnDocFields.GetChequeID.ToString()] is Guid
                        )
                        if ((Guid)dt.Rows[i][SaleReturnHeaderClass.ConChequeAndSaleReturnDocFields.GetChequeID.ToString()] != Guid.Empty)
                        {
                            getChequedoc = (Guid)dt.Rows[i][SaleReturnHeaderClass.ConChequeAndSaleReturnDocFields.GetChequeID.ToString()];
                        }
                    if (payChequeDoc != Guid.Empty)
                    {
                        TBL t = new TBL((Guid)dt.Rows[i][SaleReturnHeaderClass.ConChequeAndSaleReturnDocFields.PayChequeID.ToString()], MoeinShowDetailsForm.ConFields.PayChequeDocID);
                        arrList.Add(t);
                    }
                    if (getChequedoc != Guid.Empty)
                    {
                        TBL t = new TBL((Guid)dt.Rows[i][SaleReturnHeaderClass.ConChequeAndSaleReturnDocFields.GetChequeID.ToString()], MoeinShowDetailsForm.ConFields.GetChequeDocID);
                        arrList.Add(t);
                    }
                }
                MoeinShowRelationDocsForm moeinShowRelationDocsForm = new MoeinShowRelationDocsForm(arrList);
                moeinShowRelationDocsForm.ShowDialog();
                moeinShowRelationDocsForm.Dispose();
            }

            #endregion

        }

        /// <summary>
        /// Double-clicking a row from a table that has a GoodID column opens the edit form for that
        /// good. Any exception, such as a GoodID cell that is not a Guid, is caught and ignored.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == RowType.Record)
                {
                    if (extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                    {
                        UpdateGoodForm f = new UpdateGoodForm(Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false);
                        f.ShowDialog();
                        f.Dispose();
                    }
                }
            }
            catch
            {
            }

        }

        private void ShowReturnSaleDocsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the toolbar does not yet allow exit, the exit event is raised with the close
            // reason. The form stays open unless AllowExit has become true after that.
            if (!this.toolbar1.AllowExit)
                this.toolbar1.RaiseExitEvent(e.CloseReason);

            e.Cancel = !this.toolbar1.AllowExit;
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {

        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close goes through ShowReturnSaleDocsForm_FormClosing and its toolbar check.
            Close();
        }
        #endregion


        #region Methods
        /// <summary>
        /// Resolves the current grid row to a return header. It returns true only when a header row
        /// with a Guid in SaleReturnHID is found, and the IDs are passed back through the ref
        /// parameters. saleHeaderID is changed only when its cell holds a Guid; otherwise it keeps
        /// the caller's value.
        /// </summary>
        private bool HeaderID(ref Guid returnHeaderID, ref Guid saleHeaderID)
        {
            try
            {
                GridEXRow returnHeader = null;

                if (extendedGridEXView1.CurrentRow == null || extendedGridEXView1.CurrentRow.RowType != Janus.Windows.GridEX.RowType.Record) return false;

                // A row whose table has exactly one child table is taken as the header itself.
                // From any other row the loop climbs parents until it meets a record row, for
                // example from a detail line up to its header. If no record ancestor exists, it
                // stops at the topmost row.
                if (extendedGridEXView1.CurrentRow != null)
                    if (extendedGridEXView1.CurrentRow.Table.ChildTables.Count == 1)
                    {
                        returnHeader = extendedGridEXView1.CurrentRow;
                    }
                    else
                    {
                        returnHeader = extendedGridEXView1.CurrentRow;
                        while (returnHeader.Parent != null)
                        {
                            returnHeader = returnHeader.Parent;
                            if (returnHeader.RowType == RowType.Record) break;
                        }
                    }


                if (returnHeader != null)
                    if (returnHeader.Table.Columns[SaleReturnHeaderClass.Fields.SaleReturnHID.ToString()] != null)
                        if (returnHeader.Cells[SaleReturnHeaderClass.Fields.SaleReturnHID.ToString()].Value != null)
                            if (returnHeader.Cells[SaleReturnHeaderClass.Fields.SaleReturnHID.ToString()].Value is Guid)
                            {
                                returnHeaderID = (Guid)returnHeader.Cells[SaleReturnHeaderClass.Fields.SaleReturnHID.ToString()].Value;
                                if (returnHeader.Cells[SaleReturnHeaderClass.Fields.SaleHeaderID.ToString()].Value is Guid)
                                {
                                    saleHeaderID = (Guid)returnHeader.Cells[SaleReturnHeaderClass.Fields.SaleHeaderID.ToString()].Value;
                                }
                                return true;
                            }

                return false;
            }
            catch (Exception ex)
            {
                // Errors are logged and treated as "no selection", so callers simply do nothing.
                LogExceptions.LogThis("ShowBuy", "HeaderID", ex);
                return false;
            }


        }


        #endregion

        #region Destructor
        protected override void OnClosed(EventArgs e)
        {
            // Releases the form and clears the static reference, so the next Constructor() call
            // builds a new form instead of returning this closed one.
            if (_showReturnSaleDocsFormInstance != null)
                _showReturnSaleDocsFormInstance.Dispose(true);

            _showReturnSaleDocsFormInstance = null;
            base.OnClosed(e);
        }
        #endregion

        private void nebCustomersCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter looks up the customer by the typed numeric code. If one is found, the list
                // box is filled and balances are loaded as if it had been picked from the list; if
                // not, the name and balance fields are cleared.
                Guid id = Classes.CS.CSClass.GetCustomerID((long)this.nebCustomersCode.Value);
                if (id != Guid.Empty)
                {
                    this.txtCustomers.ItemType = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Customers;
                    this.txtCustomers.SelectedID = id;
                    this.txtCustomers.Text = Classes.CS.CSClass.GetCSName(id);
                    txtCustomers_ItemSelected(id, this.nebCustomersCode.Text);
                }
                else
                {
                    this.txtCustomers.Text = string.Empty;
                    this.nebReminderSupplierAccount.Value = this.nebReminderAccountWithCheque.Value = 0;
                    this.lblReminderStateWithCheque.Text = this.lblSupplierState.Text = "---";
                }
            }
        }


        /// <summary>
        /// وقتی که تأمین کننده/مشتری انتخاب میشه برای اولین بار این تابعه اجرا میشه
        /// </summary>
        private void txtCustomers_ItemSelected(Guid id, string code)
        {
            if (id != Guid.Empty)
            {
                //چک کردن مانده حساب تامین کننده/مشتری
                long reminderAccount = 0; string reminderSate = string.Empty;
                // The account balance is shown as an absolute value, and the sign is expressed by
                // the state label it fills in.
                Classes.Moein.MoeinClass.GetReminderAccount(DBTables.CS,
                    id, ref reminderAccount, ref reminderSate);
                this.nebReminderSupplierAccount.Text = Math.Abs(reminderAccount).ToString();
                this.lblSupplierState.Text = reminderSate;
                long CheckeAmount = Classes.CS.CSClass.Get_GetChequeAmount(id);
                // A negative balance is counted as 0 before the cheque amount is added. For
                // example, a balance of -500 with 300 in cheques gives 0 + 300 = 300 (Debtor),
                // while 200 with 100 in cheques gives 300.
                if (reminderAccount < 0) reminderAccount = 0;
                long reminderAccountInidcludeCheque = reminderAccount + CheckeAmount;
                this.nebReminderAccountWithCheque.Text = Math.Abs(reminderAccountInidcludeCheque).ToString();
                if (reminderAccountInidcludeCheque < 0) this.lblReminderStateWithCheque.Text = MyStrings.Default.Creditor;
                if (reminderAccountInidcludeCheque == 0) this.lblReminderStateWithCheque.Text = MyStrings.Default.Settle;
                if (reminderAccountInidcludeCheque > 0) this.lblReminderStateWithCheque.Text = MyStrings.Default.Debtor;
            }
            // The code box is updated even when id is Guid.Empty.
            this.nebCustomersCode.Text = code;
        }
        private void txtCustomers_TextChange()
        {
            // Clearing the customer name resets the code, both balances and both state labels, so
            // no stale customer data stays on screen.
            if (this.txtCustomers.Text.Trim() == string.Empty)
            {
                this.nebCustomersCode.Value = 0;
                this.nebReminderSupplierAccount.Value = this.nebReminderAccountWithCheque.Value = 0;
                this.lblReminderStateWithCheque.Text = this.lblSupplierState.Text = "---";
            }
        }
    }
}
