using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.DebtorCreditorNotic
{
	partial class CreditorDebtorNoticeReportForm
	{
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditorDebtorNoticeReportForm));
			this.toolbarUserControl1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.selectTarafHesabUserControl1 = new ValvoTo.UserControls.Global.SelectTarafHesabUserControl();
			this.btnNew = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnSearch2 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnEdit = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnDelete = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.nebReminderAccountWithCheque = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
			this.lblReminderStateWithCheque = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.chkDocNumber = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.nebDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
			this.label3 = new System.Windows.Forms.Label();
			this.chkCS = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.nebReminderSupplierAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
			this.label32 = new System.Windows.Forms.Label();
			this.lblSupplierState = new System.Windows.Forms.Label();
			this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
			this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
			this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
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
			this.toolbarUserControl1.HelpButtonVisible = true;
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
			this.toolbarUserControl1.ShowPanelButtonVisible = false;
			this.toolbarUserControl1.Size = new System.Drawing.Size(763, 37);
			this.toolbarUserControl1.TabIndex = 277;
			this.toolbarUserControl1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.selectTarafHesabUserControl1);
			this.panel1.Controls.Add(this.btnNew);
			this.panel1.Controls.Add(this.btnSearch2);
			this.panel1.Controls.Add(this.btnEdit);
			this.panel1.Controls.Add(this.btnDelete);
			this.panel1.Controls.Add(this.nebReminderAccountWithCheque);
			this.panel1.Controls.Add(this.lblReminderStateWithCheque);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.chkDocNumber);
			this.panel1.Controls.Add(this.nebDocNumber);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.chkCS);
			this.panel1.Controls.Add(this.chkDate);
			this.panel1.Controls.Add(this.nebReminderSupplierAccount);
			this.panel1.Controls.Add(this.label32);
			this.panel1.Controls.Add(this.lblSupplierState);
			this.panel1.Controls.Add(this.pccTo);
			this.panel1.Controls.Add(this.pccFrom);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 37);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(763, 184);
			this.panel1.TabIndex = 0;
			// 
			// selectTarafHesabUserControl1
			// 
			this.selectTarafHesabUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.selectTarafHesabUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
			this.selectTarafHesabUserControl1.CheckActivity = false;
			this.selectTarafHesabUserControl1.Enabled = false;
			this.selectTarafHesabUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.selectTarafHesabUserControl1.ItemType = ValvoTo.UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS;
			this.selectTarafHesabUserControl1.JustCS = false;
			this.selectTarafHesabUserControl1.Location = new System.Drawing.Point(448, 38);
			this.selectTarafHesabUserControl1.Name = "selectTarafHesabUserControl1";
			this.selectTarafHesabUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.selectTarafHesabUserControl1.SelectedItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.selectTarafHesabUserControl1.ShowAccounts = false;
			this.selectTarafHesabUserControl1.Size = new System.Drawing.Size(311, 57);
			this.selectTarafHesabUserControl1.TabIndex = 276;
			this.selectTarafHesabUserControl1.SelectedIndexChange += new ValvoTo.UserControls.Global.SelectedIndexChangeEventHandler(this.selectTarafHesabUserControl1_SelectedIndexChange);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNew.Image = global::ValvoTo.Properties.Resources.New;
			this.btnNew.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnNew.ImageSize = new System.Drawing.Size(22, 22);
			this.btnNew.Location = new System.Drawing.Point(222, 142);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(99, 30);
			this.btnNew.TabIndex = 8;
			this.btnNew.Text = "جدید";
			this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnSearch2
			// 
			this.btnSearch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSearch2.Image = global::ValvoTo.Properties.Resources.Eye;
			this.btnSearch2.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnSearch2.ImageSize = new System.Drawing.Size(22, 12);
			this.btnSearch2.Location = new System.Drawing.Point(327, 142);
			this.btnSearch2.Name = "btnSearch2";
			this.btnSearch2.Size = new System.Drawing.Size(99, 30);
			this.btnSearch2.TabIndex = 7;
			this.btnSearch2.Text = "نمایش";
			this.btnSearch2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
			this.btnSearch2.Click += new System.EventHandler(this.btnShow_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEdit.Image = global::ValvoTo.Properties.Resources.Edit;
			this.btnEdit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnEdit.ImageSize = new System.Drawing.Size(24, 24);
			this.btnEdit.Location = new System.Drawing.Point(117, 142);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(99, 30);
			this.btnEdit.TabIndex = 9;
			this.btnEdit.Text = "ویرایش";
			this.btnEdit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.Image = global::ValvoTo.Properties.Resources.Delete;
			this.btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnDelete.ImageSize = new System.Drawing.Size(24, 24);
			this.btnDelete.Location = new System.Drawing.Point(12, 142);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(99, 30);
			this.btnDelete.TabIndex = 10;
			this.btnDelete.Text = "حذف";
			this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
			this.nebReminderAccountWithCheque.Location = new System.Drawing.Point(256, 72);
			this.nebReminderAccountWithCheque.MaxLength = 30;
			this.nebReminderAccountWithCheque.Name = "nebReminderAccountWithCheque";
			this.nebReminderAccountWithCheque.Property = null;
			this.nebReminderAccountWithCheque.RaiseEvent = true;
			this.nebReminderAccountWithCheque.ReadOnly = true;
			this.nebReminderAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.nebReminderAccountWithCheque.Size = new System.Drawing.Size(122, 21);
			this.nebReminderAccountWithCheque.TabIndex = 8;
			this.nebReminderAccountWithCheque.TabStop = false;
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
			this.lblReminderStateWithCheque.Location = new System.Drawing.Point(195, 76);
			this.lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
			this.lblReminderStateWithCheque.Size = new System.Drawing.Size(55, 15);
			this.lblReminderStateWithCheque.TabIndex = 275;
			this.lblReminderStateWithCheque.Text = "---";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(382, 76);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 13);
			this.label4.TabIndex = 274;
			this.label4.Text = "مانده + چک:";
			// 
			// chkDocNumber
			// 
			this.chkDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkDocNumber.AutoSize = true;
			this.chkDocNumber.Location = new System.Drawing.Point(26, 109);
			this.chkDocNumber.Name = "chkDocNumber";
			this.chkDocNumber.Property = null;
			this.chkDocNumber.Size = new System.Drawing.Size(163, 17);
			this.chkDocNumber.TabIndex = 5;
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
			this.nebDocNumber.Location = new System.Drawing.Point(474, 105);
			this.nebDocNumber.MaxLength = 30;
			this.nebDocNumber.Name = "nebDocNumber";
			this.nebDocNumber.Property = null;
			this.nebDocNumber.RaiseEvent = true;
			this.nebDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.nebDocNumber.Size = new System.Drawing.Size(183, 21);
			this.nebDocNumber.TabIndex = 6;
			this.nebDocNumber.Text = "0";
			this.nebDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nebDocNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(661, 108);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 13);
			this.label3.TabIndex = 272;
			this.label3.Text = "شماره سند:";
			// 
			// chkCS
			// 
			this.chkCS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkCS.AutoSize = true;
			this.chkCS.Location = new System.Drawing.Point(24, 49);
			this.chkCS.Name = "chkCS";
			this.chkCS.Property = null;
			this.chkCS.Size = new System.Drawing.Size(165, 17);
			this.chkCS.TabIndex = 3;
			this.chkCS.Text = "طرف حساب در نظر گرفته شود";
			this.chkCS.UseVisualStyleBackColor = true;
			this.chkCS.CheckedChanged += new System.EventHandler(this.Allchk_CheckedChanged);
			// 
			// chkDate
			// 
			this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkDate.AutoSize = true;
			this.chkDate.Checked = true;
			this.chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDate.Location = new System.Drawing.Point(59, 15);
			this.chkDate.Name = "chkDate";
			this.chkDate.Property = null;
			this.chkDate.Size = new System.Drawing.Size(130, 17);
			this.chkDate.TabIndex = 0;
			this.chkDate.Text = "تاریخ در نظر گرفته شود";
			this.chkDate.UseVisualStyleBackColor = true;
			this.chkDate.CheckedChanged += new System.EventHandler(this.Allchk_CheckedChanged);
			// 
			// nebReminderSupplierAccount
			// 
			this.nebReminderSupplierAccount.AllowDot = false;
			this.nebReminderSupplierAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nebReminderSupplierAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.nebReminderSupplierAccount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.nebReminderSupplierAccount.ForeColor = System.Drawing.Color.Black;
			this.nebReminderSupplierAccount.IsForce = false;
			this.nebReminderSupplierAccount.IsNumber = false;
			this.nebReminderSupplierAccount.IsPhone = false;
			this.nebReminderSupplierAccount.Location = new System.Drawing.Point(256, 44);
			this.nebReminderSupplierAccount.MaxLength = 30;
			this.nebReminderSupplierAccount.Name = "nebReminderSupplierAccount";
			this.nebReminderSupplierAccount.Property = null;
			this.nebReminderSupplierAccount.RaiseEvent = true;
			this.nebReminderSupplierAccount.ReadOnly = true;
			this.nebReminderSupplierAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.nebReminderSupplierAccount.Size = new System.Drawing.Size(122, 22);
			this.nebReminderSupplierAccount.TabIndex = 6;
			this.nebReminderSupplierAccount.TabStop = false;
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
			this.label32.Location = new System.Drawing.Point(382, 49);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(68, 13);
			this.label32.TabIndex = 256;
			this.label32.Text = "مانده حساب:";
			// 
			// lblSupplierState
			// 
			this.lblSupplierState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSupplierState.BackColor = System.Drawing.Color.Transparent;
			this.lblSupplierState.ForeColor = System.Drawing.Color.Navy;
			this.lblSupplierState.Location = new System.Drawing.Point(196, 49);
			this.lblSupplierState.Name = "lblSupplierState";
			this.lblSupplierState.Size = new System.Drawing.Size(54, 13);
			this.lblSupplierState.TabIndex = 259;
			this.lblSupplierState.Text = "---";
			// 
			// pccTo
			// 
			this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 11, 11, 11, 0);
			this.pccTo.FormDayColor = System.Drawing.Color.Empty;
			this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
			this.pccTo.Location = new System.Drawing.Point(195, 12);
			this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
			this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
			this.pccTo.Name = "pccTo";
			this.pccTo.Property = null;
			this.pccTo.Size = new System.Drawing.Size(183, 20);
			this.pccTo.TabIndex = 2;
			// 
			// pccFrom
			// 
			this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 11, 11, 11, 0);
			this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
			this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
			this.pccFrom.Location = new System.Drawing.Point(474, 12);
			this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
			this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
			this.pccFrom.Name = "pccFrom";
			this.pccFrom.Property = null;
			this.pccFrom.Size = new System.Drawing.Size(183, 20);
			this.pccFrom.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(382, 15);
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
			this.label1.Location = new System.Drawing.Point(661, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "از تاریخ:";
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
			this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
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
			this.extendedGridEXView1.Size = new System.Drawing.Size(763, 206);
			this.extendedGridEXView1.TabIndex = 279;
			this.extendedGridEXView1.TabStop = false;
			this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
			// 
			// lblNotPermissionForUsers
			// 
			this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
			this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
			this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
			this.lblNotPermissionForUsers.Size = new System.Drawing.Size(763, 206);
			this.lblNotPermissionForUsers.TabIndex = 280;
			this.lblNotPermissionForUsers.Text = "شما اجازه دیدن آگهی ها را ندارید";
			this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblNotPermissionForUsers.Visible = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.extendedGridEXView1);
			this.panel2.Controls.Add(this.lblNotPermissionForUsers);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 221);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(763, 206);
			this.panel2.TabIndex = 281;
			// 
			// CreditorDebtorNoticeReportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(763, 427);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolbarUserControl1);
			this.KeyPreview = true;
			this.Name = "CreditorDebtorNoticeReportForm";
			this.Text = "آگهی های بستانکار - بدهکار";
			this.Load += new System.EventHandler(this.ShowBuyOrdersForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private ValvoTo.UserControls.Global.ToolbarUserControl toolbarUserControl1;
		private System.Windows.Forms.Panel panel1;
		private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSearch2;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnEdit;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnDelete;
		private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderAccountWithCheque;
		private System.Windows.Forms.Label lblReminderStateWithCheque;
		private System.Windows.Forms.Label label4;
		private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDocNumber;
		private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebDocNumber;
		private System.Windows.Forms.Label label3;
		private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCS;
		private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDate;
		private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderSupplierAccount;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label lblSupplierState;
		private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
		private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblNotPermissionForUsers;
		private System.Windows.Forms.Panel panel2;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnNew;
		private ValvoTo.UserControls.Global.SelectTarafHesabUserControl selectTarafHesabUserControl1;
	}
}
