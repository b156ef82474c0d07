namespace ValvoTo.Forms.Engin
{
    partial class UniqueGoodByPropForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.proplist = new ValvoTo.UserControls.Global.MyCheckBoxListUserControl();
            this.rdoInTotal = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoInGroup = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(82, 339);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(183, 339);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // proplist
            // 
            this.proplist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.proplist.CheckOnClick = true;
            this.proplist.FormattingEnabled = true;
            this.proplist.Location = new System.Drawing.Point(12, 60);
            this.proplist.Name = "proplist";
            this.proplist.Size = new System.Drawing.Size(337, 260);
            this.proplist.TabIndex = 0;
            // 
            // rdoInTotal
            // 
            this.rdoInTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoInTotal.AutoSize = true;
            this.rdoInTotal.Checked = true;
            this.rdoInTotal.Location = new System.Drawing.Point(267, 12);
            this.rdoInTotal.Name = "rdoInTotal";
            this.rdoInTotal.Size = new System.Drawing.Size(80, 17);
            this.rdoInTotal.TabIndex = 5;
            this.rdoInTotal.TabStop = true;
            this.rdoInTotal.Text = "در سطح کل";
            this.rdoInTotal.UseVisualStyleBackColor = true;
            // 
            // rdoInGroup
            // 
            this.rdoInGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoInGroup.AutoSize = true;
            this.rdoInGroup.Location = new System.Drawing.Point(260, 35);
            this.rdoInGroup.Name = "rdoInGroup";
            this.rdoInGroup.Size = new System.Drawing.Size(87, 17);
            this.rdoInGroup.TabIndex = 6;
            this.rdoInGroup.Text = "در سطح گروه";
            this.rdoInGroup.UseVisualStyleBackColor = true;
            // 
            // UniqueGoodByPropForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(361, 390);
            this.Controls.Add(this.rdoInGroup);
            this.Controls.Add(this.rdoInTotal);
            this.Controls.Add(this.proplist);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "UniqueGoodByPropForm";
            this.Text = "تعیین کالای یکتا بر اساس ویژگی ها";
            this.Load += new System.EventHandler(this.UniqueGoodByPropForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Global.MyCheckBoxListUserControl proplist;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoInTotal;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoInGroup;
    }
}
