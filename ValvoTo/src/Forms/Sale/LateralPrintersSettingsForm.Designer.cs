namespace ValvoTo.Forms.Sale
{
    partial class LateralPrintersSettingsForm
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.chkDescription = new System.Windows.Forms.CheckBox();
            this.chkCount = new System.Windows.Forms.CheckBox();
            this.btnGroups = new System.Windows.Forms.Button();
            this.lblGroups = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dgvPrinters = new System.Windows.Forms.DataGridView();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrinters)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblPrinter, this.cmbPrinter, this.lblTitle, this.txtTitle, this.chkDescription, this.chkCount, this.btnGroups, this.lblGroups, this.btnAdd, this.btnDelete });
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(600, 110);
            // 
            // lblPrinter
            // 
            this.lblPrinter.Location = new System.Drawing.Point(12, 12);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(60, 21);
            this.lblPrinter.Text = "چاپگر";
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinter.Location = new System.Drawing.Point(78, 12);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(200, 21);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(300, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(60, 21);
            this.lblTitle.Text = "عنوان";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(366, 12);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(200, 21);
            // 
            // chkDescription
            // 
            this.chkDescription.Location = new System.Drawing.Point(12, 42);
            this.chkDescription.Name = "chkDescription";
            this.chkDescription.Size = new System.Drawing.Size(200, 21);
            this.chkDescription.Text = "چاپ توضیحات فاکتور";
            // 
            // chkCount
            // 
            this.chkCount.Location = new System.Drawing.Point(218, 42);
            this.chkCount.Name = "chkCount";
            this.chkCount.Size = new System.Drawing.Size(250, 21);
            this.chkCount.Text = "چاپ جداگانه هر کالا به تعداد آن";
            // 
            // btnGroups
            // 
            this.btnGroups.Location = new System.Drawing.Point(12, 72);
            this.btnGroups.Name = "btnGroups";
            this.btnGroups.Size = new System.Drawing.Size(100, 28);
            this.btnGroups.Text = "انتخاب گروه ها";
            this.btnGroups.Click += new System.EventHandler(this.btnGroups_Click);
            // 
            // lblGroups
            // 
            this.lblGroups.AutoEllipsis = true;
            this.lblGroups.Location = new System.Drawing.Point(118, 76);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Size = new System.Drawing.Size(260, 21);
            this.lblGroups.Text = "---";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(384, 72);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 28);
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(490, 72);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 28);
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgvPrinters
            // 
            this.dgvPrinters.AllowUserToAddRows = false;
            this.dgvPrinters.AllowUserToDeleteRows = false;
            this.dgvPrinters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPrinters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPrinters.Name = "dgvPrinters";
            this.dgvPrinters.ReadOnly = true;
            this.dgvPrinters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // LateralPrintersSettingsForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.dgvPrinters);
            this.Controls.Add(this.pnlTop);
            this.Name = "LateralPrintersSettingsForm";
            this.RightToLeftLayout = true;
            this.Text = "چاپگرهای جانبی";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrinters)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblPrinter;
        private System.Windows.Forms.ComboBox cmbPrinter;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.CheckBox chkDescription;
        private System.Windows.Forms.CheckBox chkCount;
        private System.Windows.Forms.Button btnGroups;
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dgvPrinters;
    }
}
