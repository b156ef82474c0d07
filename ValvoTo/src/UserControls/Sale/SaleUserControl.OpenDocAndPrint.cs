/*
 * Rebuilds the sale grid in two ways: from a stored document (header plus detail rows) through
 * OpenDocForEdit, or from a temporary detail table kept in application settings through
 * OpenUnSavedDoc. Both turn each source row into a new row of _dtDocDetails, with _bRaiseEvents
 * switched off around each insert, then refresh the grid, recalculate amounts and set the toolbar
 * mode. After a sale, DoPrint, DoLabelPrint, DoLateralPrint and SenSMS print the invoice, labels
 * and side-printer slips and message the customer. They read shared fields such as
 * _saleInvoicePrintFields, _dtDocDetailsForLateralAndLabelPrint, _savedDocNumber,
 * _savedInvoiceNumber and _customerID, which must be filled before they run. OnCustomerChanged and
 * OnSale raise the control's events for subscribers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Labeling;

namespace ValvoTo.UserControls.Sale
{
    /// <summary>
    /// سند فروش (همچنین سند سفارش فروش)
    /// </summary>
    public partial class SaleUserControl : Global.ForInheritUserControl
    {
        /// <summary>
        /// Loads the document whose header ID is in _headerDocID into the form. Header values fill
        /// the customer, seller, courier, description and discount controls, and each detail row
        /// becomes a row of _dtDocDetails. Nothing is loaded when the ID is empty, when fewer than
        /// two tables come back, or when the header table has no rows. Errors are logged, not
        /// thrown.
        /// </summary>
        private void OpenDocForEdit()
        {
            try
            {
                if (_headerDocID == Guid.Empty)
                    return;

                // Set before any control is touched. The finally block clears it on every exit,
                // including the early returns below and any exception.
                _openDocForEditIsWorking = true;
                // Table 0 of the result is read as the header and table 1 as the detail rows. Only
                // the first header row is used.
                DataSet ds = Classes.Sale.SaleHeaderDocClass.GetDocWithDetails(_headerDocID);

                if (ds == null)
                    return;

                // Both the header and the detail table are required, so a result with a single
                // table is ignored completely.
                if (ds.Tables.Count < 2)
                    return;
                DataTable dtSaleHeader = ds.Tables[0];
                if (dtSaleHeader == null || dtSaleHeader.Rows.Count == 0)
                    return;
                // Skipped when an order is being turned into an invoice. Otherwise the header and
                // detail tables are passed with true before any control is filled.
                if (!_isOrderToInvoice)
                    Classes.Sale.SaleHeaderDocClass.InsertSaleDeleteOrCopy(dtSaleHeader, ds.Tables[1], true);

                // Exactly one of the two radio buttons ends up checked: an order checks rdoOrder,
                // and anything else checks rdoSale.
                rdoSale.Checked = !_isOrder;
                rdoOrder.Checked = !rdoSale.Checked;

                // The column is checked before it is read, so a result without a customer column
                // loads with the customer fields left as they were.
                if (dtSaleHeader.Columns[Classes.Sale.SaleHeaderDocClass.Fields.CustomerID.ToString()] != null)
                {
                    // The type test skips DBNull and any non-Guid value, which leaves the previous
                    // _customerID in place. Both _customerID and _oldCustomerID receive the same
                    // loaded value, so they match until another customer is picked.
                    if (dtSaleHeader.Rows[0][Classes.Sale.SaleHeaderDocClass.Fields.CustomerID.ToString()] is Guid)
                    {
                        _customerID = (Guid)dtSaleHeader.Rows[0][Classes.Sale.SaleHeaderDocClass.Fields.CustomerID.ToString()];
                        _oldCustomerID = (Guid)dtSaleHeader.Rows[0][Classes.Sale.SaleHeaderDocClass.Fields.CustomerID.ToString()];

                        // The regular and kiosk customers are never shown in the customer box.
                        // Only a named customer gets its code and name filled in, followed by the
                        // same selection handler call.
                        if (_customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
                        {
                            txtCustomers.ItemType = Global.ListTextBoxUserControl.ItemTypeEnum.Customers;
                            // SelectedID is set before Text. The handler then receives the ID
                            // together with the code box's display text, not the numeric value.
                            txtCustomers.SelectedID = _customerID;
                            nebCustomerCode.Value = Classes.CS.CSClass.GetCSCode(_customerID);
                            txtCustomers.Text = Classes.CS.CSClass.GetCSName(_customerID);
                            txtCustomers.RaiseEvent = true;
                            txtCustomer_SelectedItem(_customerID, nebCustomerCode.Text);
                        }
                    }
                }

                // In Invoice and MixMode commission modes, the seller saved with the document is
                // selected in cmbSellers. Any other mode leaves the seller combo unchanged.
                if (Classes.Sale.SaleSettingsClass.CommisionMode == Classes.Sale.SaleSettingsClass.CommisionModeEnum.Invoice ||
                    Classes.Sale.SaleSettingsClass.CommisionMode == Classes.Sale.SaleSettingsClass.CommisionModeEnum.MixMode)
                {
                    _personnelID = Classes.Personnel.PersonnelClass.GetPersonnelOfHeaderlDoc(_headerDocID);
                    cmbSellers.SelectedValue = _personnelID;
                }

                // Pre-payment cash and card amounts, their IDs and the order destination are read
                // only outside edit mode and only for a named customer. All five fields are filled
                // through ref.
                if (!_isEdit)
                {
                    if (_customerID != Guid.Empty && _customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
                        Classes.Sale.SaleHeaderDocClass.GetPreGet(_headerDocID, ref _preGetCash, ref _preGetCart, ref _preGetCashID,
                            ref _preGetCartID, ref _preGetOrderDestinationID);
                }

                long increase;
                // long.TryParse leaves 0 when the cell is DBNull (whose ToString is empty) or is
                // not a whole number. A missing header value therefore reads as zero instead of
                // throwing; the same holds for every TryParse below.
                long.TryParse(dtSaleHeader.Rows[0][Classes.Sale.SaleHeaderDocClass.Fields.Increase.ToString()].ToString(), out increase);

                long decrease;
                long.TryParse(dtSaleHeader.Rows[0][Classes.Sale.SaleHeaderDocClass.Fields.Decrease.ToString()].ToString(), out decrease);

                // The document number is kept as raw text, so a non-numeric value still survives
                // here.
                _editDocNumber = dtSaleHeader.Rows[0][Classes.Sale.SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()].ToString();

                long sequenceDocNumber;
                long.TryParse(dtSaleHeader.Rows[0][Classes.Sale.SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()].ToString(), out sequenceDocNumber);

                long invoiceNumber;
                long.TryParse(dtSaleHeader.Rows[0][Classes.Sale.SaleHeaderDocClass.Fields.InvoiceNumber.ToString()].ToString(), out invoiceNumber);

                long oldOutgoFee = 0;
                // oldOutgoFee is filled through ref. The courier control is set only when a
                // non-empty courier ID comes back; otherwise its current selection stays.
                Guid courierID = Classes.Sale.SaleHeaderDocClass.GetCourierID(_headerDocID,ref oldOutgoFee);
                if (courierID != Guid.Empty)
                {
                    selectCourierUserControl1.SelectedCourier = courierID;
                }

                // This header total is later reduced by the sum of row discounts and by the amount
                // gone to account, which gives the invoice-level rial discount.
                long totalDiscount;
                long.TryParse(dtSaleHeader.Rows[0][Classes.Sale.SaleHeaderDocClass.Fields.TotalDiscount.ToString()].ToString(), out totalDiscount);

                // The description goes straight into the combo text, and a DBNull cell becomes an
                // empty string.
                cmbDescription.Text = dtSaleHeader.Rows[0][Classes.Sale.SaleHeaderDocClass.Fields.Description.ToString()].ToString();

                DataTable dtSaleDetail = ds.Tables[1];
                // All grid and toolbar work below runs only when there are detail rows. A document
                // with a header but no details fills the header controls only and leaves the
                // toolbar as it was.
                if (dtSaleDetail != null && dtSaleDetail.Rows.Count > 0)
                {
                    // Running sum of manual plus automatic discount, counted only for rows that
                    // are actually added. Skipped rows add nothing.
                    long minusDiff = 0;

                    for (int i = 0; i < dtSaleDetail.Rows.Count; i++)
                    {
                        DataRow dr = _dtDocDetails.NewRow();
                        // Numbering follows the rows already in _dtDocDetails, so skipped rows
                        // leave no gap. For example, if the second of three saved rows is skipped,
                        // the third becomes row 2.
                        dr[GridColumnsName.Row.ToString()] = _dtDocDetails.Rows.Count + 1;

                        if (dtSaleDetail.Rows[i][GridColumnsName.GoodID.ToString()] is Guid)
                        {
                            Guid selectedGoodID = (Guid)dtSaleDetail.Rows[i][GridColumnsName.GoodID.ToString()];
                            dr[GridColumnsName.GoodID.ToString()] = (Guid)dtSaleDetail.Rows[i][GridColumnsName.GoodID.ToString()];
                            Good loadedGood = Good.Load(selectedGoodID);
                            if (loadedGood != null)
                            {
                                // _selectedGood is replaced by every good that loads, including
                                // one rejected below for stock-taking. After the loop it holds the
                                // last loaded good.
                                _selectedGood = loadedGood;
                                // For a sale (not an order), a good whose group is in
                                // _stokTakingGroupsList is refused. A warning box is shown, and
                                // the prepared row is never added.
                                if (!_isOrder && _stokTakingGroupsList != null
                                    && _stokTakingGroupsList.Count > 0 && _stokTakingGroupsList.Contains(_selectedGood.GroupID))
                                {
                                    MyMessageBox.Show("گروه کالای (" + _selectedGood.GoodName + ") در حال انبار گردانی میباشد و امکان فروش آن " +
                                                      "وجود ندارد", "انبار گردانی", MyMessageBoxIcon.Warning);
                                }
                                else
                                {
                                    dr[GridColumnsName.GoodCode.ToString()] = _selectedGood.Properties[BaseObjects.GoodCodePropertyID].Value;
                                    dr[GridColumnsName.GoodID.ToString()] = _selectedGood.GoodID;
                                    dr[GridColumnsName.GoodGroupID.ToString()] = _selectedGood.GroupID;
                                    dr[GridColumnsName.Row.ToString()] = _dtDocDetails.Rows.Count + 1;
                                    dr[GridColumnsName.GoodName.ToString()] = _selectedGood.GoodName;
                                    dr[GridColumnsName.GoodSerial.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.GoodSerial.ToString()];
                                    // The saved unit price goes into both UnitPrice and
                                    // BaseUnitPrice, and the saved count into both Count and
                                    // MainCount. Each loaded row therefore starts with matching
                                    // pairs.
                                    dr[GridColumnsName.UnitPrice.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.UnitPrice.ToString()];
                                    dr[GridColumnsName.BaseUnitPrice.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.UnitPrice.ToString()];
                                    dr[GridColumnsName.Count.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.Count.ToString()];
                                    dr[GridColumnsName.MainCount.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.Count.ToString()];
                                    //دلیل آن این است که آن فراری که واحد اولیه ثانویه و ازلی برای کالاها داشتیم تغییر یافته و الان فقط تعدادی را
                                    //به عنوان واحد در نظر می گیریم
                                    dr[GridColumnsName.GiftCount.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.GiftCount.ToString()];

                                    // A saved non-empty UnitID is loaded as a good, and its name
                                    // is shown as the unit. Otherwise the unit name comes from the
                                    // good's main-unit property, and it stays unset when that
                                    // property or its object value is null.
                                    if (dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.UnitID.ToString()] is Guid &&
                                        (Guid)dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.UnitID.ToString()] != Guid.Empty)
                                    {
                                        Guid unitID = (Guid)dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.UnitID.ToString()];
                                        if (unitID != Guid.Empty)
                                        {
                                            Good unitGood = Good.Load(unitID);
                                            if (unitGood != null)
                                                dr[GridColumnsName.Unit.ToString()] = unitGood.GoodName;
                                        }
                                    }
                                    else
                                    {
                                        Classes.Goods.Property unitProperty = _selectedGood.Properties[BaseObjects.GoodMainUnitPropertyID];
                                        if (unitProperty != null && unitProperty.ObjectValue != null)
                                            dr[GridColumnsName.Unit.ToString()] = unitProperty.ObjectValue.GoodName;
                                    }

                                    long manualDiscount;
                                    // Manual discount is copied into both ManualDiscount and
                                    // ManualDiscountReal, so the two start equal for a loaded row.
                                    long.TryParse(dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.ManualDiscount.ToString()].ToString(), out manualDiscount);
                                    dr[GridColumnsName.ManualDiscount.ToString()] = manualDiscount;
                                    //وقتی فاکتوری رو ویرایش میکنیم و بعد میخوایم سود کالا رو ببینیم
                                    //در کل به مشکل بر می خوریم و سود کالا منفی می شود. مارجین ریل ای برای جلوگیری از منفی شدن سود کالا می باشد
                                    dr[GridColumnsName.ManualDiscountReal.ToString()] = manualDiscount;

                                    // The manual-discount column is made visible as soon as any
                                    // loaded row has a positive manual discount. It is never
                                    // hidden here.
                                    if (manualDiscount > 0 && gridEX1.RootTable != null)
                                        gridEX1.RootTable.Columns[GridColumnsName.ManualDiscount.ToString()].Visible = true;
                                    long autoDiscount;
                                    long.TryParse(dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.AutoDiscount.ToString()].ToString(), out autoDiscount);
                                    dr[GridColumnsName.AutoDiscount.ToString()] = autoDiscount;

                                    // Example: one row with manual 1,000 and auto 500, and another
                                    // with manual 0 and auto 2,000, give minusDiff = 3,500.
                                    minusDiff += manualDiscount + autoDiscount;

                                    // Tax and toll flags default to false. bool.TryParse accepts
                                    // only text like "True" or "false" (in any case), so any other
                                    // property value also gives false.
                                    dr[GridColumnsName.HaseTax.ToString()] = false;
                                    Classes.Goods.Property prop = _selectedGood.Properties[BaseObjects.GoodTaxPropertyID];
                                    if (prop != null && prop.Value != null)
                                    {
                                        bool hasTax;
                                        bool.TryParse(_selectedGood.Properties[BaseObjects.GoodTaxPropertyID].Value.ToString(), out hasTax);
                                        dr[GridColumnsName.HaseTax.ToString()] = hasTax;
                                    }

                                    dr[GridColumnsName.HaseToll.ToString()] = false;
                                    Classes.Goods.Property prop1 = _selectedGood.Properties[BaseObjects.GoodTollPropertyID];
                                    if (prop1 != null && prop1.Value != null)
                                    {
                                        bool hasToll;
                                        bool.TryParse(_selectedGood.Properties[BaseObjects.GoodTollPropertyID].Value.ToString(), out hasToll);
                                        dr[GridColumnsName.HaseToll.ToString()] = hasToll;
                                    }

                                    // The store comes from the current cash, not from the saved
                                    // detail row.
                                    dr[GridColumnsName.StoreID.ToString()] =
                                        Classes.Cash.CashClass.GetStoreOfCurrentCash();

                                    dr[GridColumnsName.RowDescription.ToString()] =
                                        dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.RowDescription.ToString()];

                                    dr[GridColumnsName.StoreExitDetailID.ToString()] =
                                        dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.StoreExitDetailID.ToString()];

                                    // Every loaded row gets a fresh TempID. The commission display
                                    // at the end finds the current row by this value.
                                    dr[GridColumnsName.TempID.ToString()] = Guid.NewGuid();

                                    // _bRaiseEvents is off only while the row is inserted, so
                                    // handlers that check it ignore this insert.
                                    _bRaiseEvents = false;
                                    _dtDocDetails.Rows.Add(dr);
                                    _bRaiseEvents = true;
                                }
                            }
                        }
                    }

                    // Snapshot of the rows exactly as loaded, taken before any recalculation
                    // changes them.
                    _dtDocDetailsBeforEdit = _dtDocDetails.Copy();
                    RefetchGrid(0);
                    // nebTotalDiscount is zeroed before CalculateRowAmounts runs. The invoice
                    // discount is written only after the rows are recalculated.
                    nebTotalDiscount.Value = 0;
                    CalculateRowAmounts(true);

                    long discountGoneToAccount;
                    long.TryParse(dtSaleHeader.Rows[0][Classes.Sale.SaleHeaderDocClass.Fields.DiscountGoneToAccount.ToString()].ToString(), out discountGoneToAccount);

                    _bRaiseEvents = false;
                    // Invoice rial discount = header total − row discounts − amount gone to
                    // account. Example: 50,000 − 15,000 − 20,000 = 15,000. A zero or negative
                    // result leaves the control's current value, and events are off while it is
                    // set.
                    if (totalDiscount - minusDiff - discountGoneToAccount > 0)
                        nudInvoiceRialDiscount.Value = totalDiscount - minusDiff - discountGoneToAccount;
                    _bRaiseEvents = true;

                    // Any positive amount gone to account ticks the add-to-account box. Zero
                    // leaves the box as it is.
                    if (discountGoneToAccount > 0)
                        chkAddDiscountToAccount.Checked = true;

                    // Shows the last loaded good and then the totals. The toolbar goes to Saved
                    // mode, with plain Save enabled only when saving without printing is allowed.
                    LoadGood(_selectedGood, false);
                    CalculateTotalAmounts();
                    toolbar1.Mode = ToolbarMode.Saved;
                    toolbar1.SaveAndPrintButtonEnabled = true;
                    toolbar1.SaveButtonEnabled = _allowSaveWithoutPrint;

                    if (gridEX1.CurrentRow != null)
                    {
                        // Commission is shown only when the current row's TempID cell holds a
                        // Guid.
                        if (gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value is Guid)
                            ShowPersonnelGoodCommision((Guid)gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with the class and method name and not rethrown. The finally block still
                // resets the loading flag.
                LogExceptions.LogThis(_className, "OpenDocForEdit", ex, true);
            }
            finally
            {
                _openDocForEditIsWorking = false;
            }
        }

        /// <summary>
        /// Restores a sale kept temporarily in application settings. Rows of the table named after
        /// this control are rebuilt into _dtDocDetails much as OpenDocForEdit does, but without any
        /// header, customer, seller or discount data. The loading flag used by OpenDocForEdit is
        /// not set here.
        /// </summary>
        private void OpenUnSavedDoc()
        {
            try
            {
                // Only the first tab restores anything. A missing data set, an empty one, or one
                // without a table named _controlName leaves the form untouched.
                if (!IsTheFirstTab || Properties.Settings.Default.DSSaveSaleAndBuyTemporary == null ||
                    Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Count == 0 ||
                    Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables[_controlName] == null)
                    return;

                DataTable dtSaleDetail = Properties.Settings.Default.DSSaveSaleAndBuyTemporary.Tables[_controlName];
                if (dtSaleDetail != null && dtSaleDetail.Rows.Count > 0)
                {
                    long minusDiff = 0;

                    for (int i = 0; i < dtSaleDetail.Rows.Count; i++)
                    {
                        DataRow dr = _dtDocDetails.NewRow();
                        // Numbered from the current row count, as in OpenDocForEdit, so goods
                        // refused for stock-taking leave no gap in numbering.
                        dr[GridColumnsName.Row.ToString()] = _dtDocDetails.Rows.Count + 1;

                        if (dtSaleDetail.Rows[i][GridColumnsName.GoodID.ToString()] is Guid)
                        {
                            Guid selectedGoodID = (Guid)dtSaleDetail.Rows[i][GridColumnsName.GoodID.ToString()];
                            dr[GridColumnsName.GoodID.ToString()] = (Guid)dtSaleDetail.Rows[i][GridColumnsName.GoodID.ToString()];
                            Good loadedGood = Good.Load(selectedGoodID);
                            if (loadedGood != null)
                            {
                                _selectedGood = loadedGood;
                                if (!_isOrder && _stokTakingGroupsList != null
                                    && _stokTakingGroupsList.Count > 0 && _stokTakingGroupsList.Contains(_selectedGood.GroupID))
                                {
                                    MyMessageBox.Show("گروه کالای (" + _selectedGood.GoodName + ") در حال انبار گردانی میباشد و امکان فروش آن " +
                                                      "وجود ندارد", "انبار گردانی", MyMessageBoxIcon.Warning);
                                }
                                else
                                {
                                    dr[GridColumnsName.GoodCode.ToString()] = _selectedGood.Properties[BaseObjects.GoodCodePropertyID].Value;
                                    dr[GridColumnsName.GoodID.ToString()] = _selectedGood.GoodID;
                                    dr[GridColumnsName.GoodGroupID.ToString()] = _selectedGood.GroupID;
                                    dr[GridColumnsName.Row.ToString()] = _dtDocDetails.Rows.Count + 1;
                                    dr[GridColumnsName.GoodName.ToString()] = _selectedGood.GoodName;
                                    dr[GridColumnsName.GoodSerial.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.GoodSerial.ToString()];
                                    dr[GridColumnsName.UnitPrice.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.UnitPrice.ToString()];
                                    dr[GridColumnsName.BaseUnitPrice.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.UnitPrice.ToString()];
                                    dr[GridColumnsName.Count.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.Count.ToString()];
                                    dr[GridColumnsName.MainCount.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.Count.ToString()];
                                    //دلیل آن این است که آن فراری که واحد اولیه ثانویه و ازلی برای کالاها داشتیم تغییر یافته و الان فقط تعدادی را
                                    //به عنوان واحد در نظر می گیریم
                                    dr[GridColumnsName.GiftCount.ToString()] = dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.GiftCount.ToString()];

                                    // No saved UnitID is consulted here. The unit always comes
                                    // from the good's main-unit property and stays unset when that
                                    // property or its object value is null.
                                    Classes.Goods.Property unitProperty = _selectedGood.Properties[BaseObjects.GoodMainUnitPropertyID];
                                    if (unitProperty != null && unitProperty.ObjectValue != null)
                                        dr[GridColumnsName.Unit.ToString()] = unitProperty.ObjectValue.GoodName;

                                    long manualDiscount;
                                    long.TryParse(dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.ManualDiscount.ToString()].ToString(), out manualDiscount);
                                    dr[GridColumnsName.ManualDiscount.ToString()] = manualDiscount;
                                    //وقتی فاکتوری رو ویرایش میکنیم و بعد میخوایم سود کالا رو ببینیم
                                    //در کل به مشکل بر می خوریم و سود کالا منفی می شود. مارجین ریل ای برای جلوگیری از منفی شدن سود کالا می باشد
                                    dr[GridColumnsName.ManualDiscountReal.ToString()] = manualDiscount;


                                    if (manualDiscount > 0 && gridEX1.RootTable != null)
                                        gridEX1.RootTable.Columns[GridColumnsName.ManualDiscount.ToString()].Visible = true;
                                    long autoDiscount;
                                    long.TryParse(dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.AutoDiscount.ToString()].ToString(), out autoDiscount);
                                    dr[GridColumnsName.AutoDiscount.ToString()] = autoDiscount;

                                    // The automatic discount is counted into minusDiff first and
                                    // then cleared to 0 in the row. A restored row therefore
                                    // carries only its manual discount.
                                    minusDiff += manualDiscount + autoDiscount;

                                    dr[GridColumnsName.AutoDiscount.ToString()] = 0;

                                    dr[GridColumnsName.HaseTax.ToString()] = false;
                                    Classes.Goods.Property prop = _selectedGood.Properties[BaseObjects.GoodTaxPropertyID];
                                    if (prop != null && prop.Value != null)
                                    {
                                        bool hasTax;
                                        bool.TryParse(_selectedGood.Properties[BaseObjects.GoodTaxPropertyID].Value.ToString(), out hasTax);
                                        dr[GridColumnsName.HaseTax.ToString()] = hasTax;
                                    }

                                    dr[GridColumnsName.HaseToll.ToString()] = false;
                                    Classes.Goods.Property prop1 = _selectedGood.Properties[BaseObjects.GoodTollPropertyID];
                                    if (prop1 != null && prop1.Value != null)
                                    {
                                        bool hasToll;
                                        bool.TryParse(_selectedGood.Properties[BaseObjects.GoodTollPropertyID].Value.ToString(), out hasToll);
                                        dr[GridColumnsName.HaseToll.ToString()] = hasToll;
                                    }

                                    dr[GridColumnsName.StoreID.ToString()] =
                                        Classes.Cash.CashClass.GetStoreOfCurrentCash();
                                    dr[GridColumnsName.RowDescription.ToString()] =
                                        dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.RowDescription.ToString()];

                                    dr[GridColumnsName.StoreExitDetailID.ToString()] =
                                        dtSaleDetail.Rows[i][Classes.Sale.SaleDetailDocClass.Fields.StoreExitDetailID.ToString()];

                                    dr[GridColumnsName.TempID.ToString()] = Guid.NewGuid();

                                    try
                                    {
                                        // When a show-price property ID is configured, that
                                        // property's value is parsed into ShowPrice. Any exception
                                        // while reading it is swallowed, so the row is still
                                        // added, only without ShowPrice.
                                        if (_showPriceID != Guid.Empty)
                                        {
                                            long showPrice = 0;
                                            long.TryParse(_selectedGood.Properties[_showPriceID].Value.ToString(), out showPrice);
                                            dr[GridColumnsName.ShowPrice.ToString()] = showPrice;
                                        }
                                    }
                                    catch { }

                                    _bRaiseEvents = false;
                                    _dtDocDetails.Rows.Add(dr);
                                    _bRaiseEvents = true;
                                }
                            }
                        }
                    }

                    // The grid is refreshed and amounts are recalculated. No total or invoice
                    // discount is restored, because the temporary table holds only detail rows.
                    RefetchGrid(-1);
                    CalculateRowAmounts(true);
                    LoadGood(_selectedGood, false);
                    // Edit mode with New enabled, unlike the Saved mode set after OpenDocForEdit,
                    // because these rows are not yet a saved document.
                    toolbar1.Mode = ToolbarMode.Edit;
                    toolbar1.SaveAndPrintButtonEnabled = true;
                    toolbar1.SaveButtonEnabled = _allowSaveWithoutPrint;
                    toolbar1.NewButtonEnabled = true;


                    if (gridEX1.CurrentRow != null)
                    {
                        if (gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value is Guid)
                            ShowPersonnelGoodCommision((Guid)gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown. Rows added before the failure stay in
                // _dtDocDetails.
                LogExceptions.LogThis(_className, "OpenUnSavedDoc", ex, true);
            }
        }

        /// <summary>
        /// Raises CustomerChanged with the customer box text as its argument. Nothing happens when
        /// no handler is attached.
        /// </summary>
        public void OnCustomerChanged()
        {
            if (CustomerChanged != null)
                CustomerChanged(this, txtCustomers.Text);
        }

        /// <summary>
        /// زمانی که فروشی صورت گرفت
        /// </summary>
        public void OnSale()
        {
            // Invokes the Sale delegate only when it has subscribers, which avoids a null
            // invocation.
            if (Sale != null)
                Sale();
        }

        /// <summary>
        /// چاپ فاکتور
        /// </summary>
        private void DoPrint()
        {
            try
            {
                // Prints from _saleInvoicePrintFields, which must already be filled. Both extra
                // flags are passed as false, and any failure is logged, not thrown.
                Classes.Sale.SaleInvoicePrintClass print = new Classes.Sale.SaleInvoicePrintClass();
                print.SalesPrint(_saleInvoicePrintFields, false, false);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SaleUserControl", "DoPrint", ex, true);
            }
        }

        /// <summary>
        /// چاپ لیبل
        /// </summary>
        private void DoLabelPrint()
        {
            // The customer name stays empty for the regular and kiosk customers, so their labels
            // carry no name.
            string customerName = string.Empty;
            if (_customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
                customerName = Classes.CS.CSClass.GetCSName(_customerID);

            // One label job per row of _dtDocDetailsForLateralAndLabelPrint. Rows whose GoodID
            // text does not parse as a Guid are skipped, and exceptions are not caught in this
            // method.
            for (int i = 0; i < _dtDocDetailsForLateralAndLabelPrint.Rows.Count; i++)
            {
                PrintLabelClass print = new PrintLabelClass();
                Guid selectedGoodID;
                if (Guid.TryParse(_dtDocDetailsForLateralAndLabelPrint.Rows[i][GridColumnsName.GoodID.ToString()].ToString(), out selectedGoodID))
                {
                    decimal dDocCount;
                    decimal.TryParse(_dtDocDetailsForLateralAndLabelPrint.Rows[i][GridColumnsName.Count.ToString()].ToString(), out dDocCount);

                    // The count is truncated, not rounded, and at least one label is printed. For
                    // example, 2.75 prints 2 labels, while 0.5 becomes 0 and then 1.
                    int docCount = (int)dDocCount;
                    if (docCount == 0)
                        docCount = 1;

                    Good selectedGood = Good.Load(selectedGoodID);

                    // Each label carries the customer name and _savedDocNumber as text, and it is
                    // drawn with a Graphics object created from this control.
                    print.PrintLabel(selectedGood, CreateGraphics(), false, true, docCount, customerName, _savedDocNumber.ToString());
                }
            }
        }

        /// <summary>
        /// چاپ قبض خروج - قبض لوازم جانبی
        /// </summary>
        private void DoLateralPrint()
        {
            try
            {
                // Sends the document rows to every configured side printer, each printer getting
                // only goods whose group is linked to it. A row linked to several printers prints
                // on each; a row linked to none prints nowhere.
                if (_dtDocDetailsForLateralAndLabelPrint != null && _dtDocDetailsForLateralAndLabelPrint.Rows.Count > 0)
                {
                    DataSet dataSet = Classes.Sale.LateralPrintersClass.GetAllPrintersWithDetails();
                    DataTable dtLateralPrinters = null;
                    DataTable dtLateralPrinterSubGroups = null;

                    // Printers come from table 0 and their linked groups from table 1. With fewer
                    // than two tables, or either table empty, nothing prints.
                    if (dataSet.Tables.Count > 1)
                    {
                        dtLateralPrinters = dataSet.Tables[0];
                        dtLateralPrinterSubGroups = dataSet.Tables[1];
                    }

                    if (dtLateralPrinters == null || dtLateralPrinters.Rows.Count == 0 ||
                        dtLateralPrinterSubGroups == null || dtLateralPrinterSubGroups.Rows.Count == 0)
                        return;

                    for (int i = 0; i < dtLateralPrinters.Rows.Count; i++)
                    {
                        // A printer's linked groups are the rows whose ID field equals the printer
                        // row's ID. A printer without any linked groups is skipped.
                        DataRow[] printerSubGroupsRows =
                            dtLateralPrinterSubGroups.Select(Classes.Sale.LateralPrintersClass.Fields.ID.ToString() +
                                                             " = '" + dtLateralPrinters.Rows[i]["ID"] + "'");

                        if (printerSubGroupsRows.Length == 0)
                            continue;

                        string select = string.Empty;

                        // Builds a DataTable filter of OR-ed group tests. Example: groups A and B
                        // give " GoodGroupID = 'A' OR GoodGroupID = 'B' OR", and cutting the last
                        // three characters drops the trailing " OR".
                        for (int j = 0; j < printerSubGroupsRows.Length; j++)
                        {
                            select = select + " GoodGroupID = '" + printerSubGroupsRows[j]["GroupID"] + "' OR";
                        }

                        if (select.EndsWith("OR"))
                            select = select.Substring(0, select.Length - 3);

                        // The filter is matched against the GoodGroupID column of the print rows.
                        // A printer with no matching row prints nothing.
                        DataRow[] docRows = _dtDocDetailsForLateralAndLabelPrint.Select(select);
                        if (docRows.Length > 0)
                        {
                            // A fresh three-column text table per printer holds the name, count
                            // and unit price of its matching rows.
                            DataTable dtCurrentDoc = new DataTable();
                            dtCurrentDoc.Columns.Add("GoodName");
                            dtCurrentDoc.Columns.Add("Count");
                            dtCurrentDoc.Columns.Add("Price");

                            for (int r = 0; r < docRows.Length; r++)
                            {
                                DataRow dr = dtCurrentDoc.NewRow();
                                dr["GoodName"] = docRows[r][GridColumnsName.GoodName.ToString()];
                                // Only the exact text ".000" is removed, so 3.000 prints as 3
                                // while 2.500 stays unchanged.
                                dr["Count"] = docRows[r][GridColumnsName.Count.ToString()].ToString().Replace(".000", "");
                                dr["Price"] = docRows[r][GridColumnsName.UnitPrice.ToString()].ToString();

                                dtCurrentDoc.Rows.Add(dr);
                            }

                            string title = dtLateralPrinters.Rows[i][Classes.Sale.LateralPrintersClass.Fields.Title.ToString()].ToString();
                            string printerName = dtLateralPrinters.Rows[i][Classes.Sale.LateralPrintersClass.Fields.PrintName.ToString()].ToString();

                            // printDescription and useCount are false when their cells are empty
                            // or are not boolean text.
                            bool printDescription;
                            bool.TryParse(dtLateralPrinters.Rows[i][
                                Classes.Sale.LateralPrintersClass.Fields.PrintDescription.ToString()].ToString(), out printDescription);

                            bool useCount;
                            bool.TryParse(dtLateralPrinters.Rows[i][
                                Classes.Sale.LateralPrintersClass.Fields.Count.ToString()].ToString(), out useCount);

                            // _customerNameForLateralPrint is kept for the regular and kiosk
                            // customers. A named customer's name is read again for every printer
                            // that prints.
                            string customerName = _customerNameForLateralPrint;
                            if (_customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
                                customerName = Classes.CS.CSClass.GetCSName(_customerID);

                            // The slip carries _savedInvoiceNumber, the server's date and time,
                            // and _lateralPrinterDescription, along with the two flags read above.
                            Classes.Sale.LateralPrintersClass.Print(dtCurrentDoc, title, _savedInvoiceNumber.ToString(), customerName,
                                printerName, Classes.Global.ValvoToUtilityClass.GetServerDateTime(), printDescription, useCount,
                                _lateralPrinterDescription);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SaleUserControl", "DoLateralPrint", ex, true);
            }
        }

        /// <summary>
        /// ارسال پیامک فاکتور فروش به مشتری
        /// </summary>
        private void SenSMS()
        {
            // Orders never send a message; only sale invoices do.
            if (_isOrder) //سفارش فروش
                return;

            try
            {
                // The message is built from _payble, _reminderAccount, _customerReminderState and
                // the name returned by GetCSNameWithSex, then sent to _customerCellPhon. Any
                // exception is logged, not thrown.
                string customerName = Classes.CS.CSClass.GetCSNameWithSex(_customerID);
                string message = Classes.Sale.SaleSettingsClass.GenerateSMSText(_payble, _reminderAccount,
                    _customerReminderState, customerName, _customerID, false);

                string error = string.Empty;
                int statusValue = 0;
                Classes.SMS.SendSMSClass.SendMessage(_customerCellPhon, message, true, ref error, ref statusValue);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SaleUserControl", "SenSMS", ex, true);
            }
        }


    }
}
