/*
 * Reads the center-server flag, address and password from GlobalSettingsClass into the controls.
 * It lets the user test the typed address and password through
 * DataBaseClass.CheckConnectionToCenterServer. On save it writes the values back and closes. The
 * address is trimmed and the password is kept exactly as typed, in both the test and the save.
 * Nothing reaches GlobalSettingsClass unless save completes, so closing the form in any other way
 * leaves the stored settings as they were.
 */
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Settings of the link to the center server: on or off, its address and password, with a test of
    /// the connection before saving.
    /// </summary>
    public class CenterServerSettingsForm : ForInheritForm
    {
        private readonly CheckBox chkConnect = new CheckBox { Text = "اتصال به سرور مرکزی", AutoSize = true };
        private readonly TextBox txtAddress = new TextBox { Width = 200, RightToLeft = RightToLeft.No };
        private readonly TextBox txtPass = new TextBox { Width = 200, UseSystemPasswordChar = true, RightToLeft = RightToLeft.No };

        public CenterServerSettingsForm()
        {
            Text = "تنظیمات سرور مرکزی";
            ClientSize = new Size(360, 150);
            chkConnect.Checked = GlobalSettingsClass.IsConnectToCenterServer;
            txtAddress.Text = GlobalSettingsClass.CenterServerAddress;
            txtPass.Text = GlobalSettingsClass.CenterServerPass;
            // With two columns, the check box spans the first row. The cells then fill row by row,
            // so each label lands in column 0 and its text box in column 1.
            var tbl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tbl.Controls.Add(chkConnect);
            tbl.SetColumnSpan(chkConnect, 2);
            tbl.Controls.Add(new Label { Text = "آدرس سرور:", AutoSize = true });
            tbl.Controls.Add(txtAddress);
            tbl.Controls.Add(new Label { Text = "کلمه عبور:", AutoSize = true });
            tbl.Controls.Add(txtPass);
            var btnTest = new Button { Text = "تست اتصال", AutoSize = true };
            var btnSave = new Button { Text = "ذخیره" };
            var btnClose = new Button { Text = "بستن" };
            // The return value is not used here. The button only runs the check with the same
            // values that save would store.
            btnTest.Click += (s, e) => DataBaseClass.CheckConnectionToCenterServer(txtAddress.Text.Trim(), txtPass.Text, true);
            btnSave.Click += (s, e) =>
            {
                // A link that is switched on must answer before it is saved.
                if (chkConnect.Checked && !DataBaseClass.CheckConnectionToCenterServer(txtAddress.Text.Trim(), txtPass.Text, true))
                    return;
                // An unchecked box skips the test, so the link can be switched off even when the
                // server does not answer. The address and password are written before the on/off
                // flag.
                GlobalSettingsClass.CenterServerAddress = txtAddress.Text.Trim();
                GlobalSettingsClass.CenterServerPass = txtPass.Text;
                GlobalSettingsClass.IsConnectToCenterServer = chkConnect.Checked;
                Close();
            };
            btnClose.Click += (s, e) => Close();
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            pnl.Controls.AddRange(new Control[] { btnTest, btnSave, btnClose });
            Controls.Add(tbl);
            Controls.Add(pnl);
        }
    }
}
