/*
 * Applies saved grid column visibility, raises the exit and customer-changed events, and decides
 * whether the sale control may close. When the document has no rows, closing also deletes the
 * temporarily saved sale. It also sums customer-group invoice discount percentages, looks up a
 * tiered price from the loaded price list, and resets the customer to the regular one. The methods
 * share state: _dtDocDetails decides both Close and CanClose, and _customerID selects the groups
 * for the discount. ClearCustomer turns _bRaiseEvents off while it edits the customer text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Goods;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using System.Media;
using System.Drawing.Printing;
using System.Xml.Linq;
using System.Linq;
using System.Net.Http;

namespace ValvoTo.UserControls.Sale
{
    public partial class QuickSaleUserControl :ForInheritUserControl
    {
        #region Column
        /// <summary>
        /// Reads row 0 of the first table in the SaleGridColumns setting, one column per grid
        /// column, each holding a boolean string. If a setting column is missing, the grid column
        /// gets the blnStatus default: true for Row and false for the rest. A value that fails to
        /// parse also gives false, because bool.TryParse writes false on failure.
        /// </summary>
        private void SetColumnsVisibility()
        {
            try
            {
                // Hidden before the early return, so the discount column stays hidden even when no
                // settings are saved.
                if (_allowDiscount == false)
                    this.gridEX1.RootTable.Columns[GridColumnsName.ManualDiscount.ToString()].Visible = false;
                // With no saved settings, every other column keeps the visibility it already had.
                if(Properties.Settings.Default.SaleGridColumns == null || Properties.Settings.Default.SaleGridColumns.Tables.Count==0)
                    return;
                DataTable dtSettings = Properties.Settings.Default.SaleGridColumns.Tables[0];
                if (dtSettings != null && dtSettings.Rows.Count >0)
                {
                    bool blnStatus = true;
                    if(dtSettings.Columns[GridColumnsName.Row.ToString()]!=null)
                        bool.TryParse(dtSettings.Rows[0][GridColumnsName.Row.ToString()].ToString(), out blnStatus);
                    this.gridEX1.RootTable.Columns[GridColumnsName.Row.ToString()].Visible = blnStatus;

                  
                    blnStatus = false;
                    if (dtSettings.Columns[GridColumnsName.GoodName.ToString()] != null)
                        bool.TryParse(dtSettings.Rows[0][GridColumnsName.GoodName.ToString()].ToString(), out blnStatus);
                        this.gridEX1.RootTable.Columns[GridColumnsName.GoodName.ToString()].Visible = blnStatus;
                    

                    blnStatus = false;
                    if (dtSettings.Columns[GridColumnsName.GoodCode.ToString()] != null)
                        bool.TryParse(dtSettings.Rows[0][GridColumnsName.GoodCode.ToString()].ToString(), out blnStatus);
                    this.gridEX1.RootTable.Columns[GridColumnsName.GoodCode.ToString()].Visible = blnStatus;

                  
                    blnStatus = false;
                    if (dtSettings.Columns[GridColumnsName.UnitPrice.ToString()] != null)
                        bool.TryParse(dtSettings.Rows[0][GridColumnsName.UnitPrice.ToString()].ToString(), out blnStatus);
                    this.gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()].Visible = blnStatus;

                  
                    blnStatus = false;
                    if (dtSettings.Columns[GridColumnsName.Count.ToString()] != null)
                        bool.TryParse(dtSettings.Rows[0][GridColumnsName.Count.ToString()].ToString(), out blnStatus);
                    this.gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].Visible = blnStatus;

                 
                    blnStatus = false;
                    if (dtSettings.Columns[GridColumnsName.Unit.ToString()] != null)
                        bool.TryParse(dtSettings.Rows[0][GridColumnsName.Unit.ToString()].ToString(), out blnStatus);
                    this.gridEX1.RootTable.Columns[GridColumnsName.Unit.ToString()].Visible = blnStatus;

                   
                    blnStatus = false;
                    if (dtSettings.Columns[GridColumnsName.ManualDiscount.ToString()] != null)
                        bool.TryParse(dtSettings.Rows[0][GridColumnsName.ManualDiscount.ToString()].ToString(), out blnStatus);
                    this.gridEX1.RootTable.Columns[GridColumnsName.ManualDiscount.ToString()].Visible = blnStatus;
                    // Applied after the saved value, so a saved true cannot show manual discount
                    // when discounts are not allowed.
                    if (_allowDiscount == false)
                        this.gridEX1.RootTable.Columns[GridColumnsName.ManualDiscount.ToString()].Visible = false;
                    blnStatus = false;
                    if (dtSettings.Columns[GridColumnsName.AutoDiscount.ToString()] != null)
                        bool.TryParse(dtSettings.Rows[0][GridColumnsName.AutoDiscount.ToString()].ToString(), out blnStatus);
                    this.gridEX1.RootTable.Columns[GridColumnsName.AutoDiscount.ToString()].Visible = blnStatus;

                  
                    blnStatus = false;
                    if (dtSettings.Columns[GridColumnsName.TaxAndToll.ToString()] != null)
                        bool.TryParse(dtSettings.Rows[0][GridColumnsName.TaxAndToll.ToString()].ToString(), out blnStatus);
                    this.gridEX1.RootTable.Columns[GridColumnsName.TaxAndToll.ToString()].Visible = blnStatus;


                   
                    blnStatus = false;
                    if (dtSettings.Columns[GridColumnsName.TotalPrice.ToString()] != null)
                        bool.TryParse(dtSettings.Rows[0][GridColumnsName.TotalPrice.ToString()].ToString(), out blnStatus);
                    this.gridEX1.RootTable.Columns[GridColumnsName.TotalPrice.ToString()].Visible = blnStatus;

                    
                    blnStatus = false;
                    if (dtSettings.Columns[GridColumnsName.RowDescription.ToString()] != null)
                        bool.TryParse(dtSettings.Rows[0][GridColumnsName.RowDescription.ToString()].ToString(), out blnStatus);
                    this.gridEX1.RootTable.Columns[GridColumnsName.RowDescription.ToString()].Visible = blnStatus;

                    // ShowPrice holds a property Guid, not a boolean. If the setting column is
                    // absent, _showPriceID keeps its earlier value. An unparseable value becomes
                    // Guid.Empty, which hides the column.
                    if (dtSettings.Columns[GridColumnsName.ShowPrice.ToString()] != null)
                        Guid.TryParse(dtSettings.Rows[0][GridColumnsName.ShowPrice.ToString()].ToString(), out this._showPriceID);
                    if (this._showPriceID != Guid.Empty)
                    {
                        // The caption shows the name of the chosen property, so the column is
                        // labelled by what it displays.
                        this.gridEX1.RootTable.Columns[GridColumnsName.ShowPrice.ToString()].Caption = Property.GetPropName(this._showPriceID);
                        this.gridEX1.RootTable.Columns[GridColumnsName.ShowPrice.ToString()].Visible = true;
                    }
                    else
                        this.gridEX1.RootTable.Columns[GridColumnsName.ShowPrice.ToString()].Visible = false;
                    // GoodSerial follows RV2.Maduls.GoodSerial regardless of the saved settings.
                    this.gridEX1.RootTable.Columns[GridColumnsName.GoodSerial.ToString()].Visible = RV2.Maduls.GoodSerial;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an unknown grid column key, is logged, and columns
                // already set keep their new visibility.
                Classes.Global.LogExceptions.LogThis("QuickSaleUserControl", "SetColumnVisibility", ex, false);
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Raises Exit with this control as the sender; with no subscribers nothing happens.
        /// </summary>
        public void OnExit()
        {
            if (Exit != null)
                Exit(this);
        }
        #endregion

        #region Close
        /// <summary>
        /// Returns whether the control may close. With no rows it removes the temporary "Sale"
        /// table, saves settings, disposes the details table and returns true. With rows and
        /// askForSave it calls DoNew(true) and retries. With rows and no asking it returns false.
        /// </summary>
        public bool Close(bool askForSave)
        {
            // Starts false, so every path except the empty-document branch reports that closing is
            // refused.
            this._allowClose = false;
            if (this._dtDocDetails == null || this._dtDocDetails.Rows.Count == 0)
            {
                
                if (Properties.Settings.Default.DSSaveSaleAndBuyTemporary != null && Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables["Sale"] != null)
                {
                    Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Remove("Sale");
                    // Persisting the settings makes the removal of the stored sale outlive this
                    // session.
                    Properties.Settings.Default.Save();
                }
                if (this._dtDocDetails != null)
                    this._dtDocDetails.Dispose();
                this._dtDocDetails = null;
                this._allowClose = true;
            }
            else if (askForSave)
            {
                DoNew(true);
                // The retry passes false, so it cannot recurse again. It returns true only if
                // DoNew left _dtDocDetails null or empty, and that result reaches the caller
                // through _allowClose.
                Close(false);
            }
            return this._allowClose;

        }

        /// <summary>
        /// Applies the same test as Close but without side effects: true only for a null or empty
        /// details table.
        /// </summary>
        public bool CanClose()
        {
            if (this._dtDocDetails != null && this._dtDocDetails.Rows.Count > 0)
                return false;
            return true;
        }
        #endregion

        public void GetFocus()
        {
            this.goodTextBox.Focus();
        }

        #region Discount
        /// <summary>
        /// Returns the sum of matching discount percents over every group of _customerID. It
        /// returns 0 unless the model is SaleInvoice and the payable total is non-zero. Percents
        /// from several groups and rows add up with no cap.
        /// </summary>
        private int CalculateSaleInvoiceDiscount()
        {
            if (SaleSettingsClass.DiscountModel != SaleSettingsClass.DiscountModelEnum.SaleInvoice || this.nebTotalPaybleAmount.Value ==0)
                return 0;
            int intResult = 0;
            DataTable dtGrouops = ConCustomerGroupsClass.GetAllCustomerGroups(this._customerID, true);

            if (dtGrouops != null)
            {
                for (int x = 0; x < dtGrouops.Rows.Count; ++x)
                {
                    DataTable dtDiscounts = CustomerGroupsClass.GetCustomerGroupDiscountInSaleDoc((Guid)dtGrouops.Rows[x][ConCustomerGroupsClass.Fields.CustomerGroupID.ToString()]);
                    if (dtDiscounts != null)
                    {
                        for (int j = 0; j < dtDiscounts.Rows.Count; ++j)
                        {
                            Int64 from;
                            // Unparseable values become 0. A from of 0 accepts any positive total,
                            // a to of 0 removes the upper bound, and a percent of 0 adds nothing.
                            Int64.TryParse(dtDiscounts.Rows[j][CustomerGroupsClass.DiscountTableFields.FromAmount.ToString()].ToString(), out from);
                            Int64 to;
                            Int64.TryParse(dtDiscounts.Rows[j][CustomerGroupsClass.DiscountTableFields.ToAmount.ToString()].ToString(), out to);
                            int pers;
                            int.TryParse(dtDiscounts.Rows[j][CustomerGroupsClass.DiscountTableFields.Percent.ToString()].ToString(), out pers);

                            // Lower bound exclusive, upper inclusive, and to == 0 means unbounded.
                            // Example: total 1,500,000 with rows (1,000,000 to 2,000,000, 5%) and
                            // (0 to 0, 2%) matches both rows, giving 7.
                            if (nebTotalPaybleAmount.Value > from && (nebTotalPaybleAmount.Value <= to || to == 0))
                                intResult += pers;
                        }
                    }
                }
            }
            return intResult;
        }
        #endregion

        #region Price
        /// <summary>
        /// Returns the list price for a count and unit, or -1 when the price list is empty or no
        /// tier matches. An empty unit Guid is treated as BaseObjects.NumberClassID.
        /// </summary>
        private long GetPriceOfList(Guid unitID, decimal count)
        {
            if (this._dtPriceList != null && this._dtPriceList.Rows.Count > 0)
            {
                if (unitID == Guid.Empty)
                    unitID = BaseObjects.NumberClassID;
                // Tier range is FromCount inclusive and ToCount exclusive, sorted by FromCount
                // ascending, and the first match wins. Example: count 5 with tiers 1 to 5 and 5 to
                // 10 picks the second tier.
                DataRow[] drPrices = this._dtPriceList.Select(GoodPriceListClass.Fields.FromCount.ToString() + " <= '" + count.ToString() + "' AND " + GoodPriceListClass.Fields.ToCount.ToString() + " > '" + count.ToString() + "' AND " + GoodPriceListClass.Fields.Unit.ToString() + " = '" + unitID.ToString() + "'", GoodPriceListClass.Fields.FromCount.ToString());
                if (drPrices.Length > 0)
                {
                    Int64 intPrice;
                    // A price that fails to parse returns 0 rather than -1.
                    Int64.TryParse(drPrices[0][GoodPriceListClass.Fields.Price.ToString()].ToString(), out intPrice);
                    return intPrice;
                }
                return -1;
            }
            return -1;
        }

        #endregion

        #region Customer
        /// <summary>
        /// Passes the customer text box contents to subscribers; with no subscribers nothing
        /// happens.
        /// </summary>
        public void OnCustomerChanged()
        {
            if (CustomerChanged != null)
                this.CustomerChanged(this, this.txtCustomers.Text);
        }

        /// <summary>
        /// Resets to the regular customer and drops the cart flag and cart discount. _bRaiseEvents
        /// is false during the text change, so handlers that check it skip this change.
        /// </summary>
        private void ClearCustomer()
        {
            this._bRaiseEvents = false;
            this._customerIsCart = false;
            this._cartDiscount = 0;
            this._customerID = BaseObjects.RegularCustomerID;
            this.txtCustomers.Text = string.Empty;
            OnCustomerChanged();
            this._bRaiseEvents = true;
            // Runs after events are re-enabled, so row amounts are recalculated without the cart
            // discount.
            CalculateRowAmounts(true);
            
        }
        #endregion

        /// <summary>
        /// Unsubscribes from the static settings events so they no longer hold this control after
        /// disposal. This happens whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            GlobalSettingsClass.GlobalSettingsChangedForSale -= GlobalSettingsClass_GlobalSettingsChanged;
            SaleSettingsClass.SaleSettingsChanged-=SaleSettingsClass_SaleSettingsChanged;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
