namespace ValvoTo.Forms.SMS
{
    partial class SendSpecialSMSForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.NumericUpDown nudSalePrice;
        private System.Windows.Forms.TextBox txtSaleCell1;
        private System.Windows.Forms.TextBox txtSaleCell2;
        private System.Windows.Forms.TextBox txtSaleCell3;
        private System.Windows.Forms.NumericUpDown nudCashPrice;
        private System.Windows.Forms.ComboBox cmbUsers;
        private System.Windows.Forms.TextBox txtCashCell1;
        private System.Windows.Forms.CheckBox chkStop;
        private System.Windows.Forms.CheckBox chkSendInTime;
        private System.Windows.Forms.NumericUpDown nudHour;
        private System.Windows.Forms.NumericUpDown nudMinute;
        private System.Windows.Forms.TextBox txtTimeCellphones;
        private System.Windows.Forms.CheckBox chkSendInClosing;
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.nudSalePrice = new System.Windows.Forms.NumericUpDown { Maximum = 999999999999999M, ThousandsSeparator = true, Width = 200 };
            this.txtSaleCell1 = new System.Windows.Forms.TextBox { Width = 200 };
            this.txtSaleCell2 = new System.Windows.Forms.TextBox { Width = 200 };
            this.txtSaleCell3 = new System.Windows.Forms.TextBox { Width = 200 };
            this.nudCashPrice = new System.Windows.Forms.NumericUpDown { Maximum = 999999999999999M, ThousandsSeparator = true, Width = 200 };
            this.cmbUsers = new System.Windows.Forms.ComboBox { DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Width = 200 };
            this.txtCashCell1 = new System.Windows.Forms.TextBox { Width = 200 };
            this.chkStop = new System.Windows.Forms.CheckBox { Text = "ارسال پیام های فروش و صندوق متوقف شود", AutoSize = true };
            this.chkSendInTime = new System.Windows.Forms.CheckBox { Text = "ارسال فروش روز در ساعت تعیین شده", AutoSize = true };
            this.nudHour = new System.Windows.Forms.NumericUpDown { Maximum = 23M, Width = 60 };
            this.nudMinute = new System.Windows.Forms.NumericUpDown { Maximum = 59M, Width = 60 };
            this.txtTimeCellphones = new System.Windows.Forms.TextBox { Width = 200 };
            this.chkSendInClosing = new System.Windows.Forms.CheckBox { Text = "ارسال فروش روز هنگام خروج از برنامه", AutoSize = true };
            this.btnSave = new System.Windows.Forms.Button { Text = "ذخیره" };
            this.btnCancel = new System.Windows.Forms.Button { Text = "انصراف" };
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "سقف مبلغ فروش روز:", AutoSize = true }, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nudSalePrice, 1, 0);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "همراه اول:", AutoSize = true }, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSaleCell1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "همراه دوم:", AutoSize = true }, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtSaleCell2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "همراه سوم:", AutoSize = true }, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtSaleCell3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "سقف موجودی صندوق:", AutoSize = true }, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.nudCashPrice, 1, 4);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "صندوق کاربر:", AutoSize = true }, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cmbUsers, 1, 5);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "همراه صندوق:", AutoSize = true }, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtCashCell1, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.chkStop, 0, 7);
            this.tableLayoutPanel1.SetColumnSpan(this.chkStop, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkSendInTime, 0, 8);
            this.tableLayoutPanel1.SetColumnSpan(this.chkSendInTime, 2);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "ساعت:", AutoSize = true }, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.nudHour, 1, 9);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "دقیقه:", AutoSize = true }, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.nudMinute, 1, 10);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "همراه های گزارش:", AutoSize = true }, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.txtTimeCellphones, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.chkSendInClosing, 0, 12);
            this.tableLayoutPanel1.SetColumnSpan(this.chkSendInClosing, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 13);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 440);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SendSpecialSMSForm";
            this.Text = "پیام های مدیریتی";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
