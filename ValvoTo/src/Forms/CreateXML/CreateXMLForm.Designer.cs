namespace ValvoTo.Forms.CreateXML
{
    partial class CreateXMLForm
    {
        private System.ComponentModel.IContainer components = null;
        private ValvoTo.UserControls.Engin.GoodGroupsUserControl goodGroups;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.goodGroups = new ValvoTo.UserControls.Engin.GoodGroupsUserControl { Dock = System.Windows.Forms.DockStyle.Fill };
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, AutoSize = true };
            this.btnOK = new System.Windows.Forms.Button { Text = "تایید", DialogResult = System.Windows.Forms.DialogResult.OK };
            this.btnCancel = new System.Windows.Forms.Button { Text = "انصراف", DialogResult = System.Windows.Forms.DialogResult.Cancel };
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 480);
            this.Controls.Add(this.goodGroups);
            this.Controls.Add(this.pnlButtons);
            this.Name = "CreateXMLForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "انتخاب گروه های کالا";
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
