namespace ExtendedGridEX
{
    partial class ucSelectItemsOfSortedList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSelectItemsOfSortedList));
            this.pnlColumnClick = new System.Windows.Forms.Panel();
            this.lstColumns = new System.Windows.Forms.ListBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.lstOtherSelect = new System.Windows.Forms.ListBox();
            this.lblOtherSelect = new System.Windows.Forms.Label();
            this.pnlOtherSelectTools = new System.Windows.Forms.Panel();
            this.btnRemoveLstOtherSelect = new Janus.Windows.EditControls.UIButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnAddLstOtherSelect = new Janus.Windows.EditControls.UIButton();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlMainSelect_Select = new System.Windows.Forms.Panel();
            this.lstMainSelectSelect = new System.Windows.Forms.ListBox();
            this.lblMainSelectSelect = new System.Windows.Forms.Label();
            this.pnlMainSelectSelectTools = new System.Windows.Forms.Panel();
            this.btnRemoveLstMainSelectSelect = new Janus.Windows.EditControls.UIButton();
            this.btnAddLstMainSelectSelect = new Janus.Windows.EditControls.UIButton();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lstMainSelect = new System.Windows.Forms.ListBox();
            this.lblMainSelect = new System.Windows.Forms.Label();
            this.pnlMainSelectTools = new System.Windows.Forms.Panel();
            this.btnRemovelstMainSelect = new Janus.Windows.EditControls.UIButton();
            this.btnAddlstMainSelect = new Janus.Windows.EditControls.UIButton();
            this.pnlColumnClick.SuspendLayout();
            this.pnlDown.SuspendLayout();
            this.pnlOtherSelectTools.SuspendLayout();
            this.pnlMainSelect_Select.SuspendLayout();
            this.pnlMainSelectSelectTools.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlMainSelectTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlColumnClick
            // 
            this.pnlColumnClick.BackColor = System.Drawing.Color.White;
            this.pnlColumnClick.Controls.Add(this.lstColumns);
            this.pnlColumnClick.Controls.Add(this.lblHeader);
            this.pnlColumnClick.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlColumnClick.Location = new System.Drawing.Point(485, 0);
            this.pnlColumnClick.Name = "pnlColumnClick";
            this.pnlColumnClick.Size = new System.Drawing.Size(222, 421);
            this.pnlColumnClick.TabIndex = 0;
            // 
            // lstColumns
            // 
            this.lstColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstColumns.FormattingEnabled = true;
            this.lstColumns.Location = new System.Drawing.Point(0, 34);
            this.lstColumns.Name = "lstColumns";
            this.lstColumns.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstColumns.Size = new System.Drawing.Size(222, 381);
            this.lstColumns.TabIndex = 1;
            // 
            // lblHeader
            // 
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(222, 34);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "label1";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(482, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 421);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.White;
            this.pnlDown.Controls.Add(this.lstOtherSelect);
            this.pnlDown.Controls.Add(this.lblOtherSelect);
            this.pnlDown.Controls.Add(this.pnlOtherSelectTools);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 241);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(482, 180);
            this.pnlDown.TabIndex = 2;
            // 
            // lstOtherSelect
            // 
            this.lstOtherSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstOtherSelect.FormattingEnabled = true;
            this.lstOtherSelect.Location = new System.Drawing.Point(0, 34);
            this.lstOtherSelect.Name = "lstOtherSelect";
            this.lstOtherSelect.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstOtherSelect.Size = new System.Drawing.Size(422, 134);
            this.lstOtherSelect.TabIndex = 3;
            // 
            // lblOtherSelect
            // 
            this.lblOtherSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOtherSelect.Location = new System.Drawing.Point(0, 0);
            this.lblOtherSelect.Name = "lblOtherSelect";
            this.lblOtherSelect.Size = new System.Drawing.Size(422, 34);
            this.lblOtherSelect.TabIndex = 2;
            this.lblOtherSelect.Text = "label1";
            this.lblOtherSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlOtherSelectTools
            // 
            this.pnlOtherSelectTools.Controls.Add(this.btnRemoveLstOtherSelect);
            this.pnlOtherSelectTools.Controls.Add(this.btnAddLstOtherSelect);
            this.pnlOtherSelectTools.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlOtherSelectTools.Location = new System.Drawing.Point(422, 0);
            this.pnlOtherSelectTools.Name = "pnlOtherSelectTools";
            this.pnlOtherSelectTools.Size = new System.Drawing.Size(60, 180);
            this.pnlOtherSelectTools.TabIndex = 0;
            // 
            // btnRemoveLstOtherSelect
            // 
            this.btnRemoveLstOtherSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemoveLstOtherSelect.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnRemoveLstOtherSelect.ImageKey = "RightArrow.png";
            this.btnRemoveLstOtherSelect.ImageList = this.imageList1;
            this.btnRemoveLstOtherSelect.ImageSize = new System.Drawing.Size(36, 36);
            this.btnRemoveLstOtherSelect.Location = new System.Drawing.Point(9, 99);
            this.btnRemoveLstOtherSelect.Name = "btnRemoveLstOtherSelect";
            this.btnRemoveLstOtherSelect.Size = new System.Drawing.Size(44, 40);
            this.btnRemoveLstOtherSelect.TabIndex = 1;
            this.btnRemoveLstOtherSelect.Click += new System.EventHandler(this.btnRemoveLstOtherSelect_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "LeftArrow.png");
            this.imageList1.Images.SetKeyName(1, "RightArrow.png");
            // 
            // btnAddLstOtherSelect
            // 
            this.btnAddLstOtherSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddLstOtherSelect.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnAddLstOtherSelect.ImageKey = "LeftArrow.png";
            this.btnAddLstOtherSelect.ImageList = this.imageList1;
            this.btnAddLstOtherSelect.ImageSize = new System.Drawing.Size(36, 36);
            this.btnAddLstOtherSelect.Location = new System.Drawing.Point(9, 53);
            this.btnAddLstOtherSelect.Name = "btnAddLstOtherSelect";
            this.btnAddLstOtherSelect.Size = new System.Drawing.Size(44, 40);
            this.btnAddLstOtherSelect.TabIndex = 0;
            this.btnAddLstOtherSelect.Click += new System.EventHandler(this.btnAddLstOtherSelect_Click);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 238);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(482, 3);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // pnlMainSelect_Select
            // 
            this.pnlMainSelect_Select.BackColor = System.Drawing.Color.White;
            this.pnlMainSelect_Select.Controls.Add(this.lstMainSelectSelect);
            this.pnlMainSelect_Select.Controls.Add(this.lblMainSelectSelect);
            this.pnlMainSelect_Select.Controls.Add(this.pnlMainSelectSelectTools);
            this.pnlMainSelect_Select.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMainSelect_Select.Location = new System.Drawing.Point(0, 0);
            this.pnlMainSelect_Select.Name = "pnlMainSelect_Select";
            this.pnlMainSelect_Select.Size = new System.Drawing.Size(249, 238);
            this.pnlMainSelect_Select.TabIndex = 4;
            // 
            // lstMainSelectSelect
            // 
            this.lstMainSelectSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMainSelectSelect.FormattingEnabled = true;
            this.lstMainSelectSelect.Location = new System.Drawing.Point(0, 34);
            this.lstMainSelectSelect.Name = "lstMainSelectSelect";
            this.lstMainSelectSelect.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstMainSelectSelect.Size = new System.Drawing.Size(189, 199);
            this.lstMainSelectSelect.TabIndex = 6;
            // 
            // lblMainSelectSelect
            // 
            this.lblMainSelectSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMainSelectSelect.Location = new System.Drawing.Point(0, 0);
            this.lblMainSelectSelect.Name = "lblMainSelectSelect";
            this.lblMainSelectSelect.Size = new System.Drawing.Size(189, 34);
            this.lblMainSelectSelect.TabIndex = 5;
            this.lblMainSelectSelect.Text = "label1";
            this.lblMainSelectSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMainSelectSelectTools
            // 
            this.pnlMainSelectSelectTools.Controls.Add(this.btnRemoveLstMainSelectSelect);
            this.pnlMainSelectSelectTools.Controls.Add(this.btnAddLstMainSelectSelect);
            this.pnlMainSelectSelectTools.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMainSelectSelectTools.Location = new System.Drawing.Point(189, 0);
            this.pnlMainSelectSelectTools.Name = "pnlMainSelectSelectTools";
            this.pnlMainSelectSelectTools.Size = new System.Drawing.Size(60, 238);
            this.pnlMainSelectSelectTools.TabIndex = 4;
            // 
            // btnRemoveLstMainSelectSelect
            // 
            this.btnRemoveLstMainSelectSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemoveLstMainSelectSelect.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnRemoveLstMainSelectSelect.ImageKey = "RightArrow.png";
            this.btnRemoveLstMainSelectSelect.ImageList = this.imageList1;
            this.btnRemoveLstMainSelectSelect.ImageSize = new System.Drawing.Size(36, 36);
            this.btnRemoveLstMainSelectSelect.Location = new System.Drawing.Point(8, 122);
            this.btnRemoveLstMainSelectSelect.Name = "btnRemoveLstMainSelectSelect";
            this.btnRemoveLstMainSelectSelect.Size = new System.Drawing.Size(44, 40);
            this.btnRemoveLstMainSelectSelect.TabIndex = 3;
            this.btnRemoveLstMainSelectSelect.Click += new System.EventHandler(this.btnRemoveLstMainSelectSelect_Click);
            // 
            // btnAddLstMainSelectSelect
            // 
            this.btnAddLstMainSelectSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddLstMainSelectSelect.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnAddLstMainSelectSelect.ImageKey = "LeftArrow.png";
            this.btnAddLstMainSelectSelect.ImageList = this.imageList1;
            this.btnAddLstMainSelectSelect.ImageSize = new System.Drawing.Size(36, 36);
            this.btnAddLstMainSelectSelect.Location = new System.Drawing.Point(8, 76);
            this.btnAddLstMainSelectSelect.Name = "btnAddLstMainSelectSelect";
            this.btnAddLstMainSelectSelect.Size = new System.Drawing.Size(44, 40);
            this.btnAddLstMainSelectSelect.TabIndex = 2;
            this.btnAddLstMainSelectSelect.Click += new System.EventHandler(this.btnAddLstMainSelectSelect_Click);
            // 
            // splitter3
            // 
            this.splitter3.Location = new System.Drawing.Point(249, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 238);
            this.splitter3.TabIndex = 5;
            this.splitter3.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lstMainSelect);
            this.panel2.Controls.Add(this.lblMainSelect);
            this.panel2.Controls.Add(this.pnlMainSelectTools);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(252, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(230, 238);
            this.panel2.TabIndex = 6;
            // 
            // lstMainSelect
            // 
            this.lstMainSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMainSelect.FormattingEnabled = true;
            this.lstMainSelect.Location = new System.Drawing.Point(0, 34);
            this.lstMainSelect.Name = "lstMainSelect";
            this.lstMainSelect.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstMainSelect.Size = new System.Drawing.Size(170, 199);
            this.lstMainSelect.TabIndex = 3;
            // 
            // lblMainSelect
            // 
            this.lblMainSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMainSelect.Location = new System.Drawing.Point(0, 0);
            this.lblMainSelect.Name = "lblMainSelect";
            this.lblMainSelect.Size = new System.Drawing.Size(170, 34);
            this.lblMainSelect.TabIndex = 2;
            this.lblMainSelect.Text = "label1";
            this.lblMainSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMainSelectTools
            // 
            this.pnlMainSelectTools.Controls.Add(this.btnRemovelstMainSelect);
            this.pnlMainSelectTools.Controls.Add(this.btnAddlstMainSelect);
            this.pnlMainSelectTools.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMainSelectTools.Location = new System.Drawing.Point(170, 0);
            this.pnlMainSelectTools.Name = "pnlMainSelectTools";
            this.pnlMainSelectTools.Size = new System.Drawing.Size(60, 238);
            this.pnlMainSelectTools.TabIndex = 0;
            // 
            // btnRemovelstMainSelect
            // 
            this.btnRemovelstMainSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemovelstMainSelect.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnRemovelstMainSelect.ImageKey = "RightArrow.png";
            this.btnRemovelstMainSelect.ImageList = this.imageList1;
            this.btnRemovelstMainSelect.ImageSize = new System.Drawing.Size(36, 36);
            this.btnRemovelstMainSelect.Location = new System.Drawing.Point(8, 122);
            this.btnRemovelstMainSelect.Name = "btnRemovelstMainSelect";
            this.btnRemovelstMainSelect.Size = new System.Drawing.Size(44, 40);
            this.btnRemovelstMainSelect.TabIndex = 3;
            this.btnRemovelstMainSelect.Click += new System.EventHandler(this.btnRemovelstMainSelect_Click);
            // 
            // btnAddlstMainSelect
            // 
            this.btnAddlstMainSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddlstMainSelect.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnAddlstMainSelect.ImageKey = "LeftArrow.png";
            this.btnAddlstMainSelect.ImageList = this.imageList1;
            this.btnAddlstMainSelect.ImageSize = new System.Drawing.Size(36, 36);
            this.btnAddlstMainSelect.Location = new System.Drawing.Point(8, 76);
            this.btnAddlstMainSelect.Name = "btnAddlstMainSelect";
            this.btnAddlstMainSelect.Size = new System.Drawing.Size(44, 40);
            this.btnAddlstMainSelect.TabIndex = 2;
            this.btnAddlstMainSelect.Click += new System.EventHandler(this.btnAddlstMainSelect_Click);
            // 
            // ucSelectItemsOfSortedList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter3);
            this.Controls.Add(this.pnlMainSelect_Select);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlColumnClick);
            this.Name = "ucSelectItemsOfSortedList";
            this.Size = new System.Drawing.Size(707, 421);
            this.pnlColumnClick.ResumeLayout(false);
            this.pnlDown.ResumeLayout(false);
            this.pnlOtherSelectTools.ResumeLayout(false);
            this.pnlMainSelect_Select.ResumeLayout(false);
            this.pnlMainSelectSelectTools.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlMainSelectTools.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlColumnClick;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.ListBox lstColumns;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlDown;
        private System.Windows.Forms.Panel pnlOtherSelectTools;
        private System.Windows.Forms.ListBox lstOtherSelect;
        private System.Windows.Forms.Label lblOtherSelect;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlMainSelect_Select;
        private System.Windows.Forms.ListBox lstMainSelectSelect;
        private System.Windows.Forms.Label lblMainSelectSelect;
        private System.Windows.Forms.Panel pnlMainSelectSelectTools;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListBox lstMainSelect;
        private System.Windows.Forms.Label lblMainSelect;
        private System.Windows.Forms.Panel pnlMainSelectTools;
        private System.Windows.Forms.ImageList imageList1;
        private Janus.Windows.EditControls.UIButton btnAddLstOtherSelect;
        private Janus.Windows.EditControls.UIButton btnRemoveLstOtherSelect;
        private Janus.Windows.EditControls.UIButton btnRemoveLstMainSelectSelect;
        private Janus.Windows.EditControls.UIButton btnAddLstMainSelectSelect;
        private Janus.Windows.EditControls.UIButton btnRemovelstMainSelect;
        private Janus.Windows.EditControls.UIButton btnAddlstMainSelect;
    }
}
