using System;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.SMS;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.SMS
{
    /// <summary>
    /// The SMS panel login (user name, password, sender number) and the switch that stops all sending,
    /// saved through SMSSettingsClass.Update.
    /// </summary>
    public partial class SMSSettingsForm : ForInheritForm
    {
        public SMSSettingsForm()
        {
            InitializeComponent();
            txtUserName.Text = SMSSettingsClass.UserName;
            txtPassword.Text = SMSSettingsClass.Password;
            txtSenderNumber.Text = SMSSettingsClass.SenderNumber;
            chkDontSend.Checked = SMSSettingsClass.DontSend;
            // As in the settings wizard: a stored sender number is changed by the admin only.
            txtSenderNumber.Enabled = txtSenderNumber.Text.Trim() == string.Empty || ValvoToUtilityClass.CurrentUserIsAdmin;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            MethodReturn mr = SMSSettingsClass.Update(txtUserName.Text, txtPassword.Text, txtSenderNumber.Text, chkDontSend.Checked);
            if (!mr.WorkProperly)
            {
                if (mr.Message != string.Empty)
                    MyMessageBox.Show(mr.Message, "تنظیمات پیام کوتاه", MyMessageBoxIcon.Information);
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
