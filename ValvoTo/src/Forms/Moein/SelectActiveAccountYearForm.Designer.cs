namespace ValvoTo.Forms.Moein
{
    partial class SelectActiveAccountYearForm
    {
        private void InitializeComponent()
        {
            this.lblAccountYear = new System.Windows.Forms.Label();
            this.cmbAccountYears = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAccountYear, cmbAccountYears
            // 
            this.lblAccountYear.Location = new System.Drawing.Point(200, 15);
            this.lblAccountYear.Size = new System.Drawing.Size(90, 20);
            this.lblAccountYear.Text = "سال مالی فعال:";
            this.cmbAccountYears.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccountYears.Location = new System.Drawing.Point(15, 12);
            this.cmbAccountYears.Size = new System.Drawing.Size(180, 21);
            // 
            // btnOk, btnCancel
            // 
            this.btnOk.Location = new System.Drawing.Point(195, 50);
            this.btnOk.Size = new System.Drawing.Size(90, 26);
            this.btnOk.Text = "تایید";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(95, 50);
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Text = "انصراف";
            // 
            // SelectActiveAccountYearForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(305, 90);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblAccountYear, this.cmbAccountYears, this.btnOk, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectActiveAccountYearForm";
            this.Text = "انتخاب سال مالی فعال";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblAccountYear;
        private System.Windows.Forms.ComboBox cmbAccountYears;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
