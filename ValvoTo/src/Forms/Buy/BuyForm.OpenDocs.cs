/*
 * Fills the buy form from stored data. OpenDocForEdit reads a saved document's header and detail
 * tables through BuyHeaderDocClass into the form's controls and rebuilds _dtDocDetails row by row.
 * OpenUnSavedDoc rebuilds the same grid table from the temporary Buy table kept in application
 * settings. Both loaders call CreateDetailsTable first, collect loaded goods into _goodCollection,
 * snapshot the rows into _dtDocDetailsBeforEdit, and then call RefetchGrid and
 * CalculateTotalAmount in that order. SetColumnsVisibility applies saved per-column visibility to
 * the bound grid, RefreshBranchs repopulates the account list for the chosen bank, and Dispose
 * detaches the form from the static settings-changed event.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.Buy
{
    /// <summary>
    /// This class is responsible for buy site and managing it.
    /// </summary>
    /// <remarks>
    /// هدف از ایجاد این کلاس، واسطه گری بین کاربر و منطق سیستم جهت اخذ، ذخیره و گزارش فاکتور خرید می باشد.
    /// </remarks>
    public partial class BuyForm : ForInheritForm
    {

        #region OpenDocForEdit
        /// <summary>
        /// open a doc for edit
        /// </summary>
        private void OpenDocForEdit()
        {
            // Everything below runs inside one try, so an exception stops loading at that point
            // and keeps the controls filled so far. The exception is passed to
            // LogExceptions.LogThis instead of propagating to the caller.
            try
            {
                // With no document id there is nothing to open, so the form is left exactly as it
                // is.
                if (_headerDocID == Guid.Empty) return;
                // The returned set is read by position: table 0 holds the header row and table 1
                // holds the detail rows, which is why at least two tables are required.
                DataSet ds = Classes.Buy.BuyHeaderDocClass.GetDocWithDetails(_headerDocID);
                if (ds == null || ds.Tables.Count < 2) return;
                DataTable dtDoc = ds.Tables[0];
                // Only the first header row is ever read, and an empty header table ends the load
                // before any control is changed.
                if (dtDoc == null || dtDoc.Rows.Count == 0) return;
                // The two radio buttons are set as opposites from _isOrder: false checks rdoBuy,
                // and true checks rdoOrderBy.
                rdoBuy.Checked = !_isOrder;
                rdoOrderBy.Checked = !rdoBuy.Checked;

                //*** Load Supplier
                if (dtDoc.Columns[Classes.Buy.BuyHeaderDocClass.Fields.SupplierID.ToString()] != null)
                {
                    // The is Guid test also rejects DBNull, so a document without a supplier
                    // leaves all supplier controls untouched.
                    if (dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.SupplierID.ToString()] is Guid)
                    {
                        Guid l_GuidSupplier = (Guid)dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.SupplierID.ToString()];

                        txtSupplier.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                        // The name and code are looked up through CSClass by the stored id, and
                        // the name is trimmed before it is displayed.
                        txtSupplier.Text = CSClass.GetCSName(l_GuidSupplier).Trim();
                        txtSupplier.SelectedID = l_GuidSupplier;
                        nebSupplierCode.Value = CSClass.GetCSCode(l_GuidSupplier);
                        // The selection handler is called directly with the loaded id and the code
                        // text just set. Whatever it does for a user's choice therefore also runs
                        // for the loaded supplier.
                        this.txtSupplier_ItemSelected(l_GuidSupplier, nebSupplierCode.Text);
                    }
                }

                //*** Load Marketer
                if (dtDoc.Columns[Classes.Buy.BuyHeaderDocClass.Fields.MarketerID.ToString()] != null)
                {
                    // The marketer is optional in the same way: a cell that is not a Guid leaves
                    // cmbMarketer as it was.
                    if (dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.MarketerID.ToString()] is Guid)
                    {
                        Guid l_guidMarketer = (Guid)dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.MarketerID.ToString()];
                        // Selects the marketer by its id value rather than by its position in the
                        // list.
                        cmbMarketer.SelectedValue = l_guidMarketer;
                    }
                }


                //*** Load nebManualDocNumber
                if (dtDoc.Columns[Classes.Buy.BuyHeaderDocClass.Fields.ManualDocNumber.ToString()] != null)
                {
                    long l = 0;
                    // The cell is converted through ToString, so DBNull becomes an empty string,
                    // TryParse fails and the control shows 0. A value with a decimal part also
                    // fails long.TryParse and loads as 0.
                    long.TryParse(dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.ManualDocNumber.ToString()].ToString(), out l);
                    nebManualDocNumber.Value = l;
                }


                //*** Load pccManualDate
                if (dtDoc.Columns[Classes.Buy.BuyHeaderDocClass.Fields.ManualDate.ToString()] != null)
                {
                    DateTime dt = new DateTime();
                    // When parsing fails, dt is set to DateTime.MinValue, and that value is handed
                    // to the date control as it is.
                    DateTime.TryParse(dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.ManualDate.ToString()].ToString(), out dt);
                    pccManualDate.CurrentDate = dt;
                }

                //*** Load nebAutoDocNumber
                if (dtDoc.Columns[Classes.Buy.BuyHeaderDocClass.Fields.SequenceDocNumber.ToString()] != null)
                {
                    long l = 0;
                    // Uses the same conversion as the manual number, so anything that is not a
                    // whole number loads as 0.
                    long.TryParse(dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.SequenceDocNumber.ToString()].ToString(), out l);
                    nebAutoDocNumber.Value = l;
                }


                //*** Load pccAutoDate
                if (dtDoc.Columns[Classes.Buy.BuyHeaderDocClass.Fields.AutoDate.ToString()] != null)
                {
                    DateTime dt = new DateTime();
                    // AutoDate follows the ManualDate rule, with DateTime.MinValue on a failed
                    // parse.
                    DateTime.TryParse(dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.AutoDate.ToString()].ToString(), out dt);
                    pccAutoDate.CurrentDate = dt;
                }


                //*** Load nebTotalAmount
                if (dtDoc.Columns[Classes.Buy.BuyHeaderDocClass.Fields.TotalPrice.ToString()] != null)
                {
                    long l = 0;
                    // The total amount, discount and tax load as whole numbers in the same way.
                    // nebPayble is later derived from these three rather than read from the
                    // document.
                    long.TryParse(dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.TotalPrice.ToString()].ToString(), out l);
                    nebTotalAmount.Value = l;
                }


                //*** Load nebTotalDiscount
                if (dtDoc.Columns[Classes.Buy.BuyHeaderDocClass.Fields.TotalDiscount.ToString()] != null)
                {
                    long l = 0;
                    long.TryParse(dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.TotalDiscount.ToString()].ToString(), out l);
                    nebTotalDiscount.Value = l;
                }


                //*** Load nebTotalTax
                if (dtDoc.Columns[Classes.Buy.BuyHeaderDocClass.Fields.TotalTax.ToString()] != null)
                {
                    long l = 0;
                    long.TryParse(dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.TotalTax.ToString()].ToString(), out l);
                    nebTotalTax.Value = l;
                }

                /* we will use this variable in further when ew need to clear expire date 
                 * because in each store we have defferent expire date */
                this._storeBeforEdit = Guid.Empty;
                // The header's StoreID decides _storeBeforEdit first. The detail rows and then the
                // default sale store are consulted only when StoreID is absent or not a Guid.
                if (dtDoc.Columns[Classes.Buy.BuyHeaderDocClass.Fields.StoreID.ToString()] != null)
                {
                    if (dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.StoreID.ToString()] is Guid)
                    {
                        this._storeBeforEdit = (Guid)dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.StoreID.ToString()];
                    }
                }



                // Detail rows are processed only when there is at least one. A document with an
                // empty detail table keeps its header values but gets no grid rebuild, no totals
                // recalculation and no invoice discount.
                DataTable dtDocDetails = ds.Tables[1];
                if (dtDocDetails != null && dtDocDetails.Rows.Count > 0)
                {
                    if (_storeBeforEdit == Guid.Empty)
                    {
                        // First fallback: the first detail row that carries a Guid
                        // StoreEnterDetailID is mapped to its store-entry header and from there to
                        // that header's store. The loop stops at that first match.
                        for (int i = 0; i < dtDocDetails.Rows.Count; i++)
                        {
                            if (dtDocDetails.Rows[i]["StoreEnterDetailID"] is Guid)
                            {
                                Guid storeEnterHeaderDocID = StoreEnterGoodDetailDoc.GetHeaderID((Guid)dtDocDetails.Rows[i]["StoreEnterDetailID"]);
                                this._storeBeforEdit = StoreEnterGoodHeaderDoc.GetStoreID(storeEnterHeaderDocID);
                                break;
                            }
                        }
                    }
                    // Second fallback: when no store was found either way, BaseObjects.SaleStoreID
                    // is used.
                    if (_storeBeforEdit == Guid.Empty)
                    {
                        this._storeBeforEdit = BaseObjects.SaleStoreID;
                    }

                    //*** Prepare Grid
                    this.CreateDetailsTable();



                    //*** Calculate Result
                    this._goodCollection = new GoodCollection();
                    // These are running sums over the detail rows, both used after the loop:
                    // l_TotalDiscount adds each row's Discount, and l_totalcount adds each row's
                    // Count.
                    long l_TotalDiscount = 0;
                    double l_totalcount = 0;
                    for (int i = 0; i < dtDocDetails.Rows.Count; i++)
                    {
                        DataRow newRow = this._dtDocDetails.NewRow();


                        // The row count is read before the Add below, so the first row gets 1, the
                        // second gets 2, and so on.
                        newRow[GridColumnsName.Row.ToString()] = (this._dtDocDetails.Rows.Count + 1);
                        newRow[GridColumnsName.BuyDetailID.ToString()] = dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.DetailID.ToString()];
                        // The detail and store-entry ids are copied as raw cell values, DBNull
                        // included, so the grid keeps its links to the stored rows.
                        newRow[GridColumnsName.StoreEnterDetailID.ToString()] = dtDocDetails.Rows[i]["StoreEnterDetailID"];


                        //*** Load Goods
                        if (dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.GoodID.ToString()] is Guid)
                        {
                            Guid l_GuidGood = (Guid)dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.GoodID.ToString()];
                            newRow[GridColumnsName.GoodID.ToString()] = (Guid)dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.GoodID.ToString()];



                            //*** Find Goodentry With the current goodid
                            this._currentGood = Good.Load(l_GuidGood);
                            // A good that cannot be loaded leaves the name, code and price columns
                            // empty, but the row is still added to the grid.
                            if (_currentGood != null)
                            {
                                newRow[GridColumnsName.GoodName.ToString()] = this._currentGood.GoodName;
                                // The code comes from the good's property list under
                                // GoodCodePropertyID rather than from a dedicated field.
                                newRow[GridColumnsName.GoodCode.ToString()] = this._currentGood.Properties[Classes.Global.BaseObjects.GoodCodePropertyID].Value;
                                this._goodCollection.Add(this._currentGood);

                                // add price props
                                try
                                {
                                    // Each entry in _priceProps has its own grid column, named by
                                    // PropertyName, which receives that property's value for this
                                    // good. Any exception here is swallowed, so the remaining
                                    // price columns of the row may stay empty.
                                    foreach (Property pro in this._priceProps)
                                    {
                                        newRow[pro.PropertyName] = this._currentGood.Properties[pro.PropertyID].Value;
                                    }
                                }
                                catch (Exception exx)
                                {
                                    // do nothing
                                }//foreach
                            }
                        }
                        //*** Load UnitPrice
                        newRow[GridColumnsName.UnitPrice.ToString()] = dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.UnitPrice.ToString()];
                        //*** Load BeforEdit UnitPrice
                        newRow[GridColumnsName.UnitPriceBeforEdit.ToString()] = dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.UnitPrice.ToString()];
                        //*** Load Count
                        double l_Count = 0;
                        // Count is parsed as a double so that fractional quantities survive. An
                        // unparsable value counts as 0 both in the cell and in the running total.
                        double.TryParse(dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.Count.ToString()].ToString(), out l_Count);
                        l_totalcount += l_Count;
                        // Whole counts are shown with thousands separators and no decimals, so
                        // 1500 becomes "1,500". Fractional counts get three decimals, so 2.5
                        // becomes "2.500". The separators come from the current culture.
                        if (l_Count.ToString().IndexOf(".") == -1)
                        {
                            newRow[GridColumnsName.Count.ToString()] = string.Format("{0:#,#}", l_Count);
                        }
                        else
                        {
                            newRow[GridColumnsName.Count.ToString()] = string.Format("{0:#,#.000}", l_Count);
                        }
                        //*** Load MainUnit
                        if (_currentGood != null && _currentGood.MainUnit.ObjectValue != null)
                        {
                            newRow[GridColumnsName.MainUnit.ToString()] = _currentGood.MainUnit.ObjectValue.GoodName;
                        }
                        else
                        {
                            // This fixed unit label is used whenever the good or its main unit
                            // cannot be resolved.
                            newRow[GridColumnsName.MainUnit.ToString()] = "عدد";
                        }
                        //*** Load Discount
                        long l_RowDiscount = 0;
                        // Only the parsed value feeds the running total; the grid's two discount
                        // columns receive the raw, unparsed cell value.
                        long.TryParse(dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.Discount.ToString()].ToString(), out l_RowDiscount);
                        l_TotalDiscount += l_RowDiscount;
                        //*** Load RowDiscount
                        newRow[GridColumnsName.RowDiscount.ToString()] = dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.Discount.ToString()];
                        newRow[GridColumnsName.Discount.ToString()] = dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.Discount.ToString()];
                        //*** Load Tax
                        newRow[GridColumnsName.Tax.ToString()] = dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.Tax.ToString()];
                        //*** Load TotalPrice
                        newRow[GridColumnsName.TotalPrice.ToString()] = dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.TotalPrice.ToString()];
                        //*** Load GoodGroupID
                        newRow[GridColumnsName.GoodGroupID.ToString()] = dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.GoodGroupID.ToString()];
                        //*** Load IsGift
                        newRow[GridColumnsName.IsGift.ToString()] = dtDocDetails.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.IsGift.ToString()];

                        //*** Load Has Tax And Toll 
                        if (this._currentGood != null)
                        {
                            // HasTax and HasToll are taken from the good's current properties, not
                            // from the stored document.
                            newRow[GridColumnsName.HasTax.ToString()] = this._currentGood.Properties[BaseObjects.GoodTaxPropertyID].Value;
                            newRow[GridColumnsName.HasToll.ToString()] = this._currentGood.Properties[BaseObjects.GoodTollPropertyID].Value;
                        }

                        this._dtDocDetails.Rows.Add(newRow);

                    }
                    // The summed quantity goes straight into nebTotalCount; for example, rows of 3
                    // and 2.5 give 5.5.
                    this.nebTotalCount.Value = (decimal)l_totalcount;
                    // DataTable.Copy duplicates both structure and data, so this snapshot of the
                    // rows as loaded stays unchanged while _dtDocDetails is edited.
                    this._dtDocDetailsBeforEdit = this._dtDocDetails.Copy();

                    //*** Calculate NetAmount
                    this.nebPayble.Value = this.nebTotalAmount.Value - this.nebTotalDiscount.Value + this.nebTotalTax.Value;

                    //*** بعد از محاسبه ی خالص پرداخت جهت محاسبه افت تخفیفات صورت گیرد
                    if (nebPayble.Value > 0)
                    {
                        // The rial discount cap is the payable just computed: a total of 100000, a
                        // discount of 5000 and a tax of 9000 give a payable and a cap of 104000.
                        // When the payable is 0 or less, both caps keep their previous values.
                        this.nudInvoicePercentDiscount.Maximum = 100;
                        this.nudInvoiceRialDiscount.Maximum = this.nebPayble.Value;
                    }

                    //*** Load Invoice Discount
                    try
                    {
                        // The invoice-level discount is the part of the header's total discount
                        // beyond the row discounts. For example, 5000 in the header with rows of
                        // 1200 and 800 leaves 3000. A result outside the control's Minimum to
                        // Maximum range throws, the exception is ignored, and the previous value
                        // stays.
                        this.nudInvoiceRialDiscount.Value = this.nebTotalDiscount.Value - l_TotalDiscount;
                    }
                    catch
                    { }
                    
                    //*** Load BuyOutlay
                    if (dtDoc.Columns[Classes.Buy.BuyHeaderDocClass.Fields.AddOutlayToDoc.ToString()] != null)
                    {
                        long l = 0;
                        // When the header has the AddOutlayToDoc column, its whole-number value
                        // fills nebBuyOutlay and rdoAddOutlayToDoc is checked, even when that
                        // value is 0.
                        long.TryParse(dtDoc.Rows[0][Classes.Buy.BuyHeaderDocClass.Fields.AddOutlayToDoc.ToString()].ToString(), out l);
                        this.nebBuyOutlay.Value = l;
                        this.rdoAddOutlayToDoc.Checked = true;
                    }

                    //*** Insert Some Fields
                    this.RefetchGrid();

                    //*** Calculate Total
                    this.CalculateTotalAmount();

                    // This flag is cleared only after RefetchGrid and CalculateTotalAmount have
                    // run, and only on the path that has detail rows.
                    this._askQuestionForExit = false;
                }// if rows.count >0


            }
            catch (Exception exp)
            {
                // The form keeps whatever had been loaded before the failure.
                LogExceptions.LogThis("BuyForm", "OpenDocForEdit", exp, true);
            }
        }
        /// <summary>
        /// Rebuilds the grid from the temporary Buy table in application settings. Unlike
        /// OpenDocForEdit, it reads detail rows only and sets no header controls, store,
        /// BuyDetailID or total count.
        /// </summary>
        private void OpenUnSavedDoc()
        {

            try
            {
                // Each level is guarded in turn: no saved data set, a data set with no tables, or
                // no table named Buy all leave the form unchanged. The name indexer returns null
                // for a missing table.
                if (Settings.Default.DSSaveSaleAndBuyTemporary == null || Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Count == 0 ||
                    Settings.Default.DSSaveSaleAndBuyTemporary.Tables["Buy"] == null) return;

                DataTable dtDoc = Settings.Default.DSSaveSaleAndBuyTemporary.Tables["Buy"];

                // Each saved row must carry the detail column names plus StoreEnterDetailID. A
                // missing column makes the row indexer throw, which ends the whole load in the
                // catch below.
                if (dtDoc != null && dtDoc.Rows.Count > 0)
                {

                    //*** Prepare Grid
                    this.CreateDetailsTable();

                    //*** Calculate Result
                    this._goodCollection = new GoodCollection();
                    long l_TotalDiscount = 0;
                    for (int i = 0; i < dtDoc.Rows.Count; i++)
                    {
                        DataRow newRow = this._dtDocDetails.NewRow();
                        newRow[GridColumnsName.Row.ToString()] = (this._dtDocDetails.Rows.Count + 1);
                        newRow[GridColumnsName.StoreEnterDetailID.ToString()] = dtDoc.Rows[i]["StoreEnterDetailID"];
                        // Reset for every row so that a row without a Guid GoodID does not reuse
                        // the previous row's good for the unit, tax and price columns.
                        this._currentGood = null;


                        //*** Load Goods
                        if (dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.GoodID.ToString()] is Guid)
                        {
                            Guid l_GuidGood = (Guid)dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.GoodID.ToString()];
                            newRow[GridColumnsName.GoodID.ToString()] = (Guid)dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.GoodID.ToString()];

                            //*** Find Goodentry With the current goodid
                            this._currentGood = Good.Load(l_GuidGood);
                            // Here an unloadable good drops the row completely: continue skips the
                            // Add. Because numbering reads the row count, the rows that remain
                            // stay numbered without gaps.
                            if (this._currentGood == null) { continue; }
                            newRow[GridColumnsName.GoodName.ToString()] = this._currentGood.GoodName;
                            newRow[GridColumnsName.GoodCode.ToString()] = this._currentGood.Properties[Classes.Global.BaseObjects.GoodCodePropertyID].Value;
                            this._goodCollection.Add(this._currentGood);
                        }
                        //*** Load UnitPrice
                        newRow[GridColumnsName.UnitPrice.ToString()] = dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.UnitPrice.ToString()];
                        //*** Load BeforEdit UnitPrice
                        newRow[GridColumnsName.UnitPriceBeforEdit.ToString()] = dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.UnitPrice.ToString()];
                        //*** Load Count
                        double l_Count = 0;
                        double.TryParse(dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.Count.ToString()].ToString(), out l_Count);
                        // Uses the same whole-versus-fractional formatting as OpenDocForEdit.
                        if (l_Count.ToString().IndexOf(".") == -1)
                        {
                            newRow[GridColumnsName.Count.ToString()] = string.Format("{0:#,#}", l_Count);
                        }
                        else
                        {
                            newRow[GridColumnsName.Count.ToString()] = string.Format("{0:#,#.000}", l_Count);
                        }
                        //*** Load MainUnit
                        if (this._currentGood != null && this._currentGood.MainUnit.ObjectValue != null)
                        {
                            newRow[GridColumnsName.MainUnit.ToString()] = this._currentGood.MainUnit.ObjectValue.GoodName;
                        }
                        else
                        {
                            newRow[GridColumnsName.MainUnit.ToString()] = "عدد";
                        }
                        //*** Load Discount
                        long l_RowDiscount = 0;
                        // Parsed the same way as in OpenDocForEdit, while the raw value goes to
                        // both discount columns.
                        long.TryParse(dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.Discount.ToString()].ToString(), out l_RowDiscount);
                        l_TotalDiscount += l_RowDiscount;
                        //*** Load RowDiscount
                        newRow[GridColumnsName.RowDiscount.ToString()] = dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.Discount.ToString()];
                        newRow[GridColumnsName.Discount.ToString()] = dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.Discount.ToString()];
                        //*** Load Tax
                        newRow[GridColumnsName.Tax.ToString()] = dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.Tax.ToString()];
                        //*** Load TotalPrice
                        newRow[GridColumnsName.TotalPrice.ToString()] = dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.TotalPrice.ToString()];
                        //*** Load GoodGroupID
                        newRow[GridColumnsName.GoodGroupID.ToString()] = dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.GoodGroupID.ToString()];
                        //*** Load IsGift
                        newRow[GridColumnsName.IsGift.ToString()] = dtDoc.Rows[i][Classes.Buy.BuyDetailDocClass.Fields.IsGift.ToString()];

                        //*** Load Has Tax And Toll 
                        if (this._currentGood != null)
                        {
                            newRow[GridColumnsName.HasTax.ToString()] = this._currentGood.Properties[BaseObjects.GoodTaxPropertyID].Value;
                            newRow[GridColumnsName.HasToll.ToString()] = this._currentGood.Properties[BaseObjects.GoodTollPropertyID].Value;
                        }

                        // add price props
                        try
                        {
                            // This also runs for rows without a Guid GoodID. With no current good,
                            // the first property access throws, and the catch leaves every price
                            // cell of that row empty.
                            foreach (Property pro in this._priceProps)
                            {
                                newRow[pro.PropertyName] = this._currentGood.Properties[pro.PropertyID].Value;
                            }
                        }
                        catch (Exception exx)
                        {
                            // do nothing
                        }//foreach

                        this._dtDocDetails.Rows.Add(newRow);

                    }
                    // The snapshot is taken after all rows are added, as in OpenDocForEdit.
                    this._dtDocDetailsBeforEdit = this._dtDocDetails.Copy();

                    //*** Insert Some Fields
                    this.RefetchGrid();

                    //*** Calculate Total
                    this.CalculateTotalAmount();
                    // As in OpenDocForEdit, the flag is cleared only after the grid and totals
                    // have been refreshed.
                    this._askQuestionForExit = false;

                }// if rows.count >0


            }
            catch (Exception exp)
            {
                LogExceptions.LogThis("BuyForm", "OpenUnSavedDoc", exp, true);
            }
        }
        #endregion

        #region SetColumnsVisibility
        /// <summary>
        /// this event set all columns visibility;
        /// </summary>
        private void SetColumnsVisibility()
        {
            try
            {
                // Nothing is applied without saved settings, or while the grid is unbound or has
                // no columns, because every step below looks up grid columns by name.
                if (Settings.Default.BuyGridColumns == null || Settings.Default.BuyGridColumns.Tables.Count == 0 ||
                    this.datagridView.DataSource == null || this.datagridView.Columns.Count == 0) return;
                // Only the first table and its first row are read. Each column of that row holds
                // the saved visibility for the grid column of the same name.
                DataTable dtGridColumn = Settings.Default.BuyGridColumns.Tables[0];
                if (dtGridColumn != null && dtGridColumn.Rows.Count > 0)
                {
                    // visible carries over between columns. When a saved setting is missing, the
                    // column takes the visibility of the one before it, or true for the first; a
                    // setting that cannot be parsed hides the column.
                    bool visible = true;
                    //****************************
                    if (dtGridColumn.Columns[GridColumnsName.Row.ToString()] != null)
                    {
                        bool.TryParse(dtGridColumn.Rows[0][GridColumnsName.Row.ToString()].ToString(), out visible);
                    }
                    // The grid column is looked up by its GridColumnsName name. If no column has
                    // that name, this line throws, and the catch skips every column after it.
                    this.datagridView.Columns[GridColumnsName.Row.ToString()].Visible = visible;
                    //****************************
                    if (dtGridColumn.Columns[GridColumnsName.GoodCode.ToString()] != null)
                    {
                        bool.TryParse(dtGridColumn.Rows[0][GridColumnsName.GoodCode.ToString()].ToString(), out visible);
                    }
                    this.datagridView.Columns[GridColumnsName.GoodCode.ToString()].Visible = visible;
                    //****************************
                    if (dtGridColumn.Columns[GridColumnsName.GoodName.ToString()] != null)
                    {
                        bool.TryParse(dtGridColumn.Rows[0][GridColumnsName.GoodName.ToString()].ToString(), out visible);
                    }
                    this.datagridView.Columns[GridColumnsName.GoodName.ToString()].Visible = visible;
                    //****************************
                    if (dtGridColumn.Columns[GridColumnsName.UnitPrice.ToString()] != null)
                    {
                        bool.TryParse(dtGridColumn.Rows[0][GridColumnsName.UnitPrice.ToString()].ToString(), out visible);
                    }
                    this.datagridView.Columns[GridColumnsName.UnitPrice.ToString()].Visible = visible;
                    //****************************
                    if (dtGridColumn.Columns[GridColumnsName.Count.ToString()] != null)
                    {
                        bool.TryParse(dtGridColumn.Rows[0][GridColumnsName.Count.ToString()].ToString(), out visible);
                    }
                    this.datagridView.Columns[GridColumnsName.Count.ToString()].Visible = visible;
                    //****************************
                    if (dtGridColumn.Columns[GridColumnsName.MainUnit.ToString()] != null)
                    {
                        bool.TryParse(dtGridColumn.Rows[0][GridColumnsName.MainUnit.ToString()].ToString(), out visible);
                    }
                    this.datagridView.Columns[GridColumnsName.MainUnit.ToString()].Visible = visible;
                    //****************************
                    if (dtGridColumn.Columns[GridColumnsName.RowDiscount.ToString()] != null)
                    {
                        bool.TryParse(dtGridColumn.Rows[0][GridColumnsName.RowDiscount.ToString()].ToString(), out visible);
                    }
                    // The saved RowDiscount value is the one applied to the grid's Discount
                    // column.
                    this.datagridView.Columns[GridColumnsName.Discount.ToString()].Visible = visible;
                    //****************************
                    if (dtGridColumn.Columns[GridColumnsName.Tax.ToString()] != null)
                    {
                        bool.TryParse(dtGridColumn.Rows[0][GridColumnsName.Tax.ToString()].ToString(), out visible);
                    }
                    this.datagridView.Columns[GridColumnsName.Tax.ToString()].Visible = visible;
                    //****************************
                    if (dtGridColumn.Columns[GridColumnsName.TotalPrice.ToString()] != null)
                    {
                        bool.TryParse(dtGridColumn.Rows[0][GridColumnsName.TotalPrice.ToString()].ToString(), out visible);
                    }
                    this.datagridView.Columns[GridColumnsName.TotalPrice.ToString()].Visible = visible;
                    //****************************
                    if (dtGridColumn.Columns[GridColumnsName.IsGift.ToString()] != null)
                    {
                        bool.TryParse(dtGridColumn.Rows[0][GridColumnsName.IsGift.ToString()].ToString(), out visible);
                    }
                    // IsGift is the last column handled; grid columns not listed here keep their
                    // current visibility.
                    this.datagridView.Columns[GridColumnsName.IsGift.ToString()].Visible = visible;
                }
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis("BuyForm", "SetColumnVisibility", exp, true);
            }
        }
        #endregion

        #region RefreshBranchs
        /// <summary>
        /// Rebinds the account-number combo to the branches of the selected bank, using BranchID as
        /// the value and AccountNumber as the display text, and then picks a default selection.
        /// </summary>
        private void RefreshBranchs()
        {
            // Any exception in this method is swallowed without logging, leaving the combo in
            // whatever state it had reached.
            try
            {
                // The selected value must be a Guid; anything else, including no selection at all,
                // clears the account list.
                if (this.cmbBanks.SelectedValue != null && this.cmbBanks.SelectedValue is Guid)
                {
                    this.cmbAccountNumbers.DataSource = BankClass.GetBranchs((Guid)this.cmbBanks.SelectedValue, true);
                    // ValueMember and DisplayMember are set after DataSource, so they name fields
                    // of the freshly returned branch data.
                    this.cmbAccountNumbers.ValueMember = BranchClass.Fields.BranchID.ToString();
                    this.cmbAccountNumbers.DisplayMember = BranchClass.Fields.AccountNumber.ToString();

                    // When the bank has exactly one branch, that branch is selected automatically.
                    if (this.cmbAccountNumbers.Items.Count == 1)
                    {
                        this.cmbAccountNumbers.SelectedIndex = 0;
                    }
                    else
                    {
                        // With several branches, the account last recorded in
                        // GlobalSettingsClass.LastSelectedBankGive is preselected when one exists.
                        // Any exception from that assignment is ignored.
                        if (GlobalSettingsClass.LastSelectedBankGive != Guid.Empty)
                        {
                            try
                            {
                                cmbAccountNumbers.SelectedValue = GlobalSettingsClass.LastSelectedBankGive;
                            }
                            catch
                            { }
                        }
                        else
                        {
                            // Without a remembered account, nothing is selected and the text is
                            // cleared, so the user has to pick one.
                            cmbAccountNumbers.SelectedIndex = -1;
                            cmbAccountNumbers.Text = string.Empty;
                        }
                    }

                }
                else
                {
                    // With no bank chosen, the account list is unbound and its text cleared, so no
                    // stale branch stays visible.
                    this.cmbAccountNumbers.DataSource = null;
                    this.cmbAccountNumbers.Text = string.Empty;
                }
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The form unsubscribes from the static GlobalSettingsChangedForBuy event on every
            // Dispose call, whatever disposing is. A static event keeps its subscribers reachable,
            // so without this the form would stay in memory and keep receiving settings changes.
            ValvoTo.Classes.Global.GlobalSettingsClass.GlobalSettingsChangedForBuy -= new ValvoTo.Classes.Global.GlobalSettingsChangedEventHandler(this.GlobalSettingsClass_GlobalSettingsChanged);
            // Designer components are disposed only on explicit disposal, not when the call comes
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
