/*
 * Edits the shared settings held in GlobalSettingsClass. The constructor locks the group of
 * settings shared by every cash box when the user lacks update permission. Load fills both port
 * lists with the machine's serial port names and then copies each setting into its control. OK
 * copies every control back, raises a change notification, confirms and closes. The CheckedChanged
 * handlers keep the port combos and scanner buttons enabled only while their "active" box is
 * checked, and they also fire when Load sets a box.
 */
#region

using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;

#endregion

namespace ValvoTo.Forms.Global
{
    public partial class GlobalSettingsForm : ForInheritForm
    {
        public GlobalSettingsForm()
        {
            InitializeComponent();
            // Disabling the group also disables its child controls. OK still writes their values
            // back, but those are the values Load put there, so the stored settings stay
            // unchanged.
            if (
                !CheckUserPermission.CheckPermission(ClassesNameEnum.GlobalSettings,
                    UserAllowsEnum.AllowUpdate, "تنظیمات کلی", false))
                grpServerSettings.Enabled = false;
            else
                grpServerSettings.Enabled = true;
        }

        private void GlobalSettingsForm_Load(object sender, EventArgs e)
        {
            // An empty array leaves both port lists empty. The saved port is still shown through
            // Text, because neither port combo is a drop-down-only list.
            var ports = System.IO.Ports.SerialPort.GetPortNames();
            for (int i = 0; i < ports.Length; i++)
            {
                cmbRFIDPorts.Items.Add(ports[i]);
                cmbCallerIDPort.Items.Add(ports[i]);
            }

            cmbRFIDPorts.Text = GlobalSettingsClass.RFIDPort;
            cmbCallerIDPort.Text = GlobalSettingsClass.CallerIDPort;
            cmbCallerIDBaudRate.Text = GlobalSettingsClass.CallerIDBaudRate.ToString();

            // NumericUpDown throws if the value is outside its range, which is the default minimum
            // of 0 up to the Maximum of 99 set in the designer.
            nudTax.Value = GlobalSettingsClass.Tax;
            nudToll.Value = GlobalSettingsClass.Toll;
            chkShowCashAccount.Checked = GlobalSettingsClass.ShowCashAccount;
            chkShowTotalSale.Checked = GlobalSettingsClass.ShowTotalSale;
            chkShowDateAndTime.Checked = GlobalSettingsClass.ShowDateAndTime;
            chkMute.Checked = GlobalSettingsClass.Mute;
            rdoBigToolBar.Checked = GlobalSettingsClass.ToolBarBigSize;
            // Set explicitly so that exactly one size is selected even when the stored flag is
            // false.
            rdoSmallToolBar.Checked = !rdoBigToolBar.Checked;
            // The designer leaves these boxes unchecked and their combos disabled. A true value
            // fires CheckedChanged, which enables the combos, while false fires nothing and leaves
            // them disabled.
            chkActiveCustomerRFID.Checked = GlobalSettingsClass.CustomerRFIDActive;
            chkActiveCallerID.Checked = GlobalSettingsClass.CallerIDActive;

            chkShowTotalGetPay.Checked = GlobalSettingsClass.ShowTotalGetPay;
            chkShowDateAndTimeInMainForm.Checked = GlobalSettingsClass.ShowDateAndTimeInMainForm;

            chkShowCashNameInMainForm.Checked = GlobalSettingsClass.ShowCashNameInMainForm;
            chkShowUserNameInMainForm.Checked = GlobalSettingsClass.ShowUserNameInMainForm;

            chkNotCalculateTaxInBuy.Checked = GlobalSettingsClass.NotCalculateTaxInBuy;
            chkNotCalculateTaxInSale.Checked = GlobalSettingsClass.NotCalculateTaxInSale;
            chkDouplicateOpen.Checked = GlobalSettingsClass.DouplicateOpenProgram;
            chkAskExitPersonel.Checked = GlobalSettingsClass.AskExitPersonel;
            chkActiveWireLessBarCode.Checked = GlobalSettingsClass.ActiveWireLessBarCode;
            chkAdminCanSelectCash.Checked = GlobalSettingsClass.AdminCanSelectCash;
            // The designer checks this box by default, so forcing it to false fires its handler
            // and disables both scanner buttons. OK will then save false.
            if (!RV2.Maduls.BoothSale)
            {
                chkActiveWireLessBarCode.Checked = false;
                chkActiveWireLessBarCode.Enabled = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            GlobalSettingsClass.Tax = nudTax.Value;
            GlobalSettingsClass.Toll = nudToll.Value;
            GlobalSettingsClass.ShowCashAccount = chkShowCashAccount.Checked;
            GlobalSettingsClass.ShowDateAndTime = chkShowDateAndTime.Checked;
            GlobalSettingsClass.Mute = chkMute.Checked;
            // Only the big flag is stored, and the small size is implied by false.
            GlobalSettingsClass.ToolBarBigSize = rdoBigToolBar.Checked;
            GlobalSettingsClass.ShowTotalSale = chkShowTotalSale.Checked;
            GlobalSettingsClass.RFIDPort = cmbRFIDPorts.Text;
            GlobalSettingsClass.CallerIDPort = cmbCallerIDPort.Text;
            GlobalSettingsClass.CustomerRFIDActive = chkActiveCustomerRFID.Checked;
            GlobalSettingsClass.CallerIDActive = chkActiveCallerID.Checked;
            GlobalSettingsClass.ShowTotalGetPay = chkShowTotalGetPay.Checked;
            GlobalSettingsClass.ShowDateAndTimeInMainForm = chkShowDateAndTimeInMainForm.Checked;
            GlobalSettingsClass.ShowCashNameInMainForm = chkShowCashNameInMainForm.Checked;
            GlobalSettingsClass.ShowUserNameInMainForm = chkShowUserNameInMainForm.Checked;
            GlobalSettingsClass.NotCalculateTaxInBuy = chkNotCalculateTaxInBuy.Checked;
            GlobalSettingsClass.NotCalculateTaxInSale = chkNotCalculateTaxInSale.Checked;
            GlobalSettingsClass.DouplicateOpenProgram = chkDouplicateOpen.Checked;
            GlobalSettingsClass.AskExitPersonel = chkAskExitPersonel.Checked;
            GlobalSettingsClass.ActiveWireLessBarCode = chkActiveWireLessBarCode.Checked;
           GlobalSettingsClass.AdminCanSelectCash= chkAdminCanSelectCash.Checked;
            // A blank entry falls back to 9600. Otherwise the text is parsed, so "38400" becomes
            // 38400.
            if (cmbCallerIDBaudRate.Text.Trim() != string.Empty)
            {
                GlobalSettingsClass.CallerIDBaudRate = Convert.ToInt32(cmbCallerIDBaudRate.Text);
            }
            else
            {
                GlobalSettingsClass.CallerIDBaudRate = 9600;
            }
            // Raised only after every value has been stored, so listeners read the new settings.
            GlobalSettingsClass.OnGlobalSettingsChanged(GlobalSettingsClass.GlobalSettingsFields.GlobalLabels);
            MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveSuccessFull, "ذخیره تنظیمات",
                MyMessageBoxNamespace.MyMessageBoxIcon.Information);
            Close();
        }

        private void chkCustomerRFID_CheckedChanged(object sender, EventArgs e)
        {
            cmbRFIDPorts.Enabled = chkActiveCustomerRFID.Checked;
        }

        private void chkActiveCallerID_CheckedChanged(object sender, EventArgs e)
        {
            // One flag drives both the port and the baud rate combo.
            cmbCallerIDBaudRate.Enabled = cmbCallerIDPort.Enabled = chkActiveCallerID.Checked;
        }

        private void btnBarcodeScanerIDCarts_Click(object sender, EventArgs e)
        {
            // Shown modally, so this form waits until the dialog closes.
            var f = new BarcodeScanerIDCartsForm();
            f.ShowDialog();
        }

        private void btnBarcodeScannerChars_Click(object sender, EventArgs e)
        {
            var f = new BarCodeScanerCharsForm();
            f.ShowDialog();
        }

        private void chkActiveWireLessBarCode_CheckedChanged(object sender, EventArgs e)
        {
            btnBarcodeScannerChars.Enabled = btnBarcodeScanerIDCarts.Enabled = chkActiveWireLessBarCode.Checked;
        }
    }
}
