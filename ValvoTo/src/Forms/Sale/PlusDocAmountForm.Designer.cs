namespace ValvoTo.Forms.Sale
{
    partial class PlusDocAmountForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtDocNumber = new System.Windows.Forms.TextBox();
            this.dgvDocs = new System.Windows.Forms.DataGridView();
            this.colDocNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayble = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocs)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDocNumber
            // 
            this.txtDocNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDocNumber.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtDocNumber.Name = "txtDocNumber";
            this.txtDocNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDocNumber_KeyDown);
            // 
            // dgvDocs
            // 
            this.dgvDocs.AllowUserToAddRows = false;
            this.dgvDocs.AllowUserToDeleteRows = false;
            this.dgvDocs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDocs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colDocNumber, this.colPayble });
            this.dgvDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDocs.Name = "dgvDocs";
            this.dgvDocs.ReadOnly = true;
            this.dgvDocs.RowHeadersVisible = false;
            // 
            // colDocNumber
            // 
            this.colDocNumber.HeaderText = "شماره فاکتور";
            this.colDocNumber.Name = "colDocNumber";
            // 
            // colPayble
            // 
            this.colPayble.DefaultCellStyle.Format = "#,0";
            this.colPayble.HeaderText = "مبلغ قابل پرداخت";
            this.colPayble.Name = "colPayble";
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(360, 40);
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PlusDocAmountForm
            // 
            this.ClientSize = new System.Drawing.Size(360, 320);
            this.Controls.Add(this.dgvDocs);
            this.Controls.Add(this.txtDocNumber);
            this.Controls.Add(this.lblTotal);
            this.Name = "PlusDocAmountForm";
            this.Text = "تجمیع فاکتورها";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtDocNumber;
        private System.Windows.Forms.DataGridView dgvDocs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayble;
        private System.Windows.Forms.Label lblTotal;
    }
}
