/*
 * Builds a two-field login dialog in code and checks the entered pair through
 * UsersClass.CheckUserPass on OK. The two-column table fills row by row, so each label sits beside
 * its text box. A wrong pair shows an error and leaves the dialog open for another try.
 */
using System.Drawing;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Users;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Asks for a user name and password (before a new cash desk is defined); OK signs that user in as
    /// the current user, so the permissions read next are that user's.
    /// </summary>
    public class JustAskUserPassForm : Form
    {
        private readonly TextBox txtUser = new TextBox(), txtPass = new TextBox { UseSystemPasswordChar = true };

        public JustAskUserPassForm()
        {
            Text = "ورود کاربر";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            Font = new Font("Tahoma", 8.25F);
            var tbl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tbl.Controls.Add(new Label { Text = "نام کاربری:", AutoSize = true });
            tbl.Controls.Add(txtUser);
            tbl.Controls.Add(new Label { Text = "رمز عبور:", AutoSize = true });
            tbl.Controls.Add(txtPass);
            var btnOk = new Button { Text = "تایید" };
            var btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            btnOk.Click += (s, e) =>
            {
                // Only the user name is trimmed; the password is passed as typed, so leading or
                // trailing spaces count.
                if (UsersClass.CheckUserPass(txtUser.Text.Trim(), txtPass.Text, true))
                    DialogResult = DialogResult.OK;
                else
                    MyMessageBox.Show("نام کاربری یا رمز عبور اشتباه است", "خطا", MyMessageBoxIcon.Error);
            };
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            pnl.Controls.AddRange(new Control[] { btnOk, btnCancel });
            // Enter runs the same check as the OK button, and Escape closes with Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(300, 110);
            // The Fill table is added before the Bottom button row so the buttons are docked first
            // and stay visible.
            Controls.Add(tbl);
            Controls.Add(pnl);
        }
    }
}
