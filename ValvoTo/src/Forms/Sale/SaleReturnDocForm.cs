/*
 * Lets a user load a sale invoice, pick goods lines from it, split each returned quantity across
 * stores, and save a sale-return document with its payment and ledger postings. A document is
 * loaded by sequence number, by the search dialog or by the header-ID constructor, and always goes
 * through RefreshGridExDoc, which keeps the DataSet in _ds and binds it to grxSaleDoc. Selecting a
 * detail row runs AfterSelectRow, which loads the sold quantity and per-store quantities into
 * grxStoreCount. btnAddGood and btnReturnAll append lines to _dtReturnGoods, the pending table
 * shown in grxSaleReturnGoods, and CalCulateTotalAmount recomputes the total after every change.
 * Save checks its inputs, asks for the payment split in PayMethodForm, inserts the header and
 * details, and then InsertMoein writes the ledger entries and cheque changes; _saleHeaderID and
 * _customerID are set as a side effect of GetSelectedRow, so they follow whichever grid row was
 * current last.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Cheque;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ExtendedGridEX;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Moein;
using ValvoTo.Forms.Help;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;
using ValvoTo.UserControls.Engin;
using ValvoTo.Classes;
using ValvoTo.Classes.Sale;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// مرجوع کردن کالا با فاکتور
    /// </summary>
    public partial class SaleReturnDocForm : ValvoTo.Forms.Global.ForInheritForm
    {
        #region variable

        /// <summary>
        /// Single shared instance handed out by Constructor; OnClosed sets it back to null so the
        /// next call builds a fresh form instead of returning a disposed one.
        /// </summary>
        private static SaleReturnDocForm _SaleReturnDocFormInstance;
        /// <summary>
        /// Guard read by MainGridEX_SelectionChanged and AfterSelectRow. It is set to false while
        /// the grid is rebound or moved in code, so those selection changes do not reload store
        /// quantities or reset the return count halfway through.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// Header of the sale document being returned against. GetSelectedRow writes it from the
        /// HeaderID cell of the current row or its nearest record ancestor, and ClearControl
        /// empties it; Save refuses to run while it is Guid.Empty.
        /// </summary>
        private Guid _saleHeaderID = Guid.Empty;
        /// <summary>
        /// Customer of that sale, set together with _saleHeaderID. Save and InsertMoein compare it
        /// with the regular and kiosk customer IDs to decide whether discount returns and cheque
        /// postings are made.
        /// </summary>
        private Guid _customerID = Guid.Empty;

        /// <summary>
        /// Pending return lines, one per good-and-store pair, with the schema from
        /// CreateDTReturnGoods. It is bound to grxSaleReturnGoods and passed whole to the header
        /// and detail inserts when saving.
        /// </summary>
        private DataTable _dtReturnGoods;
        /// <summary>
        /// Total quantity of the selected good sold on the selected document, set by
        /// AfterSelectRow. nebReturnCount is clamped to it, and AllowAdd subtracts earlier returns
        /// from it to get the quantity still returnable.
        /// </summary>
        private decimal _soldCount;
        /// <summary>
        /// The loaded document: table 0 holds the header row and table 1 the detail rows (GoodID,
        /// Count, TotalPrice, discounts) that btnReturnAll, AllowAdd and Save read. It is null
        /// until a document is loaded.
        /// </summary>
        private DataSet _ds;

        /// <summary>
        /// Print data built in Save from a copy of the pending table. Because it is a copy,
        /// clearing _dtReturnGoods right after saving does not empty what DoPrint prints on its own
        /// thread.
        /// </summary>
        private ReturnSaleOrBuyInvoicePrintFieldsClass _returnSaleInvoicePrintFields;

        #endregion variable

        #region constructore

        /// <summary>
        /// Opens the form with no document loaded; the user then loads one by number or through the
        /// search dialog.
        /// </summary>
        public SaleReturnDocForm()
        {
            this.InitializeComponent();

            // Both a selection change and a plain click on the inner grid lead to AfterSelectRow.
            // They are hooked after InitializeComponent because grxSaleDoc is only created there.
            this.grxSaleDoc.MainGridEX.SelectionChanged += this.MainGridEX_SelectionChanged;
            this.grxSaleDoc.MainGridEX.MouseClick += this.MainGridEX_MouseClick;
        }

        /// <summary>
        /// Opens the form already showing the sale document with the given header ID.
        /// </summary>
        public SaleReturnDocForm(Guid headerID)
        {
            this.InitializeComponent();

            // Load has not run yet, so _dtReturnGoods is still null and RefreshGridExDoc binds the
            // document without first offering to save pending lines.
            DataSet ds = SaleHeaderDocClass.GetDocWithDetails(headerID);

            this.RefreshGridExDoc(ds);

            // Attached after the first binding, so loading the document here does not trigger
            // AfterSelectRow through these handlers.
            this.grxSaleDoc.MainGridEX.SelectionChanged += this.MainGridEX_SelectionChanged;
            this.grxSaleDoc.MainGridEX.MouseClick += this.MainGridEX_MouseClick;
        }

        /// <summary>
        /// Returns the single instance and creates it on the first call. A later call only
        /// activates the existing form. A newly created form is returned without being shown.
        /// </summary>
        public static SaleReturnDocForm Constructor()
        {
            if (_SaleReturnDocFormInstance == null)
                _SaleReturnDocFormInstance = new SaleReturnDocForm();
            else
                _SaleReturnDocFormInstance.Activate();

            return _SaleReturnDocFormInstance;
        }

        #endregion constructore

        #region event

        /// <summary>
        /// Creates the empty pending table. A document loaded by the header-ID constructor is
        /// already bound before this runs.
        /// </summary>
        private void SaleReturnDocForm_Load(object sender, EventArgs e)
        {
            this.CreateDTReturnGoods();
        }

        /// <summary>
        /// Reloads the document whose sequence number is in nebDocNumber. RefreshGridExDoc first
        /// offers to save any pending lines.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // The number box value is cast to long to look up the document by its sequence number
            // rather than by header ID.
            DataSet ds = SaleHeaderDocClass.GetDocWithDetails((long) this.nebDocNumber.Value, false);
            this.RefreshGridExDoc(ds);
        }

        /// <summary>
        /// Saves the pending return and then prints it.
        /// </summary>
        private void toolbar1_SaveAndPrintButtonClick(object obj, EventArgs e)
        {
            this.Save(true);
        }

        /// <summary>
        /// Saves the pending return without printing.
        /// </summary>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            this.Save(false);
        }

        private void nebDocNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the number box loads that document, the same way the refresh button does.
            if (e.KeyChar == '\r')
            {
                DataSet ds = SaleHeaderDocClass.GetDocWithDetails((long) this.nebDocNumber.Value, false);
                this.RefreshGridExDoc(ds);
            }
        }

        /// <summary>
        /// Shows the sale list as a modal dialog. If the user picks a document, it is loaded by
        /// header ID and its sequence number is written back into nebDocNumber, so a later refresh
        /// reloads the same document.
        /// </summary>
        private void btnSearchDoc_Click(object sender, EventArgs e)
        {
            ShowSaleForm frm = new ShowSaleForm(false, true, false, Guid.Empty, true);
            frm.WindowState = FormWindowState.Maximized;
            frm.ShowDialog();

            // An empty SelectedHeaderID means the dialog was closed without a choice, and the
            // current document stays loaded.
            if (frm.SelectedHeaderID != Guid.Empty)
            {
                DataSet ds = SaleHeaderDocClass.GetDocWithDetails(frm.SelectedHeaderID);
                this.RefreshGridExDoc(ds);

                if (ds != null)
                {
                    // The number is copied only when both header and detail tables came back, and
                    // it is taken from the first header row.
                    if (ds.Tables.Count > 1)
                    {
                        this.nebDocNumber.Text = ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()].ToString();
                    }
                }

            }

            // Disposed only after SelectedHeaderID has been read from the closed dialog.
            frm.Dispose();
        }

        /// <summary>
        /// Runs on every edit of the return count. It clamps the count to _soldCount, recalculates
        /// the return amount pro rata from the selected line, and copies the count into the store
        /// grid.
        /// </summary>
        private void nebReturnCount_TextChanged(object sender, EventArgs e)
        {
            // Example: with 5 sold, typing 8 sets the value back to 5. That assignment raises this
            // handler again, and on the second pass no clamping is needed.
            if (this.nebReturnCount.Value > this._soldCount)
            {
                this.nebReturnCount.Value = this._soldCount;
            }

            GridEXRow selectedRow = this.GetSelectedRow();
            if (selectedRow != null)
            {
                decimal count;
                // An unparseable cell leaves count at 0, and CalculateAmount then returns 0.
                decimal.TryParse(selectedRow.Cells[SaleDetailDocClass.Fields.Count.ToString()].Value.ToString(), out count);

                long totalPrice;
                long.TryParse(selectedRow.Cells[SaleDetailDocClass.Fields.TotalPrice.ToString()].Value.ToString(), out totalPrice);

                // Example: a line of 4 units totalling 1,000,000 with 3 being returned gives
                // 1,000,000 / 4 × 3 = 750,000.
                this.nebReturnAmount.Value = (decimal) this.CalculateAmount(this.nebReturnCount.Value, count, totalPrice);
            }

            // The store grid may be unbound or may lack the expected columns. Failures are
            // swallowed so that typing in the count box never raises an error.
            try
            {
                if (this.grxStoreCount.RootTable != null)
                {
                    // With a single store the whole return goes to it. With several stores, only
                    // the row whose StoreID equals BaseObjects.SaleStoreID is overwritten, and the
                    // other rows keep whatever the user typed.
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
                            if ((Guid) row.Cells["StoreID"].Value == BaseObjects.SaleStoreID)
                            {
                                row.BeginEdit();
                                row.Cells["StoreCount"].Value = this.nebReturnCount.Value;
                                row.EndEdit();
                                // Stops at the first matching store row.
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A click reruns AfterSelectRow even when the selection did not change, so clicking the
        /// same row again reloads the store quantities and resets the return count to zero.
        /// </summary>
        private void MainGridEX_MouseClick(object sender, MouseEventArgs e)
        {
            this.AfterSelectRow();
        }

        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            // Ignores selection changes made in code while the grid is rebound or moved by
            // goodTextBoxUserControl1_GoodSelected.
            if (this._bRaiseEvent == false)
                return;

            this.AfterSelectRow();
        }

        /// <summary>
        /// A double-click on the Returned column returns the whole line in one step: it fills in
        /// the line count, puts it in the first store row and clicks add. A double-click anywhere
        /// else on a record row that has a GoodID column opens that good's edit dialog.
        /// </summary>
        private void grxSaleDoc_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                if (this.grxSaleDoc.MainGridEX.CurrentColumn.Key == "Returned")
                {
                    if (this.grxSaleDoc.CurrentRow != null)
                    {
                        if (this.grxSaleDoc.CurrentRow.RowType == RowType.Record)
                        {
                            // Setting Text fires nebReturnCount_TextChanged, which clamps the
                            // value to _soldCount and recalculates the amount before the store row
                            // below is filled.
                            this.nebReturnCount.Text = this.grxSaleDoc.CurrentRow.Cells[SaleDetailDocClass.Fields.Count.ToString()].Value.ToString();

                            //سعی کن که تعداد برگشتی در انبار گروهی وارد شود
                            try
                            {
                                if (this.grxStoreCount.RootTable != null)
                                {
                                    // Unlike the text-changed handler, this always writes to row
                                    // 0, whichever store that row is.
                                    this.grxStoreCount.GetRow(0).BeginEdit();
                                    this.grxStoreCount.GetRow(0).Cells["StoreCount"].Value = this.nebReturnCount.Value;
                                    this.grxStoreCount.GetRow(0).EndEdit();
                                }
                            }
                            catch (Exception)
                            {
                            }
                            //سعی کن که تعداد برگشتی در انبار گروهی وارد شود

                            this.btnAddGood.PerformClick();
                        }
                    }
                }
                else
                {
                    if (this.grxSaleDoc.CurrentRow != null)
                    {
                        if (this.grxSaleDoc.CurrentRow.RowType == RowType.Record)
                        {
                            if (this.grxSaleDoc.CurrentRow.Table.Columns["GoodID"] != null)
                            {
                                // Loads the good by the row's GoodID and shows it modally. The
                                // dialog is disposed when it closes.
                                UpdateGoodForm frm = new UpdateGoodForm(Good.Load((Guid) this.grxSaleDoc.CurrentRow.Cells["GoodID"].Value), false);
                                frm.ShowDialog();
                                frm.Dispose();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds pending lines for the selected detail row, but only after AllowAdd accepts the
        /// quantities.
        /// </summary>
        private void btnAddGood_Click(object sender, EventArgs e)
        {
            // AllowAdd also calls GetSelectedRow, which refreshes _saleHeaderID and _customerID
            // from the current row.
            if (this.AllowAdd() == false)
                return;

            GridEXRow goodGridRow = this.GetSelectedRow();
            if (goodGridRow != null)
            {
                // One pending row is added for each store that has a quantity above zero. Each row
                // carries its own store count and the line total's share for that count, and all of
                // them share the current return count.
                for (int i = 0; i < this.grxStoreCount.RowCount; i++)
                {
                    // Each row of grxStoreCount is one store the good can be returned to.
                    GridEXRow detailStoreCount = this.grxStoreCount.GetRow(i);

                    decimal storeCount;
                    decimal.TryParse(detailStoreCount.Cells[SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].Value.ToString(), out storeCount);
                    // Stores whose count is zero or unparseable get no line.
                    if (storeCount > 0)
                    {
                        decimal count;
                        decimal.TryParse(goodGridRow.Cells[SaleDetailDocClass.Fields.Count.ToString()].Value.ToString(), out count);

                        long totalPrice;
                        long.TryParse(goodGridRow.Cells[SaleDetailDocClass.Fields.TotalPrice.ToString()].Value.ToString(), out totalPrice);

                        // Example: for a line of 10 units totalling 500,000, a store share of 4
                        // gives 200,000. The Count column receives the whole nebReturnCount value,
                        // and StoreCount receives only this store's share.
                        this.AddReturnRow((Guid) goodGridRow.Cells[SaleDetailDocClass.Fields.GoodID.ToString()].Value, (Guid) goodGridRow.Cells[SaleDetailDocClass.Fields.DetailID.ToString()].Value,
                                          (Guid) detailStoreCount.Cells[StoreClass.Fields.StoreID.ToString()].Value, this.CalculateAmount(storeCount, count, totalPrice), storeCount, this.nebReturnCount.Value,
                                          detailStoreCount.Cells[StoreClass.Fields.StoreName.ToString()].Value.ToString(), goodGridRow.Cells[Good.Fields.GoodName.ToString()].Value.ToString());
                    }
                }

                // The table is rebound after rows are added so the grid builds its root table.
                // SetFormatOfCountColumn needs that root table.
                this.grxSaleReturnGoods.DataSource = this._dtReturnGoods;
                this.SetFormatOfCountColumn();
            }

            // Runs even when nothing was added. allInvoice is false here, so no header-level
            // discount is subtracted.
            this.CalCulateTotalAmount(false);
        }

        /// <summary>
        /// Removes every pending line for the good of the current row in the returns grid, across
        /// all of its stores.
        /// </summary>
        private void btnRemoveGood_Click(object sender, EventArgs e)
        {
            if (this.grxSaleReturnGoods.RootTable != null)
            {
                if (this.grxSaleReturnGoods.CurrentRow != null)
                {
                    string GoodID = this.grxSaleReturnGoods.CurrentRow.Cells[SaleReturnHeaderClass.DetailDataTableFields.GoodID.ToString()].Value.ToString();
                    if (this._dtReturnGoods != null)
                    {
                        // The filter matches on the GUID text taken from the grid cell. The
                        // matching rows are collected before any is removed, so the loop is not
                        // disturbed by removals.
                        DataRow[] row = this._dtReturnGoods.Select("GoodID = '" + GoodID + "'");

                        for (int i = 0; i < row.Length; i++)
                        {
                            this._dtReturnGoods.Rows.Remove(row[i]);
                        }
                        // Recomputes the total. If no lines remain, the toolbar goes back to None
                        // mode.
                        this.CalCulateTotalAmount(false);
                    }
                }
            }
        }

        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Opens the help window without blocking the form.
            SaleReturnHelpForm frm = new SaleReturnHelpForm();
            frm.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Closing goes through SaleReturnDocForm_FormClosing, which asks the toolbar whether
            // exit is allowed.
            this.Close();
        }

        /// <summary>
        /// Replaces the pending list with every quantity of the loaded invoice that has not yet
        /// been returned, all sent to one store chosen in GetStoreForm.
        /// </summary>
        private void btnReturnAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs a loaded document that includes the detail table.
                if (this._ds == null || this._ds.Tables.Count < 2)
                {
                    MyMessageBox.Show("لطفا ابتدا فاکتور مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }

                GetStoreForm frm = new GetStoreForm();
                // Cancelling the store dialog, or choosing no store, leaves the existing pending
                // lines untouched.
                if (frm.ShowDialog() != DialogResult.OK)
                    return;

                Guid storeID = frm.SelectedStoreID;
                string storeName = frm.SelectedStoreName;
                if (storeID == Guid.Empty)
                    return;

                // The pending table is recreated and the grid unbound, so lines that were added by
                // hand are dropped.
                this.CreateDTReturnGoods();
                this.grxSaleReturnGoods.DataSource = null;

                // Detail rows without DetailID or GoodID columns, or with empty IDs, are skipped.
                foreach (DataRow row in this._ds.Tables[1].Rows)
                {
                    if (row.Table.Columns[SaleDetailDocClass.Fields.DetailID.ToString()] != null)
                    {
                        if (row.Table.Columns[SaleDetailDocClass.Fields.GoodID.ToString()] != null)
                        {
                            Guid detailID = (Guid) row[SaleDetailDocClass.Fields.DetailID.ToString()];
                            Guid goodID = (Guid) row[SaleDetailDocClass.Fields.GoodID.ToString()];

                            if (detailID != Guid.Empty)
                            {
                                if (goodID != Guid.Empty)
                                {
                                    decimal count;
                                    decimal.TryParse((row[SaleDetailDocClass.Fields.Count.ToString()].ToString()), out count);

                                    // Earlier returns are looked up with _saleHeaderID, which
                                    // comes from the last GetSelectedRow call rather than from
                                    // _ds. Example: 6 sold and 2 already returned leaves 4 to add;
                                    // a fully returned line gives 0 and is skipped.
                                    decimal returnedCount = SaleReturnHeaderClass.GetBeforReturnCount(this._saleHeaderID, goodID);
                                    decimal returnCount = (count - returnedCount);

                                    if (returnCount > 0)
                                    {
                                        long totalPrice;
                                        long.TryParse((row[SaleDetailDocClass.Fields.TotalPrice.ToString()].ToString()), out totalPrice);

                                        // Store count and return count are the same remainder
                                        // because the one store takes everything. Example: 4 of 6
                                        // units on a 600,000 line gives 400,000.
                                        this.AddReturnRow(goodID, detailID, storeID, this.CalculateAmount(returnCount, count, totalPrice), returnCount, returnCount, storeName,
                                                          row[Good.Fields.GoodName.ToString()].ToString());
                                    }
                                }
                            }
                        }
                    }
                }

                // Rebinds so the grid shows the new table and the column format can be applied.
                this.grxSaleReturnGoods.DataSource = this._dtReturnGoods;
                this.SetFormatOfCountColumn();

                // allInvoice is true, so the header-level part of the discount is subtracted from
                // the total.
                this.CalCulateTotalAmount(true);
            }
            catch (Exception exc)
            {
                // Any error is logged. Lines added before the error stay in the pending table.
                LogExceptions.LogThis("SaleReturnDocForm", "btnReturnAll", exc, true);
            }
        }

        private void SaleReturnDocForm_Activated(object sender, EventArgs e)
        {
            // Puts the cursor in the document number box whenever the form becomes active.
            this.nebDocNumber.Focus();
        }

        /// <summary>
        /// If the toolbar does not yet allow exit, it is asked through RaiseExitEvent with the
        /// close reason. Closing is cancelled unless AllowExit is true afterwards.
        /// </summary>
        private void SaleReturnDocForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.toolbar1.AllowExit == false)
            {
                this.toolbar1.RaiseExitEvent(e.CloseReason);
            }
            e.Cancel = this.toolbar1.AllowExit == false;
        }

        /// <summary>
        /// The timer is enabled at design time with a 1000 ms interval. It fires once, expands the
        /// document grid's rows and stops, so a document loaded by the constructor shows expanded
        /// about a second after the form opens.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.grxSaleDoc.ExpandRows();
            this.timer1.Stop();
        }

        /// <summary>
        /// When a good is picked or scanned in goodTextBox, the document grid moves to that good's
        /// line and loads it as if the user had selected it.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            try
            {
                if (good != null)
                {
                    if (this.grxSaleDoc.MainGridEX.RootTable != null)
                    {
                        // Runs only when the grid shows child tables, which means a document with
                        // details is loaded.
                        if (this.grxSaleDoc.MainGridEX.RootTable.ChildTables.Count > 0)
                        {
                            bool hasGood = false;

                            // Header rows have no GoodID column and are skipped. GUIDs are
                            // compared as upper-case text.
                            for (int i = 0; i < this.grxSaleDoc.MainGridEX.RowCount; i++)
                            {
                                GridEXRow goodRow = this.grxSaleDoc.MainGridEX.GetRow(i);

                                if (goodRow.Table.Columns["GoodID"] != null)
                                {
                                    if (goodRow.Cells["GoodID"].Value.ToString().ToUpper() == good.GoodID.ToString().ToUpper())
                                    {
                                        hasGood = true;
                                        // MoveTo runs with selection events suppressed.
                                        // AfterSelectRow is then called once directly, after the
                                        // guard is restored, so the line is loaded exactly once.
                                        this._bRaiseEvent = false;
                                        this.grxSaleDoc.MainGridEX.MoveTo(goodRow);
                                        this._bRaiseEvent = true;
                                        this.AfterSelectRow();
                                        break;
                                    }
                                }
                            }

                            // Warns when no line of the document has this good and returns focus
                            // to the good box.
                            if (hasGood == false)
                            {
                                MyMessageBox.Show("کالا در فاکتور پیدا نشد", "", MyMessageBoxIcon.Warning);
                                this.goodTextBox.Focus();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the grid stays where it was.
                LogExceptions.LogThis("SaleReturnDocForm", "SelectGood", ex, true);
            }
        }

        #endregion event

        #region function

        /// <summary>
        /// Saves the pending return in this order: checks, discount share, payment dialog,
        /// confirmation, header insert, detail insert, discount posting, ledger postings, optional
        /// print, reset. Any early exit stops before the header insert.
        /// </summary>
        private void Save(bool print)
        {
            // No return can be saved while the accounting year is inactive.
            if (AccountYearClass.Active == false)
            {
                MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار", MyMessageBoxIcon.Error);
                return;
            }

            // An empty or missing pending table means there is nothing to save.
            if (this._dtReturnGoods == null || this._dtReturnGoods.Rows.Count == 0)
            {
                MyMessageBox.Show("کالایی برای ثبت وجود ندارد", "خطا", MyMessageBoxIcon.Error);
                return;
            }

            // The header is needed to link the return to its sale.
            if (this._saleHeaderID == Guid.Empty)
            {
                MyMessageBox.Show("هدر سند نامشخص است", "خطا", MyMessageBoxIcon.Error);
                return;
            }

            //we should return discount to customer account
            long totalDiscount = 0L;
            // Regular and kiosk customers get no discount returned.
            if (this._customerID != BaseObjects.RegularCustomerID && this._customerID != BaseObjects.KioskCustomerID)
            {
                // Discount that went to the customer's account for this sale. It only decides
                // whether the proportional share is computed; its own value is then replaced.
                totalDiscount = SaleHeaderDocClass.GetDiscountGoneToAccount(this._saleHeaderID);
                if (totalDiscount > 0L)
                {
                    //محاسبه تخفیف، نسبت به خالص فاکتور
                    long totalForDiscount = 0L;
                    for (int i = 0; i < this._dtReturnGoods.Rows.Count; i++)
                    {
                        // The detail row is found by GoodID in _ds, and only the first match is
                        // used.
                        DataRow[] rowOfThisGood = (this._ds.Tables[1].Select("GoodID = '" + this._dtReturnGoods.Rows[i]["GoodID"] + "'"));
                        if (rowOfThisGood.Length > 0)
                        {
                            long manual;
                            long.TryParse(rowOfThisGood[0]["ManualDiscount"].ToString(), out manual);

                            long automatic;
                            long.TryParse(rowOfThisGood[0]["AutoDiscount"].ToString(), out automatic);

                            decimal count;
                            decimal.TryParse(rowOfThisGood[0]["Count"].ToString(), out count);

                            decimal goodCount;
                            decimal.TryParse(this._dtReturnGoods.Rows[i]["Count"].ToString(), out goodCount);

                            // Example: manual 30,000 plus automatic 20,000 on 10 units, with 4
                            // returned, gives 50,000 / 10 × 4 = 20,000. The cast to long truncates
                            // any fraction.
                            long totalForThisGood = (long) ((decimal) (manual + automatic) / count * goodCount);
                            totalForDiscount += totalForThisGood;
                        }
                    }
                    // The proportional sum of line discounts for the returned quantities replaces
                    // the account discount.
                    totalDiscount = totalForDiscount;
                    //محاسبه تخفیف، نسبت به خالص فاکتور
                }
            }
            //we should return discount to customer account
            string docNumber = string.Empty;

            PayMethodForm frm;

            Guid cashID;
            Guid branchID;
            DataTable chequeIDs;
            PayChequeCollection payChequeCollection;
            DataTable bestankarPayOrGetChequeDoc;
            long payByCash;
            long payByBranch;
            long payByCheque;
            long payByCredit;
            long payByDiscount;

            string persianDate = string.Empty;
            // Today's date in the Persian calendar goes into the payment description.
            ConvertDate.ConvertDominiDateToPersianDate(ref persianDate, DateTime.Now);

            // The amount to pay out is the pending total plus the discount share. The dialog is
            // opened as a sale-return payment for this customer.
            frm = new PayMethodForm(Guid.Empty, null, 0L, 0L, 0L, (long) this.nebTotalAmount.Value + totalDiscount, PayChequeUserControl.CalledBy.ReturnSale, Guid.Empty, "سند مرجوعی در تاریخ " + persianDate, this._customerID, Guid.Empty, Guid.Empty, null, null);
            // On OK the payment split and cheque data are copied out. On cancel the toolbar is
            // reset so Save can be clicked again, and nothing is written.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                cashID = frm.CashID;
                branchID = frm.BranchID;
                chequeIDs = frm.ChequeIDs;
                payChequeCollection = frm.PayCheques;
                bestankarPayOrGetChequeDoc = frm.BestankarGetOrPayDoc;
                payByCash = frm.PayByCash;
                payByBranch = frm.PayByBranch;
                payByCheque = frm.PayByCheque;
                payByCredit = frm.PayByCredit;
                payByDiscount = frm.PayByDiscount;
            }
            else
            {
                this.toolbar1.Mode = ToolbarMode.None;
                this.toolbar1.SaveButtonEnabled = true;
                this.toolbar1.SaveAndPrintButtonEnabled = true;
                return;
            }
            frm.Dispose();

            // Confirmation with No as the default button. Answering No returns without saving.
            if (MyMessageBox.Show("آیا از مرجوع کردن کالاهای انتخاب شده اطمینان دارید؟", "ثبت سند مرجوعی", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            docNumber = string.Empty;
            // The header insert gets the pending total without the discount, the payment split,
            // the customer, the description and the pending table. docNumber is filled through ref
            // and used in every posting comment.
            MethodReturn save_return = SaleReturnHeaderClass.Insert(this._saleHeaderID, (long) this.nebTotalAmount.Value, cashID, branchID, payByCash, payByBranch, payByCredit, payByCheque, payByDiscount,
                                                                    this._customerID, this.txtDescription.Text, this._dtReturnGoods, ref docNumber);
            if (save_return.WorkProperly)
            {
                // The details are inserted only after the header succeeded, under the header's
                // InsertedRowID.
                MethodReturn detailReturn = SaleReturnDetailClass.Insert(save_return.InsertedRowID, this._dtReturnGoods, this._customerID);
                if (detailReturn.WorkProperly)
                {
                    //we should return discount to customer account
                    if (this._customerID != BaseObjects.RegularCustomerID && this._customerID != BaseObjects.KioskCustomerID)
                    {
                        SaleHeaderDocClass.GetAllGoodCount(this._saleHeaderID);

                        if (totalDiscount > 0L)
                        {
                            decimal countAllReturnGoods = 0;
                            for (int i = 0; i < this._dtReturnGoods.Rows.Count; i++)
                            {
                                decimal count;
                                decimal.TryParse(this._dtReturnGoods.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.Count.ToString()].ToString(), out count);

                                countAllReturnGoods += count;
                            }

                            // Posts the proportional discount to the customer's discount account
                            // (DBTables.CSDiscount), tied to the new return header.
                            MoeinClass.Insert("بابت (سند مرجوعی از فروش) به شماره سند " + docNumber, 0L, totalDiscount, (int) DBTables.CSDiscount, this._customerID,
                                              (int) DocTypes.SaleReturnDocID, save_return.InsertedRowID);
                        }
                    }
                    //we should return discount to customer account

                    this.InsertMoein(this._customerID, (long) this.nebTotalAmount.Value + totalDiscount, payByCash, payByBranch, payByCredit, payByDiscount, branchID,
                                     save_return.InsertedRowID, docNumber, chequeIDs, bestankarPayOrGetChequeDoc, payChequeCollection);

                    // Printing uses a copy of the pending table and runs on a separate thread, so
                    // the form is not blocked while the document prints.
                    if (print)
                    {
                        this._returnSaleInvoicePrintFields = new ReturnSaleOrBuyInvoicePrintFieldsClass(this._dtReturnGoods.Copy(), docNumber, this._customerID, (long) this.nebTotalAmount.Value,
                                                                                                        (long) this.nebTotalAmount.Value, this.txtDescription.Text,
                                                                                                        (long) this.nebTotalAmount.Value, ValvoToUtilityClass.GetServerDateTime());

                        Thread printThread = new Thread(this.DoPrint);
                        printThread.Start();

                        this.toolbar1.Mode = ToolbarMode.Print;
                    }

                    // The pending lines are cleared before RefreshGridExDoc so it does not offer
                    // to save them again.
                    if (this._dtReturnGoods != null)
                        this._dtReturnGoods.Rows.Clear();

                    this.toolbar1.Mode = ToolbarMode.Saved;
                    // Passing null unbinds the document grid and resets all inputs and IDs.
                    this.RefreshGridExDoc(null);
                    // Tells subscribers that a sale return has been saved.
                    OnReturnSaleDoc();
                }
                else
                {
                    // Shows the detail insert's own message, or a generic one when that message is
                    // empty.
                    if (detailReturn.Message != string.Empty)
                    {
                        MyMessageBox.Show(detailReturn.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // Same message choice for a failed header insert. Nothing further is written in
                // that case.
                if (save_return.Message != string.Empty)
                {
                    MyMessageBox.Show(save_return.Message, "خطا", MyMessageBoxIcon.Error);
                }
                else
                {
                    MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs on the print thread and reads only _returnSaleInvoicePrintFields. Exceptions are
        /// logged here because an unhandled exception on a worker thread ends the process.
        /// </summary>
        private void DoPrint()
        {
            try
            {
                ReturnSaleOrBuyInvoicePrintClass ps = new ReturnSaleOrBuyInvoicePrintClass();
                ps.ReturnSalesOrBuyPrint(this._returnSaleInvoicePrintFields, ReturnSaleOrBuyInvoicePrintClass.ReturnDocType.Sale);
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("SaleReturnDocForm", "DoPrint", exc, true);
            }
        }

        /// <summary>
        /// Builds the pending-table schema. The column names come from DetailDataTableFields, which
        /// AddReturnRow, CalCulateTotalAmount, SetFormatOfCountColumn and the inserts all rely on.
        /// StoreCount is typed double while Count is decimal.
        /// </summary>
        private void CreateDTReturnGoods()
        {
            // A new table replaces the old one, so any binding to the old table must be refreshed
            // by the caller.
            this._dtReturnGoods = new DataTable();

            this._dtReturnGoods.Columns.Add(SaleReturnHeaderClass.DetailDataTableFields.Row.ToString(), typeof (int));
            this._dtReturnGoods.Columns.Add(SaleReturnHeaderClass.DetailDataTableFields.GoodID.ToString(), typeof (Guid));
            this._dtReturnGoods.Columns.Add(SaleReturnHeaderClass.DetailDataTableFields.SaleDetailDocID.ToString(), typeof (Guid));
            this._dtReturnGoods.Columns.Add(SaleReturnHeaderClass.DetailDataTableFields.StoreID.ToString(), typeof (Guid));
            this._dtReturnGoods.Columns.Add(SaleReturnHeaderClass.DetailDataTableFields.UnitPrice.ToString(), typeof (long));
            this._dtReturnGoods.Columns.Add(SaleReturnHeaderClass.DetailDataTableFields.Count.ToString(), typeof (decimal));
            this._dtReturnGoods.Columns.Add(SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString(), typeof (double));
            this._dtReturnGoods.Columns.Add(SaleReturnHeaderClass.DetailDataTableFields.GoodName.ToString(), typeof (string));
            this._dtReturnGoods.Columns.Add(SaleReturnHeaderClass.DetailDataTableFields.StoreName.ToString(), typeof (string));
            this._dtReturnGoods.Columns.Add(SaleReturnHeaderClass.DetailDataTableFields.RowTotalPrice.ToString(), typeof (long));
        }

        /// <summary>
        /// Loads everything that depends on the selected detail line: sold quantity, per-store
        /// quantities, return amount and main-unit label.
        /// </summary>
        private void AfterSelectRow()
        {
            if (this._bRaiseEvent == false)
                return;

            // Zeroing first fires nebReturnCount_TextChanged, which resets the amount and store
            // counts to the new line.
            this.nebReturnCount.Value = 0;

            GridEXRow detailDoc = this.GetSelectedRow();
            if (detailDoc != null)
            {
                Guid detailID = (Guid) detailDoc.Cells[SaleDetailDocClass.Fields.DetailID.ToString()].Value;
                Guid goodID = (Guid) detailDoc.Cells[SaleDetailDocClass.Fields.GoodID.ToString()].Value;

                // The header is looked up from the detail ID rather than read from the grid.
                Guid headerID = SaleDetailDocClass.GetDocHeaderID(detailID);
                if (headerID != Guid.Empty)
                {
                    if (goodID != Guid.Empty)
                    {
                        //افزودن تعداد فروش رفته برای این دکمه
                        decimal countGoodSale = SaleDetailDocClass.GetTotalSaleCount(headerID, goodID);
                        // This is the total of the good across all lines of that header, not only
                        // the selected line.
                        this._soldCount = countGoodSale;
                        //افزودن تعداد فروش رفته برای این دکمه

                        DataTable dtStoreCount = Good.GetStoreCountWithAllStore(goodID);
                        // Decimal columns are turned into double, and an untyped StoreCount
                        // column, which is therefore string, is added for the user to fill.
                        if (dtStoreCount != null)
                        {
                            ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dtStoreCount);
                            dtStoreCount.Columns.Add(SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString());
                        }

                        // Binding null clears the store grid.
                        this.grxStoreCount.DataSource = dtStoreCount;

                        long totalPrice;
                        long.TryParse(detailDoc.Cells[SaleDetailDocClass.Fields.TotalPrice.ToString()].Value.ToString(), out totalPrice);
                        // The return count was just set to zero, so CalculateAmount returns 0
                        // here.
                        this.nebReturnAmount.Value = (decimal) this.CalculateAmount(this.nebReturnCount.Value, countGoodSale, totalPrice);


                        Good good = Good.Load(goodID);
                        if (good != null)
                        {
                            // The main unit is read from a property of the good. If it is missing,
                            // the label keeps its previous text.
                            Good mainUnit = good.Properties[BaseObjects.GoodMainUnitPropertyID].ObjectValue as Good;
                            if (mainUnit != null)
                            {
                                this.lblMainUnit.Text = mainUnit.GoodName;
                            }
                        }

                        // Moves the cursor to the return count, ready for input.
                        this.nebReturnCount.Focus();
                        return;
                    }
                }
            }
            else
            {
                // Reached only when no detail row is selected. An empty header or good ID returns
                // without this reset, leaving only the zeroed count.
                this._soldCount = 0;
                this.nebReturnAmount.Value = 0;
                this.nebReturnCount.Value = 0;
                this.lblMainUnit.Text = "---";
                this.grxStoreCount.DataSource = null;
            }
        }

        /// <summary>
        /// Appends one pending line. It does nothing if the table has not been created yet.
        /// </summary>
        private void AddReturnRow(Guid goodID, Guid detailID, Guid storeID, long rowTotalAmount, decimal storeCount, decimal returnCount, string storeName, string goodName)
        {
            if (this._dtReturnGoods == null)
                return;

            DataRow row = this._dtReturnGoods.NewRow();
            // Row is a 1-based position taken from the current row count.
            row[SaleReturnHeaderClass.DetailDataTableFields.Row.ToString()] = this._dtReturnGoods.Rows.Count + 1;
            row[SaleReturnHeaderClass.DetailDataTableFields.GoodID.ToString()] = goodID;
            row[SaleReturnHeaderClass.DetailDataTableFields.SaleDetailDocID.ToString()] = detailID;
            row[SaleReturnHeaderClass.DetailDataTableFields.StoreID.ToString()] = storeID;
            // UnitPrice is the store amount divided by the store count, for example 200,000 / 4 =
            // 50,000. It is 0 when either value is zero.
            if (rowTotalAmount > 0L && storeCount > 0)
            {
                row[SaleReturnHeaderClass.DetailDataTableFields.UnitPrice.ToString()] = (decimal) rowTotalAmount / storeCount;
            }
            else
            {
                row[SaleReturnHeaderClass.DetailDataTableFields.UnitPrice.ToString()] = 0;
            }
            row[SaleReturnHeaderClass.DetailDataTableFields.RowTotalPrice.ToString()] = rowTotalAmount;
            row[SaleReturnHeaderClass.DetailDataTableFields.Count.ToString()] = returnCount;
            row[SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()] = storeCount;
            row[SaleReturnHeaderClass.DetailDataTableFields.GoodName.ToString()] = goodName;
            row[SaleReturnHeaderClass.DetailDataTableFields.StoreName.ToString()] = storeName;

            this._dtReturnGoods.Rows.Add(row);
        }

        /// <summary>
        /// Resets every input, unbinds all three grids and clears the header and customer IDs.
        /// RefreshGridExDoc calls it with selection events suppressed.
        /// </summary>
        private void ClearControl()
        {
            this._soldCount = 0;
            this.nebReturnAmount.Value = 0;
            this.nebReturnCount.Value = 0;
            this.nebTotalAmount.Value = 0;
            this.txtDescription.Text = string.Empty;
            this.lblMainUnit.Text = "---";

            this.grxSaleReturnGoods.DataSource = null;
            this.grxSaleDoc.MainGridEX.DataSource = null;
            this.grxStoreCount.DataSource = null;
            this._customerID = Guid.Empty;
            this._saleHeaderID = Guid.Empty;
        }

        /// <summary>
        /// Pro-rata share of a line total: round(totalPrice / mainCount × storeCount). Any input of
        /// zero or below gives 0. Example: 1,000 over 3 units with 1 returned gives 333.33, which
        /// rounds to 333.
        /// </summary>
        private long CalculateAmount(decimal storeCount, decimal mainCount, long totalPrice)
        {
            if (storeCount > 0 && totalPrice > 0 && mainCount > 0)
            {
                // Math.Round on a decimal uses banker's rounding by default, so 2.5 becomes 2 and
                // 3.5 becomes 4.
                return (long) Math.Round(((decimal) totalPrice / mainCount * storeCount));
            }

            return 0L;
        }

        /// <summary>
        /// Sets nebTotalAmount to the sum of pending RowTotalPrice minus an optional header-level
        /// discount, and switches the toolbar mode.
        /// </summary>
        private void CalCulateTotalAmount(bool allInvoice)
        {
            this.nebTotalAmount.Value = 0;
            long discount = 0;
            // For a whole-invoice return, the discount is the header TotalDiscount minus every
            // line's manual and automatic discounts. Example: 80,000 on the header with line
            // discounts of 30,000 and 20,000 leaves 30,000.
            if (allInvoice)
            {
                DataSet ds = SaleHeaderDocClass.GetDocWithDetails(this._saleHeaderID);
                if (ds != null)
                {
                    if (ds.Tables.Count > 1)
                    {
                        long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.TotalDiscount.ToString()].ToString(), out discount);
                        for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                        {
                            long manual;
                            long.TryParse(ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.ManualDiscount.ToString()].ToString(), out manual);

                            long automatic;
                            long.TryParse(ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.AutoDiscount.ToString()].ToString(), out automatic);

                            discount -= manual;
                            discount -= automatic;
                        }
                    }
                }
            }
            // Example: pending lines of 400,000 and 200,000 with a 30,000 discount give 570,000.
            // When allInvoice is false, discount stays 0.
            if (this._dtReturnGoods != null)
            {
                long totalPrice = 0;
                for (int i = 0; i < this._dtReturnGoods.Rows.Count; i++)
                {
                    long amount;
                    long.TryParse(this._dtReturnGoods.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.RowTotalPrice.ToString()].ToString(), out amount);
                    totalPrice += amount;
                }

                this.nebTotalAmount.Value = totalPrice - discount;
            }

            // Edit mode lets the user save while lines are pending. None mode is used when the
            // list is empty.
            if (this._dtReturnGoods != null && this._dtReturnGoods.Rows.Count > 0)
            {
                this.toolbar1.Mode = ToolbarMode.Edit;
            }
            else
            {
                this.toolbar1.Mode = ToolbarMode.None;
            }
        }

        /// <summary>
        /// Returns the current detail row of the document grid and, as a side effect, stores the
        /// sale header and customer IDs. A header row returns null but still sets those IDs.
        /// </summary>
        private GridEXRow GetSelectedRow()
        {
            try
            {
                GridEXRow rowGood = null;
                if (this.grxSaleDoc.CurrentRow != null)
                {
                    if (this.grxSaleDoc.CurrentRow.RowType == RowType.Record)
                    {
                        // A row whose table has exactly one child table is treated as a header
                        // row.
                        if (this.grxSaleDoc.CurrentRow.Table.ChildTables.Count == 1)
                        {
                            if (this.grxSaleDoc.CurrentRow.Table.Columns[SaleHeaderDocClass.Fields.HeaderID.ToString()] != null)
                            {
                                if (this.grxSaleDoc.CurrentRow.Cells[SaleHeaderDocClass.Fields.HeaderID.ToString()].Value is Guid)
                                {
                                    this._saleHeaderID = (Guid) this.grxSaleDoc.CurrentRow.Cells[SaleHeaderDocClass.Fields.HeaderID.ToString()].Value;

                                    if (this.grxSaleDoc.CurrentRow.Cells[SaleHeaderDocClass.Fields.CustomerID.ToString()].Value is Guid)
                                    {
                                        this._customerID = (Guid) this.grxSaleDoc.CurrentRow.Cells[SaleHeaderDocClass.Fields.CustomerID.ToString()].Value;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For other rows it walks up the parents to the first record with a
                            // Guid HeaderID and takes the header and customer from there.
                            rowGood = this.grxSaleDoc.CurrentRow;
                            while (true)
                            {
                                if (rowGood.Parent == null)
                                    break;
                                rowGood = rowGood.Parent;

                                if (rowGood.RowType == RowType.Record)
                                {
                                    if (rowGood.Table.Columns[SaleHeaderDocClass.Fields.HeaderID.ToString()] != null)
                                    {
                                        if (rowGood.Cells[SaleHeaderDocClass.Fields.HeaderID.ToString()].Value is Guid)
                                        {
                                            this._saleHeaderID = (Guid) rowGood.Cells[SaleHeaderDocClass.Fields.HeaderID.ToString()].Value;

                                            if (rowGood.Cells[SaleHeaderDocClass.Fields.CustomerID.ToString()].Value is Guid)
                                            {
                                                this._customerID = (Guid) rowGood.Cells[SaleHeaderDocClass.Fields.CustomerID.ToString()].Value;
                                            }
                                            break;
                                        }
                                    }
                                }
                            }

                            // The current row is returned when it has a Guid DetailID. Otherwise
                            // rowGood is left at the last ancestor visited.
                            if (this.grxSaleDoc.CurrentRow.Table.Columns[SaleDetailDocClass.Fields.DetailID.ToString()] != null)
                            {
                                if (this.grxSaleDoc.CurrentRow.Cells[SaleDetailDocClass.Fields.DetailID.ToString()].Value is Guid)
                                {
                                    rowGood = this.grxSaleDoc.CurrentRow;
                                }
                            }
                        }
                    }
                }
                return rowGood;
            }
            catch (Exception exc)
            {
                // Errors are logged without the last flag set, and the caller receives null.
                LogExceptions.LogThis("SaleReturnDocForm", "SetSelectedRowID", exc, false);
                return null;
            }
        }

        /// <summary>
        /// Checks a pending add in this order: a non-zero count, a selected line, the quantity
        /// still returnable after earlier saved returns, the invoice quantity against pending
        /// lines, a bound store grid, and a store split equal to the count.
        /// </summary>
        private bool AllowAdd()
        {
            // A zero count marks the required box through CheckForcing and rejects the add.
            if (this.nebReturnCount.Value == 0)
            {
                this.nebReturnCount.CheckForcing();
                return false;
            }

            if (this._saleHeaderID != Guid.Empty)
            {
                GridEXRow goodRow = this.GetSelectedRow();
                if (goodRow != null)
                {
                    if (goodRow.Cells[SaleDetailDocClass.Fields.GoodID.ToString()] != null)
                    {
                        if (goodRow.Cells[SaleDetailDocClass.Fields.GoodID.ToString()].Value is Guid)
                        {
                            Guid goodID = (Guid) goodRow.Cells[SaleDetailDocClass.Fields.GoodID.ToString()].Value;
                            // Example: 10 sold and 7 already returned allows at most 3, so 4 is
                            // rejected. The message shows both numbers with ".000" removed.
                            decimal countReturned = SaleReturnHeaderClass.GetBeforReturnCount(this._saleHeaderID, goodID);
                            if (this.nebReturnCount.Value > this._soldCount - countReturned)
                            {
                                MyMessageBox.Show(("مقدار " + countReturned.ToString() + " " + this.lblMainUnit.Text + " قبلا مرجوع شده است، مقدار باقی مانده: " + (this._soldCount - countReturned).ToString() +
                                                      " " + this.lblMainUnit.Text).Replace(".000", ""), "خطا", MyMessageBoxIcon.Error);
                                return false;
                            }
                        }
                        else
                            return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // Also rejects any count above the sold total.
            if (this.nebReturnCount.Value > this._soldCount)
                return false;

            GridEXRow row = this.GetSelectedRow();
            if (row != null)
            {
                if (row.Table.Columns[SaleDetailDocClass.Fields.GoodID.ToString()] != null)
                {
                    string goodID = row.Cells[SaleReturnHeaderClass.DetailDataTableFields.GoodID.ToString()].Value.ToString();
                    if (this._dtReturnGoods != null)
                    {
                        // Sums Count over the pending lines already added for this good.
                        DataRow[] rowOfThisGood = this._dtReturnGoods.Select(SaleReturnHeaderClass.DetailDataTableFields.GoodID + " = '" + goodID + "'");
                        decimal count = 0;
                        for (int i = 0; i < rowOfThisGood.Length; i++)
                        {
                            decimal countOfRowReturn;
                            decimal.TryParse(rowOfThisGood[i]["Count"].ToString(), out countOfRowReturn);
                            count = count + countOfRowReturn;
                        }

                        // Sums Count over every detail row of this good in the loaded invoice.
                        // This needs _ds to be loaded.
                        DataRow[] countRowOfThisGoodInThisDoc = this._ds.Tables[1].Select("GoodID = '" + goodID + "'");
                        decimal countOfGoodInThisDoc = 0;
                        for (int i = 0; i < countRowOfThisGoodInThisDoc.Length; i++)
                        {
                            decimal countRow;
                            decimal.TryParse(countRowOfThisGoodInThisDoc[i]["Count"].ToString(), out countRow);
                            countOfGoodInThisDoc = countOfGoodInThisDoc + countRow;
                        }

                        // Pending plus new must not exceed the invoice quantity. Example: 6 on the
                        // invoice with 4 pending rejects an add of 3.
                        if (count + this.nebReturnCount.Value > countOfGoodInThisDoc)
                        {
                            MyMessageBox.Show("مقدار انتخاب شده بیش از مقدار فاکتور میباشد", "هشدار", MyMessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
            }

            // The store grid must be bound and must have a StoreID column before quantities can be
            // assigned.
            if (this.grxStoreCount.RootTable != null)
            {
                if (this.grxStoreCount.RootTable.Columns[StoreClass.Fields.StoreID.ToString()] != null)
                {
                    //ok
                }
                else
                {
                    MyMessageBox.Show("مقداری که باید به انبار مرجوع شود نامشخص است", "مقدار انبار", MyMessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                MyMessageBox.Show("مقداری که باید به انبار مرجوع شود نامشخص است", "مقدار انبار", MyMessageBoxIcon.Warning);
                return false;
            }

            // The store shares must add up exactly to the return count. Example: a count of 5
            // split 3 + 2 passes, while 3 + 1 is rejected.
            decimal countTotalInColumn = 0;
            for (int i = 0; i < this.grxStoreCount.RowCount; i++)
            {
                decimal countInColumn;
                decimal.TryParse(this.grxStoreCount.GetRow(i).Cells[SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].Value.ToString(), out countInColumn);
                countTotalInColumn += countInColumn;
            }

            if (countTotalInColumn != this.nebReturnCount.Value)
            {
                MyMessageBox.Show("مقداری که باید به انبار مرجوع شود با مقدار انتخاب شده برابر نمیباشد", "مقدار انبار", MyMessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Binds a new document, first offering to save pending lines. Yes raises the toolbar's
        /// save event and Cancel does nothing; in both cases the new document is not loaded. No, or
        /// having no pending lines, discards the pending lines and binds the new document.
        /// </summary>
        private void RefreshGridExDoc(DataSet ds)
        {
            bool firstTime = true;
            if (this._dtReturnGoods != null)
            {
                if (this._dtReturnGoods.Rows.Count > 0)
                {
                    DialogResult result = MyMessageBox.Show(MyStrings.Default.SaveDoc, "ذخیره سند", MyMessageBoxButton.YesNoCancel, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        firstTime = false;
                        this.toolbar1.RaiseSaveEvent();
                    }

                    if (result == DialogResult.Cancel)
                    {
                        firstTime = false;
                    }

                    if (result == DialogResult.No)
                    {
                        firstTime = true;
                    }
                }
            }

            if (firstTime)
            {
                this._ds = ds;

                if (this._dtReturnGoods != null)
                    this._dtReturnGoods.Rows.Clear();

                // Selection events are suppressed while controls are cleared and the grid is
                // rebound, so AfterSelectRow does not run on rows that are about to change.
                this._bRaiseEvent = false;
                this.ClearControl();

                if (ds != null)
                {
                    // A null DataSet only clears the controls; nothing is bound.
                    SaleHeaderDocClass.SetGrid(this.grxSaleDoc, this.lblNotPermissionForUsers, ds, true, false, false, true);
                    this.grxSaleDoc.ExpandRows();
                }
                this._bRaiseEvent = true;

                // Called for its side effect of setting the header and customer IDs from the row
                // the grid starts on.
                this.GetSelectedRow();
            }
        }

        /// <summary>
        /// Shows StoreCount with three decimals if any pending store count has a fractional part,
        /// otherwise as whole numbers with grouping. The grid must already be bound, because
        /// RootTable is used.
        /// </summary>
        private void SetFormatOfCountColumn()
        {
            if (this._dtReturnGoods != null)
            {
                if (this._dtReturnGoods.Rows.Count > 0)
                {
                    this.grxSaleReturnGoods.RootTable.Columns[SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatMode = FormatMode.Always;
                    this.grxSaleReturnGoods.RootTable.Columns[SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatString = "{0:#,#}";

                    for (int i = 0; i < this._dtReturnGoods.Rows.Count; i++)
                    {
                        double returnCount;
                        double.TryParse(this._dtReturnGoods.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].ToString(), out returnCount);

                        // Example: 2.5 switches the column to "{0:#,#.000}", which shows 2.500,
                        // and the first such value ends the scan.
                        if (returnCount.ToString().IndexOf(".") != -1)
                        {
                            this.grxSaleReturnGoods.RootTable.Columns[SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatMode = FormatMode.Always;
                            this.grxSaleReturnGoods.RootTable.Columns[SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatString = "{0:#,#.000}";
                            break;
                        }
                    }
                }
                else
                {
                    this.grxSaleReturnGoods.RootTable.Columns[SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatMode = FormatMode.Always;
                    this.grxSaleReturnGoods.RootTable.Columns[SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatString = "{0:#,#}";
                }
            }
            else
            {
                this.grxSaleReturnGoods.RootTable.Columns[SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatMode = FormatMode.Always;
                this.grxSaleReturnGoods.RootTable.Columns[SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].FormatString = "{0:#,#}";
            }
        }

        /// <summary>
        /// Writes the ledger side of a saved return: the customer credit for the payable amount,
        /// cheques handed over, new cheques, cash, branch transfer, discount transfer and credit
        /// return. Each step uses the return header ID and docNumber in its entries.
        /// </summary>
        private void InsertMoein(Guid customerID, long payble, long PayByCash, long PayByBranch, long payByCredit, long payByDiscount, Guid fromBranch, Guid saleReturnHeaderDoc, string docNumber,
                                 DataTable chequeIDs, DataTable bestankarPayOrGetDoc, PayChequeCollection payChequeCollection)
        {
            string moeinComment = "بابت (سند مرجوعی از فروش) به شماره سند " + docNumber;

            // With no customer, nothing is posted.
            if (customerID != Guid.Empty)
            {
                bool isSalaried = false;
                // When the personnel module is on and the customer is neither regular nor kiosk, a
                // staff customer's entries go to the Personnel table instead of CS.
                if (RV2.Maduls.Personnel)
                {
                    if (this._customerID != Guid.Empty && this._customerID != BaseObjects.RegularCustomerID && this._customerID != BaseObjects.KioskCustomerID)
                    {
                        isSalaried = CSClass.IsPersonel(this._customerID);
                    }
                }

                DBTables moeinTable = DBTables.CS;
                if (isSalaried)
                {
                    moeinTable = DBTables.Personnel;
                }

                // The payable amount is posted in the first amount argument on the customer's
                // account, and only when it is positive.
                if (payble > 0L)
                {
                    MoeinClass.Insert(moeinComment, payble, 0L, (int) moeinTable, customerID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc);
                }

                // Cheque handling applies only to customers other than regular and kiosk.
                if (customerID != BaseObjects.RegularCustomerID && customerID != BaseObjects.KioskCustomerID)
                {
                    if (chequeIDs != null)
                    {
                        for (int i = 0; i < chequeIDs.Rows.Count; i++)
                        {
                            Guid payChequeID = Guid.Empty;
                            Guid getChequeID = Guid.Empty;

                            // Each row may carry a pay cheque ID, a received cheque ID, or both.
                            // Values that are missing, not a Guid, or empty are ignored.
                            if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] != null)
                            {
                                if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] is Guid)
                                {
                                    if ((Guid) chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] != Guid.Empty)
                                    {
                                        payChequeID = (Guid) chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()];
                                    }
                                }
                            }

                            if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] != null)
                            {
                                if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] is Guid)
                                {
                                    if ((Guid) chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] != Guid.Empty)
                                    {
                                        getChequeID = (Guid) chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()];
                                    }
                                }
                            }

                            string ChequeNumber = string.Empty;
                            string ChequeDocNumber = string.Empty;
                            long Amount = 0L;

                            // A received cheque handed to the customer gets PayToCSID set to the
                            // customer and its courier cleared. It is posted on the customer's
                            // account and on its bestankar document, its history and state are
                            // updated, and it is linked to the return.
                            if (getChequeID != Guid.Empty)
                            {
                                ChequeNumber = GetChequeClass.GetGetCheque_ChequeNumber(getChequeID);
                                ChequeDocNumber = GetChequeClass.GetGetCheque_ChequeDocNumber(getChequeID);
                                Amount = GetChequeClass.GetGetCheque_ChequeAmount(getChequeID);

                                string commentDhequeRialy = " پرداخت چک مشتری به شماره چک " + ChequeNumber + "، شماره ثبت " + ChequeDocNumber + "، " + moeinComment;
                                GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCSID, customerID);
                                GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCourier, null);

                                Guid newStatus = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);

                                MoeinClass.Insert(commentDhequeRialy, 0L, Amount, (int) moeinTable, customerID, (int) DocTypes.GetChequeDocID, getChequeID, (int) DocTypes.SaleReturnDocID,
                                                  saleReturnHeaderDoc);
                                DataRow[] bestankarPayOrGetChequeDocRow = bestankarPayOrGetDoc.Select("ChequeID = '" + getChequeID.ToString() + "'");
                                // The bestankar document is taken from the first row of
                                // bestankarPayOrGetDoc with this ChequeID.
                                MoeinClass.Insert(moeinComment, Amount, 0L, (int) DBTables.GetDoc, (Guid) bestankarPayOrGetChequeDocRow[0]["BestankarDoc"], (int) DocTypes.GetChequeDocID, getChequeID,
                                                  (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc);

                                string comment = "پرداخت چک به طرف حساب (" + CSClass.GetCSName(customerID) + ")";
                                ChequeUtilityClass.InsertChequeHistory(getChequeID, newStatus, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari, comment);
                                GetChequeClass.UpdateStateAndOperation(getChequeID, newStatus, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);

                                SaleReturnHeaderClass.InsertConChequeAndSaleReturnDoc(saleReturnHeaderDoc, Guid.Empty, getChequeID);
                            }

                            // One of our own returned cheques, paid out again, follows the same
                            // pattern against the PayDoc table and its pay-again operation.
                            if (payChequeID != Guid.Empty)
                            {
                                ChequeNumber = PayChequeClass.GetPayCheque_ChequeNumber(payChequeID);
                                ChequeDocNumber = PayChequeClass.GetPayCheque_ChequeDocNumber(payChequeID);
                                Amount = PayChequeClass.GetPayCheque_ChequeAmount(payChequeID);

                                string commentDhequeRial = " پرداخت چک استرداد شده خودمان به شماره چک " + ChequeNumber + "، شماره ثبت " + ChequeDocNumber + "، " + moeinComment;
                                PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CSID, customerID);
                                PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CourierID, null);

                                MoeinClass.Insert(commentDhequeRial, 0L, Amount, (int) moeinTable, customerID, (int) DocTypes.PayChequeDocID, payChequeID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc);
                                DataRow[] bestankarPayOrGetChequeDocRow = bestankarPayOrGetDoc.Select("ChequeID = '" + payChequeID.ToString() + "'");
                                MoeinClass.Insert(commentDhequeRial, Amount, 0L, (int) DBTables.PayDoc, (Guid) bestankarPayOrGetChequeDocRow[0]["BestankarDoc"], (int) DocTypes.PayChequeDocID,
                                                  payChequeID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc);

                                string comment = "پرداخت دوباره چک پس از استرداد به طرف حساب (" + CSClass.GetCSName(customerID) + ")";
                                Guid newStatus = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);
                                ChequeUtilityClass.InsertChequeHistory(payChequeID, newStatus, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman, comment);
                                PayChequeClass.UpdateStateAndOperation(payChequeID, newStatus, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);

                                SaleReturnHeaderClass.InsertConChequeAndSaleReturnDoc(saleReturnHeaderDoc, payChequeID, Guid.Empty);
                            }
                        }
                    }

                    // Each new cheque is saved first. On success it gets history, two postings
                    // (customer and PayDocCheque) and a link to the return. On failure a message
                    // is shown and the loop continues.
                    if (payChequeCollection != null)
                    {
                        foreach (PayChequeClass payCheque in payChequeCollection)
                        {
                            MethodReturn payResult = payCheque.Save();
                            if (payResult.WorkProperly)
                            {
                                string ChequeNumber = payCheque.ChequeNumber;
                                long Amount = payCheque.Amount;
                                string ChequeDocNumber = PayChequeClass.GetPayCheque_ChequeDocNumber(payResult.InsertedRowID);

                                ChequeUtilityClass.InsertChequeHistory(payResult.InsertedRowID, ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheck), ChequeUtilityClass.ChequeOperation.PardakhteCheck, "پرداخت چک " + moeinComment);
                                string commentDhequeRial = " پرداخت چک به شماره چک " + ChequeNumber + "، شماره ثبت " + ChequeDocNumber + "، " + moeinComment;
                                MoeinClass.Insert(commentDhequeRial, 0L, Amount, (int) moeinTable, customerID, (int) DocTypes.PayChequeDocID, payResult.InsertedRowID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc);
                                MoeinClass.Insert(commentDhequeRial, Amount, 0L, (int) DBTables.PayDoc, BaseObjects.PayDocCheque, (int) DocTypes.PayChequeDocID, payResult.InsertedRowID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc);
                                SaleReturnHeaderClass.InsertConChequeAndSaleReturnDoc(saleReturnHeaderDoc, payResult.InsertedRowID, Guid.Empty);
                            }
                            else
                            {
                                MyMessageBox.Show(payResult.Message, "خطا", MyMessageBoxIcon.Error);
                            }
                        }
                    }
                }

                // The cash payout is recorded from CashClass.SelectedCash and then posted. A
                // failure shows its message, and the branch and other steps still run.
                if (PayByCash > 0L)
                {
                    string DocNumber = string.Empty;
                    MethodReturn payByCash_return = PayMoneyClass.Insert(customerID, Guid.Empty, Guid.Empty, PayByCash, CashClass.SelectedCash, DateTime.Now, moeinComment, false, PayByCash, ref DocNumber);
                    if (payByCash_return.WorkProperly)
                    {
                        //Save into moein
                        MoeinClass.Insert("پرداخت نقدی " + moeinComment, 0L, PayByCash, (int) moeinTable, customerID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, (int) DocTypes.PayMoneyDocID,
                                          payByCash_return.InsertedRowID, Guid.Empty, true);
                        //Save into moein
                    }
                    else
                    {
                        MyMessageBox.Show(payByCash_return.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                }

                // A branch payout is recorded as a pay order from the chosen branch and then
                // posted, with the same handling of failure.
                if (PayByBranch > 0L)
                {
                    string DocNumber = string.Empty;
                    MethodReturn payByBranch_return = PayOrderClass.Insert(customerID, Guid.Empty, Guid.Empty, PayByBranch, fromBranch, DateTime.Now, moeinComment, false, PayByBranch, false,
                                                                           ref DocNumber);
                    if (payByBranch_return.WorkProperly)
                    {
                        //Save into moein
                        MoeinClass.Insert("پرداخت حواله " + moeinComment, 0L, PayByBranch, (int) moeinTable, customerID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc,
                                          (int) DocTypes.PayOrderDocID, payByBranch_return.InsertedRowID, fromBranch, true);
                        //Save into moein
                    }
                    else
                    {
                        MyMessageBox.Show(payByBranch_return.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                }

                // Two postings move the discount part of the payment from the customer's account
                // into the customer discount account.
                if (payByDiscount > 0L)
                {
                    //بعد از آنکه پرداخت های مشتری ثبت شد این مورد ثبت می شود
                    MoeinClass.Insert(moeinComment, payByDiscount, 0L, (int) DBTables.CSDiscount, this._customerID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc);
                    MoeinClass.Insert("انتقال به حساب تخفیفات " + moeinComment, 0L, payByDiscount, (int) moeinTable, this._customerID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc);
                }

                // The credit part of the payment is handed back to the customer's balance.
                if (payByCredit > 0L)
                {
                    //بازگشت مانده حساب مشتری
                    CSClass.ReturnCustomerCredit(customerID, payByCredit);
                }
            }
        }

        #endregion function

        #region events

        /// <summary>
        /// Static event raised after every successful save, so other forms can refresh.
        /// </summary>
        public static event ReturnSaleDocEventHandler ReturnSaleDoc;

        /// <summary>
        /// Raised only when at least one handler is attached.
        /// </summary>
        public static void OnReturnSaleDoc()
        {
            if (ReturnSaleDoc != null)
            {
                ReturnSaleDoc();
            }
        }

        #endregion events

        #region override

        /// <summary>
        /// Releases the singleton when this is the shared instance, so Constructor builds a new
        /// form next time, and disposes the pending table.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_SaleReturnDocFormInstance == this)
            {
                _SaleReturnDocFormInstance.Dispose(true);
                _SaleReturnDocFormInstance = null;
            }

            if (this._dtReturnGoods != null)
            {
                this._dtReturnGoods.Dispose();
            }
            base.OnClosed(e);
        }

        #endregion override

    }
}
