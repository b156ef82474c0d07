/*
 * One dialog for three password checks, chosen by PasswordType. Both the OK button and Enter run
 * CheckPass, which compares the typed text with the source for that type. On a match it sets
 * DialogResult to OK; otherwise it shows an error and reselects the text. The screen lock
 * (CurrentUser) is maximized, topmost, and has no control box and no cancel button, and
 * OnFormClosing refuses user closes until OK. The other two types can be cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Users;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Asks for a password and answers OK only when it is right: the customer's admin user's password,
    /// the signed-in user's password (the screen lock, which cannot be closed otherwise), or the service
    /// password for a database version update.
    /// </summary>
    public class GetAdminPassForm : Form
    {
        public enum PasswordType
        {
            CustomerAdminUser,
            CurrentUser,
            VersionChanged
        }

        private readonly PasswordType _type;
        /// <summary>
        /// Added before the label, the password box docks below it, and the button panel docks at
        /// the bottom.
        /// </summary>
        private readonly TextBox txtPass = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };

        public GetAdminPassForm(PasswordType type)
        {
            _type = type;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            Font = new Font("Tahoma", 8.25F);
            ClientSize = new Size(320, 100);
            // Only the screen lock has its own title; the other two types share one.
            Text = type == PasswordType.CurrentUser ? "قفل صفحه" : "رمز عبور";
            var lbl = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleRight };
            // The lock prompt names the signed-in user, whose password CheckPass will test.
            lbl.Text = type == PasswordType.CustomerAdminUser ? "رمز عبور مدیر سیستم را وارد نمایید:"
                : type == PasswordType.CurrentUser ? "برای باز کردن قفل، رمز عبور " + ValvoToUtilityClass.CurrentUserName + " را وارد نمایید:"
                : "نسخه بانک اطلاعاتی تغییر کرده است؛ رمز به روز رسانی را وارد نمایید:";
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            var btnOk = new Button { Text = "تایید" };
            btnOk.Click += (s, e) => CheckPass();
            pnl.Controls.Add(btnOk);
            if (type == PasswordType.CurrentUser)
            {
                // This removes the title-bar close button. A keyboard close still raises
                // FormClosing with UserClosing, which OnFormClosing cancels.
                ControlBox = false;
                TopMost = true;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                var btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
                pnl.Controls.Add(btnCancel);
                CancelButton = btnCancel;
            }
            // Enter always checks the password. Esc cancels only for the types that got a
            // CancelButton above.
            AcceptButton = btnOk;
            Controls.Add(txtPass);
            Controls.Add(lbl);
            Controls.Add(pnl);
        }

        private void CheckPass()
        {
            bool ok;
            // The admin check always uses the fixed BaseObjects.CustomerAdminUserID, whoever is
            // signed in.
            if (_type == PasswordType.CustomerAdminUser)
                ok = UsersClass.CheckUserPass(BaseObjects.CustomerAdminUserID, txtPass.Text);
            else if (_type == PasswordType.CurrentUser)
                ok = UsersClass.CheckUserPass(ValvoToUtilityClass.CurrentUserID, txtPass.Text);
            else
            {
                // A missing password object or an empty VersionChanged rejects every input, even
                // empty text, so an unset value never lets the update through.
                var pass = SelvabexPasswordsClass.SelvabexPass;
                ok = pass != null && !string.IsNullOrEmpty(pass.VersionChanged) && pass.VersionChanged == txtPass.Text;
            }
            if (ok)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MyMessageBox.Show("رمز عبور اشتباه است", "خطا", MyMessageBoxIcon.Error);
            // The dialog stays open, and the selected text is replaced by the next keystrokes.
            txtPass.SelectAll();
            txtPass.Focus();
        }

        /// <summary>
        /// Only user-initiated closes are blocked. Closes with other reasons, such as a Windows
        /// shutdown, still go through for the lock.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The screen lock stays until the right password is given.
            if (_type == PasswordType.CurrentUser && DialogResult != DialogResult.OK && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
            base.OnFormClosing(e);
        }
    }
}
