namespace ValvoTo.Forms.StokTaking
{
    partial class ShowStockTakingInfoForm
    {
        private void InitializeComponent()
        {
            this.grxStockTaking = new ExtendedGridEX.ExtendedGridEXView();
            this.SuspendLayout();
            // 
            // grxStockTaking
            // 
            this.grxStockTaking.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxStockTaking.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxStockTaking.ConvertDateTimeInShow = true;
            this.grxStockTaking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxStockTaking.Name = "grxStockTaking";
            this.grxStockTaking.ShowCommandBar = false;
            // 
            // ShowStockTakingInfoForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.grxStockTaking);
            this.Name = "ShowStockTakingInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "اطلاعات انبار گردانی";
            this.ResumeLayout(false);
        }

        private ExtendedGridEX.ExtendedGridEXView grxStockTaking;
    }
}
