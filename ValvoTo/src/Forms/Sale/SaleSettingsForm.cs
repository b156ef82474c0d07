/*
 * Edits the sale settings held in the static SaleSettingsClass. Load copies each setting into a
 * control, using RefreshRound, RefreshResetDuration and RefreshDaysOfWeek, two printer and price
 * combos, and combos bound to price-property collections. btnOk_Click copies every control back,
 * then calls CashClass.ResetStore, shows a message and closes the form. The _bRaiseEvent flag is
 * shared by the reset-period handler and the two good-form check boxes, so that changes made in
 * code do not set off further changes. The other buttons open separate settings dialogs and do not
 * touch the controls on this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.PosBank;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using MyMessageBoxNamespace;
using Janus.Windows.EditControls;
using System.Windows.Forms;
using PropertyCollection = ValvoTo.Classes.Goods.PropertyCollection;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// Dialog that loads sale settings into its controls on Load and writes them back to
    /// SaleSettingsClass on OK. Settings are split into a tab that applies to all cash desks and a
    /// tab for this system only.
    /// </summary>
    public class SaleSettingsForm : ForInheritForm
    {
        #region Controls

        private System.ComponentModel.IContainer components = null;
        private UIRadioButton rdoAuto;
        private UIRadioButton rdoRoundUp;
        private UIRadioButton rdoRoundDown;
        private Label label8;
        /// <summary>
        /// Designer range is 0 to 50000. Its ValueChanged handler also holds the admin-only switch
        /// for chkAllowDuplicateRow.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nudRoundAmount;
        /// <summary>
        /// Designer range is 1 to 10000, with a default of 1.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nudResetSaleInvoiceNumber;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Bound in RefreshResetDuration. Its SelectedValue is a boxed ResetDocNumberDuration, so
        /// handlers cast it directly.
        /// </summary>
        private MyComboBoxUserControl cmbResetDuration;
        private MyJanusButtonUserControl btnCancel;
        private MyJanusButtonUserControl btnOk;
        private MyCheckedBoxUserControl chkShowGetMoneyForm;
        private MyCheckedBoxUserControl chkShowGoodPhoto;
        private MyCheckedBoxUserControl chkOpenGoodForm;
        /// <summary>
        /// Starts disabled in the designer. It is enabled only through
        /// cmbResetDuration_SelectedIndexChanged.
        /// </summary>
        private MyComboBoxUserControl cmbFirstDayOfWeek;
        private Label label3;
        private MyCheckedBoxUserControl chkSendSMS;
        private MyComboBoxUserControl cmbPrinter;
        private Label label4;
        private UIButton btnSMSText;
        private Label label5;
        private RadioButton rdo8;
        private RadioButton rdoA4;
        private MyJanusButtonUserControl btnSelectGridColumns;
        private TabControl tabControl1;
        private TabPage AllCashsTabPage;
        private TabPage CurrentCashTabPage;
        private UIGroupBox grpMultiStore;
        private UIGroupBox uiGroupBox3;
        private UIGroupBox uiGroupBox2;
        private MyJanusButtonUserControl btnHelp;
        private UIButton btnSelectStoreCash;
        private UIButton btnA4Settings;
        private MyComboBoxUserControl cmbSalePrices;
        private Label label6;
        private UIRadioButton rdoRial;
        private UIRadioButton rdoToman;
        private Label label7;
        private Panel panel1;
        private MyCheckedBoxUserControl chkTakeDiscountToDiscountAccount;
        private MyCheckedBoxUserControl chkShowAvrageTotalBuy;
        private MyCheckedBoxUserControl chkShowAvrageGoodBuy;
        private UIButton btn8Settings;
        private MyCheckedBoxUserControl chkAddNewRow;
        private UIButton btnLateralPrinters;
        private Label label12;
        private NumericUpDown nudNoreGoodUsageButtonW;
        private Label label11;
        private NumericUpDown nudNoreGoodUsageButtonH;
        private Label label10;
        private MyCheckedBoxUserControl chkSaveGood;
        private MyCheckedBoxUserControl chkShowGoodInfo;
        private MyCheckedBoxUserControl chkPrintStoreExit;
        private Label label9;
        private ValvoTo.UserControls.Global.MyNumericUpDownUserControl nudPrintCount;
        private MyCheckedBoxUserControl chkOpenCashDrawer;
        /// <summary>
        /// Hidden in the designer. It is shown only when nudRoundAmount_ValueChanged sees the admin
        /// code.
        /// </summary>
        private MyCheckedBoxUserControl chkAllowDuplicateRow;
        private MyCheckedBoxUserControl chkShowCustomerLastPrice;
        private MyCheckedBoxUserControl chkPrintLabel;
        private MyJanusButtonUserControl btnAsanPardakhtPOS;
        private MyCheckedBoxUserControl chkForceSelectCustomer;
        private Label label13;
        private NumericUpDown nudNoreGroupUsageButtonW;
        private Label label14;
        private NumericUpDown nudNoreGroupUsageButtonH;
        private Label label15;
        private MyCheckedBoxUserControl chkActiveSecondMonitor;
        /// <summary>
        /// Its Enabled state follows chkActiveSecondMonitor, both on Load and in
        /// chkActiveSecondMonitor_CheckedChanged.
        /// </summary>
        private MyComboBoxUserControl cmbSecondMonitorSaleProp;
        private Label label16;
        private MyCheckedBoxUserControl chkSalePosScale;

        #endregion

        #region Local Variables

        /// <summary>
        /// False while code itself is changing controls. Handlers that check it return early, so
        /// one change does not set off another.
        /// </summary>
        private bool _bRaiseEvent = true;

        #endregion

        #region Constructor

        public SaleSettingsForm()
        {
            // Builds the controls and wires the event handlers. Settings are not read until Load,
            // so every handler wired here is already live when Load assigns values.
            InitializeComponent();
        }

        #endregion

        #region Events

        private void SaleSettingsForm_Load(object sender, EventArgs e)
        {
            //اگر مدیر سیستم است تنظیمات فروش پوز خطی قابل ویرایش است
            if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID)
            {
                // Only the admin user sees this box. Other users still save it in btnOk, but they
                // save the value loaded from settings, so it does not change.
                chkSalePosScale.Visible = true;
            }
            else
            {
                chkSalePosScale.Visible = false;
            }

            // Without update permission the whole tab is disabled. Its controls are still written
            // back on save, carrying the values loaded here.
            if (!ValvoTo.Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.SaleSettings,
                UserAllowsEnum.AllowUpdate, "تنظیمات مربوط به همه صندوق ها"))
            {
                AllCashsTabPage.Enabled = false;
            }
            else
            {
                AllCashsTabPage.Enabled = true;
            }

            // The two currency radios share panel1, so checking rdoToman clears rdoRial, which
            // starts checked in the designer.
            if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                rdoToman.Checked = true;
            else
                rdoRial.Checked = true;

            // RefreshRound sets nudRoundAmount.Value, which raises nudRoundAmount_ValueChanged
            // while the form is loading.
            RefreshRound();
            // This runs with _bRaiseEvent handled inside the method, so it can enable
            // cmbFirstDayOfWeek when the stored mode is EndOfWeek.
            RefreshResetDuration();
            RefreshDaysOfWeek();
            nudResetSaleInvoiceNumber.Value = SaleSettingsClass.ResetSaleInvoiceNumber;
            chkShowGetMoneyForm.Checked = SaleSettingsClass.ShowGetMoneyForm;
            // Both good-form boxes start checked in the designer, so these two assignments can
            // only uncheck them. Their handlers act only when a box becomes checked, so the values
            // are restored exactly as stored.
            chkOpenGoodForm.Checked = SaleSettingsClass.OpenGoodForm;
            chkSaveGood.Checked = SaleSettingsClass.SaveGood;
            chkShowGoodPhoto.Checked = SaleSettingsClass.ShowGoodPhoto;
            chkShowGoodInfo.Checked = SaleSettingsClass.ShowGoodInfo;
            chkShowCustomerLastPrice.Checked = SaleSettingsClass.ShowCustomerLastPrice;
            chkShowAvrageTotalBuy.Checked = SaleSettingsClass.ShowBuyAvrage;
            chkShowAvrageGoodBuy.Checked = SaleSettingsClass.ShowGoodBuyAvrage;
            chkPrintStoreExit.Checked = SaleSettingsClass.PrintStoreExit;
            chkSendSMS.Checked = SaleSettingsClass.SendSMS;
            chkTakeDiscountToDiscountAccount.Checked = SaleSettingsClass.TakeDiscountInDiscountAccount;
            chkAddNewRow.Checked = SaleSettingsClass.AddNewRow;
            // The add-new-row option is shown only when RV2.Maduls.GoodSerial is true. Its value
            // is saved either way.
            chkAddNewRow.Visible = RV2.Maduls.GoodSerial;
            // MyNumericUpDownUserControl has a designer range of 1 to 5.
            nudPrintCount.Value = SaleSettingsClass.PrintCount;
            chkOpenCashDrawer.Checked = SaleSettingsClass.OpenCashDrawer;
            chkPrintLabel.Checked = SaleSettingsClass.PrintLabelAfterSale;
            chkAllowDuplicateRow.Checked = SaleSettingsClass.AllowDuplicateRow;
            chkForceSelectCustomer.Checked = SaleSettingsClass.ForceSelectCustomer;
            chkActiveSecondMonitor.Checked = SaleSettingsClass.ActiveSecondMonitor;
            // The enabled state is set directly because assigning the same Checked value raises no
            // CheckedChanged. With the designer default unchecked and a stored false, the combo
            // would otherwise stay enabled.
            cmbSecondMonitorSaleProp.Enabled = SaleSettingsClass.ActiveSecondMonitor;
            chkSalePosScale.Checked = SaleSettingsClass.PosScaleSale;

            // Each installed printer name is added before the saved printer is restored. A
            // DropDownList combo can only show text that is one of its items.
            foreach (String sPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cmbPrinter.Items.Add(sPrinter);
            }
            // Any failure while restoring the saved printer is ignored so that the form still
            // loads.
            try
            {
                cmbPrinter.Text = SaleSettingsClass.Printer;
            }
            catch { }

            rdoA4.Checked = SaleSettingsClass.PrintA4;
            // Set as the inverse of A4 so that exactly one paper size is selected, whatever the
            // designer default was.
            rdo8.Checked = !rdoA4.Checked;

            PropertyCollection oPropCollection = PricePropertiesClass.GetAllPriceProperties();
            // When there are no price properties the combo stays unbound. SelectedValue is then
            // not a Guid, and btnOk leaves DefaultSalePrice unchanged.
            if (oPropCollection != null && oPropCollection.Count > 0)
            {
                // DisplayMember and ValueMember are the names of Property members, taken from the
                // PropertyFields enum. SelectedValue therefore yields the PropertyID Guid.
                cmbSalePrices.DataSource = oPropCollection;
                cmbSalePrices.DisplayMember = Property.PropertyFields.PropertyName.ToString();
                cmbSalePrices.ValueMember = Property.PropertyFields.PropertyID.ToString();
                try
                {
                    // A stored Guid that matches no bound item is not allowed to stop the form
                    // from loading.
                    cmbSalePrices.SelectedValue = SaleSettingsClass.DefaultSalePrice;
                }
                catch { }
            }

            // Index 0 holds a placeholder whose ID is Guid.Empty. Because Guid.Empty is still a
            // Guid, leaving the placeholder selected saves Guid.Empty as the second-monitor price.
            PropertyCollection oPropCollection2 = PricePropertiesClass.GetAllPriceProperties(true);
            if (oPropCollection2 != null && oPropCollection2.Count > 0)
            {
                Property oProp = new Property();
                oProp.PropertyName = "ویژگی قیمت";
                oProp.PropertyID = Guid.Empty;
                // The placeholder is inserted into the returned collection before binding, so it
                // appears as the first item.
                oPropCollection2.Insert(0, oProp);
                // The list is bound whether or not the second monitor is active. The combo is only
                // disabled, so its selection is still saved in btnOk.
                cmbSecondMonitorSaleProp.DataSource = oPropCollection2;
                cmbSecondMonitorSaleProp.DisplayMember = Property.PropertyFields.PropertyName.ToString();
                cmbSecondMonitorSaleProp.ValueMember = Property.PropertyFields.PropertyID.ToString();
                try
                {
                    cmbSecondMonitorSaleProp.SelectedValue = SaleSettingsClass.SecondMonitorSalePrice;
                }
                catch { }
            }


            // These are plain NumericUpDown controls with a range of 20 to 200. A stored value
            // outside that range makes the assignment throw ArgumentOutOfRangeException, and
            // nothing in Load catches it.
            nudNoreGroupUsageButtonH.Value = SaleSettingsClass.MoreUsageGroupButtonH;
            nudNoreGroupUsageButtonW.Value = SaleSettingsClass.MoreUsageGroupButtonW;
            nudNoreGoodUsageButtonH.Value = SaleSettingsClass.MoreUsageGoodButtonH;
            nudNoreGoodUsageButtonW.Value = SaleSettingsClass.MoreUsageGoodButtonW;
        }

        /// <summary>
        /// The first-day-of-week combo is enabled only when the reset period is EndOfWeek and is
        /// disabled for every other choice, including no selection.
        /// </summary>
        private void cmbResetDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while RefreshResetDuration is binding the DataTable, when SelectedValue may
            // not yet hold the enum.
            if (!_bRaiseEvent)
                return;

            cmbFirstDayOfWeek.Enabled = false;

            // The null check has to come first, because unboxing null to the enum would throw.
            if (cmbResetDuration.SelectedValue != null)
                if ((SaleSettingsClass.ResetDocNumberDuration)cmbResetDuration.SelectedValue ==
                    SaleSettingsClass.ResetDocNumberDuration.EndOfWeek)
                    cmbFirstDayOfWeek.Enabled = true;
        }

        private void btnSMSText_Click(object sender, EventArgs e)
        {
            SaleSMSTextForm oForm = new SaleSMSTextForm();
            // Shown modally. The form is disposed once it closes, because forms shown with
            // ShowDialog are not disposed when they close.
            oForm.ShowDialog();
            oForm.Dispose();
        }

        private void btnSelectGridColumns_Click(object sender, EventArgs e)
        {
            SelectSaleGridColumnForm oForm = new SelectSaleGridColumnForm();
            // The dialog is modal, so the notification below runs only after the user closes it.
            oForm.ShowDialog();
            // Listeners are notified of a grid-column change every time this dialog closes,
            // whether or not anything was changed.
            SaleSettingsClass.OnSaleSettingsChanged(SaleSettingsClass.SaleSettingsFields.GridColumns);
        }

        private void btnSelectStoreCash_Click(object sender, EventArgs e)
        {
            CashStoreForm oForm = new CashStoreForm();
            // Modal store-per-cash-desk dialog, disposed after it returns.
            oForm.ShowDialog();
            oForm.Dispose();
        }

        private void btnA4Settings_Click(object sender, EventArgs e)
        {
            A4SettingsForm oForm = new A4SettingsForm();
            oForm.ShowDialog();
        }

        private void btn8Settings_Click(object sender, EventArgs e)
        {
            Print8CMSettingsForm oForm = new Print8CMSettingsForm();
            // Modal 8 cm print settings dialog, disposed after it returns.
            oForm.ShowDialog();
            oForm.Dispose();
        }

        private void btnLateralPrinters_Click(object sender, EventArgs e)
        {
            LateralPrintersSettingsForm oForm = new LateralPrintersSettingsForm();
            oForm.ShowDialog();
        }

        /// <summary>
        /// Writes every control back to SaleSettingsClass. Any exception is logged and the form
        /// stays open. ResetStore, the success message and Close run only after every assignment
        /// has succeeded.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {

                // Each setter runs at once in this order. If a later line throws, the setters
                // already called are not undone, and only the catch below runs.
                SaleSettingsClass.Round = nudRoundAmount.Value;

                // The currency radios are exclusive, so anything other than Toman is saved as
                // Rial.
                if (rdoToman.Checked)
                    SaleSettingsClass.PriceType = SaleSettingsClass.PriceTypeEnum.Toman;
                else
                    SaleSettingsClass.PriceType = SaleSettingsClass.PriceTypeEnum.Rial;

                // The three round-type radios share one group box, so at most one is checked. If
                // none is checked, RoundType keeps its previous value.
                if (rdoRoundDown.Checked)
                    SaleSettingsClass.RoundType = RoundTypeEnum.Down;
                if (rdoRoundUp.Checked)
                    SaleSettingsClass.RoundType = RoundTypeEnum.Up;
                if (rdoAuto.Checked)
                    SaleSettingsClass.RoundType = RoundTypeEnum.Auto;

                // The designer limits this value to 1–10000.
                SaleSettingsClass.ResetSaleInvoiceNumber = nudResetSaleInvoiceNumber.Value;
                // A null selection leaves the stored reset mode untouched. The same rule applies
                // to the first day of the week below.
                if (cmbResetDuration.SelectedValue != null)
                    SaleSettingsClass.ResetDurationMode = (SaleSettingsClass.ResetDocNumberDuration)cmbResetDuration.SelectedValue;
                if (cmbFirstDayOfWeek.SelectedValue != null)
                    SaleSettingsClass.FirstDayOfWeek = (SaleSettingsClass.MyDayOfWeek)cmbFirstDayOfWeek.SelectedValue;
                SaleSettingsClass.ShowGetMoneyForm = chkShowGetMoneyForm.Checked;
                SaleSettingsClass.OpenGoodForm = chkOpenGoodForm.Checked;
                SaleSettingsClass.SaveGood = chkSaveGood.Checked;
                SaleSettingsClass.ShowGoodPhoto = chkShowGoodPhoto.Checked;
                SaleSettingsClass.ShowGoodInfo = chkShowGoodInfo.Checked;
                SaleSettingsClass.ShowCustomerLastPrice = chkShowCustomerLastPrice.Checked;
                SaleSettingsClass.ShowBuyAvrage = chkShowAvrageTotalBuy.Checked;
                SaleSettingsClass.ShowGoodBuyAvrage = chkShowAvrageGoodBuy.Checked;
                SaleSettingsClass.PrintStoreExit = chkPrintStoreExit.Checked;
                SaleSettingsClass.SendSMS = chkSendSMS.Checked;
                // Taken from Text, so an empty string is saved when no printer is selected.
                SaleSettingsClass.Printer = cmbPrinter.Text;
                // Only rdoA4 is read. rdo8 is simply the other choice, so saving false means 8 cm.
                SaleSettingsClass.PrintA4 = rdoA4.Checked;
                SaleSettingsClass.TakeDiscountInDiscountAccount = chkTakeDiscountToDiscountAccount.Checked;
                SaleSettingsClass.AddNewRow = chkAddNewRow.Checked;
                // The designer limits these spinners to 20–200, so the cast to int is exact. The
                // same holds for PrintCount, which is limited to 1–5.
                SaleSettingsClass.MoreUsageGroupButtonH = (int)nudNoreGroupUsageButtonH.Value;
                SaleSettingsClass.MoreUsageGroupButtonW = (int)nudNoreGroupUsageButtonW.Value;
                SaleSettingsClass.MoreUsageGoodButtonH = (int)nudNoreGoodUsageButtonH.Value;
                SaleSettingsClass.MoreUsageGoodButtonW = (int)nudNoreGoodUsageButtonW.Value;
                SaleSettingsClass.PrintCount = (int)nudPrintCount.Value;
                SaleSettingsClass.OpenCashDrawer = chkOpenCashDrawer.Checked;
                SaleSettingsClass.PrintLabelAfterSale = chkPrintLabel.Checked;
                SaleSettingsClass.AllowDuplicateRow = chkAllowDuplicateRow.Checked;
                SaleSettingsClass.ForceSelectCustomer = chkForceSelectCustomer.Checked;
                SaleSettingsClass.ActiveSecondMonitor = chkActiveSecondMonitor.Checked;
                SaleSettingsClass.PosScaleSale = chkSalePosScale.Checked;

                // SelectedValue is a Guid only when the combo was bound on Load.
                if (cmbSalePrices.SelectedValue is Guid)
                {
                    SaleSettingsClass.DefaultSalePrice = (Guid)cmbSalePrices.SelectedValue;
                }

                // This is saved even when the second monitor is off. The combo is disabled then
                // but keeps its selection.
                if (cmbSecondMonitorSaleProp.SelectedValue is Guid)
                {
                    SaleSettingsClass.SecondMonitorSalePrice = (Guid)cmbSecondMonitorSaleProp.SelectedValue;
                }

                // Runs only after every setting above has been assigned without an exception.
                CashClass.ResetStore();

                MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "ذخیره تنظیمات", MyMessageBoxIcon.Information);
                Close();
            }
            catch (Exception exp)
            {
                // Logs under the form name and the OK action. This handler does not close the
                // form.
                LogExceptions.LogThis("SaleSettingsForm", "OK", exp, true);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to SaleSettingsClass. Anything already done by sub-dialogs opened
            // from this form, and the grid-column notification, are not undone.
            Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opened modeless through its static Constructor method, so this form stays usable.
            Help.SaleHelpForm.Constructor().Show();
        }

        #endregion

        /// <summary>
        /// Checking this box unchecks the quick-save box, and the quick-save handler does the
        /// reverse. Unchecking either box changes nothing, so both can end up off, but a user click
        /// can never leave both on.
        /// </summary>
        private void chkOpenGoodForm_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOpenGoodForm.Checked)
            {
                if (_bRaiseEvent)
                {
                    // The flag is cleared before the other box is changed. The other box's handler
                    // then ignores the change, and it is restored right after.
                    _bRaiseEvent = false;

                    // Inside this branch chkOpenGoodForm is checked, so this always unchecks
                    // chkSaveGood. The handler for that box then sees it unchecked and does
                    // nothing.
                    chkSaveGood.Checked = !chkOpenGoodForm.Checked;
                    _bRaiseEvent = true;
                }
            }
        }

        private void chkSaveGood_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSaveGood.Checked)
            {
                if (_bRaiseEvent)
                {
                    _bRaiseEvent = false;

                    // Mirror of chkOpenGoodForm_CheckedChanged. This always unchecks
                    // chkOpenGoodForm while the flag is cleared.
                    chkOpenGoodForm.Checked = !chkSaveGood.Checked;
                    _bRaiseEvent = true;
                }
            }
        }

        /// <summary>
        /// When the admin user enters exactly 9876 here, the hidden duplicate-row checkbox becomes
        /// visible and the amount is set back to 0, so that value is never kept as a rounding
        /// amount. For any other user it is an ordinary value in the designer's range of 0 to
        /// 50000.
        /// </summary>
        private void nudRoundAmount_ValueChanged(object sender, EventArgs e)
        {
            //فقط مختص مدیر سیستم
            if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID && nudRoundAmount.Value == 9876)
            {
                chkAllowDuplicateRow.Visible = true;
                // Setting the value back to 0 raises ValueChanged again. Because 0 is not 9876,
                // that second call changes nothing.
                nudRoundAmount.Value = 0;
            }
        }

        private void btnAsanPardakhtPOS_Click(object sender, EventArgs e)
        {
            AsanPardakhtPosSettingForm oForm = new AsanPardakhtPosSettingForm();
            // Modal card-reader settings dialog, disposed after it returns.
            oForm.ShowDialog();
            oForm.Dispose();
        }

        private void chkActiveSecondMonitor_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on user clicks, and during Load when the stored value differs from the
            // designer's unchecked default.
            cmbSecondMonitorSaleProp.Enabled = chkActiveSecondMonitor.Checked;
        }

        /// <summary>
        /// If the stored RoundType matches none of the three cases, rdoAuto keeps its designer
        /// default and stays checked.
        /// </summary>
        private void RefreshRound()
        {
            // Raises ValueChanged, so nudRoundAmount_ValueChanged runs here during Load.
            nudRoundAmount.Value = SaleSettingsClass.Round;

            // The three radios share uiGroupBox2, so checking one clears whichever was checked
            // before, including rdoAuto's designer default.
            switch (SaleSettingsClass.RoundType)
            {
                case RoundTypeEnum.Down: rdoRoundDown.Checked = true; break;
                case RoundTypeEnum.Up: rdoRoundUp.Checked = true; break;
                case RoundTypeEnum.Auto: rdoAuto.Checked = true; break;
            }
        }

        /// <summary>
        /// Fills the reset-period combo from the enum, leaving out None, so None can never be
        /// chosen here.
        /// </summary>
        private void RefreshResetDuration()
        {
            DataTable oDT = new DataTable();
            oDT.Columns.Add("Text", typeof(string));
            // The Value column is typed as the enum, so SelectedValue comes back as the enum
            // itself and not as an int.
            oDT.Columns.Add("Value", typeof(SaleSettingsClass.ResetDocNumberDuration));

            // Enum.GetValues returns the members in order of their underlying values, which sets
            // the order of the list.
            foreach (SaleSettingsClass.ResetDocNumberDuration oType in Enum.GetValues(typeof(SaleSettingsClass.ResetDocNumberDuration)))
            {
                if (oType == SaleSettingsClass.ResetDocNumberDuration.None) continue;
                DataRow oRow = oDT.NewRow();
                oRow["Text"] = SaleSettingsClass.GetResetDocNumberDurationPersianName(oType);
                oRow["Value"] = oType;
                oDT.Rows.Add(oRow);
            }
            // Events are muted while the combo is bound so that binding does not run the handler.
            // They are turned back on before the stored mode is selected, so selecting the stored
            // mode does run the handler and enables the first-day-of-week combo when that mode is
            // EndOfWeek.
            _bRaiseEvent = false;
            cmbResetDuration.DataSource = oDT;
            cmbResetDuration.DisplayMember = "Text";
            cmbResetDuration.ValueMember = "Value";
            _bRaiseEvent = true;
            // A stored None has no row in the table to match.
            cmbResetDuration.SelectedValue = SaleSettingsClass.ResetDurationMode;
        }

        /// <summary>
        /// Fills the first-day-of-week combo from the enum and selects the stored day. Events are
        /// not muted here because this combo has no handler in this form.
        /// </summary>
        private void RefreshDaysOfWeek()
        {
            DataTable oDT = new DataTable();
            oDT.Columns.Add("Text", typeof(string));
            // Typed as MyDayOfWeek so that btnOk can unbox SelectedValue directly.
            oDT.Columns.Add("Value", typeof(SaleSettingsClass.MyDayOfWeek));

            // No day is skipped, so every MyDayOfWeek value can be chosen.
            foreach (SaleSettingsClass.MyDayOfWeek oType in Enum.GetValues(typeof(SaleSettingsClass.MyDayOfWeek)))
            {
                DataRow oRow = oDT.NewRow();
                oRow["Text"] = SaleSettingsClass.GetDayOfWeekPersianName(oType);
                oRow["Value"] = oType;
                oDT.Rows.Add(oRow);
            }

            // The binding replaces the day names that the designer adds to Items.
            cmbFirstDayOfWeek.DataSource = oDT;
            cmbFirstDayOfWeek.DisplayMember = "Text";
            cmbFirstDayOfWeek.ValueMember = "Value";
            // Selection does not depend on Enabled, so the stored day is shown even while the
            // combo is disabled.
            cmbFirstDayOfWeek.SelectedValue = SaleSettingsClass.FirstDayOfWeek;
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Releases the container of designer components before the base form disposes its
                // controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the defaults that Load relies on. rdoAuto, rdoRial and rdo8 start checked, most
        /// check boxes start checked, chkActiveSecondMonitor starts unchecked, cmbFirstDayOfWeek
        /// starts disabled and chkAllowDuplicateRow starts hidden. It also sets the spinner ranges
        /// and wires every handler, including Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoAuto = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoRoundUp = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoRoundDown = new Janus.Windows.EditControls.UIRadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.nudRoundAmount = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.nudResetSaleInvoiceNumber = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbResetDuration = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnSelectGridColumns = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.rdo8 = new System.Windows.Forms.RadioButton();
            this.rdoA4 = new System.Windows.Forms.RadioButton();
            this.chkSendSMS = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.cmbPrinter = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.chkOpenGoodForm = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowGoodPhoto = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowGetMoneyForm = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnSMSText = new Janus.Windows.EditControls.UIButton();
            this.cmbFirstDayOfWeek = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.AllCashsTabPage = new System.Windows.Forms.TabPage();
            this.btnAsanPardakhtPOS = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnLateralPrinters = new Janus.Windows.EditControls.UIButton();
            this.btn8Settings = new Janus.Windows.EditControls.UIButton();
            this.btnA4Settings = new Janus.Windows.EditControls.UIButton();
            this.grpMultiStore = new Janus.Windows.EditControls.UIGroupBox();
            this.btnSelectStoreCash = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.chkForceSelectCustomer = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkAllowDuplicateRow = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkAddNewRow = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkTakeDiscountToDiscountAccount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoRial = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoToman = new Janus.Windows.EditControls.UIRadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.CurrentCashTabPage = new System.Windows.Forms.TabPage();
            this.chkSalePosScale = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.cmbSecondMonitorSaleProp = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label16 = new System.Windows.Forms.Label();
            this.chkActiveSecondMonitor = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label13 = new System.Windows.Forms.Label();
            this.nudNoreGroupUsageButtonW = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.nudNoreGroupUsageButtonH = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.chkPrintLabel = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowCustomerLastPrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkOpenCashDrawer = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label9 = new System.Windows.Forms.Label();
            this.nudPrintCount = new ValvoTo.UserControls.Global.MyNumericUpDownUserControl();
            this.chkPrintStoreExit = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowGoodInfo = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkSaveGood = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label12 = new System.Windows.Forms.Label();
            this.nudNoreGoodUsageButtonW = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.nudNoreGoodUsageButtonH = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.chkShowAvrageGoodBuy = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.cmbSalePrices = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.chkShowAvrageTotalBuy = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnHelp = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.tabControl1.SuspendLayout();
            this.AllCashsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpMultiStore)).BeginInit();
            this.grpMultiStore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.CurrentCashTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoreGroupUsageButtonW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoreGroupUsageButtonH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoreGoodUsageButtonW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoreGoodUsageButtonH)).BeginInit();
            this.SuspendLayout();
            // 
            // rdoAuto
            // 
            this.rdoAuto.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoAuto.Checked = true;
            this.rdoAuto.Location = new System.Drawing.Point(126, 20);
            this.rdoAuto.Name = "rdoAuto";
            this.rdoAuto.Size = new System.Drawing.Size(57, 23);
            this.rdoAuto.TabIndex = 3;
            this.rdoAuto.TabStop = true;
            this.rdoAuto.Text = "خودکار";
            // 
            // rdoRoundUp
            // 
            this.rdoRoundUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoRoundUp.Location = new System.Drawing.Point(183, 20);
            this.rdoRoundUp.Name = "rdoRoundUp";
            this.rdoRoundUp.Size = new System.Drawing.Size(57, 23);
            this.rdoRoundUp.TabIndex = 2;
            this.rdoRoundUp.Text = "به بالا";
            // 
            // rdoRoundDown
            // 
            this.rdoRoundDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoRoundDown.Location = new System.Drawing.Point(240, 20);
            this.rdoRoundDown.Name = "rdoRoundDown";
            this.rdoRoundDown.Size = new System.Drawing.Size(58, 23);
            this.rdoRoundDown.TabIndex = 1;
            this.rdoRoundDown.Text = "به پایین";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Navy;
            this.label8.Location = new System.Drawing.Point(388, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 13);
            this.label8.TabIndex = 48;
            this.label8.Text = "گرد کردن مبلغ به ریال:";
            // 
            // nudRoundAmount
            // 
            this.nudRoundAmount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudRoundAmount.Location = new System.Drawing.Point(305, 20);
            this.nudRoundAmount.Maximum = 50000;
            this.nudRoundAmount.Name = "nudRoundAmount";
            this.nudRoundAmount.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.nudRoundAmount.Office2007CustomColor = System.Drawing.Color.SteelBlue;
            this.nudRoundAmount.Size = new System.Drawing.Size(81, 21);
            this.nudRoundAmount.TabIndex = 0;
            this.nudRoundAmount.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nudRoundAmount.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.nudRoundAmount.ValueChanged += new System.EventHandler(this.nudRoundAmount_ValueChanged);
            // 
            // nudResetSaleInvoiceNumber
            // 
            this.nudResetSaleInvoiceNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudResetSaleInvoiceNumber.Location = new System.Drawing.Point(212, 20);
            this.nudResetSaleInvoiceNumber.Maximum = 10000;
            this.nudResetSaleInvoiceNumber.Minimum = 1;
            this.nudResetSaleInvoiceNumber.Name = "nudResetSaleInvoiceNumber";
            this.nudResetSaleInvoiceNumber.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.nudResetSaleInvoiceNumber.Office2007CustomColor = System.Drawing.Color.SteelBlue;
            this.nudResetSaleInvoiceNumber.Size = new System.Drawing.Size(196, 21);
            this.nudResetSaleInvoiceNumber.TabIndex = 4;
            this.nudResetSaleInvoiceNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nudResetSaleInvoiceNumber.Value = 1;
            this.nudResetSaleInvoiceNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(414, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "شماره مجدد شروع شماره فاکتور:";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(414, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "دوره زمانی صفر شدن شماره فاکتور:";
            // 
            // cmbResetDuration
            // 
            this.cmbResetDuration.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbResetDuration.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbResetDuration.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbResetDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResetDuration.FormattingEnabled = true;
            this.cmbResetDuration.IsForce = true;
            this.cmbResetDuration.Location = new System.Drawing.Point(212, 48);
            this.cmbResetDuration.Name = "cmbResetDuration";
            this.cmbResetDuration.Property = null;
            this.cmbResetDuration.Size = new System.Drawing.Size(196, 21);
            this.cmbResetDuration.TabIndex = 5;
            this.cmbResetDuration.SelectedIndexChanged += new System.EventHandler(this.cmbResetDuration_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(184, 562);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 37);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(386, 562);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 37);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "ذخیره";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSelectGridColumns
            // 
            this.btnSelectGridColumns.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSelectGridColumns.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnSelectGridColumns.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSelectGridColumns.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSelectGridColumns.Location = new System.Drawing.Point(204, 476);
            this.btnSelectGridColumns.Name = "btnSelectGridColumns";
            this.btnSelectGridColumns.Size = new System.Drawing.Size(218, 40);
            this.btnSelectGridColumns.TabIndex = 22;
            this.btnSelectGridColumns.Text = "انتخاب ستون ها";
            this.btnSelectGridColumns.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectGridColumns.Click += new System.EventHandler(this.btnSelectGridColumns_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(278, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 59;
            this.label5.Text = "اندازه چاپ:";
            // 
            // rdo8
            // 
            this.rdo8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdo8.AutoSize = true;
            this.rdo8.Checked = true;
            this.rdo8.Location = new System.Drawing.Point(237, 13);
            this.rdo8.Name = "rdo8";
            this.rdo8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdo8.Size = new System.Drawing.Size(47, 17);
            this.rdo8.TabIndex = 1;
            this.rdo8.TabStop = true;
            this.rdo8.Text = "8 cm";
            this.rdo8.UseVisualStyleBackColor = true;
            // 
            // rdoA4
            // 
            this.rdoA4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoA4.AutoSize = true;
            this.rdoA4.Location = new System.Drawing.Point(197, 13);
            this.rdoA4.Name = "rdoA4";
            this.rdoA4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoA4.Size = new System.Drawing.Size(38, 17);
            this.rdoA4.TabIndex = 2;
            this.rdoA4.Text = "A4";
            this.rdoA4.UseVisualStyleBackColor = true;
            // 
            // chkSendSMS
            // 
            this.chkSendSMS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkSendSMS.AutoSize = true;
            this.chkSendSMS.Checked = true;
            this.chkSendSMS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSendSMS.Location = new System.Drawing.Point(369, 119);
            this.chkSendSMS.Name = "chkSendSMS";
            this.chkSendSMS.Property = null;
            this.chkSendSMS.Size = new System.Drawing.Size(206, 17);
            this.chkSendSMS.TabIndex = 7;
            this.chkSendSMS.Text = "ارسال پیام به مشتریان بعد از ثبت فاکتور";
            this.chkSendSMS.UseVisualStyleBackColor = true;
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbPrinter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPrinter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinter.FormattingEnabled = true;
            this.cmbPrinter.IsForce = false;
            this.cmbPrinter.Location = new System.Drawing.Point(354, 11);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Property = null;
            this.cmbPrinter.Size = new System.Drawing.Size(218, 21);
            this.cmbPrinter.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(581, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 55;
            this.label4.Text = "چاپگر:";
            // 
            // chkOpenGoodForm
            // 
            this.chkOpenGoodForm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkOpenGoodForm.AutoSize = true;
            this.chkOpenGoodForm.Checked = true;
            this.chkOpenGoodForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOpenGoodForm.Location = new System.Drawing.Point(360, 47);
            this.chkOpenGoodForm.Name = "chkOpenGoodForm";
            this.chkOpenGoodForm.Property = null;
            this.chkOpenGoodForm.Size = new System.Drawing.Size(215, 17);
            this.chkOpenGoodForm.TabIndex = 4;
            this.chkOpenGoodForm.Text = "در صورت نبودن کالا فرم تعریف کالا باز شود";
            this.chkOpenGoodForm.UseVisualStyleBackColor = true;
            this.chkOpenGoodForm.CheckedChanged += new System.EventHandler(this.chkOpenGoodForm_CheckedChanged);
            // 
            // chkShowGoodPhoto
            // 
            this.chkShowGoodPhoto.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowGoodPhoto.AutoSize = true;
            this.chkShowGoodPhoto.Checked = true;
            this.chkShowGoodPhoto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowGoodPhoto.Location = new System.Drawing.Point(471, 191);
            this.chkShowGoodPhoto.Name = "chkShowGoodPhoto";
            this.chkShowGoodPhoto.Property = null;
            this.chkShowGoodPhoto.Size = new System.Drawing.Size(104, 17);
            this.chkShowGoodPhoto.TabIndex = 10;
            this.chkShowGoodPhoto.Text = "نمایش عکس کالا";
            this.chkShowGoodPhoto.UseVisualStyleBackColor = true;
            // 
            // chkShowGetMoneyForm
            // 
            this.chkShowGetMoneyForm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowGetMoneyForm.AutoSize = true;
            this.chkShowGetMoneyForm.Checked = true;
            this.chkShowGetMoneyForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowGetMoneyForm.Location = new System.Drawing.Point(164, 95);
            this.chkShowGetMoneyForm.Name = "chkShowGetMoneyForm";
            this.chkShowGetMoneyForm.Property = null;
            this.chkShowGetMoneyForm.Size = new System.Drawing.Size(411, 17);
            this.chkShowGetMoneyForm.TabIndex = 6;
            this.chkShowGetMoneyForm.Text = "نمایش فرم نحوه دریافت (در صورت خاموش بودن این گزینه فاکتور نقدی حساب میشود)";
            this.chkShowGetMoneyForm.UseVisualStyleBackColor = true;
            // 
            // btnSMSText
            // 
            this.btnSMSText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSMSText.Image = global::ValvoTo.Properties.Resources.SendSMS1;
            this.btnSMSText.Location = new System.Drawing.Point(168, 407);
            this.btnSMSText.Name = "btnSMSText";
            this.btnSMSText.Size = new System.Drawing.Size(145, 40);
            this.btnSMSText.TabIndex = 57;
            this.btnSMSText.Text = "متن پیام کوتاه بعد از ثبت فاکتور";
            this.btnSMSText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSMSText.Click += new System.EventHandler(this.btnSMSText_Click);
            // 
            // cmbFirstDayOfWeek
            // 
            this.cmbFirstDayOfWeek.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbFirstDayOfWeek.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFirstDayOfWeek.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFirstDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirstDayOfWeek.Enabled = false;
            this.cmbFirstDayOfWeek.FormattingEnabled = true;
            this.cmbFirstDayOfWeek.IsForce = true;
            this.cmbFirstDayOfWeek.Items.AddRange(new object[] {
            "شنبه",
            "یک شنبه",
            "دو شنبه",
            "سه شنبه",
            "چهارشنبه",
            "پنج شنبه",
            "جمعه"});
            this.cmbFirstDayOfWeek.Location = new System.Drawing.Point(212, 76);
            this.cmbFirstDayOfWeek.Name = "cmbFirstDayOfWeek";
            this.cmbFirstDayOfWeek.Property = null;
            this.cmbFirstDayOfWeek.Size = new System.Drawing.Size(196, 21);
            this.cmbFirstDayOfWeek.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(414, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "اولین روز هفته:";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.AllCashsTabPage);
            this.tabControl1.Controls.Add(this.CurrentCashTabPage);
            this.tabControl1.Location = new System.Drawing.Point(12, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(641, 548);
            this.tabControl1.TabIndex = 0;
            // 
            // AllCashsTabPage
            // 
            this.AllCashsTabPage.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.AllCashsTabPage.Controls.Add(this.btnAsanPardakhtPOS);
            this.AllCashsTabPage.Controls.Add(this.btnLateralPrinters);
            this.AllCashsTabPage.Controls.Add(this.btn8Settings);
            this.AllCashsTabPage.Controls.Add(this.btnA4Settings);
            this.AllCashsTabPage.Controls.Add(this.grpMultiStore);
            this.AllCashsTabPage.Controls.Add(this.uiGroupBox3);
            this.AllCashsTabPage.Controls.Add(this.uiGroupBox2);
            this.AllCashsTabPage.Controls.Add(this.btnSMSText);
            this.AllCashsTabPage.Location = new System.Drawing.Point(4, 22);
            this.AllCashsTabPage.Name = "AllCashsTabPage";
            this.AllCashsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AllCashsTabPage.Size = new System.Drawing.Size(633, 522);
            this.AllCashsTabPage.TabIndex = 0;
            this.AllCashsTabPage.Text = "تنظیمات مربوط به همه صندوق ها";
            // 
            // btnAsanPardakhtPOS
            // 
            this.btnAsanPardakhtPOS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAsanPardakhtPOS.Image = global::ValvoTo.Properties.Resources.PosBank;
            this.btnAsanPardakhtPOS.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnAsanPardakhtPOS.ImageSize = new System.Drawing.Size(36, 36);
            this.btnAsanPardakhtPOS.Location = new System.Drawing.Point(319, 453);
            this.btnAsanPardakhtPOS.Name = "btnAsanPardakhtPOS";
            this.btnAsanPardakhtPOS.Size = new System.Drawing.Size(145, 40);
            this.btnAsanPardakhtPOS.TabIndex = 72;
            this.btnAsanPardakhtPOS.Text = "تنظیمات کارت خوان";
            this.btnAsanPardakhtPOS.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnAsanPardakhtPOS.Click += new System.EventHandler(this.btnAsanPardakhtPOS_Click);
            // 
            // btnLateralPrinters
            // 
            this.btnLateralPrinters.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLateralPrinters.Image = global::ValvoTo.Properties.Resources.Print;
            this.btnLateralPrinters.ImageSize = new System.Drawing.Size(22, 22);
            this.btnLateralPrinters.Location = new System.Drawing.Point(319, 407);
            this.btnLateralPrinters.Name = "btnLateralPrinters";
            this.btnLateralPrinters.Size = new System.Drawing.Size(145, 40);
            this.btnLateralPrinters.TabIndex = 64;
            this.btnLateralPrinters.Text = "تعیین چاپگرهای جانبی";
            this.btnLateralPrinters.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnLateralPrinters.Click += new System.EventHandler(this.btnLateralPrinters_Click);
            // 
            // btn8Settings
            // 
            this.btn8Settings.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn8Settings.Image = global::ValvoTo.Properties.Resources.A4;
            this.btn8Settings.ImageSize = new System.Drawing.Size(18, 22);
            this.btn8Settings.Location = new System.Drawing.Point(319, 361);
            this.btn8Settings.Name = "btn8Settings";
            this.btn8Settings.Size = new System.Drawing.Size(145, 40);
            this.btn8Settings.TabIndex = 63;
            this.btn8Settings.Text = "تنظیمات چاپ 8 سانتیمتر";
            this.btn8Settings.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btn8Settings.Click += new System.EventHandler(this.btn8Settings_Click);
            // 
            // btnA4Settings
            // 
            this.btnA4Settings.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnA4Settings.Image = global::ValvoTo.Properties.Resources.A4;
            this.btnA4Settings.ImageSize = new System.Drawing.Size(18, 22);
            this.btnA4Settings.Location = new System.Drawing.Point(168, 361);
            this.btnA4Settings.Name = "btnA4Settings";
            this.btnA4Settings.Size = new System.Drawing.Size(145, 40);
            this.btnA4Settings.TabIndex = 62;
            this.btnA4Settings.Text = "تنظیمات چاپ A4";
            this.btnA4Settings.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnA4Settings.Click += new System.EventHandler(this.btnA4Settings_Click);
            // 
            // grpMultiStore
            // 
            this.grpMultiStore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMultiStore.Controls.Add(this.btnSelectStoreCash);
            this.grpMultiStore.Location = new System.Drawing.Point(6, 271);
            this.grpMultiStore.Name = "grpMultiStore";
            this.grpMultiStore.Size = new System.Drawing.Size(621, 70);
            this.grpMultiStore.TabIndex = 61;
            this.grpMultiStore.Text = "حالت فروش چند انبار";
            this.grpMultiStore.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // btnSelectStoreCash
            // 
            this.btnSelectStoreCash.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelectStoreCash.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnSelectStoreCash.Location = new System.Drawing.Point(212, 18);
            this.btnSelectStoreCash.Name = "btnSelectStoreCash";
            this.btnSelectStoreCash.Size = new System.Drawing.Size(196, 40);
            this.btnSelectStoreCash.TabIndex = 58;
            this.btnSelectStoreCash.Text = "تعیین انبار مربوط به هر صندوق";
            this.btnSelectStoreCash.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectStoreCash.Click += new System.EventHandler(this.btnSelectStoreCash_Click);
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox3.Controls.Add(this.cmbFirstDayOfWeek);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.cmbResetDuration);
            this.uiGroupBox3.Controls.Add(this.nudResetSaleInvoiceNumber);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Location = new System.Drawing.Point(6, 163);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(621, 104);
            this.uiGroupBox3.TabIndex = 60;
            this.uiGroupBox3.Text = "شماره فاکتور";
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox2.Controls.Add(this.chkForceSelectCustomer);
            this.uiGroupBox2.Controls.Add(this.chkAllowDuplicateRow);
            this.uiGroupBox2.Controls.Add(this.chkAddNewRow);
            this.uiGroupBox2.Controls.Add(this.chkTakeDiscountToDiscountAccount);
            this.uiGroupBox2.Controls.Add(this.panel1);
            this.uiGroupBox2.Controls.Add(this.nudRoundAmount);
            this.uiGroupBox2.Controls.Add(this.label8);
            this.uiGroupBox2.Controls.Add(this.rdoRoundDown);
            this.uiGroupBox2.Controls.Add(this.rdoRoundUp);
            this.uiGroupBox2.Controls.Add(this.rdoAuto);
            this.uiGroupBox2.Location = new System.Drawing.Point(5, 5);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(622, 154);
            this.uiGroupBox2.TabIndex = 59;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // chkForceSelectCustomer
            // 
            this.chkForceSelectCustomer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkForceSelectCustomer.AutoSize = true;
            this.chkForceSelectCustomer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkForceSelectCustomer.Location = new System.Drawing.Point(272, 109);
            this.chkForceSelectCustomer.Name = "chkForceSelectCustomer";
            this.chkForceSelectCustomer.Property = null;
            this.chkForceSelectCustomer.Size = new System.Drawing.Size(212, 18);
            this.chkForceSelectCustomer.TabIndex = 56;
            this.chkForceSelectCustomer.Text = "فاکتور بدون انتخاب مشتری ثبت نشود";
            this.chkForceSelectCustomer.UseVisualStyleBackColor = true;
            // 
            // chkAllowDuplicateRow
            // 
            this.chkAllowDuplicateRow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkAllowDuplicateRow.AutoSize = true;
            this.chkAllowDuplicateRow.Location = new System.Drawing.Point(66, 61);
            this.chkAllowDuplicateRow.Name = "chkAllowDuplicateRow";
            this.chkAllowDuplicateRow.Property = null;
            this.chkAllowDuplicateRow.Size = new System.Drawing.Size(192, 17);
            this.chkAllowDuplicateRow.TabIndex = 55;
            this.chkAllowDuplicateRow.Text = "سطر جدید در صورت تکراری بودن کالا";
            this.chkAllowDuplicateRow.UseVisualStyleBackColor = true;
            this.chkAllowDuplicateRow.Visible = false;
            // 
            // chkAddNewRow
            // 
            this.chkAddNewRow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkAddNewRow.AutoSize = true;
            this.chkAddNewRow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkAddNewRow.Location = new System.Drawing.Point(110, 130);
            this.chkAddNewRow.Name = "chkAddNewRow";
            this.chkAddNewRow.Property = null;
            this.chkAddNewRow.Size = new System.Drawing.Size(374, 18);
            this.chkAddNewRow.TabIndex = 54;
            this.chkAddNewRow.Text = "سطر جدید در صورت تکراری بودن کالا (به جهت وارد نمودن سریال کالا)";
            this.chkAddNewRow.UseVisualStyleBackColor = true;
            // 
            // chkTakeDiscountToDiscountAccount
            // 
            this.chkTakeDiscountToDiscountAccount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkTakeDiscountToDiscountAccount.AutoSize = true;
            this.chkTakeDiscountToDiscountAccount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkTakeDiscountToDiscountAccount.Location = new System.Drawing.Point(198, 88);
            this.chkTakeDiscountToDiscountAccount.Name = "chkTakeDiscountToDiscountAccount";
            this.chkTakeDiscountToDiscountAccount.Property = null;
            this.chkTakeDiscountToDiscountAccount.Size = new System.Drawing.Size(286, 18);
            this.chkTakeDiscountToDiscountAccount.TabIndex = 53;
            this.chkTakeDiscountToDiscountAccount.Text = "تخفیفات همواره به حساب تخفیفات انتقال داده شود";
            this.chkTakeDiscountToDiscountAccount.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.rdoRial);
            this.panel1.Controls.Add(this.rdoToman);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Location = new System.Drawing.Point(269, 47);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(189, 31);
            this.panel1.TabIndex = 52;
            // 
            // rdoRial
            // 
            this.rdoRial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoRial.Checked = true;
            this.rdoRial.Location = new System.Drawing.Point(71, 5);
            this.rdoRial.Name = "rdoRial";
            this.rdoRial.Size = new System.Drawing.Size(43, 23);
            this.rdoRial.TabIndex = 50;
            this.rdoRial.TabStop = true;
            this.rdoRial.Text = "ریال";
            // 
            // rdoToman
            // 
            this.rdoToman.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoToman.Location = new System.Drawing.Point(18, 5);
            this.rdoToman.Name = "rdoToman";
            this.rdoToman.Size = new System.Drawing.Size(47, 23);
            this.rdoToman.TabIndex = 51;
            this.rdoToman.Text = "تومان";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Location = new System.Drawing.Point(118, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 49;
            this.label7.Text = "نوع مبلغ:";
            // 
            // CurrentCashTabPage
            // 
            this.CurrentCashTabPage.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.CurrentCashTabPage.Controls.Add(this.chkSalePosScale);
            this.CurrentCashTabPage.Controls.Add(this.cmbSecondMonitorSaleProp);
            this.CurrentCashTabPage.Controls.Add(this.label16);
            this.CurrentCashTabPage.Controls.Add(this.chkActiveSecondMonitor);
            this.CurrentCashTabPage.Controls.Add(this.label13);
            this.CurrentCashTabPage.Controls.Add(this.nudNoreGroupUsageButtonW);
            this.CurrentCashTabPage.Controls.Add(this.label14);
            this.CurrentCashTabPage.Controls.Add(this.nudNoreGroupUsageButtonH);
            this.CurrentCashTabPage.Controls.Add(this.label15);
            this.CurrentCashTabPage.Controls.Add(this.chkPrintLabel);
            this.CurrentCashTabPage.Controls.Add(this.chkShowCustomerLastPrice);
            this.CurrentCashTabPage.Controls.Add(this.chkOpenCashDrawer);
            this.CurrentCashTabPage.Controls.Add(this.label9);
            this.CurrentCashTabPage.Controls.Add(this.nudPrintCount);
            this.CurrentCashTabPage.Controls.Add(this.chkPrintStoreExit);
            this.CurrentCashTabPage.Controls.Add(this.chkShowGoodInfo);
            this.CurrentCashTabPage.Controls.Add(this.chkSaveGood);
            this.CurrentCashTabPage.Controls.Add(this.label12);
            this.CurrentCashTabPage.Controls.Add(this.nudNoreGoodUsageButtonW);
            this.CurrentCashTabPage.Controls.Add(this.label11);
            this.CurrentCashTabPage.Controls.Add(this.nudNoreGoodUsageButtonH);
            this.CurrentCashTabPage.Controls.Add(this.label10);
            this.CurrentCashTabPage.Controls.Add(this.chkShowAvrageGoodBuy);
            this.CurrentCashTabPage.Controls.Add(this.cmbSalePrices);
            this.CurrentCashTabPage.Controls.Add(this.label6);
            this.CurrentCashTabPage.Controls.Add(this.btnSelectGridColumns);
            this.CurrentCashTabPage.Controls.Add(this.label5);
            this.CurrentCashTabPage.Controls.Add(this.rdo8);
            this.CurrentCashTabPage.Controls.Add(this.chkShowGetMoneyForm);
            this.CurrentCashTabPage.Controls.Add(this.rdoA4);
            this.CurrentCashTabPage.Controls.Add(this.chkShowAvrageTotalBuy);
            this.CurrentCashTabPage.Controls.Add(this.chkShowGoodPhoto);
            this.CurrentCashTabPage.Controls.Add(this.chkSendSMS);
            this.CurrentCashTabPage.Controls.Add(this.chkOpenGoodForm);
            this.CurrentCashTabPage.Controls.Add(this.cmbPrinter);
            this.CurrentCashTabPage.Controls.Add(this.label4);
            this.CurrentCashTabPage.Location = new System.Drawing.Point(4, 22);
            this.CurrentCashTabPage.Name = "CurrentCashTabPage";
            this.CurrentCashTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.CurrentCashTabPage.Size = new System.Drawing.Size(633, 522);
            this.CurrentCashTabPage.TabIndex = 1;
            this.CurrentCashTabPage.Text = "تنظیمات مربوط به همین سیستم";
            // 
            // chkSalePosScale
            // 
            this.chkSalePosScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkSalePosScale.AutoSize = true;
            this.chkSalePosScale.Checked = true;
            this.chkSalePosScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSalePosScale.Location = new System.Drawing.Point(473, 360);
            this.chkSalePosScale.Name = "chkSalePosScale";
            this.chkSalePosScale.Property = null;
            this.chkSalePosScale.Size = new System.Drawing.Size(102, 17);
            this.chkSalePosScale.TabIndex = 78;
            this.chkSalePosScale.Text = "فروش Pos Scale";
            this.chkSalePosScale.UseVisualStyleBackColor = true;
            // 
            // cmbSecondMonitorSaleProp
            // 
            this.cmbSecondMonitorSaleProp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbSecondMonitorSaleProp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSecondMonitorSaleProp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSecondMonitorSaleProp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondMonitorSaleProp.FormattingEnabled = true;
            this.cmbSecondMonitorSaleProp.IsForce = true;
            this.cmbSecondMonitorSaleProp.Location = new System.Drawing.Point(82, 335);
            this.cmbSecondMonitorSaleProp.Name = "cmbSecondMonitorSaleProp";
            this.cmbSecondMonitorSaleProp.Property = null;
            this.cmbSecondMonitorSaleProp.Size = new System.Drawing.Size(165, 21);
            this.cmbSecondMonitorSaleProp.TabIndex = 76;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Navy;
            this.label16.Location = new System.Drawing.Point(254, 339);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(185, 13);
            this.label16.TabIndex = 77;
            this.label16.Text = "ویژگی قیمت نمایشی در نمایشگر دوم:";
            // 
            // chkActiveSecondMonitor
            // 
            this.chkActiveSecondMonitor.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkActiveSecondMonitor.AutoSize = true;
            this.chkActiveSecondMonitor.Location = new System.Drawing.Point(452, 337);
            this.chkActiveSecondMonitor.Name = "chkActiveSecondMonitor";
            this.chkActiveSecondMonitor.Property = null;
            this.chkActiveSecondMonitor.Size = new System.Drawing.Size(123, 17);
            this.chkActiveSecondMonitor.TabIndex = 16;
            this.chkActiveSecondMonitor.Text = "مانیتور دوم فعال شود";
            this.chkActiveSecondMonitor.UseVisualStyleBackColor = true;
            this.chkActiveSecondMonitor.CheckedChanged += new System.EventHandler(this.chkActiveSecondMonitor_CheckedChanged);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(278, 420);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 13);
            this.label13.TabIndex = 75;
            this.label13.Text = "عرض:";
            // 
            // nudNoreGroupUsageButtonW
            // 
            this.nudNoreGroupUsageButtonW.Location = new System.Drawing.Point(204, 416);
            this.nudNoreGroupUsageButtonW.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudNoreGroupUsageButtonW.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudNoreGroupUsageButtonW.Name = "nudNoreGroupUsageButtonW";
            this.nudNoreGroupUsageButtonW.Size = new System.Drawing.Size(72, 21);
            this.nudNoreGroupUsageButtonW.TabIndex = 19;
            this.nudNoreGroupUsageButtonW.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(390, 420);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 13);
            this.label14.TabIndex = 74;
            this.label14.Text = "طول:";
            // 
            // nudNoreGroupUsageButtonH
            // 
            this.nudNoreGroupUsageButtonH.Location = new System.Drawing.Point(316, 416);
            this.nudNoreGroupUsageButtonH.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudNoreGroupUsageButtonH.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudNoreGroupUsageButtonH.Name = "nudNoreGroupUsageButtonH";
            this.nudNoreGroupUsageButtonH.Size = new System.Drawing.Size(72, 21);
            this.nudNoreGroupUsageButtonH.TabIndex = 18;
            this.nudNoreGroupUsageButtonH.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(428, 420);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(193, 13);
            this.label15.TabIndex = 73;
            this.label15.Text = "انتخاب سریع کالا - اندازه دکمه های گروه:";
            // 
            // chkPrintLabel
            // 
            this.chkPrintLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkPrintLabel.AutoSize = true;
            this.chkPrintLabel.Checked = true;
            this.chkPrintLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintLabel.Location = new System.Drawing.Point(378, 311);
            this.chkPrintLabel.Name = "chkPrintLabel";
            this.chkPrintLabel.Property = null;
            this.chkPrintLabel.Size = new System.Drawing.Size(197, 17);
            this.chkPrintLabel.TabIndex = 15;
            this.chkPrintLabel.Text = "چاپ لیبل بعد از ثبت فاکتور برای کالاها";
            this.chkPrintLabel.UseVisualStyleBackColor = true;
            // 
            // chkShowCustomerLastPrice
            // 
            this.chkShowCustomerLastPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowCustomerLastPrice.AutoSize = true;
            this.chkShowCustomerLastPrice.Checked = true;
            this.chkShowCustomerLastPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowCustomerLastPrice.Location = new System.Drawing.Point(360, 167);
            this.chkShowCustomerLastPrice.Name = "chkShowCustomerLastPrice";
            this.chkShowCustomerLastPrice.Property = null;
            this.chkShowCustomerLastPrice.Size = new System.Drawing.Size(215, 17);
            this.chkShowCustomerLastPrice.TabIndex = 9;
            this.chkShowCustomerLastPrice.Text = "نمایش آخرین قیمت فروش کالا به مشتری";
            this.chkShowCustomerLastPrice.UseVisualStyleBackColor = true;
            // 
            // chkOpenCashDrawer
            // 
            this.chkOpenCashDrawer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkOpenCashDrawer.AutoSize = true;
            this.chkOpenCashDrawer.Checked = true;
            this.chkOpenCashDrawer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOpenCashDrawer.Location = new System.Drawing.Point(306, 287);
            this.chkOpenCashDrawer.Name = "chkOpenCashDrawer";
            this.chkOpenCashDrawer.Property = null;
            this.chkOpenCashDrawer.Size = new System.Drawing.Size(269, 17);
            this.chkOpenCashDrawer.TabIndex = 14;
            this.chkOpenCashDrawer.Text = "باز شدن درب کشوی پول بعد از ذخیره بدون چاپ فاکتور";
            this.chkOpenCashDrawer.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(120, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 70;
            this.label9.Text = "تعداد چاپ:";
            // 
            // nudPrintCount
            // 
            this.nudPrintCount.Location = new System.Drawing.Point(14, 11);
            this.nudPrintCount.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudPrintCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPrintCount.Name = "nudPrintCount";
            this.nudPrintCount.Size = new System.Drawing.Size(102, 21);
            this.nudPrintCount.TabIndex = 3;
            this.nudPrintCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPrintCount.ThousandsSeparator = true;
            this.nudPrintCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkPrintStoreExit
            // 
            this.chkPrintStoreExit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkPrintStoreExit.AutoSize = true;
            this.chkPrintStoreExit.Checked = true;
            this.chkPrintStoreExit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintStoreExit.Location = new System.Drawing.Point(369, 263);
            this.chkPrintStoreExit.Name = "chkPrintStoreExit";
            this.chkPrintStoreExit.Property = null;
            this.chkPrintStoreExit.Size = new System.Drawing.Size(206, 17);
            this.chkPrintStoreExit.TabIndex = 13;
            this.chkPrintStoreExit.Text = "چاپ حواله خروج از انبار بعد از ثبت فاکتور";
            this.chkPrintStoreExit.UseVisualStyleBackColor = true;
            // 
            // chkShowGoodInfo
            // 
            this.chkShowGoodInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowGoodInfo.AutoSize = true;
            this.chkShowGoodInfo.Checked = true;
            this.chkShowGoodInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowGoodInfo.Location = new System.Drawing.Point(461, 143);
            this.chkShowGoodInfo.Name = "chkShowGoodInfo";
            this.chkShowGoodInfo.Property = null;
            this.chkShowGoodInfo.Size = new System.Drawing.Size(114, 17);
            this.chkShowGoodInfo.TabIndex = 8;
            this.chkShowGoodInfo.Text = "نمایش اطلاعات کالا";
            this.chkShowGoodInfo.UseVisualStyleBackColor = true;
            // 
            // chkSaveGood
            // 
            this.chkSaveGood.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkSaveGood.AutoSize = true;
            this.chkSaveGood.Checked = true;
            this.chkSaveGood.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveGood.Location = new System.Drawing.Point(338, 71);
            this.chkSaveGood.Name = "chkSaveGood";
            this.chkSaveGood.Property = null;
            this.chkSaveGood.Size = new System.Drawing.Size(237, 17);
            this.chkSaveGood.TabIndex = 5;
            this.chkSaveGood.Text = "در صورت نبودن کالا، فرم ثبت سریع کالا باز شود";
            this.chkSaveGood.UseVisualStyleBackColor = true;
            this.chkSaveGood.CheckedChanged += new System.EventHandler(this.chkSaveGood_CheckedChanged);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(278, 448);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 13);
            this.label12.TabIndex = 67;
            this.label12.Text = "عرض:";
            // 
            // nudNoreGoodUsageButtonW
            // 
            this.nudNoreGoodUsageButtonW.Location = new System.Drawing.Point(204, 444);
            this.nudNoreGoodUsageButtonW.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudNoreGoodUsageButtonW.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudNoreGoodUsageButtonW.Name = "nudNoreGoodUsageButtonW";
            this.nudNoreGoodUsageButtonW.Size = new System.Drawing.Size(72, 21);
            this.nudNoreGoodUsageButtonW.TabIndex = 21;
            this.nudNoreGoodUsageButtonW.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(390, 448);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 13);
            this.label11.TabIndex = 65;
            this.label11.Text = "طول:";
            // 
            // nudNoreGoodUsageButtonH
            // 
            this.nudNoreGoodUsageButtonH.Location = new System.Drawing.Point(316, 444);
            this.nudNoreGoodUsageButtonH.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudNoreGoodUsageButtonH.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudNoreGoodUsageButtonH.Name = "nudNoreGoodUsageButtonH";
            this.nudNoreGoodUsageButtonH.Size = new System.Drawing.Size(72, 21);
            this.nudNoreGoodUsageButtonH.TabIndex = 20;
            this.nudNoreGoodUsageButtonH.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(428, 448);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(188, 13);
            this.label10.TabIndex = 63;
            this.label10.Text = "انتخاب سریع کالا - اندازه دکمه های کالا:";
            // 
            // chkShowAvrageGoodBuy
            // 
            this.chkShowAvrageGoodBuy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowAvrageGoodBuy.AutoSize = true;
            this.chkShowAvrageGoodBuy.Checked = true;
            this.chkShowAvrageGoodBuy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowAvrageGoodBuy.Location = new System.Drawing.Point(374, 239);
            this.chkShowAvrageGoodBuy.Name = "chkShowAvrageGoodBuy";
            this.chkShowAvrageGoodBuy.Property = null;
            this.chkShowAvrageGoodBuy.Size = new System.Drawing.Size(201, 17);
            this.chkShowAvrageGoodBuy.TabIndex = 12;
            this.chkShowAvrageGoodBuy.Text = "نمایش میانگین و آخرین قیمت خرید کالا";
            this.chkShowAvrageGoodBuy.UseVisualStyleBackColor = true;
            // 
            // cmbSalePrices
            // 
            this.cmbSalePrices.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbSalePrices.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSalePrices.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSalePrices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSalePrices.FormattingEnabled = true;
            this.cmbSalePrices.IsForce = true;
            this.cmbSalePrices.Location = new System.Drawing.Point(204, 389);
            this.cmbSalePrices.Name = "cmbSalePrices";
            this.cmbSalePrices.Property = null;
            this.cmbSalePrices.Size = new System.Drawing.Size(218, 21);
            this.cmbSalePrices.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(428, 391);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(118, 13);
            this.label6.TabIndex = 61;
            this.label6.Text = "قیمت فروش پیش فرض:";
            // 
            // chkShowAvrageTotalBuy
            // 
            this.chkShowAvrageTotalBuy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowAvrageTotalBuy.AutoSize = true;
            this.chkShowAvrageTotalBuy.Checked = true;
            this.chkShowAvrageTotalBuy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowAvrageTotalBuy.Location = new System.Drawing.Point(427, 215);
            this.chkShowAvrageTotalBuy.Name = "chkShowAvrageTotalBuy";
            this.chkShowAvrageTotalBuy.Property = null;
            this.chkShowAvrageTotalBuy.Size = new System.Drawing.Size(148, 17);
            this.chkShowAvrageTotalBuy.TabIndex = 11;
            this.chkShowAvrageTotalBuy.Text = "نمایش جمع کل قیمت خرید";
            this.chkShowAvrageTotalBuy.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnHelp.Image = global::ValvoTo.Properties.Resources.Help;
            this.btnHelp.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnHelp.ImageSize = new System.Drawing.Size(24, 24);
            this.btnHelp.Location = new System.Drawing.Point(285, 562);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(95, 37);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "راهنما";
            this.btnHelp.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // SaleSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(665, 609);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaleSettingsForm";
            this.Text = "تنظیمات فاکتور فروش";
            this.Load += new System.EventHandler(this.SaleSettingsForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.AllCashsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpMultiStore)).EndInit();
            this.grpMultiStore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.CurrentCashTabPage.ResumeLayout(false);
            this.CurrentCashTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoreGroupUsageButtonW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoreGroupUsageButtonH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoreGoodUsageButtonW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoreGoodUsageButtonH)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
