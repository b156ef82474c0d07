using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Labeling
{
    partial class AskSupplierNameForm
    {
        private Label lblSupplier;
        private ComboBox cmbSupplier;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            lblSupplier = new Label { AutoSize = true, Location = new Point(250, 17), Text = "تامین کننده:" };
            cmbSupplier = new ComboBox { Location = new Point(20, 14), Size = new Size(220, 21), Name = "cmbSupplier" };
            btnOK = new Button { Location = new Point(170, 50), Size = new Size(80, 28), Text = "تایید", DialogResult = DialogResult.OK };
            btnCancel = new Button { Location = new Point(80, 50), Size = new Size(80, 28), Text = "انصراف", DialogResult = DialogResult.Cancel };
            SuspendLayout();
            btnOK.Click += btnOK_Click;
            ClientSize = new Size(330, 92);
            Controls.AddRange(new Control[] { lblSupplier, cmbSupplier, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "AskSupplierNameForm";
            Text = "نام تامین کننده";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
