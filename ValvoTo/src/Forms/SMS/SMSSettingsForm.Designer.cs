namespace ValvoTo.Forms.SMS
{
    partial class SMSSettingsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtSenderNumber;
        private System.Windows.Forms.CheckBox chkDontSend;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtSenderNumber = new System.Windows.Forms.TextBox();
            this.chkDontSend = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(230, 15);
            this.label1.Text = "نام کاربری:";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(230, 42);
            this.label2.Text = "کلمه عبور:";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 69);
            this.label3.Text = "شماره فرستنده:";
            this.txtUserName.Location = new System.Drawing.Point(20, 12);
            this.txtUserName.Size = new System.Drawing.Size(200, 21);
            this.txtUserName.TabIndex = 0;
            this.txtPassword.Location = new System.Drawing.Point(20, 39);
            this.txtPassword.Size = new System.Drawing.Size(200, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtSenderNumber.Location = new System.Drawing.Point(20, 66);
            this.txtSenderNumber.Size = new System.Drawing.Size(200, 21);
            this.txtSenderNumber.TabIndex = 2;
            this.chkDontSend.AutoSize = true;
            this.chkDontSend.Location = new System.Drawing.Point(20, 96);
            this.chkDontSend.TabIndex = 3;
            this.chkDontSend.Text = "پیامک ارسال نشود";
            this.btnSave.Location = new System.Drawing.Point(20, 128);
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(125, 128);
            this.btnCancel.Size = new System.Drawing.Size(95, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(330, 170);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.label2, this.label3, this.txtUserName, this.txtPassword, this.txtSenderNumber, this.chkDontSend, this.btnSave, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SMSSettingsForm";
            this.Text = "تنظیمات پیام کوتاه";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
