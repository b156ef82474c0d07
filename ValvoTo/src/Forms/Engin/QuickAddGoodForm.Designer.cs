using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Engin
{
    partial class QuickAddGoodForm
    {
        private TextBox txtGoodName;
        private NumericUpDown nudPrice;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            txtGoodName = new TextBox { Location = new Point(12, 12), Size = new Size(240, 21), Name = "txtGoodName" };
            nudPrice = new NumericUpDown { Location = new Point(12, 42), Size = new Size(240, 21), Maximum = 100000000000m, ThousandsSeparator = true, Name = "nudPrice" };
            btnOK = new Button { Location = new Point(172, 76), Size = new Size(80, 28), Text = "تایید" };
            btnCancel = new Button { Location = new Point(82, 76), Size = new Size(80, 28), Text = "انصراف", DialogResult = DialogResult.Cancel };
            SuspendLayout();
            btnOK.Click += btnOK_Click;
            ClientSize = new Size(340, 116);
            Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(262, 15), Text = "نام کالا:" }, txtGoodName,
                new Label { AutoSize = true, Location = new Point(262, 45), Text = "قیمت فروش:" }, nudPrice, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "QuickAddGoodForm";
            Text = "کالای جدید";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
