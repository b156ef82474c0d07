/*
 * Saves the sale invoice or sale order held in the grid table _dtDocDetails, and withPrint decides
 * whether a receipt is printed. The method runs a chain of checks that each return early, then
 * finds out how the amount is paid, either through GetMethodForm or as all cash. For an edit it
 * corrects stock for changed and removed rows and deletes the old invoice, and only then writes
 * the header with Insert or Update and the rows with SaleDetailDocClass.Insert. Invoices then post
 * ledger lines for the customer, discounts, cash, card, cheques and seller commissions, while
 * orders reconcile their prepayments. Printing, SMS and label threads then start from copied
 * fields, the control is reset for a new invoice, and the finally block starts the cash and branch
 * balance checks after every path.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.EnterGood;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Labeling;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Personnel;
using ValvoTo.Classes.PosBank;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Scale;
using ValvoTo.Classes.SMS;
using ValvoTo.Classes.Store;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using CrystalReports;
using MyMessageBoxNamespace;


namespace ValvoTo.UserControls.Sale
{
    /// <summary>
    /// User control that presents a Sale screen to end-users.
    /// </summary>
    public partial class SaleUserControl
    {
        /// <summary>
        /// withPrint is true when the user asked to save and print. A false value still prints when
        /// _allowSaveWithoutPrint is false. The value also picks the toolbar mode set near the end.
        /// Every failed check below shows a message and returns without throwing, and the finally
        /// block at the bottom still runs in that case.
        /// </summary>
        private void Save(bool withPrint)
        {
            // The try covers the whole save. An exception from any step, such as a failed Guid
            // cast on a grid cell or a bad Guid string, goes to LogExceptions.LogThis in the catch
            // block and does not reach the caller.
            try
            {
                // The fiscal year check comes first, so no other check or question appears while
                // AccountYearClass.Active is false.
                if (!AccountYearClass.Active)
                {
                    MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }

                // The system clock check only runs while Day is below 999. A clock more than one
                // hour behind the last ledger document date closes the application.
                if (RV2.Maduls.Day <999)
                {
                    // MoeinClass.GetLastDate gives the newest document date in the ledger. The
                    // local clock must not fall behind that date by more than the tolerance below.
                    DateTime MaxDocDate = MoeinClass.GetLastDate();

                    // One hour of tolerance allows for small clock drift between this machine and
                    // the stored documents.
                    if (System.DateTime.Now.AddHours(1) < MaxDocDate)
                    {
                        MyMessageBox.Show("تاریخ سیستم غیر مجاز است", "تاریخ غیر مجاز", MyMessageBoxIcon.Warning);
                        // Application.Exit closes the whole application, and the return stops this
                        // method from going on while it shuts down. For example, a local time of
                        // 10:00 becomes 11:00 after AddHours(1). A last document at 11:30 then
                        // exits, while one at 10:45 passes.
                        Application.Exit();
                        return;
                    }
                }

                // A null table, or one with no rows, means there is nothing to save. A successful
                // save leaves exactly this state, because it sets _dtDocDetails to null near the
                // end.
                if (_dtDocDetails == null || _dtDocDetails.Rows.Count == 0)
                {
                    MyMessageBox.Show("کالایی برای ثبت وجود ندارد", "", MyMessageBoxIcon.Stop);
                    return;
                }

                // When customers are forced, and for every order, three values count as no
                // customer and block the save: the regular customer, the kiosk customer and
                // Guid.Empty.
                if (SaleSettingsClass.ForceSelectCustomer || _isOrder)
                {
                    if (_customerID == Guid.Empty || _customerID == BaseObjects.RegularCustomerID || _customerID == BaseObjects.KioskCustomerID)
                    {
                        MyMessageBox.Show("فاکتور بدون مشتری قابل ثبت نمی باشد، لطفا مشتری را انتخاب نمایید", "انتخاب مشتری", MyMessageBoxIcon.Stop);
                        return;
                    }
                }

                // This confirmation appears only for an order when the control was opened from the
                // sale form. Button2 is the default, so pressing Enter answers No and stops the
                // save.
                if (_callBySaleForm && _isOrder && MyMessageBox.Show("شما در حال ثبت کردن سفارش فروش میباشید آیا ادامه میدهید؟", "سفارش فروش", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // An invoice with a negative payable amount is rejected. Orders skip this check.
                if (!_isOrder && nebTotalPaybleAmount.Value<0)
                {
                    MyMessageBox.Show("مبلغ فاکتور منفی میباشد!", "خطا", MyMessageBoxIcon.Warning);
                    return;
                }

                // With duplicate rows disallowed, a good may still sit on several rows, but only
                // if every one of those rows has a serial, as with two units of a serial-tracked
                // good.
                if (!SaleSettingsClass.AllowDuplicateRow)
                {
                    for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                    {

                        // The cast needs the GoodID cell to hold a Guid. Any other value, DBNull
                        // included, throws, and the outer catch then logs the error and ends the
                        // save.
                        Guid GoodID = (Guid)_dtDocDetails.Rows[i][GridColumnsName.GoodID.ToString()];
                        // The filter always matches the current row itself, so more than one hit
                        // means the good appears in several rows. Each of those rows must then
                        // have a serial.
                        DataRow[] findrows = _dtDocDetails.Select(GridColumnsName.GoodID.ToString() + " = '" + GoodID + "'");
                        if (findrows.Length > 1)
                        {
                            // For example, a good on rows 1 and 3 with serials A and empty stops
                            // at the empty one, and the message names the good. The outer loop
                            // reaches the same group once for each of its rows, and each pass
                            // gives the same result.
                            for (int ii = 0; ii < findrows.Length; ii++)
                            {
                                if (findrows[ii][GridColumnsName.GoodSerial.ToString()].ToString() == string.Empty)
                                {
                                    MyMessageBox.Show("لطفا سریال کالای (" + findrows[ii][GridColumnsName.GoodName.ToString()] + ") را وارد نمایید، در صورت سریالی نبودن کالا به تعداد آن اضافه کنید و سطر تکراری را را حذف نمایید", "سریال کالا", MyMessageBoxIcon.Stop);
                                    return;
                                }
                            }
                        }
                    }
                }

                // The row amounts are recalculated before the courier credit check and the payment
                // form read nebTotalPaybleAmount.
                CalculateRowAmounts(true);

                // The courier check runs only when a courier is picked. For example, a remaining
                // courier credit of 300,000 against a payable amount of 450,000 asks the question,
                // and No stops the save.
                if (selectCourierUserControl1.SelectedCourier != Guid.Empty && (decimal)selectCourierUserControl1.ReminderCredit < nebTotalPaybleAmount.Value)
                {
                    if (MyMessageBox.Show("اعتبار پیک انتخاب شده کمتر از مبلغ فاکتور میباشد، آیا ادامه میدهید؟ ", "اعتبار سنجی پیک", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                // ShowGoodInfo turns on two price questions for each row. No on either question
                // stops the whole save. Yes moves on to the next question or the next row.
                if(SaleSettingsClass.ShowGoodInfo)
                {
                    for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                    {
                        // buyPrice holds the row's UnitPrice, the price of this sale. It is
                        // compared first with the average buy price and then with the base price.
                        long buyPrice;
                        // A price that does not parse leaves 0, so its check compares against 0.
                        // Thousands separators are removed first.
                        long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()].ToString().Replace(",", ""), out buyPrice);
                        long avgBuyPrice;
                        // avgBuyPrice stays 0 when the AVGBuyDependCount cell does not parse, and
                        // then the first question cannot fire for a non-negative price. For
                        // example, an average buy of 80,000 against a unit price of 75,000 asks
                        // the question.
                        long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.AVGBuyDependCount.ToString()].ToString().Replace(",", ""), out avgBuyPrice);
                        string baseUnit = _dtDocDetails.Rows[i][GridColumnsName.Unit.ToString()].ToString();
                        // This asks for confirmation when the sale price is below the average buy
                        // price, but only for goods whose unit text equals the value in the code.
                        if (avgBuyPrice > buyPrice && baseUnit.Trim() == "عدد")
                        {
                            if (MyMessageBox.Show("قیمت فروش کالای (" + _dtDocDetails.Rows[i][GridColumnsName.GoodName.ToString()] + ") از میانگین خرید آن کمتر میباشد، آیا ادامه میدهید؟", "قیمت فروش", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }


                        long basePrice;
                        // basePrice stays 0 when the BaseUnitPrice cell does not parse.
                        long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.BaseUnitPrice.ToString()].ToString(), out basePrice);
                        // This asks for confirmation when the sale price is at least double the
                        // recorded base price. For example, base 50,000 and sale 100,000 triggers
                        // the question.
                        if (buyPrice >= (basePrice * 2) && baseUnit == "عدد")
                        {
                            if (MyMessageBox.Show("قیمت فروش کالای (" + _dtDocDetails.Rows[i][GridColumnsName.GoodName.ToString()] + ") از قیمت ثبت شده آن بیشتر میباشد، آیا ادامه میدهید؟", "قیمت فروش", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                }

                // These locals hold the payment amounts stored on the existing header. Further
                // down they are compared with the new amounts, so an edit posts only the change in
                // cash and card and not the whole amount again.
                long GetByCash = 0;
                long GetByBranch= 0;
                long GetByExteraBranch = 0;
                long GetByCredit = 0;
                long GetByDiscount = 0;
                // H_GetByCashID is the cash drawer of the stored cash receipt. An edit that lowers
                // the cash amount pays the difference back out of this drawer.
                Guid H_GetByCashID = Guid.Empty;
                // H_BranchID is the stored card branch. An edit that lowers the card amount pays
                // back from it, and it also pre-fills the payment form.
                Guid H_BranchID = Guid.Empty;
                Guid GetByBankID = Guid.Empty;
                // The stored header amounts are read before editing. They are zero for a new
                // invoice, because then no header row exists.
                DataTable dtHeader = SaleHeaderDocClass.GetDocHeader(_headerDocID);
                // Only the first header row is read.
                if (dtHeader.Rows.Count > 0)
                {
                    // TryParse leaves 0 for DBNull or text that does not parse. A header missing
                    // an amount is therefore treated as having received nothing by that means.
                    long.TryParse(dtHeader.Rows[0][SaleHeaderDocClass.Fields.GetByCash.ToString()].ToString(), out GetByCash);
                    long.TryParse(dtHeader.Rows[0][SaleHeaderDocClass.Fields.GetByBranch.ToString()].ToString(), out GetByBranch);
                    long.TryParse(dtHeader.Rows[0][SaleHeaderDocClass.Fields.GetByExteraBranch.ToString()].ToString(), out GetByExteraBranch);
                    long.TryParse(dtHeader.Rows[0][SaleHeaderDocClass.Fields.GetByCredit.ToString()].ToString(), out GetByCredit);
                    long.TryParse(dtHeader.Rows[0][SaleHeaderDocClass.Fields.GetByDiscount.ToString()].ToString(), out GetByDiscount);

                    if (dtHeader.Columns[SaleHeaderDocClass.Fields.GetByCashID.ToString()] != null)
                    {
                        // The ID columns may be missing or hold DBNull. Only a real Guid is taken,
                        // otherwise Guid.Empty stays.
                        if (dtHeader.Rows[0][SaleHeaderDocClass.Fields.GetByCashID.ToString()] is Guid)
                        {
                            H_GetByCashID = (Guid)(dtHeader.Rows[0][SaleHeaderDocClass.Fields.GetByCashID.ToString()]);
                        }
                    }

                    if (dtHeader.Columns[SaleHeaderDocClass.Fields.GetByBranchID.ToString()] != null)
                    {
                        if (dtHeader.Rows[0][SaleHeaderDocClass.Fields.GetByBranchID.ToString()] is Guid)
                        {
                            H_BranchID = (Guid)(dtHeader.Rows[0][SaleHeaderDocClass.Fields.GetByBranchID.ToString()]);
                            // The bank is looked up only when a branch Guid is stored. GetByBankID
                            // is used only to pre-fill the payment form.
                            GetByBankID = BranchClass.GetBank(H_BranchID);
                        }
                    }
                }

                // allInCash stays true on the all-cash path, and also when an order skips the
                // payment form. It becomes false once the payment form returns.
                bool allInCash = true;
                // Pos is the cash amount of this save. The amounts after it are the card, extra
                // card, credit, discount and cheque parts, all filled from the payment form and
                // otherwise 0.
                long Pos = 0;
                long CartAmount = 0;
                long ExtraCartAmount = 0;
                long CreditAmount = 0;
                long DiscountAmount = 0;
                long CH_Amonunt = 0;
                GetChequeCollection ChequeCollection = new GetChequeCollection();
                // CS_MashinID is the branch picked for the card amount, GradeID is the branch for
                // the extra card amount, and CashPosID is the cash drawer written on the header.
                Guid CS_MashinID = Guid.Empty;
                Guid GradeID = Guid.Empty;
                Guid CashPosID = Guid.Empty;
                // backshop starts true, so the card reader step also runs on the all-cash path.
                // There it is reached only through a non-zero stored card amount GetByBranch.
                bool backshop = true;
                // The payment form opens for any order, or for an invoice with a positive payable
                // amount when the setting is on. Otherwise the whole payable amount is taken as
                // cash into the selected drawer.
                if ((SaleSettingsClass.ShowGetMoneyForm && nebTotalPaybleAmount.Value > 0) || _isOrder)
                {
                    bool show = true;
                    if (_isOrder)
                    {
                        // An order for a regular, kiosk or empty customer skips the payment form,
                        // so every amount stays 0.
                        if (_customerID == BaseObjects.RegularCustomerID || _customerID == BaseObjects.KioskCustomerID || _customerID == Guid.Empty)
                        {
                            show = false;
                        }
                    }

                    if (show)
                    {
                        // Aghsat stays 0 when the label text does not parse. AllowTrailingSign
                        // accepts a sign after the digits, so 500,000- becomes 500000- and parses
                        // as -500,000.
                        long Aghsat = 0;
                        // The remaining credit comes from the label text with its separators
                        // removed. When editing, the credit this invoice already used is added
                        // back so it can be reused.
                        long.TryParse(lblReminderCredit.Text.Replace(",", ""), System.Globalization.NumberStyles.Integer | System.Globalization.NumberStyles.AllowTrailingSign, System.Globalization.CultureInfo.InvariantCulture, out Aghsat);
                        if (_isEdit)
                        {
                            // For example, if the label shows 1,000,000 and the edited invoice
                            // used 250,000 of credit, the form is offered 1,250,000.
                            Aghsat += GetPayByCredit(_headerDocID);
                        }

                        // For an order that already holds a cash prepayment, the drawer of that
                        // prepayment goes to the form. In every other case the form gets
                        // Guid.Empty.
                        Guid GetCashPosID = Guid.Empty;
                        if (_isOrder && _preGetCash > 0)
                        {
                            GetCashPosID = GetByCashID(_headerDocID);
                        }

                        // The form receives the prepayments and their branch, so it knows what is
                        // already paid. ChequeCollection is still the empty one here, and the
                        // form's own collection replaces it after confirmation.
                        GetMethodForm GetMoneyForm = new GetMethodForm(_customerID, Aghsat, (long)nebTotalPaybleAmount.Value, ChequeCollection, GetMethodForm.CalledBy.Sale, _isOrder, _preGetCash, _preGetCart, _preGetOrderDestinationID, GetCashPosID);
                        if (_isEdit)
                        {
                            // Errors while pre-filling the form with the stored amounts are
                            // ignored, and the form opens with its defaults.
                            try
                            {
                                GetMoneyForm.SetGetMethodNumbers(GetByCash, GetByBranch, GetByCredit, GetByDiscount, GetByBankID, H_BranchID, _headerDocID);
                            }
                            catch
                            {
                            }
                        }

                        // Cancel ends the save before this method has written any stock document,
                        // header, detail or ledger line.
                        if (GetMoneyForm.ShowDialog() == DialogResult.Cancel)
                        {
                            return;
                        }
                        // If the payment form already sent the price to a card reader, backshop is
                        // false and the card reader step further down is skipped, so the amount is
                        // not sent twice.
                        backshop = !GetMoneyForm.PriceHasBeenSentToDevice;
                        // The amounts are copied out of the form before Dispose. Each one holds 0
                        // when its payment method was not used.
                        Pos = GetMoneyForm.GetByCash;
                        CreditAmount = GetMoneyForm.GetByCredit;
                        DiscountAmount = GetMoneyForm.GetByDiscount;
                        CartAmount = GetMoneyForm.GetByCart;
                        ExtraCartAmount = GetMoneyForm.GetByExtraCart;
                        CH_Amonunt = GetMoneyForm.GetByCheque;
                        ChequeCollection = GetMoneyForm.GetCheques;
                        // With allInCash false, Pos keeps the value entered in the form and is not
                        // reset to the payable amount later.
                        allInCash = false;
                        CS_MashinID = GetMoneyForm.BranchID;
                        GradeID = GetMoneyForm.ExtraBranchID;
                        CashPosID = GetMoneyForm.CashID;
                        GetMoneyForm.Dispose();
                    }
                }
                else
                {
                    // Only invoices reach this path, when the form setting is off or the payable
                    // amount is 0. For example, an invoice of 350,000 gives Pos 350,000 into
                    // CashClass.SelectedCash, and a payable amount of 0 gives Pos 0, so no cash
                    // receipt is written.
                    allInCash = true;
                    Pos = (long)nebTotalPaybleAmount.Value;
                    CashPosID = CashClass.SelectedCash;
                }

                // Permissions are checked only for the payment kinds that carry an amount.
                if (Pos > 0)
                {
                    // A denied cash permission returns here, after the payment form was already
                    // confirmed but before anything is saved.
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowInsert, "دریافت نقدی", true))
                    {
                        return;
                    }
                }

                // The card and extra card amounts share the same permission.
                if (CartAmount > 0 || ExtraCartAmount > 0)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder, UserAllowsEnum.AllowInsert, "دریافت حواله", true))
                    {
                        return;
                    }
                }

                // An empty customer becomes the regular customer only after all the customer
                // checks, so those checks still saw Guid.Empty.
                if (_customerID == Guid.Empty)
                {
                    _customerID = BaseObjects.RegularCustomerID;
                    // The card-customer flag and its discount are cleared together with the switch
                    // to the regular customer.
                    _customerIsCart = false;
                    _cartDiscount = 0;
                }

                // _savedDocNumber is reset so a failed Insert or Update cannot leave the number of
                // an earlier save. Both calls fill it by ref.
                _savedDocNumber = 0;

                // A store must be linked to this cash drawer only when there are more than two
                // stores and this is an invoice.
                if (!_isOrder && StoreClass.GetStoreCount() > 2 && CashClass.GetStoreOfCurrentCash() == Guid.Empty)
                {
                    MyMessageBox.Show("انبار مربوط به این صندوق مشخص نمیباشد", "خطا", MyMessageBoxIcon.Warning);
                    return;
                }




                // dateOfSave is the date written on most ledger lines below. A new invoice takes
                // the server time, not the local clock.
                DateTime dateOfSave = ValvoToUtilityClass.GetServerDateTime();
                // An edited invoice keeps its original document date, not the server's current
                // time.
                if (_isEdit)
                {
                    dateOfSave = SaleHeaderDocClass.GetDateOfDoc(_headerDocID);
                    // CheckCount must succeed before any stock is moved. Otherwise nothing is
                    // changed and its message is shown.
                    MethodReturn mt = SaleHeaderDocClass.CheckCount(_dtDocDetails, _dtDocDetailsBeforEdit, true);
                    // CheckCount receives both the new rows and the old rows. When it fails, the
                    // else branch shows its message, and no stock document has been written yet.
                    if (mt.WorkProperly)
                    {
                        for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                        {

                            // A row that already points to a store exit detail has that exit's
                            // price updated to the current unit price. A row whose cell is not a
                            // Guid is skipped here.
                            if (_dtDocDetails.Rows[i]["StoreExitDetailID"] is Guid)
                            {
                                Guid StoreExitDetailID = (Guid)_dtDocDetails.Rows[i][GridColumnsName.StoreExitDetailID.ToString()];
                                if (StoreExitDetailID != Guid.Empty)
                                {
                                    long UnitPrice;
                                    long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out UnitPrice);
                                    StoreExitGoodDetailDocs.UpdatePrice(StoreExitDetailID, UnitPrice);

                                }

                            }

                            // The store falls back to BaseObjects.SaleStoreID when the row has
                            // none.
                            Guid storeid = Guid.Empty;
                            if (_dtDocDetails.Rows[i][GridColumnsName.StoreID.ToString()] is Guid)
                            {
                                storeid = (Guid)_dtDocDetails.Rows[i][GridColumnsName.StoreID.ToString()];
                            }
                            if (storeid == Guid.Empty)
                            {
                                storeid = BaseObjects.SaleStoreID;
                            }
                            // GoodGroupID and GoodID are cast directly, so these cells must hold
                            // Guids on every row of an edited invoice.
                            Guid GroupID = (Guid)_dtDocDetails.Rows[i][GridColumnsName.GoodGroupID.ToString()];
                            Guid GoodID = (Guid)_dtDocDetails.Rows[i][GridColumnsName.GoodID.ToString()];
                            string GoodName = _dtDocDetails.Rows[i][GridColumnsName.GoodName.ToString()].ToString();
                            string GoodSerial = _dtDocDetails.Rows[i][GridColumnsName.GoodSerial.ToString()].ToString();

                            // DetailDocID stays Guid.Empty for a row added during this edit,
                            // because it has no stored detail yet.
                            Guid DetailDocID = Guid.Empty;
                            if (_dtDocDetails.Rows[i][GridColumnsName.DetailDocID.ToString()] is Guid)
                            {
                                DetailDocID = (Guid)_dtDocDetails.Rows[i][GridColumnsName.DetailDocID.ToString()];
                            }

                            decimal currenyCount = 0;
                            decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(), out currenyCount);
                            // Single quotes in the serial are doubled so the DataTable filter
                            // expression stays valid.
                            DataRow[] findrows = _dtDocDetailsBeforEdit.Select(GridColumnsName.GoodID.ToString() + " = '" + GoodID + "' AND GoodSerial = '" + GoodSerial.Replace("'", "''") + "'");
                            // Only the first matching old row is used. Old rows with the same good
                            // and serial therefore share one previous count.
                            decimal prebCount;
                            if (findrows.Length != 0)
                            {
                                decimal.TryParse(findrows[0][GridColumnsName.Count.ToString()].ToString(), out prebCount);
                            }
                            else
                            {
                                prebCount = 0;
                            }
                            // A count that went down returns the difference to stock through an
                            // enter document at the average buy price. A count that went up issues
                            // the difference through an exit document at the row's unit price.
                            // Rows are matched on good and serial, so a changed serial counts as a
                            // removed row plus a new one.
                            if (prebCount > currenyCount)
                            {
                                // For example, an old count of 5 and a new count of 3 writes one
                                // enter document for 2 units. Every changed row gets its own
                                // header document, with the edited invoice number in its
                                // description.
                                MethodReturn mr = StoreEnterGoodHeaderDoc.Insert(storeid, "ویرایش فاکتور فروش(" + _editDocNumber + ")", false, Guid.Empty);
                                if (mr.WorkProperly)
                                {
                                    // The exit detail tied to the old sale row is passed to the
                                    // enter detail. This links the returned units to the exit they
                                    // reverse.
                                    Guid StoreExitDetailID = SaleDetailDocClass.GetStoreExitDetailDocID(DetailDocID, GoodID);

                                    // The returned units are priced at the good's average buy
                                    // price as of now, not at the sale price.
                                    long buyprice = EnterGoodClass.GetAvrageBuyPriceOfGood(GoodID, false, DateTime.Now);
                                    MethodReturn mr1 = StoreEnterGoodDetailDoc.Insert(mr.InsertedRowID, GroupID, GoodID, BaseObjects.UnKnownSupplierID, prebCount - currenyCount, buyprice, storeid, false, "ویرایش فاکتور فروش(" + _editDocNumber + ")", GoodName, false, StoreExitDetailID);
                                    if (mr1.WorkProperly)
                                    {
                                        // continue only moves on to the next row. A row whose
                                        // count did not change writes nothing in this loop.
                                        continue;
                                    }
                                    else
                                    {
                                        // A failure stops the save here. Stock documents already
                                        // written for earlier rows stay, and the old invoice has
                                        // not been deleted yet.
                                        MyMessageBox.Show(mr1.Message, "خطا", MyMessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                else
                                {
                                    MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            else if (prebCount < currenyCount)
                            {
                                // For example, an old count of 2 and a new count of 6 issues an
                                // exit for 4 units to the current customer at the row's unit
                                // price.
                                MethodReturn mr = StoreExitGoodHeaderDoc.Insert(storeid, "ویرایش فاکتور فروش(" + _editDocNumber + ")", false, Guid.Empty);
                                if (mr.WorkProperly)
                                {
                                    long UnitPrice;
                                    long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out UnitPrice);
                                    MethodReturn mr1 = StoreExitGoodDetailDocs.Insert(mr.InsertedRowID, GroupID, GoodID, _customerID, currenyCount - prebCount, UnitPrice, storeid, "ویرایش فاکتور فروش(" + _editDocNumber + ")", GoodName, false);
                                    // The new exit detail ID is written back into the row before
                                    // its success is checked, so SaleDetailDocClass.Insert below
                                    // sees it.
                                    _dtDocDetails.Rows[i][GridColumnsName.StoreExitDetailID.ToString()] = mr1.InsertedRowID;
                                    if (mr1.WorkProperly)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        MyMessageBox.Show(mr1.Message, "خطا", MyMessageBoxIcon.Warning);
                                        return;
                                    }

                                }
                                else
                                {
                                    MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                    return;
                                }
                            }

                        }

                        // This handles rows removed entirely in this edit. The full old count goes
                        // back to stock, and an empty store or group falls back to the defaults.
                        if (_dtDocDetailsBeforEdit != null)
                        {
                            for (int i = 0; i < _dtDocDetailsBeforEdit.Rows.Count; i++)
                            {
                                // Old rows are matched to new rows on good and serial, with quotes
                                // in the serial doubled as in the loop above.
                                Guid GoodID = (Guid)_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.GoodID.ToString()];
                                string GoodSerial = _dtDocDetailsBeforEdit.Rows[i][GridColumnsName.GoodSerial.ToString()].ToString();

                                DataRow[] findrows = _dtDocDetails.Select(GridColumnsName.GoodID.ToString() + " = '" + GoodID + "' AND GoodSerial = '" + GoodSerial.Replace("'", "''") + "'");
                                if (findrows.Length == 0)
                                {
                                    decimal prebCount;
                                    // The full old count is returned to stock. For example, a
                                    // removed row of 3 units creates an enter document for 3 at
                                    // the average buy price.
                                    decimal.TryParse(_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.Count.ToString()].ToString(), out prebCount);

                                    Guid storeid = Guid.Empty;
                                    if (_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.StoreID.ToString()] is Guid)
                                    {
                                        storeid = (Guid)_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.StoreID.ToString()];
                                    }
                                    if (storeid == Guid.Empty)
                                    {
                                        storeid = BaseObjects.SaleStoreID;
                                    }
                                    Guid GroupID = Guid.Empty;
                                    if (_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.GoodGroupID.ToString()] is Guid)
                                    {
                                        GroupID = (Guid)_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.GoodGroupID.ToString()];
                                    }
                                    if (GroupID == Guid.Empty)
                                    {
                                        // A missing group falls back to
                                        // BaseObjects.GoodsGroup.GroupID.
                                        GroupID = BaseObjects.GoodsGroup.GroupID;
                                    }

                                    string GoodName = _dtDocDetailsBeforEdit.Rows[i][GridColumnsName.GoodName.ToString()].ToString();

                                    Guid DetailDocID = Guid.Empty;
                                    if (_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.DetailDocID.ToString()] is Guid)
                                    {
                                        DetailDocID = (Guid)_dtDocDetailsBeforEdit.Rows[i][GridColumnsName.DetailDocID.ToString()];
                                    }

                                    MethodReturn mr = StoreEnterGoodHeaderDoc.Insert(storeid, "ویرایش فاکتور فروش(" + _editDocNumber + ")", false, Guid.Empty);
                                    if (mr.WorkProperly)
                                    {
                                        Guid StoreExitDetailID = SaleDetailDocClass.GetStoreExitDetailDocID(DetailDocID, GoodID);

                                        long buyprice = EnterGoodClass.GetAvrageBuyPriceOfGood(GoodID, false, DateTime.Now);
                                        MethodReturn mr1 = StoreEnterGoodDetailDoc.Insert(mr.InsertedRowID, GroupID, GoodID, BaseObjects.UnKnownSupplierID, prebCount, buyprice, storeid, false, "ویرایش فاکتور فروش(" + _editDocNumber + ")", GoodName, false, StoreExitDetailID);
                                        if (mr1.WorkProperly)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            MyMessageBox.Show(mr1.Message, "خطا", MyMessageBoxIcon.Warning);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                            }
                        }

                        // The old invoice is deleted only after every stock correction succeeded.
                        // It is rebuilt below by Update and SaleDetailDocClass.Insert. An error
                        // with an empty message returns without showing anything.
                        MethodReturn mr2 = SaleHeaderDocClass.DeleteInvoice(_headerDocID, false, _isEdit, false);
                        // A failed delete returns here, and the stock documents written above
                        // stay.
                        if (!mr2.WorkProperly)
                        {
                            if (mr2.Message != string.Empty)
                            {
                                MyMessageBox.Show(mr2.Message, "خطا", MyMessageBoxIcon.Warning);
                            }
                            return;
                        }
                    }
                    else
                    {
                        MyMessageBox.Show(mt.Message, "خطا", MyMessageBoxIcon.Warning);
                        return;
                    }
                }

                // isPersonnel stays false for the regular and kiosk customers, because they are
                // never looked up.
                bool isPersonnel = false;
                // Customers who are personnel are posted to the personnel ledger table instead of
                // the customer table.
                if (_customerID != Guid.Empty && _customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
                {
                    isPersonnel = CSClass.IsPersonel(_customerID);
                }
                // dbt is the ledger table for the customer's own lines: DBTables.CS for customers
                // and DBTables.Personnel for personnel. The cash, card, cheque and balance lines
                // below use the same value.
                DBTables dbt = DBTables.CS;
                if (isPersonnel)
                {
                    dbt = DBTables.Personnel;
                }

                long valueToAccount = 0;
                // valueToAccount stays 0 unless the total discount is also credited to the
                // customer's account.
                if (chkAddDiscountToAccount.Checked)
                {
                    // The cast to long drops any fraction of the form's total discount.
                    valueToAccount = (long)nebTotalDiscount.Value;
                }



                MethodReturn m = new MethodReturn();
                // dateNow is the date on new cash and card receipts. For an update it is replaced
                // by the header's document date right after Update.
                DateTime dateNow = ValvoToUtilityClass.GetServerDateTime();

                // A Guid.Empty header ID means a new invoice or order. Insert fills
                // _savedInvoiceNumber and _savedDocNumber by ref.
                if (_headerDocID == Guid.Empty)
                {
                    // The header receives the totals from the form controls, the courier, the
                    // drawer, both card branches and every payment amount separately.
                    m = SaleHeaderDocClass.Insert(_customerID, (long)nebTotalAmount.Value, (long)nebTotalDiscount.Value, (long)nebTotalTax.Value,
                                            (long)nebDecrease.Value, 0, cmbDescription.Text,
                                            _dtDocDetails, _isOrder, ref _savedInvoiceNumber, ref _savedDocNumber, selectCourierUserControl1.SelectedCourier,
                                            CashPosID, CS_MashinID,
                                            GradeID, Pos, CartAmount, ExtraCartAmount, CreditAmount, CH_Amonunt, DiscountAmount, valueToAccount);
                }
                else
                {
                    // When no card branch was picked in the payment form, an existing card
                    // prepayment keeps its original branch.
                    if(CS_MashinID == Guid.Empty && _preGetCart > 0 && _preGetOrderDestinationID != Guid.Empty)
                    {
                        CS_MashinID = _preGetOrderDestinationID;
                    }
                    // ByCash and ByCart start as this save's amounts, which is what an order
                    // keeps.
                    long ByCash= Pos;
                    long ByCart= CartAmount;
                    if (!_isOrder)
                    {
                        // When an order becomes an invoice (not _isOrder), the header stores the
                        // prepayments together with what was received now. For example, a
                        // prepayment of 200,000 and cash of 300,000 is stored as 500,000. An order
                        // keeps only the current amounts.
                        ByCash = Pos + _preGetCash;
                        ByCart = CartAmount + _preGetCart;
                    }
                    // Update receives the card and extra card amounts added together as one card
                    // amount, while Insert takes them separately. _isEdit and _isOrderToInvoice
                    // are passed on as they are.
                    m = SaleHeaderDocClass.Update(_headerDocID, _customerID, (long)nebTotalAmount.Value, (long)nebTotalDiscount.Value, (long)nebTotalTax.Value,
                                            (long)nebDecrease.Value,0, cmbDescription.Text, _dtDocDetails, _isOrder,
                                             ref _savedInvoiceNumber, ref _savedDocNumber, selectCourierUserControl1.SelectedCourier, CashPosID,CS_MashinID,
                                             ByCash, ByCart + ExtraCartAmount, CreditAmount, CH_Amonunt, DiscountAmount, valueToAccount, _isEdit, _isOrderToInvoice);
                    dateNow = SaleHeaderDocClass.GetDateOfDoc(_headerDocID);
                    // Only a successful invoice update moves the prepayment records. They are
                    // first assigned to the current customer and then passed to
                    // TransferPreGetToMainAccount.
                    if (m.WorkProperly && !_isOrder)
                    {
                        SaleHeaderDocClass.ChangePreGetCS(m.InsertedRowID, _customerID);
                        SaleHeaderDocClass.TransferPreGetToMainAccount(m.InsertedRowID);
                    }
                }

                // Saving continues only if the header saved and returned a non-empty ID.
                if (m.WorkProperly && m.InsertedRowID != Guid.Empty)
                {
                    if (!_isOrder)
                    {
                        // Only invoices update _lastHeaderID. Orders leave it unchanged.
                        _lastHeaderID = m.InsertedRowID;
                    }
                    // The details are written only after the header exists. They go under the
                    // returned header ID, with the document number filled by the header save.
                    MethodReturn m2 = SaleDetailDocClass.Insert(m.InsertedRowID, _dtDocDetails, _isOrder, _customerID, _savedDocNumber, _isEdit);
                    if (m2.WorkProperly)
                    {
                        // Scale queue entries are printed and cleared only after the details were
                        // saved. Any error here shows a warning and saving goes on.
                        try
                        {
                            // Each scale queue is cleared only when it holds entries. Its lists
                            // are then replaced with new empty ones, so the next invoice starts
                            // without them.
                            if (_lsgFID.Count > 0)
                            {
                                SaleInvoicePrintClass s = new SaleInvoicePrintClass();
                                // The _lsgFID queue prints a receipt from the saved rows before
                                // DeleteFID removes its entries.
                                s.LSGOnlineScaleRecivePrint(_dtDocDetails, _lsgOnlineGoods, _lsgFID);
                                LSGClass.DeleteFID(_lsgFID, _lsgSN);
                                _lsgFID = new ArrayList();
                                _lsgSN = new ArrayList();
                                _lsgOnlineGoods = new DataTable();
                            }

                            if (_dibalFID.Count > 0)
                            {
                                DibalClass.DeleteFID(_dibalFID, _dibalSN, _dibalDate);
                                _dibalFID = new ArrayList();
                                _dibalSN = new ArrayList();
                                _dibalDate = new ArrayList();
                            }

                            if (_radinFID.Count > 0)
                            {
                                RadinClass.DeleteFID(_radinFID, _radinWS);
                                _radinFID = new ArrayList();
                                _radinWS = new ArrayList();
                            }

                            if (_dtVistaGoods != null && _dtVistaGoods.Rows.Count > 0)
                            {
                                SaleInvoicePrintClass s = new SaleInvoicePrintClass();
                                s.VistaRecivePrint(_dtDocDetails);
                                VistaPlusClass.DeleteFID(_dtVistaGoods);
                                _dtVistaGoods = new DataTable();
                            }

                            if (_dtPosScale != null && _dtPosScale.Rows.Count > 0)
                            {
                                SaleInvoicePrintClass s = new SaleInvoicePrintClass();
                                s.PosScaleRecivePrint(_dtPosScale, _savedInvoiceNumber.ToString());
                                // The whole POS scale table shares the cart number of its first
                                // row.
                                PosScaleClass.DeleteCartNo(_dtPosScale.Rows[0][PosScaleClass.Fields.CartNO.ToString()].ToString());
                                _dtPosScale = new DataTable();
                            }
                        }
                        catch (Exception ex)
                        {
                            // The title names one queue, but a failure in any step of this try
                            // block lands here.
                            MyMessageBox.Show(ex.Message, "Delete LSG FID", MyMessageBoxIcon.Warning);
                        }


                        // Everything in this branch is for invoices. Orders take the else branch
                        // further down.
                        if (!_isOrder)
                        {
                            // moeindescription carries the saved document number. It is reused as
                            // the base text of most ledger lines and receipts below.
                            string moeindescription = "بابت سند فروش به شماره " + _savedDocNumber;
                            // With A4 printing off and a description entered, the description is
                            // appended in brackets.
                            if (!SaleSettingsClass.PrintA4 && cmbDescription.Text != string.Empty)
                            {
                                moeindescription = "بابت سند فروش به شماره " + _savedDocNumber + " (" + cmbDescription.Text + ")";
                            }
                            // _customerID can no longer be Guid.Empty here, because it was
                            // replaced with the regular customer earlier. This line is therefore
                            // written for the regular and kiosk customers too.
                            if (_customerID != Guid.Empty)
                            {
                                if (nebTotalPaybleAmount.Value > 0)
                                {
                                    // The customer is debited the full payable amount. A zero or
                                    // negative payable amount writes no line.
                                    MoeinClass.Insert(dateOfSave, moeindescription, 0, (long)nebTotalPaybleAmount.Value, (int)dbt, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID);
                                }
                            }

                            //add discount to account
                            if (chkAddDiscountToAccount.Checked && !isPersonnel && _customerID != Guid.Empty && _customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID && (long)nebTotalDiscount.Value > 0)
                            {
                                // This line uses the current server time, while the other lines
                                // here use dateOfSave.
                                MoeinClass.Insert(ValvoToUtilityClass.GetServerDateTime(), moeindescription, (long)nebTotalDiscount.Value, 0, (int)DBTables.Discount, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID);
                            }
                            //end of add discount to account

                            if (allInCash)
                            {
                                // On the all-cash path Pos is set again to the payable amount,
                                // which CalculateRowAmounts settled before the payment step.
                                Pos = (long)nebTotalPaybleAmount.Value;
                            }

                            // A non-zero credit part is passed to CSClass.UsedCreditCustomer for
                            // the current customer.
                            if (CreditAmount != 0)
                            {
                                CSClass.UsedCreditCustomer(_customerID, CreditAmount);
                            }

                            //get and pay discount
                            if (DiscountAmount != 0 && !isPersonnel)
                            {
                                MoeinClass.Insert(dateOfSave, moeindescription, 0, DiscountAmount, (int)DBTables.Discount, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID);
                                MoeinClass.Insert(dateOfSave, "دریافت از حساب تخفیفات " + moeindescription, DiscountAmount, 0, (int)dbt, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID);
                            }
                            //end of get and pay discount

                            //get and pay by cash
                            if (Pos != 0 || GetByCash != 0)
                            {
                                if (_isEdit)
                                {
                                    string Error = string.Empty;
                                    // When editing, only the change in the cash amount against the
                                    // stored header amount is posted. For example, stored 700,000
                                    // and new 500,000 records a payment of 200,000 back from the
                                    // header's cash drawer. The reverse records a receipt of
                                    // 200,000 into the selected cash drawer.
                                    if (GetByCash > Pos)
                                    {
                                        // The drawer's ledger line is written only after the
                                        // payment record succeeds. A failed payment writes nothing
                                        // more and shows no message.
                                        if (PayMoneyClass.Insert(_customerID, Guid.Empty, Guid.Empty, GetByCash - Pos, H_GetByCashID, System.DateTime.Now, "پرداخت نقدی بابت ویرایش فاکتور فروش به شماره سند " + _savedDocNumber, false, 0, ref Error).WorkProperly)
                                        {
                                            MoeinClass.Insert("پرداخت نقدی بابت ویرایش فاکتور فروش به شماره سند " + _savedDocNumber, GetByCash - Pos, 0, (int)DBTables.Cash, H_GetByCashID, (int)OperationTypes.InvoiceToCS, _headerDocID);
                                        }
                                    }
                                    if (GetByCash < Pos)
                                    {
                                        // The receipt for the increase goes into the currently
                                        // selected drawer, which may differ from the stored drawer
                                        // H_GetByCashID.
                                        MethodReturn m9 = GetMoneyClass.Insert(_customerID, Guid.Empty, Guid.Empty, Pos - GetByCash, CashClass.SelectedCash, System.DateTime.Now, "دریافت نقدی بابت ویرایش فاکتور فروش به شماره سند " + _savedDocNumber, false, Pos - GetByCash, ref Error);
                                        if (m9.WorkProperly)
                                        {
                                            Guid insertedTableID = m9.InsertedRowID;
                                            MoeinClass.Insert("دریافت نقدی بابت ویرایش فاکتور فروش به شماره سند " + _savedDocNumber, 0, Pos - GetByCash, (int)DBTables.Cash, CashClass.SelectedCash, (int)OperationTypes.InvoiceToCS, _headerDocID);
                                            // The customer's line carries the full new cash amount
                                            // Pos, not the difference, and is linked to the
                                            // receipt just written.
                                            MoeinClass.Insert(dateOfSave, "دریافت نقدی " + moeindescription, Pos, 0, (int)dbt, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, (int)DocTablesType.GetMoney, insertedTableID);
                                        }
                                    }
                                    if (GetByCash == Pos)
                                    {
                                        // With an unchanged cash amount no money moves, and only
                                        // the customer's line is written.
                                        MoeinClass.Insert(dateOfSave, "دریافت نقدی " + moeindescription, Pos, 0, (int)dbt, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID);

                                    }

                                }
                                else
                                {
                                    // A new invoice writes one cash receipt for Pos and, if it
                                    // succeeds, a customer line linked to it. A failed receipt
                                    // shows its message and the save goes on.
                                    if (Pos > 0)
                                    {
                                        string error = string.Empty;
                                        MethodReturn m9 = GetMoneyClass.Insert(_customerID, Guid.Empty, Guid.Empty, Pos, CashClass.SelectedCash, dateNow, moeindescription, false, Pos, ref error);
                                        if (m9.WorkProperly)
                                        {
                                            Guid insertedTableID = m9.InsertedRowID;
                                            MoeinClass.Insert(dateOfSave, "دریافت نقدی " + moeindescription, Pos, 0, (int)dbt, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, (int)DocTablesType.GetMoney, insertedTableID, Guid.Empty, true);
                                        }
                                        else
                                        {
                                            MyMessageBox.Show(m9.Message, "خطا", MyMessageBoxIcon.Warning);
                                        }
                                    }

                                }
                            }
                            //end of get and pay by cash

                            //get and pay by card
                            if (CartAmount != 0 || GetByBranch != 0)
                            {
                                try
                                {
                                    // The amount is sent to every card reader configured for this
                                    // cash drawer and branch. Each DeviceID value picks one of the
                                    // three reader protocols. Port is 0 when it does not parse.
                                    if (backshop)
                                    {
                                        // The reader rows come from the selected drawer and the
                                        // card branch CS_MashinID. A null or empty result sends
                                        // nothing.
                                        DataRow[] rowsPos = POSBanksClass.GetBankPOSIP(CashClass.SelectedCash, CS_MashinID);
                                        if (rowsPos != null && rowsPos.Length > 0)
                                        {
                                            for (int r = 0; r < rowsPos.Length; r++)
                                            {
                                                string deviceID = rowsPos[r][POSBanksClass.Fields.DeviceID.ToString()].ToString();
                                                // The three DeviceID values are tested separately,
                                                // so a row with any other value is ignored.
                                                if (deviceID == "0")
                                                {
                                                    // DeviceID 0 passes only the IP and the amount. The
                                                    // other two protocols also take the port parsed from
                                                    // the row.
                                                    POSBanksClass.SendPriceToAsanPardakht(rowsPos[r][POSBanksClass.Fields.IP.ToString()].ToString(), CartAmount);
                                                }
                                                if (deviceID == "1")
                                                {
                                                    int port = 0;
                                                    int.TryParse(rowsPos[r][POSBanksClass.Fields.Port.ToString()].ToString(), out port);
                                                    POSBanksClass.SendPriceToBehPardakht(CartAmount, rowsPos[r][POSBanksClass.Fields.IP.ToString()].ToString(), port);
                                                }
                                                if (deviceID == "2")
                                                {
                                                    int port = 0;
                                                    int.TryParse(rowsPos[r][POSBanksClass.Fields.Port.ToString()].ToString(), out port);
                                                    POSBanksClass.SendPriceToNovinPardakht(CartAmount, rowsPos[r][POSBanksClass.Fields.IP.ToString()].ToString(), port);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A reader error only shows a warning. The card receipt and
                                    // the ledger lines below are still written.
                                    MyMessageBox.Show(ex.Message, "خطا در برقراری ارتباط با کارت خوان", MyMessageBoxIcon.Warning);
                                }

                                if (_isEdit)
                                {
                                    string Error = string.Empty;
                                    // The card change on an edit mirrors the cash rules: a lower
                                    // amount posts a payment from the old branch, a higher one
                                    // posts a receipt for the difference on the chosen branch, and
                                    // an equal one only writes the customer ledger line.
                                    if (GetByBranch > CartAmount)
                                    {
                                        // The payment from the stored branch H_BranchID writes its
                                        // branch line only when it succeeds. For example, a stored
                                        // card amount of 400,000 edited to 250,000 pays back
                                        // 150,000.
                                        if (PayOrderClass.Insert(_customerID, Guid.Empty, Guid.Empty, GetByBranch - CartAmount, H_BranchID, System.DateTime.Now, "پرداخت حواله بابت ویرایش فاکتور فروش به شماره سند " + _savedDocNumber, false, 0, true, ref Error).WorkProperly)
                                        {
                                            MoeinClass.Insert("پرداخت حواله بابت ویرایش فاکتور فروش به شماره سند " + _savedDocNumber, GetByBranch - CartAmount, 0, (int)DBTables.POS, H_BranchID, (int)OperationTypes.InvoiceToCS, _headerDocID);
                                        }


                                    }
                                    if (GetByBranch < CartAmount)
                                    {
                                        // The receipt for the increase goes to the newly picked
                                        // branch CS_MashinID, while the customer line carries the
                                        // full new card amount.
                                        MethodReturn m9 = GetOrderClass.Insert(_customerID, Guid.Empty, Guid.Empty, CartAmount - GetByBranch, CS_MashinID, System.DateTime.Now, "دریافت حواله بابت ویرایش فاکتور فروش به شماره سند " + _savedDocNumber, false, CartAmount - GetByBranch, ref Error);
                                        if (m9.WorkProperly)
                                        {
                                            Guid insertedTableID = m9.InsertedRowID;
                                            MoeinClass.Insert("دریافت حواله بابت ویرایش فاکتور فروش به شماره سند " + _savedDocNumber, 0, CartAmount - GetByBranch, (int)DBTables.POS, CS_MashinID, (int)OperationTypes.InvoiceToCS, _headerDocID);
                                            MoeinClass.Insert(dateOfSave, "دریافت با کارت " + moeindescription, CartAmount, 0, (int)dbt, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, (int)DocTablesType.GetAzOrder, insertedTableID, CS_MashinID);
                                        }


                                    }
                                    if (GetByBranch == CartAmount)
                                    {
                                        MoeinClass.Insert(dateOfSave, "دریافت با کارت " + moeindescription, CartAmount, 0, (int)dbt, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, 0, Guid.Empty, CS_MashinID);
                                    }

                                }
                                else
                                {
                                    // A new invoice writes one card receipt on CS_MashinID and a
                                    // customer line linked to it. A failed receipt shows its
                                    // message.
                                    if (CartAmount > 0 )
                                    {
                                        string Error = string.Empty;
                                        MethodReturn m9 = GetOrderClass.Insert(_customerID, Guid.Empty, Guid.Empty, CartAmount, CS_MashinID, dateNow, moeindescription, false, CartAmount, ref Error);
                                        if (m9.WorkProperly)
                                        {
                                            Guid insertedTableID = m9.InsertedRowID;
                                            MoeinClass.Insert(dateOfSave, "دریافت با کارت " + moeindescription, CartAmount, 0, (int)dbt, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, (int)DocTablesType.GetAzOrder, insertedTableID, CS_MashinID, true);
                                        }
                                        else
                                        {
                                            MyMessageBox.Show(m9.Message, "خطا", MyMessageBoxIcon.Warning);
                                        }


                                    }
                                }
                            }
                            //end of get and pay by card

                            //get and pay by extra card
                            if (ExtraCartAmount != 0)
                            {
                                string Error = string.Empty;
                                MethodReturn m9 = GetOrderClass.Insert(_customerID, Guid.Empty, Guid.Empty, ExtraCartAmount, GradeID, dateNow, moeindescription, false, ExtraCartAmount, ref Error);
                                if (m9.WorkProperly)
                                {
                                    Guid insertedTableID = m9.InsertedRowID;
                                    MoeinClass.Insert(dateOfSave, "دریافت با کارت " + moeindescription, ExtraCartAmount, 0, (int)dbt, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, (int)DocTablesType.GetAzOrder, insertedTableID, GradeID, true);
                                }
                                else
                                {
                                    MyMessageBox.Show(m9.Message, "خطا", MyMessageBoxIcon.Warning);
                                }
                            }
                            //end of get and pay by extra card

                            //get by cheque
                            if (ChequeCollection != null && ChequeCollection.Count > 0)
                            {
                                // Each cheque is saved on its own. A cheque that fails to save
                                // gets no ledger lines and no link to the invoice, and the loop
                                // goes on.
                                foreach (GetChequeClass getCheque in ChequeCollection)
                                {
                                    // getCheque.Save writes the cheque and returns its new ID.
                                    // Both ledger lines and the link to the invoice use that ID.
                                    MethodReturn mCh = getCheque.Save();
                                    if (mCh.WorkProperly)
                                    {
                                        string getChequeeNumber = getCheque.ChequeNumber;
                                        long getChequeAmont = getCheque.Amount;
                                        // The registration number is read back through the new
                                        // cheque ID so it can appear in the description.
                                        string getChequeDocNumber = GetChequeClass.GetGetCheque_ChequeDocNumber(mCh.InsertedRowID);

                                        string chequeDescription = " دریافت چک به شماره چک " + getChequeeNumber + "،"
                                                                    + "  شماره ثبت " + getChequeDocNumber + " " + moeindescription;

                                        // Each cheque credits the customer and debits the cheque
                                        // account by the same amount, and is then linked to this
                                        // sale.
                                        MoeinClass.Insert(dateOfSave, chequeDescription, getChequeAmont, 0, (int)dbt, _customerID, (int)OperationTypes.ChequeToCS, mCh.InsertedRowID, (int)DocTablesType.InvoiceToCS, m.InsertedRowID, Guid.Empty);
                                        MoeinClass.Insert(dateOfSave, chequeDescription, 0, getChequeAmont, (int)DBTables.Cheque, BaseObjects.GetDocCheque, (int)OperationTypes.ChequeToCS, mCh.InsertedRowID, (int)DocTablesType.InvoiceToCS, m.InsertedRowID, Guid.Empty);

                                        SaleHeaderDocClass.InsertConChequeAndSaleDoc(m.InsertedRowID, mCh.InsertedRowID);
                                    }
                                }
                            }
                            //end of get by cheque

                            //save personnel commission
                            if (RV2.Maduls.Personnel)
                            {
                                // Only one commission mode applies, since the mode can equal only
                                // one of the values checked below.
                                if (SaleSettingsClass.CommisionMode ==SaleSettingsClass.CommisionModeEnum.Group)
                                {
                                    // In group mode every row is looked up by its good group.
                                    for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                                    {
                                        DataTable dt;
                                        // Depending on the setting, the group's personnel or the
                                        // logged-in personnel are used.
                                        if (SaleSettingsClass.CalculatePersonnel)
                                        {
                                            // new Guid throws on text that is not a Guid. The
                                            // outer catch then logs it after the header, details
                                            // and ledger lines are already written.
                                            dt = PersonelGoodGroupsClass.GetGroupPersonnel(new Guid(_dtDocDetails.Rows[i][GridColumnsName.GoodGroupID.ToString()].ToString()));
                                        }
                                        else
                                        {
                                            dt = PersonelGoodGroupsClass.GetGroupOfLoginPersonnel(new Guid(_dtDocDetails.Rows[i][GridColumnsName.GoodGroupID.ToString()].ToString()));
                                        }

                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            // The DetailDocID text must parse to a Guid, so each
                                            // row needs its stored detail ID by this point.
                                            Guid SaleDetailDocID = new Guid(_dtDocDetails.Rows[i][GridColumnsName.DetailDocID.ToString()].ToString());

                                            for (int j = 0; j < dt.Rows.Count; j++)
                                            {
                                                decimal percent;
                                                decimal.TryParse(dt.Rows[j][PersonelGoodGroupsClass.Fields.Percent.ToString()].ToString(), out percent);
                                                Guid PersonelID = new Guid(dt.Rows[j][PersonelGoodGroupsClass.Fields.PersonnelID.ToString()].ToString());

                                                // The sale link is written even at 0%. Only a
                                                // positive percent posts a commission.
                                                PersonnelClass.InsertSaleDoc(PersonelID, m.InsertedRowID, SaleDetailDocID, percent);

                                                if (percent > 0)
                                                {
                                                    long TotalPrice;
                                                    long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()].ToString(), out TotalPrice);
                                                    long taxAndToll;
                                                    long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TaxAndToll.ToString()].ToString(), out taxAndToll);
                                                    // The commission is taken on the row total without
                                                    // its tax and toll, and the cast to long drops any
                                                    // fraction. For example, total 120,000, tax 20,000
                                                    // and 5% gives (100,000 × 5) / 100 = 5,000. At 2.5%
                                                    // on 100,001 the result 2,500.025 becomes 2,500.
                                                    long commission = (long)(((TotalPrice - taxAndToll) * percent) / 100);
                                                    // A failed commission line shows its message, and
                                                    // the loop goes on with the next person.
                                                    MethodReturn mr = MoeinClass.Insert(dateOfSave, "بابت فروش کالای (" + _dtDocDetails.Rows[i][GridColumnsName.GoodName.ToString()] + ")", commission, 0, (int)DBTables.Personnel, PersonelID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID);
                                                    if (!mr.WorkProperly)
                                                    {
                                                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Invoice)
                                {
                                    // The label text loses its separators first. Text that does
                                    // not parse gives 0, and then no ledger line is written.
                                    long totalCommission;
                                    // Invoice mode books the commission already shown on the form
                                    // as one ledger line for the selected seller, and links every
                                    // row at that seller's percent.
                                    long.TryParse(lblSellerCommissionForThisInvoice.Text.Replace(",", ""), out totalCommission);
                                    if (_personnelID != Guid.Empty)
                                    {
                                        // Every row is linked at the seller's percent from
                                        // PersonnelClass.GetPercent, including rows whose share
                                        // comes to 0.
                                        decimal p = PersonnelClass.GetPercent(_personnelID);
                                        for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                                        {
                                            Guid detailID = new Guid(_dtDocDetails.Rows[i][GridColumnsName.DetailDocID.ToString()].ToString());
                                            PersonnelClass.InsertSaleDoc(_personnelID, m.InsertedRowID, detailID, p);
                                        }
                                        if (totalCommission > 0)
                                        {
                                            MethodReturn mr = MoeinClass.Insert(dateOfSave, moeindescription, totalCommission, 0, (int)DBTables.Personnel, _personnelID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID);
                                            if (!mr.WorkProperly)
                                            {
                                                MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                            }
                                        }
                                    }

                                }


                                if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.MixMode)
                                {
                                    // The seller's group percents are loaded once and then
                                    // searched for each row.
                                    DataTable dt = PersonelGoodGroupsClass.GetPersonnelGroup(_personnelID);
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                                        {
                                            Guid detailID = new Guid(_dtDocDetails.Rows[i][GridColumnsName.DetailDocID.ToString()].ToString());
                                            // Mix mode uses the seller's percent for each row's
                                            // good group. Rows whose group has no percent get no
                                            // link. A seller with no groups still gets every row
                                            // linked at 0%.
                                            DataRow[] rows1 = dt.Select("GroupID = '" + _dtDocDetails.Rows[i][GridColumnsName.GoodGroupID.ToString()] + "'");
                                            if (rows1.Length > 0)
                                            {
                                                decimal p;
                                                decimal.TryParse(rows1[0][PersonelGoodGroupsClass.Fields.Percent.ToString()].ToString(), out p);
                                                PersonnelClass.InsertSaleDoc(_personnelID, m.InsertedRowID, detailID, p);
                                                if (p > 0)
                                                {
                                                    long TotalPrice;
                                                    long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()].ToString(), out TotalPrice);
                                                    long taxAndToll;
                                                    long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TaxAndToll.ToString()].ToString(), out taxAndToll);
                                                    // This uses the same formula as group mode, with the
                                                    // percent taken from the seller's group row.
                                                    long commission = (long)(((TotalPrice - taxAndToll) * p) / 100);
                                                    MethodReturn mr = MoeinClass.Insert(dateOfSave, "بابت فروش کالای (" + _dtDocDetails.Rows[i][GridColumnsName.GoodName.ToString()] + ")", commission, 0,
                                                                                (int)DBTables.Personnel, _personnelID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID);
                                                    if (!mr.WorkProperly)
                                                    {
                                                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    else if (_personnelID != Guid.Empty)
                                    {
                                        for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                                        {
                                            Guid detailID = new Guid(_dtDocDetails.Rows[i][GridColumnsName.DetailDocID.ToString()].ToString());
                                            PersonnelClass.InsertSaleDoc(_personnelID, m.InsertedRowID, detailID, 0);
                                        }
                                    }
                                }

                                // Good mode runs only when a seller table exists. It holds one row
                                // per seller assignment of a grid row.
                                if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Good && _dtGoodSeller != null)
                                {
                                    for (int i = 0; i < _dtGoodSeller.Rows.Count; i++)
                                    {
                                        // Good mode matches each seller row to its invoice row by
                                        // TempID. Seller rows whose TempID is gone are skipped.
                                        Guid TempID = (Guid)_dtGoodSeller.Rows[i][GridColumnsName.TempID.ToString()];
                                        DataRow[] rows = _dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + TempID + "'");
                                        if (rows.Length > 0)
                                        {
                                            Guid detailID = new Guid(rows[0][GridColumnsName.DetailDocID.ToString()].ToString());
                                            decimal p;
                                            // A percent that does not parse gives 0. No ledger
                                            // line follows, but the link below is still written.
                                            decimal.TryParse(_dtGoodSeller.Rows[i][PersonnelPersontColName.Percent.ToString()].ToString(), out p);
                                            Guid personnelID = (Guid)_dtGoodSeller.Rows[i][PersonnelPersontColName.PersonnelID.ToString()];

                                            long TotalPrice;
                                            long.TryParse(rows[0][GridColumnsName.TotalPrice.ToString()].ToString(), out TotalPrice);
                                            long taxAndToll;
                                            long.TryParse(rows[0][GridColumnsName.TaxAndToll.ToString()].ToString(), out taxAndToll);
                                            // For example, a total of 230,000 with 30,000 tax at
                                            // 3% gives (200,000 × 3) / 100 = 6,000.
                                            long commission = (long)(((TotalPrice - taxAndToll) * p) / 100);
                                            if (commission > 0)
                                            {
                                                MethodReturn mr = MoeinClass.Insert(dateOfSave, "بابت فروش کالای (" + rows[0][GridColumnsName.GoodName.ToString()] + ")", commission, 0, (int)DBTables.Personnel, personnelID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID);
                                                if (!mr.WorkProperly)
                                                {
                                                    MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                                }
                                            }
                                            // The link is written after the commission step,
                                            // whether or not a commission line was posted.
                                            PersonnelClass.InsertSaleDoc(personnelID, m.InsertedRowID, detailID, p);
                                        }
                                    }
                                }
                            }
                            //end of save personnel commission
                        }
                        else
                        {
                            // If the order's cash prepayment was taken in another drawer, it is
                            // moved to the current one. Both drawers then have their balances
                            // recomputed from the ledger.
                            if (_preGetCash > 0)
                            {
                                // GetCashID gives the drawer of the order's prepayment, which is
                                // compared with the drawer in use now.
                                Guid CashID = GetCashID(_headerDocID);
                                if (CashID != CashClass.SelectedCash)
                                {
                                    // ChangeCash receives the result of GetByCashID for this
                                    // header together with the selected drawer.
                                    GetMoneyClass.ChangeCash(GetByCashID(_headerDocID), CashClass.SelectedCash);

                                    long reminderAccount = 0;
                                    string reminderState = string.Empty;
                                    // Each drawer's balance is read back from the ledger with
                                    // GetReminderAccount and stored with SetCashAmount, first for
                                    // the current drawer and then for the old one.
                                    MoeinClass.GetReminderAccount(DBTables.Cash, CashClass.SelectedCash, ref reminderAccount, ref reminderState, true);
                                    CashDocClass.SetCashAmount(reminderAccount, CashClass.SelectedCash);

                                    reminderAccount = 0;
                                    reminderState = string.Empty;
                                    MoeinClass.GetReminderAccount(DBTables.Cash, CashID, ref reminderAccount, ref reminderState, true);
                                    CashDocClass.SetCashAmount(reminderAccount, CashID);
                                }
                            }

                            // Regular and kiosk orders go to the else branch, which deletes the
                            // prepayments of the saved header.
                            if (_customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
                            {
                                // Prepayment money is recorded against the first customer of the
                                // order. The prepayment is moved to the new customer afterwards if
                                // the customer changed.
                                if (_oldCustomerID == Guid.Empty)
                                {
                                    // _oldCustomerID is set to the first customer when empty, so
                                    // all cash prepayment records of the order stay on one
                                    // customer.
                                    _oldCustomerID = _customerID;
                                }
                                // description names the saved document number and marks the money
                                // as a prepayment.
                                string description = "بیعانه بابت سند فروش به شماره " + _savedDocNumber;

                                if (Pos != 0)
                                {
                                    // With no earlier prepayment, the full cash amount becomes a
                                    // new receipt into the selected drawer, posted on
                                    // DBTables.CSInSale for the old customer.
                                    if (_preGetCash == 0)
                                    {
                                        string Error = string.Empty;
                                        MethodReturn mr = GetMoneyClass.Insert(_oldCustomerID, Guid.Empty, Guid.Empty, Pos, CashClass.SelectedCash, DateTime.Now, description, false, Pos, ref Error);
                                        if (mr.WorkProperly )
                                        {
                                            Guid insertedTableID = mr.InsertedRowID;
                                            MoeinClass.Insert(dateOfSave, "دریافت نقدی " + description, Pos, 0, (int)DBTables.CSInSale, _oldCustomerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, (int)DocTablesType.GetMoney, insertedTableID, Guid.Empty, true);
                                        }
                                        else
                                        {
                                            MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                        }
                                    }
                                    else if (_preGetCash != Pos)
                                    {
                                        // An order already had a cash prepayment, so only the
                                        // difference is recorded. For example, a prepayment of
                                        // 500,000 and cash of 800,000 records a receipt of
                                        // 300,000. A prepayment of 500,000 and cash of 200,000
                                        // pays 300,000 back in the else branch.
                                        if (_preGetCash < Pos)
                                        {
                                            string Error = string.Empty;
                                            MethodReturn mr = GetMoneyClass.Insert(_oldCustomerID, Guid.Empty, Guid.Empty, Pos - _preGetCash, CashClass.SelectedCash, DateTime.Now, description, false, Pos - _preGetCash, ref Error);
                                            if (mr.WorkProperly )
                                            {
                                                Guid insertedTableID = mr.InsertedRowID;
                                                MoeinClass.Insert(dateOfSave, "دریافت نقدی " + description, Pos - _preGetCash, 0, (int)DBTables.CSInSale, _oldCustomerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, (int)DocTablesType.GetMoney, insertedTableID, Guid.Empty, true);
                                            }
                                            else
                                            {
                                                MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                            }
                                        }
                                        else
                                        {
                                            string Error = string.Empty;
                                            // The refund of the difference is paid out of the
                                            // selected drawer, and its line is linked to the
                                            // payment record.
                                            MethodReturn mr = PayMoneyClass.Insert(_oldCustomerID, Guid.Empty, Guid.Empty, _preGetCash - Pos, CashClass.SelectedCash, DateTime.Now, description, false, _preGetCash - Pos, ref Error);
                                            if (mr.WorkProperly)
                                            {
                                              
                                                MoeinClass.Insert(dateOfSave, "پرداخت نقدی " + description, 0, _preGetCash - Pos, (int)DBTables.CSInSale, _oldCustomerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, (int)DocTablesType.PayMoney, mr.InsertedRowID, Guid.Empty, true);
                                            }
                                            else
                                            {
                                                MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                            }
                                        }
                                    }
                                }
                                else if (_preGetCash > 0)
                                {
                                    string Error = string.Empty;
                                    MethodReturn mr = PayMoneyClass.Insert(_oldCustomerID, Guid.Empty, Guid.Empty, _preGetCash, CashClass.SelectedCash, DateTime.Now, description, false, _preGetCash, ref Error);
                                    if (mr.WorkProperly)
                                    {
                                        MoeinClass.Insert(dateOfSave, "پرداخت نقدی " + description, 0, _preGetCash, (int)DBTables.CSInSale, _oldCustomerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, (int)DocTablesType.PayMoney, mr.InsertedRowID, Guid.Empty, true);
                                    }
                                    else
                                    {
                                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                    }
                                }

                                // Card prepayments are recorded for the current customer, not for
                                // _oldCustomerID.
                                if (CartAmount != 0)
                                {
                                    // A first card prepayment writes a new receipt on CS_MashinID.
                                    if (_preGetCart == 0)
                                    {
                                        string Error = string.Empty;
                                        MethodReturn mr = GetOrderClass.Insert(_customerID, Guid.Empty, Guid.Empty, CartAmount, CS_MashinID, DateTime.Now, description, false, CartAmount, ref Error);
                                        if (mr.WorkProperly)
                                        {
                                            MoeinClass.Insert(dateOfSave, "دریافت با کارت " + description, CartAmount, 0, (int)DBTables.CSInSale, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, (int)DocTablesType.GetAzOrder, mr.InsertedRowID, CS_MashinID, true);
                                        }
                                        else
                                        {
                                            MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                        }
                                    }
                                    else
                                    {
                                        // An existing card prepayment is updated in place through
                                        // _preGetCartID. The branch balances are then adjusted
                                        // directly instead of through a new receipt.
                                        MethodReturn mr = GetOrderClass.Update(_preGetCartID, _customerID, Guid.Empty, Guid.Empty, CartAmount, CS_MashinID, DateTime.Now, description);
                                        if (mr.WorkProperly)
                                        {
                                            // The card prepayment moved to another branch, so the
                                            // full new amount goes to the new branch and the old
                                            // prepayment is taken off the old one.
                                            if (_preGetOrderDestinationID != CS_MashinID)
                                            {
                                                // For example, 400,000 on branch A moved to 650,000
                                                // on branch B adds 650,000 to B and takes 400,000
                                                // off A.
                                                BranchClass.IncreaseAmount(CartAmount, CS_MashinID);
                                                BranchClass.DecreaseAmount(_preGetCart, _preGetOrderDestinationID);
                                            }
                                            else if (_preGetOrderDestinationID != Guid.Empty)
                                            {
                                                // The order's card prepayment stays on the same
                                                // branch, so only the difference moves. For example,
                                                // a prepayment of 400,000 with a new card amount of
                                                // 650,000 increases the branch by 250,000. A
                                                // negative difference is passed as it is.
                                                BranchClass.IncreaseAmount(CartAmount - _preGetCart, _preGetOrderDestinationID);
                                            }
                                        }
                                        else
                                        {
                                            MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                        }
                                    }
                                }
                                else if (_preGetCartID != Guid.Empty)
                                {
                                    // A card prepayment dropped from the order is deleted and its
                                    // amount taken off CS_MashinID. The update path sets
                                    // CS_MashinID to the prepayment branch when no branch was
                                    // picked.
                                    MethodReturn mr = GetOrderClass.Delete(_preGetCartID, false);
                                    if (mr.WorkProperly)
                                    {
                                        BranchClass.DecreaseAmount(_preGetCart, CS_MashinID);
                                    }
                                    else
                                    {
                                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                    }
                                }

                                // A changed customer has the prepayments reassigned to it through
                                // ChangePreGetCS.
                                if (_customerID != _oldCustomerID)
                                {
                                    SaleHeaderDocClass.ChangePreGetCS(m.InsertedRowID, _customerID);
                                }
                            }
                            else
                            {
                                // For the regular and kiosk customers, any prepayments of the
                                // saved header are removed.
                                SaleHeaderDocClass.DeletePreGet(m.InsertedRowID);
                            }
                        }


                        // The regular and kiosk customers never have credit updated.
                        if (_customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
                        {
                            // Math.Abs turns any gap between the payable amount and everything
                            // received into a positive debit, whichever side is larger. For
                            // example, payable 1,000,000, cash 300,000, card 200,000 and no other
                            // means gives 500,000 added to the customer's credit usage. An
                            // overpayment of 100,000 also gives +100,000 here. A zero gap adds
                            // nothing.
                            long guaranteedDebit = Math.Abs((long)nebTotalPaybleAmount.Value - Pos - CartAmount - CH_Amonunt - DiscountAmount - _preGetCash - _preGetCart - CreditAmount);
                            if (guaranteedDebit > 0)
                            {
                                CSClass.UpdateCustomerCreditAfterGetMoney(_customerID, guaranteedDebit);
                            }
                        }

                        // The method text counts the prepayments together with this save's cash
                        // and card, and the extra card amount together with the card.
                        string methodText = SaleHeaderDocClass.SetGetMethodText((Pos + _preGetCash), (CartAmount + _preGetCart + ExtraCartAmount), CH_Amonunt, CreditAmount, DiscountAmount, _isOrder);
                        // This is the part of the payable amount not covered by cash, card, cheque
                        // or discount, including prepayments. For example, payable 900,000, cash
                        // 500,000 and card 300,000 gives 100,000. Credit and extra card amounts
                        // are not subtracted, so they stay inside this figure.
                        long discount = (long)nebTotalPaybleAmount.Value - (Pos + _preGetCash + CartAmount + _preGetCart + CH_Amonunt + DiscountAmount);

                        // A copy of the rows is handed to printing, because _dtDocDetails is
                        // disposed and cleared further down.
                        _saleInvoicePrintFields = new SaleInvoicePrintFieldsClass(_dtDocDetails.Copy(), _savedInvoiceNumber.ToString(), _savedDocNumber.ToString(),
                                                                               _customerID, (long)nebTotalAmount.Value, 0, (long)nebDecrease.Value, (long)nebTotalTax.Value, (long)nebTotalPaybleAmount.Value, (long)nebTotalDiscount.Value,
                                                                                cmbSpecialMessage.Text, cmbDescription.Text, methodText, (Pos + CartAmount + ExtraCartAmount + DiscountAmount + CH_Amonunt + _preGetCart + _preGetCash), ValvoToUtilityClass.GetServerDateTime(), _isOrder, txtGoodCount.Value, _personnelID, discount);
                        // The receipt prints whenever printing was asked for or saving without
                        // printing is not allowed. In that second case the toolbar is left in
                        // print mode.
                        if (withPrint || !_allowSaveWithoutPrint)
                        {
                            // DoPrint runs on its own thread and reads _saleInvoicePrintFields,
                            // which this method does not touch again.
                            Thread tPrint = new Thread(DoPrint);
                            tPrint.Start();
                            if (!withPrint)
                            {
                                toolbar1.Mode = ToolbarMode.Print;
                            }
                        }
                        else
                        {
                            // When no receipt is printed, the OpenCashDrawer report is printed if
                            // the setting is on.
                            if (SaleSettingsClass.OpenCashDrawer)
                            {
                                OpenCashDrawer cReport = new OpenCashDrawer();
                                // An empty Printer setting leaves the report's default printer in
                                // place.
                                if (!string.IsNullOrEmpty(SaleSettingsClass.Printer))
                                {
                                    cReport.PrintOptions.PrinterName = SaleSettingsClass.Printer;
                                }
                                cReport.PrintToPrinter(1, true, 0, 1);
                                cReport.Dispose();
                            }
                        }

                        if (LateralPrintersClass.HasLateralPrinters)
                        {
                            // The lateral and label print threads read these fields. The copy lets
                            // them run after the grid table is disposed.
                            _dtDocDetailsForLateralAndLabelPrint = _dtDocDetails.Copy();
                            // The lateral print thread reads the customer name and description
                            // from these fields and not from the controls.
                            _customerNameForLateralPrint = txtCustomers.Text;
                            _lateralPrinterDescription = cmbDescription.Text;
                            Thread tLateral = new Thread(DoLateralPrint);
                            tLateral.Start();
                        }

                        if (SaleSettingsClass.PrintLabelAfterSale)
                        {
                            DataTable dtDesign = LabelDesignClass.GetCurrentDesign(false, true);
                            if (dtDesign != null && dtDesign.Rows.Count > 0)
                            {
                                // This replaces any copy made for lateral printing with a fresh
                                // copy of the same rows.
                                _dtDocDetailsForLateralAndLabelPrint = _dtDocDetails.Copy();
                                // When the form closes after saving, the label prints here before
                                // closing. Otherwise it prints in the background.
                                if (_closeFormAfterSave)
                                {
                                    DoLabelPrint();
                                }
                                else
                                {
                                    Thread tLabel = new Thread(DoLabelPrint);
                                    tLabel.Start();
                                }
                            }
                            else
                            {
                                // With no sale label design, the setting is switched off, and it
                                // has to be turned on again by hand.
                                MyMessageBox.Show("طرح لیبل مخصوص به فروش پیدا نشد، این گزینه خاموش خواهد شد لطفا بعد از طراحی لیبل مخصوص فروش این گزینه را در تنظیمات فروش مجددا روشن نمایید", "چاپ لیبل کالای فروش رفته", MyMessageBoxIcon.Stop);
                                SaleSettingsClass.PrintLabelAfterSale = false;
                            }
                        }


                        if (!_isOrder && SaleSettingsClass.SendSMS && !SMSSettingsClass.DontSend && _customerID != Guid.Empty && _customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
                        {
                            // The phone field is cleared first, so a number from an earlier
                            // customer is not reused.
                            _customerCellPhon = string.Empty;
                            // These fields feed the SMS thread. The balance is read before it
                            // starts, and nothing is sent without a mobile number.
                            _payble = (long)nebTotalPaybleAmount.Value;
                            _customerReminderState = string.Empty;
                            // _reminderAccount and _customerReminderState are filled by ref with
                            // the customer's balance from the same table dbt used for this
                            // invoice's lines.
                            MoeinClass.GetReminderAccount(dbt, _customerID, ref _reminderAccount, ref _customerReminderState, true);
                            _customerCellPhon = CSClass.GetCSCellPhone(_customerID);
                            if (_customerCellPhon != string.Empty)
                            {
                                Thread tSMS = new Thread(SenSMS);
                                tSMS.Start();
                            }
                        }

                        if (_dtDocDetails != null)
                        {
                            // Events are muted while the table is disposed, so its handlers do not
                            // run on a table being torn down.
                            _bRaiseEvents = false;
                            _dtDocDetails.Dispose();
                            _bRaiseEvents = true;
                        }

                        // CheckCustomerGroup runs only for a real customer, after the ledger lines
                        // of this sale were written.
                        if (_customerID != Guid.Empty && _customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
                        {
                            CheckCustomerGroup();
                        }
                        // Setting this to null makes the next Save stop at the empty-items check
                        // until new rows are entered.
                        _dtDocDetails = null;

                        // nebBeforInvoiceAmount keeps the payable amount of the invoice just
                        // saved, read before the control is reset.
                        nebBeforInvoiceAmount.Value = nebTotalPaybleAmount.Value;
                        // The toolbar's New event is raised only after every print and SMS thread
                        // got its own copy of the data.
                        toolbar1.RaiseNewEvent();
                        goodTextBox.Focus();
                        // Clearing the header ID makes the next save insert a new invoice instead
                        // of updating this one.
                        _headerDocID = Guid.Empty;
                        if (!withPrint)
                        {
                            toolbar1.Mode = ToolbarMode.Saved;
                        }
                        else
                        {
                            toolbar1.Mode = ToolbarMode.SavedAndPrint;
                        }


                        try
                        {
                            // The temporarily saved grid for this control is removed from the
                            // settings once the sale is stored. Any error here is ignored.
                            if (ValvoTo.Properties.Settings.Default.DSSaveSaleAndBuyTemporary != null && ValvoTo.Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables[_controlName] != null)
                            {
                                ValvoTo.Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Remove(_controlName);
                                ValvoTo.Properties.Settings.Default.Save();
                            }
                        }
                        catch
                        {
                        }

                        // OnSale is raised only when both the header and the details saved.
                        OnSale();
                    }
                    else
                    {
                        // When the details fail, the header saved above stays, and the method goes
                        // on to the store exit question below.
                        if (m2.Message != string.Empty)
                        {
                            MyMessageBox.Show(m2.Message, "خطا", MyMessageBoxIcon.Warning);
                        }
                        else
                        {
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Warning);
                        }

                    }
                }
                else
                {
                    // The header failed or returned an empty ID, so no details or ledger lines
                    // were written by this save.
                    if (m.Message != string.Empty)
                    {
                        MyMessageBox.Show(m.Message, "خطا", MyMessageBoxIcon.Warning);
                    }
                    else
                    {
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Warning);
                    }
                    // The finally block still runs after this return and starts the balance
                    // checks.
                    return;
                }

                // The store exit question is reached whenever the header saved, and it uses the
                // new header ID from m.
                if (SaleSettingsClass.PrintStoreExit)
                {
                    if (MyMessageBox.Show("آیا مایل به چاپ حواله خروج از انبار میباشید؟", "حواله خروج از انبار", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            // The header ID goes through a static field because the print thread
                            // takes no argument.
                            SaleHeaderDocClass.HeaderIDForStoreExitPrint = m.InsertedRowID;
                            Thread t = new Thread(SaleHeaderDocClass.PrintExitStore);
                            if (t.ThreadState == ThreadState.Unstarted)
                            {
                                t.Start();
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                goodTextBox.Focus();

                // _closeFormAfterSave closes the hosting form after a success message. A control
                // not placed on a form stays open.
                if (_closeFormAfterSave)
                {
                    Form frm = this.FindForm();
                    if (frm != null)
                    {
                        MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "ذخیره فاکتور", MyMessageBoxIcon.Information);
                        frm.Close();
                    }
                }

                // _cartIDForPony is handed to BarcodeScanerIDCartsClass.DoPony after the save has
                // finished.
                if (_cartIDForPony != Guid.Empty)
                {
                    // The cart is cleared only when DoPony reports success, so a failed call is
                    // tried again on the next save.
                    if (BarcodeScanerIDCartsClass.DoPony(_cartIDForPony))
                    {
                        _cartIDForPony = Guid.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any unhandled error is logged and the method ends. Entries already written stay
                // in place.
                LogExceptions.LogThis("SaleUserControl", "Save", ex, true);
            }
            finally
            {
                // The finally block also runs after each early return on a failed check, so the
                // cash and branch balance checks start after every save attempt.
                Good.ResetCashGoods();

                // CheckCashAmount and CheckBranchAmount each run on their own new thread, started
                // after Good.ResetCashGoods.
                Thread t = new Thread(CheckCashAmount);
                if (t.ThreadState == ThreadState.Unstarted)
                {
                    t.Start();
                }
                Thread t1 = new Thread(CheckBranchAmount);
                if (t1.ThreadState == ThreadState.Unstarted)
                {
                    t1.Start();
                }
            }
        }
    }
}
