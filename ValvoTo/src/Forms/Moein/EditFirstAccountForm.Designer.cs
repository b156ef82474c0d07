namespace ValvoTo.Forms.Moein
{
    partial class EditFirstAccountForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCode;
        private System.Windows.Forms.Label lblCodeName;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebFirst;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label label3;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebEditReminder;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoCreditor;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoDebtor;
        private System.Windows.Forms.Label lblAccountNumber;
        private System.Windows.Forms.Label lblBank;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbAccountNumbers;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbBanks;
        private ValvoTo.UserControls.Global.ListTextBoxUserControl listTextBoxUserControl1;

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
            this.nebCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblCodeName = new System.Windows.Forms.Label();
            this.nebFirst = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nebEditReminder = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.rdoCreditor = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoDebtor = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.lblAccountNumber = new System.Windows.Forms.Label();
            this.lblBank = new System.Windows.Forms.Label();
            this.cmbAccountNumbers = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.cmbBanks = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.listTextBoxUserControl1 = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.SuspendLayout();
            // 
            // nebCode
            // 
            this.nebCode.AllowDot = false;
            this.nebCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCode.IsForce = false;
            this.nebCode.IsNumber = true;
            this.nebCode.IsPhone = false;
            this.nebCode.Location = new System.Drawing.Point(363, 51);
            this.nebCode.MaxLength = 28;
            this.nebCode.Name = "nebCode";
            this.nebCode.Property = null;
            this.nebCode.RaiseEvent = true;
            this.nebCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCode.Size = new System.Drawing.Size(80, 21);
            this.nebCode.TabIndex = 114;
            this.nebCode.Text = "0";
            this.nebCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebCode_KeyDown);
            // 
            // lblCodeName
            // 
            this.lblCodeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCodeName.AutoSize = true;
            this.lblCodeName.BackColor = System.Drawing.Color.Transparent;
            this.lblCodeName.ForeColor = System.Drawing.Color.Black;
            this.lblCodeName.Location = new System.Drawing.Point(449, 50);
            this.lblCodeName.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblCodeName.Name = "lblCodeName";
            this.lblCodeName.Size = new System.Drawing.Size(39, 20);
            this.lblCodeName.TabIndex = 116;
            this.lblCodeName.Text = "کد/نام:";
            this.lblCodeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nebFirst
            // 
            this.nebFirst.AllowDot = false;
            this.nebFirst.BackColor = System.Drawing.Color.Yellow;
            this.nebFirst.IsForce = false;
            this.nebFirst.IsNumber = false;
            this.nebFirst.IsPhone = false;
            this.nebFirst.Location = new System.Drawing.Point(267, 99);
            this.nebFirst.MaxLength = 30;
            this.nebFirst.Name = "nebFirst";
            this.nebFirst.Property = null;
            this.nebFirst.RaiseEvent = true;
            this.nebFirst.ReadOnly = true;
            this.nebFirst.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebFirst.Size = new System.Drawing.Size(176, 21);
            this.nebFirst.TabIndex = 117;
            this.nebFirst.Text = "0";
            this.nebFirst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebFirst.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(449, 100);
            this.label1.MinimumSize = new System.Drawing.Size(0, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 20);
            this.label1.TabIndex = 118;
            this.label1.Text = "مانده حساب ابتدای دوره:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblState
            // 
            this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblState.BackColor = System.Drawing.Color.Transparent;
            this.lblState.ForeColor = System.Drawing.Color.Black;
            this.lblState.Location = new System.Drawing.Point(139, 100);
            this.lblState.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(122, 20);
            this.lblState.TabIndex = 119;
            this.lblState.Text = "---";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(449, 146);
            this.label3.MinimumSize = new System.Drawing.Size(0, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 20);
            this.label3.TabIndex = 121;
            this.label3.Text = "ویرایش مانده حساب:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nebEditReminder
            // 
            this.nebEditReminder.AllowDot = false;
            this.nebEditReminder.BackColor = System.Drawing.Color.White;
            this.nebEditReminder.IsForce = false;
            this.nebEditReminder.IsNumber = false;
            this.nebEditReminder.IsPhone = false;
            this.nebEditReminder.Location = new System.Drawing.Point(267, 145);
            this.nebEditReminder.MaxLength = 30;
            this.nebEditReminder.Name = "nebEditReminder";
            this.nebEditReminder.Property = null;
            this.nebEditReminder.RaiseEvent = true;
            this.nebEditReminder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebEditReminder.Size = new System.Drawing.Size(176, 21);
            this.nebEditReminder.TabIndex = 120;
            this.nebEditReminder.Text = "0";
            this.nebEditReminder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebEditReminder.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(193, 212);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 123;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(294, 212);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 122;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rdoCreditor
            // 
            this.rdoCreditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoCreditor.AutoSize = true;
            this.rdoCreditor.Location = new System.Drawing.Point(139, 148);
            this.rdoCreditor.Name = "rdoCreditor";
            this.rdoCreditor.Size = new System.Drawing.Size(63, 17);
            this.rdoCreditor.TabIndex = 125;
            this.rdoCreditor.Text = "بستانکار";
            this.rdoCreditor.UseVisualStyleBackColor = true;
            // 
            // rdoDebtor
            // 
            this.rdoDebtor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoDebtor.AutoSize = true;
            this.rdoDebtor.Checked = true;
            this.rdoDebtor.Location = new System.Drawing.Point(206, 148);
            this.rdoDebtor.Name = "rdoDebtor";
            this.rdoDebtor.Size = new System.Drawing.Size(55, 17);
            this.rdoDebtor.TabIndex = 124;
            this.rdoDebtor.TabStop = true;
            this.rdoDebtor.Text = "بدهکار";
            this.rdoDebtor.UseVisualStyleBackColor = true;
            // 
            // lblAccountNumber
            // 
            this.lblAccountNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAccountNumber.AutoSize = true;
            this.lblAccountNumber.Location = new System.Drawing.Point(448, 53);
            this.lblAccountNumber.Name = "lblAccountNumber";
            this.lblAccountNumber.Size = new System.Drawing.Size(75, 13);
            this.lblAccountNumber.TabIndex = 129;
            this.lblAccountNumber.Text = "شماره حساب:";
            // 
            // lblBank
            // 
            this.lblBank.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBank.AutoSize = true;
            this.lblBank.Location = new System.Drawing.Point(449, 26);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(31, 13);
            this.lblBank.TabIndex = 128;
            this.lblBank.Text = "بانک:";
            // 
            // cmbAccountNumbers
            // 
            this.cmbAccountNumbers.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbAccountNumbers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAccountNumbers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAccountNumbers.FormattingEnabled = true;
            this.cmbAccountNumbers.IsForce = true;
            this.cmbAccountNumbers.Location = new System.Drawing.Point(267, 51);
            this.cmbAccountNumbers.Name = "cmbAccountNumbers";
            this.cmbAccountNumbers.Property = null;
            this.cmbAccountNumbers.Size = new System.Drawing.Size(176, 21);
            this.cmbAccountNumbers.TabIndex = 127;
            this.cmbAccountNumbers.SelectedIndexChanged += new System.EventHandler(this.cmbAccountNumbers_SelectedIndexChanged);
            // 
            // cmbBanks
            // 
            this.cmbBanks.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbBanks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBanks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBanks.FormattingEnabled = true;
            this.cmbBanks.IsForce = true;
            this.cmbBanks.Location = new System.Drawing.Point(267, 23);
            this.cmbBanks.Name = "cmbBanks";
            this.cmbBanks.Property = null;
            this.cmbBanks.Size = new System.Drawing.Size(176, 21);
            this.cmbBanks.TabIndex = 126;
            this.cmbBanks.SelectedIndexChanged += new System.EventHandler(this.cmbBanks_SelectedIndexChanged);
            this.cmbBanks.TextChanged += new System.EventHandler(this.cmbBanks_TextChanged);
            // 
            // listTextBoxUserControl1
            // 
            this.listTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.listTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.listTextBoxUserControl1.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.CS;
            this.listTextBoxUserControl1.Location = new System.Drawing.Point(139, 51);
            this.listTextBoxUserControl1.Name = "listTextBoxUserControl1";
            this.listTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.listTextBoxUserControl1.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.listTextBoxUserControl1.Size = new System.Drawing.Size(223, 26);
            this.listTextBoxUserControl1.TabIndex = 130;
            this.listTextBoxUserControl1.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(this.listTextBoxUserControl1_SelectedIDChanged);
            this.listTextBoxUserControl1.TextChange += new ValvoTo.UserControls.Global.ItemTextChangeEventHandler(this.listTextBoxUserControl1_TextChange);
            // 
            // EditFirstAccountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 268);
            this.Controls.Add(this.listTextBoxUserControl1);
            this.Controls.Add(this.lblBank);
            this.Controls.Add(this.cmbBanks);
            this.Controls.Add(this.rdoCreditor);
            this.Controls.Add(this.rdoDebtor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nebEditReminder);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nebFirst);
            this.Controls.Add(this.nebCode);
            this.Controls.Add(this.lblCodeName);
            this.Controls.Add(this.lblAccountNumber);
            this.Controls.Add(this.cmbAccountNumbers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditFirstAccountForm";
            this.Text = "اصلاح سند مانده حساب ابتدای دوره";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
