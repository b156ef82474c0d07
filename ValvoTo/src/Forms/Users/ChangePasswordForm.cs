/*
 * Each failed step shows an error and leaves the dialog open; only after all checks pass is
 * UsersClass.ChangePassword called, and its result decides whether the form closes with OK.
 */
using System;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Users
{
    /// <summary>
    /// Changes the signed-in user's password: the current one must match and the new one must be
    /// typed twice alike.
    /// </summary>
    public partial class ChangePasswordForm : ForInheritForm
    {
        public ChangePasswordForm()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure, so a wrong current password
            // is reported even when the two new entries also differ.
            if (!UsersClass.CheckUserPass(ValvoToUtilityClass.CurrentUserID, txtOldPass.Text))
                MyMessageBox.Show("کلمه عبور فعلی اشتباه است", "خطا", MyMessageBoxIcon.Error);
            else if (txtNewPass.Text != txtRepeatPass.Text)
                MyMessageBox.Show("کلمه عبور جدید و تکرار آن یکسان نیستند", "خطا", MyMessageBoxIcon.Error);
            else if (UsersClass.ChangePassword(txtNewPass.Text))
            {
                MyMessageBox.Show("کلمه عبور تغییر کرد", "", MyMessageBoxIcon.Information);
                // If ChangePassword returns false, no message is shown here and the dialog stays
                // open.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
