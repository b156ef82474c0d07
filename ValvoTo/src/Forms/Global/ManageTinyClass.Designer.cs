namespace ValvoTo.Forms.Global
{
    partial class ManageTinyClass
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
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.lblClassName = new System.Windows.Forms.Label();
            this.chkIsChattel = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkIsSale = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.rdoInt = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoDecimal = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.txtClassName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(140, 86);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(39, 86);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblClassName
            // 
            this.lblClassName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClassName.AutoSize = true;
            this.lblClassName.Location = new System.Drawing.Point(310, 29);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(19, 13);
            this.lblClassName.TabIndex = 18;
            this.lblClassName.Text = "---";
            // 
            // chkIsChattel
            // 
            this.chkIsChattel.AutoSize = true;
            this.chkIsChattel.Location = new System.Drawing.Point(100, 52);
            this.chkIsChattel.Name = "chkIsChattel";
            this.chkIsChattel.Property = null;
            this.chkIsChattel.Size = new System.Drawing.Size(72, 17);
            this.chkIsChattel.TabIndex = 19;
            this.chkIsChattel.Text = "لیبل اموال";
            this.chkIsChattel.UseVisualStyleBackColor = true;
            this.chkIsChattel.Visible = false;
            this.chkIsChattel.CheckedChanged += new System.EventHandler(this.chkIsChattel_CheckedChanged);
            // 
            // chkIsSale
            // 
            this.chkIsSale.AutoSize = true;
            this.chkIsSale.Location = new System.Drawing.Point(178, 52);
            this.chkIsSale.Name = "chkIsSale";
            this.chkIsSale.Property = null;
            this.chkIsSale.Size = new System.Drawing.Size(126, 17);
            this.chkIsSale.TabIndex = 20;
            this.chkIsSale.Text = "لیبل کالای فروش رفته";
            this.chkIsSale.UseVisualStyleBackColor = true;
            this.chkIsSale.Visible = false;
            this.chkIsSale.CheckedChanged += new System.EventHandler(this.chkIsSale_CheckedChanged);
            // 
            // rdoInt
            // 
            this.rdoInt.AutoSize = true;
            this.rdoInt.Checked = true;
            this.rdoInt.Location = new System.Drawing.Point(230, 53);
            this.rdoInt.Name = "rdoInt";
            this.rdoInt.Size = new System.Drawing.Size(74, 17);
            this.rdoInt.TabIndex = 21;
            this.rdoInt.TabStop = true;
            this.rdoInt.Text = "عدد صحیح";
            this.rdoInt.UseVisualStyleBackColor = true;
            this.rdoInt.Visible = false;
            // 
            // rdoDecimal
            // 
            this.rdoDecimal.AutoSize = true;
            this.rdoDecimal.Location = new System.Drawing.Point(140, 53);
            this.rdoDecimal.Name = "rdoDecimal";
            this.rdoDecimal.Size = new System.Drawing.Size(85, 17);
            this.rdoDecimal.TabIndex = 22;
            this.rdoDecimal.Text = "عدد اعشاری";
            this.rdoDecimal.UseVisualStyleBackColor = true;
            this.rdoDecimal.Visible = false;
            // 
            // txtClassName
            // 
            this.txtClassName.Location = new System.Drawing.Point(39, 24);
            this.txtClassName.Name = "txtClassName";
            this.txtClassName.Size = new System.Drawing.Size(265, 21);
            this.txtClassName.TabIndex = 23;
            // 
            // ManageTinyClass
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(387, 128);
            this.Controls.Add(this.txtClassName);
            this.Controls.Add(this.lblClassName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.rdoDecimal);
            this.Controls.Add(this.rdoInt);
            this.Controls.Add(this.chkIsSale);
            this.Controls.Add(this.chkIsChattel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageTinyClass";
            this.Text = "---";
            this.Activated += new System.EventHandler(this.ManagePositionsForm_Activated);
            this.Load += new System.EventHandler(this.ManageTinyClass_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private System.Windows.Forms.Label lblClassName;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkIsChattel;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkIsSale;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoInt;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoDecimal;
        private System.Windows.Forms.TextBox txtClassName;
    }
}
