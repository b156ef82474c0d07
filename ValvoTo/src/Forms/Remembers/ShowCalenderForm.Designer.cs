namespace ValvoTo.Forms.Remembers
{
    partial class ShowCalenderForm
    {
        private System.ComponentModel.IContainer components = null;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccDate;
        private System.Windows.Forms.ListBox lstRemembers;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.CheckedListBox clbUsers;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;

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
            this.pccDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo { Dock = System.Windows.Forms.DockStyle.Top };
            this.lstRemembers = new System.Windows.Forms.ListBox { Dock = System.Windows.Forms.DockStyle.Fill };
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel { Dock = System.Windows.Forms.DockStyle.Fill, ColumnCount = 2, RowCount = 5, Padding = new System.Windows.Forms.Padding(6) };
            this.txtTitle = new System.Windows.Forms.TextBox { Dock = System.Windows.Forms.DockStyle.Fill, MaxLength = 100 };
            this.dtpTime = new System.Windows.Forms.DateTimePicker { Format = System.Windows.Forms.DateTimePickerFormat.Time, ShowUpDown = true, Width = 100 };
            this.txtText = new System.Windows.Forms.TextBox { Dock = System.Windows.Forms.DockStyle.Fill, Multiline = true, ScrollBars = System.Windows.Forms.ScrollBars.Vertical };
            this.clbUsers = new System.Windows.Forms.CheckedListBox { Dock = System.Windows.Forms.DockStyle.Fill, CheckOnClick = true };
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Fill, AutoSize = true };
            this.btnNew = new System.Windows.Forms.Button { Text = "جدید" };
            this.btnSave = new System.Windows.Forms.Button { Text = "ذخیره" };
            this.btnDelete = new System.Windows.Forms.Button { Text = "حذف" };
            var pnlDay = new System.Windows.Forms.Panel { Dock = System.Windows.Forms.DockStyle.Right, Width = 220, Padding = new System.Windows.Forms.Padding(4) };
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            pnlDay.Controls.Add(this.lstRemembers);
            pnlDay.Controls.Add(this.pccDate);
            this.lstRemembers.SelectedIndexChanged += new System.EventHandler(this.lstRemembers_SelectedIndexChanged);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "عنوان:", AutoSize = true }, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTitle, 1, 0);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "ساعت:", AutoSize = true }, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dtpTime, 1, 1);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "متن:", AutoSize = true }, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtText, 1, 2);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "کاربران:", AutoSize = true }, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.clbUsers, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 4);
            this.flowLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnNew, this.btnSave, this.btnDelete });
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.ClientSize = new System.Drawing.Size(660, 440);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(pnlDay);
            this.Name = "ShowCalenderForm";
            this.Text = "تقویم و یادآوری ها";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
