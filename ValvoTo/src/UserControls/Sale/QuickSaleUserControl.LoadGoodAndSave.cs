/*
 * Holds the quick sale's good loading, stock check, settings and save. LoadGood rejects unknown or
 * inactive goods, checks stock through CheckCount, stores the good, its stock and its price list
 * in the shared fields and, if asked, calls AddRow. Save checks the account year, the rows, the
 * total and the permission, inserts the invoice header and then its details, clears the scale
 * batches taken into the invoice, records the cash receipt in the ledger, starts printing on
 * separate threads, and finally drops the rows and calls DoNew and OnSale.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Scale;

namespace ValvoTo.UserControls.Sale
{
    // The quick sale's own load, stock check, settings and save, after SaleUserControl's: a cash sale at the selected cash desk.
    public partial class QuickSaleUserControl
    {
        /// <summary>
        /// The unit price cell can be selected only when the user may update good prices; if the
        /// grid has no such column, nothing changes.
        /// </summary>
        private void ApplySettings()
        {
            if (gridEX1.RootTable != null && gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()] != null)
                gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()].Selectable = CheckUserPermission.CheckPermission(ClassesNameEnum.EditGoodPriceValue, UserAllowsEnum.AllowUpdate, "ویرایش قیمت کالا", false);
        }

        /// <summary>
        /// Returns whether count more of the good fits within totalCount. A good that allows
        /// negative stock always passes, and a null good always fails.
        /// </summary>
        private bool CheckCount(double count, bool negativCount, double totalCount, Good good)
        {
            if (good == null)
                return false;
            if (negativCount)
                return true;
            // Other rows of the same good count too; the current row is the one being changed.
            object current = gridEX1.CurrentRow == null ? null : gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value;
            // Example: stock 5, two other rows of this good holding 2 each, and count 1.5 gives
            // 5.5, which is over 5, so the message is shown and false is returned.
            foreach (DataRow row in _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID + "'"))
            {
                if (current != null && row[GridColumnsName.TempID.ToString()].ToString() == current.ToString())
                    continue;
                double goodCount;
                // A count that does not parse adds 0.
                double.TryParse(row[GridColumnsName.Count.ToString()].ToString(), out goodCount);
                count += goodCount;
            }
            if (count > totalCount)
            {
                MyMessageBox.Show("موجودی کافی نمیباشد و امکان ثبت موجودی منفی برای این کالا (" + good.GoodName + ") وجود ندارد", "موجودی", MyMessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        private void LoadGood(Good good, bool addRow)
        {
            try
            {
                // An unknown good only plays the alarm sound and adds nothing.
                if (good == null || good.GoodID == Guid.Empty)
                {
                    ValvoToUtilityClass.PlaySound(Properties.Resources.GoodAlarm);
                    return;
                }
                if (good.Group == null)
                    return;
                if (!good.Group.Active)
                {
                    MyMessageBox.Show("گروه این کالا غیر فعال میباشد", "کالا غیر فعال است", MyMessageBoxIcon.Error);
                    return;
                }
                bool negativCount;
                // If the negative-count property does not parse, it reads as false, so the stock
                // check applies.
                bool.TryParse(good.Properties[BaseObjects.GoodNegativeCountPropertyID].Value.ToString(), out negativCount);
                double totalCount = Good.GetGoodTotalCount(good.GoodID);
                // As in the sale screen: a fractional remainder of stock can still be sold.
                double factor = 1;
                // The test amount shrinks with small stock, so a remainder can still be sold:
                // 0.005 gives 0.001, 0.05 gives 0.01, 0.5 gives 0.1, and 3 gives 1. With zero or
                // negative stock the factor stays 1, so 1 > 0 fails the check.
                if (!negativCount && totalCount > 0)
                    factor = totalCount < 0.01 ? 0.001 : totalCount < 0.1 ? 0.01 : totalCount < 1 ? 0.1 : 1;
                if (!CheckCount(factor, negativCount, totalCount, good))
                    return;
                // These fields are set only after every check passes, so a rejected good leaves
                // the earlier selection in place.
                _negativCount = negativCount;
                _totalCount = totalCount;
                _selectedGood = good;
                // Goods outside the price list get an empty table instead of null.
                _dtPriceList = good.InPriceList ? GoodPriceListClass.GetList(good.GoodID) : new DataTable();
                goodTextBox.Text = string.Empty;
                if (addRow)
                    AddRow();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the screen stays usable.
                LogExceptions.LogThis(_className, "LoadGood", ex, true);
            }
        }

        private void Save(bool withPrint)
        {
            try
            {
                if (!AccountYearClass.Active)
                {
                    MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }
                if (_dtDocDetails == null || _dtDocDetails.Rows.Count == 0)
                {
                    MyMessageBox.Show("کالایی برای ثبت وجود ندارد", "", MyMessageBoxIcon.Stop);
                    return;
                }
                // Totals are recalculated before the payable amount is read, so the check below
                // sees the current rows; the cast to long drops any fraction.
                CalculateRowAmounts(true);
                long payble = (long)nebTotalPaybleAmount.Value;
                if (payble < 0)
                {
                    MyMessageBox.Show("مبلغ فاکتور منفی میباشد!", "خطا", MyMessageBoxIcon.Warning);
                    return;
                }
                // Only a positive amount needs the cash-receipt permission; a zero invoice skips
                // it.
                if (payble > 0 && !CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowInsert, "دریافت نقدی", true))
                    return;
                if (_customerID == Guid.Empty)
                    _customerID = BaseObjects.RegularCustomerID;
                // Example: payable 100000, decrease 5000, discount 10000 and tax 9000 give 100000
                // − 5000 + 10000 − 9000 = 96000.
                long totalAmount = payble - _decrease + _totalDiscount - _totalTax;
                // The header insert fills _savedInvoiceNumber and _savedDocNumber by ref, and the
                // details, ledger text and printout below all use them.
                MethodReturn m = SaleHeaderDocClass.Insert(_customerID, totalAmount, _totalDiscount, _totalTax, _decrease, 0, string.Empty, _dtDocDetails, false,
                    ref _savedInvoiceNumber, ref _savedDocNumber, Guid.Empty, CashClass.SelectedCash, Guid.Empty, Guid.Empty, payble, 0, 0, 0, 0, 0, 0);
                // If the header fails, m2 is the header's own result, so its message is the one
                // shown.
                MethodReturn m2 = m.WorkProperly && m.InsertedRowID != Guid.Empty ? SaleDetailDocClass.Insert(m.InsertedRowID, _dtDocDetails, false, _customerID, _savedDocNumber, false) : m;
                if (!m2.WorkProperly)
                {
                    // An empty message falls back to the default unknown-reason text.
                    MyMessageBox.Show(m2.Message != string.Empty ? m2.Message : Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Warning);
                    return;
                }
                // Scale batches taken into this invoice are cleared on their devices.
                if (_lsgFID.Count > 0) { LSGClass.DeleteFID(_lsgFID, _lsgSN); _lsgFID = new ArrayList(); _lsgSN = new ArrayList(); _lsgOnlineGoods = new DataTable(); }
                if (_dibalFID.Count > 0) { DibalClass.DeleteFID(_dibalFID, _dibalSN, _dibalDate); _dibalFID = new ArrayList(); _dibalSN = new ArrayList(); _dibalDate = new ArrayList(); }
                if (_radinFID.Count > 0) { RadinClass.DeleteFID(_radinFID, _radinWS); _radinFID = new ArrayList(); _radinWS = new ArrayList(); }
                if (_dtVistaGoods.Rows.Count > 0) { VistaPlusClass.DeleteFID(_dtVistaGoods); _dtVistaGoods = new DataTable(); }
                // The POS-scale cart is identified by the cart number in its first row.
                if (_dtPosScale != null && _dtPosScale.Rows.Count > 0) { PosScaleClass.DeleteCartNo(_dtPosScale.Rows[0][PosScaleClass.Fields.CartNO.ToString()].ToString()); _dtPosScale = new DataTable(); }

                DateTime dateOfSave = ValvoToUtilityClass.GetServerDateTime();
                string moeindescription = "بابت سند فروش به شماره " + _savedDocNumber;
                // The invoice amount is posted to the ledger first; the receipt and the matching
                // ledger line, with the amounts on the other side, follow only if the receipt
                // insert succeeds.
                if (payble > 0)
                {
                    MoeinClass.Insert(dateOfSave, moeindescription, 0, payble, (int)DBTables.CS, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID);
                    string error = string.Empty;
                    MethodReturn m9 = GetMoneyClass.Insert(_customerID, Guid.Empty, Guid.Empty, payble, CashClass.SelectedCash, dateOfSave, moeindescription, false, payble, ref error);
                    if (m9.WorkProperly)
                        MoeinClass.Insert(dateOfSave, "دریافت نقدی " + moeindescription, payble, 0, (int)DBTables.CS, _customerID, (int)OperationTypes.InvoiceToCS, m.InsertedRowID, (int)DocTablesType.GetMoney, m9.InsertedRowID, Guid.Empty, true);
                }
                string methodText = SaleHeaderDocClass.SetGetMethodText(payble, 0, 0, 0, 0, false);
                // The print fields get a copy of the rows, because the table itself is disposed
                // below while DoPrint may still be running on its thread.
                _saleInvoicePrintFields = new SaleInvoicePrintFieldsClass(_dtDocDetails.Copy(), _savedInvoiceNumber.ToString(), _savedDocNumber.ToString(), _customerID, totalAmount, 0, _decrease,
                    _totalTax, payble, _totalDiscount, string.Empty, string.Empty, methodText, payble, dateOfSave, false, txtGoodCount.Value, Guid.Empty, 0);
                // Printing happens when it is asked for, and also whenever saving without printing
                // is not allowed.
                if (withPrint || !_allowSaveWithoutPrint)
                    new Thread(DoPrint).Start();
                if (LateralPrintersClass.HasLateralPrinters)
                {
                    // The lateral printers get their own copy of the rows and the customer text,
                    // captured before the screen is reset for the next invoice.
                    _dtDocDetailsForLateralAndLabelPrint = _dtDocDetails.Copy();
                    _customerNameForLateralPrint = txtCustomers.Text;
                    _lateralPrinterDescription = string.Empty;
                    new Thread(DoLateralPrint).Start();
                }
                // The saved rows are dropped so DoNew starts the next invoice without asking.
                _bRaiseEvents = false;
                _dtDocDetails.Dispose();
                _dtDocDetails = null;
                _bRaiseEvents = true;
                // The payable amount just saved is shown in the previous-invoice box.
                nebBeforInvoiceAmount.Value = payble;
                DoNew(false);
                try
                {
                    // The temporary "Sale" table is removed from the settings and the settings are
                    // saved; any failure here is ignored, so it cannot undo the completed save.
                    if (Properties.Settings.Default.DSSaveSaleAndBuyTemporary != null && Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables["Sale"] != null)
                    {
                        Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Remove("Sale");
                        Properties.Settings.Default.Save();
                    }
                }
                catch
                {
                }
                // OnSale runs only after a save that has gone all the way through.
                OnSale();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Save", ex, true);
            }
        }
    }
}
