/*
 * Drives the sale screen's invoice-entry side. It reloads the last saved invoice header, applies
 * permission and sale-settings rules to the grid and labels, and fills the special-message,
 * description and seller lists. It also turns a scanned or typed good into the current selection.
 * LoadGood is the central path: it resolves an unknown code by opening the goods form or by
 * quick-creating a good, checks stock through CheckCount, and stores the result in _selectedGood,
 * _negativCount and _totalCount. It then fills the info labels and store grid, and either adds an
 * invoice row or recalculates discounts and commissions for the existing one. Seller commission
 * work shares _dtSeller, which RefreshSellers builds and SetDefaultPersonGoodPercent resets, and
 * _bRaiseEvents, which is cleared while grids and combos are changed programmatically.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.EnterGood;
using ValvoTo.Classes.Global;
using static ValvoTo.Classes.Global.BaseObjects;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Personnel;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Store;
using ValvoTo.Forms.Cash;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Sale;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.UserControls.Sale
{
    public partial class SaleUserControl : ForInheritUserControl
    {
        /// <summary>
        /// Only the first row returned by GetLastDocHeader is used; if the table is null or empty,
        /// the previous header ID, amount and print fields are left as they were.
        /// </summary>
        private void LoadLastDoc()
        {
            DataTable dt = SaleHeaderDocClass.GetLastDocHeader();

            if ((dt != null) && (dt.Rows.Count > 0))
            {
                _lastHeaderID = (Guid)dt.Rows[0][SaleHeaderDocClass.Fields.HeaderID.ToString()];
                // The payable total of the last invoice is shown as its raw column text in the
                // previous-invoice amount box.
                nebBeforInvoiceAmount.Text = dt.Rows[0][SaleHeaderDocClass.Fields.Payble.ToString()].ToString();
                // Print fields are built for the last header together with whatever text the
                // special-message combo shows at this moment.
                _saleInvoicePrintFields = SaleInvoicePrintFieldsClass.GetSaleInvoicePrintFieldsClass(_lastHeaderID, cmbSpecialMessage.Text);
            }
        }

        /// <summary>
        /// Applies the price-edit permission to the grid and button, then shows or hides the good
        /// photo according to SaleSettingsClass.ShowGoodPhoto and refreshes the discount label.
        /// </summary>
        private void ApplySettings()
        {
            // The permission check runs only when the grid has a UnitPrice column; without that
            // column, btnSaveNewPrice keeps its current enabled state.
            if (gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()] != null)
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.EditGoodPriceValue, UserAllowsEnum.AllowUpdate, "ویرایش قیمت کالا", false))
                {
                    // Without update permission the unit price cell cannot be selected, so the
                    // price cannot be edited in the grid, and saving a new price is disabled too.
                    gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()].Selectable = false;
                    btnSaveNewPrice.Enabled = false;
                }
                else
                {
                    gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()].Selectable = true;
                    btnSaveNewPrice.Enabled = true;
                }
            }
            pcbImage.Visible = SaleSettingsClass.ShowGoodPhoto;
            SetDiscountLabelText();
        }

        /// <summary>
        /// Picks the discount label text from the customer type and the discount model in the sale
        /// settings.
        /// </summary>
        private void SetDiscountLabelText()
        {
            // A card customer overrides every discount model, so the method returns before the
            // model is looked at.
            if (_customerIsCart)
            {
                lblDiscontType.Text = "درصد تخفیف نسبت به کارت تخفیف:";
                return;
            }
            // The model checks are separate ifs, but a model has only one value, so at most one of
            // them sets the text; a model outside these five leaves the label unchanged.
            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.SaleInvoice)
            {
                lblDiscontType.Text = "درصد تخفیف نسبت به مبلغ فاکتور:";
            }
            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.CustomerGroup)
            {
                lblDiscontType.Text = "درصد تخفیفات نسبت به گروه مشتری:";
            }
            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.GoodGroup)
            {
                lblDiscontType.Text = "درصد تخفیفات نسبت به گروه کالا:";
            }
            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.GoodProperty)
            {
                // For the good-property model the label also shows whether property discounts are
                // a percent or a fixed amount in rials.
                if (SaleSettingsClass.PropDiscountModel == SaleSettingsClass.PropDiscountModelEnum.Percent)
                {
                    lblDiscontType.Text = "تخفیفات نسبت به ویژگی کالا (درصد):";
                }
                else
                {
                    lblDiscontType.Text = "تخفیفات نسبت به ویژگی کالا (ریال):";
                }
            }
            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.None)
            {
                lblDiscontType.Text = "مدل تخفیف انتخاب نشده است";
            }
        }

        /// <summary>
        /// Rebinds the special-message combo to a fresh message list and tries to reselect the
        /// stored SpecialMessageClass.SelectedMessageID.
        /// </summary>
        private void RefreshSpecialMessage()
        {
            cmbSpecialMessage.DataSource = SpecialMessageClass.GetAllSpecialMessages();
            cmbSpecialMessage.DisplayMember = SpecialMessageClass.Fields.Message.ToString();
            cmbSpecialMessage.ValueMember = SpecialMessageClass.Fields.MessageID.ToString();
            // If setting the stored ID throws, the exception is swallowed and the combo keeps
            // whatever selection the binding gave it.
            try
            {
                cmbSpecialMessage.SelectedValue = SpecialMessageClass.SelectedMessageID;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as RefreshSpecialMessage, for the sale description list and the stored
        /// SaleDescriptionClass.SelectedDescID.
        /// </summary>
        private void RefreshDescription()
        {
            cmbDescription.DataSource = SaleDescriptionClass.GetAllDescription();
            cmbDescription.DisplayMember = SaleDescriptionClass.Fields.Desc.ToString();
            cmbDescription.ValueMember = SaleDescriptionClass.Fields.DescID.ToString();
            
            try
            {
                cmbDescription.SelectedValue = SaleDescriptionClass.SelectedDescID;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the seller and commission controls from the commission mode. Good mode uses a
        /// checkable grid of personnel; the other modes use a single seller combo, and Group mode
        /// disables it. showPermissionMessage is passed on only to the combo's GetAllPersonnel
        /// call.
        /// </summary>
        private void RefreshSellers(bool showPermissionMessage)
        {
            // Events are suppressed while the data sources change, and the flag is set back to
            // true on both the order return and the normal end.
            _bRaiseEvents = false;
            lblCommissionMode.Text = "---";
            // In order mode the personnel panel and the percent grid are disabled and their data
            // sources are cleared before returning.
            pnlPersonnel.Enabled = grxPersonnelPercent.Enabled = !_isOrder; //در حالت سفارش قابل استفاده نیست
            
            if (_isOrder)
            {
                grxPersonnelPercent.DataSource = cmbSellers.DataSource = null;
                _bRaiseEvents = true;
                return;
            }

            // When RV2.Maduls.Personnel is off, none of the commission controls are filled and the
            // personnel panel is simply disabled.
            if (RV2.Maduls.Personnel)
            {
                lblSellerCommissionForThisInvoice.Visible = !SaleSettingsClass.DontShowSallerAmountInSaleForm;

                // Only the mode caption is set here; it stays "---" if the mode matches none of
                // the four branches.
                if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Group)
                    lblCommissionMode.Text = "گروه کالا";
                else if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Good)
                    lblCommissionMode.Text = "کالا";
                else if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Invoice)
                    lblCommissionMode.Text = "فاکتور فروش";
                else if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.MixMode)
                    lblCommissionMode.Text = "ترکیبی";

                //نمایش بیشتر لیست افرادی که میتوانند درصدی بگیرند در صورت فعال بودن بخش محاسبه بر اساس پرسنل در تنظیمات سیستم,در غیر اینصورت فروشندگان در دسترس لیست میشوند
                if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Good)
                {
                    // Good mode shows the per-person percent grid instead of the single-seller
                    // panel, because each invoice line can carry its own commission split.
                    pnlPersonelCommision.Visible = false;
                    grxPersonnelPercent.Visible = true;

                    DataTable dt;
                    // CalculatePersonnel lists all personnel; otherwise only logged-in sellers are
                    // listed, as the existing comment says.
                    if (SaleSettingsClass.CalculatePersonnel)
                        dt = PersonnelClass.GetAllPersonnel(true, true); 
                    else
                        dt= PersonnelClass.GetAllLoginSeller(); //نمایش فقط فروشندگانی که به حساب کاربری خود لاگین کرده اند

                    // _dtSeller is recreated on every refresh, so earlier selections, percents and
                    // amounts are lost until ShowPersonnelGoodCommision refills them for the
                    // current row.
                    CreateDTSeller();

                    // Each person starts unselected, with Percent and Amount left as DBNull; a
                    // null source table leaves the grid with no rows.
                    if (dt != null)
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow r = _dtSeller.NewRow();
                            r[PersonnelPersontColName.Select.ToString()] = false;
                            r[PersonnelPersontColName.PersonnelID.ToString()] = dt.Rows[i][PersonnelClass.Fields.PersonnelID.ToString()];
                            r[PersonnelPersontColName.PersonnelName.ToString()] = dt.Rows[i][PersonnelClass.Fields.FullName.ToString()];

                            _dtSeller.Rows.Add(r);
                        }

                    // The data source is set to null first, so the grid rebinds to the new table
                    // instead of keeping its old layout.
                    grxPersonnelPercent.DataSource = null;
                    grxPersonnelPercent.DataSource = _dtSeller;
                    
                    // Percent and Amount columns follow the same hide-amounts setting as the
                    // commission label above.
                    if (grxPersonnelPercent.RootTable != null)
                    {
                        grxPersonnelPercent.RootTable.Columns[PersonnelPersontColName.Percent.ToString()].Visible = !SaleSettingsClass.DontShowSallerAmountInSaleForm;
                        grxPersonnelPercent.RootTable.Columns[PersonnelPersontColName.Amount.ToString()].Visible = !SaleSettingsClass.DontShowSallerAmountInSaleForm;
                    }
                    
                    
                    // If a grid row is current and its TempID is a Guid, that line's saved
                    // commission split is shown again in the rebuilt grid.
                    if (gridEX1.CurrentRow != null)
                        if (gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value is Guid)
                            ShowPersonnelGoodCommision((Guid)gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value);

                    grxPersonnelPercent.AutoSizeColumns();
                }
                else
                {
                    pnlPersonelCommision.Visible = true;
                    grxPersonnelPercent.Visible = false;

                    if (SaleSettingsClass.CommisionMode != SaleSettingsClass.CommisionModeEnum.Group) //اگر روی حالت گروه باشد به دلیل چند کالایی بودن فاکتور دیگر نمیتوان یک پرسنل برای فاکتور مشخص کرد
                    {
                        // The seller combo uses the same source rule as Good mode, but here the
                        // permission-message flag is passed to GetAllPersonnel.
                        if (SaleSettingsClass.CalculatePersonnel)
                            cmbSellers.DataSource = PersonnelClass.GetAllPersonnel(true, true, showPermissionMessage);
                        else
                            cmbSellers.DataSource = PersonnelClass.GetAllLoginSeller();

                        cmbSellers.DisplayMember = PersonnelClass.Fields.FullName.ToString();
                        cmbSellers.ValueMember = PersonnelClass.Fields.PersonnelID.ToString();
                        // The previously chosen seller is reselected by ID; if that person is not
                        // in the new list, SelectedValue stays null and ClearSeller runs.
                        cmbSellers.SelectedValue = _personnelID;

                        if (cmbSellers.SelectedValue == null)
                            ClearSeller();
                    }
                    else
                    {
                        // In Group mode no single seller can own the invoice, so the selection and
                        // _personnelID are cleared and the panel is locked.
                        cmbSellers.SelectedIndex = -1;
                        _personnelID = Guid.Empty;
                        pnlPersonnel.Enabled = false;
                    }
                }
            }
            else
            {
                pnlPersonnel.Enabled = false;
            }

            _bRaiseEvents = true;
        }

        /// <summary>
        /// Schema of the per-person grid: Select flag, PersonnelID, PersonnelName, Percent as
        /// decimal and Amount as long. RefreshSellers and SetDefaultPersonGoodPercent both read and
        /// write these column names.
        /// </summary>
        private void CreateDTSeller()
        {
            _dtSeller = new DataTable();
            _dtSeller.Columns.Add(PersonnelPersontColName.Select.ToString(), typeof(bool));
            _dtSeller.Columns.Add(PersonnelPersontColName.PersonnelID.ToString(), typeof(Guid));
            _dtSeller.Columns.Add(PersonnelPersontColName.PersonnelName.ToString());
            _dtSeller.Columns.Add(PersonnelPersontColName.Percent.ToString(), typeof(decimal));
            _dtSeller.Columns.Add(PersonnelPersontColName.Amount.ToString(), typeof(long));
        }

        /// <summary>
        /// Schema for commission entries of individual invoice lines, keyed by the line's TempID,
        /// with GoodID stored as string. SetDefaultPersonGoodPercent creates it when it is missing
        /// or has no columns.
        /// </summary>
        private void CreateDTGoodSeller()
        {
            _dtGoodSeller = new DataTable();
            _dtGoodSeller.Columns.Add(GridColumnsName.TempID.ToString(), typeof(Guid));
            _dtGoodSeller.Columns.Add(PersonnelPersontColName.PersonnelID.ToString(), typeof(Guid));
            _dtGoodSeller.Columns.Add(PersonnelPersontColName.GoodID.ToString(), typeof(string));
            _dtGoodSeller.Columns.Add(PersonnelPersontColName.Percent.ToString(), typeof(decimal));
            _dtGoodSeller.Columns.Add(PersonnelPersontColName.Amount.ToString(), typeof(long));
        }

        /// <summary>
        /// Makes good the selected good of the sale form and refreshes every info label, then adds
        /// it as a new line when addRow is true. When addRow is false it recalculates discounts and
        /// commissions for the current line. Any exception is logged, so the caller sees only an
        /// early return.
        /// </summary>
        private void LoadGood(Good good, bool addRow)
        {
            try
            {
                // An unknown code plays the alarm sound, then OpenGoodForm takes priority over
                // SaveGood; with neither setting the method returns without changing the
                // selection.
                if (good == null || good.GoodID == Guid.Empty)
                {
                    ValvoToUtilityClass.PlaySound(Resources.GoodAlarm);
                    if (SaleSettingsClass.OpenGoodForm)
                    {
                        // The typed code is passed to the goods form; if the user closes it
                        // without saving, SavedGood is null and loading stops.
                        ManageGoodsForm f = new ManageGoodsForm(goodTextBox.Text, true) { WindowState = FormWindowState.Maximized };
                        f.ShowDialog(); good = f.SavedGood; f.Dispose();
                        if (good == null)
                            return;
                    }
                    else if (SaleSettingsClass.SaveGood)
                    {
                        //اگر فرمت رقمی بود
                        for (int i = 0; i < goodTextBox.Text.Length; i++)
                        {
                            // Quick creation accepts only digit codes, so "12345" continues while
                            // "12A45" returns with no message.
                            if (!char.IsDigit(goodTextBox.Text[i]))
                            {
                                return; //نمیتوان یک کالای جدید را با غیر عدد ایجاد کرد
                            }
                        }
                        
                        string goodName = @"کالای ثبت نشده";
                        long unitPrice = 0;
                        // The name and price proposed in the quick-add dialog come from the
                        // default-goods table when a row's GoodCode equals the typed text;
                        // otherwise the proposal is the fixed unsaved-good name with price 0.
                        if (GlobalSettingsClass.UseDefaultGoods)
                        {
                            DataRow[] drOfConfigGoods = DefaultGoodsForSuperMarketsClass.GetDefaultGoods.Select(@"GoodCode = '" + goodTextBox.Text + "'");
                            if(drOfConfigGoods.Length>0)
                            {
                                goodName = drOfConfigGoods[0]["GoodName"].ToString();
                                // If GoodPrice does not parse as long, TryParse leaves unitPrice
                                // at 0.
                                long.TryParse(drOfConfigGoods[0]["GoodPrice"].ToString(), out unitPrice);
                            }
                        }

                        QuickAddGoodForm f = new QuickAddGoodForm(goodName,unitPrice);
                        // The user can edit the proposed name and price; cancelling the dialog
                        // creates nothing.
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            goodName = f.GoodName;
                            unitPrice = f.Price;
                        }
                        else return;

                        // The new good gets the typed code as both GoodCode and code property, the
                        // unit loaded from NumberClassID, negative stock allowed and the chosen
                        // price, and it is saved before use. Because negative stock is allowed, it
                        // can be sold with no stock.
                        Good g = GoodsGroup.NewGood(true, false, false); //کالا جدید
                        g.GoodName = goodName;
                        g.GoodCode = goodTextBox.Text;//کد نوشته شده در تکست باکس
                        
                        g.Properties[GoodMainUnitPropertyID].Value = Good.Load(NumberClassID); //واحد جدایی ناپذیر
                        g.Properties[GoodCodePropertyID].Value = goodTextBox.Text; //کد نوشته شده در تکست باکس
                        g.Properties[GoodNegativeCountPropertyID].Value = true; //تعداد منفی مجاز باشد
                        
                        g.Properties[GoodUnitPricePropertyID].Value = unitPrice;
                        g.Save();

                        good = g;
                    }
                    else
                        return;
                }

                // A good without a group is silently ignored, and an inactive group stops loading
                // with an error message.
                if (good.Group == null)
                    return;
                
                if (!good.Group.Active)
                {
                    MyMessageBox.Show("گروه این کالا غیر فعال میباشد", "کالا غیر فعال است", MyMessageBoxIcon.Error);
                    return;
                }

                bool negativCount;
                // If the property text is neither "True" nor "False", TryParse leaves negativCount
                // false, so the stock rules below apply.
                bool.TryParse(good.Properties[GoodNegativeCountPropertyID].Value.ToString(), out negativCount);

                double BuyUnitPrice = 0.0;
                DataTable dt = null;

                // Per-store stock is fetched only when the right panel is visible; otherwise dt
                // stays null and the store grid is bound to null further down.
                if(SaleSettingsClass.SaleRightPanelVisible)
                    dt = Good.GetStoreCount(good.GoodID, ref BuyUnitPrice, true);
                
                double totalCount = Good.GetGoodTotalCount(good.GoodID);

                decimal factor = 1; //به صورت پیشفرض برای خروج یا ورود
                // When negative stock is not allowed, factor shrinks to the size of the remaining
                // stock. For example, 0.5 gives 0.1 and 0.05 gives 0.01, while 0 or less, or 1 and
                // more, keep 1. The later checks overwrite the earlier ones, so the smallest
                // matching step wins.
                if (!negativCount)
                {
                    if (totalCount < 1)
                        factor = 0.1M;
                    if (totalCount < 0.1)
                        factor = 0.01M;
                    if (totalCount < 0.01)
                        factor = 0.001M;
                    if (totalCount <= 0)
                        factor = 1;
                }

                //در صورت تنظیم بودن تنظیمات در حالت کد گذاری ایجاد کالا میتوان یک کالای جدید را بدون موجودی ایجاد نمود                
                if (!CheckCount((double)factor, negativCount, totalCount, good))
                {
                    // When CheckCount fails, a good already on the invoice is still selected:
                    // addRow is cleared and the grid moves to its existing line. A failure for the
                    // already selected good, or for a good not on the invoice, returns here.
                    if (good != _selectedGood)
                    {
                        if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0) //حالت اجبار ثبت یک فاکتور بدون موجودی کالا در صورت تنظیم بودن آن در حالت یکتائی سریال
                            if (_dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID + "'").Length > 0)
                            {
                                addRow = false;
                                _selectedGood = good;

                                // Good IDs are compared as upper-case strings, since the grid cell
                                // value is converted to text before the comparison.
                                for (int i = 0; i < gridEX1.RowCount; i++)
                                    if (gridEX1.GetRow(i).Cells[GridColumnsName.GoodID.ToString()].Value.ToString().ToUpper() == _selectedGood.GoodID.ToString().ToUpper())
                                    {
                                        // The row move runs with events off, so moving the grid
                                        // does not trigger the row-change handling while the good
                                        // is still half loaded.
                                        _bRaiseEvents = false;
                                        gridEX1.MoveToRowIndex(i);
                                        _bRaiseEvents = true;
                                        break;
                                    }
                            }
                            else
                                return;
                        else
                            return;
                    }
                    else return;
                }

                // Stock flag, total count and good are stored only after all rejection paths, so a
                // rejected good never replaces the current selection.
                _negativCount = negativCount;
                _totalCount = totalCount;
                _selectedGood = good;

               
                // Goods outside a price list get an empty table, so _dtPriceList is never null
                // after a load.
                if (_selectedGood.InPriceList)
                    _dtPriceList = GoodPriceListClass.GetList(_selectedGood.GoodID);
                else
                    _dtPriceList = new DataTable();
                
                //نمایش اطلاعات کالا
                lblGoodName.Text = good.GoodName;
                lblGroup.Text = good.Group.GroupName;

                //تصاویر کالا
                if (good.Image != null)
                    pcbImage.Image = good.Image;
                else
                    pcbImage.Image = Resources.CubeButton;
                
                //نمایش جدول موجودی کالا دز انبار های مختلف
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);
                // The store grid gets a Select column only when store rows exist and GetStoreCount
                // returns more than 2; otherwise an existing Select column is hidden.
                if (dt != null && StoreClass.GetStoreCount() > 2)
                {
                    if (grxStoreCount.RootTable.Columns["Select"] != null)
                        grxStoreCount.RootTable.Columns["Select"].Visible = true;
                    
                    Guid selectedStoreID = Guid.Empty;
                    // The store already chosen on this good's invoice line is ticked. If the line
                    // has no store, the current cash register's store is ticked instead.
                    DataRow[] rows = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + _selectedGood.GoodID + "'");
                    if (rows.Length > 0)
                        if (rows[0][GridColumnsName.StoreID.ToString()] is Guid)
                            selectedStoreID = (Guid)rows[0][GridColumnsName.StoreID.ToString()];

                    dt.Columns.Add("Select", typeof(bool));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Guid storeID = (Guid)dt.Rows[i]["StoreID"];
                        if (storeID == selectedStoreID)
                            dt.Rows[i]["Select"] = true;
                        else if (storeID == CashClass.GetStoreOfCurrentCash() && selectedStoreID == Guid.Empty)
                            dt.Rows[i]["Select"] = true;
                        else dt.Rows[i]["Select"] = false;
                    }
                }
                else
                    if (grxStoreCount.RootTable.Columns["Select"] != null)
                        grxStoreCount.RootTable.Columns["Select"].Visible = false;

                // dt may be null here when the right panel is hidden, which leaves the store grid
                // empty.
                grxStoreCount.DataSource = dt;

                //نمایش اطلاعات کالا در سمت راست جدول فاکتور
                if (SaleSettingsClass.ShowGoodInfo)
                {
                    //نمایش کد کالا در لیبل
                    if (_selectedGood.Properties[GoodCodePropertyID] != null)
                        lblCode.Text = _selectedGood.Properties[GoodCodePropertyID].Value.ToString();
                    else
                        lblCode.Text = string.Empty;

                    RefreshPnlListProps();
                }

                //میانگین قیمت خرید در تعداد
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.ShowAVGBuyInSaleDoc, UserAllowsEnum.AllowSelect, "", false) && SaleSettingsClass.ShowGoodBuyAvrage && SaleSettingsClass.ShowGoodInfo)
                {
                    long AVGBuyPriceDependCount = EnterGoodClass.GetAvrageBuyPriceOfGoodInDependCount(good.GoodID);
                    // Tag keeps the unformatted average, while Text gets thousands separators and
                    // the price-type suffix.
                    lblAVGBuyDependCount.Tag = AVGBuyPriceDependCount;
                    lblAVGBuyDependCount.Text = string.Format("{0:#,#}", AVGBuyPriceDependCount);
                    
                    // The "#,#" format prints nothing for 0, so an empty result is replaced by "0"
                    // before the suffix is added; the same repair is used for each figure below.
                    if (lblAVGBuyDependCount.Text.Trim() == string.Empty)
                        lblAVGBuyDependCount.Text = @"0";
                    lblAVGBuyDependCount.Text = lblAVGBuyDependCount.Text + " " + SaleSettingsClass.GetPriceTypeText;

                    //میانیگن قیمت خرید
                    long AVGBuyPrice = EnterGoodClass.GetAvrageBuyPriceOfGood(good.GoodID, false, DateTime.Now); // حتی کالاهای خروجی 
                    lblAVGBuy.Text = string.Format("{0:#,#}", AVGBuyPrice);
                    if (lblAVGBuy.Text.Trim() == string.Empty)
                        lblAVGBuy.Text = @"0";
                    lblAVGBuy.Text = lblAVGBuy.Text + " " + SaleSettingsClass.GetPriceTypeText;

                    //قیمت آخرین خرید
                    Guid supplierID = Guid.Empty;
                    long BuyUnitPriceWithDiscount=0;
                    long SumOfBuyUnitDiscount = 0;
                    // Fills the supplier, the last buy unit price after discount and the total
                    // discount on that unit through ref parameters.
                    CSClass.GetLastSupplierANDBuyUnitPrice(good.GoodID, true, false, ref supplierID,ref BuyUnitPriceWithDiscount, ref SumOfBuyUnitDiscount);
                    if (BuyUnitPriceWithDiscount < 0) //اگر هیچ خروجی وجود نداشت که مقدار منفی استخراج میشود
                        BuyUnitPriceWithDiscount = 0;

                    lblLastBuyPriceWithDiscount.Text = string.Format("{0:#,#}", BuyUnitPriceWithDiscount);
                    if (lblLastBuyPriceWithDiscount.Text.Trim() == string.Empty)
                        lblLastBuyPriceWithDiscount.Text = @"0";
                    lblLastBuyPriceWithDiscount.Text = lblLastBuyPriceWithDiscount.Text + " " + SaleSettingsClass.GetPriceTypeText;
                    // The price before discount is rebuilt by adding the discount back; for
                    // example, 9000 plus 1000 is shown as "10,000".
                    lblLastBuyPriceWithOutDiscount.Text = string.Format("{0:#,#}", BuyUnitPriceWithDiscount + SumOfBuyUnitDiscount);
                    if (lblLastBuyPriceWithOutDiscount.Text.Trim() == string.Empty)
                        lblLastBuyPriceWithOutDiscount.Text = @"0";
                    lblLastBuyPriceWithOutDiscount.Text = lblLastBuyPriceWithOutDiscount.Text + " " + SaleSettingsClass.GetPriceTypeText;

                }
                else
                {
                    lblAVGBuyDependCount.Text = @"---";
                    lblAVGBuyDependCount.Tag = 0;
                    lblLastBuyPriceWithDiscount.Text = @"---";
                    lblLastBuyPriceWithOutDiscount.Text = @"---";
                    lblAVGBuy.Text = @"---";
                }

                //آخرین قیمت فروش به مشتری
                if (SaleSettingsClass.ShowCustomerLastPrice)
                {
                    // Shows the last price charged to the current customer for this good, with 0
                    // shown as "0".
                    long lastPrice = SaleDetailDocClass.GetLastPrice(_customerID, _selectedGood.GoodID);
                    lblLastSaleToCS.Text = string.Format("{0:#,#}", lastPrice);
                    if (lblLastSaleToCS.Text.Trim() == string.Empty)
                        lblLastSaleToCS.Text = @"0";
                }
                else
                    lblLastSaleToCS.Text = @"---";

                //تعداد موجودی حال حاضر انبار
                if (_totalCount.ToString().IndexOf(".") == -1)
                    lblTotalCount.Text = string.Format("{0:#,#}", _totalCount);
                else
                    lblTotalCount.Text = string.Format("{0:#,#.000}", _totalCount);
                
                // Whole counts use "#,#" and fractional ones use three decimals: 1500 gives
                // "1,500", 0 gives "" and then "0", and 0.25 gives ".250" and then "0.250".
                if (lblTotalCount.Text.Trim() == string.Empty)
                    lblTotalCount.Text = @"0";
                if (lblTotalCount.Text.StartsWith("."))
                    lblTotalCount.Text = "0" + lblTotalCount.Text;

                //نوع واحد شمارش
                Good goodCountUnit = good.Properties[GoodMainUnitPropertyID].ObjectValue;
                // The name of the good's main unit is appended after the count, for example "12  "
                // followed by that unit name.
                if (goodCountUnit != null)
                    lblTotalCount.Text = lblTotalCount.Text + @"  " + goodCountUnit.GoodName;

                // The entry box is cleared before adding the row, so the next scan starts empty.
                goodTextBox.Text = string.Empty;

                // New lines get the good's default commission split; an existing line gets
                // customer-group and good-group discounts recalculated and its saved commission
                // split shown again.
                if (addRow)
                {
                    AddRow(); //تکست باکس نوشته شده را صفر میکند

                    //نمایش درصدهای پرسنلی بر اساس کالا - بعد از اضافه کردن سطر مساوی نباشد چون در بخش ادیت سطر فراخوانی میشود
                    if (gridEX1.CurrentRow != null) //بعد از سطر جدید
                        if (gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value is Guid) //برای سطری که در حال به روز رسانی اطلاعاتش هستیم
                            SetDefaultPersonGoodPercent((Guid)gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value);

                }
                else
                {
                    CalculateCustomerGroupDiscount(_selectedGood.GoodID);
                    CalculateGoodGroupDiscount(_selectedGood.GroupID);

                    //نمایش درصدهای پرسنلی بر اساس کالا
                    if (gridEX1.CurrentRow != null)
                        if (gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value is Guid)
                            ShowPersonnelGoodCommision((Guid)gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value);
                }

            }
            catch (Exception ex)
            {
                // Errors are logged with the class name and method name, and the method ends
                // without rethrowing.
                LogExceptions.LogThis(_className, "LoadGood", ex, true);
            }
        }

        /// <summary>
        /// Gives the invoice line with this tempID the good's default commission person and percent
        /// when one exists; otherwise it clears every selection, percent and amount in _dtSeller.
        /// Only Good commission mode with the personnel module enabled does anything.
        /// </summary>
        private void SetDefaultPersonGoodPercent(Guid tempID)
        {
            if(!RV2.Maduls.Personnel)
                return;
            
            if (SaleSettingsClass.CommisionMode != SaleSettingsClass.CommisionModeEnum.Good)
                return;

            // The per-line commission table is created on first need or if it has lost its
            // columns.
            if (_dtGoodSeller == null || _dtGoodSeller.Columns.Count == 0)
                CreateDTGoodSeller();

            //اگر شماره رکورد موردنظر پنهان شده باشد
            if (_dtDocDetails == null)
                return;

            //به دست آوردن شماره کالای ردیف موردنظر
            DataRow[] rows = _dtDocDetails.Select(GridColumnsName.TempID + " = '" + tempID + "'");
            // The line is found by TempID in _dtDocDetails; a missing line leaves goodID empty and
            // the method returns.
            Guid goodID = Guid.Empty;
            if (rows.Length > 0)
                goodID = new Guid(rows[0][GridColumnsName.GoodID.ToString()].ToString());

            if (goodID == Guid.Empty)
                return;


            //پیدا کردن پیش فرض پرسنلی و درصد در صورت موجودیت
            Guid personnelID = Guid.Empty;
            decimal percent = 0;
            // Looks up the default person and percent for this good through ref parameters; both
            // stay empty or 0 if none is set.
            PersonelGoodGroupsClass.GetDefaultGoodPercent(goodID, ref personnelID, ref percent);
            // A default is applied only if both a person and a positive percent were found and the
            // grid has a current row whose TempID is a Guid.
            if (personnelID != Guid.Empty && percent > 0 && gridEX1.CurrentRow != null)
                if (gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value is Guid)
                {
                    CalculatePersonnelGoodPercent(personnelID, percent, tempID);
                    return;
                }

            //اگر هیچ کدام از پرسنلها درصدی نداشته باشند
            for (int i = 0; i < _dtSeller.Rows.Count; i++)
            {
                // This reset writes to _dtSeller, the table built by RefreshSellers in Good mode.
                _dtSeller.Rows[i][PersonnelPersontColName.Select.ToString()] = false;
                _dtSeller.Rows[i][PersonnelPersontColName.Percent.ToString()] = 0;
                _dtSeller.Rows[i][PersonnelPersontColName.Amount.ToString()] = 0;
            }
        }

    }
}
