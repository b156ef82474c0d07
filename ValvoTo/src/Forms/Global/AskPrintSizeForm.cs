using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Asks whether to print on A4 or on the 8 cm receipt printer; A4 holds the answer when the dialog returns OK.
    /// </summary>
    public class AskPrintSizeForm : Form
    {
        public bool A4 { get; private set; }

        /// <param name="a4Default">The A4 button is the default one (Enter) when true, else 8 cm.</param>
        public AskPrintSizeForm(bool a4Default)
        {
            Text = "اندازه چاپ";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            Font = new Font("Tahoma", 8.25F);
            ClientSize = new Size(260, 60);
            var btnA4 = new Button { Text = "A4", Size = new Size(75, 30) };
            var btn8 = new Button { Text = "8 سانتی", Size = new Size(75, 30) };
            var btnCancel = new Button { Text = "انصراف", Size = new Size(75, 30), DialogResult = DialogResult.Cancel };
            btnA4.Click += (s, e) => { A4 = true; DialogResult = DialogResult.OK; };
            btn8.Click += (s, e) => { A4 = false; DialogResult = DialogResult.OK; };
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(6) };
            pnl.Controls.AddRange(new Control[] { btnA4, btn8, btnCancel });
            Controls.Add(pnl);
            AcceptButton = a4Default ? btnA4 : btn8;
            CancelButton = btnCancel;
        }
    }
}
