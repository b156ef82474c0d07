/*
 * Keeps per-line seller commissions and builds the rows of the sale invoice grid. Invoice lines
 * live in _dtDocDetails, and each one is keyed by a TempID Guid that AddRow creates with it.
 * CalculatePersonnelGoodPercent stores one person's percent and amount for a line in _dtGoodSeller
 * and mirrors them into _dtSeller, the table bound to grxPersonnelPercent;
 * ShowPersonnelGoodCommision copies a line's stored values back into _dtSeller when that line is
 * shown. AddRow takes the good in _selectedGood and the count or price from goodTextBox, and
 * either adds the count to the good's existing line after a stock check by CheckCount, or builds a
 * new line with price, buy average, tax, toll and store. RefreshPnlListProps rebuilds a side panel
 * of the selected good's reference properties and shifts the panel beneath it when that list
 * appears or empties.
 */
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Store;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.UserControls.Sale
{
    public partial class SaleUserControl : ForInheritUserControl
    {
        #region Personnel Percent 

        /// <summary>
        /// ذخیره سازی درصد پورسانت فعلی برای کالای جاری برای جمع کردن تعداد کالاهای انتخاب شده در گرید جزیيات فاکتور پس از تغییر مقدار درصد
        /// </summary>
        /// <param name="personelID"></param>
        /// <param name="percent"></param>
        private void CalculatePersonnelGoodPercent(Guid personelID, decimal percent, Guid tempID)
        {
            // Any exception in the steps below is logged through LogExceptions and the method
            // returns without rethrowing; tables changed before the failure keep those changes.
            try
            {
                // The invoice line is looked up by its TempID rather than by GoodID, since with
                // AddNewRow set the same good can sit on several lines and each line carries its
                // own commission.
                var foundRows = _dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + tempID + "'");
                DataRow dr = foundRows.Length == 0 ? null : foundRows[0];
                if (dr == null)
                {
                    MyMessageBox.Show("لطفا ابتدا کالای مورد نظر را انتخاب نمایید", "محاسبه پورسانت", MyMessageBoxIcon.Information);
                    // With no matching line, the percent just entered is undone on the current row
                    // of grxPersonnelPercent: Percent goes back to 0 and Select is cleared,
                    // between BeginEdit and EndEdit. This step needs grxPersonnelPercent to have a
                    // current row.
                    grxPersonnelPercent.CurrentRow.BeginEdit();
                    grxPersonnelPercent.CurrentRow.Cells[PersonnelPersontColName.Percent.ToString()].Value = 0;
                    grxPersonnelPercent.CurrentRow.Cells[PersonnelPersontColName.Select.ToString()].Value = false;
                    grxPersonnelPercent.CurrentRow.EndEdit();
                    return;
                }
                // _dtGoodSeller is built by CreateDTGoodSeller whenever it is missing or has no
                // columns; the writes below use its TempID, PersonnelID, GoodID, Percent and
                // Amount columns.
                if (_dtGoodSeller == null || _dtGoodSeller.Columns.Count == 0)
                {
                    CreateDTGoodSeller();
                }

                //پورسانت دو نفر به صورت همزمان حساب نمیشود
                if (personelID != Guid.Empty)
                {


                    // An empty personelID makes the method do nothing past this point: no seller
                    // row changes and the grid is not rebound. Otherwise every seller row is
                    // visited, so that rows with the chosen ID are marked and every other person
                    // is cleared.
                    for (int i = 0; i < _dtSeller.Rows.Count; i++)
                    {
                        // Seller rows whose PersonnelID cell does not hold a Guid, such as DBNull,
                        // are skipped and keep their current values.
                        if (_dtSeller.Rows[i][PersonnelPersontColName.PersonnelID.ToString()] is Guid)
                        {
                            if ((Guid)_dtSeller.Rows[i][PersonnelPersontColName.PersonnelID.ToString()] != personelID)
                            {
                                // Rows for other people are reset to unselected with a zero
                                // percent and amount.
                                _dtSeller.Rows[i][PersonnelPersontColName.Select.ToString()] = false;
                                _dtSeller.Rows[i][PersonnelPersontColName.Percent.ToString()] = 0;
                                _dtSeller.Rows[i][PersonnelPersontColName.Amount.ToString()] = 0;
                            }
                            else
                            {
                                _dtSeller.Rows[i][PersonnelPersontColName.Percent.ToString()] = percent;
                                _dtSeller.Rows[i][PersonnelPersontColName.Select.ToString()] = true;
                                long totalPrice;
                                // The commission base is the line's TotalPrice minus its
                                // TaxAndToll, so tax and toll earn no commission. A cell that does
                                // not parse, such as DBNull, counts as 0; a TotalPrice of 0
                                // therefore leads to the else branch below.
                                long.TryParse(dr[GridColumnsName.TotalPrice.ToString()].ToString(), out totalPrice);

                                long taxAndToll;
                                long.TryParse(dr[GridColumnsName.TaxAndToll.ToString()].ToString(), out taxAndToll);

                                totalPrice -= taxAndToll;

                                // Only a positive percent on a positive base produces an amount; a
                                // zero or negative percent, or a base of zero or less once tax and
                                // toll are removed, goes to the else branch.
                                if (percent > 0 && totalPrice > 0)
                                {


                                    // Example: a TotalPrice of 1,200,000 with a TaxAndToll of
                                    // 200,000 gives a base of 1,000,000, and at 2.5 percent the
                                    // amount is 1,000,000 * 2.5 / 100 = 25,000. The decimal result
                                    // is cast to long, which drops any fraction, so 999 at 1.5
                                    // percent gives 14.985 and stores 14.
                                    long amount = ((long)((totalPrice) * percent / 100));
                                    _dtSeller.Rows[i][PersonnelPersontColName.Select.ToString()] = true;
                                    _dtSeller.Rows[i][PersonnelPersontColName.Percent.ToString()] = percent;
                                    _dtSeller.Rows[i][PersonnelPersontColName.Amount.ToString()] = amount;

                                    // Here _dtGoodSeller is kept to one row per TempID: an
                                    // existing row is overwritten with the new person, percent and
                                    // amount, so choosing another person replaces the earlier one
                                    // instead of adding a second commission for the line.
                                    var foundedDr = _dtGoodSeller.Select(GridColumnsName.TempID + " = '" + tempID + "'");
                                    if (foundedDr.Length > 0)
                                    {
                                        foundedDr[0][PersonnelPersontColName.Amount.ToString()] = amount;
                                        foundedDr[0][PersonnelPersontColName.Percent.ToString()] = percent;
                                        foundedDr[0][PersonnelPersontColName.PersonnelID.ToString()] = personelID;
                                    }
                                    else
                                    {
                                        // A new record copies TempID and GoodID from the invoice
                                        // line so it can be matched back to that line and its
                                        // good.
                                        var newDr = _dtGoodSeller.NewRow();
                                        newDr[GridColumnsName.TempID.ToString()] = dr[GridColumnsName.TempID.ToString()];
                                        newDr[PersonnelPersontColName.PersonnelID.ToString()] = personelID;
                                        newDr[PersonnelPersontColName.GoodID.ToString()] = dr[GridColumnsName.GoodID.ToString()];
                                        newDr[PersonnelPersontColName.Percent.ToString()] = percent;
                                        newDr[PersonnelPersontColName.Amount.ToString()] = amount;
                                        _dtGoodSeller.Rows.Add(newDr);
                                    }
                                }
                                else
                                {
                                    // In the zero case the record is not simply dropped: any old
                                    // record for the line is removed and a fresh one is added with
                                    // the person but zero percent and amount, so the line still
                                    // keeps who was chosen.
                                    _dtSeller.Rows[i][PersonnelPersontColName.Amount.ToString()] = 0;
                                    var find = _dtGoodSeller.Select(GridColumnsName.TempID.ToString() + " = '" + dr[GridColumnsName.TempID.ToString()]?.ToString() + "'");
                                    if (find.Length > 0)
                                    {
                                        _dtGoodSeller.Rows.Remove(find[0]);
                                    }
                                    var newDr = _dtGoodSeller.NewRow();
                                    newDr[GridColumnsName.TempID.ToString()] = dr[GridColumnsName.TempID.ToString()];
                                    newDr[PersonnelPersontColName.PersonnelID.ToString()] = personelID;
                                    newDr[PersonnelPersontColName.GoodID.ToString()] = dr[GridColumnsName.GoodID.ToString()];
                                    newDr[PersonnelPersontColName.Percent.ToString()] = 0;
                                    newDr[PersonnelPersontColName.Amount.ToString()] = 0;
                                    _dtGoodSeller.Rows.Add(newDr);
                                }
                            }

                            
                        }
                    }
                    // Setting DataSource to null before binding _dtSeller again makes the grid
                    // bind the same table afresh so the changed cells show; AutoSizeColumns then
                    // fits the widths to the new values.
                    grxPersonnelPercent.DataSource = null;
                    grxPersonnelPercent.DataSource = _dtSeller;
                    grxPersonnelPercent.AutoSizeColumns();
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("SaleUserControl", "grxPersonnelPercent_CellUpdated", exception, true);
            }
        }

        /// <summary>
        /// نمایش درصد فروش محاسبه شده برای کالای جاری در گرید پرسنلی ها
        /// </summary>
        /// <param name="tempId"></param>
        private void ShowPersonnelGoodCommision(Guid tempId)
        {
            // When the personnel feature in RV2.Maduls is off or no commission has been recorded
            // yet, the line gets its default through SetDefaultPersonGoodPercent; when the feature
            // is on but CommisionMode is not Good, neither branch changes anything.
            try
            {
                if (RV2.Maduls.Personnel && _dtGoodSeller != null && _dtGoodSeller.Rows.Count > 0)
                {

                    if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Good)
                    {


                        // The stored record for this TempID, if there is one, supplies the person,
                        // percent and amount; Percent or Amount cells that do not parse leave 0,
                        // while the PersonnelID cell is cast straight to Guid.
                        var selectedRows = _dtGoodSeller.Select(GridColumnsName.TempID + " = '" + tempId + "'");

                        Guid personnelID = Guid.Empty;
                        decimal percent = 0;
                        long amount = 0;

                        if (selectedRows.Length > 0)
                        {
                            personnelID =
                                (Guid)
                                    selectedRows[0][
                                        PersonnelPersontColName.PersonnelID.ToString()];
                            decimal.TryParse(selectedRows[0][PersonnelPersontColName.Percent.ToString()].ToString(),
                                out percent);
                            long.TryParse(selectedRows[0][PersonnelPersontColName.Amount.ToString()].ToString(),
                                out amount);
                        }
                        else
                        {
                            // With no record for this line, SetDefaultPersonGoodPercent is called,
                            // and the loop below still runs with personnelID left as Guid.Empty,
                            // so every seller whose ID differs from Guid.Empty is cleared
                            // afterwards.
                            SetDefaultPersonGoodPercent(tempId);
                        }
                        //Clear Not Selected rows
                        if (_dtSeller != null)
                        {
                            for (int i = 0; i < _dtSeller.Rows.Count; i++)
                            {
                                // Every seller row except the recorded person is cleared; the
                                // recorded person gets the stored percent and amount and is
                                // selected. Afterwards the grid is only resized, not rebound.
                                if (
                                    (Guid)
                                        _dtSeller.Rows[i][
                                            PersonnelPersontColName.PersonnelID.ToString()] !=
                                    personnelID)
                                {
                                    _dtSeller.Rows[i][PersonnelPersontColName.Select.ToString()] =
                                        false;
                                    _dtSeller.Rows[i][PersonnelPersontColName.Percent.ToString()] =
                                        0;
                                    _dtSeller.Rows[i][PersonnelPersontColName.Amount.ToString()] =
                                        0;
                                }
                                else
                                {
                                    _dtSeller.Rows[i][PersonnelPersontColName.Percent.ToString()] =
                                        percent;
                                    _dtSeller.Rows[i][PersonnelPersontColName.Amount.ToString()] =
                                        amount;

                                    _dtSeller.Rows[i][PersonnelPersontColName.Select.ToString()] =
                                        true;
                                }
                            }
                        }
                        grxPersonnelPercent.AutoSizeColumns();
                    }
                }
                else
                {
                    SetDefaultPersonGoodPercent(tempId);
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("SaleUserControl", "ShowPersonnelGoodCommision", exception, true);
            }
        }
        #endregion Personnel Percent 

        #region Methods

        /// <summary>
        /// بروزرسانی مقادیر زیر مجموعه کالای انتخابی
        /// </summary>
        private void RefreshPnlListProps()
        {
            // Existing rows are disposed from the last index down: disposing a child control
            // removes it from pnlListTypeProps.Controls, so counting down keeps the remaining
            // indices valid.
            for (int i = pnlListTypeProps.Controls.Count; i > 0; i--)
                pnlListTypeProps.Controls[i - 1].Dispose();

            if (_selectedGood != null)
            {
                foreach (Property property in _selectedGood.Properties)
                {
                    // Only properties that refer to a group entry get a row, and the main unit
                    // property is left out.
                    if (property.PropertyType == PropertyTypeEnum.RefrenceToGroup &&
                        property.PropertyID != BaseObjects.GoodMainUnitPropertyID)
                    {
                        Panel pnlContainer = new Panel();
                        // Each row is a panel 15 pixels high and as wide as the list panel,
                        // holding a caption docked right and a value label that fills the rest.
                        pnlContainer.Size = new Size(pnlListTypeProps.Size.Width, 15);

                        Label lblCaption = new Label();
                        lblCaption.AutoSize = true;
                        lblCaption.Text = property.PropertyName + ": ";
                        lblCaption.TextAlign = ContentAlignment.MiddleLeft;

                        Label lblValue = new Label();
                        lblValue.AutoSize = false;
                        // A property with no ObjectValue still gets its caption, next to an empty
                        // value label.
                        if (property.ObjectValue != null)
                            lblValue.Text = property.ObjectValue.GoodName;
                        lblValue.TextAlign = ContentAlignment.TopLeft;

                        pnlContainer.Controls.Add(lblCaption);
                        lblCaption.Dock = DockStyle.Right;
                        pnlContainer.Controls.Add(lblValue);
                        lblValue.Dock = DockStyle.Fill;

                        // Docked controls are laid out from the back of the z-order forward, so
                        // sending the caption back and bringing the Fill label to the front lets
                        // the caption take its right edge first and the value take what is left.
                        lblCaption.SendToBack();
                        lblValue.BringToFront();

                        pnlListTypeProps.Controls.Add(pnlContainer);
                        // Each row docks to the top of the list panel.
                        pnlContainer.Dock = DockStyle.Top;
                    }
                }
            }
            // pnlGoodInfoChild is moved up or down by the list panel's height only when the
            // visibility actually changes, so calling this again in the same state does not shift
            // it twice. Example: with a list height of 60, hiding the list moves pnlGoodInfoChild
            // from Y 200 to 140, and showing it again moves it back to 200.
            if (pnlListTypeProps.Controls.Count == 0)
            {
                if (pnlListTypeProps.Visible)
                {
                    pnlListTypeProps.Visible = false;
                    pnlGoodInfoChild.Location = new Point(pnlGoodInfoChild.Location.X, pnlGoodInfoChild.Location.Y - pnlListTypeProps.Size.Height);
                }
            }
            else
            {
                if (!pnlListTypeProps.Visible)
                {
                    pnlListTypeProps.Visible = true;
                    pnlGoodInfoChild.Location = new Point(pnlGoodInfoChild.Location.X, pnlGoodInfoChild.Location.Y + pnlListTypeProps.Size.Height);
                }
            }
        }

        /// <summary>
        /// بررسی تعداد کالاهای ثبت شده برای یک کالای خاص
        /// </summary>
        /// <param name="count">تعدادی از کالا که باید به فاکتوی اضافه شود</param>
        /// <param name="negativCount">موجودی منفی به تعداد بی نهایت</param>
        /// <param name="totalCount">موجودی انبار از کالا</param>
        /// <param name="good">کالایی که باید بررسی شود</param>
        /// <returns>درصورت کافی نبودن تعداد صحیح</returns>
        private bool CheckCount(double count, bool negativCount, double totalCount, ValvoTo.Classes.Goods.Good good)
        {
            // Orders and edits of an existing document skip the stock check and always pass; a
            // null good always fails, without a message.
            if (_isOrder || _isEdit)
            {
                return true;
            }
            if (good == null)
                return false;
            // When negative stock is allowed there is no limit and the method returns true.
            // Otherwise the requested count is added to the counts of every other line with the
            // same GoodID, leaving out the line whose TempID matches the current row of gridEX1,
            // since the caller already includes that line's amount in count.
            if (!negativCount)
            {
                DataRow[] foundedGoods = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID + "'");

                for (int i = 0; i < foundedGoods.Length; i++)
                {
                    // Example from AddRow's merge path, with no other line for the good: stock is
                    // 5, the current line holds 4 and the caller passes 4 + 1 = 5, which is not
                    // above 5, so the check passes; one more unit makes 6 and fails with a message
                    // naming the good. A Count cell that does not parse adds 0, and this
                    // comparison needs gridEX1 to have a current row.
                    if (foundedGoods[i][GridColumnsName.TempID.ToString()].ToString() != gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value.ToString())
                    {
                        double goodCount;
                        double.TryParse(foundedGoods[i][GridColumnsName.Count.ToString()].ToString(), out goodCount);
                        count += goodCount;

                    }
                }
                if (count > totalCount)
                {
                    MyMessageBox.Show("موجودی کافی نمیباشد و امکان ثبت موجودی منفی برای این کالا (" + good.GoodName + ") وجود ندارد", "موجودی", MyMessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds the good in _selectedGood to the invoice using goodTextBox's count and price, then
        /// refreshes the toolbar, amounts and column widths and resets goodTextBox.Count to 1. The
        /// early returns for no good, stock taking, a missing detail table or a missing store skip
        /// all of those later steps, including the count reset.
        /// </summary>
        private void AddRow()
        {
            try
            {
                if (_selectedGood == null)
                    return;

                // Sales, but not orders, are refused for a good whose group is in
                // _stokTakingGroupsList.
                if (!_isOrder)
                {
                    if (_stokTakingGroupsList != null && _stokTakingGroupsList.Count > 0)
                    {
                        if (_stokTakingGroupsList.Contains(_selectedGood.GroupID))
                        {
                            MyMessageBox.Show("گروه این کالا در حال انبار گردانی میباشد و امکان فروش آن وجود ندارد", "انبار گردانی", MyMessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                // When the detail table has no schema yet, toolbar1.RaiseNewEvent is triggered and
                // the method returns, so the good is not added by this call.
                if (_dtDocDetails == null || _dtDocDetails.Columns.Count == 0)
                {
                    toolbar1.RaiseNewEvent();
                    return;
                }

                // Unless SaleSettingsClass.AddNewRow is set, a good already on the invoice is
                // merged into its first matching line instead of getting a new line; with the
                // setting on, every add makes a new line.
                DataRow[] foundedGoods = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + _selectedGood.GoodID + "'");
                if (foundedGoods.Length > 0 && !SaleSettingsClass.AddNewRow)
                {
                    decimal foundedGoodCount;
                    decimal.TryParse(foundedGoods[0][GridColumnsName.Count.ToString()].ToString(), out foundedGoodCount);

                    // The grid moves to the first row showing this GoodID, compared as upper-case
                    // text, so that CheckCount sees that line as the current row; _bRaiseEvents is
                    // false only for the move itself.
                    for (int i = 0; i < gridEX1.RowCount; i++)
                    {
                        if (gridEX1.GetRow(i).Cells[GridColumnsName.GoodID.ToString()].Value.ToString().ToUpper() == _selectedGood.GoodID.ToString().ToUpper())
                        {
                            _bRaiseEvents = false;
                            gridEX1.MoveToRowIndex(i);
                            _bRaiseEvents = true;
                            break;
                        }
                    }

                    // The stock check uses the existing count plus goodTextBox.Count. After it
                    // passes, goodTextBox.Count is added to the row.
                    if (CheckCount((double)foundedGoodCount + (double)goodTextBox.Count, _negativCount, _totalCount, _selectedGood))
                    {
                        // Once the check passes, both MainCount and Count take the new total; if
                        // it fails, the line keeps its old count.
                        foundedGoodCount += goodTextBox.Count;
                        foundedGoods[0][GridColumnsName.MainCount.ToString()] = foundedGoodCount;
                        foundedGoods[0][GridColumnsName.Count.ToString()] = foundedGoodCount;
                        // The price list is queried with the line's unit and the new total count.
                        // The unit falls back to NumberClassID when the UnitID cell is not a Guid
                        // or is empty, and a result of -1 means there is no list price, so the
                        // line keeps its current price.
                        Guid unitID = BaseObjects.NumberClassID;

                        if (foundedGoods[0][GridColumnsName.UnitID.ToString()] is Guid)
                        {
                            if ((Guid)foundedGoods[0][GridColumnsName.UnitID.ToString()] != Guid.Empty)
                            {
                                unitID = (Guid)foundedGoods[0][GridColumnsName.UnitID.ToString()];
                            }
                        }
                        long priceOfList = GetPriceOfList(unitID, foundedGoodCount);
                        if (priceOfList != -1)
                        {
                            foundedGoods[0][GridColumnsName.UnitPrice.ToString()] = priceOfList;
                            foundedGoods[0][GridColumnsName.BaseUnitPrice.ToString()] = priceOfList;
                        }
                    }
                    try
                    {
                        // A merged line whose UnitPrice reads as "0" plays the alarm sound,
                        // whether or not the stock check passed; any error in this check is
                        // ignored.
                        if (foundedGoods[0][GridColumnsName.UnitPrice.ToString()].ToString() == "0")
                        {
                            ValvoToUtilityClass.PlaySound(Properties.Resources.ALARM);
                        }
                    }
                    catch
                    { }
                }
                else
                {
                    // Row holds the line's 1-based position, taken from the row count before the
                    // add, so the third line gets 3.
                    DataRow dr = _dtDocDetails.NewRow();
                    dr[GridColumnsName.GoodCode.ToString()] = _selectedGood.Properties[BaseObjects.GoodCodePropertyID].Value;
                    dr[GridColumnsName.GoodID.ToString()] = _selectedGood.GoodID;
                    dr[GridColumnsName.GoodGroupID.ToString()] = _selectedGood.GroupID;
                    dr[GridColumnsName.Row.ToString()] = _dtDocDetails.Rows.Count + 1;
                    dr[GridColumnsName.GoodName.ToString()] = _selectedGood.GoodName;
                    // The unit defaults to NumberClassID and is written to UnitID only when the
                    // good has a main unit property with an object value; the same unit is used
                    // for the price list lookup.
                    Guid unitID = BaseObjects.NumberClassID;
                    Property unitProperty = _selectedGood.Properties[BaseObjects.GoodMainUnitPropertyID];
                    if (unitProperty != null && unitProperty.ObjectValue != null)
                    {
                        unitID = unitProperty.ObjectValue.GoodID;
                        dr[GridColumnsName.UnitID.ToString()] = unitID;
                    }
                    //Initial Price
                    dr[GridColumnsName.UnitPrice.ToString()] = 0;
                    // بازیابی قیمت
                    long unitPrice = 0;
                    // A price typed in goodTextBox wins, and a Price of 0 means none was typed.
                    // Then the price list is tried for a count of 1, and only when it gives -1 or
                    // there is no list is the sale price property chosen in cmbSalePrices used,
                    // falling back to the property named by SaleSettingsClass.DefaultSalePrice.
                    if (goodTextBox.Price == 0)
                    {
                        long priceOfList = -1;
                        if (_dtPriceList != null && _dtPriceList.Rows.Count > 0)
                        {
                            priceOfList = GetPriceOfList(unitID, 1);
                            if (priceOfList != -1)
                            {
                                dr[GridColumnsName.UnitPrice.ToString()] = priceOfList;
                                dr[GridColumnsName.BaseUnitPrice.ToString()] = priceOfList;
                            }
                        }
                        if (priceOfList == -1)
                        {
                            Property defaultPriceProperty = null;
                            if (cmbSalePrices.SelectedValue is Guid)
                            {
                                defaultPriceProperty = _selectedGood.Properties[(Guid)cmbSalePrices.SelectedValue];
                            }

                            if (defaultPriceProperty == null)
                            {
                                defaultPriceProperty = _selectedGood.Properties[SaleSettingsClass.DefaultSalePrice];
                            }

                            // The price from this property is the only one that sets the local
                            // unitPrice used for tax, toll and TotalPrice below; a zero result
                            // plays the alarm.
                            if (defaultPriceProperty != null && defaultPriceProperty.Value != null)
                            {
                                long.TryParse(defaultPriceProperty.Value.ToString(), out unitPrice);

                                dr[GridColumnsName.UnitPrice.ToString()] = unitPrice;
                                dr[GridColumnsName.BaseUnitPrice.ToString()] = unitPrice;
                                if (unitPrice == 0)
                                {
                                    ValvoToUtilityClass.PlaySound(Properties.Resources.ALARM);
                                }
                            }
                        }
                    }
                    else
                    {
                        dr[GridColumnsName.UnitPrice.ToString()] = goodTextBox.Price;
                        dr[GridColumnsName.BaseUnitPrice.ToString()] = goodTextBox.Price;
                    }

                    //فروش بر میانگین خرید
                    long price = 0;
                    // The buy average comes first from the Tag of lblAVGBuyDependCount; only when
                    // that is missing or parses to 0 is it computed from purchases or read from
                    // the buy unit price property.
                    if (lblAVGBuyDependCount.Tag != null)
                    {
                        long.TryParse(lblAVGBuyDependCount.Tag.ToString(), out price);
                    }
                    if (price == 0)
                    {

                        // GetAvrageBuyPriceOfGoodInDependCount is called only when ShowBuyAvrage
                        // is on and the good info panel is not already showing the buy average;
                        // otherwise the buy unit price property is used.
                        if (SaleSettingsClass.ShowBuyAvrage &&
                            !(SaleSettingsClass.ShowGoodInfo &&
                             SaleSettingsClass.ShowGoodBuyAvrage))
                        {
                            price = ValvoTo.Classes.EnterGood.EnterGoodClass.GetAvrageBuyPriceOfGoodInDependCount(_selectedGood.GoodID);
                        }
                        else
                        {
                            Property buyUnitPriceProperty =
                                _selectedGood.Properties[
                                    BaseObjects.GoodBuyUnitPricePropertyID];
                            if (buyUnitPriceProperty != null &&
                                buyUnitPriceProperty.Value != null)
                            {
                                // Dots are stripped before parsing, so a stored text of 12.500
                                // becomes 12500; text that still does not parse leaves 0.
                                long.TryParse(
                                    buyUnitPriceProperty.Value.ToString().Replace(".", ""),
                                    out price);
                            }
                        }
                    }
                    dr[GridColumnsName.AVGBuyDependCount.ToString()] = price;
                    

                    //تعداد
                    dr[GridColumnsName.Count.ToString()] = goodTextBox.Count;
                    dr[GridColumnsName.MainCount.ToString()] = goodTextBox.Count;
                    //گرفتن مشخصه  واحد اصلی و واحد از مشخصه های کالا
                    Property unitProp = _selectedGood.Properties[BaseObjects.GoodMainUnitPropertyID];
                    if (unitProp != null && unitProp.ObjectValue != null)
                    {
                        dr[GridColumnsName.Unit.ToString()] = unitProp.ObjectValue.GoodName;
                    }

                    //Initial Manual Discount
                    dr[GridColumnsName.ManualDiscount.ToString()] = 0;
                    dr[GridColumnsName.ManualDiscountReal.ToString()] = 0;

                    //Initial Auto Discount
                    dr[GridColumnsName.AutoDiscount.ToString()] = 0;

                    //show price
                    try
                    {
                        // ShowPrice is filled only when _showPriceID is set; any failure here,
                        // such as the lookup giving null because the good lacks that property, is
                        // swallowed and leaves the cell unset.
                        if (_showPriceID != Guid.Empty)
                        {
                            long showPrice = 0;
                            long.TryParse(_selectedGood.Properties[_showPriceID].Value.ToString(), out showPrice);
                            dr[GridColumnsName.ShowPrice.ToString()] = showPrice;
                        }
                    }
                    catch { }

                    // HaseTax and HaseToll start as false and take the parsed property value when
                    // the good has one; bool.TryParse accepts True or False in any letter case and
                    // treats anything else as false.
                    dr[GridColumnsName.HaseTax.ToString()] = false;
                    Property taxProperty = _selectedGood.Properties[BaseObjects.GoodTaxPropertyID];
                    bool hastax = false;
                    if (taxProperty != null && taxProperty.Value != null)
                    {
                        bool.TryParse(_selectedGood.Properties[BaseObjects.GoodTaxPropertyID].Value.ToString(), out hastax);
                        dr[GridColumnsName.HaseTax.ToString()] = hastax;
                    }

                    dr[GridColumnsName.HaseToll.ToString()] = false;
                    Property tollProperty = _selectedGood.Properties[BaseObjects.GoodTollPropertyID];
                    bool hastoll = false;
                    if (tollProperty != null && tollProperty.Value != null)
                    {
                        bool.TryParse(_selectedGood.Properties[BaseObjects.GoodTollPropertyID].Value.ToString(), out hastoll);
                        dr[GridColumnsName.HaseToll.ToString()] = hastoll;
                    }

                    //محاسبه عوارض
                    decimal percent = 0;

                    // The tax and toll percents from GlobalSettingsClass are added together.
                    // Example: Tax 9 and Toll 3 make 12, so a unitPrice of 10,000 gives a
                    // TaxAndToll of 1,200 and a TotalPrice of 11,200, with the long cast dropping
                    // any fraction. With neither tax nor toll, the TaxAndToll cell is not written.
                    if (hastax)
                        percent += GlobalSettingsClass.Tax;

                    if (hastoll)
                        percent += GlobalSettingsClass.Toll;

                    if (percent > 0)
                    {
                        long taxAndTollValue = ((long)((unitPrice) * percent / 100));
                        dr[GridColumnsName.TaxAndToll.ToString()] = taxAndTollValue;
                        unitPrice += taxAndTollValue;
                    }

                    //Initial TotalPrice
                    dr[GridColumnsName.TotalPrice.ToString()] = unitPrice;

                    // مشخص کردن انبار
                    if (StoreClass.GetStoreCount() > 2)
                    {
                        // StoreID is filled only when GetStoreCount reports more than two. For a
                        // sale, an empty store for the current cash stops here with a warning and
                        // the prepared row is never added; orders accept an empty store.
                        Guid storeID = CashClass.GetStoreOfCurrentCash();
                        if (storeID == Guid.Empty && !_isOrder)
                        {
                            MyMessageBox.Show("انبار مربوط به این صندوق مشخص نمیباشد", "خطا", MyMessageBoxIcon.Warning);
                            return;
                        }
                        dr[GridColumnsName.StoreID.ToString()] = storeID;
                    }
                    // The new TempID is the key that CalculatePersonnelGoodPercent and
                    // ShowPersonnelGoodCommision use to link commissions to this line.
                    dr[GridColumnsName.TempID.ToString()] = Guid.NewGuid();
                    // _bRaiseEvents is false while the row is added and the grid moves to it, and
                    // true again afterwards.
                    _bRaiseEvents = false;
                    _dtDocDetails.Rows.Add(dr);
                    gridEX1.MoveLast();
                    _bRaiseEvents = true;
                }

                // Once the invoice has lines, the toolbar enters Edit mode with New and
                // Save-and-print enabled, while plain Save follows _allowSaveWithoutPrint. This
                // runs after a merge as well as after a new line.
                if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0)
                {
                    toolbar1.Mode = ToolbarMode.Edit;
                    toolbar1.NewButtonEnabled = true;
                    toolbar1.SaveAndPrintButtonEnabled = true;
                    toolbar1.SaveButtonEnabled = _allowSaveWithoutPrint;
                }
                CalculateRowAmounts(false);

                // AutoSizeColumns runs first; the fixed widths below then override it for the
                // visible Row, GoodCode, Count, GoodName, UnitPrice, TaxAndToll, AutoDiscount and
                // TotalPrice columns, and hidden columns keep the autosized width.
                gridEX1.AutoSizeColumns();

                if (gridEX1.RootTable != null)
                {
                    if (gridEX1.RootTable.Columns[GridColumnsName.Row.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.Row.ToString()].Visible)
                            gridEX1.RootTable.Columns[GridColumnsName.Row.ToString()].Width = 30;
                    }

                    if (gridEX1.RootTable.Columns[GridColumnsName.GoodCode.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.GoodCode.ToString()].Visible)
                            gridEX1.RootTable.Columns[GridColumnsName.GoodCode.ToString()].Width = 100; 
                    }

                    if (gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()] != null
                        )
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].Visible)
                            gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].Width = 35;
                    }

                    if (gridEX1.RootTable.Columns[GridColumnsName.GoodName.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.GoodName.ToString()].Visible)
                            gridEX1.RootTable.Columns[GridColumnsName.GoodName.ToString()].Width = 160;
                    }
                    if (gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()].Visible)
                            gridEX1.RootTable.Columns[GridColumnsName.UnitPrice.ToString()].Width = 100; 
                    }
                    if (gridEX1.RootTable.Columns[GridColumnsName.TaxAndToll.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.TaxAndToll.ToString()].Visible)
                            gridEX1.RootTable.Columns[GridColumnsName.TaxAndToll.ToString()].Width = 90;

                    }
                    if (gridEX1.RootTable.Columns[GridColumnsName.AutoDiscount.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.AutoDiscount.ToString()].Visible)
                            gridEX1.RootTable.Columns[GridColumnsName.AutoDiscount.ToString()].Width = 90; 
                    }
                    if (gridEX1.RootTable.Columns[GridColumnsName.TotalPrice.ToString()] != null)
                    {
                        if (gridEX1.RootTable.Columns[GridColumnsName.TotalPrice.ToString()].Visible)
                            gridEX1.RootTable.Columns[GridColumnsName.TotalPrice.ToString()].Width = 120; 
                    }
                }
                // The count is reset to 1 only after a completed add or merge, so the next entry
                // starts from a single unit.
                goodTextBox.Count = 1;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "AddRow", exception, true);
            }
        }

        #endregion
    }
}
