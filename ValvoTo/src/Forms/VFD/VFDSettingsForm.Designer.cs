namespace ValvoTo.Forms.VFD
{
    partial class VFDSettingsForm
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
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VFDSettingsForm));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPorts = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.chkVFDActive = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.grpSale = new Janus.Windows.EditControls.UIGroupBox();
            this.chkShowPayble = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowUnitPrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.txtSaleLine2 = new System.Windows.Forms.TextBox();
            this.txtSaleLine1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpStandBy = new Janus.Windows.EditControls.UIGroupBox();
            this.btnAdd = new Janus.Windows.EditControls.UIButton();
            this.label7 = new System.Windows.Forms.Label();
            this.nudTime = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.txtStandByLine2 = new System.Windows.Forms.TextBox();
            this.txtStandByLine1 = new System.Windows.Forms.TextBox();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnTest = new Janus.Windows.EditControls.UIButton();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.rdo415 = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdo220 = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grpSale)).BeginInit();
            this.grpSale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStandBy)).BeginInit();
            this.grpStandBy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(418, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "پورت:";
            // 
            // cmbPorts
            // 
            this.cmbPorts.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPorts.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPorts.FormattingEnabled = true;
            this.cmbPorts.IsForce = false;
            this.cmbPorts.Location = new System.Drawing.Point(262, 36);
            this.cmbPorts.Name = "cmbPorts";
            this.cmbPorts.Property = null;
            this.cmbPorts.Size = new System.Drawing.Size(150, 21);
            this.cmbPorts.TabIndex = 1;
            // 
            // chkVFDActive
            // 
            this.chkVFDActive.AutoSize = true;
            this.chkVFDActive.Location = new System.Drawing.Point(323, 13);
            this.chkVFDActive.Name = "chkVFDActive";
            this.chkVFDActive.Property = null;
            this.chkVFDActive.Size = new System.Drawing.Size(89, 17);
            this.chkVFDActive.TabIndex = 2;
            this.chkVFDActive.Text = "نمایشگر فعال";
            this.chkVFDActive.UseVisualStyleBackColor = true;
            this.chkVFDActive.CheckedChanged += new System.EventHandler(this.chkVFDActive_CheckedChanged);
            // 
            // grpSale
            // 
            this.grpSale.Controls.Add(this.chkShowPayble);
            this.grpSale.Controls.Add(this.chkShowUnitPrice);
            this.grpSale.Controls.Add(this.txtSaleLine2);
            this.grpSale.Controls.Add(this.txtSaleLine1);
            this.grpSale.Controls.Add(this.label3);
            this.grpSale.Controls.Add(this.label2);
            this.grpSale.Location = new System.Drawing.Point(9, 87);
            this.grpSale.Name = "grpSale";
            this.grpSale.Size = new System.Drawing.Size(465, 100);
            this.grpSale.TabIndex = 3;
            this.grpSale.Text = "حالت فروش";
            this.grpSale.VisualStyle = ((Janus.Windows.UI.Dock.PanelVisualStyle)(4));
            // 
            // chkShowPayble
            // 
            this.chkShowPayble.AutoSize = true;
            this.chkShowPayble.Checked = true;
            this.chkShowPayble.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowPayble.Location = new System.Drawing.Point(6, 63);
            this.chkShowPayble.Name = "chkShowPayble";
            this.chkShowPayble.Property = null;
            this.chkShowPayble.Size = new System.Drawing.Size(182, 17);
            this.chkShowPayble.TabIndex = 6;
            this.chkShowPayble.Text = "مبلغ قابل پرداخت نمایش داده شود";
            this.chkShowPayble.UseVisualStyleBackColor = true;
            this.chkShowPayble.CheckedChanged += new System.EventHandler(this.chkShowPayble_CheckedChanged);
            // 
            // chkShowUnitPrice
            // 
            this.chkShowUnitPrice.AutoSize = true;
            this.chkShowUnitPrice.Checked = true;
            this.chkShowUnitPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowUnitPrice.Location = new System.Drawing.Point(58, 29);
            this.chkShowUnitPrice.Name = "chkShowUnitPrice";
            this.chkShowUnitPrice.Property = null;
            this.chkShowUnitPrice.Size = new System.Drawing.Size(130, 17);
            this.chkShowUnitPrice.TabIndex = 5;
            this.chkShowUnitPrice.Text = "قیمت نمایش داده شود";
            this.chkShowUnitPrice.UseVisualStyleBackColor = true;
            // 
            // txtSaleLine2
            // 
            this.txtSaleLine2.Enabled = false;
            this.txtSaleLine2.Location = new System.Drawing.Point(194, 61);
            this.txtSaleLine2.MaxLength = 20;
            this.txtSaleLine2.Name = "txtSaleLine2";
            this.txtSaleLine2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSaleLine2.Size = new System.Drawing.Size(210, 21);
            this.txtSaleLine2.TabIndex = 4;
            this.txtSaleLine2.Enter += new System.EventHandler(this.txtSaleLine2_Enter);
            // 
            // txtSaleLine1
            // 
            this.txtSaleLine1.Enabled = false;
            this.txtSaleLine1.Location = new System.Drawing.Point(194, 27);
            this.txtSaleLine1.MaxLength = 20;
            this.txtSaleLine1.Name = "txtSaleLine1";
            this.txtSaleLine1.ReadOnly = true;
            this.txtSaleLine1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSaleLine1.Size = new System.Drawing.Size(210, 21);
            this.txtSaleLine1.TabIndex = 3;
            this.txtSaleLine1.Text = "Price:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(410, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "خط دوم:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(410, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "خط اول:";
            // 
            // grpStandBy
            // 
            this.grpStandBy.Controls.Add(this.btnAdd);
            this.grpStandBy.Controls.Add(this.label7);
            this.grpStandBy.Controls.Add(this.nudTime);
            this.grpStandBy.Controls.Add(this.label6);
            this.grpStandBy.Controls.Add(this.txtStandByLine2);
            this.grpStandBy.Controls.Add(this.txtStandByLine1);
            this.grpStandBy.Controls.Add(this.gridEX1);
            this.grpStandBy.Controls.Add(this.label4);
            this.grpStandBy.Controls.Add(this.label5);
            this.grpStandBy.Location = new System.Drawing.Point(9, 193);
            this.grpStandBy.Name = "grpStandBy";
            this.grpStandBy.Size = new System.Drawing.Size(468, 260);
            this.grpStandBy.TabIndex = 4;
            this.grpStandBy.Text = "حالت آماده";
            this.grpStandBy.VisualStyle = ((Janus.Windows.UI.Dock.PanelVisualStyle)(4));
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::ValvoTo.Properties.Resources.Add;
            this.btnAdd.ImageHorizontalAlignment = ((Janus.Windows.EditControls.ImageHorizontalAlignment)(3));
            this.btnAdd.ImageVerticalAlignment = ((Janus.Windows.EditControls.ImageVerticalAlignment)(0));
            this.btnAdd.Location = new System.Drawing.Point(75, 90);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "افزودن";
            this.btnAdd.VisualStyle = ((Janus.Windows.UI.VisualStyle)(5));
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(255, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "ثانیه";
            // 
            // nudTime
            // 
            this.nudTime.Location = new System.Drawing.Point(284, 91);
            this.nudTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTime.Name = "nudTime";
            this.nudTime.Size = new System.Drawing.Size(120, 21);
            this.nudTime.TabIndex = 9;
            this.nudTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(410, 95);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "زمان:";
            // 
            // txtStandByLine2
            // 
            this.txtStandByLine2.Location = new System.Drawing.Point(194, 59);
            this.txtStandByLine2.MaxLength = 20;
            this.txtStandByLine2.Name = "txtStandByLine2";
            this.txtStandByLine2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtStandByLine2.Size = new System.Drawing.Size(210, 21);
            this.txtStandByLine2.TabIndex = 7;
            this.txtStandByLine2.Enter += new System.EventHandler(this.txtSaleLine2_Enter);
            // 
            // txtStandByLine1
            // 
            this.txtStandByLine1.Location = new System.Drawing.Point(194, 27);
            this.txtStandByLine1.MaxLength = 20;
            this.txtStandByLine1.Name = "txtStandByLine1";
            this.txtStandByLine1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtStandByLine1.Size = new System.Drawing.Size(210, 21);
            this.txtStandByLine1.TabIndex = 6;
            this.txtStandByLine1.Enter += new System.EventHandler(this.txtSaleLine2_Enter);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEX1_DesignTimeLayout.LayoutString = resources.GetString("gridEX1_DesignTimeLayout.LayoutString");
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.Location = new System.Drawing.Point(12, 123);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(445, 126);
            this.gridEX1.TabIndex = 5;
            this.gridEX1.VisualStyle = ((Janus.Windows.GridEX.VisualStyle)(4));
            this.gridEX1.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEX1_LinkClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(410, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "خط دوم:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(410, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "خط اول:";
            // 
            // btnTest
            // 
            this.btnTest.ImageHorizontalAlignment = ((Janus.Windows.EditControls.ImageHorizontalAlignment)(3));
            this.btnTest.ImageVerticalAlignment = ((Janus.Windows.EditControls.ImageVerticalAlignment)(0));
            this.btnTest.Location = new System.Drawing.Point(181, 34);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 12;
            this.btnTest.Text = "تست";
            this.btnTest.VisualStyle = ((Janus.Windows.UI.VisualStyle)(5));
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = ((Janus.Windows.EditControls.ImageHorizontalAlignment)(3));
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(146, 462);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = ((Janus.Windows.UI.VisualStyle)(5));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = ((Janus.Windows.EditControls.ImageHorizontalAlignment)(3));
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(247, 462);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "ذخیره";
            this.btnOk.VisualStyle = ((Janus.Windows.UI.VisualStyle)(5));
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rdo415
            // 
            this.rdo415.AutoSize = true;
            this.rdo415.Location = new System.Drawing.Point(320, 63);
            this.rdo415.Name = "rdo415";
            this.rdo415.Size = new System.Drawing.Size(43, 17);
            this.rdo415.TabIndex = 15;
            this.rdo415.Text = "415";
            this.rdo415.UseVisualStyleBackColor = true;
            // 
            // rdo220
            // 
            this.rdo220.AutoSize = true;
            this.rdo220.Checked = true;
            this.rdo220.Location = new System.Drawing.Point(369, 63);
            this.rdo220.Name = "rdo220";
            this.rdo220.Size = new System.Drawing.Size(43, 17);
            this.rdo220.TabIndex = 15;
            this.rdo220.TabStop = true;
            this.rdo220.Text = "220";
            this.rdo220.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(418, 63);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "نوع نمایشگر:";
            // 
            // VFDSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 504);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.rdo220);
            this.Controls.Add(this.rdo415);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.grpStandBy);
            this.Controls.Add(this.grpSale);
            this.Controls.Add(this.chkVFDActive);
            this.Controls.Add(this.cmbPorts);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VFDSettingsForm";
            this.Text = "تنظیمات نمایشگر";
            this.Load += new System.EventHandler(this.VFDSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpSale)).EndInit();
            this.grpSale.ResumeLayout(false);
            this.grpSale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStandBy)).EndInit();
            this.grpStandBy.ResumeLayout(false);
            this.grpStandBy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbPorts;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkVFDActive;
        private Janus.Windows.EditControls.UIGroupBox grpSale;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.EditControls.UIGroupBox grpStandBy;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSaleLine2;
        private System.Windows.Forms.TextBox txtSaleLine1;
        private Janus.Windows.EditControls.UIButton btnAdd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtStandByLine2;
        private System.Windows.Forms.TextBox txtStandByLine1;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.EditControls.UIButton btnTest;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowPayble;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowUnitPrice;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdo415;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdo220;
        private System.Windows.Forms.Label label8;
    }
}
