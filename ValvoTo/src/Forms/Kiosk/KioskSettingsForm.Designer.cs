namespace ValvoTo.Forms.Kiosk
{
    partial class KioskSettingsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnSave;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel { Dock = System.Windows.Forms.DockStyle.Fill, ColumnCount = 2, Padding = new System.Windows.Forms.Padding(8) };
            this.txtIP = new System.Windows.Forms.TextBox { Width = 160, RightToLeft = System.Windows.Forms.RightToLeft.No };
            this.txtPort = new System.Windows.Forms.TextBox { Width = 60, RightToLeft = System.Windows.Forms.RightToLeft.No };
            this.btnTest = new System.Windows.Forms.Button { Text = "تست ارتباط", AutoSize = true };
            this.btnSave = new System.Windows.Forms.Button { Text = "ذخیره", AutoSize = true };
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "آدرس سرور:", AutoSize = true }, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtIP, 1, 0);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "پورت:", AutoSize = true }, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPort, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnTest, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 2);
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "KioskSettingsForm";
            this.Text = "تنظیمات کیوسک";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
