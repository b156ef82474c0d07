namespace ValvoTo.UserControls.Engin
{
    partial class GoodGroupsUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodGroupsUserControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkSortByCode = new MyCheckedBoxUserControl();
            this.btnExportToExcel = new MyJanusButtonUserControl();
            this.btnClose = new MyJanusButtonUserControl();
            this.btnExpand = new MyJanusButtonUserControl();
            this.txtSearch = new MyTextBoxUserControl();
            this.pnlLevels = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLevels = new MyComboBoxUserControl();
            this.treeView1 = new ValvoTo.UserControls.Global.MyTreeViewUserControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblNotPermissionForGroups = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlLevels.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkSortByCode);
            this.panel1.Controls.Add(this.btnExportToExcel);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnExpand);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(204, 47);
            this.panel1.TabIndex = 0;
            // 
            // chkSortByCode
            // 
            this.chkSortByCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSortByCode.AutoSize = true;
            this.chkSortByCode.Location = new System.Drawing.Point(48, 7);
            this.chkSortByCode.Name = "chkSortByCode";
            this.chkSortByCode.Property = null;
            this.chkSortByCode.Size = new System.Drawing.Size(100, 17);
            this.chkSortByCode.TabIndex = 9;
            this.chkSortByCode.Text = "به ترتیب کد گروه";
            this.chkSortByCode.UseVisualStyleBackColor = true;
            this.chkSortByCode.CheckedChanged += new System.EventHandler(this.chkSortByCode_CheckedChanged);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportToExcel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnExportToExcel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnExportToExcel.Location = new System.Drawing.Point(3, 24);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(74, 20);
            this.btnExportToExcel.TabIndex = 8;
            this.btnExportToExcel.Text = "فایل اکسل";
            this.btnExportToExcel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnClose.ImageSize = new System.Drawing.Size(24, 24);
            this.btnClose.Location = new System.Drawing.Point(154, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(23, 20);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "-";
            this.btnClose.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExpand
            // 
            this.btnExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExpand.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnExpand.ImageSize = new System.Drawing.Size(24, 24);
            this.btnExpand.Location = new System.Drawing.Point(178, 5);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(23, 20);
            this.btnExpand.TabIndex = 6;
            this.btnExpand.Text = "+";
            this.btnExpand.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.ChangeFocusOnEnter = true;
            this.txtSearch.IsEnglishBox = false;
            this.txtSearch.IsForce = false;
            this.txtSearch.Location = new System.Drawing.Point(3, 2);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Property = null;
            this.txtSearch.Size = new System.Drawing.Size(141, 21);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // pnlLevels
            // 
            this.pnlLevels.Controls.Add(this.label1);
            this.pnlLevels.Controls.Add(this.cmbLevels);
            this.pnlLevels.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLevels.Location = new System.Drawing.Point(0, 0);
            this.pnlLevels.Name = "pnlLevels";
            this.pnlLevels.Size = new System.Drawing.Size(204, 27);
            this.pnlLevels.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(145, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "سطح اول:";
            // 
            // cmbLevels
            // 
            this.cmbLevels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLevels.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbLevels.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLevels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLevels.FormattingEnabled = true;
            this.cmbLevels.IsForce = false;
            this.cmbLevels.Location = new System.Drawing.Point(3, 2);
            this.cmbLevels.Name = "cmbLevels";
            this.cmbLevels.Property = null;
            this.cmbLevels.Size = new System.Drawing.Size(141, 21);
            this.cmbLevels.TabIndex = 0;
            this.cmbLevels.SelectedIndexChanged += new System.EventHandler(this.cmbLevels_SelectedIndexChanged);
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 1;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 101);
            this.treeView1.Name = "treeView1";
            this.treeView1.RightToLeftLayout = true;
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(204, 337);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ShowGoodGroupsUserControl_ItemDrag);
            this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ShowGoodGroupsUserControl_DragDrop);
            this.treeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.ShowGoodGroupsUserControl_DragEnter);
            this.treeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.ShowGoodGroupsUserControl_DragOver);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNewGroup,
            this.tsmEditGroup,
            this.tsmDeleteGroup});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(154, 70);
            // 
            // tsmNewGroup
            // 
            this.tsmNewGroup.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tsmNewGroup.Name = "tsmNewGroup";
            this.tsmNewGroup.Size = new System.Drawing.Size(153, 22);
            this.tsmNewGroup.Text = "گروه جدید";
            this.tsmNewGroup.Click += new System.EventHandler(this.tsmNewGroup_Click);
            // 
            // tsmEditGroup
            // 
            this.tsmEditGroup.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tsmEditGroup.Name = "tsmEditGroup";
            this.tsmEditGroup.Size = new System.Drawing.Size(153, 22);
            this.tsmEditGroup.Text = "ویرایش نام گروه";
            this.tsmEditGroup.Click += new System.EventHandler(this.tsmEditGroup_Click);
            // 
            // tsmDeleteGroup
            // 
            this.tsmDeleteGroup.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tsmDeleteGroup.Name = "tsmDeleteGroup";
            this.tsmDeleteGroup.Size = new System.Drawing.Size(153, 22);
            this.tsmDeleteGroup.Text = "حذف گروه";
            this.tsmDeleteGroup.Click += new System.EventHandler(this.tsmDeleteGroup_Click);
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
            // lblNotPermissionForGroups
            // 
            this.lblNotPermissionForGroups.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForGroups.Location = new System.Drawing.Point(0, 54);
            this.lblNotPermissionForGroups.Name = "lblNotPermissionForGroups";
            this.lblNotPermissionForGroups.Size = new System.Drawing.Size(204, 384);
            this.lblNotPermissionForGroups.TabIndex = 12;
            this.lblNotPermissionForGroups.Text = "شما اجازه دیدن گروه ها را ندارید";
            this.lblNotPermissionForGroups.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForGroups.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.txtSearch);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 27);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(204, 27);
            this.panel3.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(145, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "جستجو:";
            // 
            // GoodGroupsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblNotPermissionForGroups);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnlLevels);
            this.Name = "GoodGroupsUserControl";
            this.Size = new System.Drawing.Size(204, 438);
            this.Load += new System.EventHandler(this.GoodGroupsUserControl_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlLevels.ResumeLayout(false);
            this.pnlLevels.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private MyTextBoxUserControl txtSearch;
        private ValvoTo.UserControls.Global.MyTreeViewUserControl treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblNotPermissionForGroups;
        private MyJanusButtonUserControl btnClose;
        private MyJanusButtonUserControl btnExpand;
        private MyJanusButtonUserControl btnExportToExcel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmNewGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmEditGroup;
        private MyCheckedBoxUserControl chkSortByCode;
        private System.Windows.Forms.Panel pnlLevels;
        private System.Windows.Forms.Label label1;
        private MyComboBoxUserControl cmbLevels;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
    }
}
