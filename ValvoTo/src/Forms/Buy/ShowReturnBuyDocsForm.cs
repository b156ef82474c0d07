/*
 * Searches buy-return documents, either by document number or by good and date range, and shows
 * them in a hierarchical grid where the user can delete, print or open related documents for a
 * selected document. A static instance makes the window a singleton: Constructor creates it or
 * brings it forward, and OnClosed clears it. The filter check boxes are kept mutually exclusive by
 * their CheckedChanged handlers. btnSearch_Click turns their state into a filter string for
 * BuyReturnHeaderClass.GetDocWithDetails. HeaderID maps the grid's current row to the return and
 * buy header IDs used by delete, print and link clicks.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using ValvoTo.Forms.Global;
using Janus.Windows.GridEX;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Moein;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Sale;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Buy
{
    public partial class ShowReturnBuyDocsForm : ForInheritForm
    {
        //////////////////////////////////////////////////////////////////////////
        #region singleton
        private static ShowReturnBuyDocsForm _showReturnBuyDocsFormInstance;
        #endregion
        //////////////////////////////////////////////////////////////////////////
        #region order confrim fields

        private Guid _goodID;

        #endregion
        //////////////////////////////////////////////////////////////////////////
        #region constructor
        public ShowReturnBuyDocsForm()
        {
            InitializeComponent();
            // The link handler is attached to the inner MainGridEX of the extended grid here, not
            // in InitializeComponent.
            extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
        }


        /// <summary>
        /// Callers get the form through this method instead of new, so only one window exists at a
        /// time. A second call does not build a new form; it activates the open one and returns it.
        /// </summary>
        public static ShowReturnBuyDocsForm Constructor()
        {
            if (_showReturnBuyDocsFormInstance == null)
            {
                _showReturnBuyDocsFormInstance = new ShowReturnBuyDocsForm();
            }
            else
            {
                _showReturnBuyDocsFormInstance.Activate();
            }
            return _showReturnBuyDocsFormInstance;
        }


        #endregion
        //////////////////////////////////////////////////////////////////////////
        #region Event handling
        private void ShowReturnBuyDocs_Load(object sender, EventArgs e)
        {
            // Both ends of the range are set to now, so the default date search covers today. The
            // search widens from 00:00:00 to 23:59:59.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Guid returnHeaderID = Guid.Empty;
            Guid buyHeaderID = Guid.Empty;
            // Nothing happens unless the current grid row resolves to a return header ID. The buy
            // header ID is not used for deletion.
            if (HeaderID(ref returnHeaderID, ref buyHeaderID))
            {
                if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("سند مرجوعی"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (BuyReturnHeaderClass.Delete(returnHeaderID).WorkProperly)
                    {
                        // The search is re-run with the current filter so the deleted document
                        // leaves the grid. This happens only after Delete reports WorkProperly.
                        btnSearch.PerformClick();
                        MyMessageBox.Show("عملیات حذف با موفقیت انجام شد", "حذف", MyMessageBoxIcon.Information);
                    }
                }
            }
        }
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            // Clearing the selection (a null good) resets the ID to Guid.Empty. The search then
            // skips the good filter even if chkGood is checked.
            _goodID = Guid.Empty;
            if (good != null)
            {
                _goodID = good.GoodID;
            }
        }
        private void AllCHK_CheckedChanged(object sender, EventArgs e)
        {
            MyCheckedBoxUserControl chk = sender as MyCheckedBoxUserControl;
            if (chk != null)
            {
                // Checking date or good mode unchecks chkDocNumber. That fires
                // chkDocNumber_CheckedChanged, which disables the number box.
                if (chk.Checked)
                {
                    chkDocNumber.Checked = false;
                }
                // The switch matches the designer-assigned Name strings of the two check boxes
                // that share this handler. Renaming a control silently stops its input from being
                // enabled or disabled.
                switch (chk.Name)
                {
                    case "chkDate":
                        pccFrom.Enabled = pccTo.Enabled = chk.Checked;
                        break;
                    case "chkGood":
                        goodTextBoxUserControl1.Enabled = chk.Checked;
                        break;
                }
            }
        }
        private void chkDocNumber_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDocNumber.Checked)
            {
                // Document-number mode excludes the other filters. Unchecking them re-enters
                // AllCHK_CheckedChanged, which disables the date pickers and the good box.
                chkDate.Checked = chkGood.Checked = false;
            }
            nebDocNumber.Enabled = chkDocNumber.Checked;
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataSet dsDocs = null;
            string Filter = string.Empty;
            // flag is true only when the filter names the detail table's GoodID column, and it is
            // passed to GetDocWithDetails with the filter.
            bool flag = false;
            if (chkDocNumber.Checked)
            {
                // A document-number search ignores good and date. The number is compared as a
                // quoted string, for example BuyReturnDocNumber = '15'.
                Filter = "tblBuyReturnHeaderDocs." + BuyReturnHeaderClass.Fields.BuyReturnDocNumber.ToString() + " = '" + nebDocNumber.Value.ToString() + "'";
            }
            else
            {
                if (chkGood.Checked)
                {
                    if (_goodID != Guid.Empty)
                    {
                        Filter = "tblBuyReturnDetailDocs.GoodID = '" + _goodID.ToString() + "'";
                        flag = true;
                    }
                }
                if (chkDate.Checked)
                {
                    // The date clause always starts with " AND", even when no good clause came
                    // before it. The prefix is stripped further down.
                    Filter = Filter
                        + " AND tblBuyReturnHeaderDocs." + BuyReturnHeaderClass.Fields.Date.ToString() + " BETWEEN '" + pccFrom.CurrentDate.ToString("yyyy/MM/dd 00:00:00") + "' AND '" + pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ";
                }
            }
            // If no filter was built (number unchecked, no good chosen, date unchecked), no query
            // runs and the grid keeps its previous results.
            if (Filter != string.Empty)
            {
                // Example with only chkDate checked: Filter is " AND tblBuyReturnHeaderDocs.Date
                // BETWEEN '...' AND '...' ". Dropping its first four characters leaves a clause
                // with no leading AND. With a good also chosen, the good clause comes first, so
                // the AND correctly joins both clauses.
                if (Filter.StartsWith(" AND"))
                {
                    Filter = Filter.Substring(4, Filter.Length - 4);
                }
                dsDocs = BuyReturnHeaderClass.GetDocWithDetails(Filter, flag);
                // SetGrid also receives lblNotPermissionForUsers. That hidden label shares the
                // grid's panel.
                BuyReturnHeaderClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, dsDocs, true, true);
            }
        }
        private void nebDocNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter in the number box runs the same search as the button.
                btnSearch.PerformClick();
            }
        }
        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            Guid returnHeaderID = Guid.Empty;
            Guid buyHeaderID = Guid.Empty;
            if (HeaderID(ref returnHeaderID, ref buyHeaderID))
            {

                // The ShowBuyDoc link opens the related-documents form for the buy document this
                // return belongs to. It passes buyHeaderID, which stays Guid.Empty if the row had
                // no Guid in that cell.
                if (e.Column.Key == BuyReturnHeaderClass.Fields.ShowBuyDoc.ToString())
                {
                    System.Collections.ArrayList arrayTbl = new System.Collections.ArrayList();
                    ValvoTo.Forms.Moein.TBL tblAcc = new ValvoTo.Forms.Moein.TBL(buyHeaderID, MoeinShowDetailsForm.ConFields.BuyDocID);
                    arrayTbl.Add(tblAcc);
                    ValvoTo.Forms.Moein.MoeinShowRelationDocsForm ms = new ValvoTo.Forms.Moein.MoeinShowRelationDocsForm(arrayTbl);
                    ms.ShowDialog();
                    ms.Dispose();
                }

                if (e.Column.Key == BuyReturnHeaderClass.Fields.ShowCheque.ToString())
                {
                    DataTable dtCheques = BuyReturnHeaderClass.GetCheques(returnHeaderID);
                    // The related-documents form opens only when the return has at least one
                    // cheque row.
                    if (dtCheques != null && dtCheques.Rows.Count > 0)
                    {
                        System.Collections.ArrayList arrayTbl = new System.Collections.ArrayList();
                        for (int i = 0; i < dtCheques.Rows.Count; i++)
                        {
                            Guid ChequeID = Guid.Empty;
                            // A row's cheque ID is used only when the cell is a Guid and not
                            // Guid.Empty. Rows with DBNull or other values are skipped, so the
                            // list passed on can hold fewer entries than there are rows.
                            if (dtCheques.Rows[i][BuyReturnHeaderClass.ConChequeAndBuyReturnDocFields.GetChequeID.ToString()] != null)
                            {
                                if (dtCheques.Rows[i][BuyReturnHeaderClass.ConChequeAndBuyReturnDocFields.GetChequeID.ToString()] is Guid)
                                {
                                    if ((Guid)dtCheques.Rows[i][BuyReturnHeaderClass.ConChequeAndBuyReturnDocFields.GetChequeID.ToString()] != Guid.Empty)
                                    {
                                        ChequeID = (Guid)dtCheques.Rows[i][BuyReturnHeaderClass.ConChequeAndBuyReturnDocFields.GetChequeID.ToString()];
                                    }
                                }
                            }
                            if (ChequeID != Guid.Empty)
                            {
                                ValvoTo.Forms.Moein.TBL tblAcc = new ValvoTo.Forms.Moein.TBL(ChequeID, MoeinShowDetailsForm.ConFields.GetChequeDocID);
                                arrayTbl.Add(tblAcc);
                            }
                        }
                        ValvoTo.Forms.Moein.MoeinShowRelationDocsForm ms = new ValvoTo.Forms.Moein.MoeinShowRelationDocsForm(arrayTbl);
                        ms.ShowDialog();
                        ms.Dispose();
                    }
                }
            }
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                // Only record rows open the good editor. Group or other row types are ignored.
                if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == RowType.Record)
                {
                    // Only grid levels with a GoodID column, the detail rows, open the good
                    // editor. Any exception, such as a DBNull value failing the Guid cast, is
                    // swallowed and nothing opens.
                    if (extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                    {
                        Good g = Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value);
                        Engin.UpdateGoodForm ugf = new Engin.UpdateGoodForm(g, false);
                        ugf.ShowDialog();
                        ugf.Dispose();
                    }
                }
            }
            catch
            { }
        }
        private void ShowReturnBuyDocsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is gated by the toolbar. When it does not yet allow exit, its exit event is
            // raised with the close reason, and the close is cancelled unless AllowExit has since
            // become true.
            if (!toolbar1.AllowExit)
            {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }
            e.Cancel = !toolbar1.AllowExit;
        }
        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
            Guid returnHeaderID = Guid.Empty;
            Guid buyHeaderID = Guid.Empty;
            if (HeaderID(ref returnHeaderID, ref buyHeaderID))
            {
                // The print data is re-fetched by return header ID, not taken from the grid.
                // Tables[0] holds the header, Tables[1] the detail rows passed to the invoice.
                DataSet dsDocs = BuyReturnHeaderClass.GetDocWithDetails(BuyReturnHeaderClass.Fields.BuyReturnHID.ToString() + " = '" + returnHeaderID.ToString() + "'", false);
                if (dsDocs != null && dsDocs.Tables.Count > 1)
                {
                    string DocNumber = dsDocs.Tables[0].Rows[0][BuyReturnHeaderClass.Fields.BuyReturnDocNumber.ToString()].ToString();

                    string Description = dsDocs.Tables[0].Rows[0][BuyReturnHeaderClass.Fields.Description.ToString()].ToString();
                    Guid CustomerSupplierID = Guid.Empty;
                    if (dsDocs.Tables[0].Rows[0][BuyReturnHeaderClass.Fields.CSID.ToString()] is Guid)
                        CustomerSupplierID = (Guid)dsDocs.Tables[0].Rows[0][BuyReturnHeaderClass.Fields.CSID.ToString()];

                    long TotlaPrise;
                    // Each amount is parsed from the cell's text with TryParse. An empty or
                    // non-numeric cell leaves the value at 0 instead of throwing.
                    long.TryParse(dsDocs.Tables[0].Rows[0][BuyReturnHeaderClass.Fields.TotalAmount.ToString()].ToString(), out TotlaPrise);

                    long ReturnToPetty;
                    long.TryParse(dsDocs.Tables[0].Rows[0][BuyReturnHeaderClass.Fields.ReturnAmountToCash.ToString()].ToString(), out ReturnToPetty);

                    long ReturnToBranchBuy;
                    long.TryParse(dsDocs.Tables[0].Rows[0][BuyReturnHeaderClass.Fields.ReturnAmountToBranch.ToString()].ToString(), out ReturnToBranchBuy);

                    long ReturnToCheque;
                    long.TryParse(dsDocs.Tables[0].Rows[0][BuyReturnHeaderClass.Fields.ReturnByCheque.ToString()].ToString(), out ReturnToCheque);

                    long ReturnToCridet;
                    long.TryParse(dsDocs.Tables[0].Rows[0][BuyReturnHeaderClass.Fields.ReturnByCredit.ToString()].ToString(), out ReturnToCridet);

                    // Payable is the sum of the four return channels. For example, 100 cash, 200
                    // branch, 0 cheque and 50 credit give 350.
                    long Payable = ReturnToPetty + ReturnToBranchBuy + ReturnToCheque + ReturnToCridet;
                    DateTime Date;
                    DateTime.TryParse(dsDocs.Tables[0].Rows[0][BuyReturnHeaderClass.Fields.Date.ToString()].ToString(), out Date);


                    ReturnSaleOrBuyInvoicePrintClass BuyReturnInvoicePrint = new ReturnSaleOrBuyInvoicePrintClass();
                    // The total amount is passed for both price arguments, and the document type
                    // is Buy.
                    BuyReturnInvoicePrint.ReturnSalesOrBuyPrint(new ReturnSaleOrBuyInvoicePrintFieldsClass(dsDocs.Tables[1], DocNumber, CustomerSupplierID, TotlaPrise, TotlaPrise, Description, Payable, Date), ReturnSaleOrBuyInvoicePrintClass.ReturnDocType.Buy);
                    // The toolbar is switched to Print and straight back to None, so it ends in
                    // its idle mode.
                    toolbar1.Mode = ToolbarMode.Print;
                    toolbar1.Mode = ToolbarMode.None;
                }
            }
        }
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
        }
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Returns true only when a return header ID was found. buyHeaderID is filled only if its
        /// cell also holds a Guid, otherwise it keeps the caller's value.
        /// </summary>
        private bool HeaderID(ref Guid returnHeaderID, ref Guid buyHeaderID)
        {
            try
            {
                GridEXRow selectedRow = null;
                if (extendedGridEXView1.CurrentRow == null || extendedGridEXView1.CurrentRow.RowType != RowType.Record)
                {
                    return false;
                }
                if (extendedGridEXView1.CurrentRow != null)
                {
                    // When the current row's table has exactly one child table, the current row is
                    // used as is. Otherwise the loop climbs parents and stops at the first record
                    // row, or at the root.
                    if (extendedGridEXView1.CurrentRow.Table.ChildTables.Count == 1)
                    {
                        selectedRow = extendedGridEXView1.CurrentRow;
                    }
                    else
                    {
                        selectedRow = extendedGridEXView1.CurrentRow;
                        while (selectedRow.Parent != null)
                        {
                            selectedRow = selectedRow.Parent;
                            if (selectedRow.RowType == RowType.Record)
                            {
                                break;
                            }
                        }
                    }
                }
                if (selectedRow != null)
                {
                    // The chosen row must have a BuyReturnHID column with a Guid value. Otherwise
                    // the result is false and returnHeaderID is left unchanged.
                    if (selectedRow.Table.Columns[BuyReturnHeaderClass.Fields.BuyReturnHID.ToString()] != null)
                    {
                        if (selectedRow.Cells[BuyReturnHeaderClass.Fields.BuyReturnHID.ToString()].Value != null)
                        {
                            if (selectedRow.Cells[BuyReturnHeaderClass.Fields.BuyReturnHID.ToString()].Value is Guid)
                            {
                                returnHeaderID = (Guid)selectedRow.Cells[BuyReturnHeaderClass.Fields.BuyReturnHID.ToString()].Value;
                                if (selectedRow.Cells[BuyReturnHeaderClass.Fields.BuyHeaderID.ToString()].Value is Guid)
                                {
                                    buyHeaderID = (Guid)selectedRow.Cells[BuyReturnHeaderClass.Fields.BuyHeaderID.ToString()].Value;
                                }
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception exp)
            {
                // Exceptions during row lookup are logged and reported as "no selection" by
                // returning false.
                LogExceptions.LogThis("ShowBuy", "HeaderID", exp, false);
                return false;
            }
        }
        #endregion
        //////////////////////////////////////////////////////////////////////////
        #region Dispose
        protected override void OnClosed(EventArgs e)
        {
            // Set the singleton reference to null

            if (_showReturnBuyDocsFormInstance != null)
            {
                // After the form closes, the static reference is dropped, so the next Constructor
                // call builds a fresh form instead of activating a closed one.
                _showReturnBuyDocsFormInstance.Dispose(true);
            }
            _showReturnBuyDocsFormInstance = null;
            base.OnClosed(e);
        }
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the designer's components container; base.Dispose
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        //////////////////////////////////////////////////////////////////////////
        #region InitializeComponent

        private System.ComponentModel.IContainer components;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSearch;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        /// <summary>
        /// This label starts hidden and fills the same panel as the grid. It is handed to SetGrid
        /// on each search.
        /// </summary>
        private Label lblNotPermissionForUsers;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDocNumber;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebDocNumber;
        private Label label3;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private Panel panel1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDate;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private Label label2;
        private Label label1;
        private Panel panel2;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGood;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnDelete;

        /// <summary>
        /// Designer-built layout. The initial state matches date-only mode: chkDate checked, with
        /// the number box and good box disabled. chkGood and chkDate share AllCHK_CheckedChanged,
        /// and the toolbar starts with AllowExit false, which FormClosing relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowReturnBuyDocsForm));
            this.btnSearch = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.chkDocNumber = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nebDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDelete = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.chkGood = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearch.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnSearch.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnSearch.ImageSize = new System.Drawing.Size(22, 12);
            this.btnSearch.Location = new System.Drawing.Point(117, 156);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(99, 30);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "نمایش";
            this.btnSearch.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(228)), ((System.Byte)(242)));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = false;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = false;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = false;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(763, 37);
            this.toolbar1.TabIndex = 282;
            this.toolbar1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(763, 161);
            this.lblNotPermissionForUsers.TabIndex = 280;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن آگهی ها را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // chkDocNumber
            // 
            this.chkDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDocNumber.AutoSize = true;
            this.chkDocNumber.Location = new System.Drawing.Point(70, 120);
            this.chkDocNumber.Name = "chkDocNumber";
            this.chkDocNumber.Property = null;
            this.chkDocNumber.Size = new System.Drawing.Size(163, 17);
            this.chkDocNumber.TabIndex = 15;
            this.chkDocNumber.Text = "شماره سند در نظر گرفته شود";
            this.chkDocNumber.UseVisualStyleBackColor = true;
            this.chkDocNumber.CheckedChanged += new System.EventHandler(this.chkDocNumber_CheckedChanged);
            // 
            // nebDocNumber
            // 
            this.nebDocNumber.AllowDot = false;
            this.nebDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebDocNumber.Enabled = false;
            this.nebDocNumber.IsForce = false;
            this.nebDocNumber.IsNumber = true;
            this.nebDocNumber.IsPhone = false;
            this.nebDocNumber.Location = new System.Drawing.Point(506, 116);
            this.nebDocNumber.MaxLength = 30;
            this.nebDocNumber.Name = "nebDocNumber";
            this.nebDocNumber.Property = null;
            this.nebDocNumber.RaiseEvent = true;
            this.nebDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebDocNumber.Size = new System.Drawing.Size(183, 21);
            this.nebDocNumber.TabIndex = 12;
            this.nebDocNumber.Text = "0";
            this.nebDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebDocNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebDocNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebDocNumber_KeyDown);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(693, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 272;
            this.label3.Text = "شماره سند:";
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.VisibleGroup;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 0);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(763, 161);
            this.extendedGridEXView1.TabIndex = 279;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.goodTextBoxUserControl1);
            this.panel1.Controls.Add(this.chkGood);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.chkDocNumber);
            this.panel1.Controls.Add(this.nebDocNumber);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.chkDate);
            this.panel1.Controls.Add(this.pccTo);
            this.panel1.Controls.Add(this.pccFrom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(763, 192);
            this.panel1.TabIndex = 283;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnDelete.ImageSize = new System.Drawing.Size(22, 22);
            this.btnDelete.Location = new System.Drawing.Point(12, 156);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 30);
            this.btnDelete.TabIndex = 279;
            this.btnDelete.Text = "حذف";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Enabled = false;
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(239, 48);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(512, 56);
            this.goodTextBoxUserControl1.TabIndex = 278;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // chkGood
            // 
            this.chkGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGood.AutoSize = true;
            this.chkGood.Location = new System.Drawing.Point(109, 68);
            this.chkGood.Name = "chkGood";
            this.chkGood.Property = null;
            this.chkGood.Size = new System.Drawing.Size(124, 17);
            this.chkGood.TabIndex = 275;
            this.chkGood.Text = "کالا در نظر گرفته شود";
            this.chkGood.UseVisualStyleBackColor = true;
            this.chkGood.CheckedChanged += new System.EventHandler(this.AllCHK_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Checked = true;
            this.chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDate.Location = new System.Drawing.Point(103, 15);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 4;
            this.chkDate.Text = "تاریخ در نظر گرفته شود";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.AllCHK_CheckedChanged);
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 13, 13, 41, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(239, 12);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 3;
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 13, 13, 41, 0);
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(506, 12);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(426, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "تا تاریخ:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(693, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "از تاریخ:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.extendedGridEXView1);
            this.panel2.Controls.Add(this.lblNotPermissionForUsers);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 229);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(763, 161);
            this.panel2.TabIndex = 284;
            // 
            // ShowReturnBuyDocsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 390);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "ShowReturnBuyDocsForm";
            this.Text = "نمایش اسناد مرجوعی خرید";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowReturnBuyDocsForm_FormClosing);
            this.Load += new System.EventHandler(this.ShowReturnBuyDocs_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
