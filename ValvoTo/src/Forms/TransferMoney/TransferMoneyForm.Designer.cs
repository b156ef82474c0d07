namespace ValvoTo.Forms.TransferMoney
{
    partial class TransferMoneyForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Janus.Windows.EditControls.UIGroupBox grpSource;
        private UserControls.Engin.MyNumberEditBoxUserControl nebFromCashAccount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label15;
        private UserControls.Engin.MyTextBoxUserControl txtDescription;
        private UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccDate;
        private UserControls.Engin.MyNumberEditBoxUserControl nebAmount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private UserControls.Engin.MyNumberEditBoxUserControl nebFromBankAccount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private UserControls.Engin.MyComboBoxUserControl cmbFromAccountNumber;
        private UserControls.Engin.MyComboBoxUserControl cmbFromBank;
        private UserControls.Engin.MyRadioButtonUserControl rdoFromBank;
        private UserControls.Engin.MyRadioButtonUserControl rdoFromCash;
        private Janus.Windows.EditControls.UIGroupBox grpDestination;
        private UserControls.Engin.MyRadioButtonUserControl rdoToBank;
        private UserControls.Engin.MyRadioButtonUserControl rdoToCash;
        private UserControls.Engin.MyNumberEditBoxUserControl nebToBankAccount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private UserControls.Engin.MyComboBoxUserControl cmbToAccountNumber;
        private UserControls.Engin.MyComboBoxUserControl cmbToBank;
        private UserControls.Engin.MyNumberEditBoxUserControl nebToCashAccount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private UserControls.Engin.MyComboBoxUserControl cmbToCash;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private UserControls.Engin.MyComboBoxUserControl cmbFromCash;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSource = new Janus.Windows.EditControls.UIGroupBox();
            this.cmbFromCash = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.rdoFromBank = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoFromCash = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.nebFromBankAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbFromAccountNumber = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.cmbFromBank = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.nebFromCashAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.pccDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.nebAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpDestination = new Janus.Windows.EditControls.UIGroupBox();
            this.cmbToCash = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.rdoToBank = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoToCash = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.nebToBankAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbToAccountNumber = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.cmbToBank = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.nebToCashAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).BeginInit();
            this.grpSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDestination)).BeginInit();
            this.grpDestination.SuspendLayout();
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
            this.toolbar1.PrintToolTipText = "چاپ گزارش انتقال";
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(884, 31);
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(884, 179);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpDestination);
            this.pnlControls.Controls.Add(this.label15);
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.pccDate);
            this.pnlControls.Controls.Add(this.nebAmount);
            this.pnlControls.Controls.Add(this.label11);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.grpSource);
            this.pnlControls.Location = new System.Drawing.Point(21, 2);
            this.pnlControls.Size = new System.Drawing.Size(863, 259);
            this.pnlControls.TabIndex = 2;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 296);
            this.pnlBottom.Size = new System.Drawing.Size(884, 179);
            this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(884, 262);
            this.pnlTop.TabIndex = 0;
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 293);
            this.splitter.Size = new System.Drawing.Size(884, 3);
            // 
            // lblWall
            // 
            this.lblWall.Size = new System.Drawing.Size(864, 40);
            // 
            // grpSource
            // 
            this.grpSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSource.Controls.Add(this.cmbFromCash);
            this.grpSource.Controls.Add(this.rdoFromBank);
            this.grpSource.Controls.Add(this.rdoFromCash);
            this.grpSource.Controls.Add(this.nebFromBankAccount);
            this.grpSource.Controls.Add(this.label4);
            this.grpSource.Controls.Add(this.label5);
            this.grpSource.Controls.Add(this.label6);
            this.grpSource.Controls.Add(this.cmbFromAccountNumber);
            this.grpSource.Controls.Add(this.cmbFromBank);
            this.grpSource.Controls.Add(this.nebFromCashAccount);
            this.grpSource.Controls.Add(this.label3);
            this.grpSource.Controls.Add(this.label1);
            this.grpSource.Location = new System.Drawing.Point(556, 6);
            this.grpSource.Name = "grpSource";
            this.grpSource.Size = new System.Drawing.Size(300, 230);
            this.grpSource.TabIndex = 0;
            this.grpSource.Text = "مبدا";
            this.grpSource.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // cmbFromCash
            // 
            this.cmbFromCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFromCash.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFromCash.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFromCash.Enabled = false;
            this.cmbFromCash.FormattingEnabled = true;
            this.cmbFromCash.IsForce = false;
            this.cmbFromCash.Location = new System.Drawing.Point(20, 170);
            this.cmbFromCash.Name = "cmbFromCash";
            this.cmbFromCash.Property = null;
            this.cmbFromCash.Size = new System.Drawing.Size(172, 21);
            this.cmbFromCash.TabIndex = 50;
            this.cmbFromCash.SelectedIndexChanged += new System.EventHandler(this.cmbFromCash_SelectedIndexChanged);
            // 
            // rdoFromBank
            // 
            this.rdoFromBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoFromBank.AutoSize = true;
            this.rdoFromBank.Checked = true;
            this.rdoFromBank.Location = new System.Drawing.Point(225, 19);
            this.rdoFromBank.Name = "rdoFromBank";
            this.rdoFromBank.Size = new System.Drawing.Size(45, 17);
            this.rdoFromBank.TabIndex = 0;
            this.rdoFromBank.TabStop = true;
            this.rdoFromBank.Text = "بانک";
            this.rdoFromBank.UseVisualStyleBackColor = true;
            this.rdoFromBank.CheckedChanged += new System.EventHandler(this.rdoFromBank_CheckedChanged);
            // 
            // rdoFromCash
            // 
            this.rdoFromCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoFromCash.AutoSize = true;
            this.rdoFromCash.Location = new System.Drawing.Point(129, 148);
            this.rdoFromCash.Name = "rdoFromCash";
            this.rdoFromCash.Size = new System.Drawing.Size(141, 17);
            this.rdoFromCash.TabIndex = 4;
            this.rdoFromCash.Text = "صندوق (صندوق های باز)";
            this.rdoFromCash.UseVisualStyleBackColor = true;
            // 
            // nebFromBankAccount
            // 
            this.nebFromBankAccount.AllowDot = false;
            this.nebFromBankAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebFromBankAccount.IsForce = false;
            this.nebFromBankAccount.IsNumber = false;
            this.nebFromBankAccount.IsPhone = false;
            this.nebFromBankAccount.Location = new System.Drawing.Point(20, 98);
            this.nebFromBankAccount.MaxLength = 30;
            this.nebFromBankAccount.Name = "nebFromBankAccount";
            this.nebFromBankAccount.Property = null;
            this.nebFromBankAccount.RaiseEvent = true;
            this.nebFromBankAccount.ReadOnly = true;
            this.nebFromBankAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebFromBankAccount.Size = new System.Drawing.Size(172, 21);
            this.nebFromBankAccount.TabIndex = 3;
            this.nebFromBankAccount.Text = "0";
            this.nebFromBankAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebFromBankAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(198, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 49;
            this.label4.Text = "موجودی:";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(198, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 47;
            this.label5.Text = "شماره حساب:";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(198, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 46;
            this.label6.Text = "بانک:";
            // 
            // cmbFromAccountNumber
            // 
            this.cmbFromAccountNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFromAccountNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFromAccountNumber.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFromAccountNumber.FormattingEnabled = true;
            this.cmbFromAccountNumber.IsForce = false;
            this.cmbFromAccountNumber.Location = new System.Drawing.Point(20, 71);
            this.cmbFromAccountNumber.Name = "cmbFromAccountNumber";
            this.cmbFromAccountNumber.Property = null;
            this.cmbFromAccountNumber.Size = new System.Drawing.Size(172, 21);
            this.cmbFromAccountNumber.TabIndex = 2;
            this.cmbFromAccountNumber.SelectedIndexChanged += new System.EventHandler(this.cmbFromAccountNumber_SelectedIndexChanged);
            // 
            // cmbFromBank
            // 
            this.cmbFromBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFromBank.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFromBank.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFromBank.FormattingEnabled = true;
            this.cmbFromBank.IsForce = false;
            this.cmbFromBank.Location = new System.Drawing.Point(20, 42);
            this.cmbFromBank.Name = "cmbFromBank";
            this.cmbFromBank.Property = null;
            this.cmbFromBank.Size = new System.Drawing.Size(172, 21);
            this.cmbFromBank.TabIndex = 1;
            this.cmbFromBank.SelectedIndexChanged += new System.EventHandler(this.cmbFromBank_SelectedIndexChanged);
            // 
            // nebFromCashAccount
            // 
            this.nebFromCashAccount.AllowDot = false;
            this.nebFromCashAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebFromCashAccount.IsForce = false;
            this.nebFromCashAccount.IsNumber = false;
            this.nebFromCashAccount.IsPhone = false;
            this.nebFromCashAccount.Location = new System.Drawing.Point(20, 198);
            this.nebFromCashAccount.MaxLength = 30;
            this.nebFromCashAccount.Name = "nebFromCashAccount";
            this.nebFromCashAccount.Property = null;
            this.nebFromCashAccount.RaiseEvent = true;
            this.nebFromCashAccount.ReadOnly = true;
            this.nebFromCashAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebFromCashAccount.Size = new System.Drawing.Size(172, 21);
            this.nebFromCashAccount.TabIndex = 6;
            this.nebFromCashAccount.Text = "0";
            this.nebFromCashAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebFromCashAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(198, 202);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 42;
            this.label3.Text = "موجودی:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(198, 174);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "صندوق:";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(193, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 13);
            this.label15.TabIndex = 52;
            this.label15.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(37, 98);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(150, 51);
            this.txtDescription.TabIndex = 4;
            // 
            // pccDate
            // 
            this.pccDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccDate.CurrentDate = new System.DateTime(2012, 12, 25, 11, 11, 18, 0);
            this.pccDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccDate.Location = new System.Drawing.Point(37, 71);
            this.pccDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccDate.Name = "pccDate";
            this.pccDate.Property = null;
            this.pccDate.Size = new System.Drawing.Size(150, 20);
            this.pccDate.TabIndex = 3;
            // 
            // nebAmount
            // 
            this.nebAmount.AllowDot = false;
            this.nebAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebAmount.IsForce = true;
            this.nebAmount.IsNumber = false;
            this.nebAmount.IsPhone = false;
            this.nebAmount.Location = new System.Drawing.Point(37, 42);
            this.nebAmount.MaxLength = 30;
            this.nebAmount.Name = "nebAmount";
            this.nebAmount.Property = null;
            this.nebAmount.RaiseEvent = true;
            this.nebAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAmount.Size = new System.Drawing.Size(150, 21);
            this.nebAmount.TabIndex = 2;
            this.nebAmount.Text = "0";
            this.nebAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(193, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 48;
            this.label11.Text = "تاریخ:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "مبلغ:";
            // 
            // grpDestination
            // 
            this.grpDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDestination.Controls.Add(this.cmbToCash);
            this.grpDestination.Controls.Add(this.rdoToBank);
            this.grpDestination.Controls.Add(this.rdoToCash);
            this.grpDestination.Controls.Add(this.nebToBankAccount);
            this.grpDestination.Controls.Add(this.label7);
            this.grpDestination.Controls.Add(this.label8);
            this.grpDestination.Controls.Add(this.label9);
            this.grpDestination.Controls.Add(this.cmbToAccountNumber);
            this.grpDestination.Controls.Add(this.cmbToBank);
            this.grpDestination.Controls.Add(this.nebToCashAccount);
            this.grpDestination.Controls.Add(this.label10);
            this.grpDestination.Controls.Add(this.label12);
            this.grpDestination.Location = new System.Drawing.Point(250, 6);
            this.grpDestination.Name = "grpDestination";
            this.grpDestination.Size = new System.Drawing.Size(300, 230);
            this.grpDestination.TabIndex = 1;
            this.grpDestination.Text = "مقصد";
            this.grpDestination.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // cmbToCash
            // 
            this.cmbToCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbToCash.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbToCash.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbToCash.Enabled = false;
            this.cmbToCash.FormattingEnabled = true;
            this.cmbToCash.IsForce = false;
            this.cmbToCash.Location = new System.Drawing.Point(20, 171);
            this.cmbToCash.Name = "cmbToCash";
            this.cmbToCash.Property = null;
            this.cmbToCash.Size = new System.Drawing.Size(172, 21);
            this.cmbToCash.TabIndex = 5;
            this.cmbToCash.SelectedIndexChanged += new System.EventHandler(this.cmbToCash_SelectedIndexChanged);
            // 
            // rdoToBank
            // 
            this.rdoToBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoToBank.AutoSize = true;
            this.rdoToBank.Checked = true;
            this.rdoToBank.Location = new System.Drawing.Point(225, 19);
            this.rdoToBank.Name = "rdoToBank";
            this.rdoToBank.Size = new System.Drawing.Size(45, 17);
            this.rdoToBank.TabIndex = 0;
            this.rdoToBank.TabStop = true;
            this.rdoToBank.Text = "بانک";
            this.rdoToBank.UseVisualStyleBackColor = true;
            this.rdoToBank.CheckedChanged += new System.EventHandler(this.rdoToBank_CheckedChanged);
            // 
            // rdoToCash
            // 
            this.rdoToCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoToCash.AutoSize = true;
            this.rdoToCash.Location = new System.Drawing.Point(129, 148);
            this.rdoToCash.Name = "rdoToCash";
            this.rdoToCash.Size = new System.Drawing.Size(141, 17);
            this.rdoToCash.TabIndex = 4;
            this.rdoToCash.Text = "صندوق (صندوق های باز)";
            this.rdoToCash.UseVisualStyleBackColor = true;
            // 
            // nebToBankAccount
            // 
            this.nebToBankAccount.AllowDot = false;
            this.nebToBankAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebToBankAccount.IsForce = false;
            this.nebToBankAccount.IsNumber = false;
            this.nebToBankAccount.IsPhone = false;
            this.nebToBankAccount.Location = new System.Drawing.Point(20, 98);
            this.nebToBankAccount.MaxLength = 30;
            this.nebToBankAccount.Name = "nebToBankAccount";
            this.nebToBankAccount.Property = null;
            this.nebToBankAccount.RaiseEvent = true;
            this.nebToBankAccount.ReadOnly = true;
            this.nebToBankAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebToBankAccount.Size = new System.Drawing.Size(172, 21);
            this.nebToBankAccount.TabIndex = 3;
            this.nebToBankAccount.Text = "0";
            this.nebToBankAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebToBankAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(198, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 49;
            this.label7.Text = "موجودی:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(198, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "شماره حساب:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(198, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 46;
            this.label9.Text = "بانک:";
            // 
            // cmbToAccountNumber
            // 
            this.cmbToAccountNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbToAccountNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbToAccountNumber.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbToAccountNumber.FormattingEnabled = true;
            this.cmbToAccountNumber.IsForce = false;
            this.cmbToAccountNumber.Location = new System.Drawing.Point(20, 71);
            this.cmbToAccountNumber.Name = "cmbToAccountNumber";
            this.cmbToAccountNumber.Property = null;
            this.cmbToAccountNumber.Size = new System.Drawing.Size(172, 21);
            this.cmbToAccountNumber.TabIndex = 2;
            this.cmbToAccountNumber.SelectedIndexChanged += new System.EventHandler(this.cmbToAccountNumber_SelectedIndexChanged);
            // 
            // cmbToBank
            // 
            this.cmbToBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbToBank.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbToBank.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbToBank.FormattingEnabled = true;
            this.cmbToBank.IsForce = false;
            this.cmbToBank.Location = new System.Drawing.Point(20, 42);
            this.cmbToBank.Name = "cmbToBank";
            this.cmbToBank.Property = null;
            this.cmbToBank.Size = new System.Drawing.Size(172, 21);
            this.cmbToBank.TabIndex = 1;
            this.cmbToBank.SelectedIndexChanged += new System.EventHandler(this.cmbToBank_SelectedIndexChanged);
            // 
            // nebToCashAccount
            // 
            this.nebToCashAccount.AllowDot = false;
            this.nebToCashAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebToCashAccount.IsForce = false;
            this.nebToCashAccount.IsNumber = false;
            this.nebToCashAccount.IsPhone = false;
            this.nebToCashAccount.Location = new System.Drawing.Point(20, 198);
            this.nebToCashAccount.MaxLength = 30;
            this.nebToCashAccount.Name = "nebToCashAccount";
            this.nebToCashAccount.Property = null;
            this.nebToCashAccount.RaiseEvent = true;
            this.nebToCashAccount.ReadOnly = true;
            this.nebToCashAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebToCashAccount.Size = new System.Drawing.Size(172, 21);
            this.nebToCashAccount.TabIndex = 6;
            this.nebToCashAccount.Text = "0";
            this.nebToCashAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebToCashAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(198, 202);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 42;
            this.label10.Text = "موجودی:";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(198, 174);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 13);
            this.label12.TabIndex = 40;
            this.label12.Text = "صندوق:";
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(884, 179);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد انتقال را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // TransferMoneyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 475);
            this.Name = "TransferMoneyForm";
            this.Text = "انتقال وجه";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransferMoneyForm_FormClosing);
            this.Load += new System.EventHandler(this.TransferMoneyForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).EndInit();
            this.grpSource.ResumeLayout(false);
            this.grpSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDestination)).EndInit();
            this.grpDestination.ResumeLayout(false);
            this.grpDestination.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
