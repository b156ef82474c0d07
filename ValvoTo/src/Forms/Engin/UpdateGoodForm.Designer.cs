using System.Drawing;
using System.Windows.Forms;
using ValvoTo.UserControls.Engin;

namespace ValvoTo.Forms.Engin
{
    partial class UpdateGoodForm
    {
        private Panel pnlTop;
        private Label lblGroupName;
        private TextBox txtGoodName;
        private PropertyViewControlUserControl pvc;
        private Panel pnlButtons;
        private Button btnSave;
        private Button btnCancel;

        private void InitializeComponent()
        {
            pnlTop = new Panel { Dock = DockStyle.Top, Height = 62 };
            lblGroupName = new Label { AutoSize = true, Location = new Point(520, 10), Text = "---", Name = "lblGroupName", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            txtGoodName = new TextBox { Location = new Point(200, 34), Size = new Size(400, 21), Name = "txtGoodName", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            pvc = new PropertyViewControlUserControl { Dock = DockStyle.Fill, Name = "pvc" };
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            btnSave = new Button { Location = new Point(345, 8), Size = new Size(90, 28), Text = "ذخیره", Anchor = AnchorStyles.Bottom };
            btnCancel = new Button { Location = new Point(245, 8), Size = new Size(90, 28), Text = "انصراف", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom };
            SuspendLayout();
            pnlTop.Controls.Add(new Label { AutoSize = true, Location = new Point(610, 10), Text = "گروه:", Anchor = AnchorStyles.Top | AnchorStyles.Right });
            pnlTop.Controls.Add(new Label { AutoSize = true, Location = new Point(610, 37), Text = "نام کالا:", Anchor = AnchorStyles.Top | AnchorStyles.Right });
            pnlTop.Controls.AddRange(new Control[] { lblGroupName, txtGoodName });
            btnSave.Click += btnSave_Click;
            pnlButtons.Controls.AddRange(new Control[] { btnSave, btnCancel });
            ClientSize = new Size(680, 500);
            Controls.Add(pvc);
            Controls.Add(pnlButtons);
            Controls.Add(pnlTop);
            CancelButton = btnCancel;
            Name = "UpdateGoodForm";
            Text = "ویرایش کالا";
            ResumeLayout(false);
        }
    }
}
