using System.Drawing;
using System.Windows.Forms;
using ValvoTo.UserControls.Engin;

namespace ValvoTo.Forms.Engin
{
    partial class PropDefaultValuesForm
    {
        private PropertyViewControlUserControl pvc;
        private Panel pnlButtons;
        private Button btnSave;
        private Button btnCancel;

        private void InitializeComponent()
        {
            pvc = new PropertyViewControlUserControl { Dock = DockStyle.Fill, Name = "pvc" };
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            btnSave = new Button { Location = new Point(330, 8), Size = new Size(90, 28), Text = "ذخیره", Anchor = AnchorStyles.Bottom };
            btnCancel = new Button { Location = new Point(230, 8), Size = new Size(90, 28), Text = "انصراف", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom };
            SuspendLayout();
            btnSave.Click += btnSave_Click;
            pnlButtons.Controls.AddRange(new Control[] { btnSave, btnCancel });
            ClientSize = new Size(650, 450);
            Controls.Add(pvc);
            Controls.Add(pnlButtons);
            CancelButton = btnCancel;
            Name = "PropDefaultValuesForm";
            Text = "مقادیر پیش فرض ویژگی های کالا";
            ResumeLayout(false);
        }
    }
}
