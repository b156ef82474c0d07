/*
 * Builds a purchase-return document from an existing purchase invoice. The invoice and its lines
 * are shown in grxBuyDoc; the user picks a line, enters how many units come back and from which
 * warehouses, and each choice becomes a row in the in-memory _dtReturnGoods queue shown in
 * grxBuyReturnGoods. Picking a line by click, selection change or the good search box runs
 * AfterSelectRow, which fills the earlier-returned count, the warehouse stock grid and the
 * prorated amount. btnAddGood checks the input through AllowAdd before queueing, while
 * btnReturnAll queues every line at once. GetSelectedRow also records _buyHeaderID and
 * _supplierID, which Save needs when it asks for the payment split and writes the return, ledger,
 * cash, order and cheque records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;
using System.Threading;
using ValvoTo.Forms.Help;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;

namespace ValvoTo.Forms.Buy
{
    public partial class BuyReturnDocForm : ForInheritForm
    {
        #region Variable
        /// <summary>
        /// The single shared form handed out by Constructor(); OnClosed resets it to null so the
        /// next call builds a new form.
        /// </summary>
        private static BuyReturnDocForm _buyReturnDocFormInstance;
        /// <summary>
        /// While false, MainGridEX_SelectionChanged and AfterSelectRow return at once. It is
        /// cleared while the grid is rebound or moved by code, so the user-selection logic does not
        /// run against a half-loaded grid.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// The queue of return rows, one per invoice line and warehouse pair. CreateDTReturnGoods
        /// builds it, btnAddGood and btnReturnAll fill it, and Save passes it to both inserts.
        /// </summary>
        private DataTable _dtReturnGoods;
        /// <summary>
        /// The invoice DataSet last bound by RefreshGridExDoc. Table 0 holds the header row and
        /// table 1 the detail lines; btnReturnAll and AllowAdd check that there are at least two
        /// tables before using it.
        /// </summary>
        private DataSet _ds = null;
        /// <summary>
        /// The purchase header the return belongs to. GetSelectedRow and btnReturnAll set it,
        /// ClearControl resets it, and Save refuses to run while it is Guid.Empty.
        /// </summary>
        private Guid _buyHeaderID = Guid.Empty;
        /// <summary>
        /// The supplier of the current invoice. It is set next to _buyHeaderID, and Save replaces
        /// an empty value with the unknown-supplier ID.
        /// </summary>
        private Guid _supplierID = Guid.Empty;
        /// <summary>
        /// Print data built by Save just before the print thread starts; DoPrint reads it on that
        /// thread.
        /// </summary>
        private Classes.Sale.ReturnSaleOrBuyInvoicePrintFieldsClass _returnSaleInvoicePrintFields;
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Opens the form already showing the invoice with the given ID.
        /// </summary>
        public BuyReturnDocForm(Guid docID)
        {
            // Controls must exist before RefreshGridExDoc can bind the grid.
            this.InitializeComponent();
            // _dtReturnGoods is still null at this point, so RefreshGridExDoc rebinds without
            // asking to save.
            this.RefreshGridExDoc(ValvoTo.Classes.Buy.BuyHeaderDocClass.GetDocWithDetails(docID));

            // The selection handlers are attached only after the first bind, so that bind does not
            // trigger AfterSelectRow.
            this.grxBuyDoc.MainGridEX.SelectionChanged += new EventHandler(MainGridEX_SelectionChanged);
            this.grxBuyDoc.MainGridEX.MouseClick += new MouseEventHandler(MainGridEX_MouseClick);
        }

        public BuyReturnDocForm()
        {
            // Opens an empty form; the user loads an invoice by number or by search.
            this.InitializeComponent();
            this.grxBuyDoc.MainGridEX.SelectionChanged += new EventHandler(MainGridEX_SelectionChanged);
            this.grxBuyDoc.MainGridEX.MouseClick += new MouseEventHandler(MainGridEX_MouseClick);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Only the shared instance clears the static field; a form created with the docID
            // constructor is never stored there.
            if (_buyReturnDocFormInstance == this)
            {
                _buyReturnDocFormInstance.Dispose(true);
                _buyReturnDocFormInstance = null;
            }

            if (this._dtReturnGoods != null)
                this._dtReturnGoods.Dispose();
            base.OnClosed(e);
        }

        /// <summary>
        /// Returns the one open instance and brings it forward, or creates a new one if none is
        /// open. The caller still has to show it.
        /// </summary>
        public static BuyReturnDocForm Constructor()
        {
            if (_buyReturnDocFormInstance == null)
                _buyReturnDocFormInstance = new BuyReturnDocForm();
            else
                _buyReturnDocFormInstance.Activate();

            return _buyReturnDocFormInstance;
        }

        #endregion

        #region Event Handler

        private void BuyReturnDocForm_Load(object sender, EventArgs e)
        {
            // Creates the empty return queue before any row can be added.
            this.CreateDTReturnGoods();
        }

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Reloads the invoice by the number in nebDocNumber. The number is read as the
            // automatic sequence number when rdoAutoDocNumber is checked, and as the manual number
            // otherwise.
            this.RefreshGridExDoc(ValvoTo.Classes.Buy.BuyHeaderDocClass.GetDocWithDetails((long)this.nebDocNumber.Value, this.rdoAutoDocNumber.Checked, false));
        }

        private void toolbar1_SaveAndPrintButtonClick(object obj, EventArgs e)
        {
            // true makes Save print after a successful save.
            this.Save(true);
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            this.Save(false);
        }

        private void nebDocNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the number box loads the invoice, in the same way as the refresh
            // button.
            if (e.KeyChar == (char)Keys.Return)
            {
                this.RefreshGridExDoc(ValvoTo.Classes.Buy.BuyHeaderDocClass.GetDocWithDetails((long)this.nebDocNumber.Value, this.rdoAutoDocNumber.Checked, false));
            }
        }

        private void btnSearchDoc_Click(object sender, EventArgs e)
        {
            // The dialog closes with SelectedHeaderID left as Guid.Empty when no invoice was
            // chosen.
            ShowBuyForm frm = new ShowBuyForm(false, true, false);
            frm.WindowState = FormWindowState.Maximized;
            frm.ShowDialog();

            if (frm.SelectedHeaderID != Guid.Empty)
            {
                DataSet ds = ValvoTo.Classes.Buy.BuyHeaderDocClass.GetDocWithDetails(frm.SelectedHeaderID);
                this.RefreshGridExDoc(ds);

                // The number box is updated only when both the header and detail tables came back.
                // It shows whichever number matches the numbering mode currently selected.
                if (ds != null && ds.Tables.Count > 1)
                {
                    if (this.rdoManualDocNumber.Checked)
                        this.nebDocNumber.Text = ds.Tables[0].Rows[0][ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.ManualDocNumber.ToString()].ToString();
                    else
                        this.nebDocNumber.Text = ds.Tables[0].Rows[0][ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.SequenceDocNumber.ToString()].ToString();
                }
            }

            // The dialog was opened with ShowDialog, so it has to be disposed here.
            frm.Dispose();
        }

        private void nebCurrentCount_TextChanged(object sender, EventArgs e)
        {
        }

        private void nebReturnCount_TextChanged(object sender, EventArgs e)
        {
            // A null row means no invoice detail line is current, for example a header row; the
            // amount and the clamp are then skipped.
            GridEXRow currentRow = this.GetSelectedRow();
            if (currentRow != null)
            {
                decimal count;
                decimal.TryParse(currentRow.Cells[BuyDetailDocClass.Fields.Count.ToString()].Value.ToString(), out count);

                long totalPrice;
                long.TryParse(currentRow.Cells[BuyDetailDocClass.Fields.TotalPrice.ToString()].Value.ToString(), out totalPrice);

                // The amount is prorated from the line's total price. See CalculateAmount.
                this.nebReturnAmount.Value = this.CalculateAmount(this.nebReturnCount.Value, count, totalPrice);
                // Caps the entered count at what is still returnable. Example: purchased 10 with 3
                // returned before, so an entry of 9 becomes 7.
                if (this.nebReturnCount.Value > (count - this.nebBeforReturn.Value))
                    this.nebReturnCount.Value = (count - this.nebBeforReturn.Value);
            }

            try
            {
                // A nonzero count is copied into the warehouse grid as a default split, and a zero
                // count clears every warehouse's StoreCount.
                if (this.nebReturnCount.Value != 0)
                {
                    if (this.grxStoreCount.RootTable != null)
                    {
                        // With one warehouse row, the whole count goes to it. With several, only
                        // the row whose StoreID matches the sale warehouse gets it.
                        if (this.grxStoreCount.RowCount == 1)
                        {
                            this.grxStoreCount.GetRow(0).BeginEdit();
                            this.grxStoreCount.GetRow(0).Cells["StoreCount"].Value = this.nebReturnCount.Value;
                            this.grxStoreCount.GetRow(0).EndEdit();
                        }
                        else
                        {
                            foreach (GridEXRow row in this.grxStoreCount.GetRows())
                            {
                                if ((Guid)row.Cells["StoreID"].Value == BaseObjects.SaleStoreID)
                                {
                                    row.BeginEdit();
                                    row.Cells["StoreCount"].Value = this.nebReturnCount.Value;
                                    row.EndEdit();
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (GridEXRow row in this.grxStoreCount.GetRows())
                    {
                        row.BeginEdit();
                        row.Cells["StoreCount"].Value = 0;
                        row.EndEdit();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// A click runs the selection logic again even when the selection itself did not change.
        /// </summary>
        private void MainGridEX_MouseClick(object sender, MouseEventArgs e)
        {
            this.AfterSelectRow();
        }

        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            // Skips selection changes made by code while _bRaiseEvent is false, such as the MoveTo
            // in goodTextBox_GoodSelected.
            if (!_bRaiseEvent)
                return;

            this.AfterSelectRow();
        }

        private void btnAddGood_Click(object sender, EventArgs e)
        {
            try
            {
                // AllowAdd checks the entered count against the purchased count, the stock in each
                // warehouse and the warehouse split. It shows its own warnings.
                if (this.AllowAdd())
                {
                    GridEXRow selectedRow = this.GetSelectedRow();
                    if (selectedRow != null)
                    {
                        // Adds one queue row per warehouse row that has a positive StoreCount. For
                        // example, a split of 3 and 2 across two warehouses gives two rows for the
                        // same invoice line.
                        for (int i = 0; i < this.grxStoreCount.RowCount; i++)
                        {
                            GridEXRow storeRow = this.grxStoreCount.GetRow(i);

                            decimal storeCount;
                            decimal.TryParse(storeRow.Cells[BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].Value.ToString(), out storeCount);

                            if (storeCount > 0)
                            {
                                decimal mainCount;
                                // The purchased count of the line is the denominator when
                                // prorating that line's total price over the returned units.
                                decimal.TryParse(selectedRow.Cells[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.Count.ToString()].Value.ToString(), out mainCount);

                                long rowTotalPrice;
                                long.TryParse(selectedRow.Cells[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.TotalPrice.ToString()].Value.ToString(), out rowTotalPrice);

                                this.AddReturnRow
                                    ((Guid)selectedRow.Cells[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.GoodID.ToString()].Value,
                                    (Guid)selectedRow.Cells[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.DetailID.ToString()].Value,
                                    (Guid)storeRow.Cells[StoreClass.Fields.StoreID.ToString()].Value,
                                    this.CalculateAmount(storeCount, mainCount, rowTotalPrice),
                                    storeCount,
                                    storeRow.Cells[StoreClass.Fields.StoreName.ToString()].Value.ToString(),
                                    selectedRow.Cells[Classes.Goods.Good.Fields.GoodName.ToString()].Value.ToString());
                            }
                        }

                        // Resets the entry box once the input has been queued.
                        this.nebReturnCount.Value = 0;
                        // Rebinding shows the queue's new rows, and it must come before
                        // SetFormatOfCountColumn, which reads the grid's root table columns.
                        this.grxBuyReturnGoods.DataSource = this._dtReturnGoods;

                        this.SetFormatOfCountColumn();
                    }
                    // Recomputes the total and switches the toolbar mode according to whether the
                    // queue has rows.
                    this.CalCulateTotalAmount();
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("BuyReturnDocForm", "btnAddGood", exc, true);
            }
        }

        private void btnRemoveGood_Click(object sender, EventArgs e)
        {
            if (this.grxBuyReturnGoods.RootTable != null && this.grxBuyReturnGoods.CurrentRow != null)
            {
                // Rows are removed by good, not by queue row: every queued row with the current
                // row's GoodID goes, including rows for other warehouses or other lines of the
                // same good.
                string goodID = this.grxBuyReturnGoods.CurrentRow.Cells[BuyReturnHeaderClass.DetailDataTableFields.GoodID.ToString()].Value.ToString();

                if (this._dtReturnGoods != null)
                {
                    // Select returns a separate array, so removing its rows from the table inside
                    // the loop does not upset the iteration.
                    DataRow[] rows = this._dtReturnGoods.Select("GoodID = '" + goodID + "'");

                    for (int i = 0; i < rows.Length; i++)
                        this._dtReturnGoods.Rows.Remove(rows[i]);

                    this.CalCulateTotalAmount();
                }
            }
        }

        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // The help form is shown without a dialog and is not disposed here.
            BuyReturnHelpForm frm = new BuyReturnHelpForm();
            frm.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            this.Close();
        }

        private void grxBuyDoc_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            try
            {
                // A double-click on the "Returned" column queues the whole purchased count of that
                // line. A double-click anywhere else on a line that has a GoodID opens the good
                // editor.
                if (this.grxBuyDoc.MainGridEX.CurrentColumn.Key == "Returned")
                {
                    if (this.grxBuyDoc.CurrentRow != null && this.grxBuyDoc.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
                    {
                        // Takes the line's full Count. nebReturnCount_TextChanged then caps it at
                        // the count not yet returned.
                        this.nebReturnCount.Text = this.grxBuyDoc.CurrentRow.Cells[ValvoTo.Classes.Sale.SaleDetailDocClass.Fields.Count.ToString()].Value.ToString();

                        try
                        {
                            if (this.grxStoreCount.RootTable != null)
                            {
                                // Puts the count on the first warehouse row, so a one-click return
                                // draws from the first warehouse listed.
                                this.grxStoreCount.GetRow(0).BeginEdit();
                                this.grxStoreCount.GetRow(0).Cells["StoreCount"].Value = this.nebReturnCount.Value;
                                this.grxStoreCount.GetRow(0).EndEdit();
                            }
                        }
                        catch (Exception)
                        { }

                        // Runs the same path as the add button, including the AllowAdd checks.
                        this.btnAddGood.PerformClick();
                    }
                }
                else if (this.grxBuyDoc.CurrentRow != null && this.grxBuyDoc.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record && this.grxBuyDoc.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    // The editor opens as a modal dialog and is disposed after it closes.
                    ValvoTo.Forms.Engin.UpdateGoodForm frm = new ValvoTo.Forms.Engin.UpdateGoodForm(Good.Load((Guid)this.grxBuyDoc.CurrentRow.Cells["GoodID"].Value), false);
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            catch { }
        }

        private void btnReturnAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the header table and the detail table are needed; without them the user is
                // asked to pick an invoice first.
                if (this._ds == null || this._ds.Tables.Count < 2)
                {
                    MyMessageBox.Show("لطفا ابتدا فاکتور مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }
                this._buyHeaderID = (Guid)this._ds.Tables[0].Rows[0][ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.HeaderID.ToString()];
                this._supplierID = (Guid)this._ds.Tables[0].Rows[0][ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.SupplierID.ToString()];
                // Starts from a fresh queue, so any rows added before by hand are discarded and
                // replaced by the full invoice.
                CreateDTReturnGoods();
                // The grid is unbound while the new table fills and is bound again after the loop.
                this.grxBuyReturnGoods.DataSource = null;

                Guid selectedStoreID;
                // The invoice's own warehouse. If its text does not parse, selectedStoreID stays
                // Guid.Empty and no stock row will match it in the first pass.
                Guid.TryParse(this._ds.Tables[0].Rows[0][ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.StoreID.ToString()].ToString(), out selectedStoreID);

                // Spreads each invoice line's unreturnedCount (purchased Count minus earlier
                // returns) over the warehouses. The invoice's own warehouse is taken first, then
                // the others in the order GetStoreCount returns them. Example: unreturnedCount =
                // 10, invoice warehouse holds 4, warehouse B 3, warehouse C 5 gives rows of 4, 3
                // and 3, and the loop stops once the total reaches 10. If stock runs out first,
                // the rows sum to less than unreturnedCount.
                foreach (DataRow row in this._ds.Tables[1].Rows)
                {
                    // Both the DetailID and GoodID columns must exist in the detail table, and
                    // both values must be non-empty, before a line is queued.
                    if (row.Table.Columns[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.DetailID.ToString()] != null)
                    {
                        if (row.Table.Columns[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.GoodID.ToString()] != null)
                        {
                            Guid detailID = (Guid)row[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.DetailID.ToString()];
                            Guid goodID = (Guid)row[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.GoodID.ToString()];
                            if (detailID != Guid.Empty && goodID != Guid.Empty)
                            {
                                decimal befor = ValvoTo.Classes.Buy.BuyReturnDetailClass.GetBeforReturn(detailID);
                                // nebBeforReturn ends up showing the earlier-returned count of the
                                // last line processed.
                                this.nebBeforReturn.Value = befor;
                                decimal unreturnedCount;
                                decimal.TryParse(row[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.Count.ToString()].ToString(), out unreturnedCount);
                                // lineCount keeps the full purchased count as the divisor for the
                                // price. Example: Count 10, TotalPrice 1,000,000, returned before
                                // 2, so 8 remain. If the invoice warehouse holds 5, the row is 5
                                // units with an amount of 1,000,000 / 10 × 5 = 500,000.
                                decimal lineCount = unreturnedCount;
                                unreturnedCount = unreturnedCount - befor;

                                long totalPrice;
                                long.TryParse(row[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.TotalPrice.ToString()].ToString(), out totalPrice);
                                // Gets the current stock of the good per warehouse. The rows with
                                // StoreID, StoreName and Count columns are read below.
                                DataTable dt = ValvoTo.Classes.Goods.Good.GetStoreCount(goodID, false);
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    decimal selectedCount = 0;
                                    DataRow[] rows = dt.Select("StoreID = '" + selectedStoreID.ToString() + "'");
                                    if (rows.Length > 0)
                                    {
                                        decimal storeCount;
                                        decimal.TryParse(rows[0]["Count"].ToString(), out storeCount);

                                        // Takes the smaller of the remaining count and the stock
                                        // held there. A stock of zero or less adds nothing.
                                        if (unreturnedCount <= storeCount)
                                            selectedCount = selectedCount + unreturnedCount;
                                        else if (storeCount > 0)
                                            selectedCount = selectedCount + storeCount;

                                        if(selectedCount > 0)
                                            this.AddReturnRow(goodID, detailID, (Guid)rows[0]["StoreID"], CalculateAmount(selectedCount, lineCount, totalPrice), selectedCount, rows[0]["StoreName"].ToString(), row["GoodName"].ToString());
                                    }

                                    // This second pass runs only while part of unreturnedCount is still
                                    // unassigned. It skips the sale warehouse, so the sale
                                    // warehouse is used only when it is the invoice's own
                                    // warehouse.
                                    if (selectedCount < unreturnedCount)
                                    {
                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            if ((Guid)dt.Rows[i]["StoreID"] != Classes.Global.BaseObjects.SaleStoreID && (Guid)dt.Rows[i]["StoreID"] != selectedStoreID)
                                            {
                                                decimal storeCount;
                                                decimal.TryParse(dt.Rows[i]["Count"].ToString(), out storeCount);
                                                if (storeCount <= 0)
                                                    continue;

                                                decimal currentCount;
                                                if ((unreturnedCount - selectedCount) <= storeCount)
                                                {
                                                    currentCount = (unreturnedCount - selectedCount);
                                                    selectedCount = selectedCount + (unreturnedCount - selectedCount);
                                                }
                                                else
                                                {
                                                    currentCount = storeCount;
                                                    selectedCount = selectedCount + storeCount;
                                                }

                                                this.AddReturnRow(goodID, detailID, (Guid)dt.Rows[i]["StoreID"], CalculateAmount(currentCount, lineCount, totalPrice), currentCount, dt.Rows[i]["StoreName"].ToString(), row["GoodName"].ToString());

                                                if (selectedCount == unreturnedCount)
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Rebinding comes before SetFormatOfCountColumn, which needs the grid's columns.
                this.grxBuyReturnGoods.DataSource = this._dtReturnGoods;

                this.SetFormatOfCountColumn();

                this.CalCulateTotalAmount();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("BuyReturnDocForm", "btnReturnAll", exc, true);
            }
        }

        private void BuyReturnDocForm_Activated(object sender, EventArgs e)
        {
            // Puts the cursor in the document-number box each time the form becomes active.
            this.nebDocNumber.Focus();
        }

        private void BuyReturnDocForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Gives the toolbar's exit handling a chance to update AllowExit, then cancels the
            // close unless AllowExit is true afterwards.
            if (!this.toolbar1.AllowExit)
                this.toolbar1.RaiseExitEvent(e.CloseReason);

            e.Cancel = !this.toolbar1.AllowExit;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The designer enables the timer with a 1000 ms interval, so it expands the invoice
            // rows once, about a second after the form is created, and then stops itself.
            this.grxBuyDoc.ExpandRows();
            this.timer1.Stop();
        }

        private void goodTextBox_GoodSelected(Good good)
        {
            try
            {
                // The search works only when the invoice grid has child tables, so that detail
                // rows carrying GoodID exist.
                if (good != null && this.grxBuyDoc.MainGridEX.RootTable != null && this.grxBuyDoc.MainGridEX.RootTable.ChildTables.Count > 0)
                {
                    bool bFount = false;
                    for (int i = 0; i < this.grxBuyDoc.MainGridEX.RowCount; i++)
                    {
                        // GetRow(i) walks the rows the grid currently exposes, and only rows whose
                        // table has a GoodID column are compared.
                        GridEXRow row = this.grxBuyDoc.MainGridEX.GetRow(i);
                        if (row.Table.Columns["GoodID"] != null)
                        {
                            // GUIDs are compared as upper-case text, so letter case in the stored
                            // value does not matter.
                            if (row.Cells["GoodID"].Value.ToString().ToUpper() == good.GoodID.ToString().ToUpper())
                            {
                                bFount = true;
                                // Moving the cursor would fire SelectionChanged, so events are
                                // paused during MoveTo. They are switched back on before the
                                // explicit AfterSelectRow call, because AfterSelectRow also
                                // returns early while the flag is false.
                                this._bRaiseEvent = false;
                                this.grxBuyDoc.MainGridEX.MoveTo(row);
                                this._bRaiseEvent = true;
                                this.AfterSelectRow();
                                break;
                            }
                        }
                    }

                    if (!bFount)
                    {
                        MyMessageBox.Show("کالا در فاکتور پیدا نشد", "", MyMessageBoxIcon.Warning);
                        this.goodTextBox.Focus();
                    }
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("BuyReturnDocForm", "SelectGood", exc, true);
            }
        }

        #endregion

        #region Function

        private void CreateDTReturnGoods()
        {
            // Save passes this table to both the return header insert and the return detail
            // insert. AllowAdd filters it by BuyDetailDocID, and btnRemoveGood filters it by
            // GoodID.
            this._dtReturnGoods = new DataTable();
            this._dtReturnGoods.Columns.Add(BuyReturnHeaderClass.DetailDataTableFields.Row.ToString(), typeof(int));
            this._dtReturnGoods.Columns.Add(BuyReturnHeaderClass.DetailDataTableFields.GoodID.ToString(), typeof(Guid));
            this._dtReturnGoods.Columns.Add(BuyReturnHeaderClass.DetailDataTableFields.BuyDetailDocID.ToString(), typeof(Guid));
            this._dtReturnGoods.Columns.Add(BuyReturnHeaderClass.DetailDataTableFields.StoreID.ToString(), typeof(Guid));
            this._dtReturnGoods.Columns.Add(BuyReturnHeaderClass.DetailDataTableFields.UnitPrice.ToString(), typeof(long));
            this._dtReturnGoods.Columns.Add(BuyReturnHeaderClass.DetailDataTableFields.Count.ToString(), typeof(decimal));
            // StoreCount holds the returned quantity of the row and is the column summed by
            // AllowAdd.
            this._dtReturnGoods.Columns.Add(BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString(), typeof(double));
            this._dtReturnGoods.Columns.Add(BuyReturnHeaderClass.DetailDataTableFields.GoodName.ToString(), typeof(string));
            this._dtReturnGoods.Columns.Add(BuyReturnHeaderClass.DetailDataTableFields.StoreName.ToString(), typeof(string));
            // RowTotalPrice is the prorated amount of the row, summed by CalCulateTotalAmount into
            // the document total.
            this._dtReturnGoods.Columns.Add(BuyReturnHeaderClass.DetailDataTableFields.RowTotalPrice.ToString(), typeof(long));
        }

        private void AfterSelectRow()
        {
            // Returns early while the grid is being rebound or moved by code.
            if (!this._bRaiseEvent)
                return;

            // GetSelectedRow also updates _buyHeaderID and _supplierID from the header above the
            // row.
            GridEXRow selectedRow = GetSelectedRow();
            if (selectedRow != null)
            {
                Guid detailID = (Guid)selectedRow.Cells[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.DetailID.ToString()].Value;
                Guid goodID = (Guid)selectedRow.Cells[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.GoodID.ToString()].Value;
                if (detailID != Guid.Empty && goodID != Guid.Empty)
                {
                    // Shows how much of this invoice line earlier return documents already took
                    // back. AllowAdd and the count cap both use it.
                    this.nebBeforReturn.Value = ValvoTo.Classes.Buy.BuyReturnDetailClass.GetBeforReturn(detailID);
                    DataTable storeCount = ValvoTo.Classes.Goods.Good.GetStoreCount(goodID, false);

                    if (storeCount != null)
                    {
                        // The stock table's decimal columns are converted through the shared
                        // utility before binding.
                        ValvoTo.Classes.Global.ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref storeCount);
                        // Columns.Add with only a name creates a string column. It holds the
                        // per-warehouse split that nebReturnCount_TextChanged fills and AllowAdd
                        // sums.
                        storeCount.Columns.Add(BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString());
                    }

                    // An empty stock table unbinds the grid; AllowAdd then refuses to add because
                    // the StoreID column is missing.
                    if (storeCount != null && storeCount.Rows.Count > 0)
                        this.grxStoreCount.DataSource = storeCount;
                    else
                        this.grxStoreCount.DataSource = null;

                    decimal count;
                    decimal.TryParse(selectedRow.Cells[Classes.Buy.BuyDetailDocClass.Fields.Count.ToString()].Value.ToString(), out count);

                    long totalPrice;
                    long.TryParse(selectedRow.Cells[Classes.Buy.BuyDetailDocClass.Fields.TotalPrice.ToString()].Value.ToString(), out totalPrice);

                    // Uses whatever return count is already in the box, prorated against the newly
                    // selected line.
                    this.nebReturnAmount.Value = this.CalculateAmount(this.nebReturnCount.Value, count, totalPrice);

                    Good good = Good.Load(goodID);
                    if (good != null)
                    {
                        // The main-unit property holds a Good whose name is shown as the unit. If
                        // the property is missing, the label keeps its previous text.
                        object unit = good.Properties[Classes.Global.BaseObjects.GoodMainUnitPropertyID].ObjectValue;
                        if (unit != null)
                        {
                            this.lblMainUnit.Text = ((Good)unit).GoodName;
                        }
                    }
                }
                // Focus moves to the count box even when the IDs were empty.
                this.nebReturnCount.Focus();
            }
            else
            {
                // No detail line selected: the entry fields and the warehouse grid are reset.
                this.nebReturnAmount.Value = 0;
                this.nebReturnCount.Value = 0;
                this.lblMainUnit.Text = "---";
                this.grxStoreCount.DataSource = null;
            }
        }

        /// <summary>
        /// Appends one queue row. rowTotalAmount is the prorated amount for storeCount units, and
        /// the unit price is derived from the two.
        /// </summary>
        private void AddReturnRow(Guid goodID, Guid detailID, Guid storeID, long rowTotalAmount, decimal storeCount, string storeName, string goodName)
        {
            // Nothing is queued before CreateDTReturnGoods has run.
            if (this._dtReturnGoods == null)
                return;

            DataRow row = this._dtReturnGoods.NewRow();

            // Row numbers run on from the current count, so they follow the order of addition: 1,
            // 2, 3 and so on.
            row[BuyReturnHeaderClass.DetailDataTableFields.Row.ToString()] = this._dtReturnGoods.Rows.Count + 1;
            row[BuyReturnHeaderClass.DetailDataTableFields.GoodID.ToString()] = goodID;
            row[BuyReturnHeaderClass.DetailDataTableFields.BuyDetailDocID.ToString()] = detailID;
            row[BuyReturnHeaderClass.DetailDataTableFields.StoreID.ToString()] = storeID;

            // Unit price is total divided by count, for example 750 / 3 = 250. A zero total or
            // zero count stores 0 instead of dividing.
            if (rowTotalAmount > 0 && storeCount > 0)
                row[BuyReturnHeaderClass.DetailDataTableFields.UnitPrice.ToString()] = ((decimal)(rowTotalAmount) / storeCount);
            else
                row[BuyReturnHeaderClass.DetailDataTableFields.UnitPrice.ToString()] = 0;

            row[BuyReturnHeaderClass.DetailDataTableFields.RowTotalPrice.ToString()] = rowTotalAmount;

            row[BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()] = storeCount;
            row[BuyReturnHeaderClass.DetailDataTableFields.GoodName.ToString()] = goodName;
            row[BuyReturnHeaderClass.DetailDataTableFields.StoreName.ToString()] = storeName;

            this._dtReturnGoods.Rows.Add(row);
        }

        /// <summary>
        /// Resets the entry fields, the three grids and the header and supplier IDs. It leaves _ds,
        /// nebBeforReturn and the queue's rows to the caller.
        /// </summary>
        private void ClearControl()
        {
            this.nebReturnAmount.Value = 0;
            this.nebReturnCount.Value = 0;
            this.nebTotalAmount.Value = 0;
            this.txtDescription.Text = string.Empty;
            this.lblMainUnit.Text = "---";
            this.grxBuyReturnGoods.DataSource = null;
            this.grxBuyDoc.MainGridEX.DataSource = null;
            this.grxStoreCount.DataSource = null;
            this._supplierID = Guid.Empty;
            this._buyHeaderID = Guid.Empty;
        }

        /// <summary>
        /// Prorates a line's total price over the returned units as totalPrice / mainCount ×
        /// storeCount in decimal, then truncates to long. Example: 1000 / 3 × 2 = 666.67, giving
        /// 666. Any argument of zero or less gives 0.
        /// </summary>
        private long CalculateAmount(decimal storeCount, decimal mainCount, long totalPrice)
        {
            if (storeCount > 0 && totalPrice > 0 && mainCount > 0)
                return (long)(totalPrice / mainCount * storeCount);

            return 0;
        }

        private void CalCulateTotalAmount()
        {
            // Starts at zero, so an empty queue shows a total of 0.
            this.nebTotalAmount.Value = 0;

            if (this._dtReturnGoods != null)
            {
                long totalAmount = 0;
                for (int i = 0; i < this._dtReturnGoods.Rows.Count; i++)
                {
                    long rowTotalAmount;
                    // Values that do not parse count as 0. Example: rows of 500,000 and 300,000
                    // give 800,000.
                    long.TryParse(this._dtReturnGoods.Rows[i][BuyReturnHeaderClass.DetailDataTableFields.RowTotalPrice.ToString()].ToString(), out rowTotalAmount);
                    totalAmount = totalAmount + rowTotalAmount;
                }
                this.nebTotalAmount.Value = totalAmount;

                // Edit mode while rows are queued, None when the queue is empty. The toolbar's
                // save buttons work against this state.
                if (this._dtReturnGoods.Rows.Count > 0)
                    this.toolbar1.Mode = ToolbarMode.Edit;
                else
                    this.toolbar1.Mode = ToolbarMode.None;
            }
        }

        /// <summary>
        /// Returns the current invoice detail row, or null. As a side effect it records
        /// _buyHeaderID and _supplierID from the enclosing header row, and Save depends on these
        /// values.
        /// </summary>
        private GridEXRow GetSelectedRow()
        {
            try
            {
                GridEXRow selected = null;
                // Group, total and other non-record rows have no detail to return.
                if (this.grxBuyDoc.CurrentRow == null || this.grxBuyDoc.CurrentRow.RowType != Janus.Windows.GridEX.RowType.Record)
                    return null;

                // A row whose table has exactly one child table is treated as a header. Its IDs
                // are recorded, but selected stays null because a header is not a returnable line.
                if (this.grxBuyDoc.CurrentRow.Table.ChildTables.Count == 1)
                {
                    if (this.grxBuyDoc.CurrentRow.Table.Columns[ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.HeaderID.ToString()] != null)
                    {
                        if (this.grxBuyDoc.CurrentRow.Cells[ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.HeaderID.ToString()].Value is Guid)
                        {
                            this._buyHeaderID = (Guid)(this.grxBuyDoc.CurrentRow.Cells[ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.HeaderID.ToString()].Value);
                            if (this.grxBuyDoc.CurrentRow.Cells[ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.SupplierID.ToString()].Value is Guid)
                                this._supplierID = (Guid)(this.grxBuyDoc.CurrentRow.Cells[ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.SupplierID.ToString()].Value);
                        }
                    }
                }
                else
                {
                    selected = this.grxBuyDoc.CurrentRow;

                    // Walks up through the parents, skipping non-record rows, until it finds a
                    // record whose HeaderID holds a Guid. That header supplies the IDs.
                    while (selected.Parent != null)
                    {
                        selected = selected.Parent;
                        if (selected.RowType == Janus.Windows.GridEX.RowType.Record)
                        {
                            if (selected.Table.Columns[ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.HeaderID.ToString()] != null)
                            {
                                if (selected.Cells[ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.HeaderID.ToString()].Value is Guid)
                                {
                                    this._buyHeaderID = (Guid)(selected.Cells[ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.HeaderID.ToString()].Value);

                                    if (selected.Cells[ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.SupplierID.ToString()].Value is Guid)
                                        this._supplierID = (Guid)(selected.Cells[ValvoTo.Classes.Buy.BuyHeaderDocClass.Fields.SupplierID.ToString()].Value);

                                    break;
                                }
                            }
                        }
                    }

                    // The current row is returned only if it carries a Guid DetailID. Otherwise
                    // selected may still hold an ancestor row from the walk above.
                    if (this.grxBuyDoc.CurrentRow.Table.Columns[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.DetailID.ToString()] != null)
                    {
                        if (this.grxBuyDoc.CurrentRow.Cells[ValvoTo.Classes.Buy.BuyDetailDocClass.Fields.DetailID.ToString()].Value is Guid)
                        {
                            selected = this.grxBuyDoc.CurrentRow;
                        }
                    }
                }

                return selected;
            }
            catch (Exception exc)
            {
                // Errors are logged and the method reports no selection.
                LogExceptions.LogThis("BuyReturnDocForm", "SetSelectedRowID", exc, false);
                return null;
            }

        }

        /// <summary>
        /// Returns true only when the entered count can be queued. Each failing check shows its own
        /// message and stops the add.
        /// </summary>
        private bool AllowAdd()
        {
            // A zero count triggers the box's required-field check instead of a message.
            if (this.nebReturnCount.Value == 0)
            {
                this.nebReturnCount.CheckForcing();
                return false;
            }

            GridEXRow selectedRow = this.GetSelectedRow();
            if (selectedRow != null)
            {
                if (selectedRow.Table.Columns[BuyDetailDocClass.Fields.DetailID.ToString()] != null)
                {
                    string detailID = selectedRow.Cells[BuyDetailDocClass.Fields.DetailID.ToString()].Value.ToString();
                    if (this._ds != null && this._ds.Tables.Count > 1)
                    {
                        if (this._dtReturnGoods != null)
                        {
                            // Finds rows already queued for the same invoice line, so that
                            // repeated adds cannot exceed the purchased count.
                            DataRow[] rows = this._dtReturnGoods.Select(BuyReturnHeaderClass.DetailDataTableFields.BuyDetailDocID.ToString() + " = '" + detailID + "'");
                            if (rows.Length > 0)
                            {
                                decimal MainCount;
                                decimal.TryParse(selectedRow.Cells[BuyDetailDocClass.Fields.Count.ToString()].Value.ToString(), out MainCount);

                                decimal currnet = 0;
                                for (int i = 0; i < rows.Length; i++)
                                {
                                    decimal storeCount;
                                    decimal.TryParse(rows[i]["StoreCount"].ToString(), out storeCount);
                                    currnet = currnet + storeCount;
                                }
                                currnet = currnet + this.nebBeforReturn.Value;

                                // Example: purchased 10, returned before 3, already queued 4.
                                // Asking for 4 more gives 11 > 10, so the add is refused; asking
                                // for 3 gives exactly 10 and passes.
                                if (currnet + this.nebReturnCount.Value > MainCount)
                                {
                                    MyMessageBox.Show("مقدار انتخاب شده از مقدار موجود بیشتر میباشد", "هشدار", MyMessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // Without a bound stock grid there is no warehouse split to check.
            if (this.grxStoreCount.RootTable == null || this.grxStoreCount.RootTable.Columns[StoreClass.Fields.StoreID.ToString()] == null)
            {
                MyMessageBox.Show("مقداری که باید از انبار کسر شود نامشخص است", "مقدار انبار", MyMessageBoxIcon.Warning);
                return false;
            }

            decimal inputStoreCount;
            inputStoreCount = 0;

            for (int i = 0; i < grxStoreCount.RowCount; i++)
            {
                GridEXRow grxRow = grxStoreCount.GetRow(i);
                decimal storeMaxCount;
                decimal.TryParse(grxRow.Cells[BuyReturnHeaderClass.DetailDataTableFields.Count.ToString()].Value.ToString(),out storeMaxCount);
                decimal usedCount;
                decimal.TryParse(grxRow.Cells[BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].Value.ToString(), out usedCount);

                // Each warehouse's split must not exceed the stock it holds (its Count column).
                if (usedCount > storeMaxCount)
                {
                    string storeName = grxRow.Cells[StoreClass.Fields.StoreName.ToString()].Value.ToString();
                    MyMessageBox.Show("مقداری که از انبار (" + storeName + ") انتخاب شده است بیشتر از موجودی موجود در این انبار میباشد", "مقدار انبار", MyMessageBoxIcon.Warning);
                    return false;
                }

                inputStoreCount = inputStoreCount + usedCount;
            }

            // The split must add up exactly to the entered count. Example: 5 requested, split 3 +
            // 2 passes; 3 + 1 fails.
            if (inputStoreCount != this.nebReturnCount.Value)
            {
                MyMessageBox.Show("مقداری که باید از انبار کسر شود با مقدار انتخاب شده برابر نمیباشد", "مقدار انبار", MyMessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// If queued return rows exist, asks the user first. Yes raises the save and keeps the
        /// screen. Cancel keeps the screen unchanged. Only No, or having no queued rows, clears the
        /// form and binds ds. _ds is assigned only in that case.
        /// </summary>
        private void RefreshGridExDoc(DataSet ds)
        {
            // Starts as true, so an empty queue always rebinds.
            bool rebind = true;
            if (this._dtReturnGoods != null && this._dtReturnGoods.Rows.Count > 0)
            {
                DialogResult result = MyMessageBox.Show(ValvoTo.Properties.MyStrings.Default.SaveDoc, "ذخیره سند",
                    MyMessageBoxButton.YesNoCancel, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    rebind = false;
                    this.toolbar1.RaiseSaveEvent();
                }

                if (result == DialogResult.Cancel)
                    rebind = false;

                if (result == DialogResult.No)
                    rebind = true;
            }

            if (rebind)
            {
                // When the user chooses No, the queued rows are discarded below together with the
                // old screen.
                this._ds = ds;

                if (this._dtReturnGoods != null)
                    this._dtReturnGoods.Rows.Clear();

                // Events stay off through ClearControl and SetGrid, so the data-source changes do
                // not run AfterSelectRow on an empty or half-built grid.
                this._bRaiseEvent = false;

                this.ClearControl();

                // A null ds, as passed by Save, only clears the screen.
                if (ds != null)
                {
                    ValvoTo.Classes.Buy.BuyHeaderDocClass.SetGrid(this.grxBuyDoc, this.lblNotPermissionForUsers, ds, true, false, true);
                }

                this._bRaiseEvent = true;
            }

            // Runs even when the rebind was skipped.
            this.grxBuyDoc.ExpandRows();
        }

        /// <summary>
        /// Shows whole numbers with group separators unless a queued count has a fractional part,
        /// in which case the column uses three decimal places. Example: 2.5 is shown as 2.500.
        /// </summary>
        private void SetFormatOfCountColumn()
        {
            if (this._dtReturnGoods != null && this._dtReturnGoods.Rows.Count > 0)
            {
                this.grxBuyReturnGoods.RootTable.Columns[BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatMode = Janus.Windows.GridEX.FormatMode.Automatic;
                this.grxBuyReturnGoods.RootTable.Columns[BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatString = "{0:#,#}";

                for (int i = 0; i < this._dtReturnGoods.Rows.Count; i++)
                {
                    double count;
                    double.TryParse(this._dtReturnGoods.Rows[i][BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].ToString(), out count);

                    // The check looks for "." in the value's default string form. The first
                    // fractional value found decides the format for the whole column.
                    if (count.ToString().IndexOf(".") != -1)
                    {
                        this.grxBuyReturnGoods.RootTable.Columns[BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatMode = Janus.Windows.GridEX.FormatMode.Automatic;
                        this.grxBuyReturnGoods.RootTable.Columns[BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatString = "{0:#,#.000}";

                        break;
                    }
                }
            }
            else
            {
                // With an empty queue the column goes back to the whole-number format. This reads
                // RootTable, so the grid must have been bound before.
                this.grxBuyReturnGoods.RootTable.Columns[BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatMode = Janus.Windows.GridEX.FormatMode.Automatic;
                this.grxBuyReturnGoods.RootTable.Columns[BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatString = "{0:#,#}";
            }
        }

        /// <summary>
        /// Saves the queued return. The checks run in this order: active fiscal year, supplier
        /// default, non-empty queue, known header, then a confirmation. After them it gets the
        /// payment split and writes the records, and print starts a background print when all went
        /// well.
        /// </summary>
        private void Save(bool print)
        {
            if (!AccountYearClass.Active)
            {
                MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار", MyMessageBoxIcon.Error);
                return;
            }

            // Returns with no supplier are saved against the unknown supplier.
            if (this._supplierID == Guid.Empty)
                this._supplierID = BaseObjects.UnKnownSupplierID;

            if (this._dtReturnGoods == null || this._dtReturnGoods.Rows.Count == 0)
            {
                MyMessageBox.Show("کالایی برای ثبت وجود ندارد", "خطا", MyMessageBoxIcon.Error);
                return;
            }

            if (this._buyHeaderID == Guid.Empty)
            {
                MyMessageBox.Show("هدر سند نامشخص است", "خطا", MyMessageBoxIcon.Error);
                return;
            }

            // The default button is No (Button2), so pressing Enter cancels.
            if (MyMessageBox.Show("آیا از مرجوع کردن کالاهای انتخاب شده اطمینان دارید؟", "ثبت سند مرجوعی", MyMessageBoxButton.YesNo,
                MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
                return;

            #region Get Amount

            long creditAmount = 0;
            long miladiRemain = 0;
            long otherAmount = 0;
            // The supplier's credit figures are fetched to offer in the payment dialog; only
            // creditAmount is passed on.
            ValvoTo.Classes.CS.CSClass.GetCustomerCredit(this._supplierID, ref creditAmount, ref miladiRemain, ref otherAmount);

            ValvoTo.Classes.Cheque.GetChequeCollection getCheques = new ValvoTo.Classes.Cheque.GetChequeCollection();
            // The dialog splits nebTotalAmount into cash, credit, order and cheque parts and picks
            // a bank branch. Cancel stops the save before anything is written.
            GetMethodForm newGetMethod = new GetMethodForm(this._supplierID, creditAmount, (long)this.nebTotalAmount.Value, getCheques, GetMethodForm.CalledBy.BuyReturn, false, 0, 0, Guid.Empty, Guid.Empty);

            if (newGetMethod.ShowDialog() == DialogResult.Cancel)
                return;

            #endregion

            long getByCash = newGetMethod.GetByCash;
            long getByCredit = newGetMethod.GetByCredit;
            long getByCart = newGetMethod.GetByCart;
            long getByCheque = newGetMethod.GetByCheque;
            Guid branchID = newGetMethod.BranchID;
            getCheques = newGetMethod.GetCheques;

            newGetMethod.Dispose();

            #region Get Right Of Money Object

            // Permission is checked only for the cash and order parts that are actually used;
            // credit and cheque parts are not checked here.
            if (getByCash > 0 && !Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowInsert, "دریافت نقدی", true))
                return;

            if (getByCart > 0 && !Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder, UserAllowsEnum.AllowInsert, "دریافت حواله", true))
                return;

            #endregion

            string sequenceDocNumber = string.Empty;
            // The header insert fills sequenceDocNumber, which is used in the ledger descriptions
            // and the printout.
            MethodReturn result2 = ValvoTo.Classes.Buy.BuyReturnHeaderClass.Insert
                                (this._buyHeaderID, (long)this.nebTotalAmount.Value, Classes.Cash.CashClass.SelectedCash, branchID, getByCash, getByCart, getByCheque, getByCredit, this._supplierID, this.txtDescription.Text, this._dtReturnGoods, ref sequenceDocNumber, true, Guid.Empty);

            if (result2.WorkProperly)
            {
                // The detail rows are written under the inserted header's ID. If this fails, the
                // error is shown and none of the ledger or payment records below are written.
                MethodReturn returnBuyDetail = ValvoTo.Classes.Buy.BuyReturnDetailClass.Insert(result2.InsertedRowID, this._dtReturnGoods, this._supplierID);

                if (returnBuyDetail.WorkProperly)
                {
                    string description = "بابت (سند مرجوعی از خرید) به شماره سند " + sequenceDocNumber;

                    // The full return total is posted to the supplier's ledger account, linked to
                    // this return document.
                    if (this._supplierID != Guid.Empty && this.nebTotalAmount.Value > 0)
                    {
                        Classes.Moein.MoeinClass.Insert(description, 0, (long)this.nebTotalAmount.Value, (int)DBTables.CS, this._supplierID, (int)DocTypes.BuyReturnDocID, result2.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                    }

                    // A credit part is handed back to the supplier's credit balance.
                    if (getByCredit != 0)
                    {
                        ValvoTo.Classes.CS.CSClass.ReturnOurCredit(this._supplierID, getByCredit);
                    }

                    // Save Get By Cash

                    if (getByCash > 0)
                    {
                        string moneyNumber = string.Empty;
                        // Each payment kind writes its own receipt record. A failure only shows
                        // its message; the other payment kinds and the final clean-up still run.
                        MethodReturn result = ValvoTo.Classes.Money.GetMoneyClass.Insert(this._supplierID, Guid.Empty, Guid.Empty, getByCash, Classes.Cash.CashClass.SelectedCash, System.DateTime.Now, description, false, getByCash, ref moneyNumber);
                        if (result.WorkProperly)
                        {
                            if (this._supplierID != Guid.Empty)
                            {
                                ValvoTo.Classes.Moein.MoeinClass.Insert("دریافت نقدی " + description, getByCash, 0, (int)DBTables.CS, this._supplierID, (int)DocTypes.BuyReturnDocID, result2.InsertedRowID, (int)DocTypes.GetMoneyDocID, result.InsertedRowID, Guid.Empty, false);
                            }

                            // The cash receipt is posted on both sides: the supplier account and
                            // the selected cash box. The cash box's amount is then raised by the
                            // same sum.
                            ValvoTo.Classes.Moein.MoeinClass.Insert("دریافت نقدی " + description, 0, getByCash, (int)DBTables.Cash, Classes.Cash.CashClass.SelectedCash, (int)DocTypes.BuyReturnDocID, result2.InsertedRowID, (int)DocTypes.GetMoneyDocID, result.InsertedRowID, Guid.Empty, false);
                            Classes.Cash.CashDocClass.IncreaseAmount(getByCash);
                        }
                        else
                        {
                            MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                        }
                    }

                    // Save Get By Order

                    if (getByCart > 0)
                    {
                        string moneyNumber = string.Empty;

                        // An order receipt goes to the bank branch chosen in the payment dialog.
                        MethodReturn result = ValvoTo.Classes.Order.GetOrderClass.Insert(this._supplierID, Guid.Empty, Guid.Empty, getByCart, branchID, System.DateTime.Now, description, false, getByCart, ref moneyNumber);
                        if (result.WorkProperly)
                        {
                            if (this._supplierID != Guid.Empty)
                            {
                                ValvoTo.Classes.Moein.MoeinClass.Insert("دریافت حواله " + description, getByCart, 0, (int)DBTables.CS, this._supplierID, (int)DocTypes.BuyReturnDocID, result2.InsertedRowID, (int)DocTypes.GetOrderDocID, result.InsertedRowID, Guid.Empty, false);
                            }

                            // The counter-entry goes to the bank branch, and no cash box amount is
                            // changed.
                            ValvoTo.Classes.Moein.MoeinClass.Insert("دریافت حواله " + description, 0, getByCart, (int)DBTables.BankBranch, branchID, (int)DocTypes.BuyReturnDocID, result2.InsertedRowID, (int)DocTypes.GetOrderDocID, result.InsertedRowID, Guid.Empty, false);
                        }
                        else
                        {
                            MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                        }
                    }

                    // Save Cheque

                    if (getCheques != null && getCheques.Count > 0)
                    {
                        foreach (ValvoTo.Classes.Cheque.GetChequeClass cheque in getCheques)
                        {
                            // Save on each cheque returns the new cheque record's ID, which links
                            // the ledger rows and the return document.
                            MethodReturn result = cheque.Save();
                            if (result.WorkProperly)
                            {
                                string chequeNumber = cheque.ChequeNumber;
                                long amount = cheque.Amount;

                                string chequeSequenceNumber = ValvoTo.Classes.Cheque.GetChequeClass.GetGetCheque_ChequeDocNumber(result.InsertedRowID);

                                string fihristDescription = " دریافت چک به شماره چک " + chequeNumber + "،  شماره ثبت " + chequeSequenceNumber + " " + description;

                                ValvoTo.Classes.Moein.MoeinClass.Insert(fihristDescription, amount, 0, (int)DBTables.CS, this._supplierID, (int)DocTypes.GetChequeDocID, result.InsertedRowID, (int)DocTypes.BuyReturnDocID, result2.InsertedRowID, Guid.Empty, false);
                                ValvoTo.Classes.Moein.MoeinClass.Insert(fihristDescription, 0, amount, (int)DBTables.GetDoc, BaseObjects.GetDocCheque, (int)DocTypes.GetChequeDocID, result.InsertedRowID, (int)DocTypes.BuyReturnDocID, result2.InsertedRowID, Guid.Empty, false);
                                // Each saved cheque gets two ledger entries and a link row to this
                                // return document. A cheque whose Save fails shows its message and
                                // is skipped.
                                ValvoTo.Classes.Buy.BuyReturnHeaderClass.InsertConChequeAndBuyReturnDoc(result2.InsertedRowID, result.InsertedRowID);
                            }
                            else
                            {
                                MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                            }
                        }
                    }

                    if (print)
                    {
                        // The print data gets a copy of the queue because the queue's rows are
                        // cleared a few lines below, while the print thread may still be reading.
                        this._returnSaleInvoicePrintFields = new Classes.Sale.ReturnSaleOrBuyInvoicePrintFieldsClass(this._dtReturnGoods.Copy(), sequenceDocNumber, this._supplierID, (long)this.nebTotalAmount.Value, (long)this.nebTotalAmount.Value, this.txtDescription.Text, (long)this.nebTotalAmount.Value, Classes.Global.ValvoToUtilityClass.GetServerDateTime());
                        // Printing runs on its own thread, so the form does not wait for it.
                        Thread printThread = new Thread(new ThreadStart(this.DoPrint));
                        printThread.Start();
                        toolbar1.Mode = ToolbarMode.Print;
                    }

                    // The queue is emptied before RefreshGridExDoc, so that call finds no rows and
                    // clears the screen without asking to save.
                    if (this._dtReturnGoods != null)
                        this._dtReturnGoods.Rows.Clear();

                    toolbar1.Mode = ToolbarMode.Saved;
                    this.RefreshGridExDoc(null);
                }
                else
                {
                    // The detail insert gave no usable result: its own message is shown, or a
                    // generic one when it has none.
                    if (returnBuyDetail.Message != string.Empty)
                        MyMessageBox.Show(returnBuyDetail.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(ValvoTo.Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
            else
            {
                // The header insert failed, so nothing after it was written; its message is shown,
                // or a generic one.
                if (result2.Message != string.Empty)
                    MyMessageBox.Show(result2.Message, "خطا", MyMessageBoxIcon.Error);
                else
                    MyMessageBox.Show(ValvoTo.Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the print thread started by Save, using the fields prepared there. Errors are
        /// logged rather than thrown on that thread.
        /// </summary>
        private void DoPrint()
        {
            try
            {
                ValvoTo.Classes.Sale.ReturnSaleOrBuyInvoicePrintClass sApi = new Classes.Sale.ReturnSaleOrBuyInvoicePrintClass();
                sApi.ReturnSalesOrBuyPrint(this._returnSaleInvoicePrintFields, ValvoTo.Classes.Sale.ReturnSaleOrBuyInvoicePrintClass.ReturnDocType.Buy);
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("BuyReturnDocForm", "DoPrint", exc, true);
            }
        }
        #endregion
    }
}
