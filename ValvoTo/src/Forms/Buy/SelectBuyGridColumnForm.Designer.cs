namespace ValvoTo.Forms.Buy
{
    partial class SelectBuyGridColumnForm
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
            this.chkRow = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkCount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkTaxAndToll = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkTotalPrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkGoodName = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkDiscount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkUnitPrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkUnit = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkIsGift = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkGoodCode = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nudRoundAmount = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.rdoRoundDown = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoRoundUp = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoAuto = new Janus.Windows.EditControls.UIRadioButton();
            this.SuspendLayout();
            // 
            // chkRow
            // 
            this.chkRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRow.AutoSize = true;
            this.chkRow.Checked = true;
            this.chkRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRow.Location = new System.Drawing.Point(325, 73);
            this.chkRow.Name = "chkRow";
            this.chkRow.Property = null;
            this.chkRow.Size = new System.Drawing.Size(48, 17);
            this.chkRow.TabIndex = 0;
            this.chkRow.Text = "ردیف";
            this.chkRow.UseVisualStyleBackColor = true;
            // 
            // chkCount
            // 
            this.chkCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCount.AutoSize = true;
            this.chkCount.Checked = true;
            this.chkCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCount.Location = new System.Drawing.Point(322, 165);
            this.chkCount.Name = "chkCount";
            this.chkCount.Property = null;
            this.chkCount.Size = new System.Drawing.Size(51, 17);
            this.chkCount.TabIndex = 3;
            this.chkCount.Text = "مقدار";
            this.chkCount.UseVisualStyleBackColor = true;
            // 
            // chkTaxAndToll
            // 
            this.chkTaxAndToll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTaxAndToll.AutoSize = true;
            this.chkTaxAndToll.Checked = true;
            this.chkTaxAndToll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTaxAndToll.Location = new System.Drawing.Point(276, 257);
            this.chkTaxAndToll.Name = "chkTaxAndToll";
            this.chkTaxAndToll.Property = null;
            this.chkTaxAndToll.Size = new System.Drawing.Size(97, 17);
            this.chkTaxAndToll.TabIndex = 7;
            this.chkTaxAndToll.Text = "مالیات و عوارض";
            this.chkTaxAndToll.UseVisualStyleBackColor = true;
            // 
            // chkTotalPrice
            // 
            this.chkTotalPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTotalPrice.AutoSize = true;
            this.chkTotalPrice.Checked = true;
            this.chkTotalPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTotalPrice.Location = new System.Drawing.Point(311, 280);
            this.chkTotalPrice.Name = "chkTotalPrice";
            this.chkTotalPrice.Property = null;
            this.chkTotalPrice.Size = new System.Drawing.Size(62, 17);
            this.chkTotalPrice.TabIndex = 8;
            this.chkTotalPrice.Text = "جمع کل";
            this.chkTotalPrice.UseVisualStyleBackColor = true;
            // 
            // chkGoodName
            // 
            this.chkGoodName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGoodName.AutoSize = true;
            this.chkGoodName.Checked = true;
            this.chkGoodName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGoodName.Location = new System.Drawing.Point(316, 119);
            this.chkGoodName.Name = "chkGoodName";
            this.chkGoodName.Property = null;
            this.chkGoodName.Size = new System.Drawing.Size(57, 17);
            this.chkGoodName.TabIndex = 1;
            this.chkGoodName.Text = "نام کالا";
            this.chkGoodName.UseVisualStyleBackColor = true;
            // 
            // chkDiscount
            // 
            this.chkDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDiscount.AutoSize = true;
            this.chkDiscount.Checked = true;
            this.chkDiscount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDiscount.Location = new System.Drawing.Point(317, 211);
            this.chkDiscount.Name = "chkDiscount";
            this.chkDiscount.Property = null;
            this.chkDiscount.Size = new System.Drawing.Size(56, 17);
            this.chkDiscount.TabIndex = 5;
            this.chkDiscount.Text = "تخفیف";
            this.chkDiscount.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = ValvoTo.Properties.Resources.Cancel;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(105, 328);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Image = ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(206, 328);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkUnitPrice
            // 
            this.chkUnitPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkUnitPrice.AutoSize = true;
            this.chkUnitPrice.Checked = true;
            this.chkUnitPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUnitPrice.Location = new System.Drawing.Point(331, 142);
            this.chkUnitPrice.Name = "chkUnitPrice";
            this.chkUnitPrice.Property = null;
            this.chkUnitPrice.Size = new System.Drawing.Size(42, 17);
            this.chkUnitPrice.TabIndex = 2;
            this.chkUnitPrice.Text = "فی";
            this.chkUnitPrice.UseVisualStyleBackColor = true;
            // 
            // chkUnit
            // 
            this.chkUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkUnit.AutoSize = true;
            this.chkUnit.Checked = true;
            this.chkUnit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUnit.Location = new System.Drawing.Point(326, 188);
            this.chkUnit.Name = "chkUnit";
            this.chkUnit.Property = null;
            this.chkUnit.Size = new System.Drawing.Size(47, 17);
            this.chkUnit.TabIndex = 4;
            this.chkUnit.Text = "واحد";
            this.chkUnit.UseVisualStyleBackColor = true;
            // 
            // chkIsGift
            // 
            this.chkIsGift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsGift.AutoSize = true;
            this.chkIsGift.Checked = true;
            this.chkIsGift.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsGift.Location = new System.Drawing.Point(324, 234);
            this.chkIsGift.Name = "chkIsGift";
            this.chkIsGift.Property = null;
            this.chkIsGift.Size = new System.Drawing.Size(49, 17);
            this.chkIsGift.TabIndex = 6;
            this.chkIsGift.Text = "هدیه";
            this.chkIsGift.UseVisualStyleBackColor = true;
            // 
            // chkGoodCode
            // 
            this.chkGoodCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGoodCode.AutoSize = true;
            this.chkGoodCode.Checked = true;
            this.chkGoodCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGoodCode.Location = new System.Drawing.Point(318, 96);
            this.chkGoodCode.Name = "chkGoodCode";
            this.chkGoodCode.Property = null;
            this.chkGoodCode.Size = new System.Drawing.Size(55, 17);
            this.chkGoodCode.TabIndex = 1;
            this.chkGoodCode.Text = "کد کالا";
            this.chkGoodCode.UseVisualStyleBackColor = true;
            // 
            // nudRoundAmount
            // 
            this.nudRoundAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudRoundAmount.Location = new System.Drawing.Point(220, 36);
            this.nudRoundAmount.Maximum = 50000;
            this.nudRoundAmount.Name = "nudRoundAmount";
            this.nudRoundAmount.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.nudRoundAmount.Office2007CustomColor = System.Drawing.Color.SteelBlue;
            this.nudRoundAmount.Size = new System.Drawing.Size(81, 21);
            this.nudRoundAmount.TabIndex = 49;
            this.nudRoundAmount.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nudRoundAmount.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Navy;
            this.label8.Location = new System.Drawing.Point(142, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(253, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "گرد کردن مبلغ زمان تعیین قیمت فروش نسبت به خرید:";
            // 
            // rdoRoundDown
            // 
            this.rdoRoundDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoRoundDown.Location = new System.Drawing.Point(155, 36);
            this.rdoRoundDown.Name = "rdoRoundDown";
            this.rdoRoundDown.Size = new System.Drawing.Size(58, 23);
            this.rdoRoundDown.TabIndex = 50;
            this.rdoRoundDown.Text = "به پایین";
            // 
            // rdoRoundUp
            // 
            this.rdoRoundUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoRoundUp.Location = new System.Drawing.Point(100, 36);
            this.rdoRoundUp.Name = "rdoRoundUp";
            this.rdoRoundUp.Size = new System.Drawing.Size(53, 23);
            this.rdoRoundUp.TabIndex = 51;
            this.rdoRoundUp.Text = "به بالا";
            // 
            // rdoAuto
            // 
            this.rdoAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAuto.Checked = true;
            this.rdoAuto.Location = new System.Drawing.Point(41, 36);
            this.rdoAuto.Name = "rdoAuto";
            this.rdoAuto.Size = new System.Drawing.Size(57, 23);
            this.rdoAuto.TabIndex = 52;
            this.rdoAuto.TabStop = true;
            this.rdoAuto.Text = "خودکار";
            // 
            // SelectBuyGridColumnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 370);
            this.Controls.Add(this.nudRoundAmount);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.rdoRoundDown);
            this.Controls.Add(this.rdoRoundUp);
            this.Controls.Add(this.rdoAuto);
            this.Controls.Add(this.chkUnit);
            this.Controls.Add(this.chkUnitPrice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkDiscount);
            this.Controls.Add(this.chkGoodCode);
            this.Controls.Add(this.chkGoodName);
            this.Controls.Add(this.chkTotalPrice);
            this.Controls.Add(this.chkTaxAndToll);
            this.Controls.Add(this.chkIsGift);
            this.Controls.Add(this.chkCount);
            this.Controls.Add(this.chkRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectBuyGridColumnForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.SelectColumnForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkRow;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCount;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkTaxAndToll;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkTotalPrice;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGoodName;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDiscount;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkUnitPrice;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkUnit;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkIsGift;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGoodCode;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nudRoundAmount;
        private System.Windows.Forms.Label label8;
        private Janus.Windows.EditControls.UIRadioButton rdoRoundDown;
        private Janus.Windows.EditControls.UIRadioButton rdoRoundUp;
        private Janus.Windows.EditControls.UIRadioButton rdoAuto;
    }
}
