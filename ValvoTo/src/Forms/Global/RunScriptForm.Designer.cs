namespace ValvoTo.Forms.Global
{
    partial class RunScriptForm
    {
        private void InitializeComponent()
        {
            this.txtScript = new System.Windows.Forms.TextBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtScript
            // 
            this.txtScript.AcceptsReturn = true;
            this.txtScript.AcceptsTab = true;
            this.txtScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtScript.Font = new System.Drawing.Font("Courier New", 10F);
            this.txtScript.Multiline = true;
            this.txtScript.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Controls.Add(this.btnRun);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.btnRun.Text = "اجرا";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            this.btnClose.Text = "بستن";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // RunScriptForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.txtScript);
            this.Controls.Add(this.pnlButtons);
            this.Name = "RunScriptForm";
            this.Text = "اجرای مستقیم کد در بانک";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtScript;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnClose;
    }
}
