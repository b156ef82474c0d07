namespace ValvoTo.Forms.Labeling
{
    partial class DesignLabelForm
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkCalculateDiscount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkTwoLine = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkLTR = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.cmbSide = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.grpImageSettings = new Janus.Windows.EditControls.UIGroupBox();
            this.btnDeleteImage = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.nudImageHeight = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nudImageWidth = new System.Windows.Forms.NumericUpDown();
            this.grpBarcodeSettings = new Janus.Windows.EditControls.UIGroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSymbology = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.nudBarcodeHeight = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.chkShowText = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnSelectLogo = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnExit = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnSave = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkIsBarcode = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAfterText = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBeforText = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.btnSelectFont = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpImageSettings)).BeginInit();
            this.grpImageSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBarcodeSettings)).BeginInit();
            this.grpBarcodeSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBarcodeHeight)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.chkCalculateDiscount);
            this.panel2.Controls.Add(this.chkTwoLine);
            this.panel2.Controls.Add(this.chkLTR);
            this.panel2.Controls.Add(this.cmbSide);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.grpImageSettings);
            this.panel2.Controls.Add(this.grpBarcodeSettings);
            this.panel2.Controls.Add(this.btnSelectLogo);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.chkIsBarcode);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtAfterText);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtBeforText);
            this.panel2.Controls.Add(this.btnSelectFont);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(533, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(230, 555);
            this.panel2.TabIndex = 0;
            // 
            // chkCalculateDiscount
            // 
            this.chkCalculateDiscount.AutoSize = true;
            this.chkCalculateDiscount.Enabled = false;
            this.chkCalculateDiscount.Location = new System.Drawing.Point(6, 177);
            this.chkCalculateDiscount.Name = "chkCalculateDiscount";
            this.chkCalculateDiscount.Property = null;
            this.chkCalculateDiscount.Size = new System.Drawing.Size(160, 17);
            this.chkCalculateDiscount.TabIndex = 20;
            this.chkCalculateDiscount.Text = "تخفیف روی کالا محاسبه شود";
            this.chkCalculateDiscount.UseVisualStyleBackColor = true;
            this.chkCalculateDiscount.CheckedChanged += new System.EventHandler(this.chkCalculateDiscount_CheckedChanged);
            // 
            // chkTwoLine
            // 
            this.chkTwoLine.AutoSize = true;
            this.chkTwoLine.Location = new System.Drawing.Point(29, 131);
            this.chkTwoLine.Name = "chkTwoLine";
            this.chkTwoLine.Property = null;
            this.chkTwoLine.Size = new System.Drawing.Size(137, 17);
            this.chkTwoLine.TabIndex = 19;
            this.chkTwoLine.Text = "دو خط در نظر گرفته شود";
            this.chkTwoLine.UseVisualStyleBackColor = true;
            this.chkTwoLine.CheckedChanged += new System.EventHandler(this.chkTwoLine_CheckedChanged);
            // 
            // chkLTR
            // 
            this.chkLTR.AutoSize = true;
            this.chkLTR.Location = new System.Drawing.Point(80, 154);
            this.chkLTR.Name = "chkLTR";
            this.chkLTR.Property = null;
            this.chkLTR.Size = new System.Drawing.Size(86, 17);
            this.chkLTR.TabIndex = 18;
            this.chkLTR.Text = "چپ به راست";
            this.chkLTR.UseVisualStyleBackColor = true;
            this.chkLTR.CheckedChanged += new System.EventHandler(this.chkLTR_CheckedChanged);
            // 
            // cmbSide
            // 
            this.cmbSide.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSide.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSide.FormattingEnabled = true;
            this.cmbSide.IsForce = false;
            this.cmbSide.Items.AddRange(new object[] {
            "",
            "راست چین",
            "وسط چین",
            "چپ چین"});
            this.cmbSide.Location = new System.Drawing.Point(16, 48);
            this.cmbSide.Name = "cmbSide";
            this.cmbSide.Property = null;
            this.cmbSide.Size = new System.Drawing.Size(150, 21);
            this.cmbSide.TabIndex = 1;
            this.cmbSide.SelectedIndexChanged += new System.EventHandler(this.cmbSide_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(170, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "چیدمان:";
            // 
            // grpImageSettings
            // 
            this.grpImageSettings.Controls.Add(this.btnDeleteImage);
            this.grpImageSettings.Controls.Add(this.label6);
            this.grpImageSettings.Controls.Add(this.nudImageHeight);
            this.grpImageSettings.Controls.Add(this.label5);
            this.grpImageSettings.Controls.Add(this.nudImageWidth);
            this.grpImageSettings.Enabled = false;
            this.grpImageSettings.Location = new System.Drawing.Point(5, 349);
            this.grpImageSettings.Name = "grpImageSettings";
            this.grpImageSettings.Size = new System.Drawing.Size(221, 119);
            this.grpImageSettings.TabIndex = 6;
            this.grpImageSettings.Text = "تنظیمات تصویر";
            this.grpImageSettings.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // btnDeleteImage
            // 
            this.btnDeleteImage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDeleteImage.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnDeleteImage.ImageSize = new System.Drawing.Size(24, 24);
            this.btnDeleteImage.Location = new System.Drawing.Point(63, 82);
            this.btnDeleteImage.Name = "btnDeleteImage";
            this.btnDeleteImage.Size = new System.Drawing.Size(95, 30);
            this.btnDeleteImage.TabIndex = 2;
            this.btnDeleteImage.Text = "حذف تصویر";
            this.btnDeleteImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteImage.Click += new System.EventHandler(this.btnDeleteImage_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(168, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "طول:";
            // 
            // nudImageHeight
            // 
            this.nudImageHeight.Location = new System.Drawing.Point(12, 26);
            this.nudImageHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudImageHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudImageHeight.Name = "nudImageHeight";
            this.nudImageHeight.Size = new System.Drawing.Size(150, 21);
            this.nudImageHeight.TabIndex = 0;
            this.nudImageHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudImageHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudImageHeight.ValueChanged += new System.EventHandler(this.nudImageHeight_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(167, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "عرض:";
            // 
            // nudImageWidth
            // 
            this.nudImageWidth.Location = new System.Drawing.Point(11, 53);
            this.nudImageWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudImageWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudImageWidth.Name = "nudImageWidth";
            this.nudImageWidth.Size = new System.Drawing.Size(150, 21);
            this.nudImageWidth.TabIndex = 1;
            this.nudImageWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudImageWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudImageWidth.ValueChanged += new System.EventHandler(this.nudImageWidth_ValueChanged);
            // 
            // grpBarcodeSettings
            // 
            this.grpBarcodeSettings.Controls.Add(this.label4);
            this.grpBarcodeSettings.Controls.Add(this.cmbSymbology);
            this.grpBarcodeSettings.Controls.Add(this.nudBarcodeHeight);
            this.grpBarcodeSettings.Controls.Add(this.label3);
            this.grpBarcodeSettings.Controls.Add(this.chkShowText);
            this.grpBarcodeSettings.Enabled = false;
            this.grpBarcodeSettings.Location = new System.Drawing.Point(5, 231);
            this.grpBarcodeSettings.Name = "grpBarcodeSettings";
            this.grpBarcodeSettings.Size = new System.Drawing.Size(221, 112);
            this.grpBarcodeSettings.TabIndex = 5;
            this.grpBarcodeSettings.Text = "تنظیمات بارکد";
            this.grpBarcodeSettings.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(167, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "عرض:";
            // 
            // cmbSymbology
            // 
            this.cmbSymbology.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSymbology.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSymbology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbology.FormattingEnabled = true;
            this.cmbSymbology.IsForce = true;
            this.cmbSymbology.Location = new System.Drawing.Point(11, 23);
            this.cmbSymbology.Name = "cmbSymbology";
            this.cmbSymbology.Property = null;
            this.cmbSymbology.Size = new System.Drawing.Size(150, 21);
            this.cmbSymbology.TabIndex = 0;
            this.cmbSymbology.SelectedIndexChanged += new System.EventHandler(this.cmbSymbology_SelectedIndexChanged);
            // 
            // nudBarcodeHeight
            // 
            this.nudBarcodeHeight.Location = new System.Drawing.Point(11, 76);
            this.nudBarcodeHeight.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudBarcodeHeight.Name = "nudBarcodeHeight";
            this.nudBarcodeHeight.Size = new System.Drawing.Size(150, 21);
            this.nudBarcodeHeight.TabIndex = 2;
            this.nudBarcodeHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBarcodeHeight.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudBarcodeHeight.ValueChanged += new System.EventHandler(this.nudBarcodeHeight_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(165, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "نوع بارکد:";
            // 
            // chkShowText
            // 
            this.chkShowText.AutoSize = true;
            this.chkShowText.Location = new System.Drawing.Point(60, 52);
            this.chkShowText.Name = "chkShowText";
            this.chkShowText.Property = null;
            this.chkShowText.Size = new System.Drawing.Size(101, 17);
            this.chkShowText.TabIndex = 1;
            this.chkShowText.Text = "نمایش عدد بارکد";
            this.chkShowText.UseVisualStyleBackColor = true;
            this.chkShowText.CheckedChanged += new System.EventHandler(this.chkShowText_CheckedChanged);
            // 
            // btnSelectLogo
            // 
            this.btnSelectLogo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSelectLogo.Image = global::ValvoTo.Properties.Resources.YourLogo;
            this.btnSelectLogo.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSelectLogo.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSelectLogo.Location = new System.Drawing.Point(68, 474);
            this.btnSelectLogo.Name = "btnSelectLogo";
            this.btnSelectLogo.Size = new System.Drawing.Size(95, 30);
            this.btnSelectLogo.TabIndex = 7;
            this.btnSelectLogo.Text = "تصویر";
            this.btnSelectLogo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectLogo.Click += new System.EventHandler(this.btnSelectLogo_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnExit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnExit.ImageSize = new System.Drawing.Size(24, 24);
            this.btnExit.Location = new System.Drawing.Point(17, 513);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(95, 30);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "خروج";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.Image = global::ValvoTo.Properties.Resources.Save;
            this.btnSave.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSave.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSave.Location = new System.Drawing.Point(118, 513);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "ذخیره";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkIsBarcode
            // 
            this.chkIsBarcode.AutoSize = true;
            this.chkIsBarcode.Location = new System.Drawing.Point(119, 208);
            this.chkIsBarcode.Name = "chkIsBarcode";
            this.chkIsBarcode.Property = null;
            this.chkIsBarcode.Size = new System.Drawing.Size(47, 17);
            this.chkIsBarcode.TabIndex = 4;
            this.chkIsBarcode.Text = "بارکد";
            this.chkIsBarcode.UseVisualStyleBackColor = true;
            this.chkIsBarcode.CheckedChanged += new System.EventHandler(this.chkIsBarcode_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "پیشوند:";
            // 
            // txtAfterText
            // 
            this.txtAfterText.ChangeFocusOnEnter = true;
            this.txtAfterText.IsEnglishBox = false;
            this.txtAfterText.IsForce = false;
            this.txtAfterText.Location = new System.Drawing.Point(16, 104);
            this.txtAfterText.Name = "txtAfterText";
            this.txtAfterText.Property = null;
            this.txtAfterText.Size = new System.Drawing.Size(150, 21);
            this.txtAfterText.TabIndex = 3;
            this.txtAfterText.TextChanged += new System.EventHandler(this.txtAfterText_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(172, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "پسوند:";
            // 
            // txtBeforText
            // 
            this.txtBeforText.ChangeFocusOnEnter = true;
            this.txtBeforText.IsEnglishBox = false;
            this.txtBeforText.IsForce = false;
            this.txtBeforText.Location = new System.Drawing.Point(16, 77);
            this.txtBeforText.Name = "txtBeforText";
            this.txtBeforText.Property = null;
            this.txtBeforText.Size = new System.Drawing.Size(150, 21);
            this.txtBeforText.TabIndex = 2;
            this.txtBeforText.TextChanged += new System.EventHandler(this.txtBeforText_TextChanged);
            // 
            // btnSelectFont
            // 
            this.btnSelectFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFont.Image = global::ValvoTo.Properties.Resources.Font;
            this.btnSelectFont.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSelectFont.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSelectFont.Location = new System.Drawing.Point(42, 8);
            this.btnSelectFont.Name = "btnSelectFont";
            this.btnSelectFont.Size = new System.Drawing.Size(124, 30);
            this.btnSelectFont.TabIndex = 0;
            this.btnSelectFont.Text = "قلم";
            this.btnSelectFont.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectFont.Click += new System.EventHandler(this.btnSelectFont_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Location = new System.Drawing.Point(3, 3);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(274, 139);
            this.pnlMain.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.pnlMain);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(533, 555);
            this.panel4.TabIndex = 3;
            // 
            // DesignLabelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 555);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Name = "DesignLabelForm";
            this.Text = "طراحی لیبل";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DesignLabelForm_FormClosing);
            this.Load += new System.EventHandler(this.DesignLabelForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpImageSettings)).EndInit();
            this.grpImageSettings.ResumeLayout(false);
            this.grpImageSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBarcodeSettings)).EndInit();
            this.grpBarcodeSettings.ResumeLayout(false);
            this.grpBarcodeSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBarcodeHeight)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSelectFont;
        private System.Windows.Forms.Label label2;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtAfterText;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtBeforText;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudBarcodeHeight;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowText;
        private System.Windows.Forms.Label label3;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbSymbology;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkIsBarcode;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panel4;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnExit;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSave;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSelectLogo;
        private Janus.Windows.EditControls.UIGroupBox grpImageSettings;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudImageHeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudImageWidth;
        private Janus.Windows.EditControls.UIGroupBox grpBarcodeSettings;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnDeleteImage;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbSide;
        private System.Windows.Forms.Label label7;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkLTR;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkTwoLine;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCalculateDiscount;
    }
}
