namespace ValvoTo.Forms.CS
{
    partial class ManageCustomersForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCode;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoLegalPerson;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoPerson;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl txtFax;
        private System.Windows.Forms.Label label9;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl txtCellPhone;
        private System.Windows.Forms.Label label8;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl txtPhone2;
        private System.Windows.Forms.Label label7;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl txtPhone1;
        private System.Windows.Forms.Label label6;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtDescription;
        private System.Windows.Forms.Label label5;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtAddress;
        private System.Windows.Forms.Label lblLastCode;
        private System.Windows.Forms.Label lblLastCodeLabel;
        private System.Windows.Forms.Label label12;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccBirthday_Estabilish_Date;
        private System.Windows.Forms.Label lblBirthDay;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccMemberDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblEstablishmentDate;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtEmail;
        private ValvoTo.UserControls.Customers.ShowGroupsOfCustomerCHKLUserControl showGroupsOfCustomerCHKLUserControl1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCredit;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkHaseBirthday;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkIsBoth;
        private System.Windows.Forms.Label label17;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebUsageCredit;
        private System.Windows.Forms.Label label18;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtMelliCode;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkActive;
        private System.Windows.Forms.Panel pnlPerson;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoFmale;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoMale;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblLName;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtLName;
        private System.Windows.Forms.Label lblFName;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtName;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoCreditor;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoDebtor;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebFirstAccount;
        private System.Windows.Forms.Panel panel1;
        private Janus.Windows.EditControls.UIButton btnSendMessage;
        private ValvoTo.UserControls.Global.EXGRXWithNavigationUserControl exgrxWithNavigationUserControl1;
        private Janus.Windows.EditControls.UIButton btnAddCellPhone;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkAllowClubEdit;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCanCredit;

        private void InitializeComponent()
        {
            this.nebCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFax = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCellPhone = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPhone2 = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPhone1 = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAddress = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.lblLastCode = new System.Windows.Forms.Label();
            this.lblLastCodeLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoPerson = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoLegalPerson = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.label12 = new System.Windows.Forms.Label();
            this.lblBirthDay = new System.Windows.Forms.Label();
            this.pccBirthday_Estabilish_Date = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccMemberDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label15 = new System.Windows.Forms.Label();
            this.lblEstablishmentDate = new System.Windows.Forms.Label();
            this.txtEmail = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.showGroupsOfCustomerCHKLUserControl1 = new ValvoTo.UserControls.Customers.ShowGroupsOfCustomerCHKLUserControl();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.nebCredit = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.chkHaseBirthday = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkIsBoth = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label17 = new System.Windows.Forms.Label();
            this.nebUsageCredit = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.txtMelliCode = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label18 = new System.Windows.Forms.Label();
            this.chkActive = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pnlPerson = new System.Windows.Forms.Panel();
            this.rdoFmale = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoMale = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.label14 = new System.Windows.Forms.Label();
            this.lblLName = new System.Windows.Forms.Label();
            this.txtLName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.lblFName = new System.Windows.Forms.Label();
            this.txtName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.nebFirstAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.rdoDebtor = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoCreditor = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSendMessage = new Janus.Windows.EditControls.UIButton();
            this.exgrxWithNavigationUserControl1 = new ValvoTo.UserControls.Global.EXGRXWithNavigationUserControl();
            this.btnAddCellPhone = new Janus.Windows.EditControls.UIButton();
            this.chkAllowClubEdit = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkCanCredit = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlPerson.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.toolbar1.SearchButtonVisible = true;
            this.toolbar1.SettingsButtonVisible = true;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(866, 31);
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            this.toolbar1.SearchButtonClick += new ValvoTo.UserControls.Global.SearchEventHandler(this.toolbar1_SearchButtonClick);
            this.toolbar1.SettingsButtonClick += new ValvoTo.UserControls.Global.SettingsEventHandler(this.toolbar1_SettingsButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.None;
            this.extendedGridEXView1.Location = new System.Drawing.Point(3, 6);
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(12, 13);
            this.extendedGridEXView1.Visible = false;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.chkCanCredit);
            this.pnlControls.Controls.Add(this.chkAllowClubEdit);
            this.pnlControls.Controls.Add(this.btnAddCellPhone);
            this.pnlControls.Controls.Add(this.panel1);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.nebFirstAccount);
            this.pnlControls.Controls.Add(this.lblFName);
            this.pnlControls.Controls.Add(this.txtName);
            this.pnlControls.Controls.Add(this.pnlPerson);
            this.pnlControls.Controls.Add(this.chkActive);
            this.pnlControls.Controls.Add(this.label18);
            this.pnlControls.Controls.Add(this.txtMelliCode);
            this.pnlControls.Controls.Add(this.label17);
            this.pnlControls.Controls.Add(this.nebUsageCredit);
            this.pnlControls.Controls.Add(this.chkIsBoth);
            this.pnlControls.Controls.Add(this.chkHaseBirthday);
            this.pnlControls.Controls.Add(this.label16);
            this.pnlControls.Controls.Add(this.nebCredit);
            this.pnlControls.Controls.Add(this.label13);
            this.pnlControls.Controls.Add(this.showGroupsOfCustomerCHKLUserControl1);
            this.pnlControls.Controls.Add(this.txtEmail);
            this.pnlControls.Controls.Add(this.pccMemberDate);
            this.pnlControls.Controls.Add(this.label15);
            this.pnlControls.Controls.Add(this.pccBirthday_Estabilish_Date);
            this.pnlControls.Controls.Add(this.label12);
            this.pnlControls.Controls.Add(this.rdoLegalPerson);
            this.pnlControls.Controls.Add(this.rdoPerson);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.label10);
            this.pnlControls.Controls.Add(this.txtFax);
            this.pnlControls.Controls.Add(this.label9);
            this.pnlControls.Controls.Add(this.txtCellPhone);
            this.pnlControls.Controls.Add(this.label8);
            this.pnlControls.Controls.Add(this.txtPhone2);
            this.pnlControls.Controls.Add(this.label7);
            this.pnlControls.Controls.Add(this.txtPhone1);
            this.pnlControls.Controls.Add(this.label6);
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.label5);
            this.pnlControls.Controls.Add(this.txtAddress);
            this.pnlControls.Controls.Add(this.lblLastCode);
            this.pnlControls.Controls.Add(this.lblLastCodeLabel);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.nebCode);
            this.pnlControls.Controls.Add(this.lblBirthDay);
            this.pnlControls.Controls.Add(this.lblEstablishmentDate);
            this.pnlControls.Location = new System.Drawing.Point(90, 3);
            this.pnlControls.Size = new System.Drawing.Size(776, 315);
            this.pnlControls.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.exgrxWithNavigationUserControl1);
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 355);
            this.pnlBottom.Size = new System.Drawing.Size(866, 223);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
            this.pnlBottom.Controls.SetChildIndex(this.exgrxWithNavigationUserControl1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnSendMessage);
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(866, 321);
            this.pnlTop.Controls.SetChildIndex(this.lblWall, 0);
            this.pnlTop.Controls.SetChildIndex(this.pnlControls, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnSendMessage, 0);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 352);
            this.splitter.Size = new System.Drawing.Size(866, 3);
            // 
            // lblWall
            // 
            this.lblWall.Location = new System.Drawing.Point(7, 60);
            this.lblWall.Size = new System.Drawing.Size(817, 40);
            // 
            // nebCode
            // 
            this.nebCode.AllowDot = false;
            this.nebCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCode.IsForce = false;
            this.nebCode.IsNumber = true;
            this.nebCode.IsPhone = false;
            this.nebCode.Location = new System.Drawing.Point(536, 12);
            this.nebCode.MaxLength = 20;
            this.nebCode.Name = "nebCode";
            this.nebCode.Property = null;
            this.nebCode.RaiseEvent = true;
            this.nebCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCode.Size = new System.Drawing.Size(134, 21);
            this.nebCode.TabIndex = 0;
            this.nebCode.Text = "0";
            this.nebCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCode.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(676, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "کد اشتراک:";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(416, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = "فکس:";
            // 
            // txtFax
            // 
            this.txtFax.AllowDot = false;
            this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFax.IsForce = false;
            this.txtFax.IsNumber = true;
            this.txtFax.IsPhone = true;
            this.txtFax.Location = new System.Drawing.Point(260, 93);
            this.txtFax.MaxLength = 50;
            this.txtFax.Name = "txtFax";
            this.txtFax.Property = null;
            this.txtFax.RaiseEvent = true;
            this.txtFax.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFax.Size = new System.Drawing.Size(150, 21);
            this.txtFax.TabIndex = 14;
            this.txtFax.Text = "0";
            this.txtFax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFax.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(416, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 36;
            this.label9.Text = "تلفن همراه:";
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.AllowDot = false;
            this.txtCellPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCellPhone.IsForce = false;
            this.txtCellPhone.IsNumber = true;
            this.txtCellPhone.IsPhone = true;
            this.txtCellPhone.Location = new System.Drawing.Point(260, 66);
            this.txtCellPhone.MaxLength = 50;
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Property = null;
            this.txtCellPhone.RaiseEvent = true;
            this.txtCellPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCellPhone.Size = new System.Drawing.Size(150, 21);
            this.txtCellPhone.TabIndex = 12;
            this.txtCellPhone.Text = "0";
            this.txtCellPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCellPhone.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(416, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "تلفن2:";
            // 
            // txtPhone2
            // 
            this.txtPhone2.AllowDot = false;
            this.txtPhone2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhone2.IsForce = false;
            this.txtPhone2.IsNumber = true;
            this.txtPhone2.IsPhone = true;
            this.txtPhone2.Location = new System.Drawing.Point(260, 39);
            this.txtPhone2.MaxLength = 50;
            this.txtPhone2.Name = "txtPhone2";
            this.txtPhone2.Property = null;
            this.txtPhone2.RaiseEvent = true;
            this.txtPhone2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPhone2.Size = new System.Drawing.Size(150, 21);
            this.txtPhone2.TabIndex = 11;
            this.txtPhone2.Text = "0";
            this.txtPhone2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(416, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "تلفن1:";
            // 
            // txtPhone1
            // 
            this.txtPhone1.AllowDot = false;
            this.txtPhone1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhone1.IsForce = false;
            this.txtPhone1.IsNumber = true;
            this.txtPhone1.IsPhone = true;
            this.txtPhone1.Location = new System.Drawing.Point(260, 12);
            this.txtPhone1.MaxLength = 50;
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Property = null;
            this.txtPhone1.RaiseEvent = true;
            this.txtPhone1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPhone1.Size = new System.Drawing.Size(150, 21);
            this.txtPhone1.TabIndex = 10;
            this.txtPhone1.Text = "0";
            this.txtPhone1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(416, 256);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(260, 253);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(150, 29);
            this.txtDescription.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(416, 205);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "آدرس:";
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress.ChangeFocusOnEnter = true;
            this.txtAddress.IsEnglishBox = false;
            this.txtAddress.IsForce = false;
            this.txtAddress.Location = new System.Drawing.Point(260, 201);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Property = null;
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(150, 46);
            this.txtAddress.TabIndex = 18;
            // 
            // lblLastCode
            // 
            this.lblLastCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastCode.Location = new System.Drawing.Point(536, 39);
            this.lblLastCode.Name = "lblLastCode";
            this.lblLastCode.Size = new System.Drawing.Size(134, 13);
            this.lblLastCode.TabIndex = 28;
            this.lblLastCode.Text = "0";
            this.lblLastCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLastCodeLabel
            // 
            this.lblLastCodeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastCodeLabel.AutoSize = true;
            this.lblLastCodeLabel.Location = new System.Drawing.Point(676, 42);
            this.lblLastCodeLabel.Name = "lblLastCodeLabel";
            this.lblLastCodeLabel.Size = new System.Drawing.Size(51, 13);
            this.lblLastCodeLabel.TabIndex = 25;
            this.lblLastCodeLabel.Text = "آخرین کد:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(676, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "نوع مشتری:";
            // 
            // rdoPerson
            // 
            this.rdoPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoPerson.AutoSize = true;
            this.rdoPerson.Checked = true;
            this.rdoPerson.Location = new System.Drawing.Point(608, 93);
            this.rdoPerson.Name = "rdoPerson";
            this.rdoPerson.Size = new System.Drawing.Size(59, 17);
            this.rdoPerson.TabIndex = 2;
            this.rdoPerson.TabStop = true;
            this.rdoPerson.Text = "حقیقی";
            this.rdoPerson.UseVisualStyleBackColor = true;
            this.rdoPerson.CheckedChanged += new System.EventHandler(this.rdoPerson_CheckedChanged);
            // 
            // rdoLegalPerson
            // 
            this.rdoLegalPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoLegalPerson.AutoSize = true;
            this.rdoLegalPerson.Location = new System.Drawing.Point(543, 93);
            this.rdoLegalPerson.Name = "rdoLegalPerson";
            this.rdoLegalPerson.Size = new System.Drawing.Size(59, 17);
            this.rdoLegalPerson.TabIndex = 3;
            this.rdoLegalPerson.Text = "حقوقی";
            this.rdoLegalPerson.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(416, 123);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 13);
            this.label12.TabIndex = 44;
            this.label12.Text = "پست الکترونیکی:";
            // 
            // lblBirthDay
            // 
            this.lblBirthDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBirthDay.AutoSize = true;
            this.lblBirthDay.Location = new System.Drawing.Point(677, 205);
            this.lblBirthDay.Name = "lblBirthDay";
            this.lblBirthDay.Size = new System.Drawing.Size(52, 13);
            this.lblBirthDay.TabIndex = 45;
            this.lblBirthDay.Text = "تاریخ تولد:";
            // 
            // pccBirthday_Estabilish_Date
            // 
            this.pccBirthday_Estabilish_Date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccBirthday_Estabilish_Date.CurrentDate = new System.DateTime(2012, 12, 15, 11, 32, 22, 0);
            this.pccBirthday_Estabilish_Date.Enabled = false;
            this.pccBirthday_Estabilish_Date.FormDayColor = System.Drawing.Color.Empty;
            this.pccBirthday_Estabilish_Date.FormWeekColor = System.Drawing.Color.Empty;
            this.pccBirthday_Estabilish_Date.Location = new System.Drawing.Point(536, 201);
            this.pccBirthday_Estabilish_Date.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccBirthday_Estabilish_Date.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccBirthday_Estabilish_Date.Name = "pccBirthday_Estabilish_Date";
            this.pccBirthday_Estabilish_Date.Property = null;
            this.pccBirthday_Estabilish_Date.Size = new System.Drawing.Size(134, 20);
            this.pccBirthday_Estabilish_Date.TabIndex = 6;
            // 
            // pccMemberDate
            // 
            this.pccMemberDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccMemberDate.CurrentDate = new System.DateTime(2012, 12, 15, 11, 32, 22, 0);
            this.pccMemberDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccMemberDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccMemberDate.Location = new System.Drawing.Point(536, 227);
            this.pccMemberDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccMemberDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccMemberDate.Name = "pccMemberDate";
            this.pccMemberDate.Property = null;
            this.pccMemberDate.Size = new System.Drawing.Size(134, 20);
            this.pccMemberDate.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(676, 231);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 13);
            this.label15.TabIndex = 50;
            this.label15.Text = "تاریخ عضویت:";
            // 
            // lblEstablishmentDate
            // 
            this.lblEstablishmentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstablishmentDate.AutoSize = true;
            this.lblEstablishmentDate.Location = new System.Drawing.Point(676, 205);
            this.lblEstablishmentDate.Name = "lblEstablishmentDate";
            this.lblEstablishmentDate.Size = new System.Drawing.Size(70, 13);
            this.lblEstablishmentDate.TabIndex = 52;
            this.lblEstablishmentDate.Text = "تاریخ تاسیس:";
            this.lblEstablishmentDate.Visible = false;
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmail.ChangeFocusOnEnter = true;
            this.txtEmail.IsEnglishBox = true;
            this.txtEmail.IsForce = false;
            this.txtEmail.Location = new System.Drawing.Point(260, 120);
            this.txtEmail.MaxLength = 255;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Property = null;
            this.txtEmail.Size = new System.Drawing.Size(150, 21);
            this.txtEmail.TabIndex = 15;
            // 
            // showGroupsOfCustomerCHKLUserControl1
            // 
            this.showGroupsOfCustomerCHKLUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showGroupsOfCustomerCHKLUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.showGroupsOfCustomerCHKLUserControl1.CustomerID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.showGroupsOfCustomerCHKLUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.showGroupsOfCustomerCHKLUserControl1.LoadAllCustomerGroup = false;
            this.showGroupsOfCustomerCHKLUserControl1.Location = new System.Drawing.Point(21, 40);
            this.showGroupsOfCustomerCHKLUserControl1.Name = "showGroupsOfCustomerCHKLUserControl1";
            this.showGroupsOfCustomerCHKLUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showGroupsOfCustomerCHKLUserControl1.Size = new System.Drawing.Size(197, 157);
            this.showGroupsOfCustomerCHKLUserControl1.TabIndex = 21;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(142, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 13);
            this.label13.TabIndex = 53;
            this.label13.Text = "گروه های عضو:";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(416, 150);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 13);
            this.label16.TabIndex = 55;
            this.label16.Text = "اعتبار مشتری نزد ما:";
            // 
            // nebCredit
            // 
            this.nebCredit.AllowDot = false;
            this.nebCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCredit.IsForce = false;
            this.nebCredit.IsNumber = false;
            this.nebCredit.IsPhone = false;
            this.nebCredit.Location = new System.Drawing.Point(260, 147);
            this.nebCredit.MaxLength = 50;
            this.nebCredit.Name = "nebCredit";
            this.nebCredit.Property = null;
            this.nebCredit.RaiseEvent = true;
            this.nebCredit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCredit.Size = new System.Drawing.Size(150, 21);
            this.nebCredit.TabIndex = 16;
            this.nebCredit.Text = "0";
            this.nebCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCredit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(866, 223);
            this.lblNotPermissionForUsers.TabIndex = 0;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن مشتریان را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // chkHaseBirthday
            // 
            this.chkHaseBirthday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkHaseBirthday.AutoSize = true;
            this.chkHaseBirthday.Location = new System.Drawing.Point(516, 204);
            this.chkHaseBirthday.Name = "chkHaseBirthday";
            this.chkHaseBirthday.Property = null;
            this.chkHaseBirthday.Size = new System.Drawing.Size(15, 14);
            this.chkHaseBirthday.TabIndex = 7;
            this.chkHaseBirthday.UseVisualStyleBackColor = true;
            this.chkHaseBirthday.CheckedChanged += new System.EventHandler(this.chkHaseBirthday_CheckedChanged);
            // 
            // chkIsBoth
            // 
            this.chkIsBoth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsBoth.AutoSize = true;
            this.chkIsBoth.Location = new System.Drawing.Point(545, 66);
            this.chkIsBoth.Name = "chkIsBoth";
            this.chkIsBoth.Property = null;
            this.chkIsBoth.Size = new System.Drawing.Size(125, 17);
            this.chkIsBoth.TabIndex = 1;
            this.chkIsBoth.Text = "مشتری و تامین کننده";
            this.chkIsBoth.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(416, 177);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(101, 13);
            this.label17.TabIndex = 61;
            this.label17.Text = "اعتبار استفاده شده:";
            // 
            // nebUsageCredit
            // 
            this.nebUsageCredit.AllowDot = false;
            this.nebUsageCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebUsageCredit.IsForce = false;
            this.nebUsageCredit.IsNumber = false;
            this.nebUsageCredit.IsPhone = false;
            this.nebUsageCredit.Location = new System.Drawing.Point(260, 174);
            this.nebUsageCredit.MaxLength = 50;
            this.nebUsageCredit.Name = "nebUsageCredit";
            this.nebUsageCredit.Property = null;
            this.nebUsageCredit.RaiseEvent = true;
            this.nebUsageCredit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebUsageCredit.Size = new System.Drawing.Size(150, 21);
            this.nebUsageCredit.TabIndex = 17;
            this.nebUsageCredit.Text = "0";
            this.nebUsageCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebUsageCredit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // txtMelliCode
            // 
            this.txtMelliCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMelliCode.ChangeFocusOnEnter = true;
            this.txtMelliCode.IsEnglishBox = false;
            this.txtMelliCode.IsForce = false;
            this.txtMelliCode.Location = new System.Drawing.Point(536, 253);
            this.txtMelliCode.Name = "txtMelliCode";
            this.txtMelliCode.Property = null;
            this.txtMelliCode.Size = new System.Drawing.Size(134, 21);
            this.txtMelliCode.TabIndex = 9;
            this.txtMelliCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(677, 256);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(46, 13);
            this.label18.TabIndex = 63;
            this.label18.Text = "کد ملی:";
            // 
            // chkActive
            // 
            this.chkActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActive.AutoSize = true;
            this.chkActive.ForeColor = System.Drawing.Color.Red;
            this.chkActive.Location = new System.Drawing.Point(363, 289);
            this.chkActive.Name = "chkActive";
            this.chkActive.Property = null;
            this.chkActive.Size = new System.Drawing.Size(47, 17);
            this.chkActive.TabIndex = 20;
            this.chkActive.Text = "فعال";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // pnlPerson
            // 
            this.pnlPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPerson.Controls.Add(this.rdoFmale);
            this.pnlPerson.Controls.Add(this.rdoMale);
            this.pnlPerson.Controls.Add(this.label14);
            this.pnlPerson.Controls.Add(this.lblLName);
            this.pnlPerson.Controls.Add(this.txtLName);
            this.pnlPerson.Location = new System.Drawing.Point(518, 145);
            this.pnlPerson.Name = "pnlPerson";
            this.pnlPerson.Size = new System.Drawing.Size(232, 52);
            this.pnlPerson.TabIndex = 5;
            // 
            // rdoFmale
            // 
            this.rdoFmale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoFmale.AutoSize = true;
            this.rdoFmale.Location = new System.Drawing.Point(66, 29);
            this.rdoFmale.Name = "rdoFmale";
            this.rdoFmale.Size = new System.Drawing.Size(36, 17);
            this.rdoFmale.TabIndex = 2;
            this.rdoFmale.Text = "زن";
            this.rdoFmale.UseVisualStyleBackColor = true;
            // 
            // rdoMale
            // 
            this.rdoMale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoMale.AutoSize = true;
            this.rdoMale.Checked = true;
            this.rdoMale.Location = new System.Drawing.Point(108, 29);
            this.rdoMale.Name = "rdoMale";
            this.rdoMale.Size = new System.Drawing.Size(41, 17);
            this.rdoMale.TabIndex = 1;
            this.rdoMale.TabStop = true;
            this.rdoMale.Text = "مرد";
            this.rdoMale.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(158, 31);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 47;
            this.label14.Text = "جنسیت:";
            // 
            // lblLName
            // 
            this.lblLName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLName.AutoSize = true;
            this.lblLName.Location = new System.Drawing.Point(158, 5);
            this.lblLName.Name = "lblLName";
            this.lblLName.Size = new System.Drawing.Size(69, 13);
            this.lblLName.TabIndex = 42;
            this.lblLName.Text = "نام خانوادگی:";
            // 
            // txtLName
            // 
            this.txtLName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLName.ChangeFocusOnEnter = true;
            this.txtLName.IsEnglishBox = false;
            this.txtLName.IsForce = true;
            this.txtLName.Location = new System.Drawing.Point(18, 2);
            this.txtLName.MaxLength = 50;
            this.txtLName.Name = "txtLName";
            this.txtLName.Property = null;
            this.txtLName.Size = new System.Drawing.Size(134, 21);
            this.txtLName.TabIndex = 0;
            // 
            // lblFName
            // 
            this.lblFName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFName.AutoSize = true;
            this.lblFName.Location = new System.Drawing.Point(677, 124);
            this.lblFName.Name = "lblFName";
            this.lblFName.Size = new System.Drawing.Size(24, 13);
            this.lblFName.TabIndex = 65;
            this.lblFName.Text = "نام:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.ChangeFocusOnEnter = true;
            this.txtName.IsEnglishBox = false;
            this.txtName.IsForce = false;
            this.txtName.Location = new System.Drawing.Point(536, 120);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Property = null;
            this.txtName.Size = new System.Drawing.Size(134, 21);
            this.txtName.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(137, 205);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 67;
            this.label4.Text = "مانده حساب اول دوره:";
            // 
            // nebFirstAccount
            // 
            this.nebFirstAccount.AllowDot = false;
            this.nebFirstAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebFirstAccount.IsForce = false;
            this.nebFirstAccount.IsNumber = false;
            this.nebFirstAccount.IsPhone = false;
            this.nebFirstAccount.Location = new System.Drawing.Point(21, 201);
            this.nebFirstAccount.MaxLength = 50;
            this.nebFirstAccount.Name = "nebFirstAccount";
            this.nebFirstAccount.Property = null;
            this.nebFirstAccount.RaiseEvent = true;
            this.nebFirstAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebFirstAccount.Size = new System.Drawing.Size(110, 21);
            this.nebFirstAccount.TabIndex = 22;
            this.nebFirstAccount.Text = "0";
            this.nebFirstAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebFirstAccount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // rdoDebtor
            // 
            this.rdoDebtor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoDebtor.AutoSize = true;
            this.rdoDebtor.Location = new System.Drawing.Point(55, 3);
            this.rdoDebtor.Name = "rdoDebtor";
            this.rdoDebtor.Size = new System.Drawing.Size(55, 17);
            this.rdoDebtor.TabIndex = 0;
            this.rdoDebtor.TabStop = true;
            this.rdoDebtor.Text = "بدهکار";
            this.rdoDebtor.UseVisualStyleBackColor = true;
            // 
            // rdoCreditor
            // 
            this.rdoCreditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoCreditor.AutoSize = true;
            this.rdoCreditor.Location = new System.Drawing.Point(47, 29);
            this.rdoCreditor.Name = "rdoCreditor";
            this.rdoCreditor.Size = new System.Drawing.Size(63, 17);
            this.rdoCreditor.TabIndex = 1;
            this.rdoCreditor.TabStop = true;
            this.rdoCreditor.Text = "بستانکار";
            this.rdoCreditor.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.rdoCreditor);
            this.panel1.Controls.Add(this.rdoDebtor);
            this.panel1.Location = new System.Drawing.Point(21, 227);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(114, 53);
            this.panel1.TabIndex = 23;
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.Image = global::ValvoTo.Properties.Resources.SendSMS1;
            this.btnSendMessage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSendMessage.Location = new System.Drawing.Point(9, 292);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.Size = new System.Drawing.Size(92, 23);
            this.btnSendMessage.TabIndex = 5;
            this.btnSendMessage.Text = "ارسال پیام";
            this.btnSendMessage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSendMessage.Click += new System.EventHandler(this.btnSendMessage_Click);
            // 
            // exgrxWithNavigationUserControl1
            // 
            this.exgrxWithNavigationUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.exgrxWithNavigationUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exgrxWithNavigationUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.exgrxWithNavigationUserControl1.Location = new System.Drawing.Point(0, 0);
            this.exgrxWithNavigationUserControl1.Name = "exgrxWithNavigationUserControl1";
            this.exgrxWithNavigationUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.exgrxWithNavigationUserControl1.Size = new System.Drawing.Size(866, 223);
            this.exgrxWithNavigationUserControl1.TabIndex = 1;
            // 
            // btnAddCellPhone
            // 
            this.btnAddCellPhone.Image = global::ValvoTo.Properties.Resources.Add;
            this.btnAddCellPhone.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnAddCellPhone.Location = new System.Drawing.Point(233, 66);
            this.btnAddCellPhone.Name = "btnAddCellPhone";
            this.btnAddCellPhone.Size = new System.Drawing.Size(24, 23);
            this.btnAddCellPhone.TabIndex = 13;
            this.btnAddCellPhone.ToolTipText = "سایر شماره ها";
            this.btnAddCellPhone.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnAddCellPhone.Click += new System.EventHandler(this.btnAddCellPhone_Click);
            // 
            // chkAllowClubEdit
            // 
            this.chkAllowClubEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAllowClubEdit.AutoSize = true;
            this.chkAllowClubEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkAllowClubEdit.ForeColor = System.Drawing.Color.Red;
            this.chkAllowClubEdit.Location = new System.Drawing.Point(463, 289);
            this.chkAllowClubEdit.Name = "chkAllowClubEdit";
            this.chkAllowClubEdit.Property = null;
            this.chkAllowClubEdit.Size = new System.Drawing.Size(207, 17);
            this.chkAllowClubEdit.TabIndex = 68;
            this.chkAllowClubEdit.Text = "اعضای کلوپ اجازه ی ویرایش دارند";
            this.chkAllowClubEdit.UseVisualStyleBackColor = true;
            // 
            // chkCanCredit
            // 
            this.chkCanCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCanCredit.AutoSize = true;
            this.chkCanCredit.Checked = true;
            this.chkCanCredit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCanCredit.ForeColor = System.Drawing.Color.Black;
            this.chkCanCredit.Location = new System.Drawing.Point(10, 289);
            this.chkCanCredit.Name = "chkCanCredit";
            this.chkCanCredit.Property = null;
            this.chkCanCredit.Size = new System.Drawing.Size(232, 17);
            this.chkCanCredit.TabIndex = 69;
            this.chkCanCredit.Text = "این مشتری امکان خرید به صورت نسیه را دارد";
            this.chkCanCredit.UseVisualStyleBackColor = true;
            // 
            // ManageCustomersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 578);
            this.Name = "ManageCustomersForm";
            this.Text = "معرفی مشتریان";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageCustomersForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageCustomersForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlPerson.ResumeLayout(false);
            this.pnlPerson.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
