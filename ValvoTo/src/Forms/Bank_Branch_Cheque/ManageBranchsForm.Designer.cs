using ValvoTo.UserControls.Engin;

namespace ValvoTo.Forms.Bank_Branch_Cheque
{
    partial class ManageBranchsForm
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
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.btnDeleteBank = new Janus.Windows.EditControls.UIButton();
            this.btnEditBank = new Janus.Windows.EditControls.UIButton();
            this.btnNewBank = new Janus.Windows.EditControls.UIButton();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbBanks = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.txtBranchName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.nebBranchCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.txtPhone = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFax = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.txtBossName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.txtAddress = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.nebAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPersonName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.chkLinkToDevice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkActive = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.txtAccountNumber = new MyTextBoxUserControl();
            this.txtCartNumber = new MyTextBoxUserControl();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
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
            this.toolbar1.Size = new System.Drawing.Size(625, 31);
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(625, 181);
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.txtCartNumber);
            this.pnlControls.Controls.Add(this.txtAccountNumber);
            this.pnlControls.Controls.Add(this.chkActive);
            this.pnlControls.Controls.Add(this.chkLinkToDevice);
            this.pnlControls.Controls.Add(this.label12);
            this.pnlControls.Controls.Add(this.txtPersonName);
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.label11);
            this.pnlControls.Controls.Add(this.label10);
            this.pnlControls.Controls.Add(this.nebAccount);
            this.pnlControls.Controls.Add(this.label9);
            this.pnlControls.Controls.Add(this.label7);
            this.pnlControls.Controls.Add(this.txtAddress);
            this.pnlControls.Controls.Add(this.txtBossName);
            this.pnlControls.Controls.Add(this.txtFax);
            this.pnlControls.Controls.Add(this.label6);
            this.pnlControls.Controls.Add(this.label5);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.txtPhone);
            this.pnlControls.Controls.Add(this.nebBranchCode);
            this.pnlControls.Controls.Add(this.txtBranchName);
            this.pnlControls.Controls.Add(this.btnDeleteBank);
            this.pnlControls.Controls.Add(this.btnEditBank);
            this.pnlControls.Controls.Add(this.btnNewBank);
            this.pnlControls.Controls.Add(this.label8);
            this.pnlControls.Controls.Add(this.cmbBanks);
            this.pnlControls.Location = new System.Drawing.Point(23, 1);
            this.pnlControls.Size = new System.Drawing.Size(599, 237);
            this.pnlControls.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 275);
            this.pnlBottom.Size = new System.Drawing.Size(625, 181);
            this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(625, 241);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 272);
            this.splitter.Size = new System.Drawing.Size(625, 3);
            // 
            // lblWall
            // 
            this.lblWall.Location = new System.Drawing.Point(7, 7);
            this.lblWall.Size = new System.Drawing.Size(606, 40);
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(625, 181);
            this.lblNotPermissionForUsers.TabIndex = 8;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن بانک و شعبات را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // btnDeleteBank
            // 
            this.btnDeleteBank.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDeleteBank.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteBank.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteBank.HighlightActiveButton = false;
            this.btnDeleteBank.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteBank.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnDeleteBank.Location = new System.Drawing.Point(335, 36);
            this.btnDeleteBank.Name = "btnDeleteBank";
            this.btnDeleteBank.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteBank.TabIndex = 3;
            this.btnDeleteBank.ToolTipText = "حذف بانک";
            this.btnDeleteBank.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeleteBank.Click += new System.EventHandler(this.btnDeleteBank_Click);
            // 
            // btnEditBank
            // 
            this.btnEditBank.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnEditBank.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnEditBank.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditBank.HighlightActiveButton = false;
            this.btnEditBank.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnEditBank.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnEditBank.Location = new System.Drawing.Point(364, 36);
            this.btnEditBank.Name = "btnEditBank";
            this.btnEditBank.Size = new System.Drawing.Size(22, 22);
            this.btnEditBank.TabIndex = 2;
            this.btnEditBank.ToolTipText = "ویرایش نام بانک";
            this.btnEditBank.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnEditBank.Click += new System.EventHandler(this.btnEditBank_Click);
            // 
            // btnNewBank
            // 
            this.btnNewBank.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnNewBank.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnNewBank.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNewBank.HighlightActiveButton = false;
            this.btnNewBank.Image = global::ValvoTo.Properties.Resources.New;
            this.btnNewBank.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnNewBank.Location = new System.Drawing.Point(393, 36);
            this.btnNewBank.Name = "btnNewBank";
            this.btnNewBank.Size = new System.Drawing.Size(22, 22);
            this.btnNewBank.TabIndex = 1;
            this.btnNewBank.ToolTipText = "بانک جدید";
            this.btnNewBank.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnNewBank.Click += new System.EventHandler(this.btnNewBank_Click);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(519, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "بانک:";
            // 
            // cmbBanks
            // 
            this.cmbBanks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbBanks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBanks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBanks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBanks.FormattingEnabled = true;
            this.cmbBanks.IsForce = true;
            this.cmbBanks.Location = new System.Drawing.Point(335, 9);
            this.cmbBanks.Name = "cmbBanks";
            this.cmbBanks.Property = null;
            this.cmbBanks.Size = new System.Drawing.Size(177, 21);
            this.cmbBanks.TabIndex = 0;
            // 
            // txtBranchName
            // 
            this.txtBranchName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtBranchName.IsForce = true;
            this.txtBranchName.Location = new System.Drawing.Point(335, 66);
            this.txtBranchName.Name = "txtBranchName";
            this.txtBranchName.Property = null;
            this.txtBranchName.Size = new System.Drawing.Size(177, 21);
            this.txtBranchName.TabIndex = 4;
            // 
            // nebBranchCode
            // 
            this.nebBranchCode.AllowDot = false;
            this.nebBranchCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.nebBranchCode.IsForce = false;
            this.nebBranchCode.IsNumber = true;
            this.nebBranchCode.IsPhone = false;
            this.nebBranchCode.Location = new System.Drawing.Point(335, 93);
            this.nebBranchCode.MaxLength = 30;
            this.nebBranchCode.Name = "nebBranchCode";
            this.nebBranchCode.Property = null;
            this.nebBranchCode.RaiseEvent = true;
            this.nebBranchCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebBranchCode.Size = new System.Drawing.Size(177, 21);
            this.nebBranchCode.TabIndex = 5;
            this.nebBranchCode.Text = "0";
            this.nebBranchCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebBranchCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtPhone
            // 
            this.txtPhone.AllowDot = false;
            this.txtPhone.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtPhone.IsForce = false;
            this.txtPhone.IsNumber = true;
            this.txtPhone.IsPhone = true;
            this.txtPhone.Location = new System.Drawing.Point(29, 36);
            this.txtPhone.MaxLength = 30;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Property = null;
            this.txtPhone.RaiseEvent = true;
            this.txtPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPhone.Size = new System.Drawing.Size(177, 21);
            this.txtPhone.TabIndex = 11;
            this.txtPhone.Text = "0";
            this.txtPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(519, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "نام شعبه:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(518, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "کد شعبه:";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(212, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "تلفن:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(212, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "فکس:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(212, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "نام رئیس شعبه:";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(212, 123);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "آدرس:";
            // 
            // txtFax
            // 
            this.txtFax.AllowDot = false;
            this.txtFax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtFax.IsForce = false;
            this.txtFax.IsNumber = true;
            this.txtFax.IsPhone = true;
            this.txtFax.Location = new System.Drawing.Point(29, 66);
            this.txtFax.MaxLength = 30;
            this.txtFax.Name = "txtFax";
            this.txtFax.Property = null;
            this.txtFax.RaiseEvent = true;
            this.txtFax.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFax.Size = new System.Drawing.Size(177, 21);
            this.txtFax.TabIndex = 12;
            this.txtFax.Text = "0";
            this.txtFax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFax.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtBossName
            // 
            this.txtBossName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtBossName.IsForce = false;
            this.txtBossName.Location = new System.Drawing.Point(29, 93);
            this.txtBossName.Name = "txtBossName";
            this.txtBossName.Property = null;
            this.txtBossName.Size = new System.Drawing.Size(177, 21);
            this.txtBossName.TabIndex = 13;
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtAddress.IsForce = false;
            this.txtAddress.Location = new System.Drawing.Point(29, 120);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Property = null;
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(177, 35);
            this.txtAddress.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(518, 123);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "شماره حساب:";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(518, 150);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 38;
            this.label9.Text = "شماره کارت:";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(212, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 40;
            this.label10.Text = "موجودی:";
            // 
            // nebAccount
            // 
            this.nebAccount.AllowDot = false;
            this.nebAccount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.nebAccount.IsForce = false;
            this.nebAccount.IsNumber = false;
            this.nebAccount.IsPhone = false;
            this.nebAccount.Location = new System.Drawing.Point(29, 9);
            this.nebAccount.MaxLength = 30;
            this.nebAccount.Name = "nebAccount";
            this.nebAccount.Property = null;
            this.nebAccount.RaiseEvent = true;
            this.nebAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAccount.Size = new System.Drawing.Size(177, 21);
            this.nebAccount.TabIndex = 10;
            this.nebAccount.Text = "0";
            this.nebAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(29, 161);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(177, 34);
            this.txtDescription.TabIndex = 15;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(210, 164);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 13);
            this.label11.TabIndex = 41;
            this.label11.Text = "توضیحات:";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(519, 177);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 13);
            this.label12.TabIndex = 43;
            this.label12.Text = "به نام:";
            // 
            // txtPersonName
            // 
            this.txtPersonName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtPersonName.IsForce = true;
            this.txtPersonName.Location = new System.Drawing.Point(335, 174);
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.Property = null;
            this.txtPersonName.Size = new System.Drawing.Size(177, 21);
            this.txtPersonName.TabIndex = 8;
            // 
            // chkLinkToDevice
            // 
            this.chkLinkToDevice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkLinkToDevice.AutoSize = true;
            this.chkLinkToDevice.Location = new System.Drawing.Point(361, 201);
            this.chkLinkToDevice.Name = "chkLinkToDevice";
            this.chkLinkToDevice.Property = null;
            this.chkLinkToDevice.Size = new System.Drawing.Size(151, 17);
            this.chkLinkToDevice.TabIndex = 9;
            this.chkLinkToDevice.Text = "متصل به دستگاه کارت خوان";
            this.chkLinkToDevice.UseVisualStyleBackColor = true;
            // 
            // chkActive
            // 
            this.chkActive.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkActive.AutoSize = true;
            this.chkActive.ForeColor = System.Drawing.Color.Red;
            this.chkActive.Location = new System.Drawing.Point(159, 201);
            this.chkActive.Name = "chkActive";
            this.chkActive.Property = null;
            this.chkActive.Size = new System.Drawing.Size(47, 17);
            this.chkActive.TabIndex = 16;
            this.chkActive.Text = "فعال";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccountNumber.IsForce = true;
            this.txtAccountNumber.Location = new System.Drawing.Point(335, 120);
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Property = null;
            this.txtAccountNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAccountNumber.Size = new System.Drawing.Size(177, 21);
            this.txtAccountNumber.TabIndex = 6;
            // 
            // txtCartNumber
            // 
            this.txtCartNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCartNumber.IsForce = false;
            this.txtCartNumber.Location = new System.Drawing.Point(335, 147);
            this.txtCartNumber.Name = "txtCartNumber";
            this.txtCartNumber.Property = null;
            this.txtCartNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCartNumber.Size = new System.Drawing.Size(177, 21);
            this.txtCartNumber.TabIndex = 7;
            // 
            // ManageBranchsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 456);
            this.Name = "ManageBranchsForm";
            this.Text = "مدیریت بانک و شعبات";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageBranchsForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageBranchsForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private Janus.Windows.EditControls.UIButton btnDeleteBank;
        private Janus.Windows.EditControls.UIButton btnEditBank;
        private Janus.Windows.EditControls.UIButton btnNewBank;
        private System.Windows.Forms.Label label8;
        private MyComboBoxUserControl cmbBanks;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private MyNumberEditBoxUserControl txtPhone;
        private MyNumberEditBoxUserControl nebBranchCode;
        private MyTextBoxUserControl txtBranchName;
        private MyTextBoxUserControl txtAddress;
        private MyTextBoxUserControl txtBossName;
        private MyNumberEditBoxUserControl txtFax;
        private System.Windows.Forms.Label label10;
        private MyNumberEditBoxUserControl nebAccount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private MyTextBoxUserControl txtDescription;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private MyTextBoxUserControl txtPersonName;
        private MyCheckedBoxUserControl chkLinkToDevice;
        private MyCheckedBoxUserControl chkActive;
        private MyTextBoxUserControl txtCartNumber;
        private MyTextBoxUserControl txtAccountNumber;
    }
}
