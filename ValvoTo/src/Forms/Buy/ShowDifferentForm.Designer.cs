namespace ValvoTo.Forms.Buy
{
    partial class ShowDifferentForm
    {
        private void InitializeComponent()
        {
            this.dgvDifferences = new System.Windows.Forms.DataGridView();
            this.colGoodCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDifferences)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDifferences
            // 
            this.dgvDifferences.AllowUserToAddRows = false;
            this.dgvDifferences.AllowUserToDeleteRows = false;
            this.dgvDifferences.AutoGenerateColumns = false;
            this.dgvDifferences.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDifferences.BackgroundColor = System.Drawing.Color.White;
            this.dgvDifferences.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colGoodCode, this.colLess, this.colMore, this.colDesc });
            this.dgvDifferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDifferences.Name = "dgvDifferences";
            this.dgvDifferences.ReadOnly = true;
            this.dgvDifferences.TabIndex = 0;
            // 
            // columns
            // 
            this.colGoodCode.DataPropertyName = "GoodCode";
            this.colGoodCode.HeaderText = "کد کالا";
            this.colLess.DataPropertyName = "Less";
            this.colLess.HeaderText = "کسری";
            this.colMore.DataPropertyName = "More";
            this.colMore.HeaderText = "اضافه";
            this.colDesc.DataPropertyName = "Desc";
            this.colDesc.HeaderText = "توضیحات";
            this.colDesc.FillWeight = 200F;
            // 
            // ShowDifferentForm
            // 
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.dgvDifferences);
            this.Name = "ShowDifferentForm";
            this.Text = "مغایرت لیست اکسل و رسید انبار";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDifferences)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvDifferences;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLess;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMore;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesc;
    }
}
