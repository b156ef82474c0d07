namespace ValvoTo.Forms.DiscountTables
{
    partial class DiscountTableOfGoodGroupForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel pnlTop;
        private System.Windows.Forms.ComboBox cmbCSGroups;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvGoodGroups;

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
            this.cmbCSGroups = new System.Windows.Forms.ComboBox { DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Width = 200 };
            this.btnSave = new System.Windows.Forms.Button { Text = "ذخیره", AutoSize = true };
            this.dgvGoodGroups = new System.Windows.Forms.DataGridView { Dock = System.Windows.Forms.DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill };
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoodGroups)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            this.cmbCSGroups.SelectedIndexChanged += new System.EventHandler(this.cmbCSGroups_SelectedIndexChanged);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { new System.Windows.Forms.Label { Text = "گروه مشتری:", AutoSize = true }, this.cmbCSGroups, this.btnSave });
            this.ClientSize = new System.Drawing.Size(520, 460);
            this.Controls.Add(this.dgvGoodGroups);
            this.Controls.Add(this.pnlTop);
            this.Name = "DiscountTableOfGoodGroupForm";
            this.Text = "تخفیفات نسبت به گروه کالا";
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoodGroups)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
