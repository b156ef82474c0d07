namespace ValvoTo.UserControls.Global
{
    partial class EXGRXWithNavigationUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EXGRXWithNavigationUserControl));
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnChangeGroup = new Janus.Windows.EditControls.UIButton();
            this.btnShowAll = new Janus.Windows.EditControls.UIButton();
            this.btnShow = new Janus.Windows.EditControls.UIButton();
            this.btnPrevious = new Janus.Windows.EditControls.UIButton();
            this.btnNext = new Janus.Windows.EditControls.UIButton();
            this.nudFrom = new System.Windows.Forms.NumericUpDown();
            this.nudTo = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.chkSelectAll = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.lblNotPermissionForGoods = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTo)).BeginInit();
            this.SuspendLayout();
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 0);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = false;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(697, 374);
            this.extendedGridEXView1.TabIndex = 0;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnChangeGroup);
            this.panel1.Controls.Add(this.btnShowAll);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.btnPrevious);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.nudFrom);
            this.panel1.Controls.Add(this.nudTo);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblTotalCount);
            this.panel1.Controls.Add(this.chkSelectAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 374);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(697, 42);
            this.panel1.TabIndex = 0;
            // 
            // btnChangeGroup
            // 
            this.btnChangeGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChangeGroup.Location = new System.Drawing.Point(89, 10);
            this.btnChangeGroup.Name = "btnChangeGroup";
            this.btnChangeGroup.Size = new System.Drawing.Size(80, 23);
            this.btnChangeGroup.TabIndex = 6;
            this.btnChangeGroup.Text = "تغییر گروه";
            this.btnChangeGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnChangeGroup.Click += new System.EventHandler(this.btnChangeGroup_Click);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnShowAll.Location = new System.Drawing.Point(3, 10);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new System.Drawing.Size(80, 23);
            this.btnShowAll.TabIndex = 5;
            this.btnShowAll.Text = "نمایش همه";
            this.btnShowAll.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
            // 
            // btnShow
            // 
            this.btnShow.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnShow.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageSize = new System.Drawing.Size(24, 12);
            this.btnShow.Location = new System.Drawing.Point(283, 10);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(38, 23);
            this.btnShow.TabIndex = 2;
            this.btnShow.ToolTipText = "نمایش ردیف های انتخاب شده";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrevious.Image = global::ValvoTo.Properties.Resources.NextSmall;
            this.btnPrevious.ImageSize = new System.Drawing.Size(24, 20);
            this.btnPrevious.Location = new System.Drawing.Point(228, 10);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(38, 23);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.ToolTipText = "قبلی";
            this.btnPrevious.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.Image = global::ValvoTo.Properties.Resources.PreviouseSmall;
            this.btnNext.ImageSize = new System.Drawing.Size(24, 20);
            this.btnNext.Location = new System.Drawing.Point(185, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(38, 23);
            this.btnNext.TabIndex = 4;
            this.btnNext.ToolTipText = "بعدی";
            this.btnNext.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // nudFrom
            // 
            this.nudFrom.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nudFrom.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudFrom.Location = new System.Drawing.Point(444, 12);
            this.nudFrom.Name = "nudFrom";
            this.nudFrom.Size = new System.Drawing.Size(86, 21);
            this.nudFrom.TabIndex = 0;
            this.nudFrom.ValueChanged += new System.EventHandler(this.nudFrom_ValueChanged);
            // 
            // nudTo
            // 
            this.nudTo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nudTo.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudTo.Location = new System.Drawing.Point(327, 12);
            this.nudTo.Name = "nudTo";
            this.nudTo.Size = new System.Drawing.Size(86, 21);
            this.nudTo.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(534, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "از:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(417, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "تا:";
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalCount.Location = new System.Drawing.Point(553, 16);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(73, 13);
            this.lblTotalCount.TabIndex = 1;
            this.lblTotalCount.Text = "0";
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(679, 15);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Property = null;
            this.chkSelectAll.Size = new System.Drawing.Size(15, 14);
            this.chkSelectAll.TabIndex = 7;
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // lblNotPermissionForGoods
            // 
            this.lblNotPermissionForGoods.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForGoods.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForGoods.Name = "lblNotPermissionForGoods";
            this.lblNotPermissionForGoods.Size = new System.Drawing.Size(697, 416);
            this.lblNotPermissionForGoods.TabIndex = 11;
            this.lblNotPermissionForGoods.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForGoods.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(626, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "تعداد کل:";
            // 
            // EXGRXWithNavigationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblNotPermissionForGoods);
            this.Name = "EXGRXWithNavigationUserControl";
            this.Size = new System.Drawing.Size(697, 416);
            this.Load += new System.EventHandler(this.EXGRXWithNavigationUserControl_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown nudFrom;
        private System.Windows.Forms.NumericUpDown nudTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotalCount;
        private Janus.Windows.EditControls.UIButton btnShow;
        private Janus.Windows.EditControls.UIButton btnPrevious;
        private Janus.Windows.EditControls.UIButton btnNext;
        private Janus.Windows.EditControls.UIButton btnShowAll;
        private System.Windows.Forms.Label lblNotPermissionForGoods;
        private Janus.Windows.EditControls.UIButton btnChangeGroup;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkSelectAll;
        private System.Windows.Forms.Label label1;
    }
}
