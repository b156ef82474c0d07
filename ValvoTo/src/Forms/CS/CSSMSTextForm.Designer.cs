using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.CS
{
    partial class CSSMSTextForm
    {
        private Label lblText;
        private Label lblHelp;
        private TextBox txtText;
        private CheckBox chkUseEmptyCodes;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            lblText = new Label { AutoSize = true, Location = new Point(300, 12), Text = "متن پیام خوش آمد گویی به مشتری جدید:" };
            txtText = new TextBox { Location = new Point(12, 32), Size = new Size(496, 90), Multiline = true, ScrollBars = ScrollBars.Vertical, Name = "txtText" };
            lblHelp = new Label { Location = new Point(12, 126), Size = new Size(496, 30), Text = "(1) نام فروشگاه   (2) تلفن 1   (3) تلفن 2   (4) نام مشتری   (5) کد مشتری" };
            chkUseEmptyCodes = new CheckBox { AutoSize = true, Location = new Point(300, 160), Text = "استفاده از اولین کد خالی برای مشتری جدید", Name = "chkUseEmptyCodes" };
            btnOK = new Button { Location = new Point(270, 192), Size = new Size(80, 28), Text = "ذخیره", DialogResult = DialogResult.OK };
            btnCancel = new Button { Location = new Point(180, 192), Size = new Size(80, 28), Text = "انصراف", DialogResult = DialogResult.Cancel };
            SuspendLayout();
            btnOK.Click += btnOK_Click;
            ClientSize = new Size(520, 232);
            Controls.AddRange(new Control[] { lblText, txtText, lblHelp, chkUseEmptyCodes, btnOK, btnCancel });
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "CSSMSTextForm";
            Text = "تنظیمات مشتریان";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
