namespace ValvoTo.Forms.Registration
{
    partial class frmRegistration
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblPCCode;
        private System.Windows.Forms.TextBox txtPCCode;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label lblFirstDate;
        private System.Windows.Forms.TextBox txtFirstDate;
        private System.Windows.Forms.Label lblAccessCode;
        private System.Windows.Forms.TextBox txtAccessCode;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnClose;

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
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblPCCode = new System.Windows.Forms.Label();
            this.txtPCCode = new System.Windows.Forms.TextBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.lblFirstDate = new System.Windows.Forms.Label();
            this.txtFirstDate = new System.Windows.Forms.TextBox();
            this.lblAccessCode = new System.Windows.Forms.Label();
            this.txtAccessCode = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(370, 36);
            this.lblInfo.Text = "این نسخه از برنامه ثبت نشده است. جهت دریافت کد دستیابی، کد رایانه زیر را به پشتیبانی اعلام نمایید.";
            // 
            // lblPCCode
            // 
            this.lblPCCode.AutoSize = true;
            this.lblPCCode.Location = new System.Drawing.Point(12, 55);
            this.lblPCCode.Name = "lblPCCode";
            this.lblPCCode.Text = "کد رایانه:";
            // 
            // txtPCCode
            // 
            this.txtPCCode.Location = new System.Drawing.Point(100, 52);
            this.txtPCCode.Name = "txtPCCode";
            this.txtPCCode.ReadOnly = true;
            this.txtPCCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPCCode.Size = new System.Drawing.Size(201, 21);
            this.txtPCCode.TabIndex = 0;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(307, 50);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 25);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.Text = "کپی";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // lblFirstDate
            // 
            this.lblFirstDate.AutoSize = true;
            this.lblFirstDate.Location = new System.Drawing.Point(12, 85);
            this.lblFirstDate.Name = "lblFirstDate";
            this.lblFirstDate.Text = "تاریخ شروع:";
            // 
            // txtFirstDate
            // 
            this.txtFirstDate.Location = new System.Drawing.Point(100, 82);
            this.txtFirstDate.Name = "txtFirstDate";
            this.txtFirstDate.ReadOnly = true;
            this.txtFirstDate.Size = new System.Drawing.Size(201, 21);
            this.txtFirstDate.TabIndex = 2;
            // 
            // lblAccessCode
            // 
            this.lblAccessCode.AutoSize = true;
            this.lblAccessCode.Location = new System.Drawing.Point(12, 115);
            this.lblAccessCode.Name = "lblAccessCode";
            this.lblAccessCode.Text = "کد دستیابی:";
            // 
            // txtAccessCode
            // 
            this.txtAccessCode.Location = new System.Drawing.Point(100, 112);
            this.txtAccessCode.Name = "txtAccessCode";
            this.txtAccessCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAccessCode.Size = new System.Drawing.Size(201, 21);
            this.txtAccessCode.TabIndex = 3;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(226, 148);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 25);
            this.btnRegister.TabIndex = 4;
            this.btnRegister.Text = "ثبت";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(307, 148);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "بستن";
            // 
            // frmRegistration
            // 
            this.AcceptButton = this.btnRegister;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(394, 185);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblPCCode);
            this.Controls.Add(this.txtPCCode);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.lblFirstDate);
            this.Controls.Add(this.txtFirstDate);
            this.Controls.Add(this.lblAccessCode);
            this.Controls.Add(this.txtAccessCode);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegistration";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ثبت برنامه";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
