namespace ValvoTo.Forms.GoodTag
{
    partial class PrintTag1SettingsForm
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
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.cmbSalePrices = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSelectColor = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.rdo8CM = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoA4 = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.lblGoodCount = new System.Windows.Forms.Label();
            this.chkDefaultFont = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnFont = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnShowPreview = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(34, 182);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(135, 182);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cmbSalePrices
            // 
            this.cmbSalePrices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSalePrices.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSalePrices.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSalePrices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSalePrices.FormattingEnabled = true;
            this.cmbSalePrices.IsForce = true;
            this.cmbSalePrices.Location = new System.Drawing.Point(75, 89);
            this.cmbSalePrices.Name = "cmbSalePrices";
            this.cmbSalePrices.Property = null;
            this.cmbSalePrices.Size = new System.Drawing.Size(196, 21);
            this.cmbSalePrices.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(277, 93);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "قیمت فروش:";
            // 
            // btnSelectColor
            // 
            this.btnSelectColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectColor.Image = global::ValvoTo.Properties.Resources.SelectColor;
            this.btnSelectColor.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectColor.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSelectColor.Location = new System.Drawing.Point(42, 86);
            this.btnSelectColor.Name = "btnSelectColor";
            this.btnSelectColor.Size = new System.Drawing.Size(27, 26);
            this.btnSelectColor.TabIndex = 3;
            this.btnSelectColor.ToolTipText = "انتخاب رنگ";
            this.btnSelectColor.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectColor.Click += new System.EventHandler(this.btnSelectColor_Click);
            // 
            // rdo8CM
            // 
            this.rdo8CM.AutoSize = true;
            this.rdo8CM.Checked = true;
            this.rdo8CM.Location = new System.Drawing.Point(267, 54);
            this.rdo8CM.Name = "rdo8CM";
            this.rdo8CM.Size = new System.Drawing.Size(75, 17);
            this.rdo8CM.TabIndex = 0;
            this.rdo8CM.TabStop = true;
            this.rdo8CM.Text = "8 سانتیمتر";
            this.rdo8CM.UseVisualStyleBackColor = true;
            // 
            // rdoA4
            // 
            this.rdoA4.AutoSize = true;
            this.rdoA4.Location = new System.Drawing.Point(210, 54);
            this.rdoA4.Name = "rdoA4";
            this.rdoA4.Size = new System.Drawing.Size(38, 17);
            this.rdoA4.TabIndex = 1;
            this.rdoA4.Text = "A4";
            this.rdoA4.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(215, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "تعداد کالاهای انتخاب شده:";
            // 
            // lblGoodCount
            // 
            this.lblGoodCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoodCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblGoodCount.Location = new System.Drawing.Point(13, 14);
            this.lblGoodCount.Name = "lblGoodCount";
            this.lblGoodCount.Size = new System.Drawing.Size(197, 21);
            this.lblGoodCount.TabIndex = 15;
            this.lblGoodCount.Text = "0";
            // 
            // chkDefaultFont
            // 
            this.chkDefaultFont.AutoSize = true;
            this.chkDefaultFont.Checked = true;
            this.chkDefaultFont.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefaultFont.Location = new System.Drawing.Point(42, 142);
            this.chkDefaultFont.Name = "chkDefaultFont";
            this.chkDefaultFont.Property = null;
            this.chkDefaultFont.Size = new System.Drawing.Size(73, 17);
            this.chkDefaultFont.TabIndex = 5;
            this.chkDefaultFont.Text = "پیش فرض";
            this.chkDefaultFont.UseVisualStyleBackColor = true;
            this.chkDefaultFont.CheckedChanged += new System.EventHandler(this.chkDefaultFont_CheckedChanged);
            // 
            // btnFont
            // 
            this.btnFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFont.Enabled = false;
            this.btnFont.Image = global::ValvoTo.Properties.Resources.Font;
            this.btnFont.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnFont.ImageSize = new System.Drawing.Size(28, 28);
            this.btnFont.Location = new System.Drawing.Point(121, 124);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(150, 35);
            this.btnFont.TabIndex = 4;
            this.btnFont.Text = "نوع قلم نام کالا";
            this.btnFont.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnShowPreview
            // 
            this.btnShowPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowPreview.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnShowPreview.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShowPreview.ImageSize = new System.Drawing.Size(23, 13);
            this.btnShowPreview.Location = new System.Drawing.Point(236, 182);
            this.btnShowPreview.Name = "btnShowPreview";
            this.btnShowPreview.Size = new System.Drawing.Size(95, 30);
            this.btnShowPreview.TabIndex = 6;
            this.btnShowPreview.Text = "پیش نمایش";
            this.btnShowPreview.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShowPreview.Click += new System.EventHandler(this.btnShowPreview_Click);
            // 
            // PrintTag1SettingsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 229);
            this.Controls.Add(this.btnShowPreview);
            this.Controls.Add(this.chkDefaultFont);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.lblGoodCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rdoA4);
            this.Controls.Add(this.rdo8CM);
            this.Controls.Add(this.btnSelectColor);
            this.Controls.Add(this.cmbSalePrices);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PrintTag1SettingsForm";
            this.Text = "    قیمت با تخفیف";
            this.Load += new System.EventHandler(this.AskPriceWithDiscountForPrintTagForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbSalePrices;
        private System.Windows.Forms.Label label8;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSelectColor;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdo8CM;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoA4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblGoodCount;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDefaultFont;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnFont;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShowPreview;
    }
}
