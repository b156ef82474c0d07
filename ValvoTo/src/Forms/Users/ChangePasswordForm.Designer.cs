namespace ValvoTo.Forms.Users
{
    partial class ChangePasswordForm
    {
        private void InitializeComponent()
        {
            this.lblOldPass = new System.Windows.Forms.Label();
            this.lblNewPass = new System.Windows.Forms.Label();
            this.lblRepeatPass = new System.Windows.Forms.Label();
            this.txtOldPass = new System.Windows.Forms.TextBox();
            this.txtNewPass = new System.Windows.Forms.TextBox();
            this.txtRepeatPass = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels and boxes
            // 
            this.lblOldPass.Location = new System.Drawing.Point(190, 15);
            this.lblOldPass.Size = new System.Drawing.Size(110, 20);
            this.lblOldPass.Text = "کلمه عبور فعلی:";
            this.lblNewPass.Location = new System.Drawing.Point(190, 45);
            this.lblNewPass.Size = new System.Drawing.Size(110, 20);
            this.lblNewPass.Text = "کلمه عبور جدید:";
            this.lblRepeatPass.Location = new System.Drawing.Point(190, 75);
            this.lblRepeatPass.Size = new System.Drawing.Size(110, 20);
            this.lblRepeatPass.Text = "تکرار کلمه عبور:";
            this.txtOldPass.Location = new System.Drawing.Point(15, 12);
            this.txtOldPass.Size = new System.Drawing.Size(170, 21);
            this.txtOldPass.UseSystemPasswordChar = true;
            this.txtNewPass.Location = new System.Drawing.Point(15, 42);
            this.txtNewPass.Size = new System.Drawing.Size(170, 21);
            this.txtNewPass.UseSystemPasswordChar = true;
            this.txtRepeatPass.Location = new System.Drawing.Point(15, 72);
            this.txtRepeatPass.Size = new System.Drawing.Size(170, 21);
            this.txtRepeatPass.UseSystemPasswordChar = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(200, 110);
            this.btnOk.Size = new System.Drawing.Size(90, 26);
            this.btnOk.Text = "تایید";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(100, 110);
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Text = "انصراف";
            // 
            // ChangePasswordForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(315, 150);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblOldPass, this.lblNewPass, this.lblRepeatPass, this.txtOldPass, this.txtNewPass, this.txtRepeatPass, this.btnOk, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.Text = "تغییر کلمه عبور";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblOldPass;
        private System.Windows.Forms.Label lblNewPass;
        private System.Windows.Forms.Label lblRepeatPass;
        private System.Windows.Forms.TextBox txtOldPass;
        private System.Windows.Forms.TextBox txtNewPass;
        private System.Windows.Forms.TextBox txtRepeatPass;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
