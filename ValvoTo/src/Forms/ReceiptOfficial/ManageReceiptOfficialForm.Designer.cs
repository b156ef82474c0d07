namespace ValvoTo.Forms.ReceiptOfficial
{
    partial class ManageReceiptOfficialForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageReceiptOfficialForm));
            this.pccStartWorkDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label15 = new System.Windows.Forms.Label();
            this.rdoFmale = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoMale = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.pccBirthday = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.lblBirthDay = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCellPhone = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPhone = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAddress = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.lblLastCode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nebCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMelliCode = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.btnDeletePersonImage = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteIdentityImage = new Janus.Windows.EditControls.UIButton();
            this.btnSelectIdentityImage = new Janus.Windows.EditControls.UIButton();
            this.btnSelectPersonImage = new Janus.Windows.EditControls.UIButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pcbPerson = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.pcbIdentity = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.chkActive = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIdentity)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(833, 31);
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(833, 189);
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.chkActive);
            this.pnlControls.Controls.Add(this.label6);
            this.pnlControls.Controls.Add(this.txtMelliCode);
            this.pnlControls.Controls.Add(this.rdoFmale);
            this.pnlControls.Controls.Add(this.rdoMale);
            this.pnlControls.Controls.Add(this.label14);
            this.pnlControls.Controls.Add(this.pccStartWorkDate);
            this.pnlControls.Controls.Add(this.label11);
            this.pnlControls.Controls.Add(this.label15);
            this.pnlControls.Controls.Add(this.txtLName);
            this.pnlControls.Controls.Add(this.pccBirthday);
            this.pnlControls.Controls.Add(this.lblBirthDay);
            this.pnlControls.Controls.Add(this.label9);
            this.pnlControls.Controls.Add(this.label7);
            this.pnlControls.Controls.Add(this.label5);
            this.pnlControls.Controls.Add(this.txtAddress);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.txtFName);
            this.pnlControls.Controls.Add(this.lblLastCode);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.nebCode);
            this.pnlControls.Controls.Add(this.txtCellPhone);
            this.pnlControls.Controls.Add(this.txtPhone);
            this.pnlControls.Location = new System.Drawing.Point(292, 3);
            this.pnlControls.Size = new System.Drawing.Size(539, 198);
            this.pnlControls.EnabledChanged += new System.EventHandler(this.pnlControls_EnabledChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 241);
            this.pnlBottom.Size = new System.Drawing.Size(833, 189);
            this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pcbIdentity);
            this.pnlTop.Controls.Add(this.btnDeletePersonImage);
            this.pnlTop.Controls.Add(this.pcbPerson);
            this.pnlTop.Controls.Add(this.label10);
            this.pnlTop.Controls.Add(this.btnDeleteIdentityImage);
            this.pnlTop.Controls.Add(this.btnSelectIdentityImage);
            this.pnlTop.Controls.Add(this.btnSelectPersonImage);
            this.pnlTop.Controls.Add(this.label12);
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(833, 207);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.Controls.SetChildIndex(this.lblWall, 0);
            this.pnlTop.Controls.SetChildIndex(this.label12, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnSelectPersonImage, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnSelectIdentityImage, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnDeleteIdentityImage, 0);
            this.pnlTop.Controls.SetChildIndex(this.label10, 0);
            this.pnlTop.Controls.SetChildIndex(this.pcbPerson, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnDeletePersonImage, 0);
            this.pnlTop.Controls.SetChildIndex(this.pnlControls, 0);
            this.pnlTop.Controls.SetChildIndex(this.pcbIdentity, 0);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 238);
            this.splitter.Size = new System.Drawing.Size(833, 3);
            // 
            // lblWall
            // 
            this.lblWall.Location = new System.Drawing.Point(7, 17);
            this.lblWall.Size = new System.Drawing.Size(815, 40);
            // 
            // pccStartWorkDate
            // 
            this.pccStartWorkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccStartWorkDate.CurrentDate = new System.DateTime(2012, 12, 15, 15, 15, 7, 0);
            this.pccStartWorkDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccStartWorkDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccStartWorkDate.Location = new System.Drawing.Point(34, 92);
            this.pccStartWorkDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccStartWorkDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccStartWorkDate.Name = "pccStartWorkDate";
            this.pccStartWorkDate.Property = null;
            this.pccStartWorkDate.Size = new System.Drawing.Size(150, 20);
            this.pccStartWorkDate.TabIndex = 12;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(190, 97);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 13);
            this.label15.TabIndex = 81;
            this.label15.Text = "تاریخ شروع به کار:";
            // 
            // rdoFmale
            // 
            this.rdoFmale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoFmale.Location = new System.Drawing.Point(365, 119);
            this.rdoFmale.Name = "rdoFmale";
            this.rdoFmale.Size = new System.Drawing.Size(36, 21);
            this.rdoFmale.TabIndex = 4;
            this.rdoFmale.Text = "زن";
            this.rdoFmale.UseVisualStyleBackColor = true;
            // 
            // rdoMale
            // 
            this.rdoMale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoMale.Checked = true;
            this.rdoMale.Location = new System.Drawing.Point(410, 119);
            this.rdoMale.Name = "rdoMale";
            this.rdoMale.Size = new System.Drawing.Size(41, 21);
            this.rdoMale.TabIndex = 3;
            this.rdoMale.TabStop = true;
            this.rdoMale.Text = "مرد";
            this.rdoMale.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(460, 123);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 47;
            this.label14.Text = "جنسیت:";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(460, 97);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 42;
            this.label11.Text = "نام خانوادگی:";
            // 
            // txtLName
            // 
            this.txtLName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLName.IsEnglishBox = false;
            this.txtLName.IsForce = true;
            this.txtLName.Location = new System.Drawing.Point(317, 92);
            this.txtLName.MaxLength = 50;
            this.txtLName.Name = "txtLName";
            this.txtLName.Property = null;
            this.txtLName.Size = new System.Drawing.Size(134, 21);
            this.txtLName.TabIndex = 2;
            // 
            // pccBirthday
            // 
            this.pccBirthday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccBirthday.CurrentDate = new System.DateTime(2012, 12, 15, 15, 15, 7, 0);
            this.pccBirthday.FormDayColor = System.Drawing.Color.Empty;
            this.pccBirthday.FormWeekColor = System.Drawing.Color.Empty;
            this.pccBirthday.Location = new System.Drawing.Point(317, 151);
            this.pccBirthday.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccBirthday.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccBirthday.Name = "pccBirthday";
            this.pccBirthday.Property = null;
            this.pccBirthday.Size = new System.Drawing.Size(134, 20);
            this.pccBirthday.TabIndex = 6;
            // 
            // lblBirthDay
            // 
            this.lblBirthDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBirthDay.AutoSize = true;
            this.lblBirthDay.Location = new System.Drawing.Point(461, 154);
            this.lblBirthDay.Name = "lblBirthDay";
            this.lblBirthDay.Size = new System.Drawing.Size(52, 13);
            this.lblBirthDay.TabIndex = 78;
            this.lblBirthDay.Text = "تاریخ تولد:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(190, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 72;
            this.label9.Text = "تلفن همراه:";
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.AllowDot = false;
            this.txtCellPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCellPhone.IsForce = true;
            this.txtCellPhone.IsNumber = true;
            this.txtCellPhone.IsPhone = true;
            this.txtCellPhone.Location = new System.Drawing.Point(34, 65);
            this.txtCellPhone.MaxLength = 50;
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Property = null;
            this.txtCellPhone.RaiseEvent = true;
            this.txtCellPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCellPhone.Size = new System.Drawing.Size(150, 21);
            this.txtCellPhone.TabIndex = 11;
            this.txtCellPhone.Text = "0";
            this.txtCellPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCellPhone.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(190, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 70;
            this.label7.Text = "تلفن:";
            // 
            // txtPhone
            // 
            this.txtPhone.AllowDot = false;
            this.txtPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhone.IsForce = true;
            this.txtPhone.IsNumber = true;
            this.txtPhone.IsPhone = true;
            this.txtPhone.Location = new System.Drawing.Point(34, 38);
            this.txtPhone.MaxLength = 50;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Property = null;
            this.txtPhone.RaiseEvent = true;
            this.txtPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPhone.Size = new System.Drawing.Size(150, 21);
            this.txtPhone.TabIndex = 10;
            this.txtPhone.Text = "0";
            this.txtPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(190, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 68;
            this.label5.Text = "آدرس:";
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress.IsEnglishBox = false;
            this.txtAddress.IsForce = false;
            this.txtAddress.Location = new System.Drawing.Point(34, 118);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Property = null;
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(150, 47);
            this.txtAddress.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(461, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 67;
            this.label4.Text = "نام:";
            // 
            // txtFName
            // 
            this.txtFName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFName.IsEnglishBox = false;
            this.txtFName.IsForce = false;
            this.txtFName.Location = new System.Drawing.Point(317, 65);
            this.txtFName.MaxLength = 50;
            this.txtFName.Name = "txtFName";
            this.txtFName.Property = null;
            this.txtFName.Size = new System.Drawing.Size(134, 21);
            this.txtFName.TabIndex = 1;
            // 
            // lblLastCode
            // 
            this.lblLastCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastCode.Location = new System.Drawing.Point(317, 38);
            this.lblLastCode.Name = "lblLastCode";
            this.lblLastCode.Size = new System.Drawing.Size(134, 21);
            this.lblLastCode.TabIndex = 64;
            this.lblLastCode.Text = "0";
            this.lblLastCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(462, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 61;
            this.label3.Text = "آخرین کد:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(460, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "کد مامور وصول:";
            // 
            // nebCode
            // 
            this.nebCode.AllowDot = false;
            this.nebCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCode.IsForce = false;
            this.nebCode.IsNumber = true;
            this.nebCode.IsPhone = false;
            this.nebCode.Location = new System.Drawing.Point(317, 11);
            this.nebCode.MaxLength = 20;
            this.nebCode.Name = "nebCode";
            this.nebCode.Property = null;
            this.nebCode.RaiseEvent = true;
            this.nebCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCode.Size = new System.Drawing.Size(134, 21);
            this.nebCode.TabIndex = 0;
            this.nebCode.Text = "0";
            this.nebCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(190, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 89;
            this.label6.Text = "کد ملی:";
            // 
            // txtMelliCode
            // 
            this.txtMelliCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMelliCode.IsEnglishBox = false;
            this.txtMelliCode.IsForce = false;
            this.txtMelliCode.Location = new System.Drawing.Point(34, 11);
            this.txtMelliCode.MaxLength = 50;
            this.txtMelliCode.Name = "txtMelliCode";
            this.txtMelliCode.Property = null;
            this.txtMelliCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMelliCode.Size = new System.Drawing.Size(150, 21);
            this.txtMelliCode.TabIndex = 9;
            this.txtMelliCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnDeletePersonImage
            // 
            this.btnDeletePersonImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeletePersonImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeletePersonImage.HighlightActiveButton = false;
            this.btnDeletePersonImage.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeletePersonImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeletePersonImage.Location = new System.Drawing.Point(37, 150);
            this.btnDeletePersonImage.Name = "btnDeletePersonImage";
            this.btnDeletePersonImage.Size = new System.Drawing.Size(22, 22);
            this.btnDeletePersonImage.TabIndex = 5;
            this.btnDeletePersonImage.ToolTipText = "حذف عکس";
            this.btnDeletePersonImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeletePersonImage.Click += new System.EventHandler(this.btnDeletePersonImage_Click);
            // 
            // btnDeleteIdentityImage
            // 
            this.btnDeleteIdentityImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteIdentityImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteIdentityImage.HighlightActiveButton = false;
            this.btnDeleteIdentityImage.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteIdentityImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeleteIdentityImage.Location = new System.Drawing.Point(163, 150);
            this.btnDeleteIdentityImage.Name = "btnDeleteIdentityImage";
            this.btnDeleteIdentityImage.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteIdentityImage.TabIndex = 3;
            this.btnDeleteIdentityImage.ToolTipText = "حذف عکس";
            this.btnDeleteIdentityImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteIdentityImage.Click += new System.EventHandler(this.btnDeleteIdentityImage_Click);
            // 
            // btnSelectIdentityImage
            // 
            this.btnSelectIdentityImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectIdentityImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectIdentityImage.HighlightActiveButton = false;
            this.btnSelectIdentityImage.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectIdentityImage.Image")));
            this.btnSelectIdentityImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSelectIdentityImage.Location = new System.Drawing.Point(191, 150);
            this.btnSelectIdentityImage.Name = "btnSelectIdentityImage";
            this.btnSelectIdentityImage.Size = new System.Drawing.Size(22, 22);
            this.btnSelectIdentityImage.TabIndex = 2;
            this.btnSelectIdentityImage.ToolTipText = "انتخات عکس";
            this.btnSelectIdentityImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectIdentityImage.Click += new System.EventHandler(this.btnSelectIdentityImage_Click);
            // 
            // btnSelectPersonImage
            // 
            this.btnSelectPersonImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectPersonImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectPersonImage.HighlightActiveButton = false;
            this.btnSelectPersonImage.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectPersonImage.Image")));
            this.btnSelectPersonImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSelectPersonImage.Location = new System.Drawing.Point(65, 150);
            this.btnSelectPersonImage.Name = "btnSelectPersonImage";
            this.btnSelectPersonImage.Size = new System.Drawing.Size(22, 22);
            this.btnSelectPersonImage.TabIndex = 4;
            this.btnSelectPersonImage.ToolTipText = "انتخات عکس";
            this.btnSelectPersonImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelectPersonImage.Click += new System.EventHandler(this.btnSelectPersonImage_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Image (*.jpg)(*.jpeg)(*.png)(*.gif) (*.bmp)|*.jpg; *.jpeg; *.png; *.gif; *.bmp";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(179, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(107, 13);
            this.label10.TabIndex = 99;
            this.label10.Text = "عکس کارت شناسایی";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(85, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 13);
            this.label12.TabIndex = 100;
            this.label12.Text = "عکس پرسنلی";
            // 
            // pcbPerson
            // 
            this.pcbPerson.BackColor = System.Drawing.Color.White;
            this.pcbPerson.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbPerson.Image = null;
            this.pcbPerson.Location = new System.Drawing.Point(37, 22);
            this.pcbPerson.Name = "pcbPerson";
            this.pcbPerson.Size = new System.Drawing.Size(120, 122);
            this.pcbPerson.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbPerson.TabIndex = 101;
            this.pcbPerson.TabStop = false;
            // 
            // pcbIdentity
            // 
            this.pcbIdentity.BackColor = System.Drawing.Color.White;
            this.pcbIdentity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIdentity.Image = null;
            this.pcbIdentity.Location = new System.Drawing.Point(163, 22);
            this.pcbIdentity.Name = "pcbIdentity";
            this.pcbIdentity.Size = new System.Drawing.Size(120, 122);
            this.pcbIdentity.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbIdentity.TabIndex = 102;
            this.pcbIdentity.TabStop = false;
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(833, 189);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن مامور وصول ها را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // chkActive
            // 
            this.chkActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActive.AutoSize = true;
            this.chkActive.ForeColor = System.Drawing.Color.Red;
            this.chkActive.Location = new System.Drawing.Point(137, 171);
            this.chkActive.Name = "chkActive";
            this.chkActive.Property = null;
            this.chkActive.Size = new System.Drawing.Size(47, 17);
            this.chkActive.TabIndex = 15;
            this.chkActive.Text = "فعال";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // ManageReceiptOfficialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 430);
            this.Name = "ManageReceiptOfficialForm";
            this.Text = "معرفی مامور وصول";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageReceiptOfficialForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageReceiptOfficialForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIdentity)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccStartWorkDate;
        private System.Windows.Forms.Label label15;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoFmale;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoMale;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtLName;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccBirthday;
        private System.Windows.Forms.Label lblBirthDay;
        private System.Windows.Forms.Label label9;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl txtCellPhone;
        private System.Windows.Forms.Label label7;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl txtPhone;
        private System.Windows.Forms.Label label5;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtAddress;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtFName;
        private System.Windows.Forms.Label lblLastCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCode;
        private System.Windows.Forms.Label label6;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtMelliCode;
        private Janus.Windows.EditControls.UIButton btnSelectPersonImage;
        private Janus.Windows.EditControls.UIButton btnSelectIdentityImage;
        private Janus.Windows.EditControls.UIButton btnDeleteIdentityImage;
        private Janus.Windows.EditControls.UIButton btnDeletePersonImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbIdentity;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbPerson;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkActive;
    }
}
