namespace ValvoTo.Forms.Sale
{
    partial class SaleReturnDocForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleReturnDocForm));
            Janus.Windows.GridEX.GridEXLayout grxSaleReturnGoods_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grxStoreCount_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.goodTextBox = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grxSaleDoc = new ExtendedGridEX.ExtendedGridEXView();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnReturnAll = new Janus.Windows.EditControls.UIButton();
            this.btnSearchDoc = new Janus.Windows.EditControls.UIButton();
            this.nebDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grxSaleReturnGoods = new Janus.Windows.GridEX.GridEX();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.nebTotalAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.grxStoreCount = new Janus.Windows.GridEX.GridEX();
            this.btnRemoveGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnAddGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.nebReturnAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nebReturnCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblMainUnit = new System.Windows.Forms.Label();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grxSaleReturnGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grxStoreCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // goodTextBox
            // 
            this.goodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBox.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBox.Count = new decimal(new int[] { 1, 0, 0, 0 });
            this.goodTextBox.EnabledSearchButton = true;
            this.goodTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBox.IsSaleForm = false;
            this.goodTextBox.Location = new System.Drawing.Point(3, 53);
            this.goodTextBox.Name = "goodTextBox";
            this.goodTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBox.SearchChattelsGood = false;
            this.goodTextBox.SelectedGood = null;
            this.goodTextBox.ShortName = false;
            this.goodTextBox.ShowGoodsList = true;
            this.goodTextBox.Size = new System.Drawing.Size(458, 60);
            this.goodTextBox.TabIndex = 310;
            this.goodTextBox.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grxSaleDoc);
            this.panel1.Controls.Add(this.lblNotPermissionForUsers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 118);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(931, 160);
            this.panel1.TabIndex = 301;
            // 
            // grxSaleDoc
            // 
            this.grxSaleDoc.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxSaleDoc.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxSaleDoc.BackColor = System.Drawing.SystemColors.Window;
            this.grxSaleDoc.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.grxSaleDoc.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.grxSaleDoc.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxSaleDoc.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxSaleDoc.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxSaleDoc.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxSaleDoc.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.grxSaleDoc.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxSaleDoc.ConvertDateTimeInShow = true;
            this.grxSaleDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxSaleDoc.FilterEditorVisible = false;
            this.grxSaleDoc.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.grxSaleDoc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grxSaleDoc.GroupByBoxVisible = true;
            this.grxSaleDoc.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.grxSaleDoc.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grxSaleDoc.Location = new System.Drawing.Point(0, 0);
            this.grxSaleDoc.Name = "grxSaleDoc";
            this.grxSaleDoc.PageFooterCenterText = "";
            this.grxSaleDoc.PageHeaderCenterText = "";
            this.grxSaleDoc.PageHeaderLeftText = "";
            this.grxSaleDoc.PageHeaderRightText = "";
            this.grxSaleDoc.PrintCount = ((short)(1));
            this.grxSaleDoc.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("grxSaleDoc.PrinterSetting")));
            this.grxSaleDoc.PrintPageNumber = true;
            this.grxSaleDoc.SetLayoutAuto = true;
            this.grxSaleDoc.ShowBuiltInRowNumberChildColumn = true;
            this.grxSaleDoc.ShowBuiltInRowNumberColumn = true;
            this.grxSaleDoc.ShowCommandBar = true;
            this.grxSaleDoc.ShowTimeInDateTimeColumns = false;
            this.grxSaleDoc.Size = new System.Drawing.Size(931, 160);
            this.grxSaleDoc.TabIndex = 0;
            this.grxSaleDoc.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxSaleDoc.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.grxSaleDoc_RowDoubleClick);
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(931, 160);
            this.lblNotPermissionForUsers.TabIndex = 10;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن فاکتورهای فروش را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnReturnAll);
            this.panel3.Controls.Add(this.btnSearchDoc);
            this.panel3.Controls.Add(this.nebDocNumber);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 37);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(931, 81);
            this.panel3.TabIndex = 309;
            // 
            // btnReturnAll
            // 
            this.btnReturnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReturnAll.Location = new System.Drawing.Point(491, 5);
            this.btnReturnAll.Name = "btnReturnAll";
            this.btnReturnAll.Size = new System.Drawing.Size(148, 23);
            this.btnReturnAll.TabIndex = 276;
            this.btnReturnAll.Text = "مرجوع کردن کل فاکتور";
            this.btnReturnAll.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnReturnAll.Click += new System.EventHandler(this.btnReturnAll_Click);
            // 
            // btnSearchDoc
            // 
            this.btnSearchDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchDoc.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchDoc.Image")));
            this.btnSearchDoc.Location = new System.Drawing.Point(645, 5);
            this.btnSearchDoc.Name = "btnSearchDoc";
            this.btnSearchDoc.Size = new System.Drawing.Size(22, 22);
            this.btnSearchDoc.TabIndex = 1;
            this.btnSearchDoc.ToolTipText = "جستجوی سند";
            this.btnSearchDoc.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSearchDoc.Click += new System.EventHandler(this.btnSearchDoc_Click);
            // 
            // nebDocNumber
            // 
            this.nebDocNumber.AllowDot = false;
            this.nebDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebDocNumber.IsForce = false;
            this.nebDocNumber.IsNumber = true;
            this.nebDocNumber.IsPhone = false;
            this.nebDocNumber.Location = new System.Drawing.Point(673, 6);
            this.nebDocNumber.MaxLength = 30;
            this.nebDocNumber.Name = "nebDocNumber";
            this.nebDocNumber.Property = null;
            this.nebDocNumber.RaiseEvent = true;
            this.nebDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebDocNumber.Size = new System.Drawing.Size(183, 21);
            this.nebDocNumber.TabIndex = 0;
            this.nebDocNumber.Text = "0";
            this.nebDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebDocNumber.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebDocNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebDocNumber_KeyPress);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(860, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 274;
            this.label3.Text = "شماره سند:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grxSaleReturnGoods);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.txtDescription);
            this.panel2.Controls.Add(this.nebTotalAmount);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.grxStoreCount);
            this.panel2.Controls.Add(this.btnRemoveGood);
            this.panel2.Controls.Add(this.btnAddGood);
            this.panel2.Controls.Add(this.nebReturnAmount);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.pictureBox3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.nebReturnCount);
            this.panel2.Controls.Add(this.lblMainUnit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 278);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(931, 196);
            this.panel2.TabIndex = 308;
            // 
            // grxSaleReturnGoods
            // 
            this.grxSaleReturnGoods.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxSaleReturnGoods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grxSaleReturnGoods.ColumnAutoResize = true;
            grxSaleReturnGoods_DesignTimeLayout.LayoutString = resources.GetString("grxSaleReturnGoods_DesignTimeLayout.LayoutString");
            this.grxSaleReturnGoods.DesignTimeLayout = grxSaleReturnGoods_DesignTimeLayout;
            this.grxSaleReturnGoods.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grxSaleReturnGoods.GroupByBoxVisible = false;
            this.grxSaleReturnGoods.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grxSaleReturnGoods.Location = new System.Drawing.Point(6, 22);
            this.grxSaleReturnGoods.Name = "grxSaleReturnGoods";
            this.grxSaleReturnGoods.Size = new System.Drawing.Size(484, 128);
            this.grxSaleReturnGoods.TabIndex = 7;
            this.grxSaleReturnGoods.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(436, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 13);
            this.label10.TabIndex = 307;
            this.label10.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(6, 156);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(424, 28);
            this.txtDescription.TabIndex = 5;
            // 
            // nebTotalAmount
            // 
            this.nebTotalAmount.AllowDot = false;
            this.nebTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nebTotalAmount.IsForce = false;
            this.nebTotalAmount.IsNumber = false;
            this.nebTotalAmount.IsPhone = false;
            this.nebTotalAmount.Location = new System.Drawing.Point(648, 156);
            this.nebTotalAmount.MaxLength = 30;
            this.nebTotalAmount.Name = "nebTotalAmount";
            this.nebTotalAmount.Property = null;
            this.nebTotalAmount.RaiseEvent = true;
            this.nebTotalAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalAmount.Size = new System.Drawing.Size(155, 21);
            this.nebTotalAmount.TabIndex = 6;
            this.nebTotalAmount.Text = "0";
            this.nebTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebTotalAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(805, 160);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 302;
            this.label8.Text = "جمع مبلغ:";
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
            this.grxStoreCount.Location = new System.Drawing.Point(564, 50);
            this.grxStoreCount.Name = "grxStoreCount";
            this.grxStoreCount.Size = new System.Drawing.Size(239, 73);
            this.grxStoreCount.TabIndex = 281;
            this.grxStoreCount.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            // 
            // btnRemoveGood
            // 
            this.btnRemoveGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveGood.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnRemoveGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnRemoveGood.ImageSize = new System.Drawing.Size(20, 20);
            this.btnRemoveGood.Location = new System.Drawing.Point(502, 93);
            this.btnRemoveGood.Name = "btnRemoveGood";
            this.btnRemoveGood.Size = new System.Drawing.Size(30, 30);
            this.btnRemoveGood.TabIndex = 298;
            this.btnRemoveGood.ToolTipText = "حذف کالای انتخاب شده";
            this.btnRemoveGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnRemoveGood.Click += new System.EventHandler(this.btnRemoveGood_Click);
            // 
            // btnAddGood
            // 
            this.btnAddGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddGood.Image = global::ValvoTo.Properties.Resources.PreviouseSmall;
            this.btnAddGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnAddGood.ImageSize = new System.Drawing.Size(24, 20);
            this.btnAddGood.Location = new System.Drawing.Point(502, 50);
            this.btnAddGood.Name = "btnAddGood";
            this.btnAddGood.Size = new System.Drawing.Size(30, 30);
            this.btnAddGood.TabIndex = 297;
            this.btnAddGood.ToolTipText = "اضافه کردن کالای انتخال شده";
            this.btnAddGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnAddGood.Click += new System.EventHandler(this.btnAddGood_Click);
            // 
            // nebReturnAmount
            // 
            this.nebReturnAmount.AllowDot = false;
            this.nebReturnAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReturnAmount.IsForce = false;
            this.nebReturnAmount.IsNumber = false;
            this.nebReturnAmount.IsPhone = false;
            this.nebReturnAmount.Location = new System.Drawing.Point(648, 129);
            this.nebReturnAmount.MaxLength = 30;
            this.nebReturnAmount.Name = "nebReturnAmount";
            this.nebReturnAmount.Property = null;
            this.nebReturnAmount.RaiseEvent = true;
            this.nebReturnAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReturnAmount.Size = new System.Drawing.Size(155, 21);
            this.nebReturnAmount.TabIndex = 3;
            this.nebReturnAmount.Text = "0";
            this.nebReturnAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReturnAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(807, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 285;
            this.label5.Text = "مبلغ مرجوعی:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::ValvoTo.Properties.Resources.BlueTape_V;
            this.pictureBox1.Location = new System.Drawing.Point(496, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(3, 169);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 296;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.Image = global::ValvoTo.Properties.Resources.BlueTape_V;
            this.pictureBox3.Location = new System.Drawing.Point(535, 15);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(3, 169);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 295;
            this.pictureBox3.TabStop = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(807, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 13);
            this.label4.TabIndex = 284;
            this.label4.Text = "به کدام انبار مرجوع شود:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(807, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 280;
            this.label2.Text = "مقدار مرجوعی:";
            // 
            // nebReturnCount
            // 
            this.nebReturnCount.AllowDot = true;
            this.nebReturnCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReturnCount.IsForce = true;
            this.nebReturnCount.IsNumber = false;
            this.nebReturnCount.IsPhone = false;
            this.nebReturnCount.Location = new System.Drawing.Point(648, 22);
            this.nebReturnCount.MaxLength = 30;
            this.nebReturnCount.Name = "nebReturnCount";
            this.nebReturnCount.Property = null;
            this.nebReturnCount.RaiseEvent = true;
            this.nebReturnCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReturnCount.Size = new System.Drawing.Size(155, 21);
            this.nebReturnCount.TabIndex = 2;
            this.nebReturnCount.Text = "0";
            this.nebReturnCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebReturnCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebReturnCount.TextChanged += new System.EventHandler(this.nebReturnCount_TextChanged);
            // 
            // lblMainUnit
            // 
            this.lblMainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMainUnit.Location = new System.Drawing.Point(525, 25);
            this.lblMainUnit.Name = "lblMainUnit";
            this.lblMainUnit.Size = new System.Drawing.Size(106, 13);
            this.lblMainUnit.TabIndex = 304;
            this.lblMainUnit.Text = "---";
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
            this.toolbar1.Mode = ToolbarMode.None;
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
            this.toolbar1.TabIndex = 8;
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.SaveAndPrintButtonClick += new ValvoTo.UserControls.Global.SaveAndPrintEventHandler(this.toolbar1_SaveAndPrintButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // SaleReturnDocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(931, 474);
            this.Controls.Add(this.goodTextBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "SaleReturnDocForm";
            this.Text = "مرجوع کردن کالا با فاکتور";
            this.Activated += new System.EventHandler(this.SaleReturnDocForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaleReturnDocForm_FormClosing);
            this.Load += new System.EventHandler(this.SaleReturnDocForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grxSaleReturnGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grxStoreCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebDocNumber;
        private System.Windows.Forms.Label label3;
        private ExtendedGridEX.ExtendedGridEXView grxSaleDoc;
        private Janus.Windows.EditControls.UIButton btnSearchDoc;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.GridEX.GridEX grxStoreCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReturnCount;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReturnAmount;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnRemoveGood;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnAddGood;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebTotalAmount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblMainUnit;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtDescription;
        private System.Windows.Forms.Label label10;
        private Janus.Windows.GridEX.GridEX grxSaleReturnGoods;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Janus.Windows.EditControls.UIButton btnReturnAll;
        private System.Windows.Forms.Timer timer1;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBox;
    }
}
