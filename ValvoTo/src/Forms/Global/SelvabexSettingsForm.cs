/*
 * Builds in code a fixed dialog with one check box, preset from
 * GlobalSettingsClass.UseDefaultGoods, and save and cancel buttons; the setting is written back
 * only on save.
 */
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Service settings that only the system's own admin user reaches from the main menu: whether the
    /// sale screen offers the default (supermarket) goods.
    /// </summary>
    public class SelvabexSettingsForm : Form
    {
        public SelvabexSettingsForm()
        {
            Text = "تنظیمات";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            Font = new Font("Tahoma", 8.25F);
            ClientSize = new Size(320, 80);
            var chkDefaultGoods = new CheckBox { Dock = DockStyle.Top, Text = "استفاده از کالاهای پیش فرض (سوپرمارکت)", Checked = GlobalSettingsClass.UseDefaultGoods };
            var btnSave = new Button { Text = "ذخیره" };
            var btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            // Setting DialogResult closes the modal dialog and hands OK to the ShowDialog caller,
            // after the value is already stored.
            btnSave.Click += (s, e) =>
            {
                GlobalSettingsClass.UseDefaultGoods = chkDefaultGoods.Checked;
                DialogResult = DialogResult.OK;
            };
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            pnl.Controls.AddRange(new Control[] { btnSave, btnCancel });
            // Cancel, by its button or by Esc, closes with DialogResult.Cancel and leaves the
            // setting as it was.
            CancelButton = btnCancel;
            Controls.Add(chkDefaultGoods);
            Controls.Add(pnl);
        }
    }
}
