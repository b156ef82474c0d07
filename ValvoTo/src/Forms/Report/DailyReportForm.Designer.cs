namespace ValvoTo.Forms.Report
{
    partial class DailyReportForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel pnlTop;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private System.Windows.Forms.CheckBox chkLastBuyPrice;
        private System.Windows.Forms.Button btnShow;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;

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
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo { Size = new System.Drawing.Size(140, 20) };
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo { Size = new System.Drawing.Size(140, 20) };
            this.chkLastBuyPrice = new System.Windows.Forms.CheckBox { Text = "سود با آخرین قیمت خرید", AutoSize = true };
            this.btnShow = new System.Windows.Forms.Button { Text = "نمایش", AutoSize = true };
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView { Dock = System.Windows.Forms.DockStyle.Fill, ConvertDateTimeInShow = true, AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False };
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { new System.Windows.Forms.Label { Text = "از تاریخ:", AutoSize = true }, this.pccFrom, new System.Windows.Forms.Label { Text = "تا تاریخ:", AutoSize = true }, this.pccTo, this.chkLastBuyPrice, this.btnShow });
            this.ClientSize = new System.Drawing.Size(760, 460);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.pnlTop);
            this.Name = "DailyReportForm";
            this.Text = "گزارش روزانه";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
