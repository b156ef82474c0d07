/*
 * Event handlers of the sale screen, each working on fields shared across the partial class such
 * as _bRaiseEvents, _customerID, _selectedGood, _dtDocDetails and _isOrder. They filter key input
 * in the invoice grid, keep the special message and description combos in step with saved records,
 * and write a row's unit price back to the selected good's price property. Customer changes,
 * whether from the code box, the edit form or the quick-add form, set the text and raise flags and
 * then call txtCustomer_SelectedItem. That method fills the balance, credit and discount labels
 * and then recalculates discounts and row amounts. Other handlers switch between sale and order,
 * reopen or return the last invoice, map function keys to panels, and pick the seller and the
 * store.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using ValvoTo.Classes;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Personnel;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.CS;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.Forms.Sale;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using Newtonsoft.Json;
using DBTables = ValvoTo.DBTables;
using Image = System.Drawing.Image;
using Task = System.Threading.Tasks.Task;

#endregion

namespace ValvoTo.UserControls.Sale
{
    public partial class SaleUserControl : ForInheritUserControl
    {
        /// <summary>
        /// Only digits, '.' and backspace reach the grid cell; any other character is marked
        /// handled and dropped, so typing 'a' in a quantity cell enters nothing. Any exception is
        /// swallowed, so a failure here never interrupts typing.
        /// </summary>
        private void gridEX1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The flag is set in gridEX1_KeyDown, which runs before KeyPress for the same
                // keystroke. When it is false the filter is skipped and the character passes
                // through unchanged.
                if (!_bRaisegridEX1_KeyPress) return;
                // Description and serial cells take free text, so the numeric filter does not
                // apply to them.
                if (gridEX1.CurrentColumn != null)
                    if (gridEX1.CurrentColumn.Key == GridColumnsName.RowDescription.ToString()
                        || gridEX1.CurrentColumn.Key == GridColumnsName.GoodSerial.ToString())
                        return;

                // Character code 8 is backspace; it must pass so the user can erase digits.
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 8)
                    e.Handled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Return sends focus back to the good entry box, and Delete removes a row through
        /// DeleteRow(-1, true). The handler also records the previous key so that a Shift followed
        /// by 5 can be recognised on the next keystroke.
        /// </summary>
        private void gridEX1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return) goodTextBox.Focus();

                if (e.KeyCode == Keys.Delete) DeleteRow(-1, true);

                //در صورت فشردن Shift + 5 بررسی کلید بعدی انجام نمیشود
                _bRaisegridEX1_KeyPress = true;
                // The flag is first reset to true for every key and then cleared only when the
                // previous key was Shift and this one is D5. As a result just the next KeyPress,
                // the '%' character, skips the digit filter.
                if (_lastKey == Keys.Shift || _lastKey == Keys.ShiftKey)
                    if (e.KeyCode == Keys.D5)
                        _bRaisegridEX1_KeyPress = false;

                // The key is kept so the next KeyDown can see whether Shift came just before it.
                _lastKey = e.KeyCode;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An empty combo resets the id, so btnSaveMessage_Click inserts a new message instead of
        /// updating the previously selected one.
        /// </summary>
        private void cmbSpecialMessage_TextChanged(object sender, EventArgs e)
        {
            if (cmbSpecialMessage.Text.Trim() == string.Empty) _specialMessageID = Guid.Empty;
        }

        private void cmbSpecialMessage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any SelectedValue that is not a Guid leaves the stored id unchanged.
            if (cmbSpecialMessage.SelectedValue is Guid)
            {
                _specialMessageID = (Guid)cmbSpecialMessage.SelectedValue;
                SpecialMessageClass.SelectedMessageID =
                    _specialMessageID; //در اینجا به دلیل حالت نیمه خودکاری که روی کنترل فعال شده است لازم است که  چنین چیزی رو بنویسیم
            }
        }

        /// <summary>
        /// Mirrors the special message handler: a Guid selection is copied both to the local field
        /// and to SaleDescriptionClass.SelectedDescID.
        /// </summary>
        private void cmbDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDescription.SelectedValue is Guid)
            {
                _descriptionID = (Guid)cmbDescription.SelectedValue;
                SaleDescriptionClass.SelectedDescID =
                    _descriptionID; //در اینجا به دلیل حالت نیمه خودکاری که روی کنترل فعال شده است لازم است که  چنین چیزی رو بنویسیم
            }
        }

        /// <summary>
        /// Clearing the text resets the description id to Guid.Empty, which marks that no stored
        /// description is chosen.
        /// </summary>
        private void cmbDescription_TextChanged(object sender, EventArgs e)
        {
            if (cmbDescription.Text.Trim() == string.Empty)
                _descriptionID = Guid.Empty;
        }

        /// <summary>
        /// Saves the typed message. Blank text does nothing. When no stored message is selected
        /// (_specialMessageID empty) it inserts a new one, otherwise it updates the selected one
        /// with the typed text. On success it reloads the list, selects the saved row by
        /// InsertedRowID, shows the popup and records the selection. On failure it shows the
        /// returned message, or a generic text when that message is empty.
        /// </summary>
        private void btnSaveMessage_Click(object sender, EventArgs e)
        {
            if (cmbSpecialMessage.Text.Trim() == string.Empty)
                return;

            MethodReturn retVal;

            if (_specialMessageID == Guid.Empty)
            {
                retVal = SpecialMessageClass.Insert(cmbSpecialMessage.Text);

                if (retVal.WorkProperly)
                {
                    RefreshSpecialMessage();
                    // The update branch also selects by InsertedRowID, so which item ends up
                    // selected after an update depends on what Update puts in that field.
                    cmbSpecialMessage.SelectedValue = retVal.InsertedRowID;
                    ShowSavePopUp(btnSaveMessage0, panel3, MyStrings.Default.SaveSuccessFull);
                    SpecialMessageClass.SelectedMessageID =
                        retVal.InsertedRowID; //در اینجا به دلیل حالت نیمه خودکاری که روی کنترل فعال شده است لازم است که  چنین چیزی رو بنویسیم
                }
                else
                {
                    if (!string.IsNullOrEmpty(retVal.Message))
                        MyMessageBox.Show(retVal.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
            else
            {
                retVal = SpecialMessageClass.Update(_specialMessageID, cmbSpecialMessage.Text);

                if (retVal.WorkProperly)
                {
                    RefreshSpecialMessage();
                    cmbSpecialMessage.SelectedValue = retVal.InsertedRowID;
                    ShowSavePopUp(btnSaveMessage0, panel3, MyStrings.Default.SaveSuccessFull);
                    SpecialMessageClass.SelectedMessageID =
                        retVal.InsertedRowID; //در اینجا به دلیل حالت نیمه خودکاری که روی کنترل فعال شده است لازم است که  چنین چیزی رو بنویسیم
                }
                else
                {
                    if (!string.IsNullOrEmpty(retVal.Message))
                        MyMessageBox.Show(retVal.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Deletion needs a Guid selection. On success the list is reloaded and the text blanked,
        /// which through cmbSpecialMessage_TextChanged resets _specialMessageID to Guid.Empty.
        /// </summary>
        private void btnDeleteMessage_Click(object sender, EventArgs e)
        {
            if (!(cmbSpecialMessage.SelectedValue is Guid))
                return;

            var retVal = SpecialMessageClass.Delete((Guid)cmbSpecialMessage.SelectedValue);

            if (retVal.WorkProperly)
            {
                RefreshSpecialMessage();
                cmbSpecialMessage.Text = string.Empty;
                ShowSavePopUp(btnDeleteMessage0, panel3, MyStrings.Default.DeleteSuccessFull);
            }
            else
            {
                if (!string.IsNullOrEmpty(retVal.Message))
                    MyMessageBox.Show(retVal.Message, "خطا", MyMessageBoxIcon.Error);
                else
                    MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter in the message combo behaves like pressing its save button.
        /// </summary>
        private void cmbSpecialMessage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) btnSaveMessage0.PerformClick();
        }

        /// <summary>
        /// Enter in the description combo triggers btnSaveDescription0 the same way.
        /// </summary>
        private void cmbDescription_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) btnSaveDescription0.PerformClick();
        }

        /// <summary>
        /// Stores the current grid row's unit price as the value of the good property chosen in
        /// cmbSalePrices. It does nothing when no good is selected, the chosen price is not a Guid,
        /// the good has no such property, or no detail row matches the grid row's TempID.
        /// </summary>
        private void btnSaveNewPrice_Click(object sender, EventArgs e)
        {
            if (_selectedGood == null || cmbSalePrices.SelectedValue == null ||
                !(cmbSalePrices.SelectedValue is Guid)) return;

            var prop = _selectedGood.Properties[(Guid)cmbSalePrices.SelectedValue];
            if (prop == null) return;

            // The detail row is found by matching the TempID of the grid's current row inside a
            // quoted filter expression.
            var rows = _dtDocDetails.Select(GridColumnsName.TempID + " = '" +
                                            gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value + "'");
            if (rows.Length == 0)
                return;

            long value;
            // The parse result is not checked: text that is not a whole long, for example
            // "1500.5", leaves value at 0, and 0 is what gets saved.
            long.TryParse(rows[0][GridColumnsName.UnitPrice.ToString()].ToString(), out value);

            prop.Value = value;

            var res = prop.SaveValue();
            if (res.WorkProperly)
                ShowSavePopUp(btnSaveNewPrice, pnlInnerGoodInfo, MyStrings.Default.SaveSuccessFull);
            else
                MyMessageBox.Show(res.Message, "خطا", MyMessageBoxIcon.Error);
        }

        /// <summary>
        /// Central handler for every change of customer, run only while both _bRaiseEvents and
        /// txtCustomers.RaiseEvent are true. For a real id it stores the code, id and card data and
        /// then fills the last-price, total-sale, balance, credit, discount-account and personnel
        /// labels. For Guid.Empty it calls ClearCustomer. In both cases it then redraws group names
        /// and recalculates discounts and row amounts.
        /// </summary>
        private void txtCustomer_SelectedItem(Guid id, string code)
        {
            if (!_bRaiseEvents || !txtCustomers.RaiseEvent)
                return;

            // Raised before _customerID is assigned below, so it runs while the field still holds
            // the previous customer.
            OnCustomerChanged();

            if (id != Guid.Empty)
            {
                CSClass.SyncCustomerGroup(id); //در صورت لزوم همگام سازی مجدد گروه مشتری
                nebCustomerCode.Text = code;
                _customerID = id;

                //['_customerIsCart', '_cartDiscount', 'chkAddDiscountToAccount'] هربار که مشتری تغییر میکند این اطلاعات نیز به روز ورسانی میشود
                _customerIsCart = CSClass.IsCart(_customerID);
                _cartDiscount = CSClass.GetCartDiscount(_customerID);

                // The discount-to-account box is enabled only in sale mode; rdoSale_CheckedChanged
                // unchecks and disables it for orders.
                if (!_isOrder) chkAddDiscountToAccount.Enabled = true;

                #region آخرین قیمت فروش به مشتری

                // The last price is looked up only when a good is selected and the setting is on;
                // otherwise the label shows "---".
                if (_selectedGood != null && SaleSettingsClass.ShowCustomerLastPrice)
                {
                    var retVal = SaleDetailDocClass.GetLastPrice(_customerID, _selectedGood.GoodID);
                    // The "#,#" format turns 1234567 into "1,234,567" (separator depends on
                    // culture) but renders 0 as an empty string, so every such label has a
                    // fallback to "0".
                    lblLastSaleToCS.Text = $"{retVal:#,#}";
                    if (lblLastSaleToCS.Text.Trim() == string.Empty) lblLastSaleToCS.Text = @"0";
                }
                else
                {
                    lblLastSaleToCS.Text = @"---";
                }

                #endregion

                #region قیمت کل فروش مشتری داخلی

                var nTotalSaleLocal = SaleHeaderDocClass.GetTotalSaleOfCustomer(id);
                lblCustomerTotalBuyLocal.Text = $"{nTotalSaleLocal:#,#}";
                if (lblCustomerTotalBuyLocal.Text.Trim() == string.Empty) lblCustomerTotalBuyLocal.Text = @"0";

                #endregion

                #region قیمت کل فروش مشتری از سرور مرکزی

                // When not connected to the central server this label is not touched and keeps
                // whatever it showed before.
                if (GlobalSettingsClass.IsConnectToCenterServer) //در صورتی که به سرور وصل باشیم
                {
                    var TotalSaleClub = CenterServerClass.GetCSTotalSale(id);
                    lblCustomerTotalBuyClub.Text = $"{TotalSaleClub:#,#}";
                    if (lblCustomerTotalBuyClub.Text.Trim() == string.Empty) lblCustomerTotalBuyClub.Text = @"0";
                }

                #endregion

                #region مانده حساب مشتری

                long nReminder = 0;
                var strState = string.Empty;
                // The balance amount and its state text come back through ref parameters. The
                // amount label shows the absolute value, and the separate state label carries the
                // direction.
                MoeinClass.GetReminderAccount(DBTables.CS, id, ref nReminder, ref strState, false);
                lblCustomerReminderAccount.Text = $"{Math.Abs(nReminder):#,#}";
                if (lblCustomerReminderAccount.Text == string.Empty) lblCustomerReminderAccount.Text = @"0";
                lblCustomerReminderState.Text = strState;

                #endregion

                #region نمایش مانده حساب و مبلغ چک های مدت دار از حساب مشتری

                var lngPostDateCheque = CSClass.Get_GetChequeAmount(id);
                // A negative balance is clamped to 0 before the post-dated cheques are added. For
                // example, a balance of -500 with 2,000 in cheques gives 2,000, while 300 with 200
                // gives 500.
                if (nReminder < 0) nReminder = 0;
                var lngRemindAccountWithCheque = nReminder + lngPostDateCheque;

                lblCustomerReminderAccountAndCheque.Text = $"{Math.Abs(lngRemindAccountWithCheque):#,#}";
                if (lblCustomerReminderAccountAndCheque.Text == string.Empty) lblCustomerReminderAccountAndCheque.Text = @"0";

                // Exactly one of the three state texts is chosen from the sign of the combined
                // amount.
                if (lngRemindAccountWithCheque < 0) lblCustomerReminderStateAndCheque.Text = MyStrings.Default.Creditor; //بستانکار
                if (lngRemindAccountWithCheque == 0) lblCustomerReminderStateAndCheque.Text = MyStrings.Default.Settle; //تسویه
                if (lngRemindAccountWithCheque > 0) lblCustomerReminderStateAndCheque.Text = MyStrings.Default.Debtor; //بدهکار

                #endregion

                #region نمایش اعتبار مشتری

                long nTotalCredit = 0;
                long lngTotalUsage = 0;
                long lngReminderCredit = 0;
                CSClass.GetCustomerCredit(id, ref nTotalCredit, ref lngTotalUsage, ref lngReminderCredit);

                // Usage is widened to include post-dated cheques, and the remaining credit is
                // recomputed from total minus usage, replacing the value returned by
                // GetCustomerCredit. For example, credit 10,000, usage 4,000 and cheques 7,000
                // give usage 11,000 and remaining -1,000.
                lngTotalUsage = lngTotalUsage + lngPostDateCheque;
                lngReminderCredit = nTotalCredit - lngTotalUsage;

                lblTotalCredit.Text = $"{nTotalCredit:#,#}";
                lblUsageCredit.Text = $"{lngTotalUsage:#,#}";
                lblReminderCredit.Text = $"{lngReminderCredit:#,#}";

                // Moves the minus sign to the end of the text, so "-1,000" is displayed as
                // "1,000-".
                if (lblReminderCredit.Text.StartsWith("-"))
                {
                    var s = lblReminderCredit.Text;
                    lblReminderCredit.Text = s.Replace("-", "") + "-";
                }

                if (lblTotalCredit.Text == string.Empty) lblTotalCredit.Text = @"0";

                if (lblUsageCredit.Text == string.Empty) lblUsageCredit.Text = @"0";

                if (lblReminderCredit.Text == string.Empty) lblReminderCredit.Text = @"0";

                #endregion

                #region نمایش حساب تخفیفات مشتری

                // The source of the discount account follows three cases. With no central server
                // configured, the local account is shown on a transparent background. With the
                // server configured and reachable, the central account is shown on green. With the
                // server configured but unreachable, a warning appears and the local account is
                // shown on red.
                var bShowLocalDiscountAccount = false; //در ابتدا کار را با فرض اینکه نمایش حساب تخفیفات از حسابداری محلی باشد آغاز میکنیم

                if (!GlobalSettingsClass.IsConnectToCenterServer)
                {
                    //در صورتی که به سرور مرکزی متصل نباشیم
                    bShowLocalDiscountAccount = true;
                    lblDiscountAccountState.BackColor = Color.Transparent;
                }
                else
                {
                    // Only the text colour is reset here; the back colour is set per case below.
                    lblDiscountAccountState.ForeColor = Color.Black;

                    if (DataBaseClass.CheckConnectionToCenterServer(false))
                    {
                        #region متصل به سرور مرکزی است

                        //در صورتی که به سرور مرکزی متصل باشیم
                        var strDiscountState = string.Empty;
                        long lngDiscountAccountToShow = 0;
                        CenterServerClass.GetCustomerDiscountAccount(_customerID, ref lngDiscountAccountToShow,
                            ref strDiscountState);

                        // The central amount is shown as an absolute value with its state text,
                        // whereas the local branch below shows the signed amount.
                        lblDiscountAccount.Text = $"{Math.Abs(lngDiscountAccountToShow):#,#}";

                        if (lblDiscountAccount.Text == string.Empty) lblDiscountAccount.Text = @"0";

                        lblDiscountAccountState.Text = strDiscountState;

                        //در اینجا فعلا نمایش را روی مانده حساب تخفیفات سرور مرکزی قرار میدهیم
                        bShowLocalDiscountAccount = false;
                        lblDiscountAccountState.BackColor = Color.Green;

                        #endregion
                    }
                    else
                    {
                        MyMessageBox.Show("ارتباط با سرور مرکزی برقرار نشد و امکان استفاده از حساب تخفیفات کلوب امکان پذیر نمیباشد",
                            @"سرور مرکزی", MyMessageBoxIcon.Warning);
                        bShowLocalDiscountAccount = true;
                        lblDiscountAccountState.BackColor = Color.Red;
                    }
                }

                // This runs whenever central data was not used, including when the connection
                // check failed.
                if (bShowLocalDiscountAccount)
                {
                    //در صورتی که نمایش حساب تخفیفات از محل حسابداری محلی انجام شود
                    long lngDiscountAccount = 0;
                    var strLocalDiscountState = string.Empty;
                    MoeinClass.GetReminderAccount(DBTables.CSDiscount, id, ref lngDiscountAccount,
                        ref strLocalDiscountState, true);

                    lblDiscountAccount.Text = $"{lngDiscountAccount:#,#}";
                    if (lblDiscountAccount.Text == string.Empty) lblDiscountAccount.Text = @"0";
                    lblDiscountAccountState.Text = strLocalDiscountState;
                }

                #endregion

                #region در صورتی که مشتری پرسنل باشد اجازه ویرایش مشتری به او داده نمیشود

                // Personnel customers cannot be edited from here: the edit button is disabled and
                // the personnel label is shown, and both are reversed for other customers.
                if (CSClass.IsPersonel(id))
                {
                    ((Control)btnEditCustomer0).Enabled = false;
                    lblPersonel.Visible = true;
                }
                else
                {
                    ((Control)btnEditCustomer0).Enabled = true;
                    lblPersonel.Visible = false;
                }

                #endregion
            }
            else
            {
                ClearCustomer();
            }

            ShowCustomerGroupNames(); //نمایش گروه های مشتری


            // Order matters: the invoice discount ceiling is calculated first. Next come the
            // good-group and customer-group discounts, for the selected good or Guid.Empty when
            // there is none. Finally every row is recalculated with the new customer's rates.
            CalculateSaleInvoiceDiscount(); //محاسبه سقف تخفیف کل فاکتور
            if (_selectedGood == null)
            {
                CalculateGoodGroupDiscount(Guid.Empty); //محاسبه تخفیفات گروه کالا
                CalculateCustomerGroupDiscount(Guid.Empty); //محاسبه تخفیفات گروه مشتری
            }
            else
            {
                CalculateGoodGroupDiscount(_selectedGood.GoodID); //محاسبه تخفیفات گروه کالا
                CalculateCustomerGroupDiscount(_selectedGood.GoodID); //محاسبه تخفیفات گروه مشتری
            }

            CalculateRowAmounts(true); //محاسبه اطلاعات سطر های فاکتور با نرخ های مشتری جدید
        }

        /// <summary>
        /// Opens customer management, preselecting the current customer unless it is empty, the
        /// regular customer or the kiosk customer. Afterwards a real returned id is put into the
        /// text and code boxes. Both raise flags are forced to true so the guard in
        /// txtCustomer_SelectedItem passes, and then the selection is run. Any other result clears
        /// the customer.
        /// </summary>
        private void btnEditCustomer_Click(object sender, EventArgs e)
        {
            var retVal = new ManageCustomersForm();
            if (_customerID != Guid.Empty && _customerID != BaseObjects.RegularCustomerID
                                          && _customerID != BaseObjects.KioskCustomerID)
                retVal.SentCustomerID = _customerID;

            retVal.WindowState = FormWindowState.Maximized;
            retVal.ShowDialog();

            if (retVal.SentCustomerID != Guid.Empty && retVal.SentCustomerID != BaseObjects.RegularCustomerID &&
                retVal.SentCustomerID != BaseObjects.KioskCustomerID)
            {
                txtCustomers.Text = CSClass.GetCSName(retVal.SentCustomerID);
                nebCustomerCode.Value = CSClass.GetCSCode(retVal.SentCustomerID);

                _bRaiseEvents = true;
                txtCustomers.RaiseEvent = true;

                txtCustomer_SelectedItem(retVal.SentCustomerID, nebCustomerCode.Text);
                // txtCustomer_SelectedItem already assigns this id when its guard passes;
                // assigning it again here keeps the id set regardless.
                _customerID = retVal.SentCustomerID;
            }
            else
            {
                ClearCustomer();
            }

            // The dialog form is disposed explicitly once its result has been read.
            retVal.Dispose();
        }

        /// <summary>
        /// Enter with a positive code looks up the customer. A match sets the list box's item type,
        /// id, text and event flag and then runs the selection; no match clears the customer.
        /// _bRaiseEvents is not set here, so txtCustomer_SelectedItem still returns early when that
        /// flag is false.
        /// </summary>
        private void nebCustomerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && nebCustomerCode.Value > 0)
            {
                _customerID = CSClass.GetCustomerID((long)nebCustomerCode.Value);
                if (_customerID != Guid.Empty)
                {
                    txtCustomers.ItemType = ListTextBoxUserControl.ItemTypeEnum.Customers;
                    txtCustomers.SelectedID = _customerID;
                    txtCustomers.Text = CSClass.GetCSName(_customerID);
                    txtCustomers.RaiseEvent = true;
                    txtCustomer_SelectedItem(_customerID, nebCustomerCode.Text);
                }
                else
                {
                    ClearCustomer();
                }
            }
        }

        /// <summary>
        /// Emptying the customer text box clears the customer.
        /// </summary>
        private void txtCustomers_TextChange()
        {
            if (txtCustomers.Text.Trim() == string.Empty)
            {
                ClearCustomer();
            }
        }

        /// <summary>
        /// _isOrder is always the opposite of rdoSale. Order mode unchecks and disables
        /// discount-to-account, clears the seller and disables the personnel percent grid and
        /// panel. Sale mode reloads sellers and enables discount-to-account for real customers,
        /// then checks the invoice rows against stock-taking groups.
        /// </summary>
        private void rdoSale_CheckedChanged(object sender, EventArgs e)
        {
            _isOrder = !rdoSale.Checked;
            if (_isOrder)
            {
                chkAddDiscountToAccount.Checked = false;
                chkAddDiscountToAccount.Enabled = false;

                cmbSellers.SelectedIndex = -1;

                ((Control)grxPersonnelPercent).Enabled = pnlPersonnel.Enabled = false;
            }
            else
            {
                RefreshSellers(false);

                if (_customerID != Guid.Empty && _customerID != BaseObjects.RegularCustomerID
                                              && _customerID != BaseObjects.KioskCustomerID)
                    chkAddDiscountToAccount.Enabled = true;

                //بررسی صحت عملیات فروش
                if (_stokTakingGroupsList != null && _stokTakingGroupsList.Count > 0)
                    if (_dtDocDetails != null)
                        for (var i = 0; i < _dtDocDetails.Rows.Count; i++)
                            if (_stokTakingGroupsList.Contains((Guid)_dtDocDetails.Rows[i]["GoodGroupID"]))
                            {
                                MyMessageBox.Show("گروه کالای (" + _dtDocDetails.Rows[i]["GoodName"] +
                                                  ") در حال انبار گردانی میباشد و امکان فروش آن وجود ندارد", "انبار گردانی",
                                    MyMessageBoxIcon.Error);

                                rdoSale.Checked = false;
                                rdoOrder.Checked = true;
                            }
            }
        }

        /// <summary>
        /// Below 800 pixels of width, auto-resize is turned off and columns are sized to their
        /// content. At 800 or more, columns stretch to fill the grid.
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
        /// Reopens the last saved invoice for editing only after these checks in order: a last
        /// invoice exists, the user has update permission, the user confirms when the invoice
        /// belongs to another cash box, any linked money record is in the current cash document,
        /// and the invoice has not been returned.
        /// </summary>
        private void btnEditLastInvoice_Click(object sender, EventArgs e)
        {
            if (_lastHeaderID == Guid.Empty) return;

            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowUpdate, "فاکتور فروش"))
                return;

            if (!SaleHeaderDocClass.DocIsForThisCash(_lastHeaderID))
                if (MyMessageBox.Show("این فاکتور مربوط به صندوق شما نمیباشد در صورت ادامه عملیات امکان ناهماهنگی بین موجودی واقعی و موجودی در حال نمایش در سیستم وجود دارد، آیا ادامه میدهید؟ ",
                        "فاکتور فروش",
                        MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.No)
                    return;

            //چک می شود در صورت وجود دریافت و پرداخت مربوط به فاکتور در صندوقی بسته شده ویرایش فاکتور انجام نشود
            var moneyID = GetByCashID(_lastHeaderID);
            if (moneyID != Guid.Empty)
            {
                var dt = GetMoneyClass.GetGetMoney(moneyID);
                if (dt != null)
                    if (dt.Rows.Count > 0)
                    {
                        if (dt.Columns[GetMoneyClass.Fields.CashDocID.ToString()] != null)
                            if (dt.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()] is Guid)
                            {
                                var cashDocID = (Guid)dt.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()];
                                // The edit is refused when the money record points to a cash
                                // document other than the currently open one.
                                if (CashDocClass.CurrentCashDocID != cashDocID)
                                {
                                    MyMessageBox.Show("سند صندوق مربوط به این فاکتور بسته شده و شما مجاز به ویرایش آن نیستید", "هشدار",
                                        MyMessageBoxIcon.Warning);
                                    return;
                                }
                            }
                    }
            }

            if (SaleReturnHeaderClass.IsReturn(_lastHeaderID))
            {
                MyMessageBox.Show("این فاکتور مرجوع شده و امکان ویرایش آن وجود ندارد", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }

            var isOrder = SaleHeaderDocClass.DocIsOrder(_lastHeaderID);
            var text = "ویرایش فاکتور";
            // The window title reflects whether the stored document is an order or an invoice.
            if (isOrder) text = "ویرایش سفارش";

            // A new SaleUserControl is hosted in a maximized dialog for this header, and the last
            // document is reloaded after it closes so the screen shows any edits made there.
            var frm = new ShowUserControlForm(
                new SaleUserControl(isOrder, _lastHeaderID, true, true, false)
                , text)
            { WindowState = FormWindowState.Maximized };
            frm.ShowDialog();
            frm.Dispose();

            LoadLastDoc();
            goodTextBox.Focus();
        }

        /// <summary>
        /// Opens the return form for the last invoice when there is one, then puts focus back on
        /// good entry.
        /// </summary>
        private void btnReturnLastInvoice_Click(object sender, EventArgs e)
        {
            if (_lastHeaderID == Guid.Empty) return;
            var frm = new SaleReturnDocForm(_lastHeaderID) { WindowState = FormWindowState.Maximized };
            frm.ShowDialog();
            frm.Dispose();
            goodTextBox.Focus();
        }

        /// <summary>
        /// Toggling discount-to-account only recalculates the totals.
        /// </summary>
        private void chkAddDiscountToAccount_CheckedChanged(object sender, EventArgs e)
        {

            CalculateTotalAmounts();
        }

        private void tsmCopy_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(lblCode.Text)) return;
            // Copies the displayed code to the clipboard; nothing happens when the label is empty.
            Clipboard.SetText(lblCode.Text);
        }

        /// <summary>
        /// F1 to F5 activate the docked panels by name, F3 also focuses the customer box, and
        /// Escape returns focus to good entry. Exceptions, for example from a panel that cannot be
        /// found, are logged. The keys are then still passed to base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == Keys.F1)
                    uiPanelManager1.FindPanel("pnlGoodInfo").Activate();

                if (keyData == Keys.F2)
                    uiPanelManager1.FindPanel("pnlMoreUsageGoods").Activate();

                if (keyData == Keys.F3)
                {
                    uiPanelManager1.FindPanel("pnlCustomer").Activate();
                    txtCustomers.Focus();
                }

                if (keyData == Keys.F4)
                {
                    uiPanelManager1.FindPanel("pnlCourier").Activate();
                }

                if (keyData == Keys.F5)
                    uiPanelManager1.FindPanel("pnlSeller").Activate();

                if (keyData == Keys.Escape)
                    goodTextBox.Focus();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SaleUserControl", "ProcessCmdKey", ex);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Enter with a seller code selects the matching seller, which raises
        /// cmbSellers_SelectedIndexChanged. An unknown code leaves the current selection.
        /// </summary>
        private void nebSellerCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                var id = PersonnelClass.GetPersonnelID((long)nebSellerCode.Value);
                if (id != Guid.Empty)
                    cmbSellers.SelectedValue = id;
            }
        }

        /// <summary>
        /// Recomputes the seller state only while _bRaiseEvents is true. _personnelID is cleared
        /// first and then set from a Guid selection. The seller's balance is shown only with the
        /// matching permission, and totals are recalculated only for a valid seller; otherwise
        /// ClearSeller runs. The code box is then synced from the PersonnelCode column of the
        /// selected row when that column exists.
        /// </summary>
        private void cmbSellers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;

            _personnelID = Guid.Empty;

            if (cmbSellers.SelectedValue is Guid)
            {
                _personnelID = (Guid)cmbSellers.SelectedValue;

                //در صورت فعال بودن دسترسی برای مقادیر 'نمایش مانده حساب فروشنده'، نمایش داده شود
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.ShowSalerRemindAccountInSale,
                        UserAllowsEnum.AllowSelect, "نمایش مانده حساب فروشنده", false))
                {
                    long nReminder = 0;
                    var strState = string.Empty;
                    MoeinClass.GetReminderAccount(DBTables.Personnel, (Guid)cmbSellers.SelectedValue,
                        ref nReminder, ref strState, false);
                    lblsellerReminderAccount.Text = $"{Math.Abs(nReminder):#,#}";
                    if (lblsellerReminderAccount.Text == string.Empty) lblsellerReminderAccount.Text = @"0";
                    lblsellerReminderState.Text = strState;
                }

                CalculateTotalAmounts();
            }
            else
            {
                ClearSeller();
            }

            if (cmbSellers.SelectedItem != null)
            {
                var item = cmbSellers.SelectedItem as DataRowView;
                if (item != null)
                    if (item.Row.Table.Columns[PersonnelClass.Fields.PersonnelCode.ToString()] != null)
                    {
                        var oPersonnelCode = item.Row[PersonnelClass.Fields.PersonnelCode.ToString()];
                        if (oPersonnelCode != null)
                            nebSellerCode.Text = oPersonnelCode.ToString();
                    }
            }
        }

        /// <summary>
        /// Emptying the seller text clears the seller, but only while events are enabled.
        /// </summary>
        private void cmbSellers_TextChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;

            if (cmbSellers.Text.Trim() == string.Empty)
                ClearSeller();
        }

        private void btnClearCustomer_Click(object sender, EventArgs e)
        {
            ClearCustomer();
        }

        /// <summary>
        /// Makes the store grid act like a single choice. When a Select cell changes, the current
        /// row is set true and every other row false. Every detail row of the selected good then
        /// receives the chosen StoreID.
        /// </summary>
        private void grxStoreCount_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            try
            {
                if (e.Column.Key == "Select" && _bRaiseEvents)
                {
                    // Events are suspended because the writes below raise further cell changes.
                    // The finally block sets the flag back to true even on an exception, whatever
                    // it was before.
                    _bRaiseEvents = false;
                    //تغییرات اینجا بر روی تغییرات جدول تاثیر گذار خواهد بود لذا باید این حالت را غیر فعال کرد

                    grxStoreCount.CurrentRow.Cells[e.Column].Value = true;

                    foreach (var row in grxStoreCount.GetRows())
                        if (row != grxStoreCount.CurrentRow)
                        {
                            // Each other row is edited inside its own BeginEdit/EndEdit pair so
                            // the false value is committed.
                            row.BeginEdit(); //این دو خط لازم است که باید توسط هر سطر اجرا شود
                            row.Cells[e.Column].Value = false;
                            row.EndEdit(); //این دو خط لازم است که باید توسط هر سطر اجرا شود
                        }

                    //در فاکتور های فعلی موجود نیز این مورد اصلاح میشود
                    var rows = _dtDocDetails.Select("GoodID = '" + _selectedGood.GoodID + "'");
                    if (rows.Length != 0)
                        for (var i = 0; i < rows.Length; i++)
                            rows[i][GridColumnsName.StoreID.ToString()] = grxStoreCount.CurrentRow.Cells["StoreID"].Value;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SaleUserControl", "grxStoreCount_CellValueChanged", ex);
            }
            finally
            {
                _bRaiseEvents = true;
            }
        }

        /// <summary>
        /// Enter with no matched customer opens the quick-add form seeded with the typed text. On
        /// OK with a real customer, the flow is the same as after editing a customer, and the card
        /// fields are read again afterwards. A non-real result clears the customer.
        /// </summary>
        private void txtCustomers_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                if (txtCustomers.SelectedID == Guid.Empty)
                {
                    var retval = new QuickAddCSForm(txtCustomers.Text);

                    if (retval.ShowDialog() == DialogResult.OK)
                    {
                        if (retval.CSID != Guid.Empty && retval.CSID != BaseObjects.RegularCustomerID &&
                            retval.CSID != BaseObjects.KioskCustomerID)
                        {
                            txtCustomers.Text = CSClass.GetCSName(retval.CSID);
                            nebCustomerCode.Value = CSClass.GetCSCode(retval.CSID);

                            _bRaiseEvents = true;
                            txtCustomers.RaiseEvent = true;

                            txtCustomer_SelectedItem(retval.CSID, nebCustomerCode.Text);
                            _customerID = retval.CSID;

                            _customerIsCart = CSClass.IsCart(_customerID);
                            _cartDiscount = CSClass.GetCartDiscount(_customerID);
                        }
                        else
                        {
                            ClearCustomer();
                        }
                    }

                    retval.Dispose();
                }
        }

        private void nudInvoiceRialDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') nebGotMoney.Focus();
        }

        /// <summary>
        /// A zero discount is blanked on entry so that typing replaces it rather than appending to
        /// "0".
        /// </summary>
        private void nudInvoiceRialDiscount_Enter(object sender, EventArgs e)
        {
            if (nudInvoiceRialDiscount.Value == 0)
                nudInvoiceRialDiscount.Text = string.Empty;
        }

        /// <summary>
        /// Blank text is restored to "0" on leaving.
        /// </summary>
        private void nudInvoiceRialDiscount_Leave(object sender, EventArgs e)
        {
            if (nudInvoiceRialDiscount.Text == string.Empty)
                nudInvoiceRialDiscount.Text = @"0";
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            SaleHelpForm.Constructor().Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // OnExit runs only when Close() reports success.
            if (Close()) OnExit();
        }
    }
}
