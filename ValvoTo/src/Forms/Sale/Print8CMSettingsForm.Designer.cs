namespace ValvoTo.Forms.Sale
{
    partial class Print8CMSettingsForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Print8CMSettingsForm));
            this.chkGoodCount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkTotalPrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkUserName = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkSalesroomName = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkLogo = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkRemindOfInvoice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.rdoStyle2 = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.myPictureBoxUserControl1 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.myPictureBoxUserControl2 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.chkShowUnitPriceWithDiscount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.myPictureBoxUserControl3 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.rdoStyle3 = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPrice1 = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.grpStyle1 = new Janus.Windows.EditControls.UIGroupBox();
            this.chkPrintRowDesc = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.rdoStyle1 = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.grpStyle2 = new Janus.Windows.EditControls.UIGroupBox();
            this.grpStyle3 = new Janus.Windows.EditControls.UIGroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkStyle3DiscountPercent = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkStyle3GoodInRow = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.lblDifferentPrice = new System.Windows.Forms.Label();
            this.lblSalesroomName = new System.Windows.Forms.Label();
            this.txtStyle3Message = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPrice2Name = new System.Windows.Forms.TextBox();
            this.rdoStyle4 = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.grpStyle4 = new Janus.Windows.EditControls.UIGroupBox();
            this.chkStyle4GoodInRow = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.myPictureBoxUserControl4 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.rdoStyle5 = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.grpStyle5 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnProp3 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnProp2 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnProp1 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.myPictureBoxUserControl5 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.chkCustomerAddress = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnBackColor = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkTime = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnSelectPropName = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxUserControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxUserControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxUserControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpStyle1)).BeginInit();
            this.grpStyle1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStyle2)).BeginInit();
            this.grpStyle2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStyle3)).BeginInit();
            this.grpStyle3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStyle4)).BeginInit();
            this.grpStyle4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxUserControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpStyle5)).BeginInit();
            this.grpStyle5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxUserControl5)).BeginInit();
            this.SuspendLayout();
            // 
            // chkGoodCount
            // 
            this.chkGoodCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGoodCount.AutoSize = true;
            this.chkGoodCount.Location = new System.Drawing.Point(534, 12);
            this.chkGoodCount.Name = "chkGoodCount";
            this.chkGoodCount.Property = null;
            this.chkGoodCount.Size = new System.Drawing.Size(90, 17);
            this.chkGoodCount.TabIndex = 3;
            this.chkGoodCount.Text = "جمع اقلام کالا";
            this.chkGoodCount.UseVisualStyleBackColor = true;
            // 
            // chkTotalPrice
            // 
            this.chkTotalPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTotalPrice.AutoSize = true;
            this.chkTotalPrice.Location = new System.Drawing.Point(433, 12);
            this.chkTotalPrice.Name = "chkTotalPrice";
            this.chkTotalPrice.Property = null;
            this.chkTotalPrice.Size = new System.Drawing.Size(95, 17);
            this.chkTotalPrice.TabIndex = 4;
            this.chkTotalPrice.Text = "جمع کل بها کالا";
            this.chkTotalPrice.UseVisualStyleBackColor = true;
            // 
            // chkUserName
            // 
            this.chkUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkUserName.AutoSize = true;
            this.chkUserName.Location = new System.Drawing.Point(254, 12);
            this.chkUserName.Name = "chkUserName";
            this.chkUserName.Property = null;
            this.chkUserName.Size = new System.Drawing.Size(62, 17);
            this.chkUserName.TabIndex = 6;
            this.chkUserName.Text = "نام کاربر";
            this.chkUserName.UseVisualStyleBackColor = true;
            // 
            // chkSalesroomName
            // 
            this.chkSalesroomName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSalesroomName.AutoSize = true;
            this.chkSalesroomName.Location = new System.Drawing.Point(915, 12);
            this.chkSalesroomName.Name = "chkSalesroomName";
            this.chkSalesroomName.Property = null;
            this.chkSalesroomName.Size = new System.Drawing.Size(82, 17);
            this.chkSalesroomName.TabIndex = 0;
            this.chkSalesroomName.Text = "نام فروشگاه";
            this.chkSalesroomName.UseVisualStyleBackColor = true;
            // 
            // chkLogo
            // 
            this.chkLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLogo.AutoSize = true;
            this.chkLogo.Location = new System.Drawing.Point(828, 12);
            this.chkLogo.Name = "chkLogo";
            this.chkLogo.Property = null;
            this.chkLogo.Size = new System.Drawing.Size(81, 17);
            this.chkLogo.TabIndex = 1;
            this.chkLogo.Text = "نشان تجاری";
            this.chkLogo.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(408, 445);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "انصرف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(509, 445);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkRemindOfInvoice
            // 
            this.chkRemindOfInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRemindOfInvoice.AutoSize = true;
            this.chkRemindOfInvoice.Location = new System.Drawing.Point(322, 12);
            this.chkRemindOfInvoice.Name = "chkRemindOfInvoice";
            this.chkRemindOfInvoice.Property = null;
            this.chkRemindOfInvoice.Size = new System.Drawing.Size(105, 17);
            this.chkRemindOfInvoice.TabIndex = 5;
            this.chkRemindOfInvoice.Text = "مانده از این فاکتور";
            this.chkRemindOfInvoice.UseVisualStyleBackColor = true;
            // 
            // rdoStyle2
            // 
            this.rdoStyle2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoStyle2.AutoSize = true;
            this.rdoStyle2.Location = new System.Drawing.Point(635, 45);
            this.rdoStyle2.Name = "rdoStyle2";
            this.rdoStyle2.Size = new System.Drawing.Size(178, 17);
            this.rdoStyle2.TabIndex = 9;
            this.rdoStyle2.Text = "حالت چاپ 2 (شرح کالای ستونی)";
            this.rdoStyle2.UseVisualStyleBackColor = true;
            this.rdoStyle2.CheckedChanged += new System.EventHandler(this.rdoStyle2_CheckedChanged);
            // 
            // myPictureBoxUserControl1
            // 
            this.myPictureBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.myPictureBoxUserControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myPictureBoxUserControl1.Image = global::ValvoTo.Properties.Resources.CS8_1;
            this.myPictureBoxUserControl1.Location = new System.Drawing.Point(6, 31);
            this.myPictureBoxUserControl1.Name = "myPictureBoxUserControl1";
            this.myPictureBoxUserControl1.Size = new System.Drawing.Size(138, 282);
            this.myPictureBoxUserControl1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.myPictureBoxUserControl1.TabIndex = 11;
            this.myPictureBoxUserControl1.TabStop = false;
            // 
            // myPictureBoxUserControl2
            // 
            this.myPictureBoxUserControl2.BackColor = System.Drawing.Color.Transparent;
            this.myPictureBoxUserControl2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myPictureBoxUserControl2.Image = global::ValvoTo.Properties.Resources.CS8_2;
            this.myPictureBoxUserControl2.Location = new System.Drawing.Point(6, 31);
            this.myPictureBoxUserControl2.Name = "myPictureBoxUserControl2";
            this.myPictureBoxUserControl2.Size = new System.Drawing.Size(176, 282);
            this.myPictureBoxUserControl2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.myPictureBoxUserControl2.TabIndex = 12;
            this.myPictureBoxUserControl2.TabStop = false;
            // 
            // chkShowUnitPriceWithDiscount
            // 
            this.chkShowUnitPriceWithDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowUnitPriceWithDiscount.AutoSize = true;
            this.chkShowUnitPriceWithDiscount.Location = new System.Drawing.Point(630, 12);
            this.chkShowUnitPriceWithDiscount.Name = "chkShowUnitPriceWithDiscount";
            this.chkShowUnitPriceWithDiscount.Property = null;
            this.chkShowUnitPriceWithDiscount.Size = new System.Drawing.Size(192, 17);
            this.chkShowUnitPriceWithDiscount.TabIndex = 2;
            this.chkShowUnitPriceWithDiscount.Text = "نمایش قیمت واحد با احتساب تخفیف";
            this.chkShowUnitPriceWithDiscount.UseVisualStyleBackColor = true;
            // 
            // myPictureBoxUserControl3
            // 
            this.myPictureBoxUserControl3.BackColor = System.Drawing.Color.Transparent;
            this.myPictureBoxUserControl3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myPictureBoxUserControl3.Image = global::ValvoTo.Properties.Resources.CS8_7;
            this.myPictureBoxUserControl3.Location = new System.Drawing.Point(35, 31);
            this.myPictureBoxUserControl3.Name = "myPictureBoxUserControl3";
            this.myPictureBoxUserControl3.Size = new System.Drawing.Size(130, 148);
            this.myPictureBoxUserControl3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.myPictureBoxUserControl3.TabIndex = 14;
            this.myPictureBoxUserControl3.TabStop = false;
            // 
            // rdoStyle3
            // 
            this.rdoStyle3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoStyle3.AutoSize = true;
            this.rdoStyle3.Location = new System.Drawing.Point(455, 45);
            this.rdoStyle3.Name = "rdoStyle3";
            this.rdoStyle3.Size = new System.Drawing.Size(160, 17);
            this.rdoStyle3.TabIndex = 10;
            this.rdoStyle3.Text = "حالت چاپ 3 (دو قیمت فروش)";
            this.rdoStyle3.UseVisualStyleBackColor = true;
            this.rdoStyle3.CheckedChanged += new System.EventHandler(this.rdoStyle3_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(156, 189);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "قیمت اول:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(125, 214);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "عنوان قیمت دوم:";
            // 
            // cmbPrice1
            // 
            this.cmbPrice1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPrice1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPrice1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrice1.FormattingEnabled = true;
            this.cmbPrice1.IsForce = true;
            this.cmbPrice1.Location = new System.Drawing.Point(6, 185);
            this.cmbPrice1.Name = "cmbPrice1";
            this.cmbPrice1.Property = null;
            this.cmbPrice1.Size = new System.Drawing.Size(148, 21);
            this.cmbPrice1.TabIndex = 0;
            // 
            // grpStyle1
            // 
            this.grpStyle1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStyle1.Controls.Add(this.chkPrintRowDesc);
            this.grpStyle1.Controls.Add(this.myPictureBoxUserControl1);
            this.grpStyle1.Enabled = false;
            this.grpStyle1.Location = new System.Drawing.Point(828, 48);
            this.grpStyle1.Name = "grpStyle1";
            this.grpStyle1.Size = new System.Drawing.Size(150, 379);
            this.grpStyle1.TabIndex = 19;
            this.grpStyle1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // chkPrintRowDesc
            // 
            this.chkPrintRowDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPrintRowDesc.Location = new System.Drawing.Point(6, 341);
            this.chkPrintRowDesc.Name = "chkPrintRowDesc";
            this.chkPrintRowDesc.Property = null;
            this.chkPrintRowDesc.Size = new System.Drawing.Size(138, 32);
            this.chkPrintRowDesc.TabIndex = 12;
            this.chkPrintRowDesc.Text = "توضیحات سطری بعد از نام کالا چاپ شود";
            this.chkPrintRowDesc.UseVisualStyleBackColor = true;
            // 
            // rdoStyle1
            // 
            this.rdoStyle1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoStyle1.AutoSize = true;
            this.rdoStyle1.Location = new System.Drawing.Point(893, 45);
            this.rdoStyle1.Name = "rdoStyle1";
            this.rdoStyle1.Size = new System.Drawing.Size(79, 17);
            this.rdoStyle1.TabIndex = 8;
            this.rdoStyle1.Text = "حالت چاپ 1";
            this.rdoStyle1.UseVisualStyleBackColor = true;
            this.rdoStyle1.CheckedChanged += new System.EventHandler(this.rdoStyle1_CheckedChanged);
            // 
            // grpStyle2
            // 
            this.grpStyle2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStyle2.Controls.Add(this.myPictureBoxUserControl2);
            this.grpStyle2.Enabled = false;
            this.grpStyle2.Location = new System.Drawing.Point(631, 48);
            this.grpStyle2.Name = "grpStyle2";
            this.grpStyle2.Size = new System.Drawing.Size(188, 379);
            this.grpStyle2.TabIndex = 20;
            this.grpStyle2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // grpStyle3
            // 
            this.grpStyle3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStyle3.Controls.Add(this.label4);
            this.grpStyle3.Controls.Add(this.chkStyle3DiscountPercent);
            this.grpStyle3.Controls.Add(this.chkStyle3GoodInRow);
            this.grpStyle3.Controls.Add(this.lblDifferentPrice);
            this.grpStyle3.Controls.Add(this.lblSalesroomName);
            this.grpStyle3.Controls.Add(this.txtStyle3Message);
            this.grpStyle3.Controls.Add(this.label3);
            this.grpStyle3.Controls.Add(this.txtPrice2Name);
            this.grpStyle3.Controls.Add(this.cmbPrice1);
            this.grpStyle3.Controls.Add(this.label2);
            this.grpStyle3.Controls.Add(this.label1);
            this.grpStyle3.Controls.Add(this.myPictureBoxUserControl3);
            this.grpStyle3.Enabled = false;
            this.grpStyle3.Location = new System.Drawing.Point(405, 48);
            this.grpStyle3.Name = "grpStyle3";
            this.grpStyle3.Size = new System.Drawing.Size(217, 379);
            this.grpStyle3.TabIndex = 21;
            this.grpStyle3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(28, 299);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "درصد تخفیف (3)";
            // 
            // chkStyle3DiscountPercent
            // 
            this.chkStyle3DiscountPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkStyle3DiscountPercent.AutoSize = true;
            this.chkStyle3DiscountPercent.Location = new System.Drawing.Point(77, 338);
            this.chkStyle3DiscountPercent.Name = "chkStyle3DiscountPercent";
            this.chkStyle3DiscountPercent.Property = null;
            this.chkStyle3DiscountPercent.Size = new System.Drawing.Size(129, 17);
            this.chkStyle3DiscountPercent.TabIndex = 22;
            this.chkStyle3DiscountPercent.Text = "درصد تخفیف چاپ شود";
            this.chkStyle3DiscountPercent.UseVisualStyleBackColor = true;
            // 
            // chkStyle3GoodInRow
            // 
            this.chkStyle3GoodInRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkStyle3GoodInRow.AutoSize = true;
            this.chkStyle3GoodInRow.Location = new System.Drawing.Point(56, 356);
            this.chkStyle3GoodInRow.Name = "chkStyle3GoodInRow";
            this.chkStyle3GoodInRow.Property = null;
            this.chkStyle3GoodInRow.Size = new System.Drawing.Size(150, 17);
            this.chkStyle3GoodInRow.TabIndex = 21;
            this.chkStyle3GoodInRow.Text = "شرح کالا سطری چاپ شود";
            this.chkStyle3GoodInRow.UseVisualStyleBackColor = true;
            this.chkStyle3GoodInRow.CheckedChanged += new System.EventHandler(this.chkStyle3GoodInRow_CheckedChanged);
            // 
            // lblDifferentPrice
            // 
            this.lblDifferentPrice.AutoSize = true;
            this.lblDifferentPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDifferentPrice.ForeColor = System.Drawing.Color.Blue;
            this.lblDifferentPrice.Location = new System.Drawing.Point(123, 318);
            this.lblDifferentPrice.Name = "lblDifferentPrice";
            this.lblDifferentPrice.Size = new System.Drawing.Size(85, 13);
            this.lblDifferentPrice.TabIndex = 4;
            this.lblDifferentPrice.Text = "(2) اختلاف قیمت";
            this.lblDifferentPrice.Click += new System.EventHandler(this.lblDifferentPrice_Click);
            // 
            // lblSalesroomName
            // 
            this.lblSalesroomName.AutoSize = true;
            this.lblSalesroomName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSalesroomName.ForeColor = System.Drawing.Color.Blue;
            this.lblSalesroomName.Location = new System.Drawing.Point(128, 299);
            this.lblSalesroomName.Name = "lblSalesroomName";
            this.lblSalesroomName.Size = new System.Drawing.Size(80, 13);
            this.lblSalesroomName.TabIndex = 3;
            this.lblSalesroomName.Text = "(1) نام فروشگاه";
            this.lblSalesroomName.Click += new System.EventHandler(this.lblSalesroomName_Click);
            // 
            // txtStyle3Message
            // 
            this.txtStyle3Message.Location = new System.Drawing.Point(6, 250);
            this.txtStyle3Message.Multiline = true;
            this.txtStyle3Message.Name = "txtStyle3Message";
            this.txtStyle3Message.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtStyle3Message.Size = new System.Drawing.Size(202, 46);
            this.txtStyle3Message.TabIndex = 2;
            this.txtStyle3Message.Text = "شما با خرید از (1) از مبلغ (2) ریال و مجموع (3) درصد تخفیف بهره مند شده اید";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(183, 235);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "پیام:";
            // 
            // txtPrice2Name
            // 
            this.txtPrice2Name.Location = new System.Drawing.Point(6, 211);
            this.txtPrice2Name.Name = "txtPrice2Name";
            this.txtPrice2Name.Size = new System.Drawing.Size(120, 21);
            this.txtPrice2Name.TabIndex = 1;
            this.txtPrice2Name.Text = "قیمت درج شده در فاکتور";
            this.txtPrice2Name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rdoStyle4
            // 
            this.rdoStyle4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoStyle4.AutoSize = true;
            this.rdoStyle4.Location = new System.Drawing.Point(255, 39);
            this.rdoStyle4.Name = "rdoStyle4";
            this.rdoStyle4.Size = new System.Drawing.Size(135, 30);
            this.rdoStyle4.TabIndex = 11;
            this.rdoStyle4.Text = "حالت چاپ 4 \r\n(چاپ ویژگی تخفیف کالا)";
            this.rdoStyle4.CheckedChanged += new System.EventHandler(this.rdoStyle4_CheckedChanged);
            // 
            // grpStyle4
            // 
            this.grpStyle4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStyle4.Controls.Add(this.chkStyle4GoodInRow);
            this.grpStyle4.Controls.Add(this.myPictureBoxUserControl4);
            this.grpStyle4.Enabled = false;
            this.grpStyle4.Location = new System.Drawing.Point(231, 48);
            this.grpStyle4.Name = "grpStyle4";
            this.grpStyle4.Size = new System.Drawing.Size(165, 379);
            this.grpStyle4.TabIndex = 23;
            this.grpStyle4.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // chkStyle4GoodInRow
            // 
            this.chkStyle4GoodInRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkStyle4GoodInRow.AutoSize = true;
            this.chkStyle4GoodInRow.Location = new System.Drawing.Point(9, 356);
            this.chkStyle4GoodInRow.Name = "chkStyle4GoodInRow";
            this.chkStyle4GoodInRow.Property = null;
            this.chkStyle4GoodInRow.Size = new System.Drawing.Size(150, 17);
            this.chkStyle4GoodInRow.TabIndex = 12;
            this.chkStyle4GoodInRow.Text = "شرح کالا سطری چاپ شود";
            this.chkStyle4GoodInRow.UseVisualStyleBackColor = true;
            this.chkStyle4GoodInRow.CheckedChanged += new System.EventHandler(this.chkStyle4GoodInRow_CheckedChanged);
            // 
            // myPictureBoxUserControl4
            // 
            this.myPictureBoxUserControl4.BackColor = System.Drawing.Color.Transparent;
            this.myPictureBoxUserControl4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myPictureBoxUserControl4.Image = global::ValvoTo.Properties.Resources.CS8_4;
            this.myPictureBoxUserControl4.Location = new System.Drawing.Point(9, 31);
            this.myPictureBoxUserControl4.Name = "myPictureBoxUserControl4";
            this.myPictureBoxUserControl4.Size = new System.Drawing.Size(150, 255);
            this.myPictureBoxUserControl4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.myPictureBoxUserControl4.TabIndex = 11;
            this.myPictureBoxUserControl4.TabStop = false;
            // 
            // rdoStyle5
            // 
            this.rdoStyle5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoStyle5.AutoSize = true;
            this.rdoStyle5.Location = new System.Drawing.Point(139, 45);
            this.rdoStyle5.Name = "rdoStyle5";
            this.rdoStyle5.Size = new System.Drawing.Size(79, 17);
            this.rdoStyle5.TabIndex = 12;
            this.rdoStyle5.Text = "حالت چاپ 5";
            this.rdoStyle5.UseVisualStyleBackColor = true;
            this.rdoStyle5.CheckedChanged += new System.EventHandler(this.rdoStyle5_CheckedChanged);
            // 
            // grpStyle5
            // 
            this.grpStyle5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStyle5.Controls.Add(this.btnProp3);
            this.grpStyle5.Controls.Add(this.btnProp2);
            this.grpStyle5.Controls.Add(this.btnProp1);
            this.grpStyle5.Controls.Add(this.label8);
            this.grpStyle5.Controls.Add(this.myPictureBoxUserControl5);
            this.grpStyle5.Enabled = false;
            this.grpStyle5.Location = new System.Drawing.Point(20, 48);
            this.grpStyle5.Name = "grpStyle5";
            this.grpStyle5.Size = new System.Drawing.Size(204, 379);
            this.grpStyle5.TabIndex = 26;
            this.grpStyle5.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // btnProp3
            // 
            this.btnProp3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnProp3.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnProp3.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnProp3.ImageSize = new System.Drawing.Size(24, 24);
            this.btnProp3.Location = new System.Drawing.Point(7, 350);
            this.btnProp3.Name = "btnProp3";
            this.btnProp3.Size = new System.Drawing.Size(188, 25);
            this.btnProp3.TabIndex = 2;
            this.btnProp3.Text = "ویژگی سوم";
            this.btnProp3.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnProp3.Click += new System.EventHandler(this.btnProp3_Click);
            // 
            // btnProp2
            // 
            this.btnProp2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnProp2.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnProp2.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnProp2.ImageSize = new System.Drawing.Size(24, 24);
            this.btnProp2.Location = new System.Drawing.Point(7, 319);
            this.btnProp2.Name = "btnProp2";
            this.btnProp2.Size = new System.Drawing.Size(188, 25);
            this.btnProp2.TabIndex = 1;
            this.btnProp2.Text = "ویژگی دوم";
            this.btnProp2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnProp2.Click += new System.EventHandler(this.btnProp2_Click);
            // 
            // btnProp1
            // 
            this.btnProp1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnProp1.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnProp1.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnProp1.ImageSize = new System.Drawing.Size(24, 24);
            this.btnProp1.Location = new System.Drawing.Point(7, 288);
            this.btnProp1.Name = "btnProp1";
            this.btnProp1.Size = new System.Drawing.Size(188, 25);
            this.btnProp1.TabIndex = 0;
            this.btnProp1.Text = "ویژگی اول";
            this.btnProp1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnProp1.Click += new System.EventHandler(this.btnProp1_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(7, 168);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(191, 119);
            this.label8.TabIndex = 24;
            this.label8.Text = resources.GetString("label8.Text");
            // 
            // myPictureBoxUserControl5
            // 
            this.myPictureBoxUserControl5.BackColor = System.Drawing.Color.Transparent;
            this.myPictureBoxUserControl5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myPictureBoxUserControl5.Image = global::ValvoTo.Properties.Resources.CS8_5;
            this.myPictureBoxUserControl5.Location = new System.Drawing.Point(46, 28);
            this.myPictureBoxUserControl5.Name = "myPictureBoxUserControl5";
            this.myPictureBoxUserControl5.Size = new System.Drawing.Size(108, 137);
            this.myPictureBoxUserControl5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.myPictureBoxUserControl5.TabIndex = 11;
            this.myPictureBoxUserControl5.TabStop = false;
            // 
            // chkCustomerAddress
            // 
            this.chkCustomerAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCustomerAddress.AutoSize = true;
            this.chkCustomerAddress.Location = new System.Drawing.Point(157, 12);
            this.chkCustomerAddress.Name = "chkCustomerAddress";
            this.chkCustomerAddress.Property = null;
            this.chkCustomerAddress.Size = new System.Drawing.Size(91, 17);
            this.chkCustomerAddress.TabIndex = 7;
            this.chkCustomerAddress.Text = "آدرس مشتری";
            this.chkCustomerAddress.UseVisualStyleBackColor = true;
            // 
            // btnBackColor
            // 
            this.btnBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackColor.Image = global::ValvoTo.Properties.Resources.SelectColor;
            this.btnBackColor.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnBackColor.ImageSize = new System.Drawing.Size(24, 24);
            this.btnBackColor.Location = new System.Drawing.Point(806, 445);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(172, 30);
            this.btnBackColor.TabIndex = 27;
            this.btnBackColor.Text = "رنگ زمینه متن های مشکی";
            this.btnBackColor.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // chkTime
            // 
            this.chkTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTime.AutoSize = true;
            this.chkTime.Location = new System.Drawing.Point(44, 12);
            this.chkTime.Name = "chkTime";
            this.chkTime.Property = null;
            this.chkTime.Size = new System.Drawing.Size(107, 17);
            this.chkTime.TabIndex = 28;
            this.chkTime.Text = "ساعت چاپ نشود";
            this.chkTime.UseVisualStyleBackColor = true;
            this.chkTime.Visible = false;
            // 
            // btnSelectPropName
            // 
            this.btnSelectPropName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectPropName.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSelectPropName.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSelectPropName.Location = new System.Drawing.Point(628, 445);
            this.btnSelectPropName.Name = "btnSelectPropName";
            this.btnSelectPropName.Size = new System.Drawing.Size(172, 30);
            this.btnSelectPropName.TabIndex = 29;
            this.btnSelectPropName.Text = "انتخاب ویژگی نام کالا";
            this.btnSelectPropName.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectPropName.Click += new System.EventHandler(this.btnSelectPropName_Click);
            // 
            // Print8CMSettingsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1003, 482);
            this.Controls.Add(this.btnSelectPropName);
            this.Controls.Add(this.chkTime);
            this.Controls.Add(this.btnBackColor);
            this.Controls.Add(this.chkCustomerAddress);
            this.Controls.Add(this.rdoStyle1);
            this.Controls.Add(this.rdoStyle5);
            this.Controls.Add(this.grpStyle5);
            this.Controls.Add(this.rdoStyle4);
            this.Controls.Add(this.chkShowUnitPriceWithDiscount);
            this.Controls.Add(this.grpStyle4);
            this.Controls.Add(this.chkRemindOfInvoice);
            this.Controls.Add(this.rdoStyle3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpStyle3);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.rdoStyle2);
            this.Controls.Add(this.chkLogo);
            this.Controls.Add(this.grpStyle2);
            this.Controls.Add(this.chkSalesroomName);
            this.Controls.Add(this.chkUserName);
            this.Controls.Add(this.grpStyle1);
            this.Controls.Add(this.chkTotalPrice);
            this.Controls.Add(this.chkGoodCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Print8CMSettingsForm";
            this.Text = "  تنظیمات چاپ 8 سانتیمتر";
            this.Load += new System.EventHandler(this.Print8CMSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxUserControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxUserControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxUserControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpStyle1)).EndInit();
            this.grpStyle1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpStyle2)).EndInit();
            this.grpStyle2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpStyle3)).EndInit();
            this.grpStyle3.ResumeLayout(false);
            this.grpStyle3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStyle4)).EndInit();
            this.grpStyle4.ResumeLayout(false);
            this.grpStyle4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxUserControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpStyle5)).EndInit();
            this.grpStyle5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxUserControl5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGoodCount;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkTotalPrice;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkUserName;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkSalesroomName;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkLogo;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkRemindOfInvoice;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoStyle2;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl myPictureBoxUserControl1;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl myPictureBoxUserControl2;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowUnitPriceWithDiscount;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl myPictureBoxUserControl3;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoStyle3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbPrice1;
        private Janus.Windows.EditControls.UIGroupBox grpStyle1;
        private Janus.Windows.EditControls.UIGroupBox grpStyle2;
        private Janus.Windows.EditControls.UIGroupBox grpStyle3;
        private System.Windows.Forms.TextBox txtPrice2Name;
        private System.Windows.Forms.Label lblDifferentPrice;
        private System.Windows.Forms.Label lblSalesroomName;
        private System.Windows.Forms.TextBox txtStyle3Message;
        private System.Windows.Forms.Label label3;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoStyle4;
        private Janus.Windows.EditControls.UIGroupBox grpStyle4;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl myPictureBoxUserControl4;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoStyle5;
        private Janus.Windows.EditControls.UIGroupBox grpStyle5;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl myPictureBoxUserControl5;
        private System.Windows.Forms.Label label8;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnProp3;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnProp2;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnProp1;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoStyle1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCustomerAddress;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkStyle4GoodInRow;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnBackColor;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkPrintRowDesc;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkStyle3GoodInRow;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkTime;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkStyle3DiscountPercent;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSelectPropName;
    }
}
