namespace ValvoTo.Forms.PosBank
{
    partial class AsanPardakhtPosSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsanPardakhtPosSettingForm));
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnAdd = new Janus.Windows.EditControls.UIButton();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbAccountNumbers = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.cmbBanks = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.cmbCash = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label12 = new System.Windows.Forms.Label();
            this.ipTextBoxUserControl1 = new ValvoTo.UserControls.Global.IPTextBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSend = new Janus.Windows.EditControls.UIButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDeviceID = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.nebPort = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.txtTerminal = new System.Windows.Forms.TextBox();
            this.txtAcceptorId = new System.Windows.Forms.TextBox();
            this.pnlIranKish = new System.Windows.Forms.Panel();
            this.pnlIranKish.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(12, 516);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAdd.HighlightActiveButton = false;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnAdd.Location = new System.Drawing.Point(113, 163);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(94, 26);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "افزودن";
            this.btnAdd.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = false;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(12, 196);
            this.extendedGridEXView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(867, 315);
            this.extendedGridEXView1.TabIndex = 9;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(526, 78);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 13);
            this.label8.TabIndex = 300;
            this.label8.Text = "شماره حساب:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(810, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 299;
            this.label9.Text = "بانک:";
            // 
            // cmbAccountNumbers
            // 
            this.cmbAccountNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccountNumbers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAccountNumbers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAccountNumbers.FormattingEnabled = true;
            this.cmbAccountNumbers.IsForce = true;
            this.cmbAccountNumbers.Location = new System.Drawing.Point(341, 74);
            this.cmbAccountNumbers.Name = "cmbAccountNumbers";
            this.cmbAccountNumbers.Property = null;
            this.cmbAccountNumbers.Size = new System.Drawing.Size(180, 21);
            this.cmbAccountNumbers.TabIndex = 5;
            // 
            // cmbBanks
            // 
            this.cmbBanks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBanks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBanks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBanks.FormattingEnabled = true;
            this.cmbBanks.IsForce = true;
            this.cmbBanks.Location = new System.Drawing.Point(624, 74);
            this.cmbBanks.Name = "cmbBanks";
            this.cmbBanks.Property = null;
            this.cmbBanks.Size = new System.Drawing.Size(180, 21);
            this.cmbBanks.TabIndex = 4;
            this.cmbBanks.SelectedIndexChanged += new System.EventHandler(this.cmbBanks_SelectedIndexChanged);
            // 
            // cmbCash
            // 
            this.cmbCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCash.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCash.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCash.FormattingEnabled = true;
            this.cmbCash.IsForce = false;
            this.cmbCash.Location = new System.Drawing.Point(341, 20);
            this.cmbCash.Name = "cmbCash";
            this.cmbCash.Property = null;
            this.cmbCash.Size = new System.Drawing.Size(180, 21);
            this.cmbCash.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(527, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 13);
            this.label12.TabIndex = 302;
            this.label12.Text = "صندوق:";
            // 
            // ipTextBoxUserControl1
            // 
            this.ipTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ipTextBoxUserControl1.Location = new System.Drawing.Point(624, 47);
            this.ipTextBoxUserControl1.Mask = "###.###.###.###";
            this.ipTextBoxUserControl1.Name = "ipTextBoxUserControl1";
            this.ipTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ipTextBoxUserControl1.Size = new System.Drawing.Size(180, 21);
            this.ipTextBoxUserControl1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(810, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 304;
            this.label1.Text = "IP:";
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelete.HighlightActiveButton = false;
            this.btnDelete.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDelete.Location = new System.Drawing.Point(13, 163);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(94, 26);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "حذف";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSend
            // 
            this.btnSend.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSend.HighlightActiveButton = false;
            this.btnSend.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSend.Location = new System.Drawing.Point(213, 163);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(94, 26);
            this.btnSend.TabIndex = 6;
            this.btnSend.Text = "ارسال آزمایشی";
            this.btnSend.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(809, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 306;
            this.label2.Text = "دستگاه:";
            // 
            // cmbDeviceID
            // 
            this.cmbDeviceID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDeviceID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbDeviceID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDeviceID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceID.FormattingEnabled = true;
            this.cmbDeviceID.IsForce = false;
            this.cmbDeviceID.Items.AddRange(new object[] {
            "آسان پرداخت",
            "به پرداخت ملت",
            "نوین پرداخت",
            "سامان کیش",
            "ایران کیش"});
            this.cmbDeviceID.Location = new System.Drawing.Point(624, 20);
            this.cmbDeviceID.Name = "cmbDeviceID";
            this.cmbDeviceID.Property = null;
            this.cmbDeviceID.Size = new System.Drawing.Size(180, 21);
            this.cmbDeviceID.TabIndex = 0;
            this.cmbDeviceID.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceID_SelectedIndexChanged_1);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(527, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 307;
            this.label3.Text = "پورت:";
            // 
            // nebPort
            // 
            this.nebPort.AllowDot = false;
            this.nebPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebPort.IsForce = false;
            this.nebPort.IsNumber = true;
            this.nebPort.IsPhone = false;
            this.nebPort.Location = new System.Drawing.Point(341, 47);
            this.nebPort.MaxLength = 30;
            this.nebPort.Name = "nebPort";
            this.nebPort.Property = null;
            this.nebPort.RaiseEvent = true;
            this.nebPort.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebPort.Size = new System.Drawing.Size(180, 21);
            this.nebPort.TabIndex = 3;
            this.nebPort.Text = "1024";
            this.nebPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebPort.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(494, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 309;
            this.label4.Text = "سریال دستگاه:";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(211, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 311;
            this.label5.Text = "ترمینال:";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(494, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 313;
            this.label6.Text = "شماره پذیرنده:";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSerialNumber.Location = new System.Drawing.Point(308, 8);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(180, 21);
            this.txtSerialNumber.TabIndex = 314;
            // 
            // txtTerminal
            // 
            this.txtTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTerminal.Location = new System.Drawing.Point(25, 7);
            this.txtTerminal.Name = "txtTerminal";
            this.txtTerminal.Size = new System.Drawing.Size(180, 21);
            this.txtTerminal.TabIndex = 315;
            // 
            // txtAcceptorId
            // 
            this.txtAcceptorId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAcceptorId.Location = new System.Drawing.Point(308, 35);
            this.txtAcceptorId.Name = "txtAcceptorId";
            this.txtAcceptorId.Size = new System.Drawing.Size(180, 21);
            this.txtAcceptorId.TabIndex = 316;
            // 
            // pnlIranKish
            // 
            this.pnlIranKish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlIranKish.Controls.Add(this.txtAcceptorId);
            this.pnlIranKish.Controls.Add(this.txtTerminal);
            this.pnlIranKish.Controls.Add(this.txtSerialNumber);
            this.pnlIranKish.Controls.Add(this.label6);
            this.pnlIranKish.Controls.Add(this.label5);
            this.pnlIranKish.Controls.Add(this.label4);
            this.pnlIranKish.Location = new System.Drawing.Point(316, 98);
            this.pnlIranKish.Name = "pnlIranKish";
            this.pnlIranKish.Size = new System.Drawing.Size(575, 60);
            this.pnlIranKish.TabIndex = 317;
            this.pnlIranKish.Visible = false;
            // 
            // AsanPardakhtPosSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 558);
            this.Controls.Add(this.pnlIranKish);
            this.Controls.Add(this.nebPort);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ipTextBoxUserControl1);
            this.Controls.Add(this.cmbDeviceID);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.cmbCash);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbAccountNumbers);
            this.Controls.Add(this.cmbBanks);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AsanPardakhtPosSettingForm";
            this.Text = "تنظیمات کارت خوان";
            this.Load += new System.EventHandler(this.AsanPardakhtPosSettingForm_Load);
            this.pnlIranKish.ResumeLayout(false);
            this.pnlIranKish.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private Janus.Windows.EditControls.UIButton btnAdd;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbAccountNumbers;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbBanks;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbCash;
        private System.Windows.Forms.Label label12;
        private ValvoTo.UserControls.Global.IPTextBoxUserControl ipTextBoxUserControl1;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.EditControls.UIButton btnDelete;
        private Janus.Windows.EditControls.UIButton btnSend;
        private System.Windows.Forms.Label label2;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbDeviceID;
        private System.Windows.Forms.Label label3;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebPort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.TextBox txtTerminal;
        private System.Windows.Forms.TextBox txtAcceptorId;
        private System.Windows.Forms.Panel pnlIranKish;
    }
}
