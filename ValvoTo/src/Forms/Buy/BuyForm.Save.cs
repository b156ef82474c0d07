/*
 * Saves a purchase invoice or purchase order from the form and then resets the form. For invoices
 * it first collects payment amounts through PayMethodForm and a confirmation, then inserts or
 * updates the header through BuyHeaderDocClass. When an existing invoice is edited, it reconciles
 * store stock by comparing _dtDocDetails with _dtDocDetailsBeforEdit, writing store enter, exit
 * and transfer documents for the differences. It then deletes and reinserts every detail row,
 * saves price properties, records any purchase outlay, and optionally prints. CreateDetailsTable
 * defines the columns Save reads, and RefreshMarketers and RefreshStores bind the combo boxes
 * whose selected values Save uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Outlay;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Sale;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using ShortCuts;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Cheque;
using MyMessageBoxNamespace;
using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.Buy
{
    public partial class BuyForm:ForInheritForm
    {
        /// <summary>
        /// Runs the whole save inside one try block, so any exception, including a failed Guid cast
        /// on a detail cell, ends the save and is only logged. Most failure branches return early,
        /// which skips the trailing SetMode(ToolbarMode.None). When print is true, a successful
        /// save also prints the invoice.
        /// </summary>
        private void Save(bool print)
        {
            // Everything below, including the dialogs, the database calls and the stock documents,
            // shares this single catch.
            try
            {
                // When AllowSave returns false the method does nothing at all, not even a toolbar
                // mode change.
                if (AllowSave())
                {
                    // This extra confirmation appears only when the form was opened with both
                    // _calByBuy and _isOrder set. The second button is the default, so pressing
                    // Enter cancels.
                    if (_calByBuy && _isOrder && (MyMessageBox.Show("شما در حال ثبت کردن سفارش خرید میباشید آیا ادامه میدهید؟", "سفارش خرید", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2,MyMessageBoxIcon.Question) == DialogResult.No))
                    {
                        return;
                    }

                    // These start empty or zero, so a save that skips the payment dialog (the
                    // order path) passes no cash, branch, cheque or credit payment to Insert or
                    // Update.
                    Guid cashId = Guid.Empty;
                    Guid branchId = Guid.Empty;
                    DataTable chequeIDs = null;
                    DataTable dtPardakhtAzMojodi = null;
                    PayChequeCollection currentPayCheques = new PayChequeCollection();
                    long payByCash = 0,
                        payByBranch = 0,
                        payByCheque = 0,
                        payByCredit = 0
                        ;
                    // Only non-orders go through the payment dialog; orders go straight to saving
                    // with the zero payment values above.
                    if (!IsOrder)
                    {
                        // Here an empty selection stays Guid.Empty; the saving block below instead
                        // falls back to BaseObjects.UnKnownSupplierID.
                        Guid supplierID = Guid.Empty;
                        if (txtSupplier.SelectedID != Guid.Empty)
                        {
                            supplierID = txtSupplier.SelectedID;
                        }
                        // persianDate is filled through ref from the auto date and only used to
                        // build the description text the payment dialog receives.
                        string persianDate = "";
                        ConvertDate.ConvertDominiDateToPersianDate(ref persianDate, pccAutoDate.CurrentDate);
                        // The dialog starts from the empty and zero payment values and the payable
                        // amount nebPayble. Its result replaces all of those values below.
                        PayMethodForm payMethodForm = new PayMethodForm(branchId, chequeIDs, payByCash, payByBranch, payByCredit, (long) nebPayble.Value, PayChequeUserControl.CalledBy.Buy, Guid.Empty, "فاکتور خرید در تاریخ " + persianDate, supplierID, Guid.Empty, Guid.Empty, currentPayCheques, dtPardakhtAzMojodi);
                        // When editing an existing invoice, the dialog is given the cash and
                        // branch amounts already stored on that document, so it can account for
                        // what was paid before.
                        if (_isInvoice)
                        {
                            payMethodForm.EditBuyCash = BuyHeaderDocClass.GetByCash(_headerDocID);
                            payMethodForm.EditBuyBranch = BuyHeaderDocClass.GetByBranch(_headerDocID);
                        }
                        // Cancelling the dialog resets the toolbar mode and abandons the save
                        // before anything is written.
                        if (payMethodForm.ShowDialog() == DialogResult.OK)
                        {
                            cashId = payMethodForm.CashID;
                            branchId = payMethodForm.BranchID;
                            chequeIDs = payMethodForm.ChequeIDs;
                            currentPayCheques = payMethodForm.PayCheques;
                            dtPardakhtAzMojodi = payMethodForm.BestankarGetOrPayDoc;
                            payByCash = payMethodForm.PayByCash;
                            payByBranch = payMethodForm.PayByBranch;
                            payByCheque = payMethodForm.PayByCheque;
                            payByCredit = payMethodForm.PayByCredit;
                            // Checked only when the outlay is paid in cash. Amount already paid in
                            // cash on the edited invoice (EditBuyCash) is subtracted. For example,
                            // 500 cash now plus 100 outlay minus 200 previously paid gives 400. If
                            // the selected cash box holds 350, the save stops here.
                            if (rdoBuyOutlayCash.Checked && payByCash + (long) nebBuyOutlay.Value - payMethodForm.EditBuyCash > CashClass.GetCashAmount(CashClass.SelectedCash))
                            {
                                MyMessageBox.Show("مبلغ صندوق جهت پرداخت فاکتور و هزینه کافی نمیباشد", "پرداخت هزینه", MyMessageBoxIcon.Warning);
                                return;
                            }
                            // Disposal happens only on this success path, after every payment
                            // value has been copied out of the dialog.
                            payMethodForm.Dispose();
                        }
                        else
                        {
                            SetMode(ToolbarMode.None);
                            return;
                        }
                    }

                    // Orders skip this question. An invoice is saved only if the user confirms it
                    // matches the supplier's paper invoice, and answering No falls through to the
                    // final SetMode(ToolbarMode.None).
                    if (IsOrder || MyMessageBox.Show("آیا از یکسان بودن ثبت خود با اصل فاکتور تامین کننده اطمینان دارید؟", "ثبت سند", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        long docId = 0;
                        // When nothing is selected, the placeholder supplier and marketer IDs are
                        // stored. storeID stays Guid.Empty when no store is chosen.
                        Guid supplierID = BaseObjects.UnKnownSupplierID;
                        if (txtSupplier.SelectedID != Guid.Empty)
                        {
                            supplierID = txtSupplier.SelectedID;
                        }
                        Guid marketerID = BaseObjects.UnKnownMarketerID;
                        if (cmbMarketer.SelectedValue is Guid)
                        {
                            marketerID = (Guid)cmbMarketer.SelectedValue;
                        }
                        Guid storeID = Guid.Empty;
                        if (cmbStores.SelectedValue is Guid)
                        {
                            storeID = (Guid)cmbStores.SelectedValue;
                        }

                        // Filled through ref by Insert or Update. A non-order that comes back with
                        // this still empty is treated as a failed save further down.
                        Guid headerAccountingDocID = Guid.Empty;

                        MethodReturn workProperly = new MethodReturn();
                        // Maps a buy detail ID to the store enter detail created for it during
                        // edit reconciliation. The detail insert loop reads it to link each
                        // reinserted row to its store document.
                        DataTable dtBuyStoreNewDocID = new DataTable();
                        dtBuyStoreNewDocID.Columns.Add("DetailID", typeof(Guid));
                        dtBuyStoreNewDocID.Columns.Add("StoreDocID", typeof(Guid));
                        // 1 means cash, 2 means cart, 3 means the outlay is added to the document,
                        // and 0 means none is checked. Each later check overrides an earlier one.
                        int outlayMethodID = 0;
                        if (rdoBuyOutlayCash.Checked)
                            outlayMethodID = 1;
                        if (rdoBuyOutlayCart.Checked)
                            outlayMethodID = 2;
                        if (rdoAddOutlayToDoc.Checked)
                            outlayMethodID = 3;

                        //Insert
                        if (_headerDocID == Guid.Empty)
                        {
                            // A new document is inserted when there is no _headerDocID. docId
                            // comes back through ref and is used in store document descriptions
                            // and in the printout.
                            workProperly = BuyHeaderDocClass.Insert((long)nebManualDocNumber.Value, supplierID, marketerID,
                                (long)nebTotalAmount.Value,
                                (long)nebTotalDiscount.Value,
                                (long)nebTotalTax.Value,
                                (long) nebBuyOutlay.Value,
                                pccManualDate.CurrentDate,
                                cashId,
                                branchId,
                                payByCash,
                                payByBranch,
                                payByCheque,
                                payByCredit,
                                outlayMethodID,
                                txtDescription.Text,
                                storeID,
                                IsOrder,
                                ref headerAccountingDocID,
                                chequeIDs,
                                dtPardakhtAzMojodi,
                                currentPayCheques,
                                ref docId);
                        }
                        else
                        {
                            //این قسمت جهت ویرایش فاکتور خرید می باشد
                            //چون فاکتور رسمی خرید حسابداری و پرداختی دارد جهت ایجاد درستی به راه حل بر می خوریم
                            //که هر زمان فاکتور رسمی معرفی میگردد سند حسابداری قبلی و سند هزینه قبلی حذف میگردد
                            if (_isInvoice)
                            {
                                // An empty result means the invoice has no outlay document, so
                                // there is nothing to delete. The accounting document is removed
                                // whether or not an outlay existed.
                                Guid outlayDocID =OutlayDocClass.GetBuyOutlayDoc(_headerDocID);
                                if (outlayDocID != Guid.Empty)
                                {
                                    OutlayDocClass.Delete(outlayDocID);
                                }
                                BuyHeaderDocClass.DeleteDocAccount(_headerDocID);//Remove سند فاکتور خرید
                            }

                            // Unlike Insert, Update also receives the auto date and
                            // _isOrderToInvoice. The returned InsertedRowID is used later as the
                            // header key for the reinserted details.
                            workProperly = BuyHeaderDocClass.Update(_headerDocID, (long)nebManualDocNumber.Value, supplierID, marketerID,
                                (long)nebTotalAmount.Value,
                                (long)nebTotalDiscount.Value,
                                (long)nebTotalTax.Value,
                                (long)nebBuyOutlay.Value,
                                pccManualDate.CurrentDate,
                                pccAutoDate.CurrentDate,
                                _isOrderToInvoice,
                                cashId,
                                branchId,
                                payByCash,
                                payByBranch,
                                payByCheque,
                                payByCredit,
                                outlayMethodID,
                                txtDescription.Text,
                                storeID,
                                IsOrder,
                                ref headerAccountingDocID,
                                chequeIDs,
                                dtPardakhtAzMojodi,
                                currentPayCheques,
                                ref docId);
                            //این قسمت جهت ویرایش فاکتور خرید می باشد
                            //برای حل موجودی هر کالا در فاکتور اصلی این قسمت نوشته شده
                            if (_isInvoice)
                            {
                                // First pass over the edited rows. For each good it refreshes the
                                // price and supplier on its existing store entry, then writes a
                                // store enter or exit document for the change in count against the
                                // pre-edit row.
                                for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                                {
                                    Guid goodID = (Guid)_dtDocDetails.Rows[i][GridColumnsName.GoodID.ToString()];
                                    bool isGift;
                                    bool.TryParse(_dtDocDetails.Rows[i][GridColumnsName.IsGift.ToString()].ToString(),
                                        out isGift);
                                    // When Good.Load returns null, the whole row is skipped, so
                                    // its store entry price and stock count are not adjusted.
                                    Good goodClass = Good.Load(goodID);
                                    if (goodClass != null)
                                    {
                                        // Only rows already linked to a store enter detail get
                                        // their price updated. DBNull or an empty Guid skips this
                                        // step.
                                        if (_dtDocDetails.Rows[i]["StoreEnterDetailID"] is Guid)
                                        {
                                            Guid storeEnterDocID = (Guid) _dtDocDetails.Rows[i]["StoreEnterDetailID"];
                                            if (storeEnterDocID != Guid.Empty)
                                            {
                                                long unitPrice;
                                                long.TryParse(
                                                    _dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()]
                                                        .ToString(), out unitPrice);
                                                long count;
                                                long.TryParse(
                                                    _dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].
                                                        ToString(), out count);
                                                long totalDiscount;
                                                long.TryParse(
                                                    _dtDocDetails.Rows[i][GridColumnsName.Discount.ToString()]
                                                        .ToString(), out totalDiscount);
                                                // Spreads the row discount over the units using
                                                // integer division. For example, unit price 1000,
                                                // discount 250 and count 3 give 250/3 = 83, so the
                                                // stored unit price is 917. With no discount or a
                                                // zero count, the plain unit price is kept.
                                                long uPrice = unitPrice;
                                                if (totalDiscount > 0 && count > 0)
                                                {
                                                    uPrice = unitPrice - (totalDiscount/count);
                                                }
                                                StoreEnterGoodDetailDoc.UpdatePriceAndSupplier(storeEnterDocID, uPrice,
                                                    supplierID);
                                            }
                                        }

                                        // Saves the good's current negative-count setting so it
                                        // can be restored. A null value leaves true, while a
                                        // non-null value that does not parse as a bool makes
                                        // TryParse set it to false.
                                        bool lastState = true;
                                        if (goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].Value !=
                                            null)
                                        {
                                            bool.TryParse(
                                                goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID]
                                                    .Value.ToString(), out lastState);
                                        }
                                        // The setting is forced to true and saved while the store
                                        // documents for this good are written, then put back to
                                        // lastState after the count comparison.
                                        goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].Value = true;
                                        goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].SaveValue(true);

                                        // Count is a string column in CreateDetailsTable, so it is
                                        // parsed here. Text that does not parse counts as 0.
                                        decimal row_Count = 0;
                                        decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(), out row_Count);
                                        decimal row_count_beforedit = 0;

                                        // The pre-edit row is matched on both GoodID and IsGift,
                                        // so a gift line and a paid line of the same good are
                                        // reconciled separately. Only the first match is used.
                                        // With no match the old count is 0, so the whole new count
                                        // is entered.
                                        DataRow[] rs = null;
                                        if (_dtDocDetailsBeforEdit != null)
                                            rs = _dtDocDetailsBeforEdit.Select(GridColumnsName.GoodID.ToString() + " = '" + goodID.ToString() + "' AND IsGift = '" + isGift.ToString() + "'");

                                        if (rs != null && rs.Length > 0)
                                            decimal.TryParse(rs[0][GridColumnsName.Count.ToString()].ToString(),out row_count_beforedit);
                                        else
                                            row_count_beforedit = 0;

                                        Guid goodGroupID = (Guid)_dtDocDetails.Rows[i][GridColumnsName.GoodGroupID.ToString()];
                                        string goodName = _dtDocDetails.Rows[i][GridColumnsName.GoodName.ToString()].ToString();
                                        long unitPriceEdit;
                                        long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out unitPriceEdit);
                                        long unitPriceBeforEdit;
                                        long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.UnitPriceBeforEdit.ToString()].ToString(), out unitPriceBeforEdit);

                                        // For example, 10 before and 7 now exits 3 units at the
                                        // pre-edit unit price. 4 before and 6 now enters 2 units
                                        // at the edited unit price into storeID. Equal counts
                                        // write no store document.
                                        if (row_count_beforedit > row_Count)
                                        {
                                            //تعداد قبل از ویرایش سند از تعداد جدید بیشتر بوده پس بیش از تعداد ورودی سند تغییر دادند
                                            //باید مقدار کالا از انبار خارج گردد
                                            MethodReturn storeExitGoodHeaderDoc = StoreExitGoodHeaderDoc.Insert(storeID, "ویرایش فاکتور خرید(" + docId.ToString() + ")", false, Guid.Empty);
                                            // A failed header or detail shows the message and ends
                                            // Save. The header Insert or Update above has already
                                            // run, and the buy details are not reinserted.
                                            if (storeExitGoodHeaderDoc.WorkProperly)
                                            {
                                                MethodReturn exitDetail = StoreExitGoodDetailDocs.Insert(storeExitGoodHeaderDoc.InsertedRowID,
                                                    goodGroupID,
                                                    goodID,
                                                    BaseObjects.RegularCustomerID,
                                                    row_count_beforedit - row_Count,
                                                    unitPriceBeforEdit,
                                                    _storeBeforEdit,
                                                    "ویرایش فاکتور خرید(" + docId.ToString() + ")",
                                                    goodName,
                                                    false);
                                                if (!exitDetail.WorkProperly)
                                                {
                                                    MyMessageBox.Show(exitDetail.Message, "خطا", MyMessageBoxIcon.Error);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                MyMessageBox.Show(storeExitGoodHeaderDoc.Message, "خطا", MyMessageBoxIcon.Error);
                                                return;
                                            }

                                        }
                                        else if (row_count_beforedit < row_Count)
                                        {
                                            //تعداد قبل از ویرایش سند از تعداد جدید کمتر بود پس تعداد بیشتری ثبت گردیده
                                            //باید مقدار کالا وارد انبار گردد
                                            MethodReturn storeEnterGoodHeaderDoc = StoreEnterGoodHeaderDoc.Insert(storeID, "ویرایش فاکتور خرید(" + docId.ToString() + ")", false,Guid.Empty);
                                            // The enter document is written against the currently
                                            // selected store and supplier, with a description that
                                            // carries docId.
                                            if (storeEnterGoodHeaderDoc.WorkProperly)
                                            {
                                                long unitprice;
                                                long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out unitprice);

                                                // Count passed is the increase only; the edited unit
                                                // price is used, not the discounted uPrice computed
                                                // above.
                                                MethodReturn enterDetial = StoreEnterGoodDetailDoc.Insert(storeEnterGoodHeaderDoc.InsertedRowID, goodGroupID, goodID, supplierID, row_Count - row_count_beforedit, unitPriceEdit, storeID, false, "ویرایش فاکتور خرید(" + docId.ToString() + ")", goodName, false,Guid.Empty);
                                                if (!enterDetial.WorkProperly)
                                                {
                                                    MyMessageBox.Show(enterDetial.Message, "خطا", MyMessageBoxIcon.Error);
                                                    return;
                                                }
                                                // The new store enter detail ID is written back into
                                                // the row and recorded by BuyDetailID. The detail
                                                // insert loop links the reinserted row to this new
                                                // entry.
                                                _dtDocDetails.Rows[i][GridColumnsName.StoreEnterDetailID.ToString()] = enterDetial.InsertedRowID;
                                                DataRow r = dtBuyStoreNewDocID.NewRow();
                                                r["DetailID"] = _dtDocDetails.Rows[i][GridColumnsName.BuyDetailID.ToString()];
                                                r["StoreDocID"] = enterDetial.InsertedRowID;
                                                dtBuyStoreNewDocID.Rows.Add(r);
                                            }
                                            else
                                            {
                                                MyMessageBox.Show(storeEnterGoodHeaderDoc.Message, "خطا", MyMessageBoxIcon.Error);
                                                return;
                                            }
                                        }

                                        // Restores the negative-count setting captured before the
                                        // store documents were written for this good.
                                        goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].Value = lastState;
                                        goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].SaveValue(true);
                                    }
                                }

                                // Second pass over the pre-edit rows. Any GoodID and IsGift pair
                                // no longer present in the edited table has its full old count
                                // exited from _storeBeforEdit at its pre-edit unit price.
                                if (_dtDocDetailsBeforEdit != null)
                                {
                                    for (int i = 0; i < _dtDocDetailsBeforEdit.Rows.Count; i++)
                                    {
                                        Guid goodID = (Guid)_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.GoodID.ToString()];
                                        bool isGift;
                                        bool.TryParse(_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.IsGift.ToString()].ToString(), out isGift);

                                        // Uses the same GoodID and IsGift filter as the first
                                        // pass, so removing only the gift line of a good still
                                        // exits that gift quantity.
                                        if (_dtDocDetails.Select(GridColumnsName.GoodID.ToString() + " = '" + goodID.ToString() + "' AND IsGift = '" + isGift.ToString() + "'").Length == 0)
                                        {
                                            //چنانچه کالایی از لیست کالاها حذف گردیده باشد باید مقدار کالا از انبار خارج گردد
                                            Good goodClass = Good.Load(goodID);
                                            if (goodClass != null)
                                            {
                                                // Same capture-force-restore pattern as the first
                                                // pass, so the exit below is written with negative
                                                // count allowed.
                                                bool lastState = true;
                                                if (goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].Value != null)
                                                {
                                                    bool.TryParse(goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].Value.ToString(), out lastState);
                                                }
                                                goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].Value = true;
                                                goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].SaveValue(true);

                                                decimal row_Count = 0;
                                                decimal.TryParse(_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.Count.ToString()].ToString(), out row_Count);
                                                Guid goodGroupID = (Guid)_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.GoodGroupID.ToString()];
                                                string goodName = _dtDocDetailsBeforEdit.Rows[i][GridColumnsName.GoodName.ToString()].ToString();
                                                long goodUnitPrice;
                                                long.TryParse(_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.UnitPriceBeforEdit.ToString()].ToString(), out goodUnitPrice);

                                                // The exit is taken from the pre-edit store, since
                                                // that is where the removed quantity was originally
                                                // entered.
                                                MethodReturn ExitHeader = StoreExitGoodHeaderDoc.Insert(_storeBeforEdit, "ویرایش فاکتور خرید(" + docId.ToString() + ")", false,Guid.Empty);
                                                if (ExitHeader.WorkProperly)
                                                {
                                                    MethodReturn exitDetail = StoreExitGoodDetailDocs.Insert(ExitHeader.InsertedRowID,
                                                                goodGroupID,
                                                                goodID,
                                                                BaseObjects.RegularCustomerID,
                                                                row_Count,
                                                                goodUnitPrice,
                                                                _storeBeforEdit,
                                                                "ویرایش فاکتور خرید(" + docId.ToString() + ")",
                                                                goodName,
                                                                false);
                                                    // On a successful header, the setting is restored
                                                    // before the detail result is checked, and again
                                                    // after the branch.
                                                    goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].Value = lastState;
                                                    goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].SaveValue(true);

                                                    if (!exitDetail.WorkProperly)
                                                    {
                                                        MyMessageBox.Show(exitDetail.Message, "خطا", MyMessageBoxIcon.Error);
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    MyMessageBox.Show(ExitHeader.Message, "خطا", MyMessageBoxIcon.Error);
                                                    return;
                                                }
                                                goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].Value = lastState;
                                                goodClass.Properties[BaseObjects.GoodNegativeCountPropertyID].SaveValue(true);
                                            }
                                        }
                                    }
                                }

                                // When the store changed, every pre-edit row is moved from the old
                                // store to the new one with its pre-edit count. Each row gets its
                                // own transfer header dated from the server clock.
                                if (storeID != _storeBeforEdit)
                                {
                                    for (int i = 0; i < _dtDocDetailsBeforEdit.Rows.Count; i++)
                                    {
                                        //جابه جا کردن اجناس ورودی
                                        MethodReturn exitHeader = StoreToStoreHeaderDoc.Insert(ValvoToUtilityClass.GetServerDateTime(), _storeBeforEdit, storeID, "ویرایش فاکتور خرید(" + docId.ToString() + ")", false, null);
                                        if (exitHeader.WorkProperly)
                                        {
                                            decimal row_Count = 0;
                                            decimal.TryParse(_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.Count.ToString()].ToString(), out row_Count);
                                            Guid goodGroupID = (Guid)_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.GoodGroupID.ToString()];
                                            Guid goodID = (Guid)_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.GoodID.ToString()];
                                            MethodReturn exitDetail = StoreToStoreDetailDoc.Insert(exitHeader.InsertedRowID,
                                                        goodGroupID,
                                                        goodID,
                                                        row_Count,_storeBeforEdit,storeID);
                                            // A failed transfer detail shows a message but does
                                            // not stop the loop or the save.
                                            if (!exitDetail.WorkProperly)
                                            {
                                                MyMessageBox.Show(exitDetail.Message, "خطا", MyMessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Everything below depends on the header Insert or Update having
                        // succeeded. Stock reconciliation above runs before this check.
                        if (workProperly.WorkProperly)
                        {
                            // A non-order must come back with an accounting document ID. Otherwise
                            // the save stops with the generic unknown-reason warning, after the
                            // header was already written.
                            if (!IsOrder && headerAccountingDocID == Guid.Empty)
                            {
                                MyMessageBox.Show(Properties.MyStrings.Default.SaveDocStopUnknownReason, "خطا",MyMessageBoxIcon.Warning);
                                return;
                            }
                            // Holds the most recent detail insert result. The loop stops at the
                            // first failure, so it ends false if any row fails, and the finishing
                            // steps run only if it ends true.
                            MethodReturn workProperlyDetail = new MethodReturn();
                            //حذف جزییات قبلی
                            BuyDetailDocClass.DeleteAllDetails(workProperly.InsertedRowID);

                            // Price property values of the goods in _goodCollection are saved only
                            // when the user has update permission for good prices. Details are
                            // saved either way.
                            if (CheckUserPermission.CheckPermission(ClassesNameEnum.EditGoodPriceValue, UserAllowsEnum.AllowUpdate, "ویرایش قیمت کالا", true))
                            {
                                foreach (Good goodClass in _goodCollection)
                                {
                                    for (int i = 0; i < _priceProps.Count; i++)
                                    {
                                        goodClass.Properties.FindProperty(_priceProps[i].PropertyID).SaveValue(false);
                                    }
                                }
                            }

                            //محاسبه تعداد کل برای هزینه خرید کالا
                            decimal totalCountGoodInDoc = 0;
                            // Total units across all rows, gift rows included, passed unchanged to
                            // every detail insert. For example, rows of 2 and 3 give 5. Counts
                            // that do not parse add 0.
                            for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                            {
                                decimal dCount;
                                decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(), out dCount);
                                totalCountGoodInDoc += dCount;
                            }
                            for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                            {
                                Guid goodGroupID = (Guid)_dtDocDetails.Rows[i][GridColumnsName.GoodGroupID.ToString()];
                                Guid goodID = (Guid)_dtDocDetails.Rows[i][GridColumnsName.GoodID.ToString()];
                                string goodName = _dtDocDetails.Rows[i][GridColumnsName.GoodName.ToString()].ToString();

                                long unitPrice;
                                long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out unitPrice);
                                decimal count;
                                decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(), out count);
                                long discount;
                                long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Discount.ToString()].ToString(), out discount);
                                int tax;
                                int.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Tax.ToString()].ToString(), out tax);
                                long totalPrice;
                                long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()].ToString(), out totalPrice);
                                bool isGift;
                                bool.TryParse(_dtDocDetails.Rows[i][GridColumnsName.IsGift.ToString()].ToString(), out isGift);

                                Guid storeEnterDetailID = Guid.Empty;
                                // Prefers a store enter ID created during this edit's
                                // reconciliation. Otherwise it falls back to the row's own
                                // StoreEnterDetailID, and it stays Guid.Empty when neither holds a
                                // Guid.
                                DataRow[] rs =
                                    dtBuyStoreNewDocID.Select("DetailID = '" +
                                                              _dtDocDetails.Rows[i][GridColumnsName.BuyDetailID.ToString()]
                                                                  .ToString() + "'");
                                if (rs.Length > 0 && rs[0]["StoreDocID"] is Guid)
                                    storeEnterDetailID = (Guid)rs[0]["StoreDocID"];

                                if (storeEnterDetailID == Guid.Empty)
                                {
                                    if (_dtDocDetails.Rows[i][GridColumnsName.StoreEnterDetailID.ToString()] is Guid)
                                        storeEnterDetailID =(Guid)_dtDocDetails.Rows[i][GridColumnsName.StoreEnterDetailID.ToString()];
                                }


                                // i is passed as the row position. The invoice-level rial discount
                                // and !_isInvoice go to every row alongside that row's own values.
                                workProperlyDetail = BuyDetailDocClass.Insert(i,
                                    headerAccountingDocID,
                                    workProperly.InsertedRowID,
                                    goodGroupID,
                                    goodID,
                                    unitPrice,
                                    count,
                                    discount,
                                    tax,
                                    totalPrice,
                                    supplierID, IsOrder, isGift, storeID, goodName, totalCountGoodInDoc, (long)nudInvoiceRialDiscount.Value, !_isInvoice,storeEnterDetailID);
                                // The first failing row marks the header result as failed, shows
                                // the returned message or the generic warning, and stops inserting
                                // the remaining rows.
                                if (!workProperlyDetail.WorkProperly)
                                {
                                    workProperly.WorkProperly = false;

                                    if (workProperlyDetail.Message != string.Empty)
                                    {
                                        MyMessageBox.Show(workProperlyDetail.Message, "خطا", MyMessageBoxIcon.Warning);
                                        break;
                                    }
                                    else
                                    {
                                        MyMessageBox.Show(Properties.MyStrings.Default.SaveDocStopUnknownReason, "خطا", MyMessageBoxIcon.Warning);
                                        break;
                                    }
                                }
                            }

                            // Runs whether or not the detail rows succeeded. It is skipped for the
                            // placeholder supplier.
                            if (supplierID != BaseObjects.UnKnownSupplierID)
                            {
                                // Absolute gap between payable and what was paid. For example,
                                // payable 1000 with 300 cash and 200 credit gives 500. For an
                                // order, every payment is 0, so the gap is the full payable.
                                long payOney = Math.Abs((long)nebPayble.Value - payByCash - payByBranch - payByCheque - payByCredit);
                                if (payOney > 0)
                                {
                                    CSClass.UpdateOurCreditAfterPayoney(supplierID, payOney);
                                }
                            }

                            // Printing, the outlay document, form reset and settings cleanup
                            // happen only when every detail row was inserted.
                            if (workProperlyDetail.WorkProperly)
                            {
                                if (print)
                                {
                                    // The paid amount printed is cash plus branch plus cheque;
                                    // credit is excluded. The zero argument fills the method
                                    // text's extra payment slot.
                                    string methodGetText = SaleHeaderDocClass.SetGetMethodText(payByCash, payByBranch, payByCheque, payByCredit, 0, IsOrder);
                                    BuyInvoicePrintClass bipc = new BuyInvoicePrintClass();
                                    bipc.BuyPrint(new BuyInvoicePrintFieldsClass(_dtDocDetails, docId.ToString(), nebManualDocNumber.Text, supplierID, (long)nebTotalAmount.Value,
                                        (long)nebTotalTax.Value, (long)nebPayble.Value, (long)nebTotalDiscount.Value, "", txtDescription.Text, methodGetText, payByCash + payByBranch + payByCheque,
                                        pccAutoDate.CurrentDate, IsOrder,decimal.Zero));
                                }
                                // A separate outlay document is written when there is an outlay
                                // and it was not added to the invoice. Cash uses the selected cash
                                // box. Every other case, including no option checked, reads
                                // cmbAccountNumbers and pays by credit.
                                if (nebBuyOutlay.Value > 0 && ! rdoAddOutlayToDoc.Checked)
                                {
                                    Guid cashID = Guid.Empty;
                                    Guid accountNumberCustomersID = Guid.Empty;
                                    long payByCash2 = 0;
                                    long payByCredit2 = 0;
                                    if (rdoBuyOutlayCash.Checked)
                                    {
                                        cashID = CashClass.SelectedCash;
                                        payByCash2 = (long) nebBuyOutlay.Value;
                                    }
                                    else
                                    {
                                        // The cast throws if no account is selected, and the outer
                                        // catch then ends the save after the details were already
                                        // stored.
                                        accountNumberCustomersID = (Guid)cmbAccountNumbers.SelectedValue;
                                        payByCredit2 = (long) nebBuyOutlay.Value;
                                    }
                                    // Dated from the local clock rather than the server time used
                                    // for store transfers. The outlay is linked to the buy header
                                    // by InsertedRowID.
                                    OutlayDocClass.Insert("هزینه خرید کالا", 
                                        (long) nebBuyOutlay.Value, 
                                        cashID,
                                        accountNumberCustomersID, 
                                        payByCash2, 
                                        payByCredit2,
                                        0, 
                                        DateTime.Now, 
                                        "بابت فاکتور خرید به شماره سند خودکار (" + docId.ToString() + ") و شماره سند دستی (" + nebManualDocNumber.Value.ToString() + ")", null, null, null, Guid.Empty, workProperly.InsertedRowID, false);
                                }
                                // Resets the form for a new document: details cleared, good
                                // collection replaced, the toolbar's new event raised, and cash
                                // listeners notified of the changed balance.
                                SetMode(ToolbarMode.Saved);
                                _dtDocDetails = null;
                                _goodCollection = new GoodCollection();
                                toolbar1.RaiseNewEvent();
                                CashDocClass.OnCashAmountChanged();

                                // Drops the temporarily saved "Buy" table from user settings so it
                                // is not restored later. Any failure here is ignored, because the
                                // save itself has already completed.
                                try
                                {
                                    if (Properties.Settings.Default.DSSaveSaleAndBuyTemporary != null && Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables["Buy"] !=null)
                                    {
                                        Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Remove("Buy");
                                        Properties.Settings.Default.Save();
                                    }
                                }
                                catch
                                {
                                }
                                if (_closeFormAfterSave)
                                {
                                    Close();
                                }
                            }
                        }
                        else
                        {
                            // Header failure: the returned message is shown, or the generic
                            // warning when the message is empty.
                            if (workProperly.Message != string.Empty)
                            {
                                MyMessageBox.Show(workProperly.Message, "خطا",MyMessageBoxIcon.Warning);
                            }
                            else
                            {
                                MyMessageBox.Show(Properties.MyStrings.Default.SaveDocStopUnknownReason, "خطا", MyMessageBoxIcon.Warning);
                            }
                        }
                    }
                    
                    // Reached after a successful save too, so the toolbar ends in None even after
                    // SetMode(ToolbarMode.Saved) ran above.
                    SetMode(ToolbarMode.None);
                }
            }
            catch (Exception ex)
            {
                // All exceptions from the save are logged under the "Buy"/"Save" context instead
                // of propagating to the caller.
                LogExceptions.LogThis("Buy", "Save", ex, true);
            }
        }

        /// <summary>
        /// Builds the empty detail table whose column names Save reads by GridColumnsName. Count is
        /// a string column, and UnitPriceBeforEdit gets the default string type, which is why Save
        /// parses both with TryParse. One long column is appended per entry in _priceProps, named
        /// by PropertyName, so _priceProps must be filled before this runs.
        /// </summary>
        private void CreateDetailsTable()
        {
            _dtDocDetails = new DataTable();
            _dtDocDetails.Columns.Add(GridColumnsName.Row.ToString(), typeof(int));
            _dtDocDetails.Columns.Add(GridColumnsName.BuyDetailID.ToString(), typeof(Guid));
            _dtDocDetails.Columns.Add(GridColumnsName.StoreEnterDetailID.ToString(), typeof(Guid));
            _dtDocDetails.Columns.Add(GridColumnsName.GoodID.ToString(), typeof(Guid));
            _dtDocDetails.Columns.Add(GridColumnsName.GoodName.ToString(), typeof(string));
            _dtDocDetails.Columns.Add(GridColumnsName.GoodCode.ToString(), typeof(string));
            _dtDocDetails.Columns.Add(GridColumnsName.Count.ToString(), typeof(string));
            _dtDocDetails.Columns.Add(GridColumnsName.MainUnit.ToString(), typeof(string));
            _dtDocDetails.Columns.Add(GridColumnsName.UnitPrice.ToString(), typeof(long));
            _dtDocDetails.Columns.Add(GridColumnsName.RowDiscount.ToString(), typeof(long));
            _dtDocDetails.Columns.Add(GridColumnsName.Discount.ToString(), typeof(long));
            _dtDocDetails.Columns.Add(GridColumnsName.Tax.ToString(), typeof(long));
            _dtDocDetails.Columns.Add(GridColumnsName.TotalPrice.ToString(), typeof(long));
            _dtDocDetails.Columns.Add(GridColumnsName.GoodGroupID.ToString(), typeof(Guid));
            _dtDocDetails.Columns.Add(GridColumnsName.IsGift.ToString(), typeof(bool));
            _dtDocDetails.Columns.Add(GridColumnsName.HasTax.ToString(), typeof(bool));
            _dtDocDetails.Columns.Add(GridColumnsName.HasToll.ToString(), typeof(bool));
            _dtDocDetails.Columns.Add(GridColumnsName.UnitPriceBeforEdit.ToString());
            foreach (Property property in _priceProps)
            {
                _dtDocDetails.Columns.Add(property.PropertyName, typeof(long));
            }
        }

        /// <summary>
        /// Clears the marketer list first so a stale supplier's marketers never remain. Without a
        /// selected supplier the combo stays empty, and Save then falls back to
        /// BaseObjects.UnKnownMarketerID because SelectedValue is not a Guid.
        /// </summary>
        private void RefreshMarketers()
        {
            cmbMarketer.DataSource = null;
            cmbMarketer.Text = string.Empty;
            if (txtSupplier.SelectedID != Guid.Empty)
            {
                cmbMarketer.DataSource = CSClass.GetAllMarketer(txtSupplier.SelectedID);
                cmbMarketer.DisplayMember = "FullName";
                cmbMarketer.ValueMember = MarketerClass.Fields.MarketerID.ToString();
            }
        }

        /// <summary>
        /// Binds the store list so SelectedValue is a StoreID Guid. Save reads that value as the
        /// store for new stock entries and compares it with _storeBeforEdit to decide on transfers.
        /// </summary>
        private void RefreshStores()
        {
            cmbStores.DataSource = StoreClass.GetAllStores(false, true);
            cmbStores.DisplayMember = StoreClass.Fields.StoreName.ToString();
            cmbStores.ValueMember = StoreClass.Fields.StoreID.ToString();
        }
    }
}
