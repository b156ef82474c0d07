namespace ValvoTo.UserControls.Order
{
    partial class PayOrderUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayOrderUserControl));
            this.grpDestination = new Janus.Windows.EditControls.UIGroupBox();
            this.selectTarafHesabUserControl1 = new ValvoTo.UserControls.Global.SelectTarafHesabUserControl();
            this.nebReminderAccountWithCheque = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderStateWithCheque = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nebReminderAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderState = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.pccDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label15 = new System.Windows.Forms.Label();
            this.nebAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.exgrxWithNavigationUserControl1 = new ValvoTo.UserControls.Global.EXGRXWithNavigationUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbAccountNumbers = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.grpSource = new Janus.Windows.EditControls.UIGroupBox();
            this.nebAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbBanks = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblWall = new System.Windows.Forms.Label();
            this.splitter = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.grpDestination)).BeginInit();
            this.grpDestination.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).BeginInit();
            this.grpSource.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDestination
            // 
            this.grpDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDestination.Controls.Add(this.selectTarafHesabUserControl1);
            this.grpDestination.Controls.Add(this.nebReminderAccountWithCheque);
            this.grpDestination.Controls.Add(this.lblReminderStateWithCheque);
            this.grpDestination.Controls.Add(this.label5);
            this.grpDestination.Controls.Add(this.nebReminderAccount);
            this.grpDestination.Controls.Add(this.lblReminderState);
            this.grpDestination.Controls.Add(this.label18);
            this.grpDestination.Location = new System.Drawing.Point(234, 6);
            this.grpDestination.Name = "grpDestination";
            this.grpDestination.Size = new System.Drawing.Size(346, 156);
            this.grpDestination.TabIndex = 1;
            this.grpDestination.Text = "طرف حساب";
            this.grpDestination.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // selectTarafHesabUserControl1
            // 
            this.selectTarafHesabUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectTarafHesabUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.selectTarafHesabUserControl1.CheckActivity = true;
            this.selectTarafHesabUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.selectTarafHesabUserControl1.ItemType = ValvoTo.UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS;
            this.selectTarafHesabUserControl1.JustCS = false;
            this.selectTarafHesabUserControl1.Location = new System.Drawing.Point(3, 23);
            this.selectTarafHesabUserControl1.Name = "selectTarafHesabUserControl1";
            this.selectTarafHesabUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.selectTarafHesabUserControl1.SelectedItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.selectTarafHesabUserControl1.ShowAccounts = false;
            this.selectTarafHesabUserControl1.Size = new System.Drawing.Size(339, 57);
            this.selectTarafHesabUserControl1.TabIndex = 289;
            this.selectTarafHesabUserControl1.SelectedIndexChange += new ValvoTo.UserControls.Global.SelectedIndexChangeEventHandler(this.selectTarafHesabUserControl1_SelectedIndexChange);
            // 
            // nebReminderAccountWithCheque
            // 
            this.nebReminderAccountWithCheque.AllowDot = false;
            this.nebReminderAccountWithCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderAccountWithCheque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderAccountWithCheque.ForeColor = System.Drawing.Color.Black;
            this.nebReminderAccountWithCheque.IsForce = false;
            this.nebReminderAccountWithCheque.IsNumber = false;
            this.nebReminderAccountWithCheque.IsPhone = false;
            this.nebReminderAccountWithCheque.Location = new System.Drawing.Point(87, 107);
            this.nebReminderAccountWithCheque.MaxLength = 30;
            this.nebReminderAccountWithCheque.Name = "nebReminderAccountWithCheque";
            this.nebReminderAccountWithCheque.Property = null;
            this.nebReminderAccountWithCheque.RaiseEvent = true;
            this.nebReminderAccountWithCheque.ReadOnly = true;
            this.nebReminderAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderAccountWithCheque.Size = new System.Drawing.Size(151, 21);
            this.nebReminderAccountWithCheque.TabIndex = 284;
            this.nebReminderAccountWithCheque.Text = "0";
            this.nebReminderAccountWithCheque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderAccountWithCheque.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblReminderStateWithCheque
            // 
            this.lblReminderStateWithCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReminderStateWithCheque.Location = new System.Drawing.Point(13, 111);
            this.lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
            this.lblReminderStateWithCheque.Size = new System.Drawing.Size(71, 15);
            this.lblReminderStateWithCheque.TabIndex = 288;
            this.lblReminderStateWithCheque.Text = "---";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(244, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 287;
            this.label5.Text = "مانده + چک:";
            // 
            // nebReminderAccount
            // 
            this.nebReminderAccount.AllowDot = false;
            this.nebReminderAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderAccount.ForeColor = System.Drawing.Color.Black;
            this.nebReminderAccount.IsForce = false;
            this.nebReminderAccount.IsNumber = false;
            this.nebReminderAccount.IsPhone = false;
            this.nebReminderAccount.Location = new System.Drawing.Point(87, 80);
            this.nebReminderAccount.MaxLength = 30;
            this.nebReminderAccount.Name = "nebReminderAccount";
            this.nebReminderAccount.Property = null;
            this.nebReminderAccount.RaiseEvent = true;
            this.nebReminderAccount.ReadOnly = true;
            this.nebReminderAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderAccount.Size = new System.Drawing.Size(151, 21);
            this.nebReminderAccount.TabIndex = 283;
            this.nebReminderAccount.Text = "0";
            this.nebReminderAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblReminderState
            // 
            this.lblReminderState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReminderState.Location = new System.Drawing.Point(13, 84);
            this.lblReminderState.Name = "lblReminderState";
            this.lblReminderState.Size = new System.Drawing.Size(71, 15);
            this.lblReminderState.TabIndex = 286;
            this.lblReminderState.Text = "---";
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(244, 84);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 13);
            this.label18.TabIndex = 285;
            this.label18.Text = "مانده حساب:";
            // 
            // txtDescription
            // 
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(21, 86);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(150, 47);
            this.txtDescription.TabIndex = 4;
            // 
            // pccDate
            // 
            this.pccDate.CurrentDate = new System.DateTime(2012, 12, 25, 10, 10, 33, 0);
            this.pccDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccDate.Location = new System.Drawing.Point(21, 59);
            this.pccDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccDate.Name = "pccDate";
            this.pccDate.Property = null;
            this.pccDate.Size = new System.Drawing.Size(150, 20);
            this.pccDate.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(177, 90);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 13);
            this.label15.TabIndex = 35;
            this.label15.Text = "توضیحات:";
            // 
            // nebAmount
            // 
            this.nebAmount.AllowDot = false;
            this.nebAmount.IsForce = true;
            this.nebAmount.IsNumber = false;
            this.nebAmount.IsPhone = false;
            this.nebAmount.Location = new System.Drawing.Point(21, 31);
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
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(177, 62);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "تاریخ:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(177, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "مبلغ:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.exgrxWithNavigationUserControl1);
            this.panel1.Controls.Add(this.lblNotPermissionForUsers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 214);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(867, 242);
            this.panel1.TabIndex = 6;
            // 
            // exgrxWithNavigationUserControl1
            // 
            this.exgrxWithNavigationUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.exgrxWithNavigationUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exgrxWithNavigationUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.exgrxWithNavigationUserControl1.Location = new System.Drawing.Point(0, 0);
            this.exgrxWithNavigationUserControl1.Name = "exgrxWithNavigationUserControl1";
            this.exgrxWithNavigationUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.exgrxWithNavigationUserControl1.Size = new System.Drawing.Size(867, 242);
            this.exgrxWithNavigationUserControl1.TabIndex = 12;
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(867, 242);
            this.lblNotPermissionForUsers.TabIndex = 11;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد حواله را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.PrintToolTipText = "چاپ رسید";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = true;
            this.toolbar1.SaveAndPrintButtonVisible = true;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = true;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(867, 37);
            this.toolbar1.TabIndex = 0;
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.SaveAndPrintButtonClick += new ValvoTo.UserControls.Global.SaveAndPrintEventHandler(this.toolbar1_SaveAndPrintButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            this.toolbar1.SearchButtonClick += new ValvoTo.UserControls.Global.SearchEventHandler(this.toolbar1_SearchButtonClick);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(168, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "شماره حساب:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(168, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "بانک:";
            // 
            // cmbAccountNumbers
            // 
            this.cmbAccountNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccountNumbers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAccountNumbers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAccountNumbers.FormattingEnabled = true;
            this.cmbAccountNumbers.IsForce = false;
            this.cmbAccountNumbers.Location = new System.Drawing.Point(7, 53);
            this.cmbAccountNumbers.Name = "cmbAccountNumbers";
            this.cmbAccountNumbers.Property = null;
            this.cmbAccountNumbers.Size = new System.Drawing.Size(159, 21);
            this.cmbAccountNumbers.TabIndex = 1;
            this.cmbAccountNumbers.SelectedIndexChanged += new System.EventHandler(this.cmbAccountNumbers_SelectedIndexChanged);
            // 
            // grpSource
            // 
            this.grpSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSource.Controls.Add(this.nebAccount);
            this.grpSource.Controls.Add(this.label4);
            this.grpSource.Controls.Add(this.label3);
            this.grpSource.Controls.Add(this.label1);
            this.grpSource.Controls.Add(this.cmbAccountNumbers);
            this.grpSource.Controls.Add(this.cmbBanks);
            this.grpSource.Location = new System.Drawing.Point(586, 6);
            this.grpSource.Name = "grpSource";
            this.grpSource.Size = new System.Drawing.Size(254, 156);
            this.grpSource.TabIndex = 0;
            this.grpSource.Text = "مبدا";
            this.grpSource.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // nebAccount
            // 
            this.nebAccount.AllowDot = false;
            this.nebAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebAccount.ForeColor = System.Drawing.Color.Black;
            this.nebAccount.IsForce = false;
            this.nebAccount.IsNumber = false;
            this.nebAccount.IsPhone = false;
            this.nebAccount.Location = new System.Drawing.Point(7, 80);
            this.nebAccount.MaxLength = 30;
            this.nebAccount.Name = "nebAccount";
            this.nebAccount.Property = null;
            this.nebAccount.RaiseEvent = true;
            this.nebAccount.ReadOnly = true;
            this.nebAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAccount.Size = new System.Drawing.Size(159, 21);
            this.nebAccount.TabIndex = 2;
            this.nebAccount.Text = "0";
            this.nebAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(168, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 45;
            this.label4.Text = "موجودی:";
            // 
            // cmbBanks
            // 
            this.cmbBanks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBanks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBanks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBanks.FormattingEnabled = true;
            this.cmbBanks.IsForce = false;
            this.cmbBanks.Location = new System.Drawing.Point(7, 24);
            this.cmbBanks.Name = "cmbBanks";
            this.cmbBanks.Property = null;
            this.cmbBanks.Size = new System.Drawing.Size(159, 21);
            this.cmbBanks.TabIndex = 0;
            this.cmbBanks.SelectedIndexChanged += new System.EventHandler(this.cmbBank_SelectedIndexChanged);
            // 
            // pnlControl
            // 
            this.pnlControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlControl.Controls.Add(this.grpSource);
            this.pnlControl.Controls.Add(this.grpDestination);
            this.pnlControl.Controls.Add(this.label15);
            this.pnlControl.Controls.Add(this.txtDescription);
            this.pnlControl.Controls.Add(this.pccDate);
            this.pnlControl.Controls.Add(this.nebAmount);
            this.pnlControl.Controls.Add(this.label11);
            this.pnlControl.Controls.Add(this.label2);
            this.pnlControl.Location = new System.Drawing.Point(20, 3);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(844, 169);
            this.pnlControl.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pnlControl);
            this.panel2.Controls.Add(this.lblWall);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(867, 174);
            this.panel2.TabIndex = 7;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // lblWall
            // 
            this.lblWall.BackColor = System.Drawing.Color.Transparent;
            this.lblWall.Location = new System.Drawing.Point(19, 5);
            this.lblWall.Name = "lblWall";
            this.lblWall.Size = new System.Drawing.Size(844, 143);
            this.lblWall.TabIndex = 9;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.Color.Silver;
            this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter.Location = new System.Drawing.Point(0, 211);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(867, 3);
            this.splitter.TabIndex = 10;
            this.splitter.TabStop = false;
            // 
            // PayOrderUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolbar1);
            this.Name = "PayOrderUserControl";
            this.Size = new System.Drawing.Size(867, 456);
            this.Load += new System.EventHandler(this.PayOrderUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpDestination)).EndInit();
            this.grpDestination.ResumeLayout(false);
            this.grpDestination.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).EndInit();
            this.grpSource.ResumeLayout(false);
            this.grpSource.PerformLayout();
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.EditControls.UIGroupBox grpDestination;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtDescription;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccDate;
        private System.Windows.Forms.Label label15;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebAmount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbAccountNumbers;
        private Janus.Windows.EditControls.UIGroupBox grpSource;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbBanks;
        private System.Windows.Forms.Panel pnlControl;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebAccount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Splitter splitter;
        protected System.Windows.Forms.Label lblWall;
        private ValvoTo.UserControls.Global.SelectTarafHesabUserControl selectTarafHesabUserControl1;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderAccountWithCheque;
        private System.Windows.Forms.Label lblReminderStateWithCheque;
        private System.Windows.Forms.Label label5;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderAccount;
        private System.Windows.Forms.Label lblReminderState;
        private System.Windows.Forms.Label label18;
        private ValvoTo.UserControls.Global.EXGRXWithNavigationUserControl exgrxWithNavigationUserControl1;
    }
}
