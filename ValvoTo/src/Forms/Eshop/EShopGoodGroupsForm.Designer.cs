using ValvoTo.Classes.Global;

namespace ValvoTo.Forms.EShop
{
    partial class EShopGoodGroupsForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EShopGoodGroupsForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.trvGroups = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlGroupController = new System.Windows.Forms.Panel();
            this.btnRefreshGroup = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteGroup = new Janus.Windows.EditControls.UIButton();
            this.btnEditGroup = new Janus.Windows.EditControls.UIButton();
            this.btnNewGroup = new Janus.Windows.EditControls.UIButton();
            this.txtGood = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.grxGoods = new ExtendedGridEX.ExtendedGridEXView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnUpdate = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnFromGroup = new Janus.Windows.EditControls.UIButton();
            this.btnRefreshGoods = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnDeleteGood = new Janus.Windows.EditControls.UIButton();
            this.btnAddGood = new Janus.Windows.EditControls.UIButton();
            this.pcbGoodImage = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.btnDeleteGoodImage = new Janus.Windows.EditControls.UIButton();
            this.btnSelectGoodImage = new Janus.Windows.EditControls.UIButton();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlGroupController.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbGoodImage)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Yellow;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.splitContainer1.Panel1.Controls.Add(this.trvGroups);
            this.splitContainer1.Panel1.Controls.Add(this.pnlGroupController);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.splitContainer1.Panel2.Controls.Add(this.txtGood);
            this.splitContainer1.Panel2.Controls.Add(this.grxGoods);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(860, 466);
            this.splitContainer1.SplitterDistance = 224;
            this.splitContainer1.TabIndex = 0;
            // 
            // trvGroups
            // 
            this.trvGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvGroups.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.trvGroups.FullRowSelect = true;
            this.trvGroups.HideSelection = false;
            this.trvGroups.ImageIndex = 4;
            this.trvGroups.ImageList = this.imageList1;
            this.trvGroups.Location = new System.Drawing.Point(0, 0);
            this.trvGroups.Name = "trvGroups";
            this.trvGroups.RightToLeftLayout = true;
            this.trvGroups.SelectedImageIndex = 0;
            this.trvGroups.ShowNodeToolTips = true;
            this.trvGroups.Size = new System.Drawing.Size(224, 419);
            this.trvGroups.TabIndex = 1;
            this.trvGroups.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvGroups_AfterSelectAsync);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "BothNS.png");
            this.imageList1.Images.SetKeyName(1, "BothS.png");
            this.imageList1.Images.SetKeyName(2, "InActiveNS.png");
            this.imageList1.Images.SetKeyName(3, "InActiveS.png");
            this.imageList1.Images.SetKeyName(4, "Item.png");
            this.imageList1.Images.SetKeyName(5, "NormalNS.png");
            this.imageList1.Images.SetKeyName(6, "NormalS.png");
            this.imageList1.Images.SetKeyName(7, "NotShowNS.png");
            this.imageList1.Images.SetKeyName(8, "NotShowS.png");
            // 
            // pnlGroupController
            // 
            this.pnlGroupController.Controls.Add(this.btnRefreshGroup);
            this.pnlGroupController.Controls.Add(this.btnDeleteGroup);
            this.pnlGroupController.Controls.Add(this.btnEditGroup);
            this.pnlGroupController.Controls.Add(this.btnNewGroup);
            this.pnlGroupController.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGroupController.Location = new System.Drawing.Point(0, 419);
            this.pnlGroupController.Name = "pnlGroupController";
            this.pnlGroupController.Size = new System.Drawing.Size(224, 47);
            this.pnlGroupController.TabIndex = 0;
            // 
            // btnRefreshGroup
            // 
            this.btnRefreshGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefreshGroup.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnRefreshGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRefreshGroup.HighlightActiveButton = false;
            this.btnRefreshGroup.Image = global::ValvoTo.Properties.Resources.Refresh;
            this.btnRefreshGroup.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnRefreshGroup.ImageSize = new System.Drawing.Size(24, 24);
            this.btnRefreshGroup.Location = new System.Drawing.Point(8, 10);
            this.btnRefreshGroup.Name = "btnRefreshGroup";
            this.btnRefreshGroup.Size = new System.Drawing.Size(33, 28);
            this.btnRefreshGroup.TabIndex = 113;
            this.btnRefreshGroup.ToolTipText = "به روز رسانی گروه ها";
            this.btnRefreshGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRefreshGroup.Click += new System.EventHandler(this.btnRefreshGroup_Click);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteGroup.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteGroup.HighlightActiveButton = false;
            this.btnDeleteGroup.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteGroup.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteGroup.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDeleteGroup.Location = new System.Drawing.Point(103, 10);
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Size = new System.Drawing.Size(33, 28);
            this.btnDeleteGroup.TabIndex = 6;
            this.btnDeleteGroup.ToolTipText = "حذف گروه";
            this.btnDeleteGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_ClickAsync);
            // 
            // btnEditGroup
            // 
            this.btnEditGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditGroup.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnEditGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditGroup.HighlightActiveButton = false;
            this.btnEditGroup.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnEditGroup.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnEditGroup.ImageSize = new System.Drawing.Size(20, 20);
            this.btnEditGroup.Location = new System.Drawing.Point(142, 10);
            this.btnEditGroup.Name = "btnEditGroup";
            this.btnEditGroup.Size = new System.Drawing.Size(33, 28);
            this.btnEditGroup.TabIndex = 5;
            this.btnEditGroup.ToolTipText = "ویرایش نام گروه";
            this.btnEditGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnEditGroup.Click += new System.EventHandler(this.btnEditGroup_ClickAsync);
            // 
            // btnNewGroup
            // 
            this.btnNewGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewGroup.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnNewGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNewGroup.HighlightActiveButton = false;
            this.btnNewGroup.Image = global::ValvoTo.Properties.Resources.New;
            this.btnNewGroup.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnNewGroup.ImageSize = new System.Drawing.Size(20, 20);
            this.btnNewGroup.Location = new System.Drawing.Point(181, 10);
            this.btnNewGroup.Name = "btnNewGroup";
            this.btnNewGroup.Size = new System.Drawing.Size(33, 28);
            this.btnNewGroup.TabIndex = 4;
            this.btnNewGroup.ToolTipText = "گروه جدید";
            this.btnNewGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnNewGroup.Click += new System.EventHandler(this.btnNewGroup_ClickAsync);
            // 
            // txtGood
            // 
            this.txtGood.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGood.BackColor = System.Drawing.Color.Transparent;
            this.txtGood.Count = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtGood.EnabledSearchButton = true;
            this.txtGood.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtGood.IsSaleForm = false;
            this.txtGood.Location = new System.Drawing.Point(132, 35);
            this.txtGood.Name = "txtGood";
            this.txtGood.Price = ((long)(0));
            this.txtGood.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGood.SearchChattelsGood = false;
            this.txtGood.SelectedGood = null;
            this.txtGood.ShortName = false;
            this.txtGood.ShowGoodsList = true;
            this.txtGood.Size = new System.Drawing.Size(479, 63);
            this.txtGood.TabIndex = 1;
            this.txtGood.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.txtGood_GoodSelected);
            this.txtGood.Enter += new System.EventHandler(this.txtGood_Enter);
            this.txtGood.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGood_KeyPress);
            // 
            // grxGoods
            // 
            this.grxGoods.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxGoods.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxGoods.BackColor = System.Drawing.SystemColors.Window;
            this.grxGoods.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.grxGoods.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.grxGoods.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.grxGoods.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxGoods.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.grxGoods.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxGoods.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.grxGoods.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxGoods.ConvertDateTimeInShow = true;
            this.grxGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxGoods.FilterEditorVisible = false;
            this.grxGoods.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.grxGoods.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grxGoods.GroupByBoxVisible = true;
            this.grxGoods.GroupTotal = Janus.Windows.GridEX.GroupTotals.BasedOnTotal;
            this.grxGoods.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grxGoods.Location = new System.Drawing.Point(0, 192);
            this.grxGoods.Name = "grxGoods";
            this.grxGoods.PageFooterCenterText = "";
            this.grxGoods.PageHeaderCenterText = "";
            this.grxGoods.PageHeaderLeftText = "";
            this.grxGoods.PageHeaderRightText = "";
            this.grxGoods.PrintCount = ((short)(1));
            this.grxGoods.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("grxGoods.PrinterSetting")));
            this.grxGoods.PrintPageNumber = true;
            this.grxGoods.SetLayoutAuto = true;
            this.grxGoods.ShowBuiltInRowNumberChildColumn = true;
            this.grxGoods.ShowBuiltInRowNumberColumn = true;
            this.grxGoods.ShowCommandBar = true;
            this.grxGoods.ShowTimeInDateTimeColumns = false;
            this.grxGoods.Size = new System.Drawing.Size(632, 274);
            this.grxGoods.TabIndex = 8;
            this.grxGoods.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnUpdate);
            this.panel2.Controls.Add(this.btnFromGroup);
            this.panel2.Controls.Add(this.btnRefreshGoods);
            this.panel2.Controls.Add(this.btnDeleteGood);
            this.panel2.Controls.Add(this.btnAddGood);
            this.panel2.Controls.Add(this.pcbGoodImage);
            this.panel2.Controls.Add(this.btnDeleteGoodImage);
            this.panel2.Controls.Add(this.btnSelectGoodImage);
            this.panel2.Controls.Add(this.lblGroupName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(632, 192);
            this.panel2.TabIndex = 115;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Image = global::ValvoTo.Properties.Resources.Refresh1;
            this.btnUpdate.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnUpdate.ImageSize = new System.Drawing.Size(24, 24);
            this.btnUpdate.Location = new System.Drawing.Point(335, 152);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(135, 30);
            this.btnUpdate.TabIndex = 114;
            this.btnUpdate.Text = "به روز رسانی";
            this.btnUpdate.ToolTipText = "ارسال مجدد مشخصات کالا (نام، عکس، ویژگی ها)";
            this.btnUpdate.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnFromGroup
            // 
            this.btnFromGroup.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnFromGroup.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnFromGroup.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFromGroup.Location = new System.Drawing.Point(132, 152);
            this.btnFromGroup.Name = "btnFromGroup";
            this.btnFromGroup.Size = new System.Drawing.Size(196, 30);
            this.btnFromGroup.TabIndex = 113;
            this.btnFromGroup.Text = "انتخاب گروهی";
            this.btnFromGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnFromGroup.Click += new System.EventHandler(this.btnFromGroup_ClickAsync);
            // 
            // btnRefreshGoods
            // 
            this.btnRefreshGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshGoods.Image = global::ValvoTo.Properties.Resources.Refresh;
            this.btnRefreshGoods.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnRefreshGoods.ImageSize = new System.Drawing.Size(24, 24);
            this.btnRefreshGoods.Location = new System.Drawing.Point(476, 152);
            this.btnRefreshGoods.Name = "btnRefreshGoods";
            this.btnRefreshGoods.Size = new System.Drawing.Size(135, 30);
            this.btnRefreshGoods.TabIndex = 112;
            this.btnRefreshGoods.Text = "نمایش کالاهای گروه";
            this.btnRefreshGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRefreshGoods.Click += new System.EventHandler(this.btnRefreshGoods_ClickAsync);
            // 
            // btnDeleteGood
            // 
            this.btnDeleteGood.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDeleteGood.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnDeleteGood.ImageSize = new System.Drawing.Size(24, 24);
            this.btnDeleteGood.Location = new System.Drawing.Point(132, 116);
            this.btnDeleteGood.Name = "btnDeleteGood";
            this.btnDeleteGood.Size = new System.Drawing.Size(95, 30);
            this.btnDeleteGood.TabIndex = 111;
            this.btnDeleteGood.Text = "حذف کالا";
            this.btnDeleteGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDeleteGood.Click += new System.EventHandler(this.btnDeleteGood_Click);
            // 
            // btnAddGood
            // 
            this.btnAddGood.Image = global::ValvoTo.Properties.Resources.Add;
            this.btnAddGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnAddGood.ImageSize = new System.Drawing.Size(24, 24);
            this.btnAddGood.Location = new System.Drawing.Point(233, 116);
            this.btnAddGood.Name = "btnAddGood";
            this.btnAddGood.Size = new System.Drawing.Size(95, 30);
            this.btnAddGood.TabIndex = 110;
            this.btnAddGood.Text = "افزودن کالا";
            this.btnAddGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnAddGood.Click += new System.EventHandler(this.btnAddGood_ClickAsync);
            // 
            // pcbGoodImage
            // 
            this.pcbGoodImage.BackColor = System.Drawing.Color.Transparent;
            this.pcbGoodImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbGoodImage.Image = global::ValvoTo.Properties.Resources.CubeButton;
            this.pcbGoodImage.Location = new System.Drawing.Point(6, 32);
            this.pcbGoodImage.Name = "pcbGoodImage";
            this.pcbGoodImage.Size = new System.Drawing.Size(120, 122);
            this.pcbGoodImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbGoodImage.TabIndex = 109;
            this.pcbGoodImage.TabStop = false;
            // 
            // btnDeleteGoodImage
            // 
            this.btnDeleteGoodImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteGoodImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteGoodImage.Enabled = false;
            this.btnDeleteGoodImage.HighlightActiveButton = false;
            this.btnDeleteGoodImage.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteGoodImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteGoodImage.Location = new System.Drawing.Point(34, 160);
            this.btnDeleteGoodImage.Name = "btnDeleteGoodImage";
            this.btnDeleteGoodImage.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteGoodImage.TabIndex = 108;
            this.btnDeleteGoodImage.ToolTipText = "حذف عکس";
            this.btnDeleteGoodImage.Visible = false;
            this.btnDeleteGoodImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDeleteGoodImage.Click += new System.EventHandler(this.btnDeleteGoodImage_ClickAsync);
            // 
            // btnSelectGoodImage
            // 
            this.btnSelectGoodImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectGoodImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectGoodImage.Enabled = false;
            this.btnSelectGoodImage.HighlightActiveButton = false;
            this.btnSelectGoodImage.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectGoodImage.Image")));
            this.btnSelectGoodImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectGoodImage.Location = new System.Drawing.Point(6, 160);
            this.btnSelectGoodImage.Name = "btnSelectGoodImage";
            this.btnSelectGoodImage.Size = new System.Drawing.Size(22, 22);
            this.btnSelectGoodImage.TabIndex = 107;
            this.btnSelectGoodImage.ToolTipText = "انتخات عکس";
            this.btnSelectGoodImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSelectGoodImage.Click += new System.EventHandler(this.btnSelectGoodImage_ClickAsync);
            // 
            // lblGroupName
            // 
            this.lblGroupName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblGroupName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblGroupName.Location = new System.Drawing.Point(0, 0);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(632, 28);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Text = "---";
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Image (*.jpg)(*.jpeg)(*.png)|*.jpg; *.jpeg; *.png;";
            // 
            // EShopGoodGroupsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 466);
            this.Controls.Add(this.splitContainer1);
            this.Name = "EShopGoodGroupsForm";
            this.Text = "تعیین گروه بندی و کالاها";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EShopGoodGroupsForm_FormClosedAsync);
            this.Load += new System.EventHandler(this.EShopGoodGroupsForm_LoadAsync);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlGroupController.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbGoodImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView trvGroups;
        private System.Windows.Forms.Panel pnlGroupController;
        private System.Windows.Forms.Label lblGroupName;
        private UserControls.Global.GoodTextBoxUserControl txtGood;
        private ExtendedGridEX.ExtendedGridEXView grxGoods;
        private Janus.Windows.EditControls.UIButton btnDeleteGroup;
        private Janus.Windows.EditControls.UIButton btnEditGroup;
        private Janus.Windows.EditControls.UIButton btnNewGroup;
        private System.Windows.Forms.ImageList imageList1;
        private UserControls.Global.MyPictureBoxUserControl pcbGoodImage;
        private Janus.Windows.EditControls.UIButton btnDeleteGoodImage;
        private Janus.Windows.EditControls.UIButton btnSelectGoodImage;
        private Janus.Windows.EditControls.UIButton btnDeleteGood;
        private Janus.Windows.EditControls.UIButton btnAddGood;
        private UserControls.Engin.MyJanusButtonUserControl btnRefreshGoods;
        private Janus.Windows.EditControls.UIButton btnRefreshGroup;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Janus.Windows.EditControls.UIButton btnFromGroup;
        private System.Windows.Forms.Panel panel2;
        private UserControls.Engin.MyJanusButtonUserControl btnUpdate;
    }
}
