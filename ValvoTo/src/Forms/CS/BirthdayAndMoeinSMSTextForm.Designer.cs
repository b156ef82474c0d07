using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.CS
{
    partial class BirthdayAndMoeinSMSTextForm
    {
        private TextBox txtText;
        private Label lblHelp;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            txtText = new TextBox { Location = new Point(12, 12), Size = new Size(456, 100), Multiline = true, ScrollBars = ScrollBars.Vertical, Name = "txtText" };
            lblHelp = new Label { Location = new Point(12, 118), Size = new Size(456, 20), Name = "lblHelp" };
            btnOK = new Button { Location = new Point(300, 144), Size = new Size(80, 28), Text = "ارسال" };
            btnCancel = new Button { Location = new Point(210, 144), Size = new Size(80, 28), Text = "انصراف", DialogResult = DialogResult.Cancel };
            SuspendLayout();
            btnOK.Click += btnOK_Click;
            ClientSize = new Size(480, 184);
            Controls.AddRange(new Control[] { txtText, lblHelp, btnOK, btnCancel });
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "BirthdayAndMoeinSMSTextForm";
            Text = "متن پیام";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
