namespace ValvoTo.Forms.Global
{
    partial class GoodTextBoxSettingsForm
    {
        private void InitializeComponent()
        {
            this.pnlSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.chkStartWith = new System.Windows.Forms.CheckBox();
            this.chkShowPrice = new System.Windows.Forms.CheckBox();
            this.chkShowCode = new System.Windows.Forms.CheckBox();
            this.chkShowGoodCount = new System.Windows.Forms.CheckBox();
            this.chkSearchSecondChar = new System.Windows.Forms.CheckBox();
            this.chkJustHasCount = new System.Windows.Forms.CheckBox();
            this.nudFontSize = new System.Windows.Forms.NumericUpDown();
            this.cmbPriceProp = new System.Windows.Forms.ComboBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudFontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSettings
            // 
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSettings.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlSettings.Padding = new System.Windows.Forms.Padding(8);
            this.pnlSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.chkStartWith, this.chkShowPrice, this.chkShowCode, this.chkShowGoodCount, this.chkSearchSecondChar, this.chkJustHasCount,
                new System.Windows.Forms.Label { Text = "اندازه قلم:", AutoSize = true }, this.nudFontSize,
                new System.Windows.Forms.Label { Text = "قیمت نمایش داده شده:", AutoSize = true }, this.cmbPriceProp });
            this.chkStartWith.AutoSize = this.chkShowPrice.AutoSize = this.chkShowCode.AutoSize = true;
            this.chkShowGoodCount.AutoSize = this.chkSearchSecondChar.AutoSize = this.chkJustHasCount.AutoSize = true;
            this.chkStartWith.Text = "جستجو از ابتدای نام کالا";
            this.chkShowPrice.Text = "نمایش قیمت";
            this.chkShowCode.Text = "نمایش کد کالا";
            this.chkShowGoodCount.Text = "نمایش موجودی";
            this.chkSearchSecondChar.Text = "جستجو از حرف دوم";
            this.chkJustHasCount.Text = "فقط کالاهای دارای موجودی";
            this.nudFontSize.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudFontSize.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.nudFontSize.Value = new decimal(new int[] { 9, 0, 0, 0 });
            this.cmbPriceProp.DisplayMember = "PropertyName";
            this.cmbPriceProp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceProp.Size = new System.Drawing.Size(180, 21);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Text = "انصراف";
            // 
            // GoodTextBoxSettingsForm
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(260, 330);
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoodTextBoxSettingsForm";
            this.Text = "تنظیمات جستجوی کالا";
            ((System.ComponentModel.ISupportInitialize)(this.nudFontSize)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel pnlSettings;
        private System.Windows.Forms.CheckBox chkStartWith;
        private System.Windows.Forms.CheckBox chkShowPrice;
        private System.Windows.Forms.CheckBox chkShowCode;
        private System.Windows.Forms.CheckBox chkShowGoodCount;
        private System.Windows.Forms.CheckBox chkSearchSecondChar;
        private System.Windows.Forms.CheckBox chkJustHasCount;
        private System.Windows.Forms.NumericUpDown nudFontSize;
        private System.Windows.Forms.ComboBox cmbPriceProp;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
