using ValvoTo.Forms.Sale;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Sale;
using ValvoTo.Properties;

namespace ValvoTo.Forms.Sale
{
    partial class SelectSaleGridColumnForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkRow = new MyCheckedBoxUserControl();
            this.chkCount = new MyCheckedBoxUserControl();
            this.chkAutoDiscount = new MyCheckedBoxUserControl();
            this.chkTaxAndToll = new MyCheckedBoxUserControl();
            this.chkTotalPrice = new MyCheckedBoxUserControl();
            this.chkGoodName = new MyCheckedBoxUserControl();
            this.chkManualDiscount = new MyCheckedBoxUserControl();
            this.btnCancel = new MyJanusButtonUserControl();
            this.btnOk = new MyJanusButtonUserControl();
            this.chkUnitPrice = new MyCheckedBoxUserControl();
            this.chkUnit = new MyCheckedBoxUserControl();
            this.chkCode = new MyCheckedBoxUserControl();
            this.chkRowDescription = new MyCheckedBoxUserControl();
            this.chkShowPrice = new MyCheckedBoxUserControl();
            this.cmbSalePrices2 = new MyComboBoxUserControl();
            this.SuspendLayout();
            // 
            // chkRow
            // 
            this.chkRow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkRow.AutoSize = true;
            this.chkRow.Checked = true;
            this.chkRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRow.Location = new System.Drawing.Point(217, 15);
            this.chkRow.Name = "chkRow";
            this.chkRow.Property = null;
            this.chkRow.Size = new System.Drawing.Size(48, 17);
            this.chkRow.TabIndex = 0;
            this.chkRow.Text = "ردیف";
            this.chkRow.UseVisualStyleBackColor = true;
            // 
            // chkCount
            // 
            this.chkCount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkCount.AutoSize = true;
            this.chkCount.Checked = true;
            this.chkCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCount.Location = new System.Drawing.Point(214, 135);
            this.chkCount.Name = "chkCount";
            this.chkCount.Property = null;
            this.chkCount.Size = new System.Drawing.Size(51, 17);
            this.chkCount.TabIndex = 4;
            this.chkCount.Text = "مقدار";
            this.chkCount.UseVisualStyleBackColor = true;
            // 
            // chkAutoDiscount
            // 
            this.chkAutoDiscount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkAutoDiscount.AutoSize = true;
            this.chkAutoDiscount.Location = new System.Drawing.Point(157, 207);
            this.chkAutoDiscount.Name = "chkAutoDiscount";
            this.chkAutoDiscount.Property = null;
            this.chkAutoDiscount.Size = new System.Drawing.Size(108, 17);
            this.chkAutoDiscount.TabIndex = 7;
            this.chkAutoDiscount.Text = "تخفیف طبق جدول";
            this.chkAutoDiscount.UseVisualStyleBackColor = true;
            // 
            // chkTaxAndToll
            // 
            this.chkTaxAndToll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkTaxAndToll.AutoSize = true;
            this.chkTaxAndToll.Location = new System.Drawing.Point(168, 231);
            this.chkTaxAndToll.Name = "chkTaxAndToll";
            this.chkTaxAndToll.Property = null;
            this.chkTaxAndToll.Size = new System.Drawing.Size(97, 17);
            this.chkTaxAndToll.TabIndex = 8;
            this.chkTaxAndToll.Text = "مالیات و عوارض";
            this.chkTaxAndToll.UseVisualStyleBackColor = true;
            // 
            // chkTotalPrice
            // 
            this.chkTotalPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkTotalPrice.AutoSize = true;
            this.chkTotalPrice.Checked = true;
            this.chkTotalPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTotalPrice.Location = new System.Drawing.Point(203, 255);
            this.chkTotalPrice.Name = "chkTotalPrice";
            this.chkTotalPrice.Property = null;
            this.chkTotalPrice.Size = new System.Drawing.Size(62, 17);
            this.chkTotalPrice.TabIndex = 9;
            this.chkTotalPrice.Text = "جمع کل";
            this.chkTotalPrice.UseVisualStyleBackColor = true;
            // 
            // chkGoodName
            // 
            this.chkGoodName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkGoodName.AutoSize = true;
            this.chkGoodName.Checked = true;
            this.chkGoodName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGoodName.Location = new System.Drawing.Point(208, 39);
            this.chkGoodName.Name = "chkGoodName";
            this.chkGoodName.Property = null;
            this.chkGoodName.Size = new System.Drawing.Size(57, 17);
            this.chkGoodName.TabIndex = 1;
            this.chkGoodName.Text = "نام کالا";
            this.chkGoodName.UseVisualStyleBackColor = true;
            // 
            // chkManualDiscount
            // 
            this.chkManualDiscount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkManualDiscount.AutoSize = true;
            this.chkManualDiscount.Checked = true;
            this.chkManualDiscount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkManualDiscount.Location = new System.Drawing.Point(175, 183);
            this.chkManualDiscount.Name = "chkManualDiscount";
            this.chkManualDiscount.Property = null;
            this.chkManualDiscount.Size = new System.Drawing.Size(90, 17);
            this.chkManualDiscount.TabIndex = 6;
            this.chkManualDiscount.Text = "تخفیف دستی";
            this.chkManualDiscount.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = Resources.Cancel;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(69, 344);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Image = Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(170, 344);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkUnitPrice
            // 
            this.chkUnitPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkUnitPrice.AutoSize = true;
            this.chkUnitPrice.Checked = true;
            this.chkUnitPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUnitPrice.Location = new System.Drawing.Point(223, 87);
            this.chkUnitPrice.Name = "chkUnitPrice";
            this.chkUnitPrice.Property = null;
            this.chkUnitPrice.Size = new System.Drawing.Size(42, 17);
            this.chkUnitPrice.TabIndex = 3;
            this.chkUnitPrice.Text = "فی";
            this.chkUnitPrice.UseVisualStyleBackColor = true;
            // 
            // chkUnit
            // 
            this.chkUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkUnit.AutoSize = true;
            this.chkUnit.Location = new System.Drawing.Point(218, 159);
            this.chkUnit.Name = "chkUnit";
            this.chkUnit.Property = null;
            this.chkUnit.Size = new System.Drawing.Size(47, 17);
            this.chkUnit.TabIndex = 5;
            this.chkUnit.Text = "واحد";
            this.chkUnit.UseVisualStyleBackColor = true;
            // 
            // chkCode
            // 
            this.chkCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkCode.AutoSize = true;
            this.chkCode.Checked = true;
            this.chkCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCode.Location = new System.Drawing.Point(210, 63);
            this.chkCode.Name = "chkCode";
            this.chkCode.Property = null;
            this.chkCode.Size = new System.Drawing.Size(55, 17);
            this.chkCode.TabIndex = 2;
            this.chkCode.Text = "کد کالا";
            this.chkCode.UseVisualStyleBackColor = true;
            // 
            // chkRowDescription
            // 
            this.chkRowDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkRowDescription.AutoSize = true;
            this.chkRowDescription.Location = new System.Drawing.Point(199, 279);
            this.chkRowDescription.Name = "chkRowDescription";
            this.chkRowDescription.Property = null;
            this.chkRowDescription.Size = new System.Drawing.Size(66, 17);
            this.chkRowDescription.TabIndex = 10;
            this.chkRowDescription.Text = "توضیحات";
            this.chkRowDescription.UseVisualStyleBackColor = true;
            // 
            // chkShowPrice
            // 
            this.chkShowPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowPrice.AutoSize = true;
            this.chkShowPrice.Location = new System.Drawing.Point(181, 111);
            this.chkShowPrice.Name = "chkShowPrice";
            this.chkShowPrice.Property = null;
            this.chkShowPrice.Size = new System.Drawing.Size(84, 17);
            this.chkShowPrice.TabIndex = 13;
            this.chkShowPrice.Text = "فی نمایشی";
            this.chkShowPrice.UseVisualStyleBackColor = true;
            this.chkShowPrice.CheckedChanged += new System.EventHandler(this.chkShowPrice_CheckedChanged);
            // 
            // cmbSalePrices2
            // 
            this.cmbSalePrices2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbSalePrices2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSalePrices2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSalePrices2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSalePrices2.FormattingEnabled = true;
            this.cmbSalePrices2.IsForce = true;
            this.cmbSalePrices2.Location = new System.Drawing.Point(12, 109);
            this.cmbSalePrices2.Name = "cmbSalePrices2";
            this.cmbSalePrices2.Property = null;
            this.cmbSalePrices2.Size = new System.Drawing.Size(163, 21);
            this.cmbSalePrices2.TabIndex = 19;
            // 
            // SelectSaleGridColumnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 386);
            this.Controls.Add(this.cmbSalePrices2);
            this.Controls.Add(this.chkShowPrice);
            this.Controls.Add(this.chkRowDescription);
            this.Controls.Add(this.chkCode);
            this.Controls.Add(this.chkUnit);
            this.Controls.Add(this.chkUnitPrice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkManualDiscount);
            this.Controls.Add(this.chkGoodName);
            this.Controls.Add(this.chkTotalPrice);
            this.Controls.Add(this.chkTaxAndToll);
            this.Controls.Add(this.chkAutoDiscount);
            this.Controls.Add(this.chkCount);
            this.Controls.Add(this.chkRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSaleGridColumnForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.SelectColumnForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyCheckedBoxUserControl chkRow;
        private MyCheckedBoxUserControl chkCount;
        private MyCheckedBoxUserControl chkAutoDiscount;
        private MyCheckedBoxUserControl chkTaxAndToll;
        private MyCheckedBoxUserControl chkTotalPrice;
        private MyCheckedBoxUserControl chkGoodName;
        private MyCheckedBoxUserControl chkManualDiscount;
        private MyJanusButtonUserControl btnCancel;
        private MyJanusButtonUserControl btnOk;
        private MyCheckedBoxUserControl chkUnitPrice;
        private MyCheckedBoxUserControl chkUnit;
        private MyCheckedBoxUserControl chkCode;
        private MyCheckedBoxUserControl chkRowDescription;
        private MyCheckedBoxUserControl chkShowPrice;
        private MyComboBoxUserControl cmbSalePrices2;
    }
}
