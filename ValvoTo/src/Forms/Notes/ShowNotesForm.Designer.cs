namespace ValvoTo.Forms.Notes
{
    partial class ShowNotesForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstNotes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.CheckedListBox clbUsers;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnNew;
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
            this.lstNotes = new System.Windows.Forms.ListBox { Dock = System.Windows.Forms.DockStyle.Right, Width = 200 };
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel { Dock = System.Windows.Forms.DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new System.Windows.Forms.Padding(6) };
            this.txtTitle = new System.Windows.Forms.TextBox { Dock = System.Windows.Forms.DockStyle.Fill, MaxLength = 100 };
            this.txtText = new System.Windows.Forms.TextBox { Dock = System.Windows.Forms.DockStyle.Fill, Multiline = true, ScrollBars = System.Windows.Forms.ScrollBars.Vertical };
            this.clbUsers = new System.Windows.Forms.CheckedListBox { Dock = System.Windows.Forms.DockStyle.Fill, CheckOnClick = true, Height = 100 };
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Fill, AutoSize = true };
            this.btnNew = new System.Windows.Forms.Button { Text = "جدید" };
            this.btnSave = new System.Windows.Forms.Button { Text = "ذخیره" };
            this.btnDelete = new System.Windows.Forms.Button { Text = "حذف" };
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.lstNotes.SelectedIndexChanged += new System.EventHandler(this.lstNotes_SelectedIndexChanged);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "عنوان:", AutoSize = true }, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTitle, 1, 0);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "متن:", AutoSize = true }, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtText, 1, 1);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "گیرندگان:", AutoSize = true }, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.clbUsers, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 3);
            this.flowLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnNew, this.btnSave, this.btnDelete });
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lstNotes);
            this.Name = "ShowNotesForm";
            this.Text = "یادداشت ها";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
