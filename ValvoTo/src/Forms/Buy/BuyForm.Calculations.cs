/*
 * Holds the calculation and editing helpers of the purchase form, working over the in-memory
 * detail table _dtDocDetails that is bound to datagridView. A good chosen by the user goes through
 * LoadGood, which fills the entry controls from the good and its last purchase. ConvertUnit and
 * CalculateRowDiscount then turn the entered count, price and discounts into a row total through
 * CalculateRowTotalAmount. CalculateAllRowAmount recomputes every row's tax and total and rebinds
 * the grid with RefetchGrid, and CalculateTotalAmount sums the table into the invoice totals and
 * stores a copy in application settings. The _bRaiseEvents and _bRaiseEventOfGrid flags are
 * cleared while controls are changed in code and set again afterwards, and DoEdit and SetMode move
 * the form between entering, editing and cleared states.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Buy
{
    public partial class BuyForm:ForInheritForm
    {
        #region Methods 
        /// <summary>
        /// Refetch Grid Values
        /// </summary>
        private void RefetchGrid()
        {
            // Rebinds the grid, reveals the Discount column when some row has a discount, applies
            // default widths, pins the first three columns, scrolls to the last row and places
            // price-property columns after UnitPrice.
            try
            {
                // Both flags are cleared before rebinding. _bRaiseEvents comes back right after
                // the assignment, but _bRaiseEventOfGrid stays off until the column layout below
                // is finished.
                _bRaiseEvents = false;
                _bRaiseEventOfGrid = false;
                datagridView.DataSource = _dtDocDetails;
                _bRaiseEvents = true;
                DataGridViewColumn discForCheck = datagridView.Columns[GridColumnsName.Discount.ToString()];
                // The hidden Discount column is shown once any row's RowDiscount parses as a long
                // above zero; this method never hides it. Rows whose RowDiscount is empty or not
                // numeric are skipped, and the loop stops at the first match.
                if (discForCheck != null && !discForCheck.Visible && _dtDocDetails != null)
                {
                    for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                    {
                        if (long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.RowDiscount.ToString()].ToString(), out long iDiscount))
                        {
                            if (iDiscount > 0)
                            {
                                datagridView.Columns[GridColumnsName.Discount.ToString()].Visible = true;
                                break;
                            }
                        }
                    }
                }

                // Default widths are applied only while _gridColumnWithChangedManual is false, so
                // a layout the user changed survives every refetch.
                if (!_gridColumnWithChangedManual)
                {
                    datagridView.Columns[GridColumnsName.Row.ToString()].Width = 50;
                    datagridView.Columns[GridColumnsName.GoodCode.ToString()].Width = 140;
                    datagridView.Columns[GridColumnsName.GoodName.ToString()].Width = 150;
                    datagridView.Columns[GridColumnsName.UnitPrice.ToString()].Width = 100;
                    datagridView.Columns[GridColumnsName.Count.ToString()].Width = 50;
                    datagridView.Columns[GridColumnsName.MainUnit.ToString()].Width = 100;
                    datagridView.Columns[GridColumnsName.Discount.ToString()].Width = 120;
                    datagridView.Columns[GridColumnsName.Tax.ToString()].Width = 100;
                    datagridView.Columns[GridColumnsName.TotalPrice.ToString()].Width = 150;
                    datagridView.Columns[GridColumnsName.IsGift.ToString()].Width = 50;
                }

                // Row number, good code and good name are moved to display positions 0, 1 and 2
                // after every rebind, whatever order the data source gave them.
                datagridView.Columns["Row"].DisplayIndex = 0;
                datagridView.Columns["GoodCode"].DisplayIndex = 1;
                datagridView.Columns["GoodName"].DisplayIndex = 2;

                // The last row is scrolled into view and selected so a newly appended item is
                // visible. The check skips an empty grid, where RowCount - 1 would be -1.
                if (datagridView.RowCount > 0)
                {
                    datagridView.FirstDisplayedScrollingRowIndex = datagridView.RowCount - 1;
                    datagridView.Rows[datagridView.RowCount - 1].Selected = true;
                }
                // Each column from _priceProps gets the thousands-separated format "#,#" and
                // consecutive display indexes right after UnitPrice. For example, with UnitPrice
                // at position 4 the first price column goes to 5 and the next to 6. An exception
                // here stops placing the remaining price columns, but _bRaiseEventOfGrid is still
                // set again below.
                try
                {
                    int dispIndex = datagridView.Columns[GridColumnsName.UnitPrice.ToString()].DisplayIndex + 1;
                    foreach (Property item in _priceProps)
                    {
                        datagridView.Columns[item.PropertyName].DefaultCellStyle.Format = "#,#";
                        datagridView.Columns[item.PropertyName].DisplayIndex = dispIndex;
                        dispIndex++;
                    }
                }
                catch (Exception)
                {
                }
                _bRaiseEventOfGrid = true;
            }
            catch (Exception exc)
            {
                // Failures are logged under the name RefreshGrid and not rethrown. A flag cleared
                // above stays cleared if the failure came before it was restored.
                LogExceptions.LogThis("BuyForm", "RefreshGrid", exc, false);
            }
        }
        /// <summary>
        /// Load Good Selected
        /// </summary>
        /// <param name="good"></param>
        /// <param name="changeSupplier"></param>
        /// <returns></returns>
        private bool LoadGood(Good good, bool changeSupplier)
        {
            // Returns false after a warning for a null good, an empty GoodID, a missing group or
            // an inactive group. Otherwise the good becomes _currentGood, the labels and
            // last-purchase values are filled, the supplier is optionally taken from history, and
            // the units and tax/toll boxes are set. Any exception is logged and also gives false.
            try
            {
                // Only this first rejection moves focus back to goodTextBox so the user can enter
                // the good again.
                if (good == null || good.GoodID == Guid.Empty || good.Group == null)
                {
                    MyMessageBox.Show("کالا تعریف نشده است", "کالا", MyMessageBoxIcon.Warning);
                    goodTextBox.Focus();
                    return false;
                }
                if (!good.Group.Active)
                {
                    MyMessageBox.Show("گروه این کالا غیر فعال میباشد", "کالا غیر فعال است", MyMessageBoxIcon.Warning);
                    return false;
                }

                // _currentGood is replaced only after both checks pass, so a rejected good leaves
                // the previously loaded one in place.
                _currentGood = good;
                lblSelectedGood.Text = good.Group.GroupName + " --> " + good.GoodName;
                // The main unit labels change only when the main-unit property has a non-null
                // ObjectValue; otherwise they keep their previous text.
                Good tempUnit = good.Properties[BaseObjects.GoodMainUnitPropertyID].ObjectValue;
                if (tempUnit != null)
                {
                    lblMainUnitName1.Text = lblMainUnitName2.Text = tempUnit.ToString();
                }

                lblCurrentCount.Text = Good.GetGoodTotalCount(good.GoodID).ToString();
                Guid lastSupplierForGood = Guid.Empty;
                long lastBuyUnitPriceForGood = 0;
                long lastBuyDiscountForGood = 0;
                // The three ref values start at Guid.Empty and 0. If the call leaves them
                // unchanged, the price and discount show as 0 and no supplier is applied below.
                CSClass.GetLastSupplierANDBuyUnitPrice(good.GoodID, false, true, ref lastSupplierForGood, ref lastBuyUnitPriceForGood, ref lastBuyDiscountForGood);

                // The last purchase price seeds both the editable buy price and the last-price
                // display.
                nebBuyPrice.Text = nebLastPrice.Text = lastBuyUnitPriceForGood.ToString();
                nebLastDiscount.Text= lastBuyDiscountForGood.ToString();
                // The percent is computed only when both values are positive, which avoids
                // dividing by zero. For example, a discount of 300 on a price of 2500 gives 100 ×
                // 300 / 2500 = 12, shown as "12%". Math.Round uses banker's rounding, so 250 on
                // 2000 (12.5) shows as "12%".
                if (lastBuyUnitPriceForGood>0 && lastBuyDiscountForGood>0)
                {
                    lblLastDiscountPercent.Text = Math.Round(new decimal(100) *  lastBuyDiscountForGood / lastBuyUnitPriceForGood)+"%";
                }
                else
                {
                    lblLastDiscountPercent.Text = "---";
                }

                // The supplier is taken from history only when the caller allows it and none is
                // chosen yet. The supplier text and marketer are cleared first. When a last
                // supplier exists, its name and code are filled in and txtSupplier_ItemSelected is
                // called as if the user had picked it.
                if (changeSupplier && txtSupplier.SelectedID == Guid.Empty)
                {
                    txtSupplier.Text = string.Empty;
                    cmbMarketer.SelectedIndex = -1;

                    if (lastSupplierForGood != Guid.Empty)
                    {
                        txtSupplier.ItemType =
                            ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                        txtSupplier.Text =
                            CSClass.GetCSName(lastSupplierForGood);
                        txtSupplier.SelectedID = lastSupplierForGood;
                        nebSupplierCode.Value = CSClass.GetCSCode(lastSupplierForGood);
                        txtSupplier_ItemSelected(lastSupplierForGood, nebSupplierCode.Text);
                        lblLastSupplier.Text = txtSupplier.Text;
                    }
                }

                // The count is reset to 1 for every loaded good; DoEdit then overwrites it with
                // the row's count.
                nebCount.Text = "1";

                goodPricesUserControl1.Good = good;
                goodPricesUserControl1.BuyPrice = lastBuyUnitPriceForGood;

                // The unit combo is rebound with _bRaiseEvents off, as elsewhere when controls are
                // set in code, and the good's main unit is preselected.
                _bRaiseEvents = false;
                cmbUnits.DataSource = good.Units;
                cmbUnits.DisplayMember = Property.PropertyFields.PropertyName.ToString();
                cmbUnits.ValueMember = Property.PropertyFields.PropertyID.ToString();
                cmbUnits.SelectedValue = good.MainUnit.PropertyID;
                _bRaiseEvents = true;
                // Tax and toll flags are read from the property values as text. Any value that
                // doesn't parse as a boolean leaves the box unchecked.
                bool.TryParse(good.Properties[BaseObjects.GoodTaxPropertyID].Value.ToString(), out bool tax);
                chkTax.Checked = tax;

                bool.TryParse(good.Properties[BaseObjects.GoodTollPropertyID].Value.ToString(), out bool toll);
                chkToll.Checked = toll;

                return true;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("Buy", "LoadGood", exc, true);
                return false;
            }
        }
        /// <summary>
        /// Calculet Row Total Amount
        /// </summary>
        private void CalculateRowTotalAmount()
        {
            // Computes the entry row total as buy price × converted count − rial discount. The tax
            // and toll percentages are added on that net amount when they apply, and the result is
            // rounded into nebRowTotalAmount.
            try
            {
                // Nothing is computed while either the price box or the count box has RaiseEvent
                // switched off.
                if (nebBuyPrice.RaiseEvent == false || nebCount.RaiseEvent == false)
                    return;

                _bRaiseEvents = false;

                decimal buyPrice = nebBuyPrice.Value;

                // The count comes from lblConvertedCount, not nebCount. An empty label, as left by
                // SetMode, parses as 0, so the total becomes minus the discount.
                decimal.TryParse(lblConvertedCount.Text, out decimal count);
                decimal discountRial = Math.Round(nudDiscountRial.Value);

                decimal taxt = GlobalSettingsClass.Tax;

                decimal tollt = GlobalSettingsClass.Toll;

                // checkedMoneys is the sum of the checked percentages. For example: price 1000,
                // count 10, discount 500, tax 9% checked and toll unchecked gives a net of 9500,
                // plus 9500 × 9 / 100 = 855, for a total of 10355. When NotCalculateTaxInBuy is
                // set, the net alone is used.
                decimal checkedMoneys = 0;
                if (chkTax.Checked && taxt != 0)
                    checkedMoneys += taxt;
                if (chkToll.Checked && tollt != 0)
                    checkedMoneys += tollt;

                decimal rowTotal = 0;
                if (checkedMoneys > 0 && !GlobalSettingsClass.NotCalculateTaxInBuy)
                    rowTotal = (((buyPrice * count) - discountRial)) + (((buyPrice * count) - discountRial) * checkedMoneys / 100);
                else
                    rowTotal = (buyPrice * count) - discountRial;

                nebRowTotalAmount.Value = Math.Round(rowTotal);
                _bRaiseEvents = true;
            }
            catch (System.Exception exception)
            {
                // Overflow is recognized by its exact message text and shown as the
                // too-large-input warning; other errors show their raw message. After a failure
                // past the flag reset above, _bRaiseEvents is left false.
                if (exception.Message == "Value was either too large or too small for a Decimal.")
                {
                    MyMessageBox.Show(MyStrings.Default.InputNumberIsTooLarg, "  :|", MyMessageBoxIcon.Warning);
                }
                else
                {
                    MyMessageBox.Show(exception.Message, "خطا", MyMessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Calculet all Row Total Amount
        /// </summary>
        private void CalculateTotalRowTotalAmount()
        {
            // Rewrites TotalPrice for every row as Count × UnitPrice − Discount + Tax, using the
            // stored column values without recomputing tax. This reads the Discount column, while
            // CalculateAllRowAmount reads RowDiscount. For example, count 2, price 1500, discount
            // 200 and tax 252 give 3052.
            try
            {
                for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                {
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Tax.ToString()].ToString(), out decimal iTax);
                    long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Discount.ToString()].ToString(), out long iDiscount);
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(), out decimal iCount);
                    long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out long iUnitPrice);

                    // Fields that fail to parse count as 0. UnitPrice and Discount are parsed as
                    // long, so text with a fractional part also counts as 0.
                    _dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()] = (iCount * iUnitPrice) - iDiscount + iTax;
                }
            }
            catch (System.Exception exception)
            {
                if (exception.Message == "Value was either too large or too small for a Decimal.")
                {
                    MyMessageBox.Show(MyStrings.Default.InputNumberIsTooLarg, "  :|", MyMessageBoxIcon.Warning);
                }
                else
                {
                    MyMessageBox.Show(exception.Message, "خطا", MyMessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Calculet all Row Total Amount
        /// </summary>
        private void CalculateAllRowAmount()
        {
            // Recomputes Tax and TotalPrice for every row from UnitPrice, Count, RowDiscount and
            // the row's HasTax/HasToll flags, then rebinds through RefetchGrid. A null table
            // returns at once. Errors are swallowed silently, and RefetchGrid is then skipped.
            try
            {
                if (_dtDocDetails == null)
                    return;
                for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                {
                    long unitPrice = 0;
                    long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out unitPrice);
                    decimal count = 0;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(), out count);
                    long rowDiscount = 0;
                    long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.RowDiscount.ToString()].ToString(), out rowDiscount);
                    decimal tax = 0;
                    // totalForTax is the gross amount before the row discount; both the tax base
                    // and the total start from it.
                    decimal totalForTax = (decimal)unitPrice * count;
                    // With NotCalculateTaxInBuy set, every row's tax stays 0 regardless of its
                    // flags.
                    if (!GlobalSettingsClass.NotCalculateTaxInBuy)
                    {
                        decimal totalTax = 0;
                        bool.TryParse(_dtDocDetails.Rows[i][GridColumnsName.HasTax.ToString()].ToString(), out bool hasTax);
                        bool.TryParse(_dtDocDetails.Rows[i][GridColumnsName.HasToll.ToString()].ToString(), out bool hasToll);
                        if (hasTax)
                        {
                            totalTax += GlobalSettingsClass.Tax;
                        }

                        if (hasToll)
                        {
                            totalTax += GlobalSettingsClass.Toll;
                        }
                        // Tax is the combined percent of the discounted amount and isn't rounded
                        // here. For example: price 1000, count 3, RowDiscount 200, tax 9% and no
                        // toll gives (3000 − 200) × 9 / 100 = 252, and a total of 3000 + 252 − 200
                        // = 3052.
                        tax = ((totalForTax - rowDiscount) * totalTax) / 100;
                    }

                    _dtDocDetails.Rows[i][GridColumnsName.Tax.ToString()] = tax;

                    _dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()] = totalForTax + tax - rowDiscount;
                }

                RefetchGrid();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Calculet all Row Total Amount
        /// </summary>
        private void CalculateTotalAmount()
        {
            // Sums the table into the invoice totals, adjusts the invoice discount limits and
            // saves a copy of the details into application settings. A null or empty table zeroes
            // all totals, calls toolbar1.RaiseNewEvent and returns without touching the saved
            // copy. All errors are swallowed.
            try
            {
                if (_dtDocDetails == null || _dtDocDetails.Rows.Count == 0)
                {
                    nebTotalAmount.Value = 0;
                    nebTotalCount.Value = 0;
                    nebTotalDiscount.Value = 0;
                    nebTotalTax.Value = 0;
                    nebPayble.Value = 0;
                    toolbar1.RaiseNewEvent();
                    return;
                }
                decimal totalRowPrice = 0;
                decimal totalCount = 0;
                decimal totalDiscount = 0;
                decimal totalTax = 0;

                for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                {
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()].ToString(), out decimal value);
                    totalRowPrice += value;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(), out value);
                    totalCount += value;

                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Discount.ToString()].ToString(), out value);
                    totalDiscount += value;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Tax.ToString()].ToString(), out value);
                    totalTax += value;
                }
                // Each TotalPrice is gross − discount + tax, so adding the discounts back and
                // removing the taxes gives the gross sum, provided the Discount column holds the
                // amount subtracted in TotalPrice. For example, one row with TotalPrice 3052,
                // Discount 200 and Tax 252 gives 3000.
                nebTotalAmount.Value = (totalRowPrice + totalDiscount) - totalTax;
                nebTotalCount.Value = totalCount;
                // With a zero gross amount the invoice percent is capped at 0, so no percent can
                // be entered; otherwise it may go up to 100.
                if (nebTotalAmount.Value == 0)
                {
                    nudInvoicePercentDiscount.Maximum = 0;
                }
                else
                {
                    nudInvoicePercentDiscount.Maximum = 100;
                }
                // The shown total discount adds the invoice rial discount to the row discounts.
                // The payable amount is the sum of row totals minus that invoice discount, plus
                // the buy outlay only when rdoAddOutlayToDoc is checked and the outlay is
                // positive. For example: rows 3052, invoice discount 52 and outlay 100 give 3100.
                nebTotalDiscount.Value = totalDiscount + nudInvoiceRialDiscount.Value;
                nebTotalTax.Value = totalTax;
                if (rdoAddOutlayToDoc.Checked && nebBuyOutlay.Value > 0)
                    nebPayble.Value = totalRowPrice - nudInvoiceRialDiscount.Value + nebBuyOutlay.Value;
                else
                    nebPayble.Value = totalRowPrice - nudInvoiceRialDiscount.Value;

                // The invoice rial discount may not exceed the gross amount computed above.
                nudInvoiceRialDiscount.Maximum = nebTotalAmount.Value;
                #region Save Temporary

                // The live table is renamed "Buy" and a copy replaces any earlier "Buy" table
                // before the settings are saved. The current details are therefore stored after
                // every total calculation. A copy is used because a DataTable can belong to only
                // one DataSet. Failures here are ignored.
                try
                {
                    if (Settings.Default.DSSaveSaleAndBuyTemporary == null)
                        Settings.Default.DSSaveSaleAndBuyTemporary = new DataSet();

                    if (Settings.Default.DSSaveSaleAndBuyTemporary.Tables["Buy"] != null)
                        Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Remove("Buy");

                    _dtDocDetails.TableName = "Buy";
                    Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Add(_dtDocDetails.Copy());
                    Settings.Default.Save();
                }
                catch
                {
                }
                #endregion
            }
            catch
            {
            }
        }
        /// <summary>
        /// Edit Row From Grid
        /// </summary>
        /// <param name="setMode"></param>
        private void DoEdit(bool setMode)
        {
            // Loads the grid's current row into the entry controls for editing: it reloads the
            // good, fills the code box and then overwrites the count, price and rial discount with
            // the row's own values. It switches to edit mode only when setMode is true.
            try
            {
                // SelectedRowID becomes Guid.Empty when there is no current row, no GoodID column,
                // or the cell isn't a Guid, for example DBNull; nothing else happens then.
                if (datagridView.CurrentRow != null && datagridView.Columns[GridColumnsName.GoodID.ToString()] != null && datagridView.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value is Guid)
                {
                    SelectedRowID =
                        (Guid)datagridView.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value;
                }
                else
                {
                    SelectedRowID = Guid.Empty;
                }
                if (SelectedRowID != Guid.Empty && datagridView.CurrentRow != null)
                {
                    _editRow = true;
                    // The Row cell is cast straight to int; any other value type throws and ends
                    // in the error box.
                    _selectedRow = (int)datagridView.CurrentRow.Cells[GridColumnsName.Row.ToString()].Value;


                    Good good = Good.Load(SelectedRowID);
                    // changeSupplier is true, so the supplier comes from history only when none is
                    // chosen yet. LoadGood's result isn't checked, and the row values below are
                    // applied either way.
                    LoadGood(good, true);
                    // The code box gets the good code when it is non-empty, otherwise the GS1 code
                    // when present; otherwise it is left unchanged.
                    if (good.Properties[BaseObjects.GoodCodePropertyID] != null && good.Properties[BaseObjects.GoodCodePropertyID].Value != null && good.Properties[BaseObjects.GoodCodePropertyID].Value.ToString() != string.Empty)
                    {
                        goodTextBox.Text = good.Properties[BaseObjects.GoodCodePropertyID].Value.ToString();
                    }
                    else if (good.Properties[BaseObjects.GoodGS1CodePropertyID] != null && good.Properties[BaseObjects.GoodGS1CodePropertyID].Value != null)
                    {
                        goodTextBox.Text = good.Properties[BaseObjects.GoodGS1CodePropertyID].Value.ToString();
                    }
                    // These replace what LoadGood set, namely the count of 1 and the last buy
                    // price, with the row's stored values.
                    nebCount.Text = datagridView.CurrentRow.Cells[GridColumnsName.Count.ToString()].Value.ToString();
                    nebBuyPrice.Text = datagridView.CurrentRow.Cells[GridColumnsName.UnitPrice.ToString()].Value.ToString();
                    nudDiscountRial.Text = datagridView.CurrentRow.Cells[GridColumnsName.RowDiscount.ToString()].Value.ToString();

                    // A row's stored rial discount already holds the invoice-wide percent, so, as
                    // in CalculateRowDiscount, the percent is added only to a row with no rial
                    // discount, capped at the control's maximum. Example: 1000 × 10 at 2% adds
                    // 200.
                    if (nudInvoicePercentDiscount.Value > 0 && nebBuyPrice.Value > 0 && nudDiscountRial.Value == 0)
                    {
                        long discount = (long)(nebBuyPrice.Value * nebCount.Value * nudInvoicePercentDiscount.Value / 100);
                        if (nudDiscountRial.Value + discount > nudDiscountRial.Maximum)
                            nudDiscountRial.Value = nudDiscountRial.Maximum;
                        else
                            nudDiscountRial.Value += discount;
                    }

                    if (setMode)
                        SetMode(ToolbarMode.Edit);
                }
            }
            catch (Exception exp)
            {
                MyMessageBox.Show(exp.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Check Allow Save To Grid
        /// </summary>
        /// <returns></returns>
        private bool AllowRegGoodSave()
        {
            // Each check runs independently, so all missing inputs are flagged in one pass under a
            // single warning. When both the good and the count are missing, focus ends on nebCount
            // because it is moved there last.
            try
            {
                bool result = true;
                if (_currentGood == null || _currentGood.GoodID == Guid.Empty)
                {
                    result = false;
                    goodTextBox.Focus();
                }
                if (nebCount.Value == 0)
                {
                    result = false;
                    nebCount.IsForce = true;
                    nebCount.Focus();
                    nebCount.CheckForcing();
                }

                // A price control that isn't filled blocks the save, though it gets no focus or
                // marking here.
                if (goodPricesUserControl1.IsFill == false)
                {
                    result = false;
                }

                if (!result)
                    MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull,
                        MyMessageBoxIcon.Warning);
                return result;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("Buy", "AllowRegGoodSave", exception, true);
                return false;
            }
        }

        /// <summary>
        /// Set Mode
        /// </summary>
        /// <param name="toolbarMode"></param>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // Does nothing in designer mode; otherwise it marks the form as needing an exit
            // question and applies the toolbar mode. New and Saved also clear the supplier, both
            // balances and the marketer source, while None, Cancel and Delete keep the supplier.
            // Edit disables the good box and both save buttons and skips the reset block. Errors
            // are swallowed, which can leave _bRaiseEvents false.
            try
            {
                if (ValvoToUtilityClass.DesighnMode)
                    return;
                _askQuestionForExit = true;
                toolbar1.Mode = toolbarMode;
                bool newMode = false;
                switch (toolbarMode)
                {
                    case ToolbarMode.New:
                        newMode = true;
                        goodTextBox.Enabled = true;
                        goodTextBox.Focus();
                        toolbar1.SaveButtonEnabled = true;
                        toolbar1.SaveAndPrintButtonEnabled = true;
                        nebSupplierCode.Value = 0;
                        txtSupplier.SelectedID = Guid.Empty;
                        txtSupplier.Text = string.Empty;
                        nebReminderSupplierAccount.Value = 0;
                        nebReminderAccountWithCheque.Value = 0;
                        cmbMarketer.DataSource = null;
                        break;
                    case ToolbarMode.Edit:
                        goodTextBox.Enabled = false;
                        goodTextBox.Focus();
                        toolbar1.SaveButtonEnabled = false;
                        toolbar1.SaveAndPrintButtonEnabled = false;
                        break;
                    case ToolbarMode.None:
                    case ToolbarMode.Cancel:
                    case ToolbarMode.Delete:
                        newMode = true;
                        toolbar1.SaveButtonEnabled = true;
                        toolbar1.SaveAndPrintButtonEnabled = true;
                        goodTextBox.Enabled = true;
                        goodTextBox.Focus();
                        break;
                    case ToolbarMode.Saved:
                        newMode = true;
                        toolbar1.SaveButtonEnabled = true;
                        toolbar1.SaveAndPrintButtonEnabled = true;
                        goodTextBox.Enabled = true;
                        goodTextBox.Focus();
                        nebSupplierCode.Value = 0;
                        txtSupplier.SelectedID = Guid.Empty;
                        txtSupplier.Text = string.Empty;
                        nebReminderSupplierAccount.Value = 0;
                        nebReminderAccountWithCheque.Value = 0;
                        cmbMarketer.DataSource = null;
                        break;
                }

                if (newMode)
                {
                    // With events off, this clears the edit selection, the current good, the
                    // units, the force flags, the price control, the labels, the tax/toll boxes,
                    // the right panel and the good text, and it sets the date to server time.
                    _bRaiseEvents = false;
                    SelectedRowID = Guid.Empty;
                    _editRow = false;
                    _selectedRow = 0;
                    _currentGood = null;

                    cmbUnits.DataSource = null;
                    nebBuyPrice.IsForce = false;
                    nebCount.IsForce = false;

                    goodPricesUserControl1.ClearControls();

                    pccAutoDate.CurrentDate = ValvoToUtilityClass.GetServerDateTime();
                    lblSelectedGood.Text = "گروه کالا -> نام کالا";
                    lblMainUnitName1.Text = lblMainUnitName2.Text = lblLastSupplier.Text = "---";
                    lblConvertedCount.Text = string.Empty;

                    chkTax.Checked = false;
                    chkToll.Checked = false;
                    ClearControl(pnlRight.Controls);
                    goodTextBox.Text = string.Empty;
                    _bRaiseEvents = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clear Control
        /// </summary>
        /// <param name="controlCollection"></param>
        private void ClearControl(Control.ControlCollection controlCollection)
        {
            // Only the direct children of the given collection are visited; nested containers are
            // not. Custom text and number boxes get empty text, NumericUpDown controls get the
            // text "0", and custom combos lose their selection. An exception stops the remaining
            // controls from being cleared.
            try
            {
                for (int i = 0; i < controlCollection.Count; i++)
                {
                    if (controlCollection[i] is MyTextBoxUserControl || controlCollection[i] is MyNumberEditBoxUserControl)
                    {
                        controlCollection[i].Text = string.Empty;
                    }
                    if (controlCollection[i] is NumericUpDown)
                    {
                        controlCollection[i].Text = "0";
                    }

                    if (controlCollection[i] is MyComboBoxUserControl)
                    {
                        ((MyComboBoxUserControl)controlCollection[i]).SelectedIndex = -1;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When the selected unit differs from the good's main unit, GetEquivalent supplies a
        /// factor and the count × factor is shown in main units. For example, 3 of a unit with an
        /// equivalent of 12 gives 36. With the main unit selected, the labels are only hidden and
        /// their text is left as it was. CalculateRowDiscount runs in both cases.
        /// </summary>
        private void ConvertUnit()
        {
            try
            {
                lblMainCount.Visible = false;
                lblConvertedCount.Visible = false;
                lblMainUnitName2.Visible = false;

                if (cmbUnits.SelectedValue != null && cmbUnits.SelectedValue is Guid &&
                    _currentGood != null && (Guid)cmbUnits.SelectedValue != _currentGood.MainUnit.PropertyID)
                {
                    double equivalent = 0;
                    Guid unitID = Guid.Empty;
                    _currentGood.GetEquivalent(
                                    (Guid)cmbUnits.SelectedValue,
                                    ref equivalent, ref unitID);
                    double bCount = 0;
                    double.TryParse(nebCount.Text, out bCount);
                    lblMainCount.Visible = true;
                    lblConvertedCount.Visible = true;
                    lblMainUnitName2.Visible = true;

                    // Products above decimal.MaxValue are written as double text because the cast
                    // would overflow. Later decimal parsing of that text fails, so the count reads
                    // as 0.
                    if (equivalent * bCount>(double)decimal.MaxValue)
                    {
                        lblConvertedCount.Text = (equivalent * bCount).ToString();
                    }
                    else
                    {
                        lblConvertedCount.Text = ((decimal)(equivalent * bCount)).ToString();

                    }
                }
                CalculateRowDiscount();
            }
            catch
            {
            }
        }

        /// <summary>
        /// An entered rial discount takes priority; otherwise the row percent plus the invoice
        /// percent is applied to price × converted count. For example, price 1000, count 10 and 5%
        /// + 2% give 700. The maximum is then reset to the gross, and the value is written only
        /// when it fits before CalculateRowTotalAmount runs. Errors are swallowed.
        /// </summary>
        private void CalculateRowDiscount()
        {
            try
            {
                decimal buyPrice = nebBuyPrice.Value;

                decimal.TryParse(lblConvertedCount.Text, out decimal count);
                decimal total = buyPrice * count;

                decimal disocuntRial = 0;

                _bRaiseEvents = false;

                if (nudDiscountRial.Value > 0)
                {
                    disocuntRial = nudDiscountRial.Value;
                }
                else if (nudDiscountPercent.Value > 0 || nudInvoicePercentDiscount.Value > 0)
                {
                    decimal discount = nudDiscountPercent.Value + nudInvoicePercentDiscount.Value;

                    disocuntRial = total * discount / 100;
                }

                // The maximum follows the gross on every call, so with a zero price or count it
                // becomes 0 and a larger discount isn't written.
                nudDiscountRial.Maximum = (buyPrice * count);

                if (disocuntRial <= nudDiscountRial.Maximum)
                {
                    nudDiscountRial.Value = disocuntRial;
                }

                // Events are turned back on before CalculateRowTotalAmount, which clears and
                // restores them again itself.
                _bRaiseEvents = true;


                CalculateRowTotalAmount();
            }
            catch
            {
            }
        }

    #endregion
    }
}
