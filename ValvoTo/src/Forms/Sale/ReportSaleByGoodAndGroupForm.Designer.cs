namespace ValvoTo.Forms.Sale
{
    partial class ReportSaleByGoodAndGroupForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.lblTo = new System.Windows.Forms.Label();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.goodTextBox = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.btnSelectGroup = new System.Windows.Forms.Button();
            this.lblGroups = new System.Windows.Forms.Label();
            this.btnShow = new System.Windows.Forms.Button();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.chkDate, this.pccFrom, this.lblTo, this.pccTo, this.goodTextBox, this.btnSelectGroup, this.lblGroups, this.btnShow });
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 110);
            // 
            // chkDate
            // 
            this.chkDate.Checked = true;
            this.chkDate.Location = new System.Drawing.Point(12, 12);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(70, 21);
            this.chkDate.Text = "از تاریخ";
            // 
            // pccFrom
            // 
            this.pccFrom.Location = new System.Drawing.Point(88, 12);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Size = new System.Drawing.Size(150, 20);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(244, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(50, 21);
            this.lblTo.Text = "تا تاریخ";
            // 
            // pccTo
            // 
            this.pccTo.Location = new System.Drawing.Point(300, 12);
            this.pccTo.Name = "pccTo";
            this.pccTo.Size = new System.Drawing.Size(150, 20);
            // 
            // goodTextBox
            // 
            this.goodTextBox.Location = new System.Drawing.Point(470, 6);
            this.goodTextBox.Name = "goodTextBox";
            this.goodTextBox.Size = new System.Drawing.Size(406, 62);
            // 
            // btnSelectGroup
            // 
            this.btnSelectGroup.Location = new System.Drawing.Point(12, 44);
            this.btnSelectGroup.Name = "btnSelectGroup";
            this.btnSelectGroup.Size = new System.Drawing.Size(100, 28);
            this.btnSelectGroup.Text = "انتخاب گروه";
            this.btnSelectGroup.Click += new System.EventHandler(this.btnSelectGroup_Click);
            // 
            // lblGroups
            // 
            this.lblGroups.AutoEllipsis = true;
            this.lblGroups.Location = new System.Drawing.Point(118, 48);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Size = new System.Drawing.Size(332, 21);
            this.lblGroups.Text = "همه گروه ها";
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(12, 76);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(100, 28);
            this.btnShow.Text = "نمایش";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            // 
            // ReportSaleByGoodAndGroupForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.pnlTop);
            this.Name = "ReportSaleByGoodAndGroupForm";
            this.Text = "گزارش فروش گروه/کالا";
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.CheckBox chkDate;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private System.Windows.Forms.Label lblTo;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBox;
        private System.Windows.Forms.Button btnSelectGroup;
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.Button btnShow;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
    }
}
