/*
 * Turns keyboard, grid and button events on the quick-sale screen into edits of the sale lines
 * held in _dtDocDetails and shown in gridEX1. Keys typed in goodTextBox set the current line's
 * unit price, change counts through AddCount, delete lines or move the grid selection. Cell edits
 * are copied back to the DataRow with the same TempID, and row amounts are then recalculated.
 * Choosing a customer recomputes invoice, group and row discounts, and every settings-change
 * handler ends in RefreshForm. In this file, _bRaiseEvents is set true only by timer1_Tick and by
 * quick-adding a customer, and several handlers do nothing while it is false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.CS;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
namespace ValvoTo.UserControls.Sale
{
    public partial class QuickSaleUserControl : ForInheritUserControl
    {
        #region Methods

        #region Manual Coded

        /// <summary>
        /// Every shortcut here acts only when the sale has at least one line. The first switch
        /// tests the full KeyData, so it can tell Insert and the Ctrl combinations apart. The
        /// second switch tests KeyCode, which ignores modifiers. The Ctrl cases return before the
        /// second switch runs, because Ctrl+Oemplus has KeyCode Oemplus and would otherwise add
        /// count a second time. Insert breaks instead, and its KeyCode then falls to the second
        /// switch's default. Any exception is logged through LogExceptions and never leaves the
        /// handler.
        /// </summary>
        private void txtGoodCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0)
                {
                    switch (e.KeyData)
                    {
                        case Keys.Insert:
                            #region Insert
                            if (goodTextBox.Text != string.Empty)
                            {
                                long price;
                                // Text that does not parse as a number sets no price, so the row
                                // keeps its own.
                                if (long.TryParse(goodTextBox.Text, out price) && gridEX1.CurrentRow != null && gridEX1.CurrentRow.RowType == RowType.Record)
                                {
                                    // The direct cast needs the GoodID cell to hold a boxed Guid;
                                    // any other value throws and ends in the catch below.
                                    Guid priceGoodID = (Guid)gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value;
                                    if (priceGoodID != Guid.Empty)
                                    {
                                        Good priceGood = Good.Load(priceGoodID);
                                        string goodAllowPriceEnter = string.Empty;
                                        if (priceGood.Properties[BaseObjects.GoodCodePropertyID].Value != null)
                                        {
                                            goodAllowPriceEnter = priceGood.Properties[BaseObjects.GoodCodePropertyID].Value.ToString();
                                        }
                                        // Either the user has update permission on
                                        // EditGoodPriceValue, or the good's property under
                                        // GoodCodePropertyID has the string value "1". A null
                                        // property value leaves goodAllowPriceEnter empty, so only
                                        // the permission can allow the change.
                                        if (CheckUserPermission.CheckPermission(ClassesNameEnum.EditGoodPriceValue, UserAllowsEnum.AllowUpdate, "ویرایش قیمت کالا", false) || goodAllowPriceEnter == "1")
                                        {
                                            // BeginEdit/EndEdit commit the typed price to the grid
                                            // row. The box is then cleared so the next scan starts
                                            // empty, and amounts are recomputed with the new
                                            // price.
                                            gridEX1.CurrentRow.BeginEdit();
                                            gridEX1.CurrentRow.Cells[GridColumnsName.UnitPrice.ToString()].Value = price;
                                            gridEX1.CurrentRow.EndEdit();
                                            goodTextBox.Text = string.Empty;
                                            CalculateRowAmounts(false);
                                            gridEX1.AutoSizeColumns();
                                        }
                                    }
                                }
                            }
                            break;
                            #endregion
                        case Keys.Control | Keys.Oemplus:
                            #region CtrlPlus
                            // If the box text does not parse, TryParse leaves countToAdd at 0, so
                            // AddCount(0, true) still runs. Example: box "3" gives AddCount(3,
                            // true), and the box is cleared.
                            double countToAdd;
                            double.TryParse(goodTextBox.Text, out countToAdd);
                            AddCount(countToAdd, true);
                            goodTextBox.Text = string.Empty;
                            return;
                            #endregion
                        case Keys.Control | Keys.OemMinus:
                            #region CtrlMinus
                            // The parsed value is negated, so box "2" gives AddCount(-2, true);
                            // text that does not parse gives 0, then -0.
                            double countToRemove;
                            double.TryParse(goodTextBox.Text, out countToRemove);
                            AddCount((-1) * countToRemove, true);
                            goodTextBox.Text = string.Empty;
                            return;
                            #endregion
                        default:
                            break;
                    }
                }
                // This second switch matches on KeyCode, so a Delete, plus, minus or arrow pressed
                // with Shift or Alt also reaches these cases.
                if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0)
                {
                    double addCount;
                    switch (e.KeyCode)
                    {
                        case Keys.Delete:
                            #region DeleteBarcode
                            if (goodTextBox.Text.Trim() == string.Empty)
                            {
                                // With an empty box, -1 is passed to DeleteRow. With a row number
                                // in the box, that number is passed as the row.
                                DeleteRow(-1);
                            }
                            else
                            {
                                int deleteRow;
                                // Text that does not parse gives 0, so it and a number below 1
                                // reach no DeleteRow (whose -1 is the current row).
                                int.TryParse(goodTextBox.Text, out deleteRow);
                                // Example with 5 lines: box "3" calls DeleteRow(3); box "7" is
                                // above Rows.Count and nothing is deleted.
                                if (_dtDocDetails != null && deleteRow > 0 && deleteRow <= _dtDocDetails.Rows.Count)
                                {
                                    DeleteRow(deleteRow);
                                }
                            }
                            break;
                            #endregion
                        // Unlike the Ctrl variant, plain plus passes the count with false and does
                        // not clear the box; text that does not parse gives AddCount(0, false).
                        case Keys.Add:
                        case Keys.Oemplus:
                            #region AddBarcode
                            double.TryParse(goodTextBox.Text, out addCount);
                            AddCount(addCount, false);
                            break;
                            #endregion
                        // Minus acts only with an empty box, calling AddCount(-1, false); with
                        // text in the box this case does nothing.
                        case Keys.Subtract:
                        case Keys.OemMinus:
                            #region AddMinusBarcode
                            if (goodTextBox.Text.Trim() == string.Empty)
                            {
                                AddCount(-1, false);
                            }
                            break;
                            #endregion
                        // Arrows move the grid selection only while the good name list is hidden,
                        // so they stay with that list while it is shown.
                        case Keys.Down:
                            if (!goodTextBox.GoodNameListVisibility)
                            {
                                gridEX1.MoveNext();
                            }
                            break;
                        case Keys.Up:
                            if (!goodTextBox.GoodNameListVisibility)
                            {
                                gridEX1.MovePrevious();
                            }
                            break;
                        default:
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("QuickSaleUserControl", "txtGoodCode_KeyDown", ex, true);
            }
        }

        /// <summary>
        /// Enter in the received-money box calls Save(true) straight away.
        /// </summary>
        private void nebGotMoney_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Save(true);
            }
        }

        /// <summary>
        /// Loads the good picked in the frequently used goods control with LoadGood(good, true),
        /// then returns focus to the box so scanning can go on.
        /// </summary>
        private void showMoreUsageGoodsUserControl1_SelectedGood(Good good)
        {
            LoadGood(good, true);
            goodTextBox.Focus();
        }

        /// <summary>
        /// Copies a finished cell edit back into _dtDocDetails. The DataRow is found by a filter of
        /// the form TempID = '&lt;value&gt;'; a null TempID becomes '' and matches no row. The
        /// branch taken depends on the column key. Whatever column was edited, row amounts are
        /// recomputed and columns resized at the end.
        /// </summary>
        private void gridEX1_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key == GridColumnsName.Count.ToString())
            {
                double rowCount;
                // Text that does not parse gives rowCount 0. If AddCount(rowCount, false) returns
                // false, both MainCount and Count of the DataRow are set back to _totalCount.
                // RefetchGrid(-1) then runs in either case.
                double.TryParse(gridEX1.CurrentRow.Cells[GridColumnsName.Count.ToString()].Value.ToString(), out rowCount);

                if (AddCount(rowCount, false) == false)
                {
                    DataRow[] r = _dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value?.ToString() + "'");
                    if (r.Length > 0)
                    {
                        r[0][GridColumnsName.MainCount.ToString()] = _totalCount;
                        r[0][GridColumnsName.Count.ToString()] = _totalCount;
                    }
                }
                RefetchGrid(-1);
            }
            if (e.Column.Key == GridColumnsName.UnitPrice.ToString())
            {
                DataRow[] r = _dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value?.ToString() + "'");
                if (r.Length > 0)
                {
                    long unitPrice;
                    // A non-numeric price parses to 0, and that 0 is what is stored in the
                    // DataRow.
                    long.TryParse(gridEX1.CurrentRow.Cells[GridColumnsName.UnitPrice.ToString()].Value.ToString(), out unitPrice);
                    r[0][GridColumnsName.UnitPrice.ToString()] = unitPrice;
                }
            }
            if (e.Column.Key == GridColumnsName.ManualDiscount.ToString())
            {
                DataRow[] r = _dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value?.ToString() + "'");
                if (r.Length > 0)
                {
                    // Commas are removed before the value is stored, so "1,500" is stored as
                    // "1500". Text containing '%' is kept as typed in the cell. Other text is
                    // redisplayed as a long in the #,# pattern: 1500 shows as "1,500", and 0 shows
                    // as an empty cell because the pattern prints no digits for zero.
                    string manual = gridEX1.CurrentRow.Cells[GridColumnsName.ManualDiscount.ToString()].Value.ToString();
                    manual = manual.Replace(",", string.Empty);
                    r[0][GridColumnsName.ManualDiscount.ToString()] = manual;

                    long manualLongValue;
                    long.TryParse(manual, out manualLongValue);
                    if (manual.IndexOf('%') == -1)
                    {
                        gridEX1.CurrentRow.BeginEdit();
                        gridEX1.CurrentRow.Cells[GridColumnsName.ManualDiscount.ToString()].Value = string.Format("{0:#,#}", manualLongValue);
                        gridEX1.CurrentRow.EndEdit();
                    }

                }
            }
            if (e.Column.Key == GridColumnsName.RowDescription.ToString())
            {
                DataRow[] r = _dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value?.ToString() + "'");
                if (r.Length > 0)
                {
                    string rowDesc = gridEX1.CurrentRow.Cells[GridColumnsName.RowDescription.ToString()].Value.ToString();
                    // Single quotes are stripped from the description before it is stored in the
                    // DataRow.
                    rowDesc = rowDesc.Replace("'", string.Empty);
                    r[0][GridColumnsName.RowDescription.ToString()] = rowDesc;
                }
            }
            // A non-blank serial passes three checks in order. First, IsReg against
            // _selectedGood.GoodID. Second, IsExist. Third, no other line of _dtDocDetails may
            // have the same serial with the grid row's GoodID. Each failed check shows a warning
            // and blanks the cell. Only when all three pass is the serial written to the DataRow.
            // A blank serial skips every check.
            if (e.Column.Key == GridColumnsName.GoodSerial.ToString())
            {
                string goodSerial = gridEX1.CurrentRow.Cells[GridColumnsName.GoodSerial.ToString()].Value.ToString();
                if (goodSerial.Trim() != string.Empty)
                {
                    if (GoodSerialClass.IsReg(_selectedGood.GoodID, goodSerial))
                    {
                        if (GoodSerialClass.IsExist(goodSerial))
                        {
                            // Single quotes in the serial are doubled so the DataTable filter
                            // expression reads them as literal characters.
                            if (_dtDocDetails.Select("GoodSerial = '" + goodSerial.Replace("'", "''") + "' AND GoodID = '" + gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value?.ToString() + "'").Length == 0)
                            {
                                DataRow[] r = _dtDocDetails.Select(GridColumnsName.TempID.ToString() + " = '" + gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value?.ToString() + "'");
                                if (r.Length > 0)
                                {
                                    r[0][GridColumnsName.GoodSerial.ToString()] = goodSerial;
                                }
                            }
                            else
                            {
                                MyMessageBox.Show("این سریال قبلا وارد شده است", "هشدار", MyMessageBoxIcon.Warrning);
                                gridEX1.CurrentRow.BeginEdit();
                                gridEX1.CurrentRow.Cells[GridColumnsName.GoodSerial.ToString()].Value = string.Empty;
                                gridEX1.CurrentRow.EndEdit();
                            }
                        }
                        else
                        {
                            MyMessageBox.Show("این سریال قبلا به فروش رسیده است" + Environment.NewLine + goodSerial, "هشدار", MyMessageBoxIcon.Warrning);
                            gridEX1.CurrentRow.BeginEdit();
                            gridEX1.CurrentRow.Cells[GridColumnsName.GoodSerial.ToString()].Value = string.Empty;
                            gridEX1.CurrentRow.EndEdit();
                        }
                    }
                    else
                    {
                        MyMessageBox.Show("این سریال برای این کالا ثبت نشده است" + Environment.NewLine + goodSerial, "هشدار", MyMessageBoxIcon.Warrning);
                        gridEX1.CurrentRow.BeginEdit();
                        gridEX1.CurrentRow.Cells[GridColumnsName.GoodSerial.ToString()].Value = string.Empty;
                        gridEX1.CurrentRow.EndEdit();
                    }
                }
            }
            // Runs after an edit of any column, including columns none of the branches above
            // handle.
            CalculateRowAmounts(allRow: false);
            gridEX1.AutoSizeColumns();
        }

        /// <summary>
        /// Totals are recomputed whenever the grid row count changes, except while _bRaiseEvents is
        /// false.
        /// </summary>
        private void gridEX1_RowCountChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvents == false)
                return;
            CalculateTotalAmounts();
        }

        /// <summary>
        /// Any change to sale settings reloads the whole screen through RefreshForm.
        /// </summary>
        private void SaleSettingsClass_SaleSettingsChanged(SaleSettingsClass.SaleSettingsFields saleSettingsFields)
        {
            RefreshForm();
        }

        /// <summary>
        /// Any change to global settings takes the same RefreshForm path as a sale-settings change.
        /// </summary>
        private void GlobalSettingsClass_GlobalSettingsChanged(GlobalSettingsClass.GlobalSettingsFields globalSettingsField)
        {
            RefreshForm();
        }

        private void nebGotMoney_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Lets only digits, '.' (46) and backspace (8) through to grid cells. The description and
        /// serial columns accept any character. The filter is skipped entirely when gridEX1_KeyDown
        /// has cleared _bRaisegridEX1_KeyPress for Shift followed by 5, which is how a '%' reaches
        /// the discount cell on common layouts.
        /// </summary>
        private void gridEX1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_bRaisegridEX1_KeyPress == false)
            {
                return;
            }
            
            if (gridEX1.CurrentColumn != null)
            {
                if (gridEX1.CurrentColumn.Key == GridColumnsName.RowDescription.ToString() ||
                    gridEX1.CurrentColumn.Key == GridColumnsName.GoodSerial.ToString())
                {
                    return;
                }
            }
            if (!(char.IsDigit(e.KeyChar) || e.KeyChar == 46 || e.KeyChar == 8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the selected line's good through LoadGood(good, false). Nothing happens while
        /// _bRaiseEvents is false, or when there is no current row, the GoodID cell is missing, or
        /// its value is not a Guid.
        /// </summary>
        private void gridEX1_SelectionChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvents == false)
                return;
            if (gridEX1.CurrentRow != null)
            {
                if (gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()] != null)
                {
                    if (gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value is Guid)
                    {
                        Good good = Good.Load((Guid)gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value);
                        LoadGood(good, false);
                    }
                }
            }
        }
        /// <summary>
        /// KeyDown fires before KeyPress, so the flag set here is in place when gridEX1_KeyPress
        /// runs. The flag is turned back on for every key and turned off only when the previous key
        /// was Shift and this one is D5. _lastKey keeps this key's code for the next call.
        /// </summary>
        private void gridEX1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                goodTextBox.Focus();
            }
            if (e.KeyCode == Keys.Delete)
            {
                DeleteRow(-1);
            }

            _bRaisegridEX1_KeyPress = true;
            if (_lastKey == Keys.Shift || _lastKey == Keys.ShiftKey)
            {
                if (e.KeyCode == Keys.D5)
                {
                    _bRaisegridEX1_KeyPress = false;
                }
            }
            _lastKey = e.KeyCode;
        }

        /// <summary>
        /// Below 800 pixels of width, automatic column resizing is turned off and columns are sized
        /// to their contents. At 800 or more, ColumnAutoResize is switched back on.
        /// </summary>
        private void gridEX1_SizeChanged(object sender, EventArgs e)
        {
            if (gridEX1.Size.Width < 800)
            {
                gridEX1.ColumnAutoResize = false;
                gridEX1.AutoSizeColumns();
            }
            else
            {
                gridEX1.ColumnAutoResize = true;
            }
        }

        /// <summary>
        /// Every command key is passed unchanged to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("QuickSaleUserControl", "ProcessCmdKey", ex, false);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The timer stops itself on its first tick, so this runs once. It focuses the box and
        /// sizes the columns, then turns on _bRaiseEvents. Handlers guarded by that flag react only
        /// from this point on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            goodTextBox.Focus();
            gridEX1.AutoSizeColumns();
            timer1.Stop();
            _bRaiseEvents = true;
        }

        #endregion

        #region Procedure

        /// <summary>
        /// The button panel width is saved to sale settings only while _bRaiseLoad is false.
        /// </summary>
        private void uipnlButtons_SizeChanged(object sender, EventArgs e)
        {
            if (!_bRaiseLoad)
            {
                SaleSettingsClass.RightPannelSize = uipnlButtons.Width;
            }
        }
        /// <summary>
        /// The activated panel's name is stored only once _bRaiseEvents is true.
        /// </summary>
        private void uiPanelManager1_PanelActivated(object sender, PanelActionEventArgs e)
        {
            if (_bRaiseEvents)
            {
                SaleSettingsClass.SelectedPannelName = e.Panel.Name;
            }
        }

        /// <summary>
        /// Because &amp;&amp; short-circuits, Close(true) is not called at all while
        /// CashClass.DontNewAndExit is true. OnExit runs only when Close returns true.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (CashClass.DontNewAndExit == false && Close(true) == true)
            {
                OnExit();
            }
        }
        /// <summary>
        /// Toggles the second dock panel's visibility, then returns focus to the good box.
        /// </summary>
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            uiPanelManager1.Panels[1].Visible = !uiPanelManager1.Panels[1].Visible;
            goodTextBox.Focus();
        }

        #endregion

        /// <summary>
        /// Returns at once if either _bRaiseEvents or txtCustomers.RaiseEvent is false.
        /// OnCustomerChanged is raised before any customer field changes. A non-empty id stores the
        /// customer, its cart flag and its cart discount; Guid.Empty clears the customer instead.
        /// Discounts are then recalculated in order: the invoice discount first, then good-group
        /// and customer-group discounts for the selected good (Guid.Empty when no good is
        /// selected), and finally all rows.
        /// </summary>
        void txtCustomer_SelectedItem(Guid id, string code)
        {
            if (_bRaiseEvents == false || txtCustomers.RaiseEvent == false)
                return;

            OnCustomerChanged();

            if (id != Guid.Empty)
            {
                _customerID = id;
                _customerIsCart = CSClass.IsCart(_customerID);
                _cartDiscount = CSClass.GetCartDiscount(_customerID);
            }
            else
            {
                ClearCustomer();
            }

            CalculateSaleInvoiceDiscount();

            if (_selectedGood == null)
            {
                CalculateGoodGroupDiscount(Guid.Empty);
                CalculateCustomerGroupDiscount(Guid.Empty);
            }
            else
            {
                CalculateGoodGroupDiscount(_selectedGood.GoodID);
                CalculateCustomerGroupDiscount(_selectedGood.GoodID);
            }
            CalculateRowAmounts(true);
            goodTextBox.Focus();
        }

        private void txtCustomers_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) with no matched customer opens the quick-add form with the typed text. If
            // the form returns a customer that is not empty and is not the regular or kiosk
            // customer, it is adopted; otherwise the customer is cleared. Cancelling leaves
            // everything as it was. The form is disposed either way.
            if (e.KeyChar == 13)
            {
                if (txtCustomers.SelectedID == Guid.Empty)
                {
                    QuickAddCSForm frm = new QuickAddCSForm(txtCustomers.Text);

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (frm.CSID != Guid.Empty && frm.CSID != BaseObjects.RegularCustomerID && frm.CSID != BaseObjects.KioskCustomerID)
                        {
                            txtCustomers.Text = CSClass.GetCSName(frm.CSID);
                            // Both flags are forced true so the next call is not ignored by the
                            // guard at the top of txtCustomer_SelectedItem.
                            _bRaiseEvents = true;
                            txtCustomers.RaiseEvent = true;
                            txtCustomer_SelectedItem(frm.CSID, string.Empty);
                            _customerID = frm.CSID;
                            _customerIsCart = CSClass.IsCart(_customerID);
                            _cartDiscount = CSClass.GetCartDiscount(_customerID);
                        }
                        else
                        {
                            ClearCustomer();
                        }
                    }
                    frm.Dispose();

                    goodTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Only an empty or all-blank text has an effect here: it clears the customer.
        /// </summary>
        void txtCustomers_TextChange()
        {
            if (txtCustomers.Text.Trim() == string.Empty)
            {
                ClearCustomer();
                return;
            }
        }


        /// <summary>
        /// The keyboard panel height is written to user settings and saved on every size change.
        /// </summary>
        private void keyboardUserControl1_SizeChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.QuickSaleSplite1 = keyboardUserControl1.Size.Height;
            Properties.Settings.Default.Save();
        }

        #region GridEXProccesses
        /// <summary>
        /// The clmAddCount button calls the one-argument AddCount with 0 and the clmMinesCount
        /// button calls it with -1; in both cases focus then returns to the good box.
        /// </summary>
        private void GridEX1_ColumnButtonClick(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key == "clmAddCount")
            {
                AddCount(0);
            }

            if (e.Column.Key == "clmMinesCount")
            {
                AddCount(-1);
            }
            goodTextBox.Focus();
        }
        #endregion

        #region btnLockScreen_Click
        /// <summary>
        /// Shows the password form for the current user as a modal dialog; its result is not read
        /// here.
        /// </summary>
        private void btnLockScreen_Click(object sender, EventArgs e)
        {
            GetAdminPassForm frm = new GetAdminPassForm(GetAdminPassForm.PasswordType.CurrentUser);
            frm.ShowDialog();
        }
        #endregion

        #region Showanf hide pannel
        private void btnMoreUsageGood_Click(object sender, EventArgs e)
        {
            // Toggles the first dock panel, without moving focus.
            uiPanelManager1.Panels[0].Visible = !uiPanelManager1.Panels[0].Visible;
        }
        #endregion

        #region Methods

        /// <summary>
        /// By this method programmer can refresh all controls of this window
        /// </summary>
        private void RefreshForm()
        {
            // Runs in this order: apply settings, reset sale settings, recalculate all rows,
            // reload the barcode-scanner cart IDs (only when wireless barcode is active), set
            // column visibility, then focus the good box.
            ApplySettings();
            SaleSettingsClass.Reset();
            CalculateRowAmounts(true);
            if (GlobalSettingsClass.ActiveWireLessBarCode == true)
            {
                _dtBarcodeScanerCartIDs = BarcodeScanerIDCartsClass.GetAll();

            }
            SetColumnsVisibility();
            goodTextBox.Focus();
        }

        #endregion

        #endregion
    }
}
