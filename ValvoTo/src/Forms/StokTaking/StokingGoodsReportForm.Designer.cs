namespace ValvoTo.Forms.StokTaking
{
    partial class StokingGoodsReportForm
    {
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grxDocs = new ExtendedGridEX.ExtendedGridEXView();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.btnShow = new Janus.Windows.EditControls.UIButton();
            this.grxReport = new ExtendedGridEX.ExtendedGridEXView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.grxDocs);
            this.splitContainer1.Panel1.Controls.Add(this.lblNotPermissionForUsers);
            this.splitContainer1.Panel1.Controls.Add(this.btnShow);
            this.splitContainer1.Panel2.Controls.Add(this.grxReport);
            this.splitContainer1.Size = new System.Drawing.Size(880, 560);
            this.splitContainer1.SplitterDistance = 220;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // grxDocs
            // 
            this.grxDocs.ConvertDateTimeInShow = true;
            this.grxDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxDocs.Name = "grxDocs";
            this.grxDocs.ShowCommandBar = false;
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Text = "شما مجوز مشاهده انبار گردانی ها را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // btnShow
            // 
            this.btnShow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(880, 28);
            this.btnShow.Text = "نمایش کالاهای انبار گردانی انتخاب شده";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // grxReport
            // 
            this.grxReport.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxReport.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxReport.ConvertDateTimeInShow = true;
            this.grxReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxReport.Name = "grxReport";
            this.grxReport.ShowCommandBar = true;
            // 
            // StokingGoodsReportForm
            // 
            this.ClientSize = new System.Drawing.Size(880, 560);
            this.Controls.Add(this.splitContainer1);
            this.Name = "StokingGoodsReportForm";
            this.Text = "گزارش انبار گردانی";
            this.Load += new System.EventHandler(this.StokingGoodsReportForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private ExtendedGridEX.ExtendedGridEXView grxDocs;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private Janus.Windows.EditControls.UIButton btnShow;
        private ExtendedGridEX.ExtendedGridEXView grxReport;
    }
}
