/*
 * Adds goods to the quick-sale detail table, removes them and changes their counts, and sends the
 * selected good's price and the payable total to VFDClass.ShowText. AddRow either merges the
 * selected good into its existing row, summing counts and repricing, or builds a new row with
 * price, unit, tax, toll and store fields. DeleteRow removes a row and renumbers the Row column.
 * AddCount sets or increments the count of the grid's current row and converts between units where
 * the good defines equivalents. All of them work on the shared _dtDocDetails table and
 * _selectedGood, use CheckCount for stock and GetPriceOfList for prices (-1 means the list has no
 * price), and clear _bRaiseEvents around programmatic table or grid changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.VFD;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using DataTable = System.Data.DataTable;
using ValvoTo.Classes.Sale;

namespace ValvoTo.UserControls.Sale
{
    public partial class QuickSaleUserControl : ForInheritUserControl
    {
        /// <summary>
        /// Puts _selectedGood into the sale table, using goodTextBox.Count as the quantity, then
        /// recalculates amounts, sets column widths and resets the typed count to 1. Any exception
        /// is logged under "AddRow" instead of being thrown to the caller.
        /// </summary>
        private void AddRow()
        {
            try
            {
                if (_selectedGood == null)
                {
                    return;
                }
                // Goods whose group is listed in _stokTakingGroupsList are refused with an error
                // message, and nothing is added.
                if (_stokTakingGroupsList != null && _stokTakingGroupsList.Count > 0 && _stokTakingGroupsList.Contains(_selectedGood.GroupID))
                {
                    MyMessageBox.Show("گروه این کالا در حال انبار گردانی میباشد و امکان فروش آن وجود ندارد", "انبار گردانی", MyMessageBoxIcon.Error);
                    return;
                }
                // When the detail table has no columns yet, the form is reset through DoNew(false)
                // and the method returns, so the current good is not added on this call.
                if (_dtDocDetails == null || _dtDocDetails.Columns.Count == 0)
                {
                    DoNew(false);
                    return;
                }
                // The filter compares the GoodID column with the quoted Guid text, so at most the
                // matching rows of this one good are returned.
                DataRow[] drs = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + _selectedGood.GoodID + "'");
                // An existing row is reused unless SaleSettingsClass.AddNewRow is set. With that
                // setting on, every scan of the same good creates its own row.
                if (drs.Length > 0 && !SaleSettingsClass.AddNewRow)
                {
                    //first we set row to existing row
                    decimal mCount;
                    decimal.TryParse(drs[0][GridColumnsName.Count.ToString()].ToString(), out mCount);
                    // The grid row holding the same good is found by a case-insensitive comparison
                    // of GoodID text, and the grid is moved to it so the merged row becomes
                    // current.
                    for (int i = 0; i < gridEX1.RowCount; i++)
                    {
                        var cells = gridEX1.GetRow(i).Cells;
                        if (cells[GridColumnsName.GoodID.ToString()].Value.ToString().ToUpper() == _selectedGood.GoodID.ToString().ToUpper())
                        {
                            // _bRaiseEvents is false only while the grid moves, so code that reads
                            // the flag can treat this move as programmatic.
                            _bRaiseEvents = false;
                            gridEX1.MoveToRowIndex(i);
                            _bRaiseEvents = true;
                            break;
                        }
                    }
                    // The stock check here is passed the current count plus the typed count.
                    if (CheckCount((double)(mCount + goodTextBox.Count), _negativCount, _totalCount, _selectedGood))
                    {
                        mCount += goodTextBox.Count;
                        // MainCount and Count are both set to the summed value here, with no unit
                        // conversion applied.
                        drs[0][GridColumnsName.MainCount.ToString()] = mCount;
                        drs[0][GridColumnsName.Count.ToString()] = mCount;
                        //Get Price
                        Guid unitID = BaseObjects.NumberClassID;
                        // A Guid UnitID other than Guid.Empty is used for the price lookup. In
                        // every other case the lookup falls back to BaseObjects.NumberClassID.
                        if (drs[0][GridColumnsName.UnitID.ToString()] is Guid &&
                            (Guid)drs[0][GridColumnsName.UnitID.ToString()] != Guid.Empty)
                        {
                            unitID = (Guid)drs[0][GridColumnsName.UnitID.ToString()];
                        }
                        // The price is looked up for the whole new quantity, so a
                        // quantity-dependent list price can change as the count grows. A result of
                        // -1 leaves the row's existing prices untouched.
                        long unitPrice = GetPriceOfList(unitID, mCount);

                        if (unitPrice != -1)
                        {
                            drs[0][GridColumnsName.UnitPrice.ToString()] = unitPrice;
                            drs[0][GridColumnsName.BaseUnitPrice.ToString()] = unitPrice;
                        }
                    }
                    try
                    {
                        // The alarm sounds whenever the merged row's unit price is zero, even when
                        // the count check failed. Errors during this check are ignored.
                        if (drs[0][GridColumnsName.UnitPrice.ToString()].ToString() == "0")
                        {
                            ValvoToUtilityClass.PlaySound(Resources.ALARM);
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    //Get New Row
                    DataRow newRow = _dtDocDetails.NewRow();

                    newRow[GridColumnsName.GoodCode.ToString()] = _selectedGood.Properties[BaseObjects.GoodCodePropertyID].Value;
                    newRow[GridColumnsName.GoodID.ToString()] = _selectedGood.GoodID;
                    newRow[GridColumnsName.GoodGroupID.ToString()] = _selectedGood.GroupID;
                    newRow[GridColumnsName.Row.ToString()] = _dtDocDetails.Rows.Count + 1;
                    newRow[GridColumnsName.GoodName.ToString()] = _selectedGood.GoodName;

                    // The unit defaults to BaseObjects.NumberClassID. Only when the good has a
                    // main-unit property with an object value is that unit's GoodID used and also
                    // written to UnitID.
                    Guid unitID = BaseObjects.NumberClassID;
                    Property tempProperty = _selectedGood.Properties[BaseObjects.GoodMainUnitPropertyID];
                    if (tempProperty != null)
                    {
                        if (tempProperty.ObjectValue != null)
                        {
                            unitID = tempProperty.ObjectValue.GoodID;
                            newRow[GridColumnsName.UnitID.ToString()] = unitID;
                        }
                    }
                    newRow[GridColumnsName.UnitPrice.ToString()] = 0;
                    //UnitPrice
                    long unitPrice = 0;
                    // Price priority: a nonzero price typed in goodTextBox wins. Otherwise the
                    // price list is tried for a quantity of 1, and if it has no price the good's
                    // DefaultSalePrice property is used.
                    if (goodTextBox.Price == 0)
                    {
                        //Get Price
                        long price = -1;
                        if (_dtPriceList != null && _dtPriceList.Rows.Count > 0)
                        {
                            price = GetPriceOfList(unitID, 1);
                            if (price != -1)
                            {
                                newRow[GridColumnsName.UnitPrice.ToString()] = price;
                                newRow[GridColumnsName.BaseUnitPrice.ToString()] = price;
                            }
                        }
                        // This fallback runs both when the price list is empty and when it
                        // returned -1 for this unit.
                        if (price == -1)
                        {
                            tempProperty = _selectedGood.Properties[SaleSettingsClass.DefaultSalePrice];

                            if (tempProperty != null && tempProperty.Value != null)
                            {
                                // If the property text does not parse as a long, unitPrice stays
                                // 0, that zero is written, and the alarm sounds.
                                long.TryParse(tempProperty.Value.ToString(), out unitPrice);
                                newRow[GridColumnsName.UnitPrice.ToString()] = unitPrice;
                                newRow[GridColumnsName.BaseUnitPrice.ToString()] = unitPrice;
                                if (unitPrice == 0)
                                {
                                    ValvoToUtilityClass.PlaySound(Resources.ALARM);
                                }
                            }
                        }
                    }
                    else
                    {
                        newRow[GridColumnsName.UnitPrice.ToString()] = goodTextBox.Price;
                        newRow[GridColumnsName.BaseUnitPrice.ToString()] = goodTextBox.Price;
                    }
                    // The count columns get the typed quantity as it stands. The new row does not
                    // go through CheckCount here.
                    newRow[GridColumnsName.AVGBuyDependCount.ToString()] = 0;
                    //Count
                    newRow[GridColumnsName.Count.ToString()] = goodTextBox.Count;
                    newRow[GridColumnsName.MainCount.ToString()] = goodTextBox.Count;
                    //BaseUnit Name
                    tempProperty = _selectedGood.Properties[BaseObjects.GoodMainUnitPropertyID];
                    if (tempProperty != null)
                    {
                        if (tempProperty.ObjectValue != null)
                        {
                            newRow[GridColumnsName.Unit.ToString()] = tempProperty.ObjectValue.GoodName;
                        }
                    }
                    //ManualDiscount
                    newRow[GridColumnsName.ManualDiscount.ToString()] = 0;
                    //ManualDiscountReal
                    newRow[GridColumnsName.ManualDiscountReal.ToString()] = 0;
                    //SaleDiscount
                    newRow[GridColumnsName.AutoDiscount.ToString()] = 0;
                    //ShowPrice
                    try
                    {
                        // ShowPrice is filled only when a show-price property ID is configured. A
                        // missing property throws inside the try, so the column is simply left
                        // unset.
                        if (_showPriceID != Guid.Empty)
                        {
                            long showPrice = 0;
                            long.TryParse(_selectedGood.Properties[_showPriceID].Value.ToString(), out showPrice);
                            newRow[GridColumnsName.ShowPrice.ToString()] = showPrice;
                        }
                    }
                    catch
                    {
                    }
                    //taxAndToll
                    newRow[GridColumnsName.HaseTax.ToString()] = false;
                    //hasTax
                    Property tempProperty2 =
                        _selectedGood.Properties[BaseObjects.GoodTaxPropertyID];
                    // bool.TryParse accepts only "True" or "False" in any letter case. Any other
                    // stored text leaves hasTax false.
                    bool hasTax = false;
                    if (tempProperty2 != null && tempProperty2.Value != null)
                    {
                        bool.TryParse(
                            _selectedGood.Properties[BaseObjects.GoodTaxPropertyID].Value.ToString(),
                            out hasTax);
                        newRow[GridColumnsName.HaseTax.ToString()] = hasTax;
                    }
                    //hasToll
                    newRow[GridColumnsName.HaseToll.ToString()] = false;
                    Property tempProperty3 =
                        _selectedGood.Properties[BaseObjects.GoodTollPropertyID];
                    bool hasToll = false;
                    if (tempProperty3 != null && tempProperty3.Value != null)
                    {
                        bool.TryParse(
                            _selectedGood.Properties[BaseObjects.GoodTollPropertyID].Value.ToString(),
                            out hasToll);
                        newRow[GridColumnsName.HaseToll.ToString()] = hasToll;
                    }
                    // Tax and toll percentages are added together and applied to the local
                    // unitPrice. For example, unitPrice 10000 with Tax 6 and Toll 3 gives 900, so
                    // TaxAndToll is 900 and TotalPrice becomes 10900.
                    decimal taxAndTollPercent = 0;
                    if (hasTax)
                    {
                        taxAndTollPercent += GlobalSettingsClass.Tax;
                    }
                    if (hasToll)
                    {
                        taxAndTollPercent += GlobalSettingsClass.Toll;
                    }
                    if (taxAndTollPercent > 0)
                    {
                        // The cast to long drops the fraction, so 10050 at 9 percent gives 904
                        // rather than 904.5.
                        long taxAndTollCount = (long)(unitPrice * taxAndTollPercent / 100);
                        newRow[GridColumnsName.TaxAndToll.ToString()] = taxAndTollCount;
                        unitPrice += taxAndTollCount;
                    }
                    //TotalAmount
                    newRow[GridColumnsName.TotalPrice.ToString()] = unitPrice;
                    // A StoreID is written only when StoreClass.GetStoreCount() returns more than
                    // 2. If the current cash has no store, the row is not added and the method
                    // returns before the count is reset.
                    if (StoreClass.GetStoreCount() > 2)
                    {
                        Guid storeID = Classes.Cash.CashClass.GetStoreOfCurrentCash();
                        if (storeID == Guid.Empty)
                        {
                            MyMessageBox.Show("انبار مربوط به این صندوق مشخص نمیباشد", "خطا", MyMessageBoxIcon.Error);
                            return;
                        }
                        newRow[GridColumnsName.StoreID.ToString()] = storeID;
                    }
                    // TempID gives each row its own key. DeleteRow and AddCount find the grid's
                    // current row by this key, because the same good can appear in several rows.
                    newRow[GridColumnsName.TempID.ToString()] = Guid.NewGuid();
                    _bRaiseEvents = false;

                    // After the row is added, the grid moves to the last row so the new good
                    // becomes current. Events stay suppressed for both steps.
                    _dtDocDetails.Rows.Add(newRow);
                    gridEX1.MoveLast();

                    _bRaiseEvents = true;
                }
                if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0)
                {
                    // Once there is at least one row, saving is allowed. Saving without printing
                    // also depends on _allowSaveWithoutPrint.
                    btnSaveWitoutPrint.Enabled = _allowSaveWithoutPrint;
                    btnSave.Enabled = true;
                }
                //Calculate Total
                CalculateRowAmounts(false);
                // AutoSizeColumns runs first, and then each visible column named below gets a
                // fixed width that overrides the automatic size. Hidden or absent columns are
                // skipped.
                gridEX1.AutoSizeColumns();
                if (gridEX1.RootTable != null)
                {
                    if (gridEX1.RootTable.Columns[GridColumnsName.Row.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.Row.ToString()].Visible)
                        {
                            gridEX1.RootTable.Columns[GridColumnsName.Row.ToString()].Width = 30;
                        }
                    }
                    if (gridEX1.RootTable.Columns[GridColumnsName.GoodCode.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.GoodCode.ToString()].Visible)
                        {
                            gridEX1.RootTable.Columns[GridColumnsName.GoodCode.ToString()].Width = 100;
                        }
                    }
                    if (gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].Visible)
                        {
                            gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].Width = 35;
                        }
                    }
                    if (gridEX1.RootTable.Columns[GridColumnsName.GoodName.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.GoodName.ToString()].Visible)
                        {
                            gridEX1.RootTable.Columns[GridColumnsName.GoodName.ToString()].Width = 160;
                        }
                    }
                    if (gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()].Visible)
                        {
                            gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()].Width = 100;
                        }
                    }
                    if (gridEX1.RootTable.Columns[GridColumnsName.TaxAndToll.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.TaxAndToll.ToString()].Visible)
                        {
                            gridEX1.RootTable.Columns[GridColumnsName.TaxAndToll.ToString()].Width = 90;
                        }
                    }
                    if (gridEX1.RootTable.Columns[GridColumnsName.AutoDiscount.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.AutoDiscount.ToString()].Visible)
                        {
                            gridEX1.RootTable.Columns[GridColumnsName.AutoDiscount.ToString()].Width = 90;
                        }
                    }
                    if (gridEX1.RootTable.Columns[GridColumnsName.TotalPrice.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.TotalPrice.ToString()].Visible)
                        {
                            gridEX1.RootTable.Columns[GridColumnsName.TotalPrice.ToString()].Width = 120;
                        }
                    }
                }
                // The typed quantity goes back to 1 so the next scan adds a single unit, unless an
                // early return skipped this line.
                goodTextBox.Count = 1;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "AddRow", ex, true);
            }
        }

        /// <summary>
        /// Builds two text lines for VFDClass.ShowText. The first is the selected good's unit-price
        /// property and the second is the payable total or the configured SaleLine2.
        /// </summary>
        private void ShowOnVFD()
        {
            // With no selected good, or a missing or unparsable price property, the price shown is
            // 0.
            long unitPrice = 0;
            if (_selectedGood != null)
            {
                if (_selectedGood.Properties[BaseObjects.GoodUnitPricePropertyID] != null)
                {
                    if (_selectedGood.Properties[BaseObjects.GoodUnitPricePropertyID].Value != null)
                    {
                        long.TryParse(
                            _selectedGood.Properties[BaseObjects.GoodUnitPricePropertyID].Value
                                .ToString(), out unitPrice);
                    }
                }
            }
            // When ShowUnitPrice is off, the first line stays empty.
            string totalString = string.Empty;
            if (VFDClass.ShowUnitPrice)
            {
                // The "#,#" format turns 0 into an empty string, so the check below replaces it
                // with "0". For example, 12500 becomes "12,500", which is padded to ten characters
                // and shown as "Price:12,500     T" in Toman mode.
                totalString = string.Format("{0:#,#}", unitPrice);
                if (totalString == string.Empty)
                {
                    totalString = "0";
                }
                if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                {
                    totalString = "Price:" + totalString.PadRight(10, ' ') + " T";
                }
                else
                {
                    totalString = "Price:" + totalString.PadRight(10, ' ') + " Rls";
                }
            }
            string line2 = VFDClass.SaleLine2;
            if (VFDClass.ShowPayble)
            {
                line2 = string.Format("{0:#,#}", nebTotalPaybleAmount.Value);
                if (line2 == string.Empty)
                {
                    line2 = "0";
                }
                if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                {
                    line2 = "Total:" + line2.PadRight(10, ' ') + " T";
                }
                else
                {
                    line2 = "Total:" + line2.PadRight(10, ' ') + " Rls";
                }
            }
            VFDClass.ShowText(totalString, line2, true);
        }

        /// <summary>
        /// row is 1-based, and -1 means the grid's current row. With askQuestion false, neither the
        /// confirmation nor the admin-password step runs.
        /// </summary>
        private void DeleteRow(int row, bool askQuestion = true)
        {
            try
            {
                bool deleteOk = true;
                if (askQuestion)
                {
                    if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("کالا"), "حذف",
                        MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.No)
                    {
                        deleteOk = false;
                    }
                }
                // After a confirmed prompt, a user other than the customer admin must also pass
                // the admin password dialog whenever CheckPermission returns true for this action.
                // Cancelling the dialog cancels the delete.
                if ((askQuestion & deleteOk) && ValvoToUtilityClass.CurrentUserID != BaseObjects.CustomerAdminUserID &&
                    CheckUserPermission.CheckPermission(ClassesNameEnum.DeleteGoodFromSaleInvoice, UserAllowsEnum.AllowUpdate,
                        "حذف کالا", false))
                {
                    GetAdminPassForm getAdminPassForm = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);
                    if (getAdminPassForm.ShowDialog() != DialogResult.OK)
                    {
                        deleteOk = false;
                    }
                    getAdminPassForm.Dispose();
                }
                if (deleteOk)
                {
                    if (_dtDocDetails == null)
                    {
                        return;
                    }
                    // For row -1 the table row is found through the current grid row's TempID, and
                    // nothing is removed when _selectedGood is null.
                    if (row == -1)
                    {
                        if (_selectedGood != null)
                        {
                            DataRow[] drs =
                                _dtDocDetails.Select(GridColumnsName.TempID + " = '" +
                                                     gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value +
                                                     "'");
                            if (drs.Length > 0)
                            {
                                _bRaiseEvents = false;
                                _dtDocDetails.Rows.Remove(drs[0]);
                                // The Row column is renumbered from 1 after each removal, so
                                // numbers stay continuous. For example, removing row 2 of 3 turns
                                // the old row 3 into row 2.
                                for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                                {
                                    _dtDocDetails.Rows[i][GridColumnsName.Row.ToString()] = i + 1;
                                }
                                _bRaiseEvents = true;
                            }
                        }
                    }
                    else
                    {
                        _bRaiseEvents = false;
                        // The 1-based row becomes a table index. Values outside the table remove
                        // nothing, but the numbering is still rewritten.
                        row -= 1;
                        if (row < _dtDocDetails.Rows.Count && row > -1)
                        {
                            _dtDocDetails.Rows.RemoveAt(row);
                        }
                        for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                        {
                            _dtDocDetails.Rows[i][GridColumnsName.Row.ToString()] = i + 1;
                        }
                        _bRaiseEvents = true;
                    }
                    // After totals are recalculated, the last grid row becomes current and its
                    // good is loaded through LoadGood, so _selectedGood follows the row now shown.
                    CalculateTotalAmounts();
                    gridEX1.MoveLast();
                    if (gridEX1.CurrentRow != null)
                    {
                        if (gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()] != null)
                        {
                            if (gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value is Guid)
                            {
                                Classes.Goods.Good good =
                                    Classes.Goods.Good.Load((Guid)gridEX1.CurrentRow.Cells[
                                        GridColumnsName.GoodID.ToString()].Value);
                                LoadGood(good, false);
                            }
                        }
                    }
                }
                goodTextBox.Focus();
                // With rows left, only the save-without-print button is updated. With none, both
                // save buttons are disabled.
                if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0)
                {
                    btnSaveWitoutPrint.Enabled = _allowSaveWithoutPrint;
                }
                else
                {
                    btnSaveWitoutPrint.Enabled = false;
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "DeleteRow", ex, true);
            }
        }

        /// <summary>
        /// Changes the count of the grid's current row and returns false when the stock check fails
        /// or an exception is logged. With add false, a count of 0 adds one, -1 subtracts one, and
        /// any other value becomes the new count. With add true, count is added to the existing
        /// value.
        /// </summary>
        private bool AddCount(double count, bool add = false, bool acceptDecimal = false)
        {
            try
            {
                bool countOk = true;
                // An empty or missing table returns true at once, and no recalculation is done.
                if (_dtDocDetails == null || _dtDocDetails.Rows.Count == 0)
                {
                    return countOk;
                }
                // Without a selected good, the good of the last table row is loaded so the stock
                // check and unit lookups have a good to use.
                if (_selectedGood == null)
                {
                    object value = _dtDocDetails.Rows[_dtDocDetails.Rows.Count - 1][GridColumnsName.GoodID.ToString()];
                    if (value is Guid)
                    {
                        _selectedGood = Classes.Goods.Good.Load((Guid)value);
                    }
                }
                if (_selectedGood != null)
                {
                    DataRow[] drs =
                        _dtDocDetails.Select(GridColumnsName.TempID + " = '" +
                                             gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value + "'");
                    if (drs.Length > 0)
                    {
                        // Unless decimals are accepted, a row whose Unit text ends with a space
                        // has its count cut to a whole number. For example, 2.7 becomes 2.
                        if (!acceptDecimal)
                        {
                            if (drs[0][GridColumnsName.Unit.ToString()].ToString().EndsWith(" "))
                            {
                                count = (int)count;
                            }
                        }
                        if (!add)
                        {
                            if (count == 0)
                            {
                                double mCount;
                                double.TryParse(drs[0][GridColumnsName.Count.ToString()].ToString(), out mCount);
                                count = mCount + 1;
                            }
                            // For example, a stored count of 1 with -1 gives 0. Counts that end at
                            // 0 or below change nothing, because only positive counts are written,
                            // but totals are still recalculated.
                            if (count == -1)
                            {
                                double mCount;
                                double.TryParse(drs[0][GridColumnsName.Count.ToString()].ToString(), out mCount);
                                count = mCount - 1;
                            }
                        }
                        else
                        {
                            double mCount;
                            double.TryParse(drs[0][GridColumnsName.Count.ToString()].ToString(), out mCount);
                            count = mCount + count;
                        }
                        // set stays true when no unit conversion wrote the row. In that case Count
                        // and MainCount both get the plain count at the end.
                        bool set = true;
                        if (count > 0)
                        {
                            if (CheckCount(count, _negativCount, _totalCount, _selectedGood))
                            {
                                // This branch runs when the row's unit differs from the good's
                                // main unit. The matching unit property supplies the factor count1
                                // through GetEquivalent.
                                if (drs[0][GridColumnsName.UnitID.ToString()] is Guid &&
                                    _selectedGood.MainUnit != null &&
                                    _selectedGood.MainUnit.ObjectValue != null &&
                                    (Guid)drs[0][GridColumnsName.UnitID.ToString()] !=
                                    _selectedGood.MainUnit.ObjectValue.GoodID)
                                {
                                    Guid equivalentID =
                                        (Guid)
                                            drs[0][GridColumnsName.UnitID.ToString()];
                                    if (_selectedGood.MainUnit != null &&
                                        _selectedGood.MainUnit.ObjectValue != null &&
                                        _selectedGood.MainUnit.ObjectValue.GoodID != equivalentID)
                                    {
                                        foreach (Property item in _selectedGood.Units)
                                        {
                                            Guid val;
                                            if (item.Value != null &&
                                                Guid.TryParse(item.Value.ToString(), out val))
                                            {
                                                if (val == equivalentID)
                                                {
                                                    set = false;
                                                    double count1 = 0;
                                                    Guid equivalentID1 = Guid.Empty;
                                                    _selectedGood.GetEquivalent(item.PropertyID, ref count1,
                                                        ref equivalentID1);
                                                    // MainCount is the count expressed in main units.
                                                    // For example, 2 of a unit equal to 12 main units
                                                    // gives MainCount 24 and Count 2.
                                                    drs[0][GridColumnsName.MainCount.ToString()] = count * count1;
                                                    drs[0][GridColumnsName.Count.ToString()] = count;
                                                    //Get Price
                                                    if (_dtPriceList != null && _dtPriceList.Rows.Count > 0)
                                                    {
                                                        // The list price is looked up for the row's own unit
                                                        // and count. A result of -1 keeps the previous
                                                        // price.
                                                        long unitPrice = GetPriceOfList(equivalentID,
                                                            (decimal)count);
                                                        if (unitPrice != -1)
                                                        {
                                                            drs[0][GridColumnsName.UnitPrice.ToString()] =
                                                                unitPrice;
                                                            drs[0][GridColumnsName.BaseUnitPrice.ToString()] =
                                                                unitPrice;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // For a row already in the main unit, the price list is tried
                                    // first, using the parsed UnitID, which is Guid.Empty when it
                                    // does not parse.
                                    long unitPrice = -1;
                                    if (_dtPriceList != null && _dtPriceList.Rows.Count > 0)
                                    {
                                        Guid tempID;
                                        Guid.TryParse(
                                            drs[0][GridColumnsName.UnitID.ToString()].ToString(),
                                            out tempID);
                                        unitPrice = GetPriceOfList(tempID, (decimal)count);
                                        if (unitPrice != -1)
                                        {
                                            drs[0][GridColumnsName.UnitPrice.ToString()] = unitPrice;
                                            drs[0][GridColumnsName.BaseUnitPrice.ToString()] = unitPrice;
                                        }
                                    }
                                    // When no list price is found, each defined unit is tried. A
                                    // count that divides exactly by the unit's factor is shown in
                                    // that unit. For example, 24 with a factor of 12 becomes Count
                                    // 2 and MainCount 24, priced from the property named by
                                    // equivalentID1.
                                    if (unitPrice == -1)
                                    {
                                        Classes.Goods.PropertyCollection
                                            units =
                                                _selectedGood.Units;
                                        if (units.Count > 0)
                                        {
                                            for (int j = 0;
                                                 j < units.Count;
                                                 j++)
                                            {
                                                double count1 = 0;
                                                Guid equivalentID1 = Guid.Empty;
                                                _selectedGood.GetEquivalent(units[j].PropertyID,
                                                    ref count1, ref equivalentID1);
                                                // A factor of 0 makes the remainder NaN, so that
                                                // unit never matches. The loop does not stop at a
                                                // match, so the last matching unit decides the row.
                                                if (count%count1 == 0)
                                                {
                                                    set = false;
                                                    drs[0][GridColumnsName.Count.ToString()] = count/count1;
                                                    drs[0][GridColumnsName.MainCount.ToString()] = count;
                                                    drs[0][GridColumnsName.Unit.ToString()] =
                                                        units[j].ObjectValue.GoodName;
                                                    drs[0][GridColumnsName.UnitPrice.ToString()] =
                                                        _selectedGood.Properties[equivalentID1].Value;
                                                    drs[0][GridColumnsName.UnitID.ToString()] =
                                                        units[j].ObjectValue.GoodID;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A refused stock check leaves the row as it was and makes the
                                // method return false.
                                countOk = false;
                            }
                            if (set & countOk)
                            {
                                drs[0][GridColumnsName.Count.ToString()] = count;
                                drs[0][GridColumnsName.MainCount.ToString()] = count;
                            }
                        }
                    }
                }
                // Row amounts are recalculated on every path that reaches here, including counts
                // of zero or below that changed nothing.
                CalculateRowAmounts(false);
                return countOk;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "AddCount", ex, false);
                return false;
            }
        }
    }
}
