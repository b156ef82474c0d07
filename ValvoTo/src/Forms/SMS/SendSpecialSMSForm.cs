/*
 * Edits the management-message settings, which are held in static properties of
 * SendSpecialSMSSettingsClass. OnLoad reloads those settings and copies them into the controls.
 * Save first refuses any receivers that have no threshold. It then writes every control back into
 * the static properties and calls Update, which takes no arguments and so saves that shared state.
 * The window closes only when Update reports success.
 */
using System;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.SMS;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.SMS
{
    /// <summary>
    /// The management messages (SendSpecialSMSSettingsClass): the sale and cash thresholds with their
    /// receivers, and the day's total sale sent at a set time or at closing to the report numbers.
    /// </summary>
    public partial class SendSpecialSMSForm : ForInheritForm
    {
        public SendSpecialSMSForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Reloads before reading, so the controls show the loaded values rather than whatever
            // the static properties last held.
            SendSpecialSMSSettingsClass.RefreshSettings();
            // Setting NumericUpDown.Value outside its range throws. Stored prices must therefore
            // lie within 0 to 999999999999999, the hour within 0 to 23 and the minute within 0 to
            // 59.
            nudSalePrice.Value = SendSpecialSMSSettingsClass.SalePrice;
            txtSaleCell1.Text = SendSpecialSMSSettingsClass.SaleCell1;
            txtSaleCell2.Text = SendSpecialSMSSettingsClass.SaleCell2;
            txtSaleCell3.Text = SendSpecialSMSSettingsClass.SaleCell3;
            nudCashPrice.Value = SendSpecialSMSSettingsClass.CashPrice;
            txtCashCell1.Text = SendSpecialSMSSettingsClass.CashCell1;
            chkStop.Checked = SendSpecialSMSSettingsClass.Stop;
            nudHour.Value = SendSpecialSMSSettingsClass.Hour;
            nudMinute.Value = SendSpecialSMSSettingsClass.Minute;
            txtTimeCellphones.Text = SendSpecialSMSSettingsClass.TimeCellphones;
            chkSendInTime.Checked = SendSpecialSMSSettingsClass.SendInTime;
            chkSendInClosing.Checked = SendSpecialSMSSettingsClass.SendInClosing;
            cmbUsers.DataSource = UsersClass.GetAllUsers(true);
            cmbUsers.DisplayMember = UsersClass.Fields.UserName.ToString();
            cmbUsers.ValueMember = UsersClass.Fields.UserID.ToString();
            // Binding a data source selects the first user by itself. Guid.Empty means no cash
            // user, so the selection is cleared to -1 instead of showing a user that was never
            // chosen.
            if (SendSpecialSMSSettingsClass.CashUserID != Guid.Empty)
                cmbUsers.SelectedValue = SendSpecialSMSSettingsClass.CashUserID;
            else
                cmbUsers.SelectedIndex = -1;
        }

        /// <summary>
        /// As in the settings wizard, a receiver without its threshold is refused before anything is set.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The cells are not trimmed, so a field holding only spaces counts as filled. Example:
            // cell 2 has text and the price is 0, so the save is refused; with a price of 500000
            // it passes.
            if ((txtSaleCell1.Text != string.Empty || txtSaleCell2.Text != string.Empty || txtSaleCell3.Text != string.Empty) && nudSalePrice.Value == 0)
            {
                MyMessageBox.Show("لطفا سقف مبلغ فروش را تعیین نمایید", "هشدار", MyMessageBoxIcon.Information);
                return;
            }
            // SelectedValue is a Guid only when a user is selected, so choosing a user alone also
            // requires a cash threshold.
            if ((txtCashCell1.Text != string.Empty || cmbUsers.SelectedValue is Guid) && nudCashPrice.Value == 0)
            {
                MyMessageBox.Show("لطفا سقف مبلغ صندوق را تعیین نمایید", "هشدار", MyMessageBoxIcon.Information);
                return;
            }
            SendSpecialSMSSettingsClass.SalePrice = (long)nudSalePrice.Value;
            SendSpecialSMSSettingsClass.SaleCell1 = txtSaleCell1.Text;
            SendSpecialSMSSettingsClass.SaleCell2 = txtSaleCell2.Text;
            SendSpecialSMSSettingsClass.SaleCell3 = txtSaleCell3.Text;
            SendSpecialSMSSettingsClass.CashPrice = (long)nudCashPrice.Value;
            SendSpecialSMSSettingsClass.CashCell1 = txtCashCell1.Text;
            // No selection is stored as Guid.Empty, the same value OnLoad reads as no user.
            SendSpecialSMSSettingsClass.CashUserID = cmbUsers.SelectedValue is Guid id ? id : Guid.Empty;
            SendSpecialSMSSettingsClass.Stop = chkStop.Checked;
            SendSpecialSMSSettingsClass.Hour = (int)nudHour.Value;
            SendSpecialSMSSettingsClass.Minute = (int)nudMinute.Value;
            SendSpecialSMSSettingsClass.TimeCellphones = txtTimeCellphones.Text.Trim();
            SendSpecialSMSSettingsClass.SendInTime = chkSendInTime.Checked;
            SendSpecialSMSSettingsClass.SendInClosing = chkSendInClosing.Checked;
            // All properties must be set before this call. If it fails they still hold the entered
            // values, and the form stays open so the user can save again.
            MethodReturn mr = SendSpecialSMSSettingsClass.Update();
            if (!mr.WorkProperly)
            {
                MyMessageBox.Show(mr.Message, "پیام های مدیریتی", MyMessageBoxIcon.Information);
                return;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
