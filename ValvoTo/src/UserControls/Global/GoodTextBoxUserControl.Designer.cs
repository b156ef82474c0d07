namespace ValvoTo.UserControls.Global
{
    partial class GoodTextBoxUserControl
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
            this.lblGoodCode = new System.Windows.Forms.Label();
            this.txtGoodCode = new System.Windows.Forms.TextBox();
            this.chkSearchName = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnSearchGood0 = new Janus.Windows.EditControls.UIButton();
            this.lblSelectedGood = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new Janus.Windows.GridEX.GridEX();
            this.btnGoodTextBoxSettings0 = new Janus.Windows.EditControls.UIButton();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGoodCode
            // 
            this.lblGoodCode.AutoSize = true;
            this.lblGoodCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblGoodCode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblGoodCode.Location = new System.Drawing.Point(382, 0);
            this.lblGoodCode.MinimumSize = new System.Drawing.Size(0, 25);
            this.lblGoodCode.Name = "lblGoodCode";
            this.lblGoodCode.Size = new System.Drawing.Size(81, 25);
            this.lblGoodCode.TabIndex = 4;
            this.lblGoodCode.Text = "کالا (کد/نام):";
            this.lblGoodCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtGoodCode
            // 
            this.txtGoodCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGoodCode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtGoodCode.Location = new System.Drawing.Point(29, 0);
            this.txtGoodCode.MaxLength = 10000000;
            this.txtGoodCode.Name = "txtGoodCode";
            this.txtGoodCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGoodCode.Size = new System.Drawing.Size(353, 27);
            this.txtGoodCode.TabIndex = 3;
            this.txtGoodCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGoodCode.SizeChanged += new System.EventHandler(this.txtGoodCode_SizeChanged);
            this.txtGoodCode.TextChanged += new System.EventHandler(this.txtGoodCode_TextChanged);
            this.txtGoodCode.Enter += new System.EventHandler(this.txtGoodCode_Enter);
            this.txtGoodCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGoodCode_KeyDown);
            this.txtGoodCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGoodCode_KeyPress);
            this.txtGoodCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGoodCode_KeyUp);
            this.txtGoodCode.Leave += new System.EventHandler(this.txtGoodCode_Leave);
            // 
            // chkSearchName
            // 
            this.chkSearchName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSearchName.AutoSize = true;
            this.chkSearchName.Location = new System.Drawing.Point(271, 5);
            this.chkSearchName.Name = "chkSearchName";
            this.chkSearchName.Property = null;
            this.chkSearchName.Size = new System.Drawing.Size(105, 17);
            this.chkSearchName.TabIndex = 6;
            this.chkSearchName.Text = "جستجوی نام کالا";
            this.chkSearchName.UseVisualStyleBackColor = true;
            this.chkSearchName.Visible = false;
            this.chkSearchName.CheckedChanged += new System.EventHandler(this.chkSearchName_CheckedChanged);
            // 
            // btnSearchGood0
            // 
            this.btnSearchGood0.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSearchGood0.Image = global::ValvoTo.Properties.Resources.Search;
            this.btnSearchGood0.ImageSize = new System.Drawing.Size(22, 22);
            this.btnSearchGood0.Location = new System.Drawing.Point(0, 0);
            this.btnSearchGood0.MaximumSize = new System.Drawing.Size(29, 27);
            this.btnSearchGood0.MinimumSize = new System.Drawing.Size(29, 27);
            this.btnSearchGood0.Name = "btnSearchGood0";
            this.btnSearchGood0.Size = new System.Drawing.Size(29, 27);
            this.btnSearchGood0.TabIndex = 5;
            this.btnSearchGood0.Tag = "N";
            this.btnSearchGood0.ToolTipText = "جستجو";
            this.btnSearchGood0.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSearchGood0.Click += new System.EventHandler(this.btnSearchGood_Click);
            // 
            // lblSelectedGood
            // 
            this.lblSelectedGood.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.lblSelectedGood.ContextMenuStrip = this.contextMenuStrip1;
            this.lblSelectedGood.ForeColor = System.Drawing.Color.Blue;
            this.lblSelectedGood.Location = new System.Drawing.Point(40, 38);
            this.lblSelectedGood.Name = "lblSelectedGood";
            this.lblSelectedGood.Size = new System.Drawing.Size(418, 15);
            this.lblSelectedGood.TabIndex = 8;
            this.lblSelectedGood.Text = "---";
            this.lblSelectedGood.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopy});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 26);
            // 
            // tsmCopy
            // 
            this.tsmCopy.Name = "tsmCopy";
            this.tsmCopy.Size = new System.Drawing.Size(94, 22);
            this.tsmCopy.Text = "کپی";
            this.tsmCopy.Click += new System.EventHandler(this.tsmCopy_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dataGridView1.AlternatingColors = true;
            this.dataGridView1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dataGridView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.dataGridView1.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dataGridView1.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.Default;
            this.dataGridView1.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.dataGridView1.GroupByBoxVisible = false;
            this.dataGridView1.Location = new System.Drawing.Point(40, 29);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(338, 2);
            this.dataGridView1.TabIndex = 9;
            this.dataGridView1.Visible = false;
            this.dataGridView1.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dataGridView1_RowDoubleClick);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.VisibleChanged += new System.EventHandler(this.lstGoodNames_VisibleChanged);
            this.dataGridView1.Enter += new System.EventHandler(this.lstGoodNames_Enter);
            this.dataGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstGoodNames_KeyPress);
            this.dataGridView1.Leave += new System.EventHandler(this.lstGoodNames_Leave);
            this.dataGridView1.MouseLeave += new System.EventHandler(this.lstGoodNames_MouseLeave);
            this.dataGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstGoodNames_MouseMove);
            // 
            // btnGoodTextBoxSettings0
            // 
            this.btnGoodTextBoxSettings0.Image = global::ValvoTo.Properties.Resources.Setting;
            this.btnGoodTextBoxSettings0.ImageSize = new System.Drawing.Size(22, 22);
            this.btnGoodTextBoxSettings0.Location = new System.Drawing.Point(0, 32);
            this.btnGoodTextBoxSettings0.Name = "btnGoodTextBoxSettings0";
            this.btnGoodTextBoxSettings0.Size = new System.Drawing.Size(29, 27);
            this.btnGoodTextBoxSettings0.TabIndex = 10;
            this.btnGoodTextBoxSettings0.Tag = "N";
            this.btnGoodTextBoxSettings0.ToolTipText = "تنظیمات";
            this.btnGoodTextBoxSettings0.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnGoodTextBoxSettings0.Click += new System.EventHandler(this.btnGoodTextBoxSettings_Click);
            // 
            // GoodTextBoxUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtGoodCode);
            this.Controls.Add(this.btnGoodTextBoxSettings0);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnSearchGood0);
            this.Controls.Add(this.lblSelectedGood);
            this.Controls.Add(this.lblGoodCode);
            this.Controls.Add(this.chkSearchName);
            this.Name = "GoodTextBoxUserControl";
            this.Size = new System.Drawing.Size(463, 60);
            this.Load += new System.EventHandler(this.GoodTextBoxUserControl_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private Janus.Windows.EditControls.UIButton btnSearchGood0;
		private System.Windows.Forms.Label lblGoodCode;
		private System.Windows.Forms.TextBox txtGoodCode;
		private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkSearchName;
        private System.Windows.Forms.Label lblSelectedGood;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmCopy;
        private Janus.Windows.GridEX.GridEX dataGridView1;
        private Janus.Windows.EditControls.UIButton btnGoodTextBoxSettings0;
	}
}
