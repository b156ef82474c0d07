namespace ValvoTo.Forms.DiscountTables
{
    partial class DiscountTableOfCustomerGroupForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel pnlTop;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.FlowLayoutPanel pnlDates;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private System.Windows.Forms.FlowLayoutPanel pnlMonth;
        private System.Windows.Forms.NumericUpDown nudMonth;
        private System.Windows.Forms.NumericUpDown nudAllGroups;
        private System.Windows.Forms.Button btnAllGroups;
        private System.Windows.Forms.Button btnSave;
        private ValvoTo.UserControls.Global.ShowCSGroupsWithPercentBoxUserControl csGroups;
        private ValvoTo.UserControls.Engin.GoodGroupsUserControl goodGroups;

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
            this.pnlTop = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Top, AutoSize = true, Padding = new System.Windows.Forms.Padding(4) };
            this.cmbType = new System.Windows.Forms.ComboBox { DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Width = 150 };
            this.pnlDates = new System.Windows.Forms.FlowLayoutPanel { AutoSize = true };
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo { Size = new System.Drawing.Size(140, 20) };
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo { Size = new System.Drawing.Size(140, 20) };
            this.pnlMonth = new System.Windows.Forms.FlowLayoutPanel { AutoSize = true };
            this.nudMonth = new System.Windows.Forms.NumericUpDown { Maximum = 600M, Width = 60 };
            this.nudAllGroups = new System.Windows.Forms.NumericUpDown { Maximum = 100M, Width = 60 };
            this.btnAllGroups = new System.Windows.Forms.Button { Text = "برای همه گروه ها", AutoSize = true };
            this.btnSave = new System.Windows.Forms.Button { Text = "ذخیره", AutoSize = true };
            this.csGroups = new ValvoTo.UserControls.Global.ShowCSGroupsWithPercentBoxUserControl { Dock = System.Windows.Forms.DockStyle.Right, Width = 360, AutoScroll = true };
            this.goodGroups = new ValvoTo.UserControls.Engin.GoodGroupsUserControl { Dock = System.Windows.Forms.DockStyle.Fill };
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            this.cmbType.Items.AddRange(new object[] { "تخفیف در بازه تاریخ", "تخفیف روز تولد", "تخفیف تاریخ عضویت" });
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            this.pnlDates.Controls.AddRange(new System.Windows.Forms.Control[] { new System.Windows.Forms.Label { Text = "از:", AutoSize = true }, this.pccFrom, new System.Windows.Forms.Label { Text = "تا:", AutoSize = true }, this.pccTo });
            this.pnlMonth.Controls.AddRange(new System.Windows.Forms.Control[] { new System.Windows.Forms.Label { Text = "پس از ماه عضویت:", AutoSize = true }, this.nudMonth });
            this.btnAllGroups.Click += new System.EventHandler(this.btnAllGroups_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmbType, this.pnlDates, this.pnlMonth, this.nudAllGroups, this.btnAllGroups, this.btnSave });
            this.csGroups.CustomerGroupPercentChange += new ValvoTo.UserControls.Global.CustomerGroupPercentChangeEventHandler(this.csGroups_CustomerGroupPercentChange);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.goodGroups);
            this.Controls.Add(this.csGroups);
            this.Controls.Add(this.pnlTop);
            this.Name = "DiscountTableOfCustomerGroupForm";
            this.Text = "جدول تخفیف گروه های مشتریان";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
