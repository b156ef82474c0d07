/*
 * Computes the sale invoice's totals, discounts, rounding and seller commission from the detail
 * table, and resets the form between invoices. CalculateTotalAmounts walks _dtDocDetails once to
 * build the totals and a second-monitor table, then applies invoice discounts, rounding and
 * commission, and stores a copy of the rows in the settings. It uses _bRaiseEvents as a guard so
 * that control changes made while it runs do not start it again. The discount helpers fill
 * lblDiscountTable with the reasons for a discount and return a percentage. The Clear methods put
 * the fields and controls back to the state of a new invoice with a regular customer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Janus.Windows.GridEX;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Discount;
using System.Drawing.Printing;
using System.Linq;
using Dibal.S500;
using SSP1126.PcPos;
using System.Drawing;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.VFD;
using GALLENEX;
using Janus.Windows.GridEX.EditControls;

namespace ValvoTo.UserControls.Sale
{
    public partial class SaleUserControl : ForInheritUserControl
    {
        #region FildsMethods

        #region "Invoice Price"
        /// <summary>
        /// Builds every total shown under the grid from _dtDocDetails, pushes the result to the
        /// second monitor and VFD, and sets the seller commission label; nothing happens while
        /// _bRaiseEvents is false.
        /// </summary>
        private void CalculateTotalAmounts()
        {
            if (!_bRaiseEvents)
            {
                return;
            }

            // Switched off so that setting the numeric boxes below cannot call back into this
            // method; the finally block always turns it back on.
            _bRaiseEvents = false;
            try
            {
                toolbar1.Mode = ToolbarMode.Edit;
                toolbar1.NewButtonEnabled = true;
                toolbar1.SaveAndPrintButtonEnabled = true;
                toolbar1.SaveButtonEnabled = _allowSaveWithoutPrint;
                // A null detail table means there are no rows: the totals are zeroed and the
                // toolbar is sent to its new-invoice state.
                if (_dtDocDetails == null)
                {
                    //May be We have deleted all Rows in the Grid cuz we have to clear all text boxes too.
                    nebTotalAmount.Value = 0;
                    nebTotalDiscount.Value = 0;
                    nebTotalTax.Value = 0;
                    nebTotalPaybleAmount.Value = 0;
                    nebTotalBuy.Value = 0;
                    toolbar1.RaiseNewEvent();
                    return;
                }

                decimal preAmount = 0;
                decimal preDiscount = 0;
                decimal preAutoDiscount = 0;
                decimal preTax = 0;

                // Sum of average buy price times count for each row; only filled when the user has
                // the permission and the setting is on.
                long IntAvgBuy = 0;

                var goodCount = 0m;
                // An empty table in the layout the second monitor expects; one row is added to it
                // for each invoice row.
                DataTable dt = SaleSettingsClass.GetSecoundMonitorDT();
                for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                {
                    decimal realCount = 0;
                    // A value that fails to parse counts as 0 and still goes into the item count.
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(), out realCount);
                    goodCount += realCount;

                    #region "Avg Buy"
                    // The permission and setting are checked again for each row, so the color set
                    // here reflects the last row checked.
                    if(CheckUserPermission.CheckPermission(ClassesNameEnum.ShowAVGBuyInSaleDoc, UserAllowsEnum.AllowSelect, "", false)
                        && SaleSettingsClass.ShowBuyAvrage)
                    {
                        long tempBuy = 0;

                        long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.AVGBuyDependCount.ToString()].ToString(),
                            out tempBuy);
                        // Example: an average buy of 12,000 with a count of 2.5 adds 30,000.
                        IntAvgBuy += (long)(tempBuy * realCount);
                        nebTotalBuy.BackColor = Color.GreenYellow;
                    }
                    else
                    {
                        nebTotalBuy.BackColor = Color.Black;
                    }

                    #endregion "Avg Buy"

                    decimal temp = decimal.Zero;
                    decimal thisDiscount = decimal.Zero;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()].ToString(), out temp);
                    preAmount += temp;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.ManualDiscountReal.ToString()].ToString(), out temp);
                    preDiscount += temp;
                    // thisDiscount holds only this row's manual plus automatic discount, for the
                    // second monitor line.
                    thisDiscount += temp;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.AutoDiscount.ToString()].ToString(), out temp);
                    preAutoDiscount += temp;
                    thisDiscount += temp;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TaxAndToll.ToString()].ToString(), out temp);
                    preTax += temp;

                    #region "Second Monitor"

                    if (SaleSettingsClass.ActiveSecondMonitor)
                    {
                        DataRow drSM = dt.NewRow();
                        drSM["GoodName"] = _dtDocDetails.Rows[i][GridColumnsName.GoodName.ToString()].ToString();
                        drSM["Count"] = _dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString();
                        decimal tempSM = decimal.Zero;
                        decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out tempSM);
                        // The "#,#" format groups thousands and prints an empty string for 0.
                        drSM["Price"] = string.Format("{0:#,#}", tempSM);
                        drSM["Discount"] = string.Format("{0:#,#}", thisDiscount);
                        decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()].ToString(), out tempSM);
                        drSM["TotalPrice"] = string.Format("{0:#,#}", tempSM);

                        // Adds the good's value of the chosen extra sale price as a further
                        // column, only when one is set.
                        if (SaleSettingsClass.SecondMonitorSalePrice != Guid.Empty)
                        {
                            Guid goodID = Guid.Empty;
                            Guid.TryParse(_dtDocDetails.Rows[i][GridColumnsName.GoodID.ToString()].ToString(), out goodID);

                            decimal.TryParse(Good.GetPropValue(goodID, SaleSettingsClass.SecondMonitorSalePrice), out tempSM);
                            drSM["SaleProp"] = string.Format("{0:#,#}", tempSM);
                        }

                        dt.Rows.Add(drSM);
                    }

                    #endregion "Second Monitor"
                }

                nebTotalBuy.Value = IntAvgBuy;
                txtGoodCount.Value = goodCount;

                // Adds both row discounts back to the row totals and removes the tax: totals
                // 1,000, manual 100, auto 50 and tax 90 give 1,060.
                nebTotalAmount.Value = preAmount + preDiscount + preAutoDiscount - preTax;
                // The invoice rial discount may not exceed this amount.
                nudInvoiceRialDiscount.Maximum = nebTotalAmount.Value;

                if (nebTotalAmount.Value == 0)
                {
                    // With no amount, no percent discount can be entered.
                    nudInvoicePercentDiscount.Maximum = 0m;
                }
                else
                {
                    nudInvoicePercentDiscount.Maximum = 100;
                }

                // Row discounts plus the invoice rial discount; the invoice percent discount is
                // added below.
                nebTotalDiscount.Value = preDiscount + preAutoDiscount + nudInvoiceRialDiscount.Value;

                long tempVal = 0;
                // Card customers get no invoice percent discount, so tempVal stays 0 for them.
                if (!_customerIsCart)
                {
                    if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.SaleInvoice || SaleSettingsClass.InvoiceDiscountIsSetForAllCustomer())
                    {
                        var discount = CalculateSaleInvoiceDiscount();

                        if (discount != 0)
                        {
                            // Percent of the amount, rounded to a whole value: 1,060 at 5 percent
                            // gives 53.
                            tempVal = (long)Math.Round(nebTotalAmount.Value * discount / 100);
                            nebTotalDiscount.Value += tempVal;
                        }
                    }
                }

                nebTotalTax.Value = preTax;
                // When checked, the payable amount is the row totals with the row discounts added
                // back, and neither invoice discount is taken off.
                if (chkAddDiscountToAccount.Checked)
                {
                    nebTotalPaybleAmount.Value = preAmount + preDiscount + preAutoDiscount;
                }
                else
                {
                    nebTotalPaybleAmount.Value = preAmount - nudInvoiceRialDiscount.Value - tempVal;
                }

                var decrease = 0m;
                if (nebTotalPaybleAmount.Value != decimal.Zero && SaleSettingsClass.Round != 0)
                {
                    // The remainder beyond the last whole rounding step: payable 12,340 with Round
                    // 1,000 gives 340.
                    decrease = nebTotalPaybleAmount.Value % SaleSettingsClass.Round;
                }

                // nebDecrease keeps the signed change made by rounding, positive when the amount
                // goes up.
                if ((int)SaleSettingsClass.RoundType != (int)RoundTypeEnum.None && SaleSettingsClass.Round != 0 && decrease != 0)
                {
                    if (SaleSettingsClass.RoundType == RoundTypeEnum.Auto)
                    {
                        // Auto rounds to the nearer step: 340 is under half of 1,000, so 12,340
                        // becomes 12,000 with -340; a remainder of 600 would raise it to 13,000
                        // with +400.
                        if (decrease >= SaleSettingsClass.Round / 2)
                        {
                            nebTotalPaybleAmount.Value = nebTotalPaybleAmount.Value + SaleSettingsClass.Round - decrease;
                            nebDecrease.Value = SaleSettingsClass.Round - decrease;
                        }
                        else
                        {
                            nebTotalPaybleAmount.Value = nebTotalPaybleAmount.Value - decrease;
                            nebDecrease.Value = -decrease;
                        }
                    }
                    else if (SaleSettingsClass.RoundType == RoundTypeEnum.Up)
                    {
                        
                        // Up always goes to the next step: 12,340 becomes 13,000 and nebDecrease
                        // is 660.
                        nebTotalPaybleAmount.Value = nebTotalPaybleAmount.Value + SaleSettingsClass.Round - decrease;
                        nebDecrease.Value = SaleSettingsClass.Round - decrease;
                    }
                    else if (SaleSettingsClass.RoundType == RoundTypeEnum.Down)
                    {
                        // Down always drops the remainder: 12,340 becomes 12,000 and nebDecrease
                        // is -340.
                        nebTotalPaybleAmount.Value = nebTotalPaybleAmount.Value - decrease;
                        nebDecrease.Value = -decrease;
                    }
                }
                else
                {
                    nebDecrease.Value = 0;
                }

                // Hands the second-monitor rows and the rounded payable text to any GridChanged
                // subscribers.
                OnGridChanged(dt, nebTotalPaybleAmount.RealText);

                lblSellerCommissionForThisInvoice.Text = "0";
                // Commission is worked out only when the personnel module is on; otherwise the
                // label stays "0".
                if (RV2.Maduls.Personnel)
                {
                    #region GroupMode
                    // Group mode pays, for each row, every matching personnel group percent on the
                    // row total less its tax.
                    if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Group)
                    {
                        long tempTotalCommition = 0;
                        for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                        {
                            DataTable dtGroupPersonnel = null;

                            if (SaleSettingsClass.CalculatePersonnel)
                            {
                                // A group ID that is empty or not a valid Guid makes new Guid
                                // throw, and the outer catch ends the whole calculation.
                                dtGroupPersonnel = Classes.Personnel.PersonelGoodGroupsClass.GetGroupPersonnel(new Guid(_dtDocDetails.Rows[i][GridColumnsName.GoodGroupID.ToString()].ToString()));
                            }
                            else
                            {
                                dtGroupPersonnel = Classes.Personnel.PersonelGoodGroupsClass.GetGroupOfLoginPersonnel(new Guid(_dtDocDetails.Rows[i][GridColumnsName.GoodGroupID.ToString()].ToString()));
                            }

                            if (dtGroupPersonnel != null && dtGroupPersonnel.Rows.Count > 0)
                            {
                                for (int j = 0; j < dtGroupPersonnel.Rows.Count; j++)
                                {
                                    decimal percent = 0;
                                    decimal.TryParse(dtGroupPersonnel.Rows[j][Classes.Personnel.PersonelGoodGroupsClass.Fields.Percent.ToString()].ToString(), out percent);

                                    if (percent > 0)
                                    {
                                        long amount = 0;
                                        long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()].ToString(), out amount);
                                        long tax = 0;
                                        long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TaxAndToll.ToString()].ToString(), out tax);
                                        // Example: total 1,100, tax 100 and 10 percent give 100.
                                        long thisGoodCommition = (long)((amount - tax) * percent) / 100;
                                        tempTotalCommition += thisGoodCommition;
                                    }
                                }
                            }
                        }

                        lblSellerCommissionForThisInvoice.Text = string.Format("{0:#,#}", tempTotalCommition);
                    }
                    #endregion GroupMode

                    #region CheckSelectedPersonnel
                    if (cmbSellers.SelectedValue is System.Guid)
                    {
                        #region Direct
                        // Invoice mode uses the chosen seller's single percent on the final
                        // payable amount less tax, and also less the total discount when that
                        // discount goes to the account.
                        if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Invoice)
                        {
                            decimal percent = Classes.Personnel.PersonnelClass.GetPercent((System.Guid)cmbSellers.SelectedValue);
                            long theCommission = 0;

                            if (!chkAddDiscountToAccount.Checked)
                            {
                                theCommission = (long)((nebTotalPaybleAmount.Value - nebTotalTax.Value) * percent) / 100;
                            }
                            else
                            {
                                theCommission = (long)((nebTotalPaybleAmount.Value - nebTotalDiscount.Value - nebTotalTax.Value) * percent) / 100;
                            }

                            lblSellerCommissionForThisInvoice.Text = string.Format("{0:#,#}", theCommission);
                        }
                        #endregion Direct

                        #region set "0" to commission
                        // "#,#" turns a zero commission into an empty string, so it is shown as
                        // "0" here.
                        if (lblSellerCommissionForThisInvoice.Text == string.Empty)
                        {
                            lblSellerCommissionForThisInvoice.Text = "0";
                        }
                        #endregion set "0" to commission
                    }
                    #endregion CheckSelectedPersonnel

                    #region MixMode
                    // Mix mode uses the groups of _personnelID; for each row only the first group
                    // row matching the good's group is used.
                    if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.MixMode)
                    {
                        long tempTotalCommition = 0;

                        DataTable dtGroups = Classes.Personnel.PersonelGoodGroupsClass.GetPersonnelGroup(_personnelID);

                        if (dtGroups != null && dtGroups.Rows.Count > 0)
                        {
                            for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                            {
                                DataRow[] rowsGroup = dtGroups.Select("GroupID = '" + _dtDocDetails.Rows[i][GridColumnsName.GoodGroupID.ToString()]?.ToString() + "'").Take(1).ToArray();
                                if (rowsGroup.Length > 0)
                                {
                                    decimal percent = 0;
                                    decimal.TryParse(rowsGroup[0][Classes.Personnel.PersonelGoodGroupsClass.Fields.Percent.ToString()].ToString(), out percent);

                                    if (percent > 0)
                                    {
                                        long amount = 0;
                                        long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TotalPrice.ToString()].ToString(), out amount);
                                        long tax = 0;
                                        long.TryParse(_dtDocDetails.Rows[i][GridColumnsName.TaxAndToll.ToString()].ToString(), out tax);
                                        long thisGoodCommition = (long)((amount - tax) * percent) / 100;
                                        tempTotalCommition += thisGoodCommition;
                                    }
                                }
                            }
                        }

                        lblSellerCommissionForThisInvoice.Text = string.Format("{0:#,#}", tempTotalCommition);
                    }
                    #endregion MixMode
                }

                #region Save Last Temporary

                try
                {
                    // Outside edit mode, a copy of the rows is stored in the settings under this
                    // control's name, replacing any earlier copy, so an unsaved invoice can be
                    // brought back.
                    if (!_isEdit)
                    {
                        if (Settings.Default.DSSaveSaleAndBuyTemporary == null)
                        {
                            Settings.Default.DSSaveSaleAndBuyTemporary = new DataSet();
                        }

                        if (Settings.Default.DSSaveSaleAndBuyTemporary.Tables[_controlName] != null)
                        {
                            Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Remove(_controlName);
                        }

                        // Renaming the table is required because the DataSet keys its tables by
                        // name; this also renames the live table.
                        _dtDocDetails.TableName = _controlName;
                        Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Add(_dtDocDetails.Copy());

                        Settings.Default.Save();
                    }
                }
                catch
                {
                }

                #endregion
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "CalculateTotalAmounts", ex, true);
            }
            finally
            {
                _bRaiseEvents = true;

                if (VFDClass.IsActive)
                {
                    ShowOnVFD();
                }
            }
        }

        /// <summary>
        /// Raises GridChanged only when something has subscribed to it.
        /// </summary>
        private void OnGridChanged(DataTable dtSecondMonitor, string totalPrice)
        {
            GridChanged?.Invoke(dtSecondMonitor, totalPrice);
        }

        /// <summary>
        /// Binds the grid again to _dtDocDetails with events off; index -1 leaves the cursor alone,
        /// 0 moves to the last row, and any other index moves to that row.
        /// </summary>
        private void RefetchGrid(int index)
        {
            _bRaiseEvents = false;
            gridEX1.DataSource = null;
            gridEX1.DataSource = _dtDocDetails;
            gridEX1.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
            gridEX1.AutoSizeColumns();
            _bRaiseEvents = true;
            if (index != -1 && gridEX1.RowCount > 0)
            {
                if (index != 0)
                {
                    gridEX1.MoveToRowIndex(index);
                }
                else
                {
                    gridEX1.MoveLast();
                }
            }
        }
        #endregion "Invoice Price"

        #region "Discount"

        #region "Discount Table Customer"
        /// <summary>
        /// Returns the customer-group discount percent for one good, or 0 when the discount model
        /// is different, the customer is a card customer or the good is unknown.
        /// </summary>
        private int CalculateCustomerGroupDiscount(Guid goodID)
        {
            if (SaleSettingsClass.DiscountModel != SaleSettingsClass.DiscountModelEnum.CustomerGroup)
            {
                return 0;
            }

            if (_customerIsCart)
            {
                return 0;
            }

            if (goodID == Guid.Empty)
            {
                lblDiscountTable.Text = "کالا نامشخص";
                return 0;
            }

            Int32 percentageByTimes = 0;
            Int32 percentageBybirthdayDate = 0;
            Int32 percentageByofficeDate = 0;
            // The three parts are filled through ref: time range, birthday or founding date, and
            // membership date.
            DiscountTableOfCustomerGroupClass.GetDiscount(_customerID, goodID, ref percentageByTimes, ref percentageBybirthdayDate, ref percentageByofficeDate);

            int percentage = percentageByTimes + percentageBybirthdayDate + percentageByofficeDate;

            // The sum is capped at 100: parts of 60, 30 and 20 give 100, not 110.
            if (percentage > 100)
            {
                percentage = 100;
            }

            if (percentageByTimes == 0 && percentageBybirthdayDate == 0 && percentageByofficeDate == 0)
            {
                lblDiscountTable.Text = "به این مشتری تخفیفی تعلق نمیگیرد";
                return 0;
            }

            // Each part above zero adds its own line to the label, so the label lists the reasons
            // for the discount.
            lblDiscountTable.Text = string.Empty;
            if (percentageByTimes > 0)
            {
                lblDiscountTable.Text = "-> %" + percentageByTimes.ToString() + " بابت محدوده زمانی";
                lblDiscountTable.Text += Environment.NewLine;
            }

            if (percentageBybirthdayDate > 0)
            {
                lblDiscountTable.Text += "-> %" + percentageBybirthdayDate.ToString() + " بابت تاریخ تولد- تاسیس";
                lblDiscountTable.Text += Environment.NewLine;
            }

            if (percentageByofficeDate > 0)
            {
                lblDiscountTable.Text += "-> %" + percentageByofficeDate.ToString() + " بابت تاریخ عضویت";
            }

            return percentage;
        }
        #endregion "Discount Table Customer"

        #region "Discount Table Good Group"
        /// <summary>
        /// Returns the summed discount percent defined for the given good group across all of the
        /// customer's groups, or 0 when the model is not GoodGroup, the customer is a card customer
        /// or the group is empty.
        /// </summary>
        private decimal CalculateGoodGroupDiscount(Guid goodGroupID)
        {
            if (SaleSettingsClass.DiscountModel != SaleSettingsClass.DiscountModelEnum.GoodGroup)
            {
                return 0;
            }

            if (_customerIsCart)
            {
                return 0;
            }

            if (goodGroupID == Guid.Empty)
            {
                lblDiscountTable.Text = "گروه کالا نامشخص";
                return 0;
            }

            // The customer's groups are loaded once and cached in _dtCustomerGroups until
            // ClearCustomer or ShowCustomerGroupNames replaces them.
            if (_dtCustomerGroups == null)
            {
                _dtCustomerGroups = new DataTable();
                _dtCustomerGroups = ValvoTo.Classes.CS.ConCustomerGroupsClass.GetAllCustomerGroups(_customerID, false);
            }

            // Adds the all-customers group to the cache when it is missing, so discounts defined
            // for all customers are included too.
            if (_dtCustomerGroups.Select(ConCustomerGroupsClass.Fields.CustomerGroupID + " = '" + BaseObjects.AllCustomerGroup.ToString() + "'").Length == 0)
            {
                var row = _dtCustomerGroups.NewRow();
                row[ConCustomerGroupsClass.Fields.CustomerGroupID.ToString()] = BaseObjects.AllCustomerGroup;
                row[ConCustomerGroupsClass.Fields.CustomerID.ToString()] = _customerID;
                _dtCustomerGroups.Rows.Add(row);
            }

            decimal percentage = 0m;
            DataTable dt = new DataTable();

            if (_dtCustomerGroups != null && _dtCustomerGroups.Rows.Count > 0)
            {
                for (int i = 0; i < _dtCustomerGroups.Rows.Count; i++)
                {
                    // Merges the discount rows of each of the customer's groups into one table.
                    dt.Merge(DiscountOfGoodGroupClass.GetDiscountOfCSGroup((Guid)_dtCustomerGroups.Rows[i][CustomerGroupsClass.Fields.CustomerGroupID.ToString()]));
                }
            }

            if (dt.Rows.Count > 0)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if ((Guid)dt.Rows[j][DiscountOfGoodGroupClass.Fields.GoodGroup.ToString()] == goodGroupID)
                    {
                        decimal discount = 0m;
                        decimal.TryParse(dt.Rows[j][DiscountOfGoodGroupClass.Fields.Discount.ToString()].ToString(), out discount);
                        // Matching rows are added with no cap, unlike the customer-group discount:
                        // 5 percent from each of two groups gives 10.
                        percentage += discount;
                    }
                }
            }
            lblDiscountTable.Text = "-> %" + percentage;
            return percentage;
        }
        #endregion "Discount Table Good Group"

        #endregion "Discount" 

        #region "Alarm Credit"
        /// <summary>
        /// Reloads the customer's groups, selects a price list and lists the group names in
        /// rtxtCustomerGroups.
        /// </summary>
        private void ShowCustomerGroupNames()
        {
            rtxtCustomerGroups.Text = string.Empty;
            _dtCustomerGroups = ValvoTo.Classes.CS.ConCustomerGroupsClass.GetAllCustomerGroups(_customerID, false);

            _bRaiseEvents = false;
            // The default sale price is selected first with events off; a default price from the
            // customer's group then replaces it.
            cmbSalePrices.SelectedValue = SaleSettingsClass.DefaultSalePrice;
            _bRaiseEvents = true;

            // An empty customer ID keeps the default price and leaves the list empty.
            if (_customerID == Guid.Empty)
            {
                return;
            }

            DataTable dtCustomerGroupsName = ValvoTo.Classes.CS.ConCustomerGroupsClass.GetAllCustomerGroupsName(_customerID);
            if (dtCustomerGroupsName != null && dtCustomerGroupsName.Rows.Count > 0)
            {
                try
                {
                    // Only the first group row's default price is used; if it does not parse, the
                    // default price list stays selected.
                    Guid.TryParse(dtCustomerGroupsName.Rows[0][CustomerGroupsClass.Fields.DefaultPrice.ToString()].ToString(), out _customerDefaultPrice);
                    if (_customerDefaultPrice != Guid.Empty)
                    {
                        cmbSalePrices.SelectedValue = _customerDefaultPrice;
                    }
                }
                catch (Exception ex)
                {
                    LogExceptions.LogThis(_className, "ShowCustomerGroupNames", ex, true);
                }

                for (int i = 0; i < dtCustomerGroupsName.Rows.Count; i++)
                {
                    rtxtCustomerGroups.AppendText("-> " + dtCustomerGroupsName.Rows[i][CustomerGroupsClass.Fields.CustomerGroupName.ToString()] + string.Empty);
                    rtxtCustomerGroups.AppendText(Environment.NewLine);
                }
            }
        }
        #endregion "Alarm Credit"

        #region "Clears"

        /// <summary>
        /// Shows the message for one second in a balloon tooltip placed above and to the left of
        /// the button; a new ToolTip is made on each call.
        /// </summary>
        private void ShowSavePopUp(Janus.Windows.EditControls.UIButton button, IWin32Window container, string message)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.IsBalloon = !toolTip1.IsBalloon;

            Point p = new Point(button.Location.X - 145, button.Location.Y - 35);
            toolTip1.Show(message, container, p, 1000);
        }
        /// <summary>
        /// Resets the invoice state fields, disposes the detail table and zeroes every total, so
        /// CalculateTotalAmounts takes its empty path next time.
        /// </summary>
        private void ClearControl()
        {
            _preGetCash = 0;
            _preGetCart = 0;
            _preGetCashID = Guid.Empty;
            _preGetCartID = Guid.Empty;
            _preGetOrderDestinationID = Guid.Empty;
            _oldCustomerID = Guid.Empty;
            _negativCount = false;
            _totalCount = 0;
            _selectedGood = null;

            if (_dtDocDetails != null)
            {
                _dtDocDetails.Dispose();
            }
            _dtDocDetails = null;

            txtGoodCount.Value = 0;
            nebTotalAmount.Value = 0;
            nebTotalDiscount.Value = 0;
            nebTotalTax.Value = 0;
            nebTotalPaybleAmount.Value = 0;
            nebGotMoney.Value = 0;
            nebReminder.Value = 0;
            nebTotalBuy.Value = 0;
            nebDecrease.Value = 0;
            nudInvoicePercentDiscount.Value = 0;
            nudInvoiceRialDiscount.Value = 0;
            goodTextBox.Text = string.Empty;

            ClearGoodInfo();

            selectCourierUserControl1.Clear();

            // ClearCustomer does nothing unless _clearCustomers is set, so the customer can be
            // kept across invoices.
            ClearCustomer();
            ClearSeller();

            gridEX1.RootTable.Columns[GridColumnsName.GiftCount.ToString()].Visible = false;

            if (SaleSettingsClass.ActiveSecondMonitor)
            {
                // Sends an empty table and text so the second monitor clears its rows.
                OnGridChanged(SaleSettingsClass.GetSecoundMonitorDT(), string.Empty);
            }
            OnProcess(0);
            
        }

        /// <summary>
        /// Clears the chosen seller and commission labels with events off, so the combo change does
        /// not start the handlers.
        /// </summary>
        private void ClearSeller()
        {
            _bRaiseEvents = false;
            cmbSellers.SelectedIndex = -1;
            lblsellerReminderAccount.Text = "0";
            lblsellerReminderState.Text = "---";
            lblSellerCommissionForThisInvoice.Text = "---";
            nebSellerCode.Text = "0";
            _personnelID = Guid.Empty;
            _bRaiseEvents = true;
        }

        private void ClearGoodInfo()
        {
            pcbImage.Image = Resources.CubeButton;
            grxStoreCount.DataSource = null;
            lblGoodName.Text = lblGroup.Text = lblCode.Text = lblTotalCount.Text = lblAVGBuyDependCount.Text = lblLastBuyPriceWithOutDiscount.Text = lblLastBuyPriceWithDiscount.Text = lblAVGBuy.Text = "---";
            lblAVGBuyDependCount.Tag = 0;
            // Goes backward because disposing a control removes it from the collection and moves
            // the later controls down.
            for (int i = pnlListTypeProps.Controls.Count; i > 0; i--)
            {
                pnlListTypeProps.Controls[i - 1].Dispose();
            }
        }

        /// <summary>
        /// Sets the regular customer back in place of the current customer and clears its labels,
        /// discount data and cached groups.
        /// </summary>
        private void ClearCustomer()
        {
            if (!_clearCustomers)
            {
                return;
            }
            _customerDefaultPrice = Guid.Empty;
            _dtCustomerGroups = null;
            _bRaiseEvents = false;
            _customerIsCart = false;
            _cartDiscount = 0;
            _customerID = BaseObjects.RegularCustomerID;
            txtCustomers.Text = string.Empty;
            nebCustomerCode.Text = string.Empty;
            lblCustomerTotalBuyLocal.Text = lblCustomerTotalBuyClub.Text = lblCustomerReminderAccountAndCheque.Text = lblCustomerReminderAccount.Text = lblTotalCredit.Text = lblUsageCredit.Text = lblReminderCredit.Text
                = rtxtCustomerGroups.Text = lblDiscountAccount.Text = "0";
            lblDiscountAccountState.Text = lblCustomerReminderStateAndCheque.Text = lblCustomerReminderState.Text = "---";
            lblDiscountTable.Text = "مشتری عادی";
            // Called while _bRaiseEvents is still false.
            OnCustomerChanged();
            chkAddDiscountToAccount.Enabled = false;
            chkAddDiscountToAccount.Checked = false;
            lblLastSaleToCS.Text = "---";
            _bRaiseEvents = true;
            lblPersonel.Visible = false;
            btnEditCustomer0.Enabled = true;
            // Runs after events are on again so the rows are worked out again for the regular
            // customer.
            CalculateRowAmounts(true);
        }

        #endregion "Clears"
        #endregion "FildsMethods"
    }
}
