/*
 * Handles the sale control's toolbar, good-code text box, grid, price combo and amount-field
 * events. Toolbar clicks go to Save, to a print thread or to the settings dialog. Keys in the
 * good-code box look up a document number, load a wireless scanner cart, or change the count,
 * price or rows of the invoice. Grid edits are written to the `_dtDocDetails` row that has the
 * same TempID as the current grid row, and then `RefetchGrid`, `CalculateRowAmounts` or
 * `CalculateTotalAmounts` refresh the rows and totals. The `_bRaiseEvents` flag makes several
 * handlers return early, and `gridEX1_DropDownHide` clears it while it rewrites a row.
 * `CheckCustomerGroup` moves the customer into the first top-level group whose sale thresholds the
 * customer meets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using System.Data;
using ValvoTo.Classes;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.CS;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Moein;
using ElraLio;
using PosInterface;

namespace ValvoTo.UserControls.Sale
{
    /// <summary>
    ///     The sale user control.
    /// </summary>
    public partial class SaleUserControl : ValvoTo.UserControls.Global.ForInheritUserControl
    {
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // Passing false to Save is the only thing that separates this button from
            // save-and-print.
            Save(false);
        }

        private void toolbar1_SaveAndPrintButtonClick(object obj, EventArgs e)
        {
            Save(true);
        }

        private void toolbar1_SettingsButtonClick(object obj, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // by hand once the dialog returns.
            Forms.Sale.SaleSettingsForm saleSettingsForm = new Forms.Sale.SaleSettingsForm();
            saleSettingsForm.ShowDialog();
            saleSettingsForm.Dispose();
        }

        /// <summary>
        /// Returns at once when customer groups are kept on the center server. Otherwise it walks
        /// the customer's top-level groups in table order and stops at the first group whose
        /// one-time, total or monthly threshold is met. The loop ends after that one group whether
        /// or not the insert works, and any exception is only logged.
        /// </summary>
        private void CheckCustomerGroup()
        {
            if (CenterServerClass.GroupCustomerInCenterServer)
                return;

            try
            {

                DataTable dtCustomerGroup = CustomerGroupsClass.GetTopLevelGroupsOfCustomer(this._customerID);


                if (dtCustomerGroup != null && dtCustomerGroup.Rows.Count > 0)
                {
                    // The payable amount of the current invoice, truncated to a whole number, is
                    // compared with each group's OneTimeAmount.
                    long nebTotalPaybleAmountValue = (long)this.nebTotalPaybleAmount.Value;
                    long customerCredit = 0;
                    // With CSAutoGroupBySale the credit is the customer's total sales from the
                    // sale headers. Otherwise it is the remainder of the CSDiscount account read
                    // through MoeinClass, and accCode only fills the ref argument.
                    if (SaleSettingsClass.CSAutoGroupBySale)
                        customerCredit = SaleHeaderDocClass.GetTotalSaleOfCustomer(this._customerID);
                    else
                    {
                        string accCode = string.Empty;
                        MoeinClass.GetReminderAccount(DBTables.CSDiscount, this._customerID, ref customerCredit, ref accCode, true);
                    }

                    for (int i = 0; i < dtCustomerGroup.Rows.Count; i++)
                    {
                        bool found = false;

                        // onTimeAmount stays 0 unless CSAutoGroupBySale is set, so the one-time
                        // test can't pass when grouping goes by account. A field that fails to
                        // parse also stays 0, and each test below needs its threshold above zero,
                        // so that criterion is simply not used.
                        long onTimeAmount = 0;
                        if (SaleSettingsClass.CSAutoGroupBySale)
                            long.TryParse(dtCustomerGroup.Rows[i][CustomerGroupsClass.Fields.OneTimeAmount.ToString()].ToString(), out onTimeAmount);
                        int month;
                        int.TryParse(dtCustomerGroup.Rows[i][CustomerGroupsClass.Fields.Month.ToString()].ToString(), out month);
                        long totalMonthAmountValue;
                        long.TryParse(dtCustomerGroup.Rows[i][CustomerGroupsClass.Fields.MonthAmount.ToString()].ToString(), out totalMonthAmountValue);
                        long totalAmountValue;
                        long.TryParse(dtCustomerGroup.Rows[i][CustomerGroupsClass.Fields.TotalAmount.ToString()].ToString(), out totalAmountValue);

                        // Example: payable 500,000 with OneTimeAmount 400,000 sets found. With
                        // OneTimeAmount 0 this test is skipped.
                        if ((nebTotalPaybleAmountValue >= onTimeAmount) && (onTimeAmount > 0))
                            found = true;

                        // Example: customer credit 3,000,000 with TotalAmount 2,500,000 sets
                        // found.
                        if (customerCredit >= totalAmountValue && totalAmountValue > 0)
                            found = true;

                        // The monthly test runs only when the group has both Month and MonthAmount
                        // and no earlier test matched, which saves the extra query. Without the
                        // auto setting, the account remainder is read from Month months ago up to
                        // now. Example: Month 3, MonthAmount 1,000,000 and a three-month remainder
                        // of 1,200,000 sets found.
                        if (totalMonthAmountValue > 0 && month > 0 && !found)
                        {
                            long monthlyCredit = 0;
                            if (SaleSettingsClass.CSAutoGroupBySale)
                                monthlyCredit = SaleHeaderDocClass.GetTotalSaleOfCustomerInMonth(this._customerID, month);
                            else
                            {
                                string accCode = string.Empty;
                                MoeinClass.GetReminderAccountByDate(DBTables.CSDiscount, _customerID, DateTime.Now.AddMonths(-month), DateTime.Now, true, ref monthlyCredit, ref accCode, true, false);
                            }
                            if (monthlyCredit >= totalMonthAmountValue)
                                found = true;
                        }

                        if (found)
                        {
                            // Delete is given only the customer ID and runs before Insert, which
                            // links the matched group's CustomerGroupID to the customer.
                            ConCustomerGroupsClass.Delete(this._customerID);
                            MethodReturn result = ConCustomerGroupsClass.Insert((Guid)dtCustomerGroup.Rows[i][CustomerGroupsClass.Fields.CustomerGroupID.ToString()], this._customerID);
                            // Only the first matching group is tried. A failed insert shows its
                            // message and still ends the loop.
                            if (result.WorkProperly)
                                break;

                            MyMessageBoxNamespace.MyMessageBox.Show(result.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller carries on.
                LogExceptions.LogThis(_className, "CheckCustomerGroup", ex, true);
            }
        }

        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
            // Printing needs print fields that hold detail rows; without them a warning is shown
            // instead.
            if (this._saleInvoicePrintFields != null && this._saleInvoicePrintFields.DtDetails != null && this._saleInvoicePrintFields.DtDetails.Rows.Count > 0)
            {
                // DoPrint runs on its own thread, so the UI stays usable. The toolbar switches to
                // Print mode straight after the thread starts, not when printing ends.
                System.Threading.Thread printThread = new System.Threading.Thread(new System.Threading.ThreadStart(DoPrint));
                printThread.Start();
                this.toolbar1.Mode = ToolbarMode.Print;
            }
            else
                MyMessageBoxNamespace.MyMessageBox.Show("لطفا ابتدا فاکتور را ذخیره نمایید", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
        }

        private void txtGoodCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter is handled here; every other key falls through untouched.
            switch (e.KeyChar)
            {
                case (char)Keys.Enter:
                    // Text wrapped in '$' at both ends is handed to ReadDocNumberForm as a
                    // document number, and the box is cleared after the dialog closes.
                    if (this.goodTextBox.Text.StartsWith("$") && this.goodTextBox.Text.EndsWith("$"))
                    {
                        Forms.Sale.ReadDocNumberForm readDocNumberForm = new Forms.Sale.ReadDocNumberForm(this.goodTextBox.Text);
                        readDocNumberForm.ShowDialog();
                        readDocNumberForm.Dispose();
                        this.goodTextBox.Text = string.Empty;
                    }
                    else
                    {
                        // With the wireless barcode option on, the typed text is matched against
                        // the Pony column of the scanner cart table, and the first match's ID
                        // picks the cart to load.
                        if (GlobalSettingsClass.ActiveWireLessBarCode && _dtBarcodeScanerCartIDs != null && _dtBarcodeScanerCartIDs.Rows.Count > 0)
                        {
                            // `_negativCount` stays true while the cart's goods are added and is
                            // reset at the end of this branch.
                            this._negativCount = true;
                            // Quotes in the entered text are doubled so they stay part of the
                            // filter value.
                            DataRow[] cartRows = this._dtBarcodeScanerCartIDs.Select(BarcodeScanerIDCartsClass.Fields.Pony.ToString() + " = '" + this.goodTextBox.Text.Replace("'", "''") + "'");
                            if (cartRows.Length != 0)
                            {
                                this._cartIDForPony = (Guid)cartRows[0][BarcodeScanerIDCartsClass.Fields.ID.ToString()];

                                // For each good in the cart the code loads the good, adds a row,
                                // applies the default person percent to the new current row, and
                                // then adjusts the count. Goods that fail to load are skipped.
                                DataTable dt = BarcodeScanerIDCartsClass.GetGoods(this._cartIDForPony);
                                if (dt.Rows.Count > 0)
                                {
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        Guid goodID = (Guid)dt.Rows[i]["GoodID"];
                                        this._selectedGood = ValvoTo.Classes.Goods.Good.Load(goodID);
                                        if (this._selectedGood != null)
                                        {
                                            AddRow();

                                            if (this.gridEX1.CurrentRow != null && this.gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value is Guid)
                                                SetDefaultPersonGoodPercent((Guid)this.gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value);

                                            // Counts of 1 or below, or text that doesn't parse
                                            // (0), skip AddCount, so the row keeps the count
                                            // AddRow gave it. Example: Count 3 calls AddCount(3,
                                            // false, false).
                                            double doubleCount;
                                            double.TryParse(dt.Rows[i]["Count"].ToString(), out doubleCount);
                                            if (doubleCount > 1)
                                                this.AddCount(doubleCount, false, false);
                                        }
                                    }
                                    // After the loop `_selectedGood` holds the last good loaded,
                                    // and that good is shown in the info panel.
                                    this.LoadGood(this._selectedGood, false);
                                    this.goodTextBox.Text = string.Empty;
                                }
                                else
                                    MyMessageBoxNamespace.MyMessageBox.Show("کالایی انتخاب نشده است", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                            }
                            this._negativCount = false;
                        }
                    }
                    break;
            }
        }

        private void txtGoodCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (this._dtDocDetails != null && this._dtDocDetails.Rows.Count > 0)
                {

                    // The first switch reads KeyData, so it sees the modifiers and can tell
                    // Ctrl+plus or Ctrl+minus apart from plain plus or minus.
                    switch (e.KeyData)
                    {
                        // Insert sets the typed number as the current row's unit price. Text that
                        // doesn't parse sets no price, so the row keeps its own.
                        case Keys.Insert:
                            if (goodTextBox.Text != string.Empty)
                            {
                                long newPrice;
                                // The price changes only when the text parses as a whole number
                                // and the current row is a data record, not a header or total row.
                                if (long.TryParse(this.goodTextBox.Text, out newPrice) && this.gridEX1.CurrentRow != null && this.gridEX1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
                                {
                                    Guid goodID = (Guid)this.gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value;
                                    if (goodID != Guid.Empty)
                                    {
                                        ValvoTo.Classes.Goods.Good good = ValvoTo.Classes.Goods.Good.Load(goodID);
                                        string priceSpecify = string.Empty;
                                        // The good's property under GoodCodePropertyID having the
                                        // value "1" allows the price edit even without the
                                        // EditGoodPriceValue update permission.
                                        if (good.Properties[BaseObjects.GoodCodePropertyID].Value != null)
                                            priceSpecify = good.Properties[BaseObjects.GoodCodePropertyID].Value.ToString();

                                        if (CheckUserPermission.CheckPermission(ClassesNameEnum.EditGoodPriceValue, UserAllowsEnum.AllowUpdate, "ویرایش قیمت کالا", false)
                                            || priceSpecify == "1")
                                        {
                                            this.gridEX1.CurrentRow.BeginEdit();
                                            this.gridEX1.CurrentRow.Cells[GridColumnsName.UnitPrice.ToString()].Value = newPrice;
                                            // With an invoice percent discount, the row's
                                            // ManualDiscount is rebuilt from the new price as
                                            // round(price × count × percent / 100). Example:
                                            // 12,000 × 2.5 × 10 / 100 gives 3,000. Math.Round on a
                                            // decimal rounds midpoints to even.
                                            if (this.nudInvoicePercentDiscount.Value > 0)
                                            {
                                                decimal doubleCount;
                                                decimal.TryParse(this.gridEX1.CurrentRow.Cells[GridColumnsName.Count.ToString()].Value.ToString(), out doubleCount);
                                                long priceInt;
                                                long.TryParse(this.gridEX1.CurrentRow.Cells[GridColumnsName.UnitPrice.ToString()].Value.ToString(), out priceInt);

                                                this.gridEX1.CurrentRow.Cells[GridColumnsName.ManualDiscount.ToString()].Value = System.Math.Round(priceInt * doubleCount * this.nudInvoicePercentDiscount.Value / 100);
                                            }
                                            this.gridEX1.CurrentRow.EndEdit();
                                            this.goodTextBox.Text = string.Empty;

                                            // Row amounts are recalculated after EndEdit, so they
                                            // use the committed price and discount.
                                            this.CalculateRowAmounts(false);

                                            this.gridEX1.AutoSizeColumns();
                                        }
                                    }
                                }
                            }
                            break;
                        case Keys.Add | Keys.Control:
                        case Keys.Oemplus | Keys.Control:
                            // Text that doesn't parse gives a count of 0.
                            double countToAdd;
                            double.TryParse(this.goodTextBox.Text, out countToAdd);
                            this.AddCount(countToAdd, true, false);
                            this.goodTextBox.Text = string.Empty;

                            // Returning here keeps the second switch from also acting on the bare
                            // Add or Subtract key code, which would change the count a second
                            // time.
                            return;
                        case Keys.Subtract | Keys.Control:
                        case Keys.OemMinus | Keys.Control:
                            double countToRemove;
                            double.TryParse(this.goodTextBox.Text, out countToRemove);
                            // The typed count is negated, so "3" calls AddCount(-3, true, false).
                            this.AddCount(-1 * countToRemove, true, false);
                            this.goodTextBox.Text = string.Empty;
                            return;
                    }
                }

                if (this._dtDocDetails != null && this._dtDocDetails.Rows.Count > 0)
                {

                    // The second switch reads KeyCode, without modifiers. Insert breaks out of the
                    // first switch and reaches this one, which does nothing for it.
                    switch (e.KeyCode)
                    {
                        case Keys.Delete:
                            if (this.goodTextBox.Text.Trim() == string.Empty)
                                this.DeleteRow(-1, true);

                            else
                            {
                                int index;
                                // The typed number is a row position from 1 to the detail row
                                // count. Example: with five rows, "3" deletes row 3 and "7" does
                                // nothing.
                                int.TryParse(this.goodTextBox.Text, out index);
                                // Text that doesn't parse gives index 0; it and a number below 1
                                // reach no DeleteRow (whose -1 is the current row).
                                if (this._dtDocDetails != null && index > 0 && index <= this._dtDocDetails.Rows.Count)
                                    this.DeleteRow(index, true);
                            }
                            break;
                        case Keys.Add:
                        // Unlike Ctrl+plus, this passes false as the second argument and leaves
                        // the typed text in the box.
                        case Keys.Oemplus:
                            double doubleCount;
                            double.TryParse(this.goodTextBox.Text, out doubleCount);
                            this.AddCount(doubleCount, false, false);
                            break;
                        case Keys.Subtract:
                        case Keys.OemMinus:
                            // Plain minus takes one off the count only when the box is empty. With
                            // text in the box nothing changes.
                            if (this.goodTextBox.Text.Trim() == string.Empty)
                                this.AddCount(-1, false, false);
                            break;
                        case Keys.Down:
                            // The arrow keys move through the grid only while the good name list
                            // is hidden; while the list is shown, they belong to the list.
                            if (!this.goodTextBox.GoodNameListVisibility)
                                this.gridEX1.MoveNext();
                            break;
                        case Keys.Up:
                            if (!this.goodTextBox.GoodNameListVisibility)
                                this.gridEX1.MovePrevious();
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(nameof(SaleUserControl), "txtGoodCode_KeyDown", ex, true);
            }
        }


        private void nebGotMoney_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the received-money field raises the toolbar's save-and-print event.
            if (e.KeyCode == Keys.Return)
            {
                this.toolbar1.RaiseSaveAndPrintEvent();
            }
        }

        private void showMoreUsageGoodsUserControl1_SelectedGood(ValvoTo.Classes.Goods.Good good)
        {
            // The good picked from the frequently-used list is loaded with true, and focus goes
            // back to the code box for the next entry.
            this.LoadGood(good, true);
            this.goodTextBox.Focus();
        }

        private void lblGroup_MouseHover(object sender, EventArgs e)
        {
            // The tooltip needs a selected good that has a group; the group tree text comes from
            // Group.GetTree.
            if (this._selectedGood == null || this._selectedGood.Group == null)
                return;

            string tree = ValvoTo.Classes.Goods.Group.GetTree(this._selectedGood.Group, false);
            if (!string.IsNullOrEmpty(tree))
            {

                // A new label is created on each hover, and MouseLeave disposes it and clears the
                // field.
                this.lblToolTip = new Label();
                this.lblToolTip.BackColor = Color.FromArgb(249, 249, 166);
                this.lblToolTip.Text = tree;
                this.lblToolTip.AutoSize = true;
                this.lblToolTip.SendToBack();
                this.pnlInnerGoodInfo.Controls.Add(this.lblToolTip);
                // Its right edge lines up with the panel's right edge just below lblGroup.
                // Example: panel width 400 and label width 150 give x = 250.
                this.lblToolTip.Location = new Point(this.pnlInnerGoodInfo.Size.Width - this.lblToolTip.Size.Width, this.lblGroup.Location.Y + this.lblGroup.Size.Height);
                this.lblToolTip.BringToFront();
            }
        }

        private void lblGroup_MouseLeave(object sender, EventArgs e)
        {
            // Disposing the label also takes it off the panel, and nulling the field lets the next
            // hover start fresh.
            if (this.lblToolTip != null)
                this.lblToolTip.Dispose();

            this.lblToolTip = null;
        }

        private void cmbSalePrices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early while `_bRaiseEvents` is false, so the combo changes made in
            // `gridEX1_DropDownHide` don't overwrite the price set there.
            if (!this._bRaiseEvents || this._selectedGood == null)
                return;

            if (this._dtDocDetails == null || this._dtDocDetails.Rows.Count == 0)
                return;

            try
            {
                if (this.cmbSalePrices.SelectedItem is ValvoTo.Classes.Goods.Property)
                {
                    ValvoTo.Classes.Goods.Property selectedValue = this.cmbSalePrices.SelectedItem as ValvoTo.Classes.Goods.Property;
                    ValvoTo.Classes.Goods.Property goodSelectedProperty = this._selectedGood.Properties[selectedValue.PropertyID];
                    if (goodSelectedProperty != null && goodSelectedProperty.Value != null)
                    {
                        long price;
                        // A value that doesn't parse gives a price of 0. The price is written to
                        // both UnitPrice and BaseUnitPrice of the data row whose TempID matches
                        // the current grid row.
                        long.TryParse(goodSelectedProperty.Value.ToString(), out price);
                        DataRow[] dataRows = this._dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + this.gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value + "'");
                        if (dataRows.Length != 0)
                        {
                            dataRows[0][GridColumnsName.UnitPrice.ToString()] = price;
                            dataRows[0][GridColumnsName.BaseUnitPrice.ToString()] = price;
                        }

                        // The grid is refetched from `_dtDocDetails` before row amounts are
                        // recalculated, so the new price is both shown and counted.
                        this.RefetchGrid(-1);
                        this.CalculateRowAmounts(false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SaleUserControl", "cmbSalePrices_SelectedIndexChanged", ex, true);
            }
        }

        private void nebIncrease_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void gridEX1_SelectionChanged(object sender, EventArgs e)
        {
            if (!this._bRaiseEvents)
                return;

            // Moving to a row whose GoodID cell holds a Guid loads that good into the info panel
            // and applies its group discount.
            if (this.gridEX1.CurrentRow != null)
            {
                if (this.gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()] != null)
                {
                    if (this.gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value is Guid)
                    {
                        ValvoTo.Classes.Goods.Good good = ValvoTo.Classes.Goods.Good.Load((Guid)this.gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value);
                        this.LoadGood(good, false);
                        this.CalculateGoodGroupDiscount(good.GroupID);
                    }
                }
            }
        }

        private void gridEX1_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // Each edited column gets its own block. Row amounts are recalculated and columns
            // resized after every cell update, whatever the column.
            if (e.Column.Key == GridColumnsName.Count.ToString())
            {
                double doubleCount;
                double.TryParse(this.gridEX1.CurrentRow.Cells[GridColumnsName.Count.ToString()].Value.ToString(), out doubleCount);
                // The edited count goes through AddCount. When AddCount returns false, both Count
                // and MainCount of the data row are set to `_totalCount`.
                if (!this.AddCount(doubleCount, false, false))
                {
                    DataRow[] dataRows = this._dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + this.gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value + "'");
                    if (dataRows.Length != 0)
                    {
                        dataRows[0][GridColumnsName.MainCount.ToString()] = this._totalCount;
                        dataRows[0][GridColumnsName.Count.ToString()] = this._totalCount;
                    }
                }
                this.RefetchGrid(-1);
            }

            if (e.Column.Key == GridColumnsName.UnitPrice.ToString())
            {
                // The price is written back as a whole number, and text that doesn't parse stores
                // 0. With a percent discount, ManualDiscount is rebuilt with the same formula as
                // the Insert key.
                DataRow[] dataRows = this._dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + this.gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value + "'");
                if (dataRows.Length != 0)
                {
                    long priceInt;
                    long.TryParse(this.gridEX1.CurrentRow.Cells[GridColumnsName.UnitPrice.ToString()].Value.ToString(), out priceInt);
                    dataRows[0][GridColumnsName.UnitPrice.ToString()] = priceInt;
                    if (this.nudInvoicePercentDiscount.Value > 0)
                    {
                        decimal doubleCount;
                        decimal.TryParse(dataRows[0][GridColumnsName.Count.ToString()].ToString(), out doubleCount);
                        long priceInt1;
                        long.TryParse(dataRows[0][GridColumnsName.UnitPrice.ToString()].ToString(), out priceInt1);
                        dataRows[0][GridColumnsName.ManualDiscount.ToString()] = System.Math.Round(priceInt1 * doubleCount * this.nudInvoicePercentDiscount.Value / 100);
                    }
                }

            }
            if (e.Column.Key == GridColumnsName.ManualDiscount.ToString())
            {
                DataRow[] dataRows = this._dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + this.gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value + "'");
                if (dataRows.Length != 0)
                {
                    // Thousands separators are removed before the value is stored, and the text is
                    // stored as is, so a value with '%' stays a percentage string.
                    string manualDiscount = this.gridEX1.CurrentRow.Cells[GridColumnsName.ManualDiscount.ToString()].Value.ToString();
                    manualDiscount = manualDiscount.Replace(",", "");
                    dataRows[0][GridColumnsName.ManualDiscount.ToString()] = manualDiscount;
                    long manualDiscountInt;
                    long.TryParse(manualDiscount, out manualDiscountInt);
                    // Without '%', the cell is reformatted with group separators, so "15000" shows
                    // as "15,000". The "#,#" format shows 0 as an empty cell.
                    if (manualDiscount.IndexOf('%') == -1)
                    {
                        this.gridEX1.CurrentRow.BeginEdit();
                        this.gridEX1.CurrentRow.Cells[GridColumnsName.ManualDiscount.ToString()].Value = string.Format("{0:#,#}", manualDiscountInt);
                        this.gridEX1.CurrentRow.EndEdit();
                    }
                }
            }
            if (e.Column.Key == GridColumnsName.RowDescription.ToString())
            {
                DataRow[] dataRows = this._dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + this.gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value + "'");
                if (dataRows.Length != 0)
                {
                    string rowDescription = this.gridEX1.CurrentRow.Cells[GridColumnsName.RowDescription.ToString()].Value.ToString();
                    // Single quotes are removed from the description before it is stored.
                    rowDescription = rowDescription.Replace("'", "");
                    dataRows[0][GridColumnsName.RowDescription.ToString()] = rowDescription;
                }
            }
            if (e.Column.Key == GridColumnsName.GoodSerial.ToString())
            {
                string goodSerial = this.gridEX1.CurrentRow.Cells[GridColumnsName.GoodSerial.ToString()].Value.ToString();
                // An empty serial is ignored. Otherwise the serial must be registered for
                // `_selectedGood`, must pass IsExist, and must not already be on another row of
                // the same good. Any failed check warns and clears the cell.
                if (goodSerial.Trim() != string.Empty)
                {
                    if (GoodSerialClass.IsReg(this._selectedGood.GoodID, goodSerial))
                    {
                        if (GoodSerialClass.IsExist(goodSerial))
                        {
                            // Looks for a detail row that already has this serial for the current
                            // row's GoodID; any match means the serial has been entered before.
                            DataRow[] dataRowsExist = this._dtDocDetails.Select("GoodSerial = '" + goodSerial + "' AND GoodID = '" + this.gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value + "'");

                            if (dataRowsExist.Length == 0)
                            {
                                DataRow[] dataRows = this._dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + this.gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value + "'");
                                if (dataRows.Length != 0)
                                    dataRows[0][GridColumnsName.GoodSerial.ToString()] = goodSerial;
                            }
                            else
                            {
                                MyMessageBox.Show("این سریال قبلا وارد شده است", "هشدار", MyMessageBoxIcon.Warning);
                                this.gridEX1.CurrentRow.BeginEdit();
                                this.gridEX1.CurrentRow.Cells[GridColumnsName.GoodSerial.ToString()].Value = string.Empty;
                                this.gridEX1.CurrentRow.EndEdit();
                            }
                        }
                        else
                        {
                            MyMessageBox.Show("این سریال قبلا به فروش رسیده است" + Environment.NewLine + goodSerial, "هشدار",
                                MyMessageBoxIcon.Warning);
                            this.gridEX1.CurrentRow.BeginEdit();
                            this.gridEX1.CurrentRow.Cells[GridColumnsName.GoodSerial.ToString()].Value = string.Empty;
                            this.gridEX1.CurrentRow.EndEdit();
                        }
                    }
                    else
                    {
                        MyMessageBox.Show("این سریال برای این کالا ثبت نشده است" + Environment.NewLine + goodSerial, "هشدار", MyMessageBoxIcon.Warning);
                        this.gridEX1.CurrentRow.BeginEdit();
                        this.gridEX1.CurrentRow.Cells[GridColumnsName.GoodSerial.ToString()].Value = string.Empty;
                        this.gridEX1.CurrentRow.EndEdit();
                    }
                }
            }

            this.CalculateRowAmounts(false);
            this.gridEX1.AutoSizeColumns();
        }

        private void gridEX1_RowCountChanged(object sender, EventArgs e)
        {
            if (!this._bRaiseEvents)
                return;

            this.CalculateTotalAmounts();
        }

        private void gridEX1_DropDown(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            try
            {
                // The Unit column's drop-down is refilled from the selected good's units each time
                // it opens. Units without an ObjectValue are left out.
                if (this.gridEX1.RootTable.Columns[GridColumnsName.Unit.ToString()].DropDown != null)
                {
                    ValvoTo.Classes.Goods.PropertyCollection propertyList = this._selectedGood.Units;
                    DataTable dt = new DataTable();
                    dt.Columns.Add("UnitsName");
                    if (propertyList != null)
                    {
                        foreach (ValvoTo.Classes.Goods.Property unit in propertyList)
                        {
                            DataRow dataRow = dt.NewRow();
                            if (unit.ObjectValue != null)
                            {
                                dataRow["UnitsName"] = unit.ObjectValue.GoodName;
                                dt.Rows.Add(dataRow);
                            }
                        }
                    }
                    this.gridEX1.RootTable.Columns[GridColumnsName.Unit.ToString()].DropDown.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "gridEX1_DropDown", ex, true);
            }
        }

        private void gridEX1_DropDownHide(object sender, Janus.Windows.GridEX.DropDownHideEventArgs e)
        {
            // The flag stays cleared for the whole rewrite and is restored in finally, so the row
            // and combo changes below don't start the selection and price handlers.
            this._bRaiseEvents = false;
            try
            {
                DataRow[] dataRows = this._dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + this.gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value + "'");
                if (dataRows.Length != 0)
                {
                    // Count is first reset to MainCount, and previousCount is kept to restore it
                    // if the new unit is refused.
                    object previousCount = dataRows[0][GridColumnsName.Count.ToString()];
                    dataRows[0][GridColumnsName.Count.ToString()] = dataRows[0][GridColumnsName.MainCount.ToString()];
                    if (e.Column.DropDown != null && e.Column.DropDown.SelectedItems.Count > 0)
                    {
                        ValvoTo.Classes.Goods.PropertyCollection propertyList = this._selectedGood.Units;
                        Janus.Windows.GridEX.GridEXRow row = e.Column.DropDown.SelectedItems[0].GetRow();
                        if (row != null)
                        {
                            foreach (ValvoTo.Classes.Goods.Property unit in propertyList)
                            {
                                if (unit.ObjectValue != null)
                                {
                                    if (unit.ObjectValue.GoodName == row.Cells[0].Value.ToString())
                                    {
                                        // For a unit other than the main one, MainCount becomes
                                        // equivalent × count. Example: count 2 with equivalent 12
                                        // gives MainCount 24, while Count stays 2 in the new unit.
                                        if (unit.PropertyID != this._selectedGood.MainUnit.PropertyID)
                                        {
                                            double equivalent = 0;
                                            Guid equivalentID = Guid.Empty;
                                            this._selectedGood.GetEquivalent(unit.PropertyID, ref equivalent, ref equivalentID);
                                            double doubleCount;
                                            double.TryParse(dataRows[0][GridColumnsName.Count.ToString()].ToString(), out doubleCount);
                                            if (equivalent > 0)
                                            {
                                                // When CheckCount refuses the converted quantity,
                                                // Count is restored and the loop goes on to the next
                                                // unit.
                                                if (!this.CheckCount(equivalent * doubleCount, this._negativCount, this._totalCount, this._selectedGood))
                                                {
                                                    dataRows[0][GridColumnsName.Count.ToString()] = previousCount;
                                                    continue;
                                                }
                                                double resCount = equivalent * doubleCount;
                                                dataRows[0][GridColumnsName.MainCount.ToString()] = resCount;
                                                dataRows[0][GridColumnsName.Unit.ToString()] = unit.ObjectValue.GoodName;
                                                dataRows[0][GridColumnsName.UnitID.ToString()] = unit.ObjectValue.GoodID;

                                                // GetPriceOfList returns -1 when it has no price for
                                                // the unit and count; the good's property under
                                                // equivalentID is used then.
                                                long tempPrice = this.GetPriceOfList(unit.ObjectValue.GoodID, (decimal)doubleCount);
                                                if (tempPrice > -1)
                                                    dataRows[0][GridColumnsName.UnitPrice.ToString()] = tempPrice;
                                                else
                                                    dataRows[0][GridColumnsName.UnitPrice.ToString()] = this._selectedGood.Properties[equivalentID].Value;

                                                this.cmbSalePrices.SelectedValue = equivalentID;
                                                break;
                                            }
                                            // A unit with an equivalent of 0 is refused: Count is
                                            // restored and the user is warned.
                                            dataRows[0][GridColumnsName.Count.ToString()] = previousCount;
                                            MyMessageBoxNamespace.MyMessageBox.Show("مقدار معادل این واحد تعیین نشده است لطفا کالا را در فرم تعریف کالا ویرایش کرده و مجددا ذخیره نمایید", "مقدار معادل",
                                                    MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                                        }
                                        else if (this._selectedGood != null && this._selectedGood.Properties[BaseObjects.GoodUnitPricePropertyID] != null)
                                        {
                                            dataRows[0][GridColumnsName.Unit.ToString()] = unit.ObjectValue.GoodName;

                                            if (this._selectedGood.MainUnit != null && this._selectedGood.MainUnit.ObjectValue != null)
                                                dataRows[0][GridColumnsName.UnitID.ToString()] = this._selectedGood.MainUnit.ObjectValue.GoodID;

                                            if (SaleSettingsClass.DefaultSalePrice != Guid.Empty && this._selectedGood.Properties[SaleSettingsClass.DefaultSalePrice] != null)
                                            {
                                                dataRows[0][GridColumnsName.UnitPrice.ToString()] = this._selectedGood.Properties[SaleSettingsClass.DefaultSalePrice].Value;
                                            }
                                            else
                                            {
                                                dataRows[0][GridColumnsName.UnitPrice.ToString()] = this._selectedGood.Properties[BaseObjects.GoodUnitPricePropertyID].Value;
                                            }
                                            this.cmbSalePrices.SelectedValue = BaseObjects.GoodUnitPricePropertyID;
                                        }
                                    }
                                }
                                else
                                    MyMessageBoxNamespace.MyMessageBox.Show("نوع این واحد تعیین نشده است", "نوع واحد", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                            }
                        }
                    }
                }

                // The grid is refetched and amounts recalculated even when no unit was picked,
                // since Count may have been reset.
                this.RefetchGrid(-1);
                this.CalculateRowAmounts(false);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "gridEX1_DropDownHide", ex, true);
            }
            finally
            {
                this._bRaiseEvents = true;
            }
        }

        private void SaleSettingsClass_SaleSettingsChanged(SaleSettingsClass.SaleSettingsFields saleSettingsFields)
        {
            // A settings change raises the toolbar's refresh event.
            this.toolbar1.RaiseRefreshEvent();
        }

        private void GlobalSettingsClass_GlobalSettingsChanged(GlobalSettingsClass.GlobalSettingsFields globalSettingsField)
        {
            this.toolbar1.RaiseRefreshEvent();
        }

        /// <summary>
        /// Rebuilds every detail row's ManualDiscount from its count and unit price, shows the
        /// discount column, and recalculates with true. Example: a percent of 0 sets every discount
        /// to 0. This handler does not check `_bRaiseEvents`.
        /// </summary>
        private void nudInvoicePercentDiscount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this._dtDocDetails != null)
                {
                    for (int i = 0; i < this._dtDocDetails.Rows.Count; i++)
                    {
                        decimal doubleCount;
                        decimal.TryParse(this._dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(), out doubleCount);
                        long priceInt;
                        long.TryParse(this._dtDocDetails.Rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out priceInt);
                        this._dtDocDetails.Rows[i][GridColumnsName.ManualDiscount.ToString()] = System.Math.Round(priceInt * doubleCount * this.nudInvoicePercentDiscount.Value / 100);
                    }

                    this.RefetchGrid(0);

                    if (this.gridEX1.RootTable != null)
                        this.gridEX1.RootTable.Columns[GridColumnsName.ManualDiscount.ToString()].Visible = true;

                    this.CalculateRowAmounts(true);
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "nudInvoicePercentDiscount_ValueChanged", ex, false);
            }
        }

        private void nudInvoiceRialDiscount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this._bRaiseEvents)
                    return;
                this.CalculateTotalAmounts();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "nudInvoiceRialDiscount_ValueChanged", ex, false);
            }
        }

        private void nebGotMoney_TextChanged(object sender, EventArgs e)
        {
            // Remainder is the money received minus the payable amount. Example: 1,000,000 −
            // 850,000 gives 150,000, and a short payment gives a negative value.
            this.nebReminder.Value = this.nebGotMoney.Value - this.nebTotalPaybleAmount.Value;
        }

        private void nebDecreaseAndDecreas_Leave(object sender, EventArgs e)
        {
            // Totals are recalculated when this field loses focus.
            this.CalculateTotalAmounts();
        }
    }
}
