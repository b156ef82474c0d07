/*
 * Edits the scale settings held as static members of ScaleSettingsClass. Load copies them into the
 * controls, and OK writes every control back, shows a success message and closes. A master
 * checkbox enables the six scale-type radio buttons, and each radio button's handler enables its
 * own group box, so a group's fields are editable only while its type is chosen. The
 * networked-scale groups open separate modal dialogs for their IP and shortcut setup. The
 * POS-scale group lists serial ports and runs a connection test that keeps one device in
 * _posScale, shows its live weight, and disconnects it when the form closes.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Scale;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.LSGManager;
using ValvoTo.Forms.Radin;
using ValvoTo.Properties;
using Janus.Windows.EditControls;
using ElraLio;

namespace ValvoTo.Forms.Scale
{
    public partial class ScaleSettingsForm : ForInheritForm
    {
        /// <summary>
        /// The device created by the most recent connection test. It stays null until the first
        /// test, so every use goes through the null-conditional operator.
        /// </summary>
        private PosScaleDevice _posScale;

        public ScaleSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigning a NumericUpDown Value outside its Minimum/Maximum throws in WinForms. The
        /// stored digit flags must therefore lie in 10–99 and the Pand flags in 100–999, or loading
        /// fails at these lines.
        /// </summary>
        private void BalanceSettingsForm_Load(object sender, EventArgs e)
        {
            #region Load SpecialWeightBalanceSettings

            nudDigitBalanceFlag1.Value = ScaleSettingsClass.DigitBalanceFlag1;
            nudDigitBalanceFlag2.Value = ScaleSettingsClass.DigitBalanceFlag2;

            rdoDigitBalanceFromGram.Checked = ScaleSettingsClass.DigitBalanceFromGram;
            rdoDigitBalanceFromKilo.Checked = ScaleSettingsClass.DigitBalanceFromKilo;

            // Setting Checked raises the radio's CheckedChanged handler only when the value
            // actually changes. That handler is what enables or disables the matching group box.
            rdoDigit.Checked = ScaleSettingsClass.DigitBalanceFlag;

            nudPandBalanceFlag1.Value = ScaleSettingsClass.PandBalanceFlag1;
            nudPandBalanceFlag2.Value = ScaleSettingsClass.PandBalanceFlag2;

            rdoPand.Checked = ScaleSettingsClass.PandBalanceFlag;
            chkPandPrice.Checked = ScaleSettingsClass.PandPrice;

            #endregion

            #region Load LSGOnlines

            rdoLSGOnline.Checked = ScaleSettingsClass.ConnectToLSGOnline;

            #endregion

            #region Load Radins

            rdoRadinOnline.Checked = ScaleSettingsClass.ConnectToRadinOnline;

            #endregion

            #region Load VistaPlus

            rdoVistaPlus.Checked = ScaleSettingsClass.ConnectToVistaPlus;

            #endregion

            #region Load PosScale
            // When this changes the radio's state, rdoPoseScale_CheckedChanged refills the port
            // list and selects its first entry. The stored port name is assigned on the next line,
            // after that refresh, so it is not overwritten by the auto-selection.
            rdoPoseScale.Checked = ScaleSettingsClass.ConnectToPseScale;
            cmbPosScalePort.Text = ScaleSettingsClass.PoseScalePortName;
            #endregion
            chkCashHaseRelationWithBalance.Checked = ScaleSettingsClass.CashHaseRelationWithBalance;

            // Called explicitly because assigning Checked raises no event when the value is
            // unchanged. For example, a stored false on a checkbox that is already false would
            // otherwise leave the radio and group enabled states unsynchronised.
            chkCashHaseRelationWithBalance_CheckedChanged(sender, e);
        }

        /// <summary>
        /// The checkbox controls only whether the radio buttons can be changed. Each group box
        /// follows its own radio's Checked state, whatever the checkbox state is.
        /// </summary>
        private void chkCashHaseRelationWithBalance_CheckedChanged(object sender, EventArgs e)
        {
            rdoPoseScale.Enabled = rdoVistaPlus.Enabled = rdoDigit.Enabled = rdoPand.Enabled =
                rdoLSGOnline.Enabled = rdoRadinOnline.Enabled = chkCashHaseRelationWithBalance.Checked;
            grpDigit.Enabled = rdoDigit.Checked;
            grpPand.Enabled = rdoPand.Checked;
            grpLSGOnline.Enabled = rdoLSGOnline.Checked;
            grpRadinOnline.Enabled = rdoRadinOnline.Checked;
            grpVistaPlus.Enabled = rdoVistaPlus.Checked;
            grpPosScale.Enabled = rdoPoseScale.Checked;

        }

        /// <summary>
        /// Every setting is written back, including those in disabled groups and with the checkbox
        /// cleared. The stored values therefore always mirror the controls exactly. The
        /// NumericUpDown values are whole numbers within their ranges, so the int casts lose
        /// nothing.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            #region Set SpecialWeightBalanceSettings

            ScaleSettingsClass.DigitBalanceFlag1 = (int)nudDigitBalanceFlag1.Value;
            ScaleSettingsClass.DigitBalanceFlag2 = (int)nudDigitBalanceFlag2.Value;

            ScaleSettingsClass.DigitBalanceFromGram = rdoDigitBalanceFromGram.Checked;
            ScaleSettingsClass.DigitBalanceFromKilo = rdoDigitBalanceFromKilo.Checked;

            ScaleSettingsClass.DigitBalanceFlag = rdoDigit.Checked;

            ScaleSettingsClass.PandBalanceFlag1 = (int)nudPandBalanceFlag1.Value;
            ScaleSettingsClass.PandBalanceFlag2 = (int)nudPandBalanceFlag2.Value;

            ScaleSettingsClass.PandBalanceFlag = rdoPand.Checked;
            ScaleSettingsClass.PandPrice = chkPandPrice.Checked;

            #endregion

            #region Set LSGOnlines

            ScaleSettingsClass.ConnectToLSGOnline = rdoLSGOnline.Checked;

            #endregion

            #region Set RadinOnlines

            ScaleSettingsClass.ConnectToRadinOnline = rdoRadinOnline.Checked;

            #endregion

            #region Set VistaPlu

            ScaleSettingsClass.ConnectToVistaPlus = rdoVistaPlus.Checked;

            #endregion

            #region Set PosScale

            ScaleSettingsClass.ConnectToPseScale = rdoPoseScale.Checked;
            ScaleSettingsClass.PoseScalePortName = cmbPosScalePort.Text;

            #endregion

            ScaleSettingsClass.CashHaseRelationWithBalance = chkCashHaseRelationWithBalance.Checked;

            MyMessageBoxNamespace.MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "تنظیمات ترازو", myMessageBoxButton: MyMessageBoxNamespace.MyMessageBoxButton.OK, myMessageBoxIcon: MyMessageBoxNamespace.MyMessageBoxIcon.Success);

            // Closing raises FormClosing, which disconnects any test device before the form goes
            // away.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to ScaleSettingsClass. Any changes made on screen are discarded.
            Close();
        }

        #region Digit

        private void rdoDigit_CheckedChanged(object sender, EventArgs e)
        {
            grpDigit.Enabled = rdoDigit.Checked;
        }

        private void rdoPand_CheckedChanged(object sender, EventArgs e)
        {
            grpPand.Enabled = rdoPand.Checked;
        }

        #endregion

        #region LSG

        /// <summary>
        /// Each click builds a fresh dialog and blocks until the user closes it. The other IP and
        /// shortcut buttons below follow the same pattern.
        /// </summary>
        private void btnLSGIPs_Click(object sender, EventArgs e)
        {
            LSGIPsForm lsgIPsForm = new LSGIPsForm();
            lsgIPsForm.ShowDialog();
        }

        private void btnLSGShortcuts_Click(object sender, EventArgs e)
        {
            SendLSGPLUFileForm sendLsgPluFileForm = new SendLSGPLUFileForm();
            sendLsgPluFileForm.ShowDialog();
        }

        private void rdoLSGOnline_CheckedChanged(object sender, EventArgs e)
        {
            grpLSGOnline.Enabled = rdoLSGOnline.Checked;
        }

        /// <summary>
        /// Runs whenever the group becomes enabled, including through rdoLSGOnline. Setting Enabled
        /// to false raises this handler again, but the first condition then fails, so it does not
        /// loop. The radio itself stays checked and is still saved on OK.
        /// </summary>
        private void grpLSGOnline_EnabledChanged(object sender, EventArgs e)
        {
            if (grpLSGOnline.Enabled && !CheckUserPermission.CheckPermission(ClassesNameEnum.GlobalSettings, UserAllowsEnum.AllowUpdate, "تنظیمات کلی", false))
            {
                MyMessageBoxNamespace.MyMessageBox.Show("شما اجازه ویرایش در تنظیمات کلی را ندارید", "ویرایش تنظیمات", myMessageBoxButton: MyMessageBoxNamespace.MyMessageBoxButton.OK, myMessageBoxIcon: MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                grpLSGOnline.Enabled = false;
            }
        }

        #endregion

        #region Dibal

        private void btnDibalIPs_Click(object sender, EventArgs e)
        {
            DibalIPsForm dibalIPsForm = new DibalIPsForm();
            dibalIPsForm.ShowDialog();
        }

        private void btnDibalShortcuts_Click(object sender, EventArgs e)
        {
            SendDibalPLUFileForm s2500SendPluFileForm = new SendDibalPLUFileForm();
            s2500SendPluFileForm.ShowDialog();
        }

        #endregion

        #region Radin

        private void rdoRadinOnline_CheckedChanged(object sender, EventArgs e)
        {
            grpRadinOnline.Enabled = rdoRadinOnline.Checked;
        }

        private void btnRadinIPs_Click(object sender, EventArgs e)
        {
            RadinIPsForm radinIPsForm = new RadinIPsForm();
            radinIPsForm.ShowDialog();
        }

        private void btnRadinShortcuts_Click(object sender, EventArgs e)
        {
            SendRadinPLUFileForm sendRadinPluFileForm = new SendRadinPLUFileForm();
            sendRadinPluFileForm.ShowDialog();
        }

        #endregion

        #region VistaPlus

        private void rdoVistaPlus_CheckedChanged(object sender, EventArgs e)
        {
            grpVistaPlus.Enabled = rdoVistaPlus.Checked;
        }

        private void btnVistaPlusIPs_Click(object sender, EventArgs e)
        {
            VistaPlusIPsForm VistaPlusIPsForm = new VistaPlusIPsForm();
            VistaPlusIPsForm.ShowDialog();
        }

        #endregion

        #region PosScale

        /// <summary>
        /// The port list is refreshed each time the radio toggles, whether it is being checked or
        /// unchecked.
        /// </summary>
        private void rdoPoseScale_CheckedChanged(object sender, EventArgs e)
        {
            grpPosScale.Enabled = rdoPoseScale.Checked;
            btnRefreshPoseScalePort.PerformClick();
        }

        /// <summary>
        /// Rebuilds the port list from the serial port names the system reports.
        /// </summary>
        private void btnRefreshPoseScalePort_Click(object sender, EventArgs e)
        {
            try
            {
                cmbPosScalePort.Items.Clear();

                foreach (string portName in System.IO.Ports.SerialPort.GetPortNames())
                {
                    cmbPosScalePort.Items.Add(portName);
                }

                // With no ports found, the test button is disabled and the refresh button's
                // caption reports it. Otherwise the first port is pre-selected, so the test always
                // starts with some port name.
                if (cmbPosScalePort.Items.Count == 0)
                {
                    btnPoseScaleTest.Enabled = false;
                    btnRefreshPoseScalePort.Text = @"تلاش مجدد (پورتی یافت نشد)";
                }
                else
                {
                    btnRefreshPoseScalePort.Text = @"تلاش مجدد";
                    btnPoseScaleTest.Enabled = true;
                    cmbPosScalePort.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                // Failures are shown to the user rather than raised, so the form stays usable.
                MyMessageBoxNamespace.MyMessageBox.Show(text: exception.Message, caption: "Pos Scale", myMessageBoxIcon: MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the selected port at a fixed 9600 baud. An empty or invalid port name typically
        /// causes an exception here, which is caught and shown.
        /// </summary>
        private void btnPoseScaleTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Each test disconnects the previous device, then creates a new one and replaces
                // _posScale. The device held last is disconnected when the form closes.
                _posScale?.DisconnectFromScale();
                _posScale = new PosScaleDevice(cmbPosScalePort.Text, 9600);
                _posScale.ConnectToScale();
                // The handlers are attached after ConnectToScale returns, so only events raised
                // after that point reach them.
                _posScale.DeviceConnected += PosScale_DeviceConnected;
                _posScale.DeviceDisconnected += PosScale_DeviceDisconnected;
                _posScale.WeightEvent += PosScale_WeightEvent;
            }
            catch (Exception exception)
            {
                MyMessageBoxNamespace.MyMessageBox.Show(text: exception.Message, caption: "Pos Scale", myMessageBoxIcon: MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reports a successful connection. The test result is shown only through these event
        /// handlers, not by the click handler itself.
        /// </summary>
        private void PosScale_DeviceConnected(object sender, EventArgs e)
        {
            //Device connected
            MyMessageBoxNamespace.MyMessageBox.Show("ارتباط با ترازو برقرار شد", caption: "Pos Scale", myMessageBoxIcon: MyMessageBoxNamespace.MyMessageBoxIcon.Success);
        }

        private void PosScale_DeviceDisconnected(object sender, EventArgs e)
        {
            //Device disconnected
            MyMessageBoxNamespace.MyMessageBox.Show("ارتباط با ترازو برقرار نشد", caption: "Pos Scale", myMessageBoxIcon: MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
        }

        /// <summary>
        /// Copies the reported weight string straight into the label, replacing the initial "0.0".
        /// Any exception from that update is shown in a message box instead of propagating.
        /// </summary>
        private void PosScale_WeightEvent(object sender, WeightEventArgs e)
        {
            try
            {
                lblPoseScaleWeight.Text = e.Weight;
            }
            catch (Exception exception)
            {
                MyMessageBoxNamespace.MyMessageBox.Show(text: exception.Message, caption: "Pos Scale", myMessageBoxIcon: MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disconnects only the device from the latest test; it does nothing if no test was run.
        /// </summary>
        private void ScaleSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _posScale?.DisconnectFromScale();
        }

        #endregion
    }
}
