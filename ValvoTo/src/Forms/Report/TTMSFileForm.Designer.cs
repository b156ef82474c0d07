using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Report
{
    partial class TTMSFileForm
    {
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private Button btnCreate;

        private void InitializeComponent()
        {
            pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo { Location = new Point(150, 12), Size = new Size(110, 21) };
            pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo { Location = new Point(150, 42), Size = new Size(110, 21) };
            btnCreate = new Button { Location = new Point(150, 76), Size = new Size(110, 28), Text = "ساخت فایل", Name = "btnCreate" };
            SuspendLayout();
            btnCreate.Click += btnCreate_Click;
            ClientSize = new Size(360, 116);
            Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(270, 15), Text = "از تاریخ:" }, pccFrom,
                new Label { AutoSize = true, Location = new Point(270, 45), Text = "تا تاریخ:" }, pccTo, btnCreate });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "TTMSFileForm";
            Text = "ساخت فایل TTMS";
            Load += TTMSFileForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
