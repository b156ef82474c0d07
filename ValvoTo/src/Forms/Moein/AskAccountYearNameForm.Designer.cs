namespace ValvoTo.Forms.Moein
{
    partial class AskAccountYearNameForm
    {
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.nudYear = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName, txtName
            // 
            this.lblName.Location = new System.Drawing.Point(200, 15);
            this.lblName.Size = new System.Drawing.Size(90, 20);
            this.lblName.Text = "نام سال مالی:";
            this.txtName.Location = new System.Drawing.Point(15, 12);
            this.txtName.Size = new System.Drawing.Size(180, 21);
            // 
            // lblYear, nudYear
            // 
            this.lblYear.Location = new System.Drawing.Point(200, 45);
            this.lblYear.Size = new System.Drawing.Size(90, 20);
            this.lblYear.Text = "سال:";
            this.nudYear.Location = new System.Drawing.Point(95, 42);
            this.nudYear.Maximum = new decimal(new int[] { 1500, 0, 0, 0 });
            this.nudYear.Minimum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.nudYear.Size = new System.Drawing.Size(100, 21);
            this.nudYear.Value = new decimal(new int[] { 1300, 0, 0, 0 });
            // 
            // btnOk, btnCancel
            // 
            this.btnOk.Location = new System.Drawing.Point(195, 80);
            this.btnOk.Size = new System.Drawing.Size(90, 26);
            this.btnOk.Text = "تایید";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(95, 80);
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Text = "انصراف";
            // 
            // AskAccountYearNameForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(305, 120);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblName, this.txtName, this.lblYear, this.nudYear, this.btnOk, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskAccountYearNameForm";
            this.Text = "سال مالی جدید";
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.NumericUpDown nudYear;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
