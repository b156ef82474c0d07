namespace ValvoTo.Forms.ImportData
{
    partial class ImportDataForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnBuyDocs;
        private System.Windows.Forms.Button btnSaleDocs;
        private System.Windows.Forms.Button btnPayCheques;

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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBuyDocs = new System.Windows.Forms.Button { Text = "اسناد خرید", Size = new System.Drawing.Size(220, 36) };
            this.btnSaleDocs = new System.Windows.Forms.Button { Text = "اسناد فروش", Size = new System.Drawing.Size(220, 36) };
            this.btnPayCheques = new System.Windows.Forms.Button { Text = "چک های پرداختی", Size = new System.Drawing.Size(220, 36) };
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(20, 12, 20, 12);
            this.flowLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnBuyDocs, this.btnSaleDocs, this.btnPayCheques });
            this.btnBuyDocs.Click += new System.EventHandler(this.btnBuyDocs_Click);
            this.btnSaleDocs.Click += new System.EventHandler(this.btnSaleDocs_Click);
            this.btnPayCheques.Click += new System.EventHandler(this.btnPayCheques_Click);
            this.ClientSize = new System.Drawing.Size(270, 160);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ImportDataForm";
            this.Text = "ورود اطلاعات از بانک دیگر";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
