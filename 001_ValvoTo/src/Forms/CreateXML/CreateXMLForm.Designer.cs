namespace ValvoTo.Forms.CreateXML
{
    partial class CreateXMLForm
    {
        private void InitializeComponent()
        {
            this.goodGroupsUserControl1 = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.SuspendLayout();
            // 
            // goodGroupsUserControl1
            // 
            this.goodGroupsUserControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.goodGroupsUserControl1.Location = new System.Drawing.Point(12, 12);
            this.goodGroupsUserControl1.Name = "goodGroupsUserControl1";
            this.goodGroupsUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodGroupsUserControl1.Size = new System.Drawing.Size(405, 375);
            this.goodGroupsUserControl1.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Location = new System.Drawing.Point(217, 405);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "تایید";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(116, 405);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            // 
            // CreateXMLForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(429, 447);
            this.Controls.Add(this.goodGroupsUserControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "CreateXMLForm";
            this.Text = "انتخاب گروه های کالا";
            this.Load += new System.EventHandler(this.CreateXMLForm_Load);
            this.ResumeLayout(false);
        }

        private ValvoTo.UserControls.Engin.GoodGroupsUserControl goodGroupsUserControl1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
    }
}
