/*
 * Prices the lines of a quick-sale document held in _dtDocDetails and turns them into on-screen
 * totals, printouts and a saved draft. CalculateRowAmounts works out gift units, automatic
 * discount, manual discount, tax and the line total for one good's rows or for every row. It then
 * calls CalculateTotalAmounts, which sums the rows, applies an invoice discount, a fixed cart
 * discount and rounding, feeds the second monitor through GridChanged and writes a copy of the
 * table to user settings. OpenUnSavedDoc reads that copy back to rebuild rows, and ClearControl
 * resets the document. The shared _bRaiseEvents flag gates CalculateTotalAmounts, which does
 * nothing while the flag is false; the flag is lowered around grid rebinding and row insertion.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Arvin;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Discount;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Labeling;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.VFD;
using ValvoTo.UserControls.Global;
using Janus.Windows.EditControls;
using System.Collections.Generic;
using System.Linq;

namespace ValvoTo.UserControls.Sale
{
    public partial class QuickSaleUserControl : ForInheritUserControl
    {
        /// <summary>
        /// Recomputes the derived columns GiftCount, AutoDiscount, ManualDiscountReal, TaxAndToll
        /// and TotalPrice, either for the rows of the current _selectedGood (allRow false) or for
        /// every row (allRow true), and then refreshes the document totals. It reassigns
        /// _selectedGood to each row's good in turn, so after the loop _selectedGood refers to the
        /// last row processed.
        /// </summary>
        private void CalculateRowAmounts(bool allRow)
        {
            int i = 0;
            DataRow[] dataRows = null;
            // Remembers which row is being priced, so the catch block can reset that row.
            int rowIndexInCaseOfError = 0;
            try
            {
                if (_dtDocDetails == null)
                    return;

                if (allRow == false)
                {
                    // With allRow false, _selectedGood must already be set, and only rows whose
                    // GoodID matches it are recalculated.
                    dataRows = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + _selectedGood.GoodID + "'");
                }
                else
                {
                    // An always-true filter, so Select returns every row.
                    dataRows = _dtDocDetails.Select("1 = 1");
                }

                decimal totalPrice;
                decimal itemDiscount;
                decimal allPrices;

                for (i = 0; i < dataRows.Length; i++)
                {
                    rowIndexInCaseOfError = i;

                    _selectedGood = Good.Load((Guid)dataRows[i]["GoodID"]);

                    long baseUnitPrice;
                    // Failed parses leave zero, so an empty or non-numeric UnitPrice or Count
                    // prices the row at zero.
                    long.TryParse(dataRows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out baseUnitPrice);
                    decimal countRow;
                    decimal.TryParse(dataRows[i][GridColumnsName.Count.ToString()].ToString(), out countRow);

                    decimal giftCount = 0;
                    decimal fGiftByCount = 0;
                    if (_selectedGood.InGiftList == true)
                    {
                        // Fills the two values used below: fGiftByCount, the block size, and
                        // giftCount, the free units earned per full block.
                        GoodGiftListClass.GetCountAndList(_selectedGood.GoodID, ref fGiftByCount, ref giftCount);
                    }

                    if (giftCount > 0 && countRow >= fGiftByCount)
                    {
                        gridEX1.RootTable.Columns[GridColumnsName.GiftCount.ToString()].Visible = true;
                        // Example: count 7, fGiftByCount 3 and giftCount 1 give d = 2 full blocks,
                        // so 2 units are free and only 5 are charged. The cast truncates, so a
                        // partial block earns nothing.
                        int d = (int)(countRow / fGiftByCount);
                        totalPrice = (countRow - giftCount * d) * baseUnitPrice;
                        dataRows[i][GridColumnsName.GiftCount.ToString()] = giftCount * d;
                    }
                    else
                    {
                        dataRows[i][GridColumnsName.GiftCount.ToString()] = 0;
                        totalPrice = countRow * baseUnitPrice;
                    }

                    itemDiscount = 0;
                    // DiscountModel holds a single value, so for a non-cart customer at most one
                    // of the three lookups below sets itemDiscount.
                    if (_customerIsCart == false)
                    {
                        if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.CustomerGroup)
                        {
                            Guid goodID = (Guid)dataRows[i][GridColumnsName.GoodID.ToString()];

                            itemDiscount = CalculateCustomerGroupDiscount(goodID);
                        }

                        if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.GoodGroup)
                        {
                            Guid goodGroupID = (Guid)dataRows[i][GridColumnsName.GoodGroupID.ToString()];

                            itemDiscount = CalculateGoodGroupDiscount(goodGroupID);
                        }

                        // Applies only when the good has the discount property with a value;
                        // otherwise itemDiscount stays 0.
                        if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.GoodProperty && _selectedGood.Properties[BaseObjects.GoodDiscountPropertyID] != null && _selectedGood.Properties[BaseObjects.GoodDiscountPropertyID].Value != null)
                        {
                            decimal.TryParse(_selectedGood.Properties[BaseObjects.GoodDiscountPropertyID].Value.ToString(), out itemDiscount);
                        }

                        // For the two group models the value read above is a percentage. For
                        // GoodProperty, PropDiscountModel decides whether it is a percentage or a
                        // per-unit amount.
                        if (SaleSettingsClass.DiscountModel != SaleSettingsClass.DiscountModelEnum.GoodProperty)
                        {
                            // Math.Round on a decimal rounds halves to even. For example, 12,345
                            // at 10% is 1,234.5, which rounds to 1,234.
                            itemDiscount = (long)Math.Round(totalPrice * itemDiscount / 100);
                        }
                        else
                        {
                            if (SaleSettingsClass.PropDiscountModel == SaleSettingsClass.PropDiscountModelEnum.Percent)
                            {
                                itemDiscount = (long)Math.Round(totalPrice * itemDiscount / 100);
                            }

                            if (SaleSettingsClass.PropDiscountModel == SaleSettingsClass.PropDiscountModelEnum.Rial)
                            {
                                // The per-unit amount is multiplied by the full Count, gift units
                                // included; 500 per unit with count 4 gives 2,000.
                                itemDiscount = itemDiscount * countRow;
                            }
                        }
                    }
                    else if (_customerIsCart == true && _cartDiscount > 0 && _cartDiscount <= 100)
                    {
                        itemDiscount = (long)Math.Round(totalPrice * _cartDiscount / 100);
                    }
                    else
                    {
                        itemDiscount = 0;
                    }

                    // The column is shown once any row has an automatic discount, and it is never
                    // hidden here.
                    if (itemDiscount > 0)
                        gridEX1.RootTable.Columns[GridColumnsName.AutoDiscount.ToString()].Visible = true;

                    dataRows[i][GridColumnsName.AutoDiscount.ToString()] = itemDiscount;

                    decimal itemTax = 0;
                    allPrices = totalPrice;

                    decimal itemManualDiscount;
                    string manualDiscountProp = dataRows[i][GridColumnsName.ManualDiscount.ToString()].ToString();
                    // The percent sign is stripped before parsing, so "10%" and "10" both parse to
                    // 10. Whether the sign was present decides how the number is used.
                    decimal.TryParse(manualDiscountProp.Replace("%", ""), out itemManualDiscount);

                    decimal manualDiscountReal = 0;
                    // Example: "10%" on 50,000 gives 5,000, while "3000" is taken as 3,000
                    // directly. A percentage is taken from the price before the automatic
                    // discount.
                    if (manualDiscountProp.IndexOf("%") != -1)
                    {
                        if (allPrices > 0 && itemManualDiscount > 0)
                            manualDiscountReal = (allPrices * itemManualDiscount) / 100;
                    }
                    else
                    {
                        manualDiscountReal = itemManualDiscount;
                    }
                    dataRows[i][GridColumnsName.ManualDiscountReal.ToString()] = manualDiscountReal;



                    if (GlobalSettingsClass.NotCalculateTaxInSale == false)
                    {
                        bool hasTax;
                        bool.TryParse(dataRows[i][GridColumnsName.HaseTax.ToString()].ToString(), out hasTax);
                        bool hasToll;
                        bool.TryParse(dataRows[i][GridColumnsName.HaseToll.ToString()].ToString(), out hasToll);

                        decimal taxRate = 0;
                        // The rate is the sum of the global Tax and Toll rates that apply to this
                        // row; for example, 6 and 3 give 9.
                        if (GlobalSettingsClass.Tax > 0 & hasTax == true)
                        {
                            taxRate += GlobalSettingsClass.Tax;
                        }
                        if (GlobalSettingsClass.Toll > 0 & hasToll == true)
                        {
                            taxRate += GlobalSettingsClass.Toll;
                        }
                        if (taxRate > 0)
                        {
                            // Tax is charged on the price after both discounts. For example,
                            // 50,000 less a 5,000 automatic discount, at 9%, gives 4,050.
                            itemTax = (((allPrices - itemDiscount - manualDiscountReal) * taxRate) / 100);
                            gridEX1.RootTable.Columns[GridColumnsName.TaxAndToll.ToString()].Visible = true;
                        }
                    }
                    dataRows[i][GridColumnsName.TaxAndToll.ToString()] = itemTax;
                    // Continuing the example, TotalPrice = 50,000 + 4,050 − 0 − 5,000 = 49,050.
                    // CalculateTotalAmounts relies on this identity to recover the gross price.
                    dataRows[i][GridColumnsName.TotalPrice.ToString()] = allPrices + itemTax - manualDiscountReal - itemDiscount;
                }

                CalculateTotalAmounts();
            }
            catch (Exception ec)
            {
                // This matches the message text of a decimal overflow. The failing row's Count,
                // MainCount and UnitPrice are set to 1, then every row is recalculated and the
                // grid is rebound.
                if (ec.Message.IndexOf("too large or too small") != -1)
                {
                    if (dataRows != null && dataRows.Length >= rowIndexInCaseOfError)
                    {
                        dataRows[rowIndexInCaseOfError][GridColumnsName.Count.ToString()] = 1;
                        dataRows[rowIndexInCaseOfError][GridColumnsName.MainCount.ToString()] = 1;
                        dataRows[rowIndexInCaseOfError][GridColumnsName.UnitPrice.ToString()] = 1;

                        CalculateRowAmounts(allRow: true);
                        RefetchGrid(-1);
                    }
                }
                // Logged in every case, after any reset.
                LogExceptions.LogThis(_className, "CalculateRowAmounts", ec, true);
            }
        }

        /// <summary>
        /// Sums the row columns into the document totals, then applies the invoice discount, the
        /// fixed cart discount and rounding to the payable amount. It publishes the lines to the
        /// second monitor and saves a draft copy. It returns at once when _bRaiseEvents is false
        /// and lowers the flag for its own run, so nested calls during that run do nothing.
        /// </summary>
        private void CalculateTotalAmounts()
        {
            if (_bRaiseEvents == false)
                return;

            _bRaiseEvents = false;

            try
            {
                // With no document, the totals are zeroed and the New button is clicked. The
                // finally block still runs, so the VFD is updated.
                if (_dtDocDetails == null)
                {
                    _totalDiscount = 0;
                    _totalTax = 0;
                    _totalCount = 0;
                    txtGoodCount.Value = 0;
                    nebTotalPaybleAmount.Value = 0;
                    btnNew.PerformClick();
                    return;
                }

                decimal totalPrice = 0;
                decimal discount = 0;
                decimal autoDiscount = 0;
                decimal totaltax = 0;
                decimal taxAndToll = 0;
                decimal finalAmount = 0;

                // One row is added to this table per line below when the second monitor is active.
                DataTable dtSecondMonitor = SaleSettingsClass.GetSecoundMonitorDT();
                for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                {
                    decimal countRow;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(), out countRow);
                    // finalAmount is the total quantity, not money; it is shown in txtGoodCount.
                    finalAmount += countRow;

                    decimal rowPrice;
                    decimal rowPriceDiscount = 0;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()].ToString(), out rowPrice);
                    totalPrice += rowPrice;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.ManualDiscountReal.ToString()].ToString(), out rowPrice);
                    discount = discount + rowPrice;
                    // rowPriceDiscount holds this row's manual plus automatic discount, which is
                    // shown per line on the second monitor.
                    rowPriceDiscount = rowPriceDiscount + rowPrice;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.AutoDiscount.ToString()].ToString(), out rowPrice);
                    autoDiscount = autoDiscount + rowPrice;
                    rowPriceDiscount = rowPriceDiscount + rowPrice;

                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TaxAndToll.ToString()].ToString(), out rowPrice);
                    taxAndToll = taxAndToll + rowPrice;

                    if (SaleSettingsClass.ActiveSecondMonitor == true)
                    {
                        DataRow drSM = dtSecondMonitor.NewRow();
                        drSM["GoodName"] = _dtDocDetails.Rows[i][GridColumnsName.GoodName.ToString()].ToString();

                        drSM["Count"] = _dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString();
                        decimal thePrice;
                        decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out thePrice);
                        // The "#,#" format groups thousands and yields an empty string for zero.
                        drSM["Price"] = string.Format("{0:#,#}", thePrice);
                        drSM["Discount"] = string.Format("{0:#,#}", rowPriceDiscount);
                        decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()].ToString(), out thePrice);
                        drSM["TotalPrice"] = string.Format("{0:#,#}", thePrice);
                        // When a sale-price property is configured, that property's value for the
                        // good is shown in an extra column.
                        if (SaleSettingsClass.SecondMonitorSalePrice != Guid.Empty)
                        {
                            Guid goodID;
                            Guid.TryParse(_dtDocDetails.Rows[i][GridColumnsName.GoodID.ToString()].ToString(), out goodID);
                            decimal.TryParse(Good.GetPropValue(goodID, SaleSettingsClass.SecondMonitorSalePrice), out thePrice);
                            drSM["SaleProp"] = string.Format("{0:#,#}", thePrice);

                        }
                        dtSecondMonitor.Rows.Add(drSM);

                    }

                }
                txtGoodCount.Value = finalAmount;

                // Each row's TotalPrice is gross + tax − manual − auto. Adding both discounts back
                // and subtracting tax therefore yields the gross price before discounts, e.g.
                // 49,050 + 0 + 5,000 − 4,050 = 50,000.
                long totalPriceMinusAutoDiscount = (long)(totalPrice + discount + autoDiscount - taxAndToll);

                _totalDiscount = (long)(discount + autoDiscount);
                long invoiceAmount = 0;
                if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.SaleInvoice || SaleSettingsClass.InvoiceDiscountIsSetForAllCustomer())
                {
                    int theInvoiceDiscount = CalculateSaleInvoiceDiscount();
                    if (theInvoiceDiscount != 0)
                    {
                        // The percentage is applied to the gross sum using integer division, so
                        // 99,999 at 5% gives 4,999.
                        invoiceAmount = (totalPriceMinusAutoDiscount * theInvoiceDiscount) / 100;
                        _totalDiscount += invoiceAmount;
                    }
                }

                _totalTax = (long)(taxAndToll);

                // The payable amount starts from the summed line totals, which already include tax
                // and row discounts, less the invoice discount.
                nebTotalPaybleAmount.Value = (totalPrice) - (decimal)invoiceAmount;


                //اگر تخفیف به عدد تبدیل شده بود
                if (_cartDiscount > 100)
                {
                    // A _cartDiscount above 100 is a fixed amount taken off the whole document,
                    // and the payable amount never goes below zero.
                    if (nebTotalPaybleAmount.Value >= _cartDiscount)
                    {
                        nebTotalPaybleAmount.Value = nebTotalPaybleAmount.Value - _cartDiscount;
                    }
                    else
                    {
                        nebTotalPaybleAmount.Value = 0;
                    }
                }

                decimal numToShort = 0;
                // numToShort is the remainder past the rounding step; for example, 12,600 with
                // Round 1,000 gives 600.
                if (nebTotalPaybleAmount.Value != 0 && SaleSettingsClass.Round != 0)
                    numToShort = nebTotalPaybleAmount.Value % SaleSettingsClass.Round;

                if (SaleSettingsClass.RoundType != RoundTypeEnum.None && SaleSettingsClass.Round != 0 && numToShort != 0)
                {
                    if (SaleSettingsClass.RoundType == RoundTypeEnum.Auto)
                    {
                        // Auto rounds up from half a step. For example, 12,600 becomes 13,000 with
                        // _decrease 400, and 12,300 becomes 12,000 with _decrease −300. _decrease
                        // is positive when the amount was raised.
                        if (numToShort >= SaleSettingsClass.Round / 2)
                        {
                            nebTotalPaybleAmount.Value = nebTotalPaybleAmount.Value + SaleSettingsClass.Round - numToShort;
                            _decrease = (long)(SaleSettingsClass.Round - numToShort);
                        }
                        else
                        {
                            nebTotalPaybleAmount.Value = nebTotalPaybleAmount.Value - numToShort;
                            _decrease = (long)-(numToShort);
                        }
                    }
                    else if (SaleSettingsClass.RoundType == RoundTypeEnum.Up)
                    {
                        // Up always raises the amount to the next multiple of Round.
                        nebTotalPaybleAmount.Value = nebTotalPaybleAmount.Value + SaleSettingsClass.Round - numToShort;
                        _decrease = (long)(SaleSettingsClass.Round - numToShort);
                    }
                    else if (SaleSettingsClass.RoundType == RoundTypeEnum.Down)
                    {
                        nebTotalPaybleAmount.Value = nebTotalPaybleAmount.Value - numToShort;
                        _decrease = (long)-(numToShort);
                    }
                }
                else
                {
                    // When no rounding is configured or the amount is already a multiple, no
                    // adjustment is recorded.
                    _decrease = 0;
                }

                // Subscribers receive the second monitor rows and the formatted payable text.
                OnGridChanged(dtSecondMonitor, nebTotalPaybleAmount.RealText);

                // Failures while saving the draft are swallowed, so the totals still complete.
                try
                {
                    if (Properties.Settings.Default.DSSaveSaleAndBuyTemporary == null)
                        Properties.Settings.Default.DSSaveSaleAndBuyTemporary = new DataSet();



                    if (Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables["Sale"] != null)
                        Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Remove("Sale");


                    // This also renames the live table. A copy is then stored under "Sale",
                    // replacing any earlier draft, and OpenUnSavedDoc reads that table back.
                    _dtDocDetails.TableName = "Sale";
                    Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Add(_dtDocDetails.Copy());
                    Properties.Settings.Default.Save();
                }
                catch
                {

                }
            }
            catch (Exception ec)
            {
                LogExceptions.LogThis(_className, "CalculateTotalAmounts", ec, true);
            }
            finally
            {
                // Restored even after an exception, so later calls are not blocked.
                _bRaiseEvents = true;
                if (VFDClass.IsActive == true)
                    ShowOnVFD();

            }
        }

        /// <summary>
        /// Raises GridChanged only when it has subscribers.
        /// </summary>
        private void OnGridChanged(DataTable dtSecondMonitor, string totalPrice)
        {
            if (GridChanged != null)
                GridChanged(dtSecondMonitor, totalPrice);
        }
        #region procedure RefetchGrid(int index)

        /// <summary>
        /// Rebinds the grid to _dtDocDetails and autosizes the columns with _bRaiseEvents lowered,
        /// then selects a row. An index of -1 leaves the selection alone, 0 moves to the last row,
        /// and any other value moves to that index. GoodCode is then fixed at 100 wide, overriding
        /// the autosize.
        /// </summary>
        private void RefetchGrid(int index)
        {
            _bRaiseEvents = false;
            gridEX1.DataSource = null;
            gridEX1.DataSource = _dtDocDetails;
            gridEX1.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.None;
            gridEX1.AutoSizeColumns();
            _bRaiseEvents = true;

            if (index != -1 && gridEX1.RowCount > 0)
            {
                if (index != 0)
                    gridEX1.MoveToRowIndex(index);
                else
                    gridEX1.MoveLast();
            }

            if (gridEX1.RootTable != null)
            {
                if (gridEX1.RootTable.Columns[GridColumnsName.GoodCode.ToString()] != null)
                {
                    gridEX1.RootTable.Columns[GridColumnsName.GoodCode.ToString()].Width = 100;
                }
            }
        }
        #endregion

        #region function CalculateCustomerGroupDiscount(Guid goodID)

        /// <summary>
        /// Returns the customer's combined percentage for the good by adding the three discounts
        /// from the customer-group table and capping the sum at 100, e.g. 40 + 50 + 30 gives 100.
        /// Returns 0 when the model is not CustomerGroup or goodID is empty.
        /// </summary>
        private int CalculateCustomerGroupDiscount(Guid goodID)
        {

            if (SaleSettingsClass.DiscountModel != SaleSettingsClass.DiscountModelEnum.CustomerGroup)
                return 0;

            if (goodID == Guid.Empty)
                return 0;

            int discountOfService = 0;
            int discountOfCash = 0;
            int discountOfCheck = 0;

            DiscountTableOfCustomerGroupClass.GetDiscount(_customerID, goodID, ref discountOfService, ref discountOfCash,
                ref discountOfCheck);

            int sumDiscount = discountOfService + discountOfCash + discountOfCheck;

            if (sumDiscount > 100)
                sumDiscount = 100;

            if (discountOfService == 0 && discountOfCash == 0 && discountOfCheck == 0)
                return 0;

            return sumDiscount;

        }
        #endregion

        #region function CalculateGoodGroupDiscount(Guid goodGroupID)
        /// <summary>
        /// Adds up the Discount of every entry in the all-customer-group table whose GoodGroup
        /// equals goodGroupID, so two entries of 5 and 10 give 15. Unparsable values count as 0 and
        /// the sum is not capped. Returns 0 for another model or an empty ID.
        /// </summary>
        private decimal CalculateGoodGroupDiscount(Guid goodGroupID)
        {
            if (SaleSettingsClass.DiscountModel != SaleSettingsClass.DiscountModelEnum.GoodGroup)
                return 0;

            if (goodGroupID == Guid.Empty)
                return 0;

            decimal allDiscount = 0;

            DataTable dtDiscountOfGroupGood = DiscountOfGoodGroupClass.GetDiscountOfCSGroup(BaseObjects.AllCustomerGroup);

            if (dtDiscountOfGroupGood.Rows.Count > 0)
            {
                //اضافه کردن درصد تخفیف گروه های کالایی که زیر شاخه حاوی کالای فعلی هستند
                for (int i = 0; i < dtDiscountOfGroupGood.Rows.Count; i++)
                {

                    // A direct cast, so the field must hold a Guid.
                    if (((Guid)dtDiscountOfGroupGood.Rows[i][DiscountOfGoodGroupClass.Fields.GoodGroup.ToString()]) == goodGroupID)
                    {
                        decimal discount;
                        decimal.TryParse(dtDiscountOfGroupGood.Rows[i][DiscountOfGoodGroupClass.Fields.Discount.ToString()].ToString(), out discount);
                        allDiscount = allDiscount + discount;
                    }
                }
            }


            return allDiscount;
        }

        #endregion


        #region procedure ClearControl()

        /// <summary>
        /// Resets the document by disposing and dropping the details table and zeroing counters,
        /// totals, rounding and inputs. It also hides the gift column, sends an empty line list to
        /// the second monitor when that monitor is active, and calls OnProcess(0). Afterwards
        /// _dtDocDetails is null, so CalculateTotalAmounts takes its empty-document path.
        /// </summary>
        private void ClearControl()
        {
            _negativCount = false;
            _totalCount = 0;

            _selectedGood = null;

            if (_dtDocDetails != null)
                _dtDocDetails.Dispose();

            _dtDocDetails = null;

            txtGoodCount.Value = 0;
            _totalDiscount = 0;
            _totalTax = 0;
            nebTotalPaybleAmount.Value = 0;
            _decrease = 0;
            goodTextBox.Text = string.Empty;

            gridEX1.RootTable.Columns[GridColumnsName.GiftCount.ToString()].Visible = false;

            if (SaleSettingsClass.ActiveSecondMonitor == true)
            {
                OnGridChanged(SaleSettingsClass.GetSecoundMonitorDT(), string.Empty);
            }

            OnProcess(0);

        }

        #endregion

        #region function OpenUnSavedDoc()

        /// <summary>
        /// Rebuilds rows from the draft table saved by CalculateTotalAmounts, and does so only in
        /// the first tab. _dtDocDetails must already exist, since new rows are created from it.
        /// Each good is reloaded, so name, code, group, unit and tax and toll flags come from
        /// current data. Price, count, gift count, serial, manual discount, description and exit
        /// detail come from the draft.
        /// </summary>
        private void OpenUnSavedDoc()
        {
            try
            {

                if (IsTheFirstTab == false ||
                    Properties.Settings.Default.DSSaveSaleAndBuyTemporary == null ||
                    Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Count == 0 ||
                    Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables["Sale"] == null)
                {
                    return;
                }

                DataTable dt = Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables["Sale"];
                if (dt != null && dt.Rows.Count > 0)
                {
                    long allLastDiscount = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dataRow = _dtDocDetails.NewRow();
                        dataRow[GridColumnsName.Row.ToString()] = _dtDocDetails.Rows.Count + 1;

                        // Rows whose GoodID is not a Guid, or whose good does not load, are
                        // skipped.
                        if (dt.Rows[i][GridColumnsName.GoodID.ToString()] is Guid)
                        {
                            Guid guid = (Guid)dt.Rows[i][GridColumnsName.GoodID.ToString()];
                            dataRow[GridColumnsName.GoodID.ToString()] = (Guid)dt.Rows[i][GridColumnsName.GoodID.ToString()];
                            Good good = Good.Load(guid);
                            if (good != null)
                            {
                                _selectedGood = good;

                                // A good whose group is in stock-taking produces a warning and is
                                // not restored.
                                if (_stokTakingGroupsList != null && _stokTakingGroupsList.Count > 0 &&
                                    _stokTakingGroupsList.Contains(_selectedGood.GroupID))
                                {
                                    MyMessageBoxNamespace.MyMessageBox.Show("گروه کالای (" + _selectedGood.GoodName + ") در حال انبار گردانی میباشد و امکان فروش آن وجود ندارد", "انبار گردانی", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                                    continue;
                                }

                                dataRow[GridColumnsName.GoodCode.ToString()] = _selectedGood.Properties[BaseObjects.GoodCodePropertyID].Value;
                                dataRow[GridColumnsName.GoodID.ToString()] = _selectedGood.GoodID;
                                dataRow[GridColumnsName.GoodGroupID.ToString()] = _selectedGood.GroupID;

                                dataRow[GridColumnsName.Row.ToString()] = _dtDocDetails.Rows.Count + 1;
                                dataRow[GridColumnsName.GoodName.ToString()] = _selectedGood.GoodName;
                                dataRow["GoodSerial"] = dt.Rows[i]["GoodSerial"];
                                dataRow["UnitPrice"] = dt.Rows[i]["UnitPrice"];
                                dataRow["BaseUnitPrice"] = dt.Rows[i]["UnitPrice"];
                                dataRow["Count"] = dt.Rows[i]["Count"];
                                dataRow[GridColumnsName.MainCount.ToString()] = dt.Rows[i]["Count"];
                                dataRow["GiftCount"] = dt.Rows[i]["GiftCount"];

                                Property unitProperty = _selectedGood.Properties[BaseObjects.GoodMainUnitPropertyID];

                                if (unitProperty != null && unitProperty.ObjectValue != null)
                                {
                                    dataRow[GridColumnsName.Unit.ToString()] = unitProperty.ObjectValue.GoodName;
                                }

                                long discount;
                                // Parsed as a long, so text that does not parse becomes 0. Both
                                // the entry and its real value receive the same amount.
                                long.TryParse(dt.Rows[i]["ManualDiscount"].ToString(), out discount);
                                dataRow[GridColumnsName.ManualDiscount.ToString()] = discount;
                                dataRow[GridColumnsName.ManualDiscountReal.ToString()] = discount;
                                if (discount > 0 && gridEX1.RootTable != null)
                                    gridEX1.RootTable.Columns[GridColumnsName.ManualDiscount.ToString()].Visible = true;

                                long autoDiscount;
                                long.TryParse(dt.Rows[i]["AutoDiscount"].ToString(), out autoDiscount);
                                dataRow[GridColumnsName.AutoDiscount.ToString()] = autoDiscount;
                                allLastDiscount = allLastDiscount + discount + autoDiscount;
                                // Cleared because CalculateRowAmounts recomputes AutoDiscount for
                                // every row afterwards.
                                dataRow[GridColumnsName.AutoDiscount.ToString()] = 0;

                                dataRow["HaseTax"] = false;
                                Property taxProperty = _selectedGood.Properties[BaseObjects.GoodTaxPropertyID];
                                if (taxProperty != null && taxProperty.Value != null)
                                {
                                    bool hasTax;
                                    bool.TryParse(_selectedGood.Properties[BaseObjects.GoodTaxPropertyID].Value.ToString(), out hasTax);
                                    dataRow[GridColumnsName.HaseTax.ToString()] = hasTax;

                                }
                                dataRow["HaseToll"] = false;
                                Property tollProperty = _selectedGood.Properties[BaseObjects.GoodTollPropertyID];
                                if (tollProperty != null && tollProperty.Value != null)
                                {
                                    bool hasToll;
                                    bool.TryParse(_selectedGood.Properties[BaseObjects.GoodTollPropertyID].Value.ToString(), out hasToll);
                                    dataRow["HaseToll"] = hasToll;

                                }

                                // The store is taken from the current cash register, not from the
                                // draft.
                                dataRow["StoreID"] = CashClass.GetStoreOfCurrentCash();
                                dataRow["RowDescription"] = dt.Rows[i]["RowDescription"];

                                dataRow[GridColumnsName.StoreExitDetailID.ToString()] = dt.Rows[i][SaleDetailDocClass.Fields.StoreExitDetailID.ToString()];

                                // Any error while reading the show-price property leaves ShowPrice
                                // unset.
                                try
                                {
                                    if (_showPriceID != Guid.Empty)
                                    {
                                        long theShowPrice = 0;
                                        long.TryParse(_selectedGood.Properties[_showPriceID].Value.ToString(), out theShowPrice);
                                        dataRow[GridColumnsName.ShowPrice.ToString()] = theShowPrice;
                                    }
                                }
                                catch
                                {
                                }

                                dataRow[GridColumnsName.TempID.ToString()] = Guid.NewGuid();
                                // With _bRaiseEvents lowered, CalculateTotalAmounts returns at
                                // once if it is triggered during the add.
                                _bRaiseEvents = false;
                                _dtDocDetails.Rows.Add(dataRow);
                                _bRaiseEvents = true;
                            }
                        }
                    }

                    // Rebinds first, then prices all rows and refreshes the totals, then loads the
                    // last restored good.
                    RefetchGrid(-1);
                    CalculateRowAmounts(true);
                    LoadGood(_selectedGood, false);
                    btnSaveWitoutPrint.Enabled = _allowSaveWithoutPrint;
                }
                

            }
            catch (Exception ec)
            {
                LogExceptions.LogThis("Sale", "OpenUnSavedDoc", ec, true);
            }
        }





        #endregion

        #region event OnSale

        /// <summary>
        /// Raises Sale only when it has subscribers.
        /// </summary>
        public void OnSale()
        {
            if (Sale != null)
                Sale();
        }

        #endregion

        #region procedure DoPrint()

        /// <summary>
        /// Prints the invoice through SaleInvoicePrintClass from _saleInvoicePrintFields; errors
        /// are logged, not rethrown.
        /// </summary>
        private void DoPrint()
        {
            try
            {

                SaleInvoicePrintClass spcs = new SaleInvoicePrintClass();
                spcs.SalesPrint(_saleInvoicePrintFields, false, false);
            }
            catch (Exception ec)
            {
                LogExceptions.LogThis("QuickSaleUserControl", "DoPrint", ec, true);
            }
        }

        /// <summary>
        /// For each lateral printer, selects the document lines whose good group is allowed for
        /// that printer and prints them with the invoice number, customer name, server time and
        /// description. A printer with no allowed groups or no matching lines prints nothing, and
        /// nothing prints when fewer than two tables come back.
        /// </summary>
        private void DoLateralPrint()
        {
            try
            {
                if (_dtDocDetailsForLateralAndLabelPrint != null && _dtDocDetailsForLateralAndLabelPrint.Rows.Count > 0)
                {
                    DataSet ds = LateralPrintersClass.GetAllPrintersWithDetails();
                    DataTable dtPrinters = null;
                    DataTable dtDetails = null;
                    if (ds.Tables.Count > 1)
                    {
                        dtPrinters = ds.Tables[0];
                        dtDetails = ds.Tables[1];
                    }

                    if (dtPrinters == null || dtPrinters.Rows.Count == 0 || dtDetails == null || dtDetails.Rows.Count == 0)
                        return;

                    for (int i = 0; i < dtPrinters.Rows.Count; i++)
                    {
                        DataRow[] allowRows = dtDetails.Select(LateralPrintersClass.Fields.ID + " = '" + dtPrinters.Rows[i]["ID"]?.ToString() + "'");

                        if (allowRows.Length > 0)
                        {
                            string filter = string.Empty;

                            for (int j = 0; j < allowRows.Length; j++)
                            {
                                // Builds a filter such as " GoodGroupID = 'a' OR GoodGroupID = 'b'
                                // OR", whose trailing " OR" (three characters) is then removed.
                                filter = filter + " GoodGroupID = '" + allowRows[j]["GroupID"]?.ToString() + "' OR";
                            }

                            if (filter.EndsWith("OR"))
                                filter = filter.Substring(0, filter.Length - 3);

                            DataRow[] rows = _dtDocDetailsForLateralAndLabelPrint.Select(filter);

                            if (rows.Length > 0)
                            {
                                var dataToPrint = new DataTable();
                                dataToPrint.Columns.Add("GoodName");
                                dataToPrint.Columns.Add("Count");
                                dataToPrint.Columns.Add("Price");
                             
                                for (int j = 0; j < rows.Length; j++)
                                {
                                    var dr = dataToPrint.NewRow();

                                    dr["GoodName"] = rows[j][GridColumnsName.GoodName.ToString()];
                                    // Dropping ".000" makes a count stored as "2.000" print as
                                    // "2".
                                    dr["Count"] = rows[j][GridColumnsName.Count.ToString()].ToString().Replace(".000", "");
                                    dr["Price"] = rows[j][GridColumnsName.UnitPrice.ToString()].ToString();
                                    dataToPrint.Rows.Add(dr);

                                }
                                var title = dtPrinters.Rows[i][LateralPrintersClass.Fields.Title.ToString()].ToString();
                                var printName = dtPrinters.Rows[i][LateralPrintersClass.Fields.PrintName.ToString()].ToString();
                                // Unparsable flags count as false.
                                bool pd; bool.TryParse(dtPrinters.Rows[i][LateralPrintersClass.Fields.PrintDescription.ToString()].ToString(), out pd);
                                bool pc; bool.TryParse(dtPrinters.Rows[i][LateralPrintersClass.Fields.Count.ToString()].ToString(), out pc);
                                LateralPrintersClass.Print(dataToPrint, title, _savedInvoiceNumber.ToString(), _customerNameForLateralPrint, printName, ValvoToUtilityClass.GetServerDateTime(), pd, pc, _lateralPrinterDescription);
                            }
                        }
                    }
                }
            }
            catch (Exception ec)
            {
                LogExceptions.LogThis("QuickSaleUserControl", "DoLateralPrint", ec, true);
            }
        }


        #endregion
        /// <summary>
        /// Prints labels for each line whose GoodID parses as a Guid, creating a new
        /// PrintLabelClass per row. The count is truncated, so 2.7 prints 2 labels.
        /// _dtDocDetailsForLateralAndLabelPrint must not be null.
        /// </summary>
        private void DoLabelPrint()
        {
            for (int i = 0; i < _dtDocDetailsForLateralAndLabelPrint.Rows.Count; i++)
            {
                PrintLabelClass printLabel = new PrintLabelClass();
                Guid goodID;
                if (Guid.TryParse(_dtDocDetailsForLateralAndLabelPrint.Rows[i][GridColumnsName.GoodID.ToString()].ToString(), out goodID) == true)
                {
                    decimal greadCount;
                    decimal.TryParse(_dtDocDetailsForLateralAndLabelPrint.Rows[i][GridColumnsName.Count.ToString()].ToString(), out greadCount);

                    int count = (int)greadCount;

                    Good theGoodForSale = Good.Load(goodID);
                    printLabel.PrintLabel(theGoodForSale, CreateGraphics(), false, true, count, string.Empty, _savedDocNumber.ToString());
                }
            }
        }
    }
}
