namespace ValvoTo.Forms.Dictionary
{
    partial class DictionaryForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ListBox lstWords;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtWord;
        private System.Windows.Forms.TextBox txtMeaning;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;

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
            this.txtSearch = new System.Windows.Forms.TextBox { Dock = System.Windows.Forms.DockStyle.Top };
            this.lstWords = new System.Windows.Forms.ListBox { Dock = System.Windows.Forms.DockStyle.Fill };
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, AutoSize = true, ColumnCount = 3, Padding = new System.Windows.Forms.Padding(4) };
            this.txtWord = new System.Windows.Forms.TextBox { Dock = System.Windows.Forms.DockStyle.Fill };
            this.txtMeaning = new System.Windows.Forms.TextBox { Dock = System.Windows.Forms.DockStyle.Fill };
            this.btnSave = new System.Windows.Forms.Button { Text = "ثبت", AutoSize = true };
            this.btnDelete = new System.Windows.Forms.Button { Text = "حذف", AutoSize = true };
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.lstWords.SelectedIndexChanged += new System.EventHandler(this.lstWords_SelectedIndexChanged);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "واژه:", AutoSize = true }, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtWord, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 2, 0);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "معنی:", AutoSize = true }, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtMeaning, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnDelete, 2, 1);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.ClientSize = new System.Drawing.Size(420, 460);
            this.Controls.Add(this.lstWords);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DictionaryForm";
            this.Text = "فرهنگ لغت";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
