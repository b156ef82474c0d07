namespace ValvoTo.Forms.Global
{
    partial class GlobalSettingsForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.nudTax = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkShowCashAccount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.nudToll = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.chkShowDateAndTime = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkMute = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.rdoBigToolBar = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoSmallToolBar = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.chkShowTotalSale = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.grpServerSettings = new Janus.Windows.EditControls.UIGroupBox();
            this.chkAskExitPersonel = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnBarcodeScannerChars = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnBarcodeScanerIDCarts = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkActiveWireLessBarCode = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkDouplicateOpen = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkNotCalculateTaxInSale = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkNotCalculateTaxInBuy = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowTotalGetPay = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.grpLocalSettings = new Janus.Windows.EditControls.UIGroupBox();
            this.chkAdminCanSelectCash = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.cmbCallerIDBaudRate = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.cmbCallerIDPort = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.chkActiveCallerID = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.chkShowCashNameInMainForm = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowUserNameInMainForm = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowDateAndTimeInMainForm = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.cmbRFIDPorts = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.chkActiveCustomerRFID = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpServerSettings)).BeginInit();
            this.grpServerSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpLocalSettings)).BeginInit();
            this.grpLocalSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(409, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "مالیات:";
            // 
            // nudTax
            // 
            this.nudTax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudTax.DecimalPlaces = 1;
            this.nudTax.Location = new System.Drawing.Point(323, 25);
            this.nudTax.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudTax.Name = "nudTax";
            this.nudTax.Size = new System.Drawing.Size(80, 21);
            this.nudTax.TabIndex = 0;
            this.nudTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(299, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "%";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(202, 478);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(303, 478);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "ذخیره";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkShowCashAccount
            // 
            this.chkShowCashAccount.AutoSize = true;
            this.chkShowCashAccount.Checked = true;
            this.chkShowCashAccount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowCashAccount.Location = new System.Drawing.Point(358, 86);
            this.chkShowCashAccount.Name = "chkShowCashAccount";
            this.chkShowCashAccount.Property = null;
            this.chkShowCashAccount.Size = new System.Drawing.Size(196, 17);
            this.chkShowCashAccount.TabIndex = 4;
            this.chkShowCashAccount.Text = "نمایش موجودی صندوق در فرم اصلی";
            this.chkShowCashAccount.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(129, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "%";
            // 
            // nudToll
            // 
            this.nudToll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudToll.DecimalPlaces = 1;
            this.nudToll.Location = new System.Drawing.Point(153, 25);
            this.nudToll.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudToll.Name = "nudToll";
            this.nudToll.Size = new System.Drawing.Size(80, 21);
            this.nudToll.TabIndex = 1;
            this.nudToll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(239, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "عوارض:";
            // 
            // chkShowDateAndTime
            // 
            this.chkShowDateAndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowDateAndTime.AutoSize = true;
            this.chkShowDateAndTime.Location = new System.Drawing.Point(345, 49);
            this.chkShowDateAndTime.Name = "chkShowDateAndTime";
            this.chkShowDateAndTime.Property = null;
            this.chkShowDateAndTime.Size = new System.Drawing.Size(209, 17);
            this.chkShowDateAndTime.TabIndex = 2;
            this.chkShowDateAndTime.Text = "نمایش ساعت همراه با تاریخ در گزارشات";
            this.chkShowDateAndTime.UseVisualStyleBackColor = true;
            // 
            // chkMute
            // 
            this.chkMute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMute.AutoSize = true;
            this.chkMute.Location = new System.Drawing.Point(239, 95);
            this.chkMute.Name = "chkMute";
            this.chkMute.Property = null;
            this.chkMute.Size = new System.Drawing.Size(66, 17);
            this.chkMute.TabIndex = 6;
            this.chkMute.Text = "قطع صدا";
            this.chkMute.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(483, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "اندازه نوار ابزار:";
            // 
            // rdoBigToolBar
            // 
            this.rdoBigToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoBigToolBar.AutoSize = true;
            this.rdoBigToolBar.Checked = true;
            this.rdoBigToolBar.Location = new System.Drawing.Point(374, 22);
            this.rdoBigToolBar.Name = "rdoBigToolBar";
            this.rdoBigToolBar.Size = new System.Drawing.Size(47, 17);
            this.rdoBigToolBar.TabIndex = 1;
            this.rdoBigToolBar.TabStop = true;
            this.rdoBigToolBar.Text = "بزرگ";
            this.rdoBigToolBar.UseVisualStyleBackColor = true;
            // 
            // rdoSmallToolBar
            // 
            this.rdoSmallToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoSmallToolBar.AutoSize = true;
            this.rdoSmallToolBar.Location = new System.Drawing.Point(427, 22);
            this.rdoSmallToolBar.Name = "rdoSmallToolBar";
            this.rdoSmallToolBar.Size = new System.Drawing.Size(53, 17);
            this.rdoSmallToolBar.TabIndex = 0;
            this.rdoSmallToolBar.Text = "کوچک";
            this.rdoSmallToolBar.UseVisualStyleBackColor = true;
            // 
            // chkShowTotalSale
            // 
            this.chkShowTotalSale.AutoSize = true;
            this.chkShowTotalSale.Checked = true;
            this.chkShowTotalSale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowTotalSale.Location = new System.Drawing.Point(331, 109);
            this.chkShowTotalSale.Name = "chkShowTotalSale";
            this.chkShowTotalSale.Property = null;
            this.chkShowTotalSale.Size = new System.Drawing.Size(223, 17);
            this.chkShowTotalSale.TabIndex = 5;
            this.chkShowTotalSale.Text = "نمایش جمع مبلغ فروش روزانه در فرم اصلی";
            this.chkShowTotalSale.UseVisualStyleBackColor = true;
            // 
            // grpServerSettings
            // 
            this.grpServerSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpServerSettings.Controls.Add(this.chkAskExitPersonel);
            this.grpServerSettings.Controls.Add(this.btnBarcodeScannerChars);
            this.grpServerSettings.Controls.Add(this.btnBarcodeScanerIDCarts);
            this.grpServerSettings.Controls.Add(this.chkActiveWireLessBarCode);
            this.grpServerSettings.Controls.Add(this.chkDouplicateOpen);
            this.grpServerSettings.Controls.Add(this.chkNotCalculateTaxInSale);
            this.grpServerSettings.Controls.Add(this.chkNotCalculateTaxInBuy);
            this.grpServerSettings.Controls.Add(this.chkShowTotalGetPay);
            this.grpServerSettings.Controls.Add(this.chkShowTotalSale);
            this.grpServerSettings.Controls.Add(this.label3);
            this.grpServerSettings.Controls.Add(this.nudToll);
            this.grpServerSettings.Controls.Add(this.label4);
            this.grpServerSettings.Controls.Add(this.chkShowCashAccount);
            this.grpServerSettings.Controls.Add(this.label2);
            this.grpServerSettings.Controls.Add(this.nudTax);
            this.grpServerSettings.Controls.Add(this.label1);
            this.grpServerSettings.Location = new System.Drawing.Point(12, 7);
            this.grpServerSettings.Name = "grpServerSettings";
            this.grpServerSettings.Size = new System.Drawing.Size(576, 199);
            this.grpServerSettings.TabIndex = 0;
            this.grpServerSettings.Text = "تنظیمات مربوط به همه صندوق ها";
            this.grpServerSettings.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // chkAskExitPersonel
            // 
            this.chkAskExitPersonel.AutoSize = true;
            this.chkAskExitPersonel.Checked = true;
            this.chkAskExitPersonel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAskExitPersonel.Location = new System.Drawing.Point(292, 132);
            this.chkAskExitPersonel.Name = "chkAskExitPersonel";
            this.chkAskExitPersonel.Property = null;
            this.chkAskExitPersonel.Size = new System.Drawing.Size(262, 17);
            this.chkAskExitPersonel.TabIndex = 17;
            this.chkAskExitPersonel.Text = "هنگام خروج از برنامه ثبت خروج پرسنل پرسیده شود";
            this.chkAskExitPersonel.UseVisualStyleBackColor = true;
            // 
            // btnBarcodeScannerChars
            // 
            this.btnBarcodeScannerChars.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnBarcodeScannerChars.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnBarcodeScannerChars.ImageSize = new System.Drawing.Size(24, 24);
            this.btnBarcodeScannerChars.Location = new System.Drawing.Point(48, 158);
            this.btnBarcodeScannerChars.Name = "btnBarcodeScannerChars";
            this.btnBarcodeScannerChars.Size = new System.Drawing.Size(191, 30);
            this.btnBarcodeScannerChars.TabIndex = 16;
            this.btnBarcodeScannerChars.Text = "تعیین کاراکترهای مربوط به بارکد خوان";
            this.btnBarcodeScannerChars.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnBarcodeScannerChars.Click += new System.EventHandler(this.btnBarcodeScannerChars_Click);
            // 
            // btnBarcodeScanerIDCarts
            // 
            this.btnBarcodeScanerIDCarts.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnBarcodeScanerIDCarts.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnBarcodeScanerIDCarts.ImageSize = new System.Drawing.Size(24, 24);
            this.btnBarcodeScanerIDCarts.Location = new System.Drawing.Point(245, 158);
            this.btnBarcodeScanerIDCarts.Name = "btnBarcodeScanerIDCarts";
            this.btnBarcodeScanerIDCarts.Size = new System.Drawing.Size(191, 30);
            this.btnBarcodeScanerIDCarts.TabIndex = 15;
            this.btnBarcodeScanerIDCarts.Text = "ثبت مشخصات کارت های فاکتور فروش";
            this.btnBarcodeScanerIDCarts.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnBarcodeScanerIDCarts.Click += new System.EventHandler(this.btnBarcodeScanerIDCarts_Click);
            // 
            // chkActiveWireLessBarCode
            // 
            this.chkActiveWireLessBarCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActiveWireLessBarCode.AutoSize = true;
            this.chkActiveWireLessBarCode.Checked = true;
            this.chkActiveWireLessBarCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActiveWireLessBarCode.Location = new System.Drawing.Point(442, 164);
            this.chkActiveWireLessBarCode.Name = "chkActiveWireLessBarCode";
            this.chkActiveWireLessBarCode.Property = null;
            this.chkActiveWireLessBarCode.Size = new System.Drawing.Size(112, 17);
            this.chkActiveWireLessBarCode.TabIndex = 14;
            this.chkActiveWireLessBarCode.Text = "بارکدخوان بی سیم";
            this.chkActiveWireLessBarCode.UseVisualStyleBackColor = true;
            this.chkActiveWireLessBarCode.CheckedChanged += new System.EventHandler(this.chkActiveWireLessBarCode_CheckedChanged);
            // 
            // chkDouplicateOpen
            // 
            this.chkDouplicateOpen.AutoSize = true;
            this.chkDouplicateOpen.Checked = true;
            this.chkDouplicateOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDouplicateOpen.Location = new System.Drawing.Point(125, 109);
            this.chkDouplicateOpen.Name = "chkDouplicateOpen";
            this.chkDouplicateOpen.Property = null;
            this.chkDouplicateOpen.Size = new System.Drawing.Size(180, 17);
            this.chkDouplicateOpen.TabIndex = 13;
            this.chkDouplicateOpen.Text = "برنامه بتواند بیش از یک بار باز شود";
            this.chkDouplicateOpen.UseVisualStyleBackColor = true;
            // 
            // chkNotCalculateTaxInSale
            // 
            this.chkNotCalculateTaxInSale.AutoSize = true;
            this.chkNotCalculateTaxInSale.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkNotCalculateTaxInSale.ForeColor = System.Drawing.Color.Red;
            this.chkNotCalculateTaxInSale.Location = new System.Drawing.Point(78, 57);
            this.chkNotCalculateTaxInSale.Name = "chkNotCalculateTaxInSale";
            this.chkNotCalculateTaxInSale.Property = null;
            this.chkNotCalculateTaxInSale.Size = new System.Drawing.Size(227, 18);
            this.chkNotCalculateTaxInSale.TabIndex = 3;
            this.chkNotCalculateTaxInSale.Text = "مالیات و عوارض در فروش محاسبه نشود";
            this.chkNotCalculateTaxInSale.UseVisualStyleBackColor = true;
            // 
            // chkNotCalculateTaxInBuy
            // 
            this.chkNotCalculateTaxInBuy.AutoSize = true;
            this.chkNotCalculateTaxInBuy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkNotCalculateTaxInBuy.ForeColor = System.Drawing.Color.Red;
            this.chkNotCalculateTaxInBuy.Location = new System.Drawing.Point(334, 57);
            this.chkNotCalculateTaxInBuy.Name = "chkNotCalculateTaxInBuy";
            this.chkNotCalculateTaxInBuy.Property = null;
            this.chkNotCalculateTaxInBuy.Size = new System.Drawing.Size(220, 18);
            this.chkNotCalculateTaxInBuy.TabIndex = 2;
            this.chkNotCalculateTaxInBuy.Text = "مالیات و عوارض در خرید محاسبه نشود";
            this.chkNotCalculateTaxInBuy.UseVisualStyleBackColor = true;
            // 
            // chkShowTotalGetPay
            // 
            this.chkShowTotalGetPay.AutoSize = true;
            this.chkShowTotalGetPay.Checked = true;
            this.chkShowTotalGetPay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowTotalGetPay.Location = new System.Drawing.Point(21, 86);
            this.chkShowTotalGetPay.Name = "chkShowTotalGetPay";
            this.chkShowTotalGetPay.Property = null;
            this.chkShowTotalGetPay.Size = new System.Drawing.Size(284, 17);
            this.chkShowTotalGetPay.TabIndex = 6;
            this.chkShowTotalGetPay.Text = "نمایش جمع دریافت ها و پرداخت های روزانه در فرم اصلی";
            this.chkShowTotalGetPay.UseVisualStyleBackColor = true;
            // 
            // grpLocalSettings
            // 
            this.grpLocalSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLocalSettings.Controls.Add(this.chkAdminCanSelectCash);
            this.grpLocalSettings.Controls.Add(this.uiGroupBox2);
            this.grpLocalSettings.Controls.Add(this.chkShowCashNameInMainForm);
            this.grpLocalSettings.Controls.Add(this.chkShowUserNameInMainForm);
            this.grpLocalSettings.Controls.Add(this.chkShowDateAndTimeInMainForm);
            this.grpLocalSettings.Controls.Add(this.uiGroupBox1);
            this.grpLocalSettings.Controls.Add(this.rdoSmallToolBar);
            this.grpLocalSettings.Controls.Add(this.rdoBigToolBar);
            this.grpLocalSettings.Controls.Add(this.label5);
            this.grpLocalSettings.Controls.Add(this.chkMute);
            this.grpLocalSettings.Controls.Add(this.chkShowDateAndTime);
            this.grpLocalSettings.Location = new System.Drawing.Point(12, 216);
            this.grpLocalSettings.Name = "grpLocalSettings";
            this.grpLocalSettings.Size = new System.Drawing.Size(576, 252);
            this.grpLocalSettings.TabIndex = 1;
            this.grpLocalSettings.Text = "تنظیمات مربوط به همین سیستم";
            this.grpLocalSettings.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // chkAdminCanSelectCash
            // 
            this.chkAdminCanSelectCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAdminCanSelectCash.AutoSize = true;
            this.chkAdminCanSelectCash.Checked = true;
            this.chkAdminCanSelectCash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdminCanSelectCash.Location = new System.Drawing.Point(120, 72);
            this.chkAdminCanSelectCash.Name = "chkAdminCanSelectCash";
            this.chkAdminCanSelectCash.Property = null;
            this.chkAdminCanSelectCash.Size = new System.Drawing.Size(185, 17);
            this.chkAdminCanSelectCash.TabIndex = 18;
            this.chkAdminCanSelectCash.Text = "مدیر بتواند با هر صندوقی وارد شود";
            this.chkAdminCanSelectCash.UseVisualStyleBackColor = true;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox2.Controls.Add(this.cmbCallerIDBaudRate);
            this.uiGroupBox2.Controls.Add(this.cmbCallerIDPort);
            this.uiGroupBox2.Controls.Add(this.label8);
            this.uiGroupBox2.Controls.Add(this.chkActiveCallerID);
            this.uiGroupBox2.Controls.Add(this.label7);
            this.uiGroupBox2.Location = new System.Drawing.Point(9, 116);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(558, 61);
            this.uiGroupBox2.TabIndex = 8;
            this.uiGroupBox2.Text = "تنظیمات نمایشگر شماره تلفن (CallerID)";
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // cmbCallerIDBaudRate
            // 
            this.cmbCallerIDBaudRate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCallerIDBaudRate.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCallerIDBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCallerIDBaudRate.Enabled = false;
            this.cmbCallerIDBaudRate.FormattingEnabled = true;
            this.cmbCallerIDBaudRate.IsForce = false;
            this.cmbCallerIDBaudRate.Items.AddRange(new object[] {
            "1200",
            "9600",
            "38400",
            "57600",
            "115200"});
            this.cmbCallerIDBaudRate.Location = new System.Drawing.Point(57, 26);
            this.cmbCallerIDBaudRate.Name = "cmbCallerIDBaudRate";
            this.cmbCallerIDBaudRate.Property = null;
            this.cmbCallerIDBaudRate.Size = new System.Drawing.Size(150, 21);
            this.cmbCallerIDBaudRate.TabIndex = 2;
            // 
            // cmbCallerIDPort
            // 
            this.cmbCallerIDPort.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCallerIDPort.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCallerIDPort.Enabled = false;
            this.cmbCallerIDPort.FormattingEnabled = true;
            this.cmbCallerIDPort.IsForce = false;
            this.cmbCallerIDPort.Location = new System.Drawing.Point(365, 26);
            this.cmbCallerIDPort.Name = "cmbCallerIDPort";
            this.cmbCallerIDPort.Property = null;
            this.cmbCallerIDPort.Size = new System.Drawing.Size(150, 21);
            this.cmbCallerIDPort.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(210, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(147, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "نرخ بایت در ثانیه! (Baud Rate):";
            // 
            // chkActiveCallerID
            // 
            this.chkActiveCallerID.AutoSize = true;
            this.chkActiveCallerID.Location = new System.Drawing.Point(6, 28);
            this.chkActiveCallerID.Name = "chkActiveCallerID";
            this.chkActiveCallerID.Property = null;
            this.chkActiveCallerID.Size = new System.Drawing.Size(47, 17);
            this.chkActiveCallerID.TabIndex = 1;
            this.chkActiveCallerID.Text = "فعال";
            this.chkActiveCallerID.UseVisualStyleBackColor = true;
            this.chkActiveCallerID.CheckedChanged += new System.EventHandler(this.chkActiveCallerID_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(518, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "پورت:";
            // 
            // chkShowCashNameInMainForm
            // 
            this.chkShowCashNameInMainForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowCashNameInMainForm.AutoSize = true;
            this.chkShowCashNameInMainForm.Location = new System.Drawing.Point(134, 49);
            this.chkShowCashNameInMainForm.Name = "chkShowCashNameInMainForm";
            this.chkShowCashNameInMainForm.Property = null;
            this.chkShowCashNameInMainForm.Size = new System.Drawing.Size(171, 17);
            this.chkShowCashNameInMainForm.TabIndex = 5;
            this.chkShowCashNameInMainForm.Text = "نمایش نام صندوق در فرم اصلی";
            this.chkShowCashNameInMainForm.UseVisualStyleBackColor = true;
            // 
            // chkShowUserNameInMainForm
            // 
            this.chkShowUserNameInMainForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowUserNameInMainForm.AutoSize = true;
            this.chkShowUserNameInMainForm.Location = new System.Drawing.Point(397, 95);
            this.chkShowUserNameInMainForm.Name = "chkShowUserNameInMainForm";
            this.chkShowUserNameInMainForm.Property = null;
            this.chkShowUserNameInMainForm.Size = new System.Drawing.Size(157, 17);
            this.chkShowUserNameInMainForm.TabIndex = 4;
            this.chkShowUserNameInMainForm.Text = "نمایش نام کاربر در فرم اصلی";
            this.chkShowUserNameInMainForm.UseVisualStyleBackColor = true;
            // 
            // chkShowDateAndTimeInMainForm
            // 
            this.chkShowDateAndTimeInMainForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowDateAndTimeInMainForm.AutoSize = true;
            this.chkShowDateAndTimeInMainForm.Location = new System.Drawing.Point(370, 72);
            this.chkShowDateAndTimeInMainForm.Name = "chkShowDateAndTimeInMainForm";
            this.chkShowDateAndTimeInMainForm.Property = null;
            this.chkShowDateAndTimeInMainForm.Size = new System.Drawing.Size(184, 17);
            this.chkShowDateAndTimeInMainForm.TabIndex = 3;
            this.chkShowDateAndTimeInMainForm.Text = "نمایش تاریخ و ساعت در فرم اصلی";
            this.chkShowDateAndTimeInMainForm.UseVisualStyleBackColor = true;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.Controls.Add(this.cmbRFIDPorts);
            this.uiGroupBox1.Controls.Add(this.chkActiveCustomerRFID);
            this.uiGroupBox1.Controls.Add(this.label6);
            this.uiGroupBox1.Location = new System.Drawing.Point(9, 183);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(558, 61);
            this.uiGroupBox1.TabIndex = 7;
            this.uiGroupBox1.Text = "تنظیمات مربوط به کارت RFID مشتریان";
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // cmbRFIDPorts
            // 
            this.cmbRFIDPorts.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbRFIDPorts.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbRFIDPorts.Enabled = false;
            this.cmbRFIDPorts.FormattingEnabled = true;
            this.cmbRFIDPorts.IsForce = false;
            this.cmbRFIDPorts.Location = new System.Drawing.Point(213, 23);
            this.cmbRFIDPorts.Name = "cmbRFIDPorts";
            this.cmbRFIDPorts.Property = null;
            this.cmbRFIDPorts.Size = new System.Drawing.Size(150, 21);
            this.cmbRFIDPorts.TabIndex = 2;
            // 
            // chkActiveCustomerRFID
            // 
            this.chkActiveCustomerRFID.AutoSize = true;
            this.chkActiveCustomerRFID.Location = new System.Drawing.Point(160, 25);
            this.chkActiveCustomerRFID.Name = "chkActiveCustomerRFID";
            this.chkActiveCustomerRFID.Property = null;
            this.chkActiveCustomerRFID.Size = new System.Drawing.Size(47, 17);
            this.chkActiveCustomerRFID.TabIndex = 1;
            this.chkActiveCustomerRFID.Text = "فعال";
            this.chkActiveCustomerRFID.UseVisualStyleBackColor = true;
            this.chkActiveCustomerRFID.CheckedChanged += new System.EventHandler(this.chkCustomerRFID_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(366, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "پورت:";
            // 
            // GlobalSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(600, 512);
            this.Controls.Add(this.grpLocalSettings);
            this.Controls.Add(this.grpServerSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GlobalSettingsForm";
            this.Text = "تنظیمات کلی";
            this.Load += new System.EventHandler(this.GlobalSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpServerSettings)).EndInit();
            this.grpServerSettings.ResumeLayout(false);
            this.grpServerSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpLocalSettings)).EndInit();
            this.grpLocalSettings.ResumeLayout(false);
            this.grpLocalSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudTax;
        private System.Windows.Forms.Label label2;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowCashAccount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudToll;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowDateAndTime;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkMute;
        private System.Windows.Forms.Label label5;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoBigToolBar;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoSmallToolBar;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowTotalSale;
        private Janus.Windows.EditControls.UIGroupBox grpServerSettings;
        private Janus.Windows.EditControls.UIGroupBox grpLocalSettings;
        private System.Windows.Forms.Label label6;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkActiveCustomerRFID;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowTotalGetPay;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowCashNameInMainForm;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowUserNameInMainForm;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowDateAndTimeInMainForm;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkNotCalculateTaxInSale;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkNotCalculateTaxInBuy;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbRFIDPorts;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDouplicateOpen;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbCallerIDPort;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkActiveCallerID;
        private System.Windows.Forms.Label label7;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkActiveWireLessBarCode;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnBarcodeScanerIDCarts;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnBarcodeScannerChars;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbCallerIDBaudRate;
        private System.Windows.Forms.Label label8;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkAdminCanSelectCash;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkAskExitPersonel;
    }
}
