namespace ValvoTo.Forms.Global
{
    partial class EShopCenterServerSettingsForm
    {
        private void InitializeComponent()
        {
            this.tlpSettings = new System.Windows.Forms.TableLayoutPanel();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.txtStoreName = new System.Windows.Forms.TextBox();
            this.txtStoreAddress = new System.Windows.Forms.TextBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tlpSettings
            // 
            this.tlpSettings.ColumnCount = 2;
            this.tlpSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSettings.Padding = new System.Windows.Forms.Padding(8);
            this.tlpSettings.Controls.Add(new System.Windows.Forms.Label { Text = "آدرس سرور:", AutoSize = true }, 0, 0);
            this.tlpSettings.Controls.Add(this.txtAddress, 1, 0);
            this.tlpSettings.Controls.Add(new System.Windows.Forms.Label { Text = "کلمه عبور:", AutoSize = true }, 0, 1);
            this.tlpSettings.Controls.Add(this.txtPass, 1, 1);
            this.tlpSettings.Controls.Add(new System.Windows.Forms.Label { Text = "نام فروشگاه:", AutoSize = true }, 0, 2);
            this.tlpSettings.Controls.Add(this.txtStoreName, 1, 2);
            this.tlpSettings.Controls.Add(new System.Windows.Forms.Label { Text = "آدرس فروشگاه:", AutoSize = true }, 0, 3);
            this.tlpSettings.Controls.Add(this.txtStoreAddress, 1, 3);
            this.txtAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddress.Width = this.txtPass.Width = this.txtStoreName.Width = this.txtStoreAddress.Width = 220;
            this.txtPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPass.UseSystemPasswordChar = true;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Text = "انصراف";
            // 
            // EShopCenterServerSettingsForm
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 170);
            this.Controls.Add(this.tlpSettings);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EShopCenterServerSettingsForm";
            this.Text = "تنظیمات سرور مرکزی کاتالوگ";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpSettings;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.TextBox txtStoreName;
        private System.Windows.Forms.TextBox txtStoreAddress;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
