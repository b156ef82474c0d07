namespace ValvoTo.Forms.Bank_Branch_Cheque
{
    partial class BankBranchReportForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankBranchReportForm));
            this.nudToHour = new System.Windows.Forms.NumericUpDown();
            this.nudToMinute = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nudFromHour = new System.Windows.Forms.NumericUpDown();
            this.nudFromMinute = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkUser = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkBranch = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.cmbUsers = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBranch = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label12 = new System.Windows.Forms.Label();
            this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolbarUserControl1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.nebFirst = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebTotalGet = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebTotalPay = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebReminder = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.btnPrint = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbBanks = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.nudToHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromMinute)).BeginInit();
            this.SuspendLayout();
            // 
            // nudToHour
            // 
            this.nudToHour.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudToHour.Enabled = false;
            this.nudToHour.Location = new System.Drawing.Point(293, 217);
            this.nudToHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.nudToHour.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudToHour.Name = "nudToHour";
            this.nudToHour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudToHour.Size = new System.Drawing.Size(45, 21);
            this.nudToHour.TabIndex = 72;
            this.nudToHour.Value = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // nudToMinute
            // 
            this.nudToMinute.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudToMinute.Enabled = false;
            this.nudToMinute.Location = new System.Drawing.Point(347, 217);
            this.nudToMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudToMinute.Name = "nudToMinute";
            this.nudToMinute.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudToMinute.Size = new System.Drawing.Size(45, 21);
            this.nudToMinute.TabIndex = 71;
            this.nudToMinute.Value = new decimal(new int[] { 59, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(398, 219);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 70;
            this.label6.Text = "ساعت:";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(338, 221);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 13);
            this.label7.TabIndex = 73;
            this.label7.Text = ":";
            // 
            // nudFromHour
            // 
            this.nudFromHour.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudFromHour.Enabled = false;
            this.nudFromHour.Location = new System.Drawing.Point(293, 164);
            this.nudFromHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.nudFromHour.Name = "nudFromHour";
            this.nudFromHour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudFromHour.Size = new System.Drawing.Size(45, 21);
            this.nudFromHour.TabIndex = 68;
            // 
            // nudFromMinute
            // 
            this.nudFromMinute.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudFromMinute.Enabled = false;
            this.nudFromMinute.Location = new System.Drawing.Point(347, 164);
            this.nudFromMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudFromMinute.Name = "nudFromMinute";
            this.nudFromMinute.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudFromMinute.Size = new System.Drawing.Size(45, 21);
            this.nudFromMinute.TabIndex = 67;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(398, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 66;
            this.label4.Text = "ساعت:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(338, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 13);
            this.label5.TabIndex = 69;
            this.label5.Text = ":";
            // 
            // chkDate
            // 
            this.chkDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point(73, 140);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 65;
            this.chkDate.Text = "تاریخ در نظر گرفته شود";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // chkUser
            // 
            this.chkUser.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkUser.AutoSize = true;
            this.chkUser.Location = new System.Drawing.Point(74, 113);
            this.chkUser.Name = "chkUser";
            this.chkUser.Property = null;
            this.chkUser.Size = new System.Drawing.Size(129, 17);
            this.chkUser.TabIndex = 64;
            this.chkUser.Text = "کاربر در نظر گرفته شود";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // chkBranch
            // 
            this.chkBranch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkBranch.AutoSize = true;
            this.chkBranch.Checked = true;
            this.chkBranch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBranch.Location = new System.Drawing.Point(74, 59);
            this.chkBranch.Name = "chkBranch";
            this.chkBranch.Property = null;
            this.chkBranch.Size = new System.Drawing.Size(129, 17);
            this.chkBranch.TabIndex = 63;
            this.chkBranch.Text = "بانک در نظر گرفته شود";
            this.chkBranch.UseVisualStyleBackColor = true;
            this.chkBranch.CheckedChanged += new System.EventHandler(this.chkBranch_CheckedChanged);
            // 
            // cmbUsers
            // 
            this.cmbUsers.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbUsers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbUsers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbUsers.Enabled = false;
            this.cmbUsers.FormattingEnabled = true;
            this.cmbUsers.IsForce = false;
            this.cmbUsers.Location = new System.Drawing.Point(209, 111);
            this.cmbUsers.Name = "cmbUsers";
            this.cmbUsers.Property = null;
            this.cmbUsers.Size = new System.Drawing.Size(183, 21);
            this.cmbUsers.TabIndex = 61;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(398, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 62;
            this.label3.Text = "کاربر:";
            // 
            // cmbBranch
            // 
            this.cmbBranch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbBranch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBranch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.IsForce = false;
            this.cmbBranch.Location = new System.Drawing.Point(209, 84);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Property = null;
            this.cmbBranch.Size = new System.Drawing.Size(183, 21);
            this.cmbBranch.TabIndex = 54;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(398, 88);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.TabIndex = 60;
            this.label12.Text = "شعبه:";
            // 
            // btnShow
            // 
            this.btnShow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnShow.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShow.Location = new System.Drawing.Point(244, 249);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(148, 30);
            this.btnShow.TabIndex = 57;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 15, 15, 7, 0);
            this.pccFrom.Enabled = false;
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(209, 138);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 55;
            // 
            // pccTo
            // 
            this.pccTo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 15, 15, 7, 0);
            this.pccTo.Enabled = false;
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(209, 191);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(398, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "تاریخ از:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(398, 195);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 59;
            this.label2.Text = "تا:";
            // 
            // toolbarUserControl1
            // 
            this.toolbarUserControl1.AllowExit = false;
            this.toolbarUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbarUserControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbarUserControl1.BackgroundImage")));
            this.toolbarUserControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbarUserControl1.CancelButtonEnabled = false;
            this.toolbarUserControl1.CancelButtonVisible = false;
            this.toolbarUserControl1.DeleteButtonEnabled = true;
            this.toolbarUserControl1.DeleteButtonVisible = false;
            this.toolbarUserControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarUserControl1.EditButtonEnabled = true;
            this.toolbarUserControl1.EditButtonVisible = false;
            this.toolbarUserControl1.ExitButtonVisible = true;
            this.toolbarUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbarUserControl1.FullScreenButtonVisible = true;
            this.toolbarUserControl1.HelpButtonVisible = false;
            this.toolbarUserControl1.Location = new System.Drawing.Point(0, 0);
            this.toolbarUserControl1.Mode = ToolbarMode.None;
            this.toolbarUserControl1.Name = "toolbarUserControl1";
            this.toolbarUserControl1.NewButtonEnabled = true;
            this.toolbarUserControl1.NewButtonVisible = false;
            this.toolbarUserControl1.PrintButtonVisible = false;
            this.toolbarUserControl1.PrintToolTipText = "چاپ";
            this.toolbarUserControl1.RaiseLoadEvent = true;
            this.toolbarUserControl1.RefreshButtonEnabled = true;
            this.toolbarUserControl1.RefreshButtonVisible = false;
            this.toolbarUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbarUserControl1.SaveAndPrintButtonEnabled = false;
            this.toolbarUserControl1.SaveAndPrintButtonVisible = false;
            this.toolbarUserControl1.SaveButtonEnabled = true;
            this.toolbarUserControl1.SaveButtonVisible = false;
            this.toolbarUserControl1.SearchButtonVisible = false;
            this.toolbarUserControl1.SettingsButtonVisible = false;
            this.toolbarUserControl1.ShortCutButtonVisible = true;
            this.toolbarUserControl1.Size = new System.Drawing.Size(600, 37);
            this.toolbarUserControl1.TabIndex = 278;
            this.toolbarUserControl1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label8.Location = new System.Drawing.Point(393, 322);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 19);
            this.label8.TabIndex = 279;
            this.label8.Text = "جمع دریافتی:";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label9.Location = new System.Drawing.Point(393, 355);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(105, 19);
            this.label9.TabIndex = 280;
            this.label9.Text = "جمع پرداختی:";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label10.Location = new System.Drawing.Point(393, 388);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 19);
            this.label10.TabIndex = 281;
            this.label10.Text = "مانده:";
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label15.Location = new System.Drawing.Point(207, 388);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 19);
            this.label15.TabIndex = 287;
            this.label15.Text = "ریال";
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label16.Location = new System.Drawing.Point(207, 355);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 19);
            this.label16.TabIndex = 286;
            this.label16.Text = "ریال";
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label17.Location = new System.Drawing.Point(207, 322);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(34, 19);
            this.label17.TabIndex = 285;
            this.label17.Text = "ریال";
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label18.Location = new System.Drawing.Point(207, 289);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(34, 19);
            this.label18.TabIndex = 290;
            this.label18.Text = "ریال";
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label20.Location = new System.Drawing.Point(393, 289);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(148, 19);
            this.label20.TabIndex = 288;
            this.label20.Text = "موجودی ابتدای دوره:";
            // 
            // nebFirst
            // 
            this.nebFirst.AllowDot = false;
            this.nebFirst.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nebFirst.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebFirst.IsForce = false;
            this.nebFirst.IsNumber = false;
            this.nebFirst.IsPhone = false;
            this.nebFirst.Location = new System.Drawing.Point(244, 285);
            this.nebFirst.MaxLength = 30;
            this.nebFirst.Name = "nebFirst";
            this.nebFirst.Property = null;
            this.nebFirst.RaiseEvent = true;
            this.nebFirst.ReadOnly = true;
            this.nebFirst.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebFirst.Size = new System.Drawing.Size(148, 27);
            this.nebFirst.TabIndex = 291;
            this.nebFirst.Text = "0";
            this.nebFirst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebFirst.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebTotalGet
            // 
            this.nebTotalGet.AllowDot = false;
            this.nebTotalGet.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nebTotalGet.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebTotalGet.IsForce = false;
            this.nebTotalGet.IsNumber = false;
            this.nebTotalGet.IsPhone = false;
            this.nebTotalGet.Location = new System.Drawing.Point(244, 318);
            this.nebTotalGet.MaxLength = 30;
            this.nebTotalGet.Name = "nebTotalGet";
            this.nebTotalGet.Property = null;
            this.nebTotalGet.RaiseEvent = true;
            this.nebTotalGet.ReadOnly = true;
            this.nebTotalGet.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalGet.Size = new System.Drawing.Size(148, 27);
            this.nebTotalGet.TabIndex = 292;
            this.nebTotalGet.Text = "0";
            this.nebTotalGet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebTotalGet.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebTotalPay
            // 
            this.nebTotalPay.AllowDot = false;
            this.nebTotalPay.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nebTotalPay.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebTotalPay.IsForce = false;
            this.nebTotalPay.IsNumber = false;
            this.nebTotalPay.IsPhone = false;
            this.nebTotalPay.Location = new System.Drawing.Point(244, 351);
            this.nebTotalPay.MaxLength = 30;
            this.nebTotalPay.Name = "nebTotalPay";
            this.nebTotalPay.Property = null;
            this.nebTotalPay.RaiseEvent = true;
            this.nebTotalPay.ReadOnly = true;
            this.nebTotalPay.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalPay.Size = new System.Drawing.Size(148, 27);
            this.nebTotalPay.TabIndex = 293;
            this.nebTotalPay.Text = "0";
            this.nebTotalPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebTotalPay.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebReminder
            // 
            this.nebReminder.AllowDot = false;
            this.nebReminder.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nebReminder.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebReminder.IsForce = false;
            this.nebReminder.IsNumber = false;
            this.nebReminder.IsPhone = false;
            this.nebReminder.Location = new System.Drawing.Point(244, 384);
            this.nebReminder.MaxLength = 30;
            this.nebReminder.Name = "nebReminder";
            this.nebReminder.Property = null;
            this.nebReminder.RaiseEvent = true;
            this.nebReminder.ReadOnly = true;
            this.nebReminder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminder.Size = new System.Drawing.Size(148, 27);
            this.nebReminder.TabIndex = 294;
            this.nebReminder.Text = "0";
            this.nebReminder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminder.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrint.Image = global::ValvoTo.Properties.Resources.Print;
            this.btnPrint.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnPrint.ImageSize = new System.Drawing.Size(22, 20);
            this.btnPrint.Location = new System.Drawing.Point(244, 421);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(148, 30);
            this.btnPrint.TabIndex = 297;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(398, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(31, 13);
            this.label11.TabIndex = 299;
            this.label11.Text = "بانک:";
            // 
            // cmbBanks
            // 
            this.cmbBanks.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbBanks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBanks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBanks.FormattingEnabled = true;
            this.cmbBanks.IsForce = false;
            this.cmbBanks.Location = new System.Drawing.Point(209, 57);
            this.cmbBanks.Name = "cmbBanks";
            this.cmbBanks.Property = null;
            this.cmbBanks.Size = new System.Drawing.Size(183, 21);
            this.cmbBanks.TabIndex = 298;
            this.cmbBanks.SelectedIndexChanged += new System.EventHandler(this.myComboBoxUserControl1_SelectedIndexChanged);
            // 
            // BankBranchReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 472);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbBanks);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.nebReminder);
            this.Controls.Add(this.nebTotalPay);
            this.Controls.Add(this.nebTotalGet);
            this.Controls.Add(this.nebFirst);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.nudToHour);
            this.Controls.Add(this.nudToMinute);
            this.Controls.Add(this.toolbarUserControl1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudFromHour);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudFromMinute);
            this.Controls.Add(this.pccTo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pccFrom);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.cmbBranch);
            this.Controls.Add(this.chkUser);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkBranch);
            this.Controls.Add(this.cmbUsers);
            this.KeyPreview = true;
            this.Name = "BankBranchReportForm";
            this.Text = "گزارش بانک";
            this.Load += new System.EventHandler(this.BankBranchForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudToHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromMinute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbUsers;
        private System.Windows.Forms.Label label3;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbBranch;
        private System.Windows.Forms.Label label12;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShow;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbarUserControl1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDate;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkUser;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkBranch;
        private System.Windows.Forms.NumericUpDown nudToHour;
        private System.Windows.Forms.NumericUpDown nudToMinute;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudFromHour;
        private System.Windows.Forms.NumericUpDown nudFromMinute;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebFirst;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminder;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnPrint;
        private System.Windows.Forms.Label label11;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbBanks;
    }
}
