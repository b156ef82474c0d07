/*
 * Keeps the line items of a sale invoice in step with the user's edits. It deletes lines, changes
 * a line's quantity, works out each line's gift, discount, tax and total, and sends the current
 * unit price and payable total to VFDClass. The lines live in the _dtDocDetails DataTable shown in
 * gridEX1, and the edited line is found by matching its TempID cell to gridEX1.CurrentRow.
 * AddCount ends in CalculateRowAmounts, which ends in CalculateTotalAmounts, and DeleteRow calls
 * CalculateTotalAmounts directly. _selectedGood and _bRaiseEvents are shared with the rest of the
 * class, and CalculateRowAmounts overwrites _selectedGood with the good of each row it processes.
 */
#region Using
using System;
using System.Data;
using System.Windows.Forms;

using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Global;
using Janus.Windows.GridEX;

using ValvoTo.Classes.Goods;
using ValvoTo.Classes.VFD;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;
using RV2;
#endregion

// ReSharper disable once CheckNamespace
namespace ValvoTo.UserControls.Sale
{

    public partial class SaleUserControl : ForInheritUserControl
    {

        /// <summary>
        /// Builds two text lines and hands them to VFDClass.ShowText. The first shows the selected
        /// good's price when VFDClass.ShowUnitPrice is set, and the second shows the payable total
        /// when VFDClass.ShowPayble is set.
        /// </summary>
        private void ShowOnVFD()
        {
            // Stays 0 when no good is selected or the price property is missing or does not parse
            // as a long.
            long goodPrice = 0;
            if (_selectedGood != null)
            {
                // The price chosen in cmbSalePrices wins, because its SelectedValue is the Guid
                // key of one of the good's price properties. With nothing chosen there, the good's
                // unit price property is used instead.
                if (cmbSalePrices.SelectedValue != null)
                    long.TryParse(_selectedGood.Properties[(Guid) cmbSalePrices.SelectedValue]?.Value?.ToString(),
                        out goodPrice);
                else if (_selectedGood.Properties[BaseObjects.GoodUnitPricePropertyID] != null &&
                         _selectedGood.Properties[BaseObjects.GoodUnitPricePropertyID].Value != null)
                    long.TryParse(_selectedGood.Properties[BaseObjects.GoodUnitPricePropertyID].Value.ToString(),
                        out goodPrice);
            }

            string line2 = String.Empty;
            if (VFDClass.ShowUnitPrice)
            {
                // The "#,#" format turns 0 into an empty string, so the next line puts "0" back. A
                // non-zero value gets group separators, for example 1250000 becomes "1,250,000".
                line2 = string.Format("{0:#,#}", goodPrice);
                if (line2 == string.Empty) line2 = "0";
                // The amount is padded on the right to at least 10 characters and never cut short.
                // The suffix follows SaleSettingsClass.PriceType: " T" for Toman, otherwise "
                // Rls".
                if (ValvoTo.Classes.Sale.SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                    line2 = "Price:" + line2.PadRight(10, ' ') + " T";
                else
                    line2 = "Price:" + line2.PadRight(10, ' ') + " Rls";
            }
            // Starts as the fixed VFDClass.SaleLine2 text and is replaced only when the payable
            // total is to be shown.
            string line3 = VFDClass.SaleLine2;

            if (VFDClass.ShowPayble)
            {
                // Uses the value of nebTotalPaybleAmount, so the total is only as current as the
                // last CalculateTotalAmounts call.
                line3 = string.Format("{0:#,#}", nebTotalPaybleAmount.Value);
                if (line3 == String.Empty) line3 = "0";
                if (ValvoTo.Classes.Sale.SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                    line3 = "Total:" + line3.PadRight(10, ' ') + " T";
                else
                    line3 = "Total:" + line3.PadRight(10, ' ') + " Rls";
            }

            // When ShowUnitPrice is off, line2 is sent as an empty string.
            VFDClass.ShowText(line2, line3, true);
        }

        /// <summary>
        /// Removes one invoice line, either the grid's current line (row == -1) or the line at a
        /// 1-based row number. It then renumbers the Row column, recalculates the totals, reloads
        /// the last line's good and sets the save buttons.
        /// </summary>
        private void DeleteRow(int row, bool askQuestion)
        {
            try
            {

                bool confirm = true;

                // When askQuestion is false, both the confirmation and the password steps are
                // skipped.
                if (askQuestion && MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("کالا"), "حذف",
                        MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.No)


                {
                    confirm = false;
                }
                // The customer admin user is never asked for a password. For other users, when
                // CheckPermission returns true, the admin password dialog must close with OK or
                // the delete is cancelled.
                if (askQuestion && confirm == true && ValvoToUtilityClass.CurrentUserID != BaseObjects.CustomerAdminUserID)
                {
                    if (CheckUserPermission.CheckPermission(ClassesNameEnum.DeleteGoodFromSaleInvoice,
                            UserAllowsEnum.AllowUpdate, "حذف کالا", false))
                    {
                        var getAdminPassForm = new ValvoTo.Forms.Global.GetAdminPassForm(
                            ValvoTo.Forms.Global.GetAdminPassForm.PasswordType.CustomerAdminUser);
                        if (getAdminPassForm.ShowDialog() != DialogResult.OK)
                            confirm = false;
                        getAdminPassForm.Dispose();
                    }
                }

                if (confirm)
                {
                    if (_dtDocDetails == null)
                        return;

                    // row == -1 deletes the line under the grid cursor, found by its TempID. It
                    // does so only while _selectedGood is set.
                    if (row == -1)
                    {
                        if (_selectedGood != null)
                        {
                            DataRow[] rows =
                                _dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" +
                                                     gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value?.ToString()
                                                     + "'");
                            if (rows.Length > 0)
                            {
                                // _bRaiseEvents is kept false while rows are removed and
                                // renumbered, and set back to true only after the renumbering
                                // loop.
                                _bRaiseEvents = false;
                             
                                _dtDocDetails.Rows.Remove(rows[0]);

                                if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0)
                                {
                                    // Rewrites the Row column as 1..n so the numbers have no gaps
                                    // once a line is gone.
                                    for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                                    {
                                        _dtDocDetails.Rows[i][GridColumnsName.Row.ToString()] = (i + 1);
                                    }

                                }

                                _bRaiseEvents = true;
                            }
                        }
                    }
                    else
                    {
                        _bRaiseEvents = false;
                        // The caller passes a 1-based row number, so row 3 removes index 2. An
                        // out-of-range value removes nothing, but the renumbering below still
                        // runs.
                        row--;
                        if ((row < _dtDocDetails.Rows.Count) && (row > -1))
                            _dtDocDetails.Rows.RemoveAt(row);

                        for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                        {
                            _dtDocDetails.Rows[i][GridColumnsName.Row.ToString()] = (i + 1);
                        }

                        _bRaiseEvents = true;
                    }

                    // Once the last line is gone, the good details shown on the form are cleared.
                    if (_dtDocDetails == null || _dtDocDetails.Rows.Count == 0)
                    {
                        ClearGoodInfo();
                    }

                    CalculateTotalAmounts();

                    // Moves to the last grid line and loads its good with LoadGood(…, false), so
                    // the good panel follows the line that now has the cursor.
                    gridEX1.MoveLast();

                    if (gridEX1.CurrentRow != null)
                    {
                        if (gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()] != null)
                        {
                            if (gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value is Guid)
                            {
                                Good selectedGood =
                                    Good.Load((Guid) gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value);
                                LoadGood(selectedGood, false);
                            }
                        }
                    }

                    // With no lines left, no good stays selected, so later calls see a null
                    // _selectedGood.
                    if (_dtDocDetails.Rows.Count == 0)
                        _selectedGood = null;
                }

                // Runs whether or not the delete was confirmed, so a cancelled delete still
                // refocuses the good box and refreshes the buttons. The early return when
                // _dtDocDetails is null skips this step.
                goodTextBox.Focus();

                // Save-and-print is enabled whenever lines exist. Plain save also depends on
                // _allowSaveWithoutPrint.
                if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0)
                {
                    toolbar1.SaveAndPrintButtonEnabled = true;
                    toolbar1.SaveButtonEnabled = _allowSaveWithoutPrint;
                }
                else
                {
                    toolbar1.SaveButtonEnabled = false;
                    toolbar1.SaveAndPrintButtonEnabled = false;
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged with the class name and method name rather than raised
                // to the caller.
                LogExceptions.LogThis(_className, "DeleteRow", ex, true);
            }
        }

        /// <summary>
        /// Changes the quantity of the grid's current line, re-prices it, and returns false when
        /// CheckCount refuses the new quantity or an exception occurs. A quantity that ends at 0 or
        /// below leaves the line as it was and still returns true.
        /// </summary>
        private bool AddCount(double count, bool add, bool acceptDecimal)
        {
            try
            {
                bool result = true;
                // An invoice with no lines counts as a success and triggers no recalculation.
                if (_dtDocDetails == null || _dtDocDetails.Rows.Count == 0)
                    return result;
                // With no good selected, the good of the last line in the table is loaded,
                // provided its GoodID cell holds a Guid.
                if (_selectedGood == null)
                {
                    object objGoodID = _dtDocDetails.Rows[_dtDocDetails.Rows.Count - 1][GridColumnsName.GoodID.ToString()];
                    if (objGoodID is Guid)
                        _selectedGood = Good.Load((Guid) objGoodID);
                }

                if (_selectedGood != null)
                {
                    // The line to change is the one under gridEX1.CurrentRow, matched on TempID,
                    // not the last line used above.
                    DataRow[] rows =
                        _dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" +
                                             gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value?.ToString() + "'");

                    if (rows.Length > 0)
                    {
                        // When decimals are not accepted and the line's Unit text ends with a
                        // space, the quantity is cut to a whole number toward zero, so 2.7 becomes
                        // 2.
                        if (!acceptDecimal)
                        {
                            if (rows[0][GridColumnsName.Unit.ToString()].ToString().EndsWith(" "))
                                count = (int) count;
                        }

                        bool calculateWithMainUnit = true;
                        // With add false, count is an absolute quantity except for two codes: 0
                        // means one more and -1 means one less. From a current quantity of 3, 0
                        // gives 4, -1 gives 2 and 7 gives 7.
                        if (!add)
                        {
                            if (count == 0)
                            {
                                double dbCount;
                                double.TryParse(rows[0][GridColumnsName.Count.ToString()].ToString(), out dbCount);
                                count = dbCount + 1;
                            }

                            if (count == -1)
                            {
                                double dbCount;
                                double.TryParse(rows[0][GridColumnsName.Count.ToString()].ToString(), out dbCount);
                                count = dbCount - 1;
                            }
                        }
                        else
                        {
                            // With add true, count is added to the current quantity, so 3 plus 2
                            // gives 5. A current value that does not parse counts as 0.
                            double dbCount;
                            double.TryParse(rows[0][GridColumnsName.Count.ToString()].ToString(), out dbCount);
                            count = dbCount + count;
                        }

                        // Only a positive result is written back, so lowering a quantity from 1
                        // with -1 changes nothing.
                        if (count > 0)
                        {
                            // CheckCount decides whether the quantity is allowed, given the
                            // _negativCount and _totalCount flags. A refusal makes the method
                            // return false and skips the count update below.
                            if (CheckCount(count, _negativCount, _totalCount, _selectedGood))
                            {
                                // This branch runs when the line is priced in a unit other than
                                // the good's main unit. The count stays in that unit, and
                                // MainCount is converted to the main unit.
                                if (rows[0][GridColumnsName.UnitID.ToString()] is Guid &&
                                    _selectedGood.MainUnit != null && _selectedGood.MainUnit.ObjectValue != null &&
                                    ((Guid) rows[0][GridColumnsName.UnitID.ToString()]) !=
                                    _selectedGood.MainUnit.ObjectValue.GoodID)
                                {
                                    Guid goodUnitID = (Guid) rows[0][GridColumnsName.UnitID.ToString()];

                                    foreach (Property p in _selectedGood.Units)
                                    {
                                        Guid id;
                                        if (p.Value != null && Guid.TryParse(p.Value.ToString(), out id))
                                        {
                                            if (id == goodUnitID)
                                            {
                                                calculateWithMainUnit = false;

                                                double factor = 0;
                                                Guid unitID = Guid.Empty;
                                                // GetEquivalent gives the factor of this unit. A
                                                // factor of 12 and a count of 2 store MainCount 24
                                                // and Count 2.
                                                _selectedGood.GetEquivalent(p.PropertyID, ref factor, ref unitID);

                                                rows[0][GridColumnsName.MainCount.ToString()] = count * factor;


                                                rows[0][GridColumnsName.Count.ToString()] = count;

                                                // A price-list price replaces UnitPrice and
                                                // BaseUnitPrice only when GetPriceOfList returns
                                                // something other than -1, which marks no match.
                                                if (_dtPriceList != null && _dtPriceList.Rows.Count > 0)
                                                {
                                                    long priceOfList = GetPriceOfList(goodUnitID, (decimal) count);
                                                    if (priceOfList != -1)
                                                    {
                                                        rows[0][GridColumnsName.UnitPrice.ToString()] =
                                                            priceOfList;
                                                        rows[0][GridColumnsName.BaseUnitPrice.ToString()] =
                                                            priceOfList;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // This path covers a line in the main unit or with no unit. It
                                    // tries the price list first, keyed by the line's UnitID.
                                    long priceOfList = -1;
                                    if (_dtPriceList != null && _dtPriceList.Rows.Count > 0)
                                    {
                                        Guid goodUnitID;
                                        Guid.TryParse(rows[0][GridColumnsName.UnitID.ToString()].ToString(),
                                            out goodUnitID);
                                        priceOfList = GetPriceOfList(goodUnitID, (decimal) count);
                                        if (priceOfList != -1)
                                        {
                                            rows[0][GridColumnsName.UnitPrice.ToString()] = priceOfList;
                                            rows[0][GridColumnsName.BaseUnitPrice.ToString()] =
                                                priceOfList;
                                        }
                                    }

                                    // With no list price, the quantity may be regrouped into a
                                    // larger unit. A count of 24 and a factor of 12 become Count 2
                                    // and MainCount 24, with the unit name, price and id of that
                                    // unit.
                                    if (priceOfList == -1)
                                    {
                                        ValvoTo.Classes.Goods.PropertyCollection units = _selectedGood.Units;

                                        if (units.Count > 0)
                                        {
                                            for (int index = 0; index < units.Count; index++)
                                            {
                                                double factor = 0;
                                                Guid unitID = Guid.Empty;
                                                _selectedGood.GetEquivalent(units[index].PropertyID, ref factor,
                                                    ref unitID);
                                                // Every unit is tried, and a later divisible unit
                                                // overwrites an earlier one, since count itself is
                                                // not changed. A factor of 0 makes count % factor
                                                // NaN, which never equals 0, so that unit is
                                                // skipped.
                                                if (count % factor == 0 && unitID != Guid.Empty)
                                                {
                                                    calculateWithMainUnit = false;
                                                    rows[0][GridColumnsName.Count.ToString()] = count / factor;
                                                    rows[0][GridColumnsName.MainCount.ToString()] = count;

                                                    if (units[index].ObjectValue != null)
                                                    {
                                                        rows[0][GridColumnsName.Unit.ToString()] =
                                                            units[index].ObjectValue.GoodName;
                                                        rows[0][GridColumnsName.UnitPrice.ToString()] =
                                                            _selectedGood.Properties[unitID].Value;
                                                        rows[0][GridColumnsName.UnitID.ToString()] =
                                                            units[index].ObjectValue.GoodID;
                                                    }

                                                    // The combo box is set to the matched unit's price
                                                    // with events on, then set back to
                                                    // SaleSettingsClass.DefaultSalePrice with
                                                    // _bRaiseEvents off.
                                                    cmbSalePrices.SelectedValue = unitID;
                                                    _bRaiseEvents = false;
                                                    cmbSalePrices.SelectedValue =
                                                        SaleSettingsClass.DefaultSalePrice;
                                                    _bRaiseEvents = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                                result = false;

                            // When no other unit was matched, the line is stored in the main unit,
                            // with Count and MainCount equal.
                            if (calculateWithMainUnit && result)
                            {
                                rows[0][GridColumnsName.Count.ToString()] = count;
                                rows[0][GridColumnsName.MainCount.ToString()] = count;
                            }


                            // An invoice-wide percent discount becomes this line's manual discount
                            // as an amount. For example, 50,000 × 3 × 10 / 100 gives 15,000,
                            // rounded by Math.Round's default round-half-to-even on decimals.
                            if (nudInvoicePercentDiscount.Value > 0)
                            {
                                decimal decCount;
                                decimal.TryParse(rows[0][GridColumnsName.Count.ToString()].ToString(), out decCount);
                                long unitPrice;
                                long.TryParse(rows[0][GridColumnsName.UnitPrice.ToString()].ToString(), out unitPrice);

                                rows[0][GridColumnsName.ManualDiscount.ToString()] =
                                    Math.Round(unitPrice * decCount * nudInvoicePercentDiscount.Value / 100);
                            }
                        }
                    }
                }

                // Runs even when the count was refused or unchanged, and recalculates only the
                // lines of the now-selected good.
                CalculateRowAmounts(false);

                return result;
            }
            catch (Exception ex)
            {
                // On an exception the failure is logged without the flag the other handlers pass,
                // and false is returned.
                LogExceptions.LogThis(_className, "AddCount", ex, false);
                return false;
            }
        }

        /// <summary>
        /// Recomputes the gift count, automatic discount, real manual discount, tax and total of
        /// the invoice lines. It then updates the personnel commission and ends with
        /// CalculateTotalAmounts. With allRow false it needs a non-null _selectedGood.
        /// </summary>
        private void CalculateRowAmounts(bool allRow)
        {
            DataRow[] rows = null;
            
            int step = 0;
            try
            {
                if (_dtDocDetails == null)
                    return;

                // Either every line of the current good is selected, or every line is selected
                // through the always-true filter "1 = 1".
                if (!allRow)
                    rows = _dtDocDetails.Select(GridColumnsName.GoodID.ToString() + " = '" + _selectedGood.GoodID.ToString() +
                                                "'");
                else
                    rows = _dtDocDetails.Select( "1 = 1");

                SetDiscountLabelText();

                for (int i = 0; i < rows.Length; i++)
                {
                    // step records which line is being processed, so the overflow handler below
                    // knows which line to reset.
                    step = i;
                    // Overwrites the shared _selectedGood with each line's good. After the loop it
                    // holds the good of the last processed line.
                    _selectedGood = Good.Load((Guid) rows[i]["GoodID"]);
                    long unitPrice;
                    long.TryParse(rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out unitPrice);

                    decimal count;
                    decimal.TryParse(rows[i][GridColumnsName.Count.ToString()].ToString(), out count);

                    decimal giftCount = 0;
                    decimal giftList = 0;

                    // Only goods flagged InGiftList are looked up. giftList is the quantity that
                    // earns the gift and giftCount is the number given per batch.
                    if (_selectedGood.InGiftList)
                    {
                        GoodGiftListClass.GetCountAndList(_selectedGood.GoodID, ref giftList, ref giftCount);
                    }

                    decimal price;
                    // Gift units are not charged. With giftList 5, giftCount 1 and count 12, x is
                    // 2, GiftCount is 2 and the price is 10 × unitPrice. The GiftCount column is
                    // made visible when a gift applies.
                    if (giftCount > 0 && count >= giftList)
                    {
                        gridEX1.RootTable.Columns[GridColumnsName.GiftCount.ToString()].Visible = true;
                        int x = (int) (count / giftList);
                        price = (count - (giftCount * x)) * unitPrice;

                        rows[i][GridColumnsName.GiftCount.ToString()] = giftCount * x;
                    }
                    else
                    {
                        rows[i][GridColumnsName.GiftCount.ToString()] = 0;

                        price = count * unitPrice;
                    }

                    decimal autoDiscount = 0;
                    // While a stored document is being opened for editing, the saved AutoDiscount
                    // is read back instead of being recomputed.
                    if (!_openDocForEditIsWorking)
                    {
                        if (!_customerIsCart)
                        {
                            // The model in SaleSettingsClass.DiscountModel picks the rate.
                            // CustomerGroup and GoodGroup give a percent, and GoodProperty reads a
                            // value from the good's discount property.
                            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.CustomerGroup)
                            {
                                Guid goodID = (Guid) rows[i][GridColumnsName.GoodID.ToString()];
                                autoDiscount = (decimal) CalculateCustomerGroupDiscount(goodID);
                            }
                            else
                                rows[i][GridColumnsName.AutoDiscount.ToString()] = 0;

                            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.GoodGroup)
                            {
                                Guid goodGroupID = (Guid) rows[i][GridColumnsName.GoodGroupID.ToString()];
                                autoDiscount = CalculateGoodGroupDiscount(goodGroupID);
                            }

                            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.GoodProperty &&
                                _selectedGood.Properties[BaseObjects.GoodDiscountPropertyID] != null &&
                                _selectedGood.Properties[BaseObjects.GoodDiscountPropertyID].Value != null)
                                decimal.TryParse(
                                    _selectedGood.Properties[BaseObjects.GoodDiscountPropertyID].Value.ToString(),
                                    out autoDiscount);

                            // Any model except GoodProperty treats the value as a percent of the
                            // line price, so 5% of 200,000 gives 10,000.
                            if (SaleSettingsClass.DiscountModel !=
                                SaleSettingsClass.DiscountModelEnum.GoodProperty)
                                autoDiscount = (long) Math.Round(price * autoDiscount / 100);
                            else
                            {
                                if (SaleSettingsClass.PropDiscountModel ==
                                    SaleSettingsClass.PropDiscountModelEnum.Percent)
                                {
                                    autoDiscount = (long) Math.Round(price * autoDiscount / 100);
                                    lblDiscountTable.Text = @"ویژگی کالا - درصد";
                                }

                                // In Rial mode the property is an amount per unit, so 1,000 on a
                                // quantity of 3 gives 3,000.
                                if (SaleSettingsClass.PropDiscountModel == SaleSettingsClass.PropDiscountModelEnum.Rial)
                                {
                                    autoDiscount = autoDiscount * count;
                                    lblDiscountTable.Text = @"ویژگی کالا - ریال";
                                }
                            }
                        }
                        else if (_customerIsCart && _cartDiscount > 0)
                        {
                            // A card discount of 100 or less is a percent of the line price. A
                            // larger value is an amount applied to the whole invoice through
                            // nudInvoiceRialDiscount, so the line's own automatic discount stays
                            // 0.
                            if (_cartDiscount <= 100)
                            {
                                autoDiscount = (long) Math.Round(price * _cartDiscount / 100);
                                lblDiscountTable.Text = @"کارت تخفیف: " + _cartDiscount + @" %";
                                lblDiscontType.Text = @"درصد تخفیف نسبت به کارت تخفیف:";
                            }
                            else
                            {
                                // Clamps the card amount to the control's Maximum so that setting
                                // Value cannot go past its range.
                                if (_cartDiscount > nudInvoiceRialDiscount.Maximum)
                                    nudInvoiceRialDiscount.Value = nudInvoiceRialDiscount.Maximum;
                                else
                                    nudInvoiceRialDiscount.Value = _cartDiscount;
                                lblDiscountTable.Text = @"کارت تخفیف: " + _cartDiscount + @" ریال";
                                lblDiscontType.Text = @"مبلغ تخفیف نسبت به کارت تخفیف:";
                            }
                        }

                        if (autoDiscount > 0)
                            gridEX1.RootTable.Columns[GridColumnsName.AutoDiscount.ToString()].Visible = true;

                        // Stored even when 0, so a line that no longer qualifies loses its old
                        // automatic discount.
                        rows[i][GridColumnsName.AutoDiscount.ToString()] = autoDiscount;
                    }
                    else
                        decimal.TryParse(rows[i][GridColumnsName.AutoDiscount.ToString()].ToString(), out autoDiscount);

                    decimal taxAndToll = 0;
                    decimal amount = price;
                    // The manual discount cell may hold "10%", a percent of the line price, or a
                    // plain amount. "10%" on 300,000 gives 30,000, and "5000" gives 5,000. The
                    // result goes to ManualDiscountReal.
                    string strManualDiscount = rows[i][GridColumnsName.ManualDiscount.ToString()].ToString();
                    decimal manualDiscount;
                    decimal.TryParse(strManualDiscount.Replace("%", ""), out manualDiscount);
                    decimal manualDiscountReal = 0;
                    if (strManualDiscount.IndexOf("%") != -1)
                    {
                        if (amount > 0 && manualDiscount > 0)
                            manualDiscountReal = amount * manualDiscount / 100;
                    }
                    else
                        manualDiscountReal = manualDiscount;


                    rows[i][GridColumnsName.ManualDiscountReal.ToString()] = manualDiscountReal;

                    // Tax and toll are percents from GlobalSettingsClass, added together for lines
                    // whose HaseTax or HaseToll flag parses as true. They are charged on the price
                    // after both discounts.
                    if (!GlobalSettingsClass.NotCalculateTaxInSale)
                    {
                        bool hasToll = false;
                        bool.TryParse(rows[i][GridColumnsName.HaseToll.ToString()].ToString(),
                            out hasToll);
                        bool hasTax = false;
                        bool.TryParse(rows[i][GridColumnsName.HaseTax.ToString()].ToString(),
                            out hasTax);
                        decimal taxToll = 0;
                        if (GlobalSettingsClass.Tax > 0 && hasTax)
                        {
                            taxToll += GlobalSettingsClass.Tax;
                        }

                        if (GlobalSettingsClass.Toll > 0 && hasToll)
                        {
                            taxToll += GlobalSettingsClass.Toll;
                        }

                        if (taxToll > 0)
                        {
                            // For example, amount 300,000, automatic 10,000, manual 30,000 and
                            // rate 9 give (260,000 × 9) / 100 = 23,400.
                            taxAndToll = (amount - autoDiscount - manualDiscountReal) * taxToll / 100;
                            gridEX1.RootTable.Columns[GridColumnsName.TaxAndToll.ToString()].Visible =
                                true;
                        }
                    }

                    rows[i][GridColumnsName.TaxAndToll.ToString()] = taxAndToll;

                    // With the numbers above, the total is 300,000 + 23,400 - 30,000 - 10,000 =
                    // 283,400.
                    rows[i][GridColumnsName.TotalPrice.ToString()] = (amount + taxAndToll) - manualDiscountReal - autoDiscount;

                    // In per-good commission mode, each line's seller share is recalculated from
                    // the matching _dtGoodSeller row.
                    if (Maduls.Personnel && SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Good)
                    {
                        // The value named goodID is the line's TempID, and seller rows are matched
                        // on TempID too.
                        Guid goodID =
                            (Guid) rows[i][GridColumnsName.TempID.ToString()];

                        ShowPersonnelGoodCommision(goodID);

                        DataRow[] rowsSeller = _dtGoodSeller.Select(GridColumnsName.TempID.ToString() + " = '" + goodID +
                                                                    "'");
                        if (rowsSeller.Length > 0)
                        {
                            Guid personnelID =
                                (Guid) rowsSeller[0][PersonnelPersontColName.PersonnelID.ToString()];
                            decimal percent;
                            decimal.TryParse(rowsSeller[0][PersonnelPersontColName.Percent.ToString()].ToString(),
                                out percent);
                            if (rows[i][GridColumnsName.TempID.ToString()] is Guid)
                                CalculatePersonnelGoodPercent(personnelID, percent,
                                    (Guid) rows[i][GridColumnsName.TempID.ToString()]);
                        }
                    }
                }


                // After the loop, the seller panel is refreshed for the grid's current line. When
                // that line has no seller row, every entry in _dtSeller is unselected and its
                // percent and amount are set to 0.
                if (Maduls.Personnel && SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Good)
                {
                    if (_dtGoodSeller != null && _dtGoodSeller.Rows.Count > 0 && gridEX1.CurrentRow != null)
                    {
                        if (gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value is Guid)
                        {
                            Guid goodID = (Guid)gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value;

                            DataRow[] rowsSeller = _dtGoodSeller.Select(GridColumnsName.TempID.ToString() + " = '" + goodID +
                                                                        "'");
                            if (rowsSeller.Length > 0)
                            {
                                Guid personnelID =
                                    (Guid)rowsSeller[0][PersonnelPersontColName.PersonnelID.ToString()];
                                decimal percent;
                                decimal.TryParse(rowsSeller[0][PersonnelPersontColName.Percent.ToString()].ToString(),
                                    out percent);

                                CalculatePersonnelGoodPercent(personnelID, percent, goodID);
                            }
                            else
                            {
                                for (int i = 0; i < _dtSeller.Rows.Count; i++)
                                {
                                    _dtSeller.Rows[i][PersonnelPersontColName.Select.ToString()] = false;

                                    _dtSeller.Rows[i][PersonnelPersontColName.Percent.ToString()] = 0;
                                    _dtSeller.Rows[i][PersonnelPersontColName.Amount.ToString()] = 0;
                                }
                            }
                        }
                    }
                }

                // Totals are recomputed only once every selected line has been updated.
                CalculateTotalAmounts();
              
            }
            catch (Exception ex)
            {
                // On a decimal overflow, whose message contains "too large or too small", the
                // failing line's Count, MainCount and UnitPrice are set to 1. All lines are then
                // recalculated and the grid is refetched, and the exception is still logged below.
                if (ex.Message.IndexOf("too large or too small") != -1 && rows != null && rows.Length > step)
                {
                    rows[step][GridColumnsName.Count.ToString()] = 1;
                    rows[step][GridColumnsName.MainCount.ToString()] = 1;
                    rows[step][GridColumnsName.UnitPrice.ToString()] = 1;
                    CalculateRowAmounts(true);
                    RefetchGrid(-1);
                }

                LogExceptions.LogThis(_className, "CalculateRowAmounts", ex, true);
            }
        }
    }
}
