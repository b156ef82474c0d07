namespace ValvoTo.Forms.Moein
{
    partial class AccountsGroupForm
    {
        private void InitializeComponent()
        {
            this.tvAccounts = new System.Windows.Forms.TreeView();
            this.dgvMoein = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoein)).BeginInit();
            this.SuspendLayout();
            // 
            // tvAccounts
            // 
            this.tvAccounts.Dock = System.Windows.Forms.DockStyle.Right;
            this.tvAccounts.HideSelection = false;
            this.tvAccounts.RightToLeftLayout = true;
            this.tvAccounts.Width = 230;
            this.tvAccounts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAccounts_AfterSelect);
            // 
            // dgvMoein
            // 
            this.dgvMoein.AllowUserToAddRows = false;
            this.dgvMoein.AllowUserToDeleteRows = false;
            this.dgvMoein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMoein.ReadOnly = true;
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTotal.Height = 24;
            // 
            // AccountsGroupForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dgvMoein);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.tvAccounts);
            this.Name = "AccountsGroupForm";
            this.Text = "حسابها";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoein)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView tvAccounts;
        private System.Windows.Forms.DataGridView dgvMoein;
        private System.Windows.Forms.Label lblTotal;
    }
}
