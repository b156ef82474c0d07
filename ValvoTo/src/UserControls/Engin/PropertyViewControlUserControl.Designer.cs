namespace ValvoTo.UserControls.Engin
{
    partial class PropertyViewControlUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            this.Events.Dispose();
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlSave = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnArrowLeft = new System.Windows.Forms.Button();
            this.lnkSave = new System.Windows.Forms.LinkLabel();
            this.lnkCancel = new System.Windows.Forms.LinkLabel();
            this.nudLabelWidth = new System.Windows.Forms.NumericUpDown();
            this.tmrShowPanel = new System.Windows.Forms.Timer(this.components);
            this.tmrHidePanel = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabelWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AllowDrop = true;
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(424, 300);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel1_DragDrop);
            this.flowLayoutPanel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel1_DragEnter);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlSave);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnArrowLeft);
            this.panel1.Controls.Add(this.lnkSave);
            this.panel1.Controls.Add(this.lnkCancel);
            this.panel1.Controls.Add(this.nudLabelWidth);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(424, 23);
            this.panel1.TabIndex = 1;
            // 
            // pnlSave
            // 
            this.pnlSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSave.Location = new System.Drawing.Point(139, 0);
            this.pnlSave.Name = "pnlSave";
            this.pnlSave.Size = new System.Drawing.Size(10, 23);
            this.pnlSave.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(321, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "طول لیبل ها:";
            // 
            // btnArrowLeft
            // 
            this.btnArrowLeft.BackgroundImage = global::ValvoTo.Properties.Resources.ArrowLeft;
            this.btnArrowLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnArrowLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnArrowLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnArrowLeft.FlatAppearance.BorderSize = 0;
            this.btnArrowLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnArrowLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnArrowLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArrowLeft.Location = new System.Drawing.Point(403, 0);
            this.btnArrowLeft.Name = "btnArrowLeft";
            this.btnArrowLeft.Size = new System.Drawing.Size(21, 23);
            this.btnArrowLeft.TabIndex = 3;
            this.btnArrowLeft.EnabledChanged += new System.EventHandler(this.btnArrowLeft_EnabledChanged);
            this.btnArrowLeft.Click += new System.EventHandler(this.btnArrowLeft_Click);
            // 
            // lnkSave
            // 
            this.lnkSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkSave.AutoSize = true;
            this.lnkSave.Location = new System.Drawing.Point(204, 5);
            this.lnkSave.Name = "lnkSave";
            this.lnkSave.Size = new System.Drawing.Size(33, 13);
            this.lnkSave.TabIndex = 1;
            this.lnkSave.TabStop = true;
            this.lnkSave.Text = "ذخیره";
            this.lnkSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSave_LinkClicked);
            // 
            // lnkCancel
            // 
            this.lnkCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkCancel.AutoSize = true;
            this.lnkCancel.Location = new System.Drawing.Point(158, 5);
            this.lnkCancel.Name = "lnkCancel";
            this.lnkCancel.Size = new System.Drawing.Size(40, 13);
            this.lnkCancel.TabIndex = 2;
            this.lnkCancel.TabStop = true;
            this.lnkCancel.Text = "انصراف";
            this.lnkCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCancel_LinkClicked);
            // 
            // nudLabelWidth
            // 
            this.nudLabelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudLabelWidth.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudLabelWidth.Location = new System.Drawing.Point(245, 1);
            this.nudLabelWidth.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.nudLabelWidth.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudLabelWidth.Name = "nudLabelWidth";
            this.nudLabelWidth.Size = new System.Drawing.Size(76, 21);
            this.nudLabelWidth.TabIndex = 0;
            this.nudLabelWidth.Value = new decimal(new int[] { 150, 0, 0, 0 });
            this.nudLabelWidth.ValueChanged += new System.EventHandler(this.nudLabelWidth_ValueChanged);
            // 
            // tmrShowPanel
            // 
            this.tmrShowPanel.Interval = 50;
            this.tmrShowPanel.Tick += new System.EventHandler(this.tmrShowPanel_Tick);
            // 
            // tmrHidePanel
            // 
            this.tmrHidePanel.Interval = 50;
            this.tmrHidePanel.Tick += new System.EventHandler(this.tmrHidePanel_Tick);
            // 
            // PropertyViewControlUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Name = "PropertyViewControlUserControl";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabelWidth)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel lnkCancel;
        private System.Windows.Forms.LinkLabel lnkSave;
        private System.Windows.Forms.Panel pnlSave;
        private System.Windows.Forms.Button btnArrowLeft;
        private System.Windows.Forms.Timer tmrShowPanel;
        private System.Windows.Forms.NumericUpDown nudLabelWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer tmrHidePanel;
    }
}
