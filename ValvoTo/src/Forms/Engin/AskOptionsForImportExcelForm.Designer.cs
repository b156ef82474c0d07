using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Engin
{
    partial class AskOptionsForImportExcelForm
    {
        private CheckBox chkUpdateProp;
        private CheckBox chkImportCount;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            chkUpdateProp = new CheckBox { AutoSize = true, Location = new Point(12, 14), Name = "chkUpdateProp", Text = "ویژگی های کالاهایی که کد آنها موجود است به روز شود" };
            chkImportCount = new CheckBox { AutoSize = true, Location = new Point(12, 42), Name = "chkImportCount", Text = "موجودی کالاهایی که کد آنها موجود است نیز وارد شود" };
            btnOK = new Button { Location = new Point(200, 76), Size = new Size(80, 28), Text = "تایید", DialogResult = DialogResult.OK };
            btnCancel = new Button { Location = new Point(110, 76), Size = new Size(80, 28), Text = "انصراف", DialogResult = DialogResult.Cancel };
            SuspendLayout();
            ClientSize = new Size(380, 116);
            Controls.AddRange(new Control[] { chkUpdateProp, chkImportCount, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "AskOptionsForImportExcelForm";
            Text = "ورود کالا از اکسل";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
