namespace ValvoTo.Forms.Sale
{
    partial class ShowReturnSaleDocsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowReturnSaleDocsForm));
            this.btnSearch = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.chkDocNumber = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nebDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtCustomers = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.nebReminderAccountWithCheque = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderStateWithCheque = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nebCustomersCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.chkCustomers = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nebReminderSupplierAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label32 = new System.Windows.Forms.Label();
            this.lblSupplierState = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnDelete = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.chkGood = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearch.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnSearch.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSearch.ImageSize = new System.Drawing.Size(22, 12);
            this.btnSearch.Location = new System.Drawing.Point(117, 229);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(99, 30);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "نمایش";
            this.btnSearch.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = false;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = false;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(763, 37);
            this.toolbar1.TabIndex = 282;
            this.toolbar1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(763, 84);
            this.lblNotPermissionForUsers.TabIndex = 280;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن آگهی ها را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // chkDocNumber
            // 
            this.chkDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDocNumber.AutoSize = true;
            this.chkDocNumber.Location = new System.Drawing.Point(70, 186);
            this.chkDocNumber.Name = "chkDocNumber";
            this.chkDocNumber.Property = null;
            this.chkDocNumber.Size = new System.Drawing.Size(163, 17);
            this.chkDocNumber.TabIndex = 15;
            this.chkDocNumber.Text = "شماره سند در نظر گرفته شود";
            this.chkDocNumber.UseVisualStyleBackColor = true;
            this.chkDocNumber.CheckedChanged += new System.EventHandler(this.chkDocNumber_CheckedChanged);
            // 
            // nebDocNumber
            // 
            this.nebDocNumber.AllowDot = false;
            this.nebDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebDocNumber.Enabled = false;
            this.nebDocNumber.IsForce = false;
            this.nebDocNumber.IsNumber = true;
            this.nebDocNumber.IsPhone = false;
            this.nebDocNumber.Location = new System.Drawing.Point(506, 182);
            this.nebDocNumber.MaxLength = 30;
            this.nebDocNumber.Name = "nebDocNumber";
            this.nebDocNumber.Property = null;
            this.nebDocNumber.RaiseEvent = true;
            this.nebDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebDocNumber.Size = new System.Drawing.Size(183, 21);
            this.nebDocNumber.TabIndex = 12;
            this.nebDocNumber.Text = "0";
            this.nebDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebDocNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebDocNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebDocNumber_KeyDown);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(693, 185);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 272;
            this.label3.Text = "شماره سند:";
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 0);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(763, 84);
            this.extendedGridEXView1.TabIndex = 279;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtCustomers);
            this.panel1.Controls.Add(this.nebReminderAccountWithCheque);
            this.panel1.Controls.Add(this.lblReminderStateWithCheque);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.nebCustomersCode);
            this.panel1.Controls.Add(this.chkCustomers);
            this.panel1.Controls.Add(this.nebReminderSupplierAccount);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.lblSupplierState);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.goodTextBoxUserControl1);
            this.panel1.Controls.Add(this.chkGood);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.chkDocNumber);
            this.panel1.Controls.Add(this.nebDocNumber);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.chkDate);
            this.panel1.Controls.Add(this.pccTo);
            this.panel1.Controls.Add(this.pccFrom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(763, 269);
            this.panel1.TabIndex = 283;
            // 
            // txtCustomers
            // 
            this.txtCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomers.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomers.CheckActivity = false;
            this.txtCustomers.Enabled = false;
            this.txtCustomers.FindMoreThanOne = false;
            this.txtCustomers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtCustomers.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Customers;
            this.txtCustomers.Location = new System.Drawing.Point(506, 45);
            this.txtCustomers.Name = "txtCustomers";
            this.txtCustomers.RaiseEvent = false;
            this.txtCustomers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCustomers.SearchPersonel = true;
            this.txtCustomers.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtCustomers.Size = new System.Drawing.Size(145, 26);
            this.txtCustomers.TabIndex = 293;
            this.txtCustomers.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(this.txtCustomers_ItemSelected);
            this.txtCustomers.TextChange += new ValvoTo.UserControls.Global.ItemTextChangeEventHandler(this.txtCustomers_TextChange);
            // 
            // nebReminderAccountWithCheque
            // 
            this.nebReminderAccountWithCheque.AllowDot = false;
            this.nebReminderAccountWithCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderAccountWithCheque.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.nebReminderAccountWithCheque.ForeColor = System.Drawing.Color.Black;
            this.nebReminderAccountWithCheque.IsForce = false;
            this.nebReminderAccountWithCheque.IsNumber = false;
            this.nebReminderAccountWithCheque.IsPhone = false;
            this.nebReminderAccountWithCheque.Location = new System.Drawing.Point(300, 73);
            this.nebReminderAccountWithCheque.MaxLength = 30;
            this.nebReminderAccountWithCheque.Name = "nebReminderAccountWithCheque";
            this.nebReminderAccountWithCheque.Property = null;
            this.nebReminderAccountWithCheque.RaiseEvent = true;
            this.nebReminderAccountWithCheque.ReadOnly = true;
            this.nebReminderAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderAccountWithCheque.Size = new System.Drawing.Size(122, 21);
            this.nebReminderAccountWithCheque.TabIndex = 286;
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
            this.lblReminderStateWithCheque.Location = new System.Drawing.Point(239, 77);
            this.lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
            this.lblReminderStateWithCheque.Size = new System.Drawing.Size(55, 15);
            this.lblReminderStateWithCheque.TabIndex = 292;
            this.lblReminderStateWithCheque.Text = "---";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(426, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 291;
            this.label4.Text = "مانده + چک:";
            // 
            // nebCustomersCode
            // 
            this.nebCustomersCode.AllowDot = false;
            this.nebCustomersCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCustomersCode.Enabled = false;
            this.nebCustomersCode.IsForce = false;
            this.nebCustomersCode.IsNumber = true;
            this.nebCustomersCode.IsPhone = false;
            this.nebCustomersCode.Location = new System.Drawing.Point(651, 45);
            this.nebCustomersCode.MaxLength = 28;
            this.nebCustomersCode.Name = "nebCustomersCode";
            this.nebCustomersCode.Property = null;
            this.nebCustomersCode.RaiseEvent = true;
            this.nebCustomersCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCustomersCode.Size = new System.Drawing.Size(38, 21);
            this.nebCustomersCode.TabIndex = 290;
            this.nebCustomersCode.Text = "0";
            this.nebCustomersCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCustomersCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebCustomersCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebCustomersCode_KeyPress);
            // 
            // chkCustomers
            // 
            this.chkCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCustomers.AutoSize = true;
            this.chkCustomers.Location = new System.Drawing.Point(87, 50);
            this.chkCustomers.Name = "chkCustomers";
            this.chkCustomers.Property = null;
            this.chkCustomers.Size = new System.Drawing.Size(146, 17);
            this.chkCustomers.TabIndex = 285;
            this.chkCustomers.Text = "مشتری در نظر گرفته شود";
            this.chkCustomers.UseVisualStyleBackColor = true;
            this.chkCustomers.CheckedChanged += new System.EventHandler(this.AllCHK_CheckedChanged);
            // 
            // nebReminderSupplierAccount
            // 
            this.nebReminderSupplierAccount.AllowDot = false;
            this.nebReminderSupplierAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderSupplierAccount.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.nebReminderSupplierAccount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebReminderSupplierAccount.ForeColor = System.Drawing.Color.Black;
            this.nebReminderSupplierAccount.IsForce = false;
            this.nebReminderSupplierAccount.IsNumber = false;
            this.nebReminderSupplierAccount.IsPhone = false;
            this.nebReminderSupplierAccount.Location = new System.Drawing.Point(300, 45);
            this.nebReminderSupplierAccount.MaxLength = 30;
            this.nebReminderSupplierAccount.Name = "nebReminderSupplierAccount";
            this.nebReminderSupplierAccount.Property = null;
            this.nebReminderSupplierAccount.RaiseEvent = true;
            this.nebReminderSupplierAccount.ReadOnly = true;
            this.nebReminderSupplierAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderSupplierAccount.Size = new System.Drawing.Size(122, 22);
            this.nebReminderSupplierAccount.TabIndex = 284;
            this.nebReminderSupplierAccount.Text = "0";
            this.nebReminderSupplierAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderSupplierAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label32
            // 
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(426, 50);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(68, 13);
            this.label32.TabIndex = 288;
            this.label32.Text = "مانده حساب:";
            // 
            // lblSupplierState
            // 
            this.lblSupplierState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplierState.BackColor = System.Drawing.Color.Transparent;
            this.lblSupplierState.ForeColor = System.Drawing.Color.Navy;
            this.lblSupplierState.Location = new System.Drawing.Point(240, 50);
            this.lblSupplierState.Name = "lblSupplierState";
            this.lblSupplierState.Size = new System.Drawing.Size(54, 13);
            this.lblSupplierState.TabIndex = 289;
            this.lblSupplierState.Text = "---";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(693, 45);
            this.label15.MinimumSize = new System.Drawing.Size(0, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 20);
            this.label15.TabIndex = 287;
            this.label15.Text = "مشتری:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnDelete.ImageSize = new System.Drawing.Size(22, 22);
            this.btnDelete.Location = new System.Drawing.Point(12, 229);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 30);
            this.btnDelete.TabIndex = 280;
            this.btnDelete.Text = "حذف";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Enabled = false;
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(239, 106);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(512, 72);
            this.goodTextBoxUserControl1.TabIndex = 279;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // chkGood
            // 
            this.chkGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGood.AutoSize = true;
            this.chkGood.Location = new System.Drawing.Point(109, 126);
            this.chkGood.Name = "chkGood";
            this.chkGood.Property = null;
            this.chkGood.Size = new System.Drawing.Size(124, 17);
            this.chkGood.TabIndex = 275;
            this.chkGood.Text = "کالا در نظر گرفته شود";
            this.chkGood.UseVisualStyleBackColor = true;
            this.chkGood.CheckedChanged += new System.EventHandler(this.AllCHK_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Checked = true;
            this.chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDate.Location = new System.Drawing.Point(103, 15);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 4;
            this.chkDate.Text = "تاریخ در نظر گرفته شود";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.AllCHK_CheckedChanged);
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 18, 18, 57, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(239, 12);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 3;
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 18, 18, 57, 0);
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(506, 12);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(426, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "تا تاریخ:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(693, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "از تاریخ:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.extendedGridEXView1);
            this.panel2.Controls.Add(this.lblNotPermissionForUsers);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 306);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(763, 84);
            this.panel2.TabIndex = 284;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Silver;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 306);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(763, 3);
            this.splitter1.TabIndex = 285;
            this.splitter1.TabStop = false;
            // 
            // ShowReturnSaleDocsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 390);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "ShowReturnSaleDocsForm";
            this.Text = "نمایش اسناد مرجوعی فروش";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowReturnSaleDocsForm_FormClosing);
            this.Load += new System.EventHandler(this.ShowReturnSaleDocsForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSearch;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDocNumber;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebDocNumber;
        private System.Windows.Forms.Label label3;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private System.Windows.Forms.Panel panel1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDate;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGood;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnDelete;
        private System.Windows.Forms.Splitter splitter1;
        private ValvoTo.UserControls.Global.ListTextBoxUserControl txtCustomers;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderAccountWithCheque;
        private System.Windows.Forms.Label lblReminderStateWithCheque;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCustomersCode;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCustomers;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderSupplierAccount;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblSupplierState;
        private System.Windows.Forms.Label label15;
    }
}
