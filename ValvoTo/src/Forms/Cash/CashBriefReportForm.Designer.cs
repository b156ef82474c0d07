namespace ValvoTo.Forms.Cash
{
    partial class CashBriefReportForm
    {
        private void InitializeComponent()
        {
            this.tlpBrief = new System.Windows.Forms.TableLayoutPanel();
            this.lblCashName = new System.Windows.Forms.Label();
            this.lblOpenDate = new System.Windows.Forms.Label();
            this.lblCashAmount = new System.Windows.Forms.Label();
            this.lblTotalSale = new System.Windows.Forms.Label();
            this.lblTotalGetPay = new System.Windows.Forms.Label();
            this.lblLastDeliver = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tlpBrief
            // 
            this.tlpBrief.ColumnCount = 2;
            this.tlpBrief.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBrief.Padding = new System.Windows.Forms.Padding(8);
            this.tlpBrief.Controls.Add(new System.Windows.Forms.Label { Text = "صندوق:", AutoSize = true }, 0, 0);
            this.tlpBrief.Controls.Add(this.lblCashName, 1, 0);
            this.tlpBrief.Controls.Add(new System.Windows.Forms.Label { Text = "تاریخ باز شدن صندوق:", AutoSize = true }, 0, 1);
            this.tlpBrief.Controls.Add(this.lblOpenDate, 1, 1);
            this.tlpBrief.Controls.Add(new System.Windows.Forms.Label { Text = "موجودی صندوق:", AutoSize = true }, 0, 2);
            this.tlpBrief.Controls.Add(this.lblCashAmount, 1, 2);
            this.tlpBrief.Controls.Add(new System.Windows.Forms.Label { Text = "فروش امروز:", AutoSize = true }, 0, 3);
            this.tlpBrief.Controls.Add(this.lblTotalSale, 1, 3);
            this.tlpBrief.Controls.Add(new System.Windows.Forms.Label { Text = "دریافت و پرداخت امروز:", AutoSize = true }, 0, 4);
            this.tlpBrief.Controls.Add(this.lblTotalGetPay, 1, 4);
            this.tlpBrief.Controls.Add(this.lblLastDeliver, 0, 5);
            this.tlpBrief.SetColumnSpan(this.lblLastDeliver, 2);
            this.lblCashName.AutoSize = this.lblOpenDate.AutoSize = this.lblCashAmount.AutoSize = true;
            this.lblTotalSale.AutoSize = this.lblTotalGetPay.AutoSize = this.lblLastDeliver.AutoSize = true;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Controls.Add(this.btnRefresh);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.btnRefresh.Text = "بازخوانی";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnClose.Text = "بستن";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CashBriefReportForm
            // 
            this.ClientSize = new System.Drawing.Size(380, 210);
            this.Controls.Add(this.tlpBrief);
            this.Controls.Add(this.pnlButtons);
            this.Name = "CashBriefReportForm";
            this.Text = "خلاصه عملکرد صندوق";
            this.Load += new System.EventHandler(this.CashBriefReportForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpBrief;
        private System.Windows.Forms.Label lblCashName;
        private System.Windows.Forms.Label lblOpenDate;
        private System.Windows.Forms.Label lblCashAmount;
        private System.Windows.Forms.Label lblTotalSale;
        private System.Windows.Forms.Label lblTotalGetPay;
        private System.Windows.Forms.Label lblLastDeliver;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;
    }
}
