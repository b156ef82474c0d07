using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Labeling;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Moein;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Buy
{
    /// <summary>
    /// The event handlers the designer wires: row entry, supplier, invoice discounts, buying cost and
    /// the form's own events.
    /// </summary>
    public partial class BuyForm : ForInheritForm
    {
        #region Row entry
        /// <summary>
        /// Puts the entered good into the grid: the row being edited is replaced in place, otherwise
        /// a new row is added at the end. The count is kept in the good's main unit.
        /// </summary>
        private void btnRegGood_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AllowRegGoodSave())
                    return;
                long unitPrice = (long)nebBuyPrice.Value;
                // A good bought at price 0 is entered only as a gift.
                if (unitPrice == 0 && MyMessageBox.Show("قیمت خرید صفر است، آیا کالا هدیه میباشد؟", "درج کالا", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.No)
                {
                    nebBuyPrice.Focus();
                    return;
                }
                if (_dtDocDetails == null)
                    CreateDetailsTable();
                decimal.TryParse(lblConvertedCount.Text, out decimal count);
                DataRow row = null;
                if (_editRow)
                {
                    DataRow[] rows = _dtDocDetails.Select(GridColumnsName.Row + " = " + _selectedRow);
                    if (rows.Length > 0)
                        row = rows[0];
                }
                if (row == null)
                {
                    row = _dtDocDetails.NewRow();
                    row[GridColumnsName.Row.ToString()] = _dtDocDetails.Rows.Count + 1;
                    _dtDocDetails.Rows.Add(row);
                }
                row[GridColumnsName.GoodID.ToString()] = _currentGood.GoodID;
                row[GridColumnsName.GoodName.ToString()] = _currentGood.GoodName;
                row[GridColumnsName.GoodCode.ToString()] = _currentGood.Properties[BaseObjects.GoodCodePropertyID].Value;
                row[GridColumnsName.GoodGroupID.ToString()] = _currentGood.GroupID;
                row[GridColumnsName.Count.ToString()] = count.ToString();
                row[GridColumnsName.MainUnit.ToString()] = _currentGood.MainUnit.ObjectValue != null ? _currentGood.MainUnit.ObjectValue.GoodName : "عدد";
                row[GridColumnsName.UnitPrice.ToString()] = unitPrice;
                row[GridColumnsName.RowDiscount.ToString()] = row[GridColumnsName.Discount.ToString()] = (long)Math.Round(nudDiscountRial.Value);
                row[GridColumnsName.IsGift.ToString()] = unitPrice == 0;
                row[GridColumnsName.HasTax.ToString()] = chkTax.Checked;
                row[GridColumnsName.HasToll.ToString()] = chkToll.Checked;
                foreach (Property pro in _priceProps)
                {
                    long.TryParse(Convert.ToString(_currentGood.Properties[pro.PropertyID].Value), out long price);
                    row[pro.PropertyName] = price;
                }
                // The sale prices set in the price control live on this good object; Save writes
                // them for every good in the collection.
                _goodCollection.RemoveGood(_currentGood.GoodID);
                _goodCollection.Add(_currentGood);
                if (chkPrintLabelAfterRegGood.Checked)
                    new PrintLabelClass().PrintLabel(_currentGood, CreateGraphics(), false, false, (int)count);
                SetMode(ToolbarMode.None);
                CalculateAllRowAmount();
                CalculateTotalAmount();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("BuyForm", "btnRegGood_Click", ex, true);
            }
        }

        /// <summary>
        /// Enter moves on to the next entry control, so a row can be typed without the mouse.
        /// </summary>
        private void FocusNextOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.SuppressKeyPress = true;
            SelectNextControl((Control)sender, true, true, true, true);
        }

        private void nebBuyPrice_KeyDown(object sender, KeyEventArgs e) => FocusNextOnEnter(sender, e);
        private void nebCount_KeyDown(object sender, KeyEventArgs e) => FocusNextOnEnter(sender, e);
        private void cmbUnits_KeyDown(object sender, KeyEventArgs e) => FocusNextOnEnter(sender, e);
        private void nudDiscountPercent_KeyDown(object sender, KeyEventArgs e) => FocusNextOnEnter(sender, e);
        private void nudDiscountRial_KeyDown(object sender, KeyEventArgs e) => FocusNextOnEnter(sender, e);

        private void chkPrintLabelAfterRegGood_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnRegGood.PerformClick();
            }
        }

        private void nebBuyPrice_TextChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;
            goodPricesUserControl1.BuyPrice = (long)nebBuyPrice.Value;
            CalculateRowDiscount();
        }

        private void nebCount_TextChanged(object sender, EventArgs e)
        {
            CountOrUnitChanged();
        }

        private void cmbUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            CountOrUnitChanged();
        }

        /// <summary>
        /// The converted count starts as the typed count; ConvertUnit replaces it when another
        /// unit than the main one is chosen, and then recalculates the discount and row total.
        /// </summary>
        private void CountOrUnitChanged()
        {
            if (!_bRaiseEvents)
                return;
            lblConvertedCount.Text = nebCount.Value.ToString();
            ConvertUnit();
        }

        /// <summary>
        /// Clicking the converted count takes it over as the count in the main unit.
        /// </summary>
        private void lblConvertedCount_Click(object sender, EventArgs e)
        {
            if (_currentGood == null || !decimal.TryParse(lblConvertedCount.Text, out decimal count))
                return;
            cmbUnits.SelectedValue = _currentGood.MainUnit.PropertyID;
            nebCount.Text = count.ToString();
        }

        /// <summary>
        /// A new percent replaces the rial discount, which CalculateRowDiscount would otherwise
        /// keep.
        /// </summary>
        private void nudDiscountPercent_ValueChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;
            _bRaiseEvents = false;
            nudDiscountRial.Value = 0;
            _bRaiseEvents = true;
            CalculateRowDiscount();
        }

        private void nudDiscountRial_ValueChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvents)
                CalculateRowTotalAmount();
        }

        private void nudDiscountRial_Leave(object sender, EventArgs e)
        {
            CalculateRowTotalAmount();
        }

        private void chkTax_Toll_CheckedChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvents)
                CalculateRowTotalAmount();
        }
        #endregion

        #region Grid
        private void gridEX1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
                DoEdit(true);
        }

        /// <summary>
        /// Once the user resizes a column, RefetchGrid stops applying the default widths.
        /// </summary>
        private void datagridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (_bRaiseEventOfGrid)
                _gridColumnWithChangedManual = true;
        }
        #endregion

        #region Supplier
        private void nebSupplierCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. An unknown code clears the supplier fields and the marketer
            // list.
            if (e.KeyChar != (char)13)
                return;
            Guid id = CSClass.GetSupplierID((long)nebSupplierCode.Value);
            if (id != Guid.Empty)
            {
                txtSupplier.ItemType = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                txtSupplier.SelectedID = id;
                txtSupplier.Text = CSClass.GetCSName(id);
                txtSupplier_ItemSelected(id, nebSupplierCode.Text);
            }
            else
            {
                cmbMarketer.DataSource = null;
                txtSupplier.Text = string.Empty;
                nebReminderSupplierAccount.Value = 0;
                lblSupplierState.Text = "---";
            }
        }

        /// <summary>
        /// Shows the supplier's balance, its balance with the cheques it holds, our credit with it,
        /// and reloads its marketers.
        /// </summary>
        private void txtSupplier_ItemSelected(Guid id, string code)
        {
            if (!_bRaiseEvents)
                return;
            if (id != Guid.Empty)
            {
                long mande = 0;
                string state = string.Empty;
                MoeinClass.GetReminderAccount(DBTables.CS, id, ref mande, ref state, false);
                nebReminderSupplierAccount.Text = Math.Abs(mande).ToString();
                lblSupplierState.Text = state;
                long mandeGhabl = 0, ghabl = 0, bed = 0;
                CSClass.GetSupplierCredit(id, ref mandeGhabl, ref ghabl, ref bed);
                nebOurCredit.Value = bed;
                // A negative balance counts as zero before the cheques are added.
                long newMande = Math.Max(mande, 0) + CSClass.Get_GetChequeAmount(id);
                nebReminderAccountWithCheque.Text = Math.Abs(newMande).ToString();
                lblReminderStateWithCheque.Text = newMande < 0 ? MyStrings.Default.Creditor : newMande == 0 ? MyStrings.Default.Settle : MyStrings.Default.Debtor;
            }
            nebSupplierCode.Text = code;
            RefreshMarketers();
        }

        private void txtSuppliers_TextChanged()
        {
            if (txtSupplier.Text.Trim() != string.Empty)
                return;
            nebSupplierCode.Value = 0;
            nebReminderAccountWithCheque.Value = nebReminderSupplierAccount.Value = 0;
            lblReminderStateWithCheque.Text = lblSupplierState.Text = "---";
            cmbMarketer.DataSource = null;
            cmbMarketer.Text = string.Empty;
        }

        private void btnShowBuyDocs_Click(object sender, EventArgs e)
        {
            if (txtSupplier.SelectedID == Guid.Empty)
                return;
            using (var frm = new ShowBuyForm(txtSupplier.SelectedID) { WindowState = FormWindowState.Maximized })
                frm.ShowDialog();
        }

        private void btnShowMoeinDetail_Click(object sender, EventArgs e)
        {
            if (txtSupplier.SelectedID == Guid.Empty || txtSupplier.SelectedID == BaseObjects.UnKnownSupplierID)
                return;
            using (var frm = new CSDetailMoeinReportForm(false, txtSupplier.SelectedID) { WindowState = FormWindowState.Maximized })
                frm.ShowDialog();
        }
        #endregion

        #region Invoice
        /// <summary>
        /// Orders are chosen with the order button; the buy button stands for an invoice.
        /// </summary>
        private void rdoBuy_CheckedChanged(object sender, EventArgs e)
        {
            IsOrder = !rdoBuy.Checked;
        }

        /// <summary>
        /// The invoice percent is written into every row's discount, replacing what was there.
        /// </summary>
        private void nudInvoicePercentDiscount_ValueChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents || _dtDocDetails == null)
                return;
            foreach (DataRow row in _dtDocDetails.Rows)
            {
                decimal.TryParse(row[GridColumnsName.Count.ToString()].ToString(), out decimal count);
                long.TryParse(row[GridColumnsName.UnitPrice.ToString()].ToString(), out long unitPrice);
                row[GridColumnsName.RowDiscount.ToString()] = row[GridColumnsName.Discount.ToString()] = (long)Math.Round(unitPrice * count * nudInvoicePercentDiscount.Value / 100);
            }
            CalculateAllRowAmount();
            CalculateTotalAmount();
        }

        private void nudInvoiceRialDiscount_ValueChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvents)
                CalculateTotalAmount();
        }

        /// <summary>
        /// How the cost is paid can be chosen only once there is a cost.
        /// </summary>
        private void nebBuyOutlay_TextChanged(object sender, EventArgs e)
        {
            rdoBuyOutlayCash.Enabled = rdoBuyOutlayCart.Enabled = rdoAddOutlayToDoc.Enabled = nebBuyOutlay.Value > 0;
            if (_bRaiseEvents)
                CalculateTotalAmount();
        }

        private void rdoAddOutlayToDoc_CheckedChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvents)
                CalculateTotalAmount();
        }

        /// <summary>
        /// A cost paid by card needs a bank account, so the banks are loaded when card is chosen.
        /// </summary>
        private void rdoBuyOutlayCart_CheckedChanged(object sender, EventArgs e)
        {
            cmbBanks.Enabled = cmbAccountNumbers.Enabled = rdoBuyOutlayCart.Checked;
            if (rdoBuyOutlayCart.Checked && cmbBanks.DataSource == null)
            {
                cmbBanks.DataSource = BankClass.GetAllBanks();
                cmbBanks.ValueMember = BankClass.Fields.BankID.ToString();
                cmbBanks.DisplayMember = BankClass.Fields.BankName.ToString();
            }
        }

        private void cmbBanks_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshBranchs();
        }

        /// <summary>
        /// Checks the whole document before it is saved; the first failure is shown and stops it.
        /// </summary>
        private bool AllowSave()
        {
            string message = null;
            if (!AccountYearClass.Active)
                message = "این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است";
            else if (_dtDocDetails == null || _dtDocDetails.Rows.Count == 0)
                message = "لطفا کالاهای فاکتور را وارد نمایید";
            else if (!IsOrder && !(cmbStores.SelectedValue is Guid))
                message = "لطفا انبار را مشخص نمایید";
            else if (nebBuyOutlay.Value > 0 && rdoBuyOutlayCart.Checked && !(cmbAccountNumbers.SelectedValue is Guid))
                message = "لطفا شماره حساب پرداخت هزینه را مشخص نمایید";
            if (message == null)
                return true;
            MyMessageBox.Show(message, "ثبت سند", MyMessageBoxIcon.Warning);
            return false;
        }
        #endregion

        #region Form
        private void GlobalSettingsClass_GlobalSettingsChanged(GlobalSettingsClass.GlobalSettingsFields globalSettingsField)
        {
            toolbar1.RaiseRefreshEvent();
        }

        private void BuyForm_Activated(object sender, EventArgs e)
        {
            _formActivated = true;
        }

        /// <summary>
        /// A changed document with rows is offered for saving once, before the toolbar's own exit
        /// check; Cancel, or a save that did not go through, keeps the form open.
        /// </summary>
        private void BuyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_askQuestionForExit && _dtDocDetails != null && _dtDocDetails.Rows.Count > 0)
            {
                _askQuestionForExit = false;
                var res = MyMessageBox.Show(MyStrings.Default.SaveDoc, "ذخیره سند", MyMessageBoxButton.YesNoCancel, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                    toolbar1.RaiseSaveEvent();
                if (res == DialogResult.Cancel || (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0 && res == DialogResult.Yes))
                {
                    _askQuestionForExit = true;
                    e.Cancel = true;
                    return;
                }
            }
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);
            e.Cancel = !toolbar1.AllowExit;
        }

        /// <summary>
        /// The width the user gives the entry panel is kept for the next opening; sizes set while
        /// the form is still loading are not stored.
        /// </summary>
        private void pnlRight_SizeChanged(object sender, EventArgs e)
        {
            if (!_formActivated)
                return;
            Settings.Default.BuyRightPannelSize = pnlRight.Width;
            Settings.Default.Save();
        }

        /// <summary>
        /// The header boxes keep their designed width: pinned to the right while the panel is
        /// narrower, so the panel scrolls, and following the right edge when it is wider.
        /// </summary>
        private void pnlTop_SizeChanged(object sender, EventArgs e)
        {
            panel1.Left = Math.Max(0, pnlTop.ClientSize.Width - panel1.Width);
        }
        #endregion
    }
}
