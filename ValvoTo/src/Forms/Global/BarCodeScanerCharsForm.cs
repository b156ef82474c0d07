/*
 * Loads the stored scanner characters into one text box and saves them back through
 * BarcodeScanerCharsClass.Save. The dialog returns OK only when that save reports success; cancel
 * closes it without writing anything.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Edits the characters that the wireless barcode scanner sends around a code, stored by
    /// BarcodeScanerCharsClass; the characters are typed together in one box.
    /// </summary>
    public class BarCodeScanerCharsForm : Form
    {
        private readonly TextBox txtChars = new TextBox { Dock = DockStyle.Top };

        public BarCodeScanerCharsForm()
        {
            Text = "کاراکتر های بارکد خوان";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            Font = new Font("Tahoma", 8.25F);
            ClientSize = new Size(320, 90);
            // GetAll may return null, and then the box starts empty. Otherwise each row's Char
            // column is joined with no separator, so rows 'a' and 'b' show as "ab".
            DataTable dt = BarcodeScanerCharsClass.GetAll();
            if (dt != null)
                txtChars.Text = string.Concat(dt.Rows.Cast<DataRow>().Select(r => r[BarcodeScanerCharsClass.Fields.Char.ToString()].ToString()));
            var btnSave = new Button { Text = "ذخیره" };
            var btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            btnSave.Click += (s, e) =>
            {
                // Distinct drops repeated characters and keeps the first of each in typed order,
                // so "abca" is saved as 'a', 'b', 'c'.
                var result = BarcodeScanerCharsClass.Save(txtChars.Text.Distinct().ToArray());
                // On failure the dialog stays open with the message, so the user can edit and try
                // again.
                if (result.WorkProperly)
                    DialogResult = DialogResult.OK;
                else
                    MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
            };
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            pnl.Controls.AddRange(new Control[] { btnSave, btnCancel });
            CancelButton = btnCancel;
            // The text box is added before the label, so it docks below it: later-added top-docked
            // controls take the outer edge, and the button panel added last takes the bottom.
            Controls.Add(txtChars);
            Controls.Add(new Label { Dock = DockStyle.Top, Text = "کاراکترها:", Height = 24 });
            Controls.Add(pnl);
        }
    }
}
