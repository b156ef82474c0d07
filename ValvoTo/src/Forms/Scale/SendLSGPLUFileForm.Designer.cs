using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.Scale
{
	partial class SendLSGPLUFileForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendLSGPLUFileForm));
			this.showGoodGroupsUserControl1 = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbSalePrices = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
			this.btnAllKiloGoods = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnCopy = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.rdoQuantityUnit = new System.Windows.Forms.RadioButton();
			this.rdoKiloUnit = new System.Windows.Forms.RadioButton();
			this.rdoDefaultUnit = new System.Windows.Forms.RadioButton();
			this.txtScaleName = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.btnShowGoods = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.txtIP = new ValvoTo.UserControls.Global.IPTextBoxUserControl();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbSclaeNumbers = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.btnDown = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnUp = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnRemoveGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnAddGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnAddAllGoods = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.gridEXAllGoods = new ExtendedGridEX.GridEXView();
			this.panel3 = new System.Windows.Forms.Panel();
			this.gridEXSelectedGoods = new ExtendedGridEX.GridEXView();
			this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// showGoodGroupsUserControl1
			// 
			this.showGoodGroupsUserControl1.AllowDragItems = true;
			this.showGoodGroupsUserControl1.AllowDrop = true;
			this.showGoodGroupsUserControl1.AllowSelectLeve = true;
			this.showGoodGroupsUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
			this.showGoodGroupsUserControl1.DataSource = null;
			this.showGoodGroupsUserControl1.Dock = System.Windows.Forms.DockStyle.Right;
			this.showGoodGroupsUserControl1.Enabled = false;
			this.showGoodGroupsUserControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.showGoodGroupsUserControl1.Location = new System.Drawing.Point(773, 0);
			this.showGoodGroupsUserControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.showGoodGroupsUserControl1.Name = "showGoodGroupsUserControl1";
			this.showGoodGroupsUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.showGoodGroupsUserControl1.SelectChildsAfterChecked = true;
			this.showGoodGroupsUserControl1.SelectedGroup = null;
			this.showGoodGroupsUserControl1.SelectedGroups = null;
			this.showGoodGroupsUserControl1.SelectedNode = null;
			this.showGoodGroupsUserControl1.ShowAllGroups = false;
			this.showGoodGroupsUserControl1.ShowClasses = false;
			this.showGoodGroupsUserControl1.ShowExcelButton = false;
			this.showGoodGroupsUserControl1.Size = new System.Drawing.Size(253, 497);
			this.showGoodGroupsUserControl1.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(770, 50);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 447);
			this.splitter1.TabIndex = 233;
			this.splitter1.TabStop = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Blue;
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(329, 25);
			this.label2.TabIndex = 4;
			this.label2.Text = "کالاهای انتخاب شده";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Blue;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(329, 25);
			this.label1.TabIndex = 4;
			this.label1.Text = "کالاهای گروه ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.cmbSalePrices);
			this.panel1.Controls.Add(this.btnAllKiloGoods);
			this.panel1.Controls.Add(this.btnCopy);
			this.panel1.Controls.Add(this.rdoQuantityUnit);
			this.panel1.Controls.Add(this.rdoKiloUnit);
			this.panel1.Controls.Add(this.rdoDefaultUnit);
			this.panel1.Controls.Add(this.txtScaleName);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.btnShowGoods);
			this.panel1.Controls.Add(this.txtIP);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.cmbSclaeNumbers);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 50);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(770, 211);
			this.panel1.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(521, 157);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 13);
			this.label5.TabIndex = 28;
			this.label5.Text = "قیمت ترازو:";
			// 
			// cmbSalePrices
			// 
			this.cmbSalePrices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSalePrices.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbSalePrices.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbSalePrices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSalePrices.FormattingEnabled = true;
			this.cmbSalePrices.IsForce = true;
			this.cmbSalePrices.Location = new System.Drawing.Point(359, 153);
			this.cmbSalePrices.Name = "cmbSalePrices";
			this.cmbSalePrices.Property = null;
			this.cmbSalePrices.Size = new System.Drawing.Size(156, 21);
			this.cmbSalePrices.TabIndex = 27;
			// 
			// btnAllKiloGoods
			// 
			this.btnAllKiloGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAllKiloGoods.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.btnAllKiloGoods.ImageSize = new System.Drawing.Size(24, 12);
			this.btnAllKiloGoods.Location = new System.Drawing.Point(603, 148);
			this.btnAllKiloGoods.Name = "btnAllKiloGoods";
			this.btnAllKiloGoods.Size = new System.Drawing.Size(158, 26);
			this.btnAllKiloGoods.TabIndex = 26;
			this.btnAllKiloGoods.Text = "نمایش همه کالاهای کیلویی";
			this.btnAllKiloGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnAllKiloGoods.Click += new System.EventHandler(this.btnAllKiloGoods_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCopy.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.btnCopy.ImageSize = new System.Drawing.Size(24, 12);
			this.btnCopy.Location = new System.Drawing.Point(298, 9);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(99, 26);
			this.btnCopy.TabIndex = 25;
			this.btnCopy.Text = "کپی کالاها";
			this.btnCopy.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// rdoQuantityUnit
			// 
			this.rdoQuantityUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rdoQuantityUnit.AutoSize = true;
			this.rdoQuantityUnit.Location = new System.Drawing.Point(160, 187);
			this.rdoQuantityUnit.Name = "rdoQuantityUnit";
			this.rdoQuantityUnit.Size = new System.Drawing.Size(193, 17);
			this.rdoQuantityUnit.TabIndex = 24;
			this.rdoQuantityUnit.Text = "همه کالاها عددی در نظر گرفته شوند";
			this.rdoQuantityUnit.UseVisualStyleBackColor = true;
			// 
			// rdoKiloUnit
			// 
			this.rdoKiloUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rdoKiloUnit.AutoSize = true;
			this.rdoKiloUnit.Location = new System.Drawing.Point(359, 187);
			this.rdoKiloUnit.Name = "rdoKiloUnit";
			this.rdoKiloUnit.Size = new System.Drawing.Size(197, 17);
			this.rdoKiloUnit.TabIndex = 23;
			this.rdoKiloUnit.Text = "همه کالاها کیلویی در نظر گرفته شوند";
			this.rdoKiloUnit.UseVisualStyleBackColor = true;
			// 
			// rdoDefaultUnit
			// 
			this.rdoDefaultUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rdoDefaultUnit.AutoSize = true;
			this.rdoDefaultUnit.Checked = true;
			this.rdoDefaultUnit.Location = new System.Drawing.Point(562, 187);
			this.rdoDefaultUnit.Name = "rdoDefaultUnit";
			this.rdoDefaultUnit.Size = new System.Drawing.Size(202, 17);
			this.rdoDefaultUnit.TabIndex = 22;
			this.rdoDefaultUnit.TabStop = true;
			this.rdoDefaultUnit.Text = "واحد تعریف شده کالا در نظر گرفته شود";
			this.rdoDefaultUnit.UseVisualStyleBackColor = true;
			// 
			// txtScaleName
			// 
			this.txtScaleName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtScaleName.Enabled = false;
			this.txtScaleName.Location = new System.Drawing.Point(298, 46);
			this.txtScaleName.Name = "txtScaleName";
			this.txtScaleName.Size = new System.Drawing.Size(204, 21);
			this.txtScaleName.TabIndex = 21;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(508, 50);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(47, 13);
			this.label7.TabIndex = 20;
			this.label7.Text = "نام ترازو:";
			// 
			// btnShowGoods
			// 
			this.btnShowGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShowGoods.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.btnShowGoods.ImageSize = new System.Drawing.Size(24, 12);
			this.btnShowGoods.Location = new System.Drawing.Point(403, 9);
			this.btnShowGoods.Name = "btnShowGoods";
			this.btnShowGoods.Size = new System.Drawing.Size(99, 26);
			this.btnShowGoods.TabIndex = 5;
			this.btnShowGoods.Text = "نمایش کالاها";
			this.btnShowGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnShowGoods.Click += new System.EventHandler(this.btnShowGoods_Click);
			// 
			// txtIP
			// 
			this.txtIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtIP.Enabled = false;
			this.txtIP.Location = new System.Drawing.Point(565, 46);
			this.txtIP.Mask = "###.###.###.###";
			this.txtIP.Name = "txtIP";
			this.txtIP.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtIP.Size = new System.Drawing.Size(106, 21);
			this.txtIP.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(678, 50);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(44, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "IP ترازو:";
			// 
			// cmbSclaeNumbers
			// 
			this.cmbSclaeNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSclaeNumbers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSclaeNumbers.FormattingEnabled = true;
			this.cmbSclaeNumbers.Location = new System.Drawing.Point(565, 12);
			this.cmbSclaeNumbers.Name = "cmbSclaeNumbers";
			this.cmbSclaeNumbers.Size = new System.Drawing.Size(107, 21);
			this.cmbSclaeNumbers.TabIndex = 2;
			this.cmbSclaeNumbers.SelectedIndexChanged += new System.EventHandler(this.cmbSclaeNumbers_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(678, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "شماره ترازو:";
			// 
			// goodTextBoxUserControl1
			// 
			this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
			this.goodTextBoxUserControl1.Count = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.goodTextBoxUserControl1.Enabled = false;
			this.goodTextBoxUserControl1.EnabledSearchButton = true;
			this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.goodTextBoxUserControl1.IsSaleForm = false;
			this.goodTextBoxUserControl1.Location = new System.Drawing.Point(21, 124);
			this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
			this.goodTextBoxUserControl1.Price = ((long)(0));
			this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.goodTextBoxUserControl1.SearchChattelsGood = false;
			this.goodTextBoxUserControl1.SelectedGood = null;
			this.goodTextBoxUserControl1.ShortName = false;
			this.goodTextBoxUserControl1.ShowGoodsList = true;
			this.goodTextBoxUserControl1.Size = new System.Drawing.Size(736, 60);
			this.goodTextBoxUserControl1.TabIndex = 239;
			this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Enabled = false;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 261);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 273F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(770, 236);
			this.tableLayoutPanel1.TabIndex = 237;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.progressBar1);
			this.panel4.Controls.Add(this.btnDown);
			this.panel4.Controls.Add(this.btnUp);
			this.panel4.Controls.Add(this.btnRemoveGood);
			this.panel4.Controls.Add(this.btnAddGood);
			this.panel4.Controls.Add(this.btnAddAllGoods);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(338, 3);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(94, 267);
			this.panel4.TabIndex = 0;
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.progressBar1.Location = new System.Drawing.Point(7, 28);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(80, 23);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 5;
			this.progressBar1.Visible = false;
			// 
			// btnDown
			// 
			this.btnDown.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnDown.Image = global::ValvoTo.Properties.Resources.Down3;
			this.btnDown.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
			this.btnDown.ImageSize = new System.Drawing.Size(35, 32);
			this.btnDown.Location = new System.Drawing.Point(7, 220);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(80, 14);
			this.btnDown.TabIndex = 4;
			this.btnDown.ToolTipText = "اضافه کردن کالای انتخال شده";
			this.btnDown.Visible = false;
			this.btnDown.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnUp.Image = global::ValvoTo.Properties.Resources.Up3;
			this.btnUp.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
			this.btnUp.ImageSize = new System.Drawing.Size(35, 32);
			this.btnUp.Location = new System.Drawing.Point(7, 200);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(80, 14);
			this.btnUp.TabIndex = 3;
			this.btnUp.ToolTipText = "اضافه کردن کالای انتخال شده";
			this.btnUp.Visible = false;
			this.btnUp.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnRemoveGood
			// 
			this.btnRemoveGood.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnRemoveGood.Image = global::ValvoTo.Properties.Resources.Delete;
			this.btnRemoveGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
			this.btnRemoveGood.ImageSize = new System.Drawing.Size(26, 26);
			this.btnRemoveGood.Location = new System.Drawing.Point(7, 151);
			this.btnRemoveGood.Name = "btnRemoveGood";
			this.btnRemoveGood.Size = new System.Drawing.Size(80, 41);
			this.btnRemoveGood.TabIndex = 2;
			this.btnRemoveGood.ToolTipText = "حذف کالای انتخاب شده";
			this.btnRemoveGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnRemoveGood.Click += new System.EventHandler(this.btnRemoveGood_Click);
			// 
			// btnAddGood
			// 
			this.btnAddGood.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddGood.Image = global::ValvoTo.Properties.Resources.PreviouseSmall;
			this.btnAddGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
			this.btnAddGood.ImageSize = new System.Drawing.Size(45, 30);
			this.btnAddGood.Location = new System.Drawing.Point(7, 104);
			this.btnAddGood.Name = "btnAddGood";
			this.btnAddGood.Size = new System.Drawing.Size(80, 41);
			this.btnAddGood.TabIndex = 1;
			this.btnAddGood.ToolTipText = "اضافه کردن کالای انتخال شده";
			this.btnAddGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnAddGood.Click += new System.EventHandler(this.btnAddGood_Click);
			// 
			// btnAddAllGoods
			// 
			this.btnAddAllGoods.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddAllGoods.Image = global::ValvoTo.Properties.Resources.AddRange;
			this.btnAddAllGoods.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
			this.btnAddAllGoods.ImageSize = new System.Drawing.Size(40, 24);
			this.btnAddAllGoods.Location = new System.Drawing.Point(7, 57);
			this.btnAddAllGoods.Name = "btnAddAllGoods";
			this.btnAddAllGoods.Size = new System.Drawing.Size(80, 41);
			this.btnAddAllGoods.TabIndex = 0;
			this.btnAddAllGoods.ToolTipText = "اضافه کردن همه کالاها";
			this.btnAddAllGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnAddAllGoods.Click += new System.EventHandler(this.btnAddAllGoods_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.gridEXAllGoods);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(438, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(329, 267);
			this.panel2.TabIndex = 0;
			// 
			// gridEXAllGoods
			// 
			this.gridEXAllGoods.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEXAllGoods.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEXAllGoods.BackColor = System.Drawing.SystemColors.Window;
			this.gridEXAllGoods.ConvertDateTimeInShow = false;
			this.gridEXAllGoods.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEXAllGoods.FilterEditorVisible = false;
			this.gridEXAllGoods.FilterMode = Janus.Windows.GridEX.FilterMode.None;
			this.gridEXAllGoods.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridEXAllGoods.GroupByBoxVisible = true;
			this.gridEXAllGoods.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
			this.gridEXAllGoods.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridEXAllGoods.keyinfo = null;
			this.gridEXAllGoods.KeyLayoutGridex = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.gridEXAllGoods.LayoutIsSet = false;
			this.gridEXAllGoods.Location = new System.Drawing.Point(0, 25);
			this.gridEXAllGoods.Name = "gridEXAllGoods";
			this.gridEXAllGoods.PageFooterCenterText = "";
			this.gridEXAllGoods.PageHeaderCenterText = "";
			this.gridEXAllGoods.PageHeaderLeftText = "";
			this.gridEXAllGoods.PageHeaderRightText = "";
			this.gridEXAllGoods.PrintCount = ((short)(1));
			this.gridEXAllGoods.PrintDateTime = false;
			this.gridEXAllGoods.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("gridEXAllGoods.PrinterSetting")));
			this.gridEXAllGoods.PrintLogoLocation = new System.Drawing.Point(10, 10);
			this.gridEXAllGoods.PrintLogoPic = null;
			this.gridEXAllGoods.PrintLogoPicSize = new System.Drawing.Size(40, 40);
			this.gridEXAllGoods.PrintPageNumber = true;
			this.gridEXAllGoods.SetLayoutAuto = true;
			this.gridEXAllGoods.ShowBuiltInRowNumberChildColumn = true;
			this.gridEXAllGoods.ShowBuiltInRowNumberColumn = true;
			this.gridEXAllGoods.ShowTimeInDateTimeColumns = false;
			this.gridEXAllGoods.Size = new System.Drawing.Size(329, 242);
			this.gridEXAllGoods.TabIndex = 5;
			this.gridEXAllGoods.TagForm = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.gridEXAllGoods.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.gridEXSelectedGoods);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(3, 3);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(329, 267);
			this.panel3.TabIndex = 1;
			// 
			// gridEXSelectedGoods
			// 
			this.gridEXSelectedGoods.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEXSelectedGoods.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEXSelectedGoods.BackColor = System.Drawing.SystemColors.Window;
			this.gridEXSelectedGoods.ConvertDateTimeInShow = false;
			this.gridEXSelectedGoods.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEXSelectedGoods.FilterEditorVisible = false;
			this.gridEXSelectedGoods.FilterMode = Janus.Windows.GridEX.FilterMode.None;
			this.gridEXSelectedGoods.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridEXSelectedGoods.GroupByBoxVisible = true;
			this.gridEXSelectedGoods.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
			this.gridEXSelectedGoods.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridEXSelectedGoods.keyinfo = null;
			this.gridEXSelectedGoods.KeyLayoutGridex = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.gridEXSelectedGoods.LayoutIsSet = false;
			this.gridEXSelectedGoods.Location = new System.Drawing.Point(0, 25);
			this.gridEXSelectedGoods.Name = "gridEXSelectedGoods";
			this.gridEXSelectedGoods.PageFooterCenterText = "";
			this.gridEXSelectedGoods.PageHeaderCenterText = "";
			this.gridEXSelectedGoods.PageHeaderLeftText = "";
			this.gridEXSelectedGoods.PageHeaderRightText = "";
			this.gridEXSelectedGoods.PrintCount = ((short)(1));
			this.gridEXSelectedGoods.PrintDateTime = false;
			this.gridEXSelectedGoods.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("gridEXSelectedGoods.PrinterSetting")));
			this.gridEXSelectedGoods.PrintLogoLocation = new System.Drawing.Point(10, 10);
			this.gridEXSelectedGoods.PrintLogoPic = null;
			this.gridEXSelectedGoods.PrintLogoPicSize = new System.Drawing.Size(40, 40);
			this.gridEXSelectedGoods.PrintPageNumber = true;
			this.gridEXSelectedGoods.SetLayoutAuto = true;
			this.gridEXSelectedGoods.ShowBuiltInRowNumberChildColumn = true;
			this.gridEXSelectedGoods.ShowBuiltInRowNumberColumn = true;
			this.gridEXSelectedGoods.ShowTimeInDateTimeColumns = false;
			this.gridEXSelectedGoods.Size = new System.Drawing.Size(329, 242);
			this.gridEXSelectedGoods.TabIndex = 0;
			this.gridEXSelectedGoods.TagForm = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.gridEXSelectedGoods.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			// 
			// toolbar1
			// 
			this.toolbar1.AllowExit = false;
			this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
			this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
			this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.toolbar1.CancelButtonEnabled = false;
			this.toolbar1.CancelButtonVisible = true;
			this.toolbar1.DeleteButtonEnabled = true;
			this.toolbar1.DeleteButtonVisible = false;
			this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolbar1.EditButtonEnabled = true;
			this.toolbar1.EditButtonVisible = true;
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
			this.toolbar1.SaveAndPrintButtonEnabled = false;
			this.toolbar1.SaveAndPrintButtonVisible = false;
			this.toolbar1.SaveButtonEnabled = true;
			this.toolbar1.SaveButtonVisible = true;
			this.toolbar1.SearchButtonVisible = false;
			this.toolbar1.SettingsButtonVisible = false;
			this.toolbar1.ShortCutButtonVisible = true;
			this.toolbar1.ShowPanelButtonVisible = false;
			this.toolbar1.Size = new System.Drawing.Size(773, 50);
			this.toolbar1.TabIndex = 1;
			this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
			this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
			this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbarUserControl1_SaveButtonClick);
			this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbarUserControl1_RefreshButtonClick);
			this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
			this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbarUserControl1_HelpButtonClick);
			// 
			// SendLSGPLUFileForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1026, 497);
			this.Controls.Add(this.goodTextBoxUserControl1);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.toolbar1);
			this.Controls.Add(this.showGoodGroupsUserControl1);
			this.KeyPreview = true;
			this.Name = "SendLSGPLUFileForm";
			this.Text = "تعیین کلیدهای حافظه";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreatePLUGoodsListForm_FormClosing);
			this.Load += new System.EventHandler(this.CreatePLUGoodsListForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
		private ValvoTo.UserControls.Engin.GoodGroupsUserControl showGoodGroupsUserControl1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private ExtendedGridEX.GridEXView gridEXSelectedGoods;
		private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
		private System.Windows.Forms.ComboBox cmbSclaeNumbers;
		private System.Windows.Forms.Label label3;
		private ValvoTo.UserControls.Global.IPTextBoxUserControl txtIP;
		private System.Windows.Forms.Label label4;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShowGoods;
		private System.Windows.Forms.TextBox txtScaleName;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.RadioButton rdoQuantityUnit;
		private System.Windows.Forms.RadioButton rdoKiloUnit;
		private System.Windows.Forms.RadioButton rdoDefaultUnit;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCopy;
		private ExtendedGridEX.GridEXView gridEXAllGoods;
		private System.Windows.Forms.Panel panel4;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnDown;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnUp;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnRemoveGood;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnAddGood;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnAddAllGoods;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnAllKiloGoods;
		private System.Windows.Forms.Label label5;
		private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbSalePrices;
		private System.Windows.Forms.ProgressBar progressBar1;
	}
}
