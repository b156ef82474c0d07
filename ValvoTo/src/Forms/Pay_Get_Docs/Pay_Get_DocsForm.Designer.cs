namespace ValvoTo.Forms.Pay_Get_Docs
{
    partial class Pay_Get_DocsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private ExtendedGridEX.ExtendedGridEXView grdGetMoney;
        private ExtendedGridEX.ExtendedGridEXView grdPayMoney;
        private System.Windows.Forms.Label lblNoGetPermission;
        private System.Windows.Forms.Label lblNoPayPermission;
        private System.Windows.Forms.Button btnRefresh;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl { Dock = System.Windows.Forms.DockStyle.Fill, RightToLeftLayout = true };
            this.grdGetMoney = new ExtendedGridEX.ExtendedGridEXView { Dock = System.Windows.Forms.DockStyle.Fill, ConvertDateTimeInShow = true, AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False };
            this.grdPayMoney = new ExtendedGridEX.ExtendedGridEXView { Dock = System.Windows.Forms.DockStyle.Fill, ConvertDateTimeInShow = true, AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False };
            this.lblNoGetPermission = new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Top, Text = "شما اجازه مشاهده دریافت ها را ندارید", Visible = false };
            this.lblNoPayPermission = new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Top, Text = "شما اجازه مشاهده پرداخت ها را ندارید", Visible = false };
            this.btnRefresh = new System.Windows.Forms.Button { Dock = System.Windows.Forms.DockStyle.Top, Text = "به روز رسانی" };
            var tabGet = new System.Windows.Forms.TabPage("دریافت ها");
            var tabPay = new System.Windows.Forms.TabPage("پرداخت ها");
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            tabGet.Controls.Add(this.grdGetMoney);
            tabGet.Controls.Add(this.lblNoGetPermission);
            tabPay.Controls.Add(this.grdPayMoney);
            tabPay.Controls.Add(this.lblNoPayPermission);
            this.tabControl1.TabPages.AddRange(new System.Windows.Forms.TabPage[] { tabGet, tabPay });
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnRefresh);
            this.Name = "Pay_Get_DocsForm";
            this.Text = "دریافت و پرداخت";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
