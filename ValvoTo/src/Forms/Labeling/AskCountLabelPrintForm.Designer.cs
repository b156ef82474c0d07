using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Labeling
{
    partial class AskCountLabelPrintForm
    {
        private Label lblCount;
        private NumericUpDown nudCount;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            lblCount = new Label { AutoSize = true, Location = new Point(160, 17), Text = "تعداد چاپ:" };
            nudCount = new NumericUpDown { Location = new Point(20, 14), Size = new Size(130, 21), Minimum = 1, Maximum = 10000, Value = 1, Name = "nudCount" };
            btnOK = new Button { Location = new Point(120, 50), Size = new Size(80, 28), Text = "تایید", DialogResult = DialogResult.OK };
            btnCancel = new Button { Location = new Point(30, 50), Size = new Size(80, 28), Text = "انصراف", DialogResult = DialogResult.Cancel };
            SuspendLayout();
            ClientSize = new Size(240, 92);
            Controls.AddRange(new Control[] { lblCount, nudCount, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "AskCountLabelPrintForm";
            Text = "تعداد لیبل";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
