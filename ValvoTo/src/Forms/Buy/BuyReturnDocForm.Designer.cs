namespace ValvoTo.Forms.Buy
{
    partial class BuyReturnDocForm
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyReturnDocForm));
            Janus.Windows.GridEX.GridEXLayout grxStoreCount_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grxBuyReturnGoods_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.nebDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.grxBuyDoc = new ExtendedGridEX.ExtendedGridEXView();
            this.rdoAutoDocNumber = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoManualDocNumber = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grxStoreCount = new Janus.Windows.GridEX.GridEX();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nebBeforReturn = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebReturnCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebReturnAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnSearchDoc = new Janus.Windows.EditControls.UIButton();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnRemoveGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnAddGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.grxBuyReturnGoods = new Janus.Windows.GridEX.GridEX();
            this.nebTotalAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.lblMainUnit = new System.Windows.Forms.Label();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label10 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.goodTextBox = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.btnReturnAll = new Janus.Windows.EditControls.UIButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grxStoreCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grxBuyReturnGoods)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // nebDocNumber
            // 
            this.nebDocNumber.AllowDot = false;
            this.nebDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebDocNumber.IsForce = false;
            this.nebDocNumber.IsNumber = true;
            this.nebDocNumber.IsPhone = false;
            this.nebDocNumber.Location = new System.Drawing.Point(672, 33);
            this.nebDocNumber.MaxLength = 30;
            this.nebDocNumber.Name = "nebDocNumber";
            this.nebDocNumber.Property = null;
            this.nebDocNumber.RaiseEvent = true;
            this.nebDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebDocNumber.Size = new System.Drawing.Size(183, 21);
            this.nebDocNumber.TabIndex = 3;
            this.nebDocNumber.Text = "0";
            this.nebDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebDocNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebDocNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebDocNumber_KeyPress);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(859, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 274;
            this.label3.Text = "شماره سند:";
            // 
            // grxBuyDoc
            // 
            this.grxBuyDoc.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxBuyDoc.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxBuyDoc.BackColor = System.Drawing.SystemColors.Window;
            this.grxBuyDoc.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.grxBuyDoc.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.grxBuyDoc.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxBuyDoc.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxBuyDoc.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxBuyDoc.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxBuyDoc.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.grxBuyDoc.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxBuyDoc.ConvertDateTimeInShow = true;
            this.grxBuyDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxBuyDoc.FilterEditorVisible = false;
            this.grxBuyDoc.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.grxBuyDoc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grxBuyDoc.GroupByBoxVisible = true;
            this.grxBuyDoc.GroupTotal = Janus.Windows.GridEX.GroupTotals.Automatic;
            this.grxBuyDoc.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grxBuyDoc.Location = new System.Drawing.Point(0, 0);
            this.grxBuyDoc.Name = "grxBuyDoc";
            this.grxBuyDoc.PageFooterCenterText = "";
            this.grxBuyDoc.PageHeaderCenterText = "";
            this.grxBuyDoc.PageHeaderLeftText = "";
            this.grxBuyDoc.PageHeaderRightText = "";
            this.grxBuyDoc.PrintCount = ((short)(1));
            this.grxBuyDoc.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("grxBuyDoc.PrinterSetting")));
            this.grxBuyDoc.PrintPageNumber = true;
            this.grxBuyDoc.SetLayoutAuto = true;
            this.grxBuyDoc.ShowBuiltInRowNumberChildColumn = true;
            this.grxBuyDoc.ShowBuiltInRowNumberColumn = true;
            this.grxBuyDoc.ShowCommandBar = true;
            this.grxBuyDoc.ShowTimeInDateTimeColumns = false;
            this.grxBuyDoc.Size = new System.Drawing.Size(931, 143);
            this.grxBuyDoc.TabIndex = 275;
            this.grxBuyDoc.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxBuyDoc.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.grxBuyDoc_RowDoubleClick);
            // 
            // rdoAutoDocNumber
            // 
            this.rdoAutoDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAutoDocNumber.AutoSize = true;
            this.rdoAutoDocNumber.Location = new System.Drawing.Point(625, 4);
            this.rdoAutoDocNumber.Name = "rdoAutoDocNumber";
            this.rdoAutoDocNumber.Size = new System.Drawing.Size(111, 17);
            this.rdoAutoDocNumber.TabIndex = 2;
            this.rdoAutoDocNumber.Text = "شماره سند خودکار";
            this.rdoAutoDocNumber.UseVisualStyleBackColor = true;
            // 
            // rdoManualDocNumber
            // 
            this.rdoManualDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoManualDocNumber.AutoSize = true;
            this.rdoManualDocNumber.Checked = true;
            this.rdoManualDocNumber.Location = new System.Drawing.Point(742, 4);
            this.rdoManualDocNumber.Name = "rdoManualDocNumber";
            this.rdoManualDocNumber.Size = new System.Drawing.Size(113, 17);
            this.rdoManualDocNumber.TabIndex = 1;
            this.rdoManualDocNumber.TabStop = true;
            this.rdoManualDocNumber.Text = "شماره سند دستی";
            this.rdoManualDocNumber.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(768, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 279;
            this.label1.Text = "مقدار مرجوع شده قبلی:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(768, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 280;
            this.label2.Text = "مقدار مرجوعی:";
            // 
            // grxStoreCount
            // 
            this.grxStoreCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grxStoreCount.ColumnAutoResize = true;
            grxStoreCount_DesignTimeLayout.LayoutString = resources.GetString("grxStoreCount_DesignTimeLayout.LayoutString");
            this.grxStoreCount.DesignTimeLayout = grxStoreCount_DesignTimeLayout;
            this.grxStoreCount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grxStoreCount.GroupByBoxVisible = false;
            this.grxStoreCount.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grxStoreCount.Location = new System.Drawing.Point(525, 63);
            this.grxStoreCount.Name = "grxStoreCount";
            this.grxStoreCount.Size = new System.Drawing.Size(239, 73);
            this.grxStoreCount.TabIndex = 281;
            this.grxStoreCount.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(768, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 13);
            this.label4.TabIndex = 284;
            this.label4.Text = "از کدام انبار مرجوع شود:";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(768, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 285;
            this.label5.Text = "مبلغ مرجوعی:";
            // 
            // nebBeforReturn
            // 
            this.nebBeforReturn.AllowDot = true;
            this.nebBeforReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nebBeforReturn.IsForce = false;
            this.nebBeforReturn.IsNumber = false;
            this.nebBeforReturn.IsPhone = false;
            this.nebBeforReturn.Location = new System.Drawing.Point(609, 7);
            this.nebBeforReturn.MaxLength = 30;
            this.nebBeforReturn.Name = "nebBeforReturn";
            this.nebBeforReturn.Property = null;
            this.nebBeforReturn.RaiseEvent = true;
            this.nebBeforReturn.ReadOnly = true;
            this.nebBeforReturn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebBeforReturn.Size = new System.Drawing.Size(155, 21);
            this.nebBeforReturn.TabIndex = 5;
            this.nebBeforReturn.Text = "0";
            this.nebBeforReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebBeforReturn.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebBeforReturn.TextChanged += new System.EventHandler(this.nebCurrentCount_TextChanged);
            // 
            // nebReturnCount
            // 
            this.nebReturnCount.AllowDot = true;
            this.nebReturnCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReturnCount.IsForce = true;
            this.nebReturnCount.IsNumber = false;
            this.nebReturnCount.IsPhone = false;
            this.nebReturnCount.Location = new System.Drawing.Point(609, 35);
            this.nebReturnCount.MaxLength = 30;
            this.nebReturnCount.Name = "nebReturnCount";
            this.nebReturnCount.Property = null;
            this.nebReturnCount.RaiseEvent = true;
            this.nebReturnCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReturnCount.Size = new System.Drawing.Size(155, 21);
            this.nebReturnCount.TabIndex = 6;
            this.nebReturnCount.Text = "0";
            this.nebReturnCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebReturnCount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebReturnCount.TextChanged += new System.EventHandler(this.nebReturnCount_TextChanged);
            // 
            // nebReturnAmount
            // 
            this.nebReturnAmount.AllowDot = false;
            this.nebReturnAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReturnAmount.IsForce = false;
            this.nebReturnAmount.IsNumber = false;
            this.nebReturnAmount.IsPhone = false;
            this.nebReturnAmount.Location = new System.Drawing.Point(609, 141);
            this.nebReturnAmount.MaxLength = 30;
            this.nebReturnAmount.Name = "nebReturnAmount";
            this.nebReturnAmount.Property = null;
            this.nebReturnAmount.RaiseEvent = true;
            this.nebReturnAmount.ReadOnly = true;
            this.nebReturnAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReturnAmount.Size = new System.Drawing.Size(155, 21);
            this.nebReturnAmount.TabIndex = 7;
            this.nebReturnAmount.Text = "0";
            this.nebReturnAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReturnAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.Image = global::ValvoTo.Properties.Resources.BlueTape_V;
            this.pictureBox3.Location = new System.Drawing.Point(517, 10);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(3, 186);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 295;
            this.pictureBox3.TabStop = false;
            // 
            // btnSearchDoc
            // 
            this.btnSearchDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchDoc.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchDoc.Image")));
            this.btnSearchDoc.Location = new System.Drawing.Point(644, 32);
            this.btnSearchDoc.Name = "btnSearchDoc";
            this.btnSearchDoc.Size = new System.Drawing.Size(22, 22);
            this.btnSearchDoc.TabIndex = 4;
            this.btnSearchDoc.ToolTipText = "جستجوی سند";
            this.btnSearchDoc.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSearchDoc.Click += new System.EventHandler(this.btnSearchDoc_Click);
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = true;
            this.toolbar1.SaveAndPrintButtonVisible = true;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(931, 37);
            this.toolbar1.TabIndex = 0;
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.SaveAndPrintButtonClick += new ValvoTo.UserControls.Global.SaveAndPrintEventHandler(this.toolbar1_SaveAndPrintButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::ValvoTo.Properties.Resources.BlueTape_V;
            this.pictureBox1.Location = new System.Drawing.Point(478, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(3, 186);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 296;
            this.pictureBox1.TabStop = false;
            // 
            // btnRemoveGood
            // 
            this.btnRemoveGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveGood.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnRemoveGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnRemoveGood.ImageSize = new System.Drawing.Size(20, 20);
            this.btnRemoveGood.Location = new System.Drawing.Point(484, 112);
            this.btnRemoveGood.Name = "btnRemoveGood";
            this.btnRemoveGood.Size = new System.Drawing.Size(30, 30);
            this.btnRemoveGood.TabIndex = 10;
            this.btnRemoveGood.ToolTipText = "حذف کالای انتخاب شده";
            this.btnRemoveGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRemoveGood.Click += new System.EventHandler(this.btnRemoveGood_Click);
            // 
            // btnAddGood
            // 
            this.btnAddGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddGood.Image = global::ValvoTo.Properties.Resources.PreviouseSmall;
            this.btnAddGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnAddGood.ImageSize = new System.Drawing.Size(24, 20);
            this.btnAddGood.Location = new System.Drawing.Point(484, 69);
            this.btnAddGood.Name = "btnAddGood";
            this.btnAddGood.Size = new System.Drawing.Size(30, 30);
            this.btnAddGood.TabIndex = 9;
            this.btnAddGood.ToolTipText = "اضافه کردن کالای انتخال شده";
            this.btnAddGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnAddGood.Click += new System.EventHandler(this.btnAddGood_Click);
            // 
            // grxBuyReturnGoods
            // 
            this.grxBuyReturnGoods.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxBuyReturnGoods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grxBuyReturnGoods.ColumnAutoResize = true;
            grxBuyReturnGoods_DesignTimeLayout.LayoutString = resources.GetString("grxBuyReturnGoods_DesignTimeLayout.LayoutString");
            this.grxBuyReturnGoods.DesignTimeLayout = grxBuyReturnGoods_DesignTimeLayout;
            this.grxBuyReturnGoods.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grxBuyReturnGoods.GroupByBoxVisible = false;
            this.grxBuyReturnGoods.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grxBuyReturnGoods.Location = new System.Drawing.Point(6, 14);
            this.grxBuyReturnGoods.Name = "grxBuyReturnGoods";
            this.grxBuyReturnGoods.Size = new System.Drawing.Size(466, 148);
            this.grxBuyReturnGoods.TabIndex = 299;
            this.grxBuyReturnGoods.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // nebTotalAmount
            // 
            this.nebTotalAmount.AllowDot = false;
            this.nebTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nebTotalAmount.IsForce = false;
            this.nebTotalAmount.IsNumber = false;
            this.nebTotalAmount.IsPhone = false;
            this.nebTotalAmount.Location = new System.Drawing.Point(609, 168);
            this.nebTotalAmount.MaxLength = 30;
            this.nebTotalAmount.Name = "nebTotalAmount";
            this.nebTotalAmount.Property = null;
            this.nebTotalAmount.RaiseEvent = true;
            this.nebTotalAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalAmount.Size = new System.Drawing.Size(155, 21);
            this.nebTotalAmount.TabIndex = 12;
            this.nebTotalAmount.Text = "0";
            this.nebTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebTotalAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(766, 172);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 302;
            this.label8.Text = "جمع مبلغ:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grxBuyDoc);
            this.panel1.Controls.Add(this.lblNotPermissionForUsers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(931, 143);
            this.panel1.TabIndex = 301;
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(931, 143);
            this.lblNotPermissionForUsers.TabIndex = 10;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن فاکتورهای خرید را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // lblMainUnit
            // 
            this.lblMainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMainUnit.Location = new System.Drawing.Point(489, 38);
            this.lblMainUnit.Name = "lblMainUnit";
            this.lblMainUnit.Size = new System.Drawing.Size(105, 13);
            this.lblMainUnit.TabIndex = 304;
            this.lblMainUnit.Text = "---";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(6, 168);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(410, 28);
            this.txtDescription.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(418, 172);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 13);
            this.label10.TabIndex = 307;
            this.label10.Text = "توضیحات:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnReturnAll);
            this.panel2.Controls.Add(this.rdoAutoDocNumber);
            this.panel2.Controls.Add(this.rdoManualDocNumber);
            this.panel2.Controls.Add(this.btnSearchDoc);
            this.panel2.Controls.Add(this.nebDocNumber);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(931, 83);
            this.panel2.TabIndex = 308;
            // 
            // goodTextBox
            // 
            this.goodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBox.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBox.Count = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.goodTextBox.EnabledSearchButton = true;
            this.goodTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBox.IsSaleForm = false;
            this.goodTextBox.Location = new System.Drawing.Point(12, 53);
            this.goodTextBox.Name = "goodTextBox";
            this.goodTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBox.SearchChattelsGood = false;
            this.goodTextBox.SelectedGood = null;
            this.goodTextBox.ShortName = false;
            this.goodTextBox.ShowGoodsList = true;
            this.goodTextBox.Size = new System.Drawing.Size(444, 62);
            this.goodTextBox.TabIndex = 276;
            this.goodTextBox.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBox_GoodSelected);
            // 
            // btnReturnAll
            // 
            this.btnReturnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReturnAll.Location = new System.Drawing.Point(490, 32);
            this.btnReturnAll.Name = "btnReturnAll";
            this.btnReturnAll.Size = new System.Drawing.Size(148, 23);
            this.btnReturnAll.TabIndex = 275;
            this.btnReturnAll.Text = "مرجوع کردن کل فاکتور";
            this.btnReturnAll.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnReturnAll.Click += new System.EventHandler(this.btnReturnAll_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.nebTotalAmount);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.txtDescription);
            this.panel3.Controls.Add(this.grxStoreCount);
            this.panel3.Controls.Add(this.grxBuyReturnGoods);
            this.panel3.Controls.Add(this.btnRemoveGood);
            this.panel3.Controls.Add(this.btnAddGood);
            this.panel3.Controls.Add(this.nebReturnAmount);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.nebReturnCount);
            this.panel3.Controls.Add(this.nebBeforReturn);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.lblMainUnit);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 263);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(931, 211);
            this.panel3.TabIndex = 309;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // BuyReturnDocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(931, 474);
            this.Controls.Add(this.goodTextBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolbar1);
            this.Controls.Add(this.panel3);
            this.KeyPreview = true;
            this.Name = "BuyReturnDocForm";
            this.Text = "مرجوع کردن فاکتور خرید";
            this.Activated += new System.EventHandler(this.BuyReturnDocForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuyReturnDocForm_FormClosing);
            this.Load += new System.EventHandler(this.BuyReturnDocForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grxStoreCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grxBuyReturnGoods)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebDocNumber;
        private System.Windows.Forms.Label label3;
        private ExtendedGridEX.ExtendedGridEXView grxBuyDoc;
        private Janus.Windows.EditControls.UIButton btnSearchDoc;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoAutoDocNumber;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoManualDocNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.GridEX.GridEX grxStoreCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebBeforReturn;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReturnCount;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReturnAmount;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnRemoveGood;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnAddGood;
        private Janus.Windows.GridEX.GridEX grxBuyReturnGoods;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebTotalAmount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblMainUnit;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtDescription;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Janus.Windows.EditControls.UIButton btnReturnAll;
        private System.Windows.Forms.Timer timer1;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBox;
    }
}
