namespace ValvoTo.Forms.Global
{
    partial class ExportJsonForm
    {
        private void InitializeComponent()
        {
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFile, txtFile, btnBrowse
            // 
            this.lblFile.Location = new System.Drawing.Point(330, 15);
            this.lblFile.Size = new System.Drawing.Size(60, 20);
            this.lblFile.Text = "فایل:";
            this.txtFile.Location = new System.Drawing.Point(50, 12);
            this.txtFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFile.Size = new System.Drawing.Size(275, 21);
            this.btnBrowse.Location = new System.Drawing.Point(12, 11);
            this.btnBrowse.Size = new System.Drawing.Size(32, 23);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnExport, btnCancel
            // 
            this.btnExport.Location = new System.Drawing.Point(205, 50);
            this.btnExport.Size = new System.Drawing.Size(90, 26);
            this.btnExport.Text = "خروجی";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(105, 50);
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Text = "انصراف";
            // 
            // ExportJsonForm
            // 
            this.AcceptButton = this.btnExport;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 90);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFile, this.txtFile, this.btnBrowse, this.btnExport, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportJsonForm";
            this.Text = "خروجی جیسون برای ورود به نومیک";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnCancel;
    }
}
