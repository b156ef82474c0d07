namespace ValvoTo.Forms.Personnel
{
    partial class ShowPersonnelInfoForm
    {
        private void InitializeComponent()
        {
            this.tlpInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblPhones = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tlpInfo
            // 
            this.tlpInfo.ColumnCount = 2;
            this.tlpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInfo.Padding = new System.Windows.Forms.Padding(8);
            this.tlpInfo.Controls.Add(new System.Windows.Forms.Label { Text = "نام:", AutoSize = true }, 0, 0);
            this.tlpInfo.Controls.Add(this.lblName, 1, 0);
            this.tlpInfo.Controls.Add(new System.Windows.Forms.Label { Text = "کد پرسنلی:", AutoSize = true }, 0, 1);
            this.tlpInfo.Controls.Add(this.lblCode, 1, 1);
            this.tlpInfo.Controls.Add(new System.Windows.Forms.Label { Text = "تلفن:", AutoSize = true }, 0, 2);
            this.tlpInfo.Controls.Add(this.lblPhones, 1, 2);
            this.tlpInfo.Controls.Add(new System.Windows.Forms.Label { Text = "آدرس:", AutoSize = true }, 0, 3);
            this.tlpInfo.Controls.Add(this.lblAddress, 1, 3);
            this.lblName.AutoSize = this.lblCode.AutoSize = this.lblPhones.AutoSize = this.lblAddress.AutoSize = true;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Text = "انصراف";
            // 
            // ShowPersonnelInfoForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 170);
            this.Controls.Add(this.tlpInfo);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowPersonnelInfoForm";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpInfo;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblPhones;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
