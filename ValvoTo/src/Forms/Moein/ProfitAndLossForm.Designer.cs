namespace ValvoTo.Forms.Moein
{
    partial class ProfitAndLossForm
    {
        private void InitializeComponent()
        {
            this.tlpReport = new System.Windows.Forms.TableLayoutPanel();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.chkByLastBuyPrice = new System.Windows.Forms.CheckBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.lblSaleProfit = new System.Windows.Forms.Label();
            this.lblRevenue = new System.Windows.Forms.Label();
            this.lblOutlay = new System.Windows.Forms.Label();
            this.lblNet = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tlpReport
            // 
            this.tlpReport.ColumnCount = 2;
            this.tlpReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReport.Padding = new System.Windows.Forms.Padding(8);
            this.tlpReport.Controls.Add(new System.Windows.Forms.Label { Text = "از تاریخ:", AutoSize = true }, 0, 0);
            this.tlpReport.Controls.Add(this.pccFrom, 1, 0);
            this.tlpReport.Controls.Add(new System.Windows.Forms.Label { Text = "تا تاریخ:", AutoSize = true }, 0, 1);
            this.tlpReport.Controls.Add(this.pccTo, 1, 1);
            this.tlpReport.Controls.Add(this.chkByLastBuyPrice, 0, 2);
            this.tlpReport.Controls.Add(this.btnShow, 1, 2);
            this.tlpReport.Controls.Add(new System.Windows.Forms.Label { Text = "سود فروش:", AutoSize = true }, 0, 3);
            this.tlpReport.Controls.Add(this.lblSaleProfit, 1, 3);
            this.tlpReport.Controls.Add(new System.Windows.Forms.Label { Text = "درآمدها:", AutoSize = true }, 0, 4);
            this.tlpReport.Controls.Add(this.lblRevenue, 1, 4);
            this.tlpReport.Controls.Add(new System.Windows.Forms.Label { Text = "هزینه ها:", AutoSize = true }, 0, 5);
            this.tlpReport.Controls.Add(this.lblOutlay, 1, 5);
            this.tlpReport.Controls.Add(new System.Windows.Forms.Label { Text = "سود (زیان) خالص:", AutoSize = true }, 0, 6);
            this.tlpReport.Controls.Add(this.lblNet, 1, 6);
            this.pccFrom.Size = new System.Drawing.Size(120, 21);
            this.pccTo.Size = new System.Drawing.Size(120, 21);
            this.chkByLastBuyPrice.AutoSize = true;
            this.chkByLastBuyPrice.Text = "بر اساس آخرین قیمت خرید";
            this.btnShow.Text = "محاسبه";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.lblSaleProfit.AutoSize = this.lblRevenue.AutoSize = this.lblOutlay.AutoSize = this.lblNet.AutoSize = true;
            // 
            // ProfitAndLossForm
            // 
            this.ClientSize = new System.Drawing.Size(360, 240);
            this.Controls.Add(this.tlpReport);
            this.Name = "ProfitAndLossForm";
            this.Text = "گزارش سود و زیان";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpReport;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private System.Windows.Forms.CheckBox chkByLastBuyPrice;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Label lblSaleProfit;
        private System.Windows.Forms.Label lblRevenue;
        private System.Windows.Forms.Label lblOutlay;
        private System.Windows.Forms.Label lblNet;
    }
}
