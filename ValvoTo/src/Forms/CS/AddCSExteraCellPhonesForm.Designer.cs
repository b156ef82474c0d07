using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.CS
{
    partial class AddCSExteraCellPhonesForm
    {
        private TextBox txtCP1, txtCP2, txtCP3, txtCPLN1, txtCPLN2, txtCPLN3;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            SuspendLayout();
            TextBox[] boxes = new TextBox[6];
            for (int i = 0; i < 3; i++)
            {
                int y = 14 + i * 30;
                Controls.Add(new Label { AutoSize = true, Location = new Point(395, y + 3), Text = "همراه " + (i + 1) + ":" });
                Controls.Add(boxes[i] = new TextBox { Location = new Point(255, y), Size = new Size(130, 21), RightToLeft = RightToLeft.No, Name = "txtCP" + (i + 1), TabIndex = i * 2 });
                Controls.Add(new Label { AutoSize = true, Location = new Point(210, y + 3), Text = "نام:" });
                Controls.Add(boxes[i + 3] = new TextBox { Location = new Point(12, y), Size = new Size(190, 21), Name = "txtCPLN" + (i + 1), TabIndex = i * 2 + 1 });
            }
            txtCP1 = boxes[0]; txtCP2 = boxes[1]; txtCP3 = boxes[2];
            txtCPLN1 = boxes[3]; txtCPLN2 = boxes[4]; txtCPLN3 = boxes[5];
            btnOK = new Button { Location = new Point(230, 110), Size = new Size(80, 28), Text = "تایید", DialogResult = DialogResult.OK, TabIndex = 6 };
            btnCancel = new Button { Location = new Point(140, 110), Size = new Size(80, 28), Text = "انصراف", DialogResult = DialogResult.Cancel, TabIndex = 7 };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            ClientSize = new Size(460, 150);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "AddCSExteraCellPhonesForm";
            Text = "شماره های همراه دیگر";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
