namespace ValvoTo.Forms.Report
{
    partial class SaleOperationChart
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel pnlTop;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private System.Windows.Forms.ComboBox cmbValue;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Panel pnlChart;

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
            this.cmbValue = new System.Windows.Forms.ComboBox { DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Width = 120 };
            this.btnShow = new System.Windows.Forms.Button { Text = "نمایش", AutoSize = true };
            this.pnlChart = new System.Windows.Forms.Panel { Dock = System.Windows.Forms.DockStyle.Fill, BackColor = System.Drawing.Color.White };
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            this.cmbValue.Items.AddRange(new object[] { "تعداد فروش", "مبلغ فروش", "سود و زیان" });
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.pnlChart.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlChart_Paint);
            this.pnlChart.Resize += (s, e) => this.pnlChart.Invalidate();
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { new System.Windows.Forms.Label { Text = "از تاریخ:", AutoSize = true }, this.pccFrom, new System.Windows.Forms.Label { Text = "تا تاریخ:", AutoSize = true }, this.pccTo, this.cmbValue, this.btnShow });
            this.ClientSize = new System.Drawing.Size(800, 520);
            this.Controls.Add(this.pnlChart);
            this.Controls.Add(this.pnlTop);
            this.Name = "SaleOperationChart";
            this.Text = "نمودار عملکرد فروش بر اساس کالا";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
