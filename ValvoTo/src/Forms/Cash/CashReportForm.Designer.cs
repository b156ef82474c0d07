namespace ValvoTo.Forms.Cash
{
    partial class CashReportForm
    {
        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbCash = new System.Windows.Forms.ComboBox();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblReminder = new System.Windows.Forms.Label();
            this.dgvMoein = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoein)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Height = 34;
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] {
                new System.Windows.Forms.Label { Text = "صندوق:", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 8, 3, 0) }, this.cmbCash,
                new System.Windows.Forms.Label { Text = "از تاریخ:", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 8, 3, 0) }, this.pccFrom,
                new System.Windows.Forms.Label { Text = "تا تاریخ:", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 8, 3, 0) }, this.pccTo,
                this.btnShow, this.btnClose, this.lblReminder });
            this.cmbCash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCash.Size = new System.Drawing.Size(150, 21);
            this.pccFrom.Size = new System.Drawing.Size(110, 21);
            this.pccTo.Size = new System.Drawing.Size(110, 21);
            this.btnShow.Text = "نمایش";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.btnClose.Text = "بستن";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.lblReminder.AutoSize = true;
            this.lblReminder.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // dgvMoein
            // 
            this.dgvMoein.AllowUserToAddRows = false;
            this.dgvMoein.AllowUserToDeleteRows = false;
            this.dgvMoein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMoein.ReadOnly = true;
            // 
            // CashReportForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dgvMoein);
            this.Controls.Add(this.pnlTop);
            this.Name = "CashReportForm";
            this.Text = "گزارش صندوق";
            this.Load += new System.EventHandler(this.CashReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoein)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel pnlTop;
        private System.Windows.Forms.ComboBox cmbCash;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblReminder;
        private System.Windows.Forms.DataGridView dgvMoein;
    }
}
