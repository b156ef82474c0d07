namespace ValvoTo.Forms.Sale
{
    partial class SaleSMSTextForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblHelp = new System.Windows.Forms.Label();
            this.txtText = new ValvoTo.UserControls.Global.SMSTextBoxUserControl();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(12, 9);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(400, 60);
            this.lblHelp.Text = "(1) مبلغ قابل پرداخت  (2) مانده حساب  (3) نام فروشگاه  (4) تلفن  (5) تلفن دوم  (6) تلفن همراه  (7) وب سایت  (8) ایمیل  (9) آدرس  (10) نام مشتری  (11) حساب مشتری";
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(12, 72);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(400, 150);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(12, 230);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(100, 28);
            this.btnTest.Text = "نمونه پیام";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(206, 230);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.Text = "تایید";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(312, 230);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.Text = "انصراف";
            // 
            // SaleSMSTextForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 270);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaleSMSTextForm";
            this.RightToLeftLayout = true;
            this.Text = "متن پیام کوتاه بعد از ثبت فاکتور";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblHelp;
        private ValvoTo.UserControls.Global.SMSTextBoxUserControl txtText;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
