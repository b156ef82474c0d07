using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Sale
{
    partial class ShowEditedSaleForm
    {
        private FlowLayoutPanel pnlTop;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private Button btnShow;
        private Label lblNotPermissionForUsers;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;

        private void InitializeComponent()
        {
            pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo { Size = new Size(110, 21) };
            pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo { Size = new Size(110, 21) };
            btnShow = new Button { Text = "نمایش", Name = "btnShow" };
            lblNotPermissionForUsers = new Label { Dock = DockStyle.Fill, Text = "شما مجوز مشاهده فاکتورها را ندارید", TextAlign = ContentAlignment.MiddleCenter, Visible = false };
            extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView { Dock = DockStyle.Fill, ConvertDateTimeInShow = true, Name = "extendedGridEXView1",
                AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False, AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False };
            pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            SuspendLayout();
            pnlTop.Controls.AddRange(new Control[] {
                new Label { Text = "از تاریخ:", AutoSize = true, Margin = new Padding(3, 8, 3, 0) }, pccFrom,
                new Label { Text = "تا تاریخ:", AutoSize = true, Margin = new Padding(3, 8, 3, 0) }, pccTo, btnShow });
            btnShow.Click += btnShow_Click;
            ClientSize = new Size(800, 450);
            Controls.Add(extendedGridEXView1);
            Controls.Add(lblNotPermissionForUsers);
            Controls.Add(pnlTop);
            Name = "ShowEditedSaleForm";
            Text = "فاکتورهای ویرایش شده";
            Load += ShowEditedSaleForm_Load;
            ResumeLayout(false);
        }
    }
}
