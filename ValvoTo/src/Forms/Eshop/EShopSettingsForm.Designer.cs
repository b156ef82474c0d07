namespace ValvoTo.Forms.Eshop
{
    partial class EShopSettingsForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EShopSettingsForm));
            this.rdoRial = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoToman = new Janus.Windows.EditControls.UIRadioButton();
            this.grpMultiStore = new Janus.Windows.EditControls.UIGroupBox();
            this.grpBanner = new Janus.Windows.EditControls.UIGroupBox();
            this.btnDeleteBanner10 = new Janus.Windows.EditControls.UIButton();
            this.btnSelectImage10 = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteBanner9 = new Janus.Windows.EditControls.UIButton();
            this.btnSelectImage9 = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteBanner8 = new Janus.Windows.EditControls.UIButton();
            this.btnSelectImage8 = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteBanner7 = new Janus.Windows.EditControls.UIButton();
            this.btnSelectImage7 = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteBanner6 = new Janus.Windows.EditControls.UIButton();
            this.btnSelectImage6 = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteBanner5 = new Janus.Windows.EditControls.UIButton();
            this.btnSelectImage5 = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteBanner4 = new Janus.Windows.EditControls.UIButton();
            this.btnSelectImage4 = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteBanner3 = new Janus.Windows.EditControls.UIButton();
            this.btnSelectImage3 = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteBanner2 = new Janus.Windows.EditControls.UIButton();
            this.btnSelectImage2 = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteBanner1 = new Janus.Windows.EditControls.UIButton();
            this.btnSelectImage1 = new Janus.Windows.EditControls.UIButton();
            this.pcbImage10 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.pcbImage9 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.pcbImage8 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.pcbImage7 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.pcbImage6 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.pcbImage5 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.pcbImage4 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.pcbImage3 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.pcbImage2 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.pcbImage1 = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.grpMultiStore)).BeginInit();
            this.grpMultiStore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBanner)).BeginInit();
            this.grpBanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage1)).BeginInit();
            this.SuspendLayout();
            // 
            // rdoRial
            // 
            this.rdoRial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoRial.Checked = true;
            this.rdoRial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoRial.Location = new System.Drawing.Point(120, 30);
            this.rdoRial.Name = "rdoRial";
            this.rdoRial.Size = new System.Drawing.Size(43, 23);
            this.rdoRial.TabIndex = 50;
            this.rdoRial.TabStop = true;
            this.rdoRial.Text = "ریال";
            // 
            // rdoToman
            // 
            this.rdoToman.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoToman.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoToman.Location = new System.Drawing.Point(43, 30);
            this.rdoToman.Name = "rdoToman";
            this.rdoToman.Size = new System.Drawing.Size(47, 23);
            this.rdoToman.TabIndex = 51;
            this.rdoToman.Text = "تومان";
            // 
            // grpMultiStore
            // 
            this.grpMultiStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMultiStore.Controls.Add(this.rdoRial);
            this.grpMultiStore.Controls.Add(this.rdoToman);
            this.grpMultiStore.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.grpMultiStore.Location = new System.Drawing.Point(635, 12);
            this.grpMultiStore.Name = "grpMultiStore";
            this.grpMultiStore.Size = new System.Drawing.Size(227, 70);
            this.grpMultiStore.TabIndex = 62;
            this.grpMultiStore.Text = "نوع قیمت";
            this.grpMultiStore.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // grpBanner
            // 
            this.grpBanner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBanner.Controls.Add(this.btnDeleteBanner10);
            this.grpBanner.Controls.Add(this.btnSelectImage10);
            this.grpBanner.Controls.Add(this.btnDeleteBanner9);
            this.grpBanner.Controls.Add(this.btnSelectImage9);
            this.grpBanner.Controls.Add(this.btnDeleteBanner8);
            this.grpBanner.Controls.Add(this.btnSelectImage8);
            this.grpBanner.Controls.Add(this.btnDeleteBanner7);
            this.grpBanner.Controls.Add(this.btnSelectImage7);
            this.grpBanner.Controls.Add(this.btnDeleteBanner6);
            this.grpBanner.Controls.Add(this.btnSelectImage6);
            this.grpBanner.Controls.Add(this.btnDeleteBanner5);
            this.grpBanner.Controls.Add(this.btnSelectImage5);
            this.grpBanner.Controls.Add(this.btnDeleteBanner4);
            this.grpBanner.Controls.Add(this.btnSelectImage4);
            this.grpBanner.Controls.Add(this.btnDeleteBanner3);
            this.grpBanner.Controls.Add(this.btnSelectImage3);
            this.grpBanner.Controls.Add(this.btnDeleteBanner2);
            this.grpBanner.Controls.Add(this.btnSelectImage2);
            this.grpBanner.Controls.Add(this.btnDeleteBanner1);
            this.grpBanner.Controls.Add(this.btnSelectImage1);
            this.grpBanner.Controls.Add(this.pcbImage10);
            this.grpBanner.Controls.Add(this.pcbImage9);
            this.grpBanner.Controls.Add(this.pcbImage8);
            this.grpBanner.Controls.Add(this.pcbImage7);
            this.grpBanner.Controls.Add(this.pcbImage6);
            this.grpBanner.Controls.Add(this.pcbImage5);
            this.grpBanner.Controls.Add(this.pcbImage4);
            this.grpBanner.Controls.Add(this.pcbImage3);
            this.grpBanner.Controls.Add(this.pcbImage2);
            this.grpBanner.Controls.Add(this.pcbImage1);
            this.grpBanner.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.grpBanner.Location = new System.Drawing.Point(12, 102);
            this.grpBanner.Name = "grpBanner";
            this.grpBanner.Size = new System.Drawing.Size(850, 268);
            this.grpBanner.TabIndex = 63;
            this.grpBanner.Text = "بنرها";
            this.grpBanner.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // btnDeleteBanner10
            // 
            this.btnDeleteBanner10.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteBanner10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteBanner10.HighlightActiveButton = false;
            this.btnDeleteBanner10.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteBanner10.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteBanner10.Location = new System.Drawing.Point(660, 221);
            this.btnDeleteBanner10.Name = "btnDeleteBanner10";
            this.btnDeleteBanner10.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteBanner10.TabIndex = 136;
            this.btnDeleteBanner10.Tag = "10";
            this.btnDeleteBanner10.ToolTipText = "حذف عکس";
            this.btnDeleteBanner10.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteBanner10.Click += new System.EventHandler(this.btnDeleteBanner1_Click);
            // 
            // btnSelectImage10
            // 
            this.btnSelectImage10.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectImage10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectImage10.HighlightActiveButton = false;
            this.btnSelectImage10.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage10.Image")));
            this.btnSelectImage10.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectImage10.Location = new System.Drawing.Point(688, 221);
            this.btnSelectImage10.Name = "btnSelectImage10";
            this.btnSelectImage10.Size = new System.Drawing.Size(22, 22);
            this.btnSelectImage10.TabIndex = 135;
            this.btnSelectImage10.Tag = "10";
            this.btnSelectImage10.ToolTipText = "انتخات عکس";
            this.btnSelectImage10.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectImage10.Click += new System.EventHandler(this.btnSelectImage1_Click);
            // 
            // btnDeleteBanner9
            // 
            this.btnDeleteBanner9.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteBanner9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteBanner9.HighlightActiveButton = false;
            this.btnDeleteBanner9.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteBanner9.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteBanner9.Location = new System.Drawing.Point(501, 221);
            this.btnDeleteBanner9.Name = "btnDeleteBanner9";
            this.btnDeleteBanner9.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteBanner9.TabIndex = 134;
            this.btnDeleteBanner9.Tag = "9";
            this.btnDeleteBanner9.ToolTipText = "حذف عکس";
            this.btnDeleteBanner9.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteBanner9.Click += new System.EventHandler(this.btnDeleteBanner1_Click);
            // 
            // btnSelectImage9
            // 
            this.btnSelectImage9.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectImage9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectImage9.HighlightActiveButton = false;
            this.btnSelectImage9.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage9.Image")));
            this.btnSelectImage9.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectImage9.Location = new System.Drawing.Point(529, 221);
            this.btnSelectImage9.Name = "btnSelectImage9";
            this.btnSelectImage9.Size = new System.Drawing.Size(22, 22);
            this.btnSelectImage9.TabIndex = 133;
            this.btnSelectImage9.Tag = "9";
            this.btnSelectImage9.ToolTipText = "انتخات عکس";
            this.btnSelectImage9.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectImage9.Click += new System.EventHandler(this.btnSelectImage1_Click);
            // 
            // btnDeleteBanner8
            // 
            this.btnDeleteBanner8.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteBanner8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteBanner8.HighlightActiveButton = false;
            this.btnDeleteBanner8.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteBanner8.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteBanner8.Location = new System.Drawing.Point(342, 221);
            this.btnDeleteBanner8.Name = "btnDeleteBanner8";
            this.btnDeleteBanner8.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteBanner8.TabIndex = 132;
            this.btnDeleteBanner8.Tag = "8";
            this.btnDeleteBanner8.ToolTipText = "حذف عکس";
            this.btnDeleteBanner8.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteBanner8.Click += new System.EventHandler(this.btnDeleteBanner1_Click);
            // 
            // btnSelectImage8
            // 
            this.btnSelectImage8.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectImage8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectImage8.HighlightActiveButton = false;
            this.btnSelectImage8.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage8.Image")));
            this.btnSelectImage8.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectImage8.Location = new System.Drawing.Point(370, 221);
            this.btnSelectImage8.Name = "btnSelectImage8";
            this.btnSelectImage8.Size = new System.Drawing.Size(22, 22);
            this.btnSelectImage8.TabIndex = 131;
            this.btnSelectImage8.Tag = "8";
            this.btnSelectImage8.ToolTipText = "انتخات عکس";
            this.btnSelectImage8.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectImage8.Click += new System.EventHandler(this.btnSelectImage1_Click);
            // 
            // btnDeleteBanner7
            // 
            this.btnDeleteBanner7.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteBanner7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteBanner7.HighlightActiveButton = false;
            this.btnDeleteBanner7.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteBanner7.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteBanner7.Location = new System.Drawing.Point(183, 221);
            this.btnDeleteBanner7.Name = "btnDeleteBanner7";
            this.btnDeleteBanner7.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteBanner7.TabIndex = 130;
            this.btnDeleteBanner7.Tag = "7";
            this.btnDeleteBanner7.ToolTipText = "حذف عکس";
            this.btnDeleteBanner7.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteBanner7.Click += new System.EventHandler(this.btnDeleteBanner1_Click);
            // 
            // btnSelectImage7
            // 
            this.btnSelectImage7.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectImage7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectImage7.HighlightActiveButton = false;
            this.btnSelectImage7.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage7.Image")));
            this.btnSelectImage7.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectImage7.Location = new System.Drawing.Point(211, 221);
            this.btnSelectImage7.Name = "btnSelectImage7";
            this.btnSelectImage7.Size = new System.Drawing.Size(22, 22);
            this.btnSelectImage7.TabIndex = 129;
            this.btnSelectImage7.Tag = "7";
            this.btnSelectImage7.ToolTipText = "انتخات عکس";
            this.btnSelectImage7.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectImage7.Click += new System.EventHandler(this.btnSelectImage1_Click);
            // 
            // btnDeleteBanner6
            // 
            this.btnDeleteBanner6.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteBanner6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteBanner6.HighlightActiveButton = false;
            this.btnDeleteBanner6.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteBanner6.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteBanner6.Location = new System.Drawing.Point(24, 221);
            this.btnDeleteBanner6.Name = "btnDeleteBanner6";
            this.btnDeleteBanner6.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteBanner6.TabIndex = 128;
            this.btnDeleteBanner6.Tag = "6";
            this.btnDeleteBanner6.ToolTipText = "حذف عکس";
            this.btnDeleteBanner6.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteBanner6.Click += new System.EventHandler(this.btnDeleteBanner1_Click);
            // 
            // btnSelectImage6
            // 
            this.btnSelectImage6.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectImage6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectImage6.HighlightActiveButton = false;
            this.btnSelectImage6.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage6.Image")));
            this.btnSelectImage6.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectImage6.Location = new System.Drawing.Point(52, 221);
            this.btnSelectImage6.Name = "btnSelectImage6";
            this.btnSelectImage6.Size = new System.Drawing.Size(22, 22);
            this.btnSelectImage6.TabIndex = 127;
            this.btnSelectImage6.Tag = "6";
            this.btnSelectImage6.ToolTipText = "انتخات عکس";
            this.btnSelectImage6.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectImage6.Click += new System.EventHandler(this.btnSelectImage1_Click);
            // 
            // btnDeleteBanner5
            // 
            this.btnDeleteBanner5.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteBanner5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteBanner5.HighlightActiveButton = false;
            this.btnDeleteBanner5.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteBanner5.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteBanner5.Location = new System.Drawing.Point(660, 110);
            this.btnDeleteBanner5.Name = "btnDeleteBanner5";
            this.btnDeleteBanner5.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteBanner5.TabIndex = 126;
            this.btnDeleteBanner5.Tag = "5";
            this.btnDeleteBanner5.ToolTipText = "حذف عکس";
            this.btnDeleteBanner5.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteBanner5.Click += new System.EventHandler(this.btnDeleteBanner1_Click);
            // 
            // btnSelectImage5
            // 
            this.btnSelectImage5.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectImage5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectImage5.HighlightActiveButton = false;
            this.btnSelectImage5.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage5.Image")));
            this.btnSelectImage5.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectImage5.Location = new System.Drawing.Point(688, 110);
            this.btnSelectImage5.Name = "btnSelectImage5";
            this.btnSelectImage5.Size = new System.Drawing.Size(22, 22);
            this.btnSelectImage5.TabIndex = 125;
            this.btnSelectImage5.Tag = "5";
            this.btnSelectImage5.ToolTipText = "انتخات عکس";
            this.btnSelectImage5.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectImage5.Click += new System.EventHandler(this.btnSelectImage1_Click);
            // 
            // btnDeleteBanner4
            // 
            this.btnDeleteBanner4.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteBanner4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteBanner4.HighlightActiveButton = false;
            this.btnDeleteBanner4.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteBanner4.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteBanner4.Location = new System.Drawing.Point(501, 110);
            this.btnDeleteBanner4.Name = "btnDeleteBanner4";
            this.btnDeleteBanner4.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteBanner4.TabIndex = 124;
            this.btnDeleteBanner4.Tag = "4";
            this.btnDeleteBanner4.ToolTipText = "حذف عکس";
            this.btnDeleteBanner4.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteBanner4.Click += new System.EventHandler(this.btnDeleteBanner1_Click);
            // 
            // btnSelectImage4
            // 
            this.btnSelectImage4.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectImage4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectImage4.HighlightActiveButton = false;
            this.btnSelectImage4.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage4.Image")));
            this.btnSelectImage4.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectImage4.Location = new System.Drawing.Point(529, 110);
            this.btnSelectImage4.Name = "btnSelectImage4";
            this.btnSelectImage4.Size = new System.Drawing.Size(22, 22);
            this.btnSelectImage4.TabIndex = 123;
            this.btnSelectImage4.Tag = "4";
            this.btnSelectImage4.ToolTipText = "انتخات عکس";
            this.btnSelectImage4.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectImage4.Click += new System.EventHandler(this.btnSelectImage1_Click);
            // 
            // btnDeleteBanner3
            // 
            this.btnDeleteBanner3.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteBanner3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteBanner3.HighlightActiveButton = false;
            this.btnDeleteBanner3.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteBanner3.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteBanner3.Location = new System.Drawing.Point(342, 110);
            this.btnDeleteBanner3.Name = "btnDeleteBanner3";
            this.btnDeleteBanner3.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteBanner3.TabIndex = 122;
            this.btnDeleteBanner3.Tag = "3";
            this.btnDeleteBanner3.ToolTipText = "حذف عکس";
            this.btnDeleteBanner3.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteBanner3.Click += new System.EventHandler(this.btnDeleteBanner1_Click);
            // 
            // btnSelectImage3
            // 
            this.btnSelectImage3.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectImage3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectImage3.HighlightActiveButton = false;
            this.btnSelectImage3.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage3.Image")));
            this.btnSelectImage3.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectImage3.Location = new System.Drawing.Point(370, 110);
            this.btnSelectImage3.Name = "btnSelectImage3";
            this.btnSelectImage3.Size = new System.Drawing.Size(22, 22);
            this.btnSelectImage3.TabIndex = 121;
            this.btnSelectImage3.Tag = "3";
            this.btnSelectImage3.ToolTipText = "انتخات عکس";
            this.btnSelectImage3.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectImage3.Click += new System.EventHandler(this.btnSelectImage1_Click);
            // 
            // btnDeleteBanner2
            // 
            this.btnDeleteBanner2.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteBanner2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteBanner2.HighlightActiveButton = false;
            this.btnDeleteBanner2.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteBanner2.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteBanner2.Location = new System.Drawing.Point(183, 110);
            this.btnDeleteBanner2.Name = "btnDeleteBanner2";
            this.btnDeleteBanner2.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteBanner2.TabIndex = 120;
            this.btnDeleteBanner2.Tag = "2";
            this.btnDeleteBanner2.ToolTipText = "حذف عکس";
            this.btnDeleteBanner2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteBanner2.Click += new System.EventHandler(this.btnDeleteBanner1_Click);
            // 
            // btnSelectImage2
            // 
            this.btnSelectImage2.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectImage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectImage2.HighlightActiveButton = false;
            this.btnSelectImage2.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage2.Image")));
            this.btnSelectImage2.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectImage2.Location = new System.Drawing.Point(211, 110);
            this.btnSelectImage2.Name = "btnSelectImage2";
            this.btnSelectImage2.Size = new System.Drawing.Size(22, 22);
            this.btnSelectImage2.TabIndex = 119;
            this.btnSelectImage2.Tag = "2";
            this.btnSelectImage2.ToolTipText = "انتخات عکس";
            this.btnSelectImage2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectImage2.Click += new System.EventHandler(this.btnSelectImage1_Click);
            // 
            // btnDeleteBanner1
            // 
            this.btnDeleteBanner1.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteBanner1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteBanner1.HighlightActiveButton = false;
            this.btnDeleteBanner1.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteBanner1.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDeleteBanner1.Location = new System.Drawing.Point(24, 110);
            this.btnDeleteBanner1.Name = "btnDeleteBanner1";
            this.btnDeleteBanner1.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteBanner1.TabIndex = 118;
            this.btnDeleteBanner1.Tag = "1";
            this.btnDeleteBanner1.ToolTipText = "حذف عکس";
            this.btnDeleteBanner1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteBanner1.Click += new System.EventHandler(this.btnDeleteBanner1_Click);
            // 
            // btnSelectImage1
            // 
            this.btnSelectImage1.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectImage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectImage1.HighlightActiveButton = false;
            this.btnSelectImage1.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage1.Image")));
            this.btnSelectImage1.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSelectImage1.Location = new System.Drawing.Point(52, 110);
            this.btnSelectImage1.Name = "btnSelectImage1";
            this.btnSelectImage1.Size = new System.Drawing.Size(22, 22);
            this.btnSelectImage1.TabIndex = 117;
            this.btnSelectImage1.Tag = "1";
            this.btnSelectImage1.ToolTipText = "انتخات عکس";
            this.btnSelectImage1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectImage1.Click += new System.EventHandler(this.btnSelectImage1_Click);
            // 
            // pcbImage10
            // 
            this.pcbImage10.BackColor = System.Drawing.Color.White;
            this.pcbImage10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage10.Image = null;
            this.pcbImage10.InitialImage = null;
            this.pcbImage10.Location = new System.Drawing.Point(660, 143);
            this.pcbImage10.Name = "pcbImage10";
            this.pcbImage10.Size = new System.Drawing.Size(153, 72);
            this.pcbImage10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage10.TabIndex = 116;
            this.pcbImage10.TabStop = false;
            this.pcbImage10.Tag = "10";
            // 
            // pcbImage9
            // 
            this.pcbImage9.BackColor = System.Drawing.Color.White;
            this.pcbImage9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage9.Image = null;
            this.pcbImage9.InitialImage = null;
            this.pcbImage9.Location = new System.Drawing.Point(501, 143);
            this.pcbImage9.Name = "pcbImage9";
            this.pcbImage9.Size = new System.Drawing.Size(153, 72);
            this.pcbImage9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage9.TabIndex = 115;
            this.pcbImage9.TabStop = false;
            this.pcbImage9.Tag = "9";
            // 
            // pcbImage8
            // 
            this.pcbImage8.BackColor = System.Drawing.Color.White;
            this.pcbImage8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage8.Image = null;
            this.pcbImage8.InitialImage = null;
            this.pcbImage8.Location = new System.Drawing.Point(342, 143);
            this.pcbImage8.Name = "pcbImage8";
            this.pcbImage8.Size = new System.Drawing.Size(153, 72);
            this.pcbImage8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage8.TabIndex = 114;
            this.pcbImage8.TabStop = false;
            this.pcbImage8.Tag = "8";
            // 
            // pcbImage7
            // 
            this.pcbImage7.BackColor = System.Drawing.Color.White;
            this.pcbImage7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage7.Image = null;
            this.pcbImage7.InitialImage = null;
            this.pcbImage7.Location = new System.Drawing.Point(183, 143);
            this.pcbImage7.Name = "pcbImage7";
            this.pcbImage7.Size = new System.Drawing.Size(153, 72);
            this.pcbImage7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage7.TabIndex = 113;
            this.pcbImage7.TabStop = false;
            this.pcbImage7.Tag = "7";
            // 
            // pcbImage6
            // 
            this.pcbImage6.BackColor = System.Drawing.Color.White;
            this.pcbImage6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage6.Image = null;
            this.pcbImage6.InitialImage = null;
            this.pcbImage6.Location = new System.Drawing.Point(24, 143);
            this.pcbImage6.Name = "pcbImage6";
            this.pcbImage6.Size = new System.Drawing.Size(153, 72);
            this.pcbImage6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage6.TabIndex = 112;
            this.pcbImage6.TabStop = false;
            this.pcbImage6.Tag = "6";
            // 
            // pcbImage5
            // 
            this.pcbImage5.BackColor = System.Drawing.Color.White;
            this.pcbImage5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage5.Image = null;
            this.pcbImage5.InitialImage = global::ValvoTo.Properties.Resources.Cancel;
            this.pcbImage5.Location = new System.Drawing.Point(660, 32);
            this.pcbImage5.Name = "pcbImage5";
            this.pcbImage5.Size = new System.Drawing.Size(153, 72);
            this.pcbImage5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage5.TabIndex = 111;
            this.pcbImage5.TabStop = false;
            this.pcbImage5.Tag = "5";
            // 
            // pcbImage4
            // 
            this.pcbImage4.BackColor = System.Drawing.Color.White;
            this.pcbImage4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage4.Image = null;
            this.pcbImage4.InitialImage = null;
            this.pcbImage4.Location = new System.Drawing.Point(501, 32);
            this.pcbImage4.Name = "pcbImage4";
            this.pcbImage4.Size = new System.Drawing.Size(153, 72);
            this.pcbImage4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage4.TabIndex = 110;
            this.pcbImage4.TabStop = false;
            this.pcbImage4.Tag = "4";
            // 
            // pcbImage3
            // 
            this.pcbImage3.BackColor = System.Drawing.Color.White;
            this.pcbImage3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage3.Image = null;
            this.pcbImage3.InitialImage = null;
            this.pcbImage3.Location = new System.Drawing.Point(342, 32);
            this.pcbImage3.Name = "pcbImage3";
            this.pcbImage3.Size = new System.Drawing.Size(153, 72);
            this.pcbImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage3.TabIndex = 109;
            this.pcbImage3.TabStop = false;
            this.pcbImage3.Tag = "3";
            // 
            // pcbImage2
            // 
            this.pcbImage2.BackColor = System.Drawing.Color.White;
            this.pcbImage2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage2.Image = null;
            this.pcbImage2.InitialImage = null;
            this.pcbImage2.Location = new System.Drawing.Point(183, 32);
            this.pcbImage2.Name = "pcbImage2";
            this.pcbImage2.Size = new System.Drawing.Size(153, 72);
            this.pcbImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage2.TabIndex = 108;
            this.pcbImage2.TabStop = false;
            this.pcbImage2.Tag = "2";
            // 
            // pcbImage1
            // 
            this.pcbImage1.BackColor = System.Drawing.Color.White;
            this.pcbImage1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage1.Image = null;
            this.pcbImage1.InitialImage = null;
            this.pcbImage1.Location = new System.Drawing.Point(24, 32);
            this.pcbImage1.Name = "pcbImage1";
            this.pcbImage1.Size = new System.Drawing.Size(153, 72);
            this.pcbImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage1.TabIndex = 107;
            this.pcbImage1.TabStop = false;
            this.pcbImage1.Tag = "1";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(339, 401);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 65;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(440, 401);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 64;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_ClickAsync);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Image (*.jpg)(*.jpeg)(*.png)(*.gif) (*.bmp)|*.jpg; *.jpeg; *.png; *.gif; *.bmp";
            // 
            // EShopSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 462);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpBanner);
            this.Controls.Add(this.grpMultiStore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(890, 501);
            this.MinimumSize = new System.Drawing.Size(890, 501);
            this.Name = "EShopSettingsForm";
            this.Text = "  تنظیمات فروشگاه الکترونیک";
            this.Load += new System.EventHandler(this.EShopSettingsForm_LoadAsync);
            ((System.ComponentModel.ISupportInitialize)(this.grpMultiStore)).EndInit();
            this.grpMultiStore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpBanner)).EndInit();
            this.grpBanner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage1)).EndInit();
            this.ResumeLayout(false);

        }

        private Janus.Windows.EditControls.UIRadioButton rdoRial;
        private Janus.Windows.EditControls.UIRadioButton rdoToman;
        private Janus.Windows.EditControls.UIGroupBox grpMultiStore;
        private Janus.Windows.EditControls.UIGroupBox grpBanner;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbImage10;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbImage9;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbImage8;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbImage7;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbImage6;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbImage5;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbImage4;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbImage3;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbImage2;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbImage1;
        private Janus.Windows.EditControls.UIButton btnDeleteBanner10;
        private Janus.Windows.EditControls.UIButton btnSelectImage10;
        private Janus.Windows.EditControls.UIButton btnDeleteBanner9;
        private Janus.Windows.EditControls.UIButton btnSelectImage9;
        private Janus.Windows.EditControls.UIButton btnDeleteBanner8;
        private Janus.Windows.EditControls.UIButton btnSelectImage8;
        private Janus.Windows.EditControls.UIButton btnDeleteBanner7;
        private Janus.Windows.EditControls.UIButton btnSelectImage7;
        private Janus.Windows.EditControls.UIButton btnDeleteBanner6;
        private Janus.Windows.EditControls.UIButton btnSelectImage6;
        private Janus.Windows.EditControls.UIButton btnDeleteBanner5;
        private Janus.Windows.EditControls.UIButton btnSelectImage5;
        private Janus.Windows.EditControls.UIButton btnDeleteBanner4;
        private Janus.Windows.EditControls.UIButton btnSelectImage4;
        private Janus.Windows.EditControls.UIButton btnDeleteBanner3;
        private Janus.Windows.EditControls.UIButton btnSelectImage3;
        private Janus.Windows.EditControls.UIButton btnDeleteBanner2;
        private Janus.Windows.EditControls.UIButton btnSelectImage2;
        private Janus.Windows.EditControls.UIButton btnDeleteBanner1;
        private Janus.Windows.EditControls.UIButton btnSelectImage1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
