namespace ValvoTo.Forms.Chattels
{
    partial class BuyChattelForm
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyChattelForm));
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.cmbStore = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.btnEditSupplier = new Janus.Windows.EditControls.UIButton();
            this.txtSupplier = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.cmbLocation = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.cmbPerson = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.nebPrice = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.goodTextBox = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.nebSupplierCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.pnlControl.SuspendLayout();
            this.SuspendLayout();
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
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = true;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(712, 37);
            this.toolbar1.TabIndex = 0;
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbarUserControl1_NewButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbarUserControl1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbarUserControl1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbarUserControl1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.cmbStore);
            this.pnlControl.Controls.Add(this.label4);
            this.pnlControl.Controls.Add(this.btnEditSupplier);
            this.pnlControl.Controls.Add(this.txtSupplier);
            this.pnlControl.Controls.Add(this.cmbLocation);
            this.pnlControl.Controls.Add(this.cmbPerson);
            this.pnlControl.Controls.Add(this.txtDescription);
            this.pnlControl.Controls.Add(this.nebPrice);
            this.pnlControl.Controls.Add(this.nebCount);
            this.pnlControl.Controls.Add(this.label8);
            this.pnlControl.Controls.Add(this.label7);
            this.pnlControl.Controls.Add(this.label6);
            this.pnlControl.Controls.Add(this.label3);
            this.pnlControl.Controls.Add(this.label2);
            this.pnlControl.Controls.Add(this.label1);
            this.pnlControl.Controls.Add(this.goodTextBox);
            this.pnlControl.Controls.Add(this.nebSupplierCode);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlControl.Location = new System.Drawing.Point(0, 37);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(712, 215);
            this.pnlControl.TabIndex = 1;
            // 
            // cmbStore
            // 
            this.cmbStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStore.FormattingEnabled = true;
            this.cmbStore.IsForce = true;
            this.cmbStore.Location = new System.Drawing.Point(91, 133);
            this.cmbStore.Name = "cmbStore";
            this.cmbStore.Property = null;
            this.cmbStore.Size = new System.Drawing.Size(149, 21);
            this.cmbStore.TabIndex = 314;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(247, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 313;
            this.label4.Text = "انبار:";
            // 
            // btnEditSupplier
            // 
            this.btnEditSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditSupplier.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnEditSupplier.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditSupplier.HighlightActiveButton = false;
            this.btnEditSupplier.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnEditSupplier.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnEditSupplier.Location = new System.Drawing.Point(328, 105);
            this.btnEditSupplier.Name = "btnEditSupplier";
            this.btnEditSupplier.Size = new System.Drawing.Size(22, 22);
            this.btnEditSupplier.TabIndex = 312;
            this.btnEditSupplier.ToolTipText = "ویرایش تامین کنندگان";
            this.btnEditSupplier.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnEditSupplier.Click += new System.EventHandler(this.btnEditSupplier_Click);
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplier.BackColor = System.Drawing.Color.Transparent;
            this.txtSupplier.CheckActivity = false;
            this.txtSupplier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSupplier.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.AnotherSuppliers;
            this.txtSupplier.Location = new System.Drawing.Point(353, 106);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSupplier.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSupplier.Size = new System.Drawing.Size(189, 26);
            this.txtSupplier.TabIndex = 10;
            this.txtSupplier.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(this.txtSupplier_ItemSelected);
            this.txtSupplier.TextChange += new ValvoTo.UserControls.Global.ItemTextChangeEventHandler(this.txtSupplier_TextChange);
            // 
            // cmbLocation
            // 
            this.cmbLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.IsForce = true;
            this.cmbLocation.Location = new System.Drawing.Point(91, 106);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Property = null;
            this.cmbLocation.Size = new System.Drawing.Size(150, 21);
            this.cmbLocation.TabIndex = 16;
            // 
            // cmbPerson
            // 
            this.cmbPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPerson.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPerson.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPerson.FormattingEnabled = true;
            this.cmbPerson.IsForce = true;
            this.cmbPerson.Location = new System.Drawing.Point(91, 79);
            this.cmbPerson.Name = "cmbPerson";
            this.cmbPerson.Property = null;
            this.cmbPerson.Size = new System.Drawing.Size(150, 21);
            this.cmbPerson.TabIndex = 15;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = true;
            this.txtDescription.Location = new System.Drawing.Point(91, 160);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescription.Size = new System.Drawing.Size(528, 44);
            this.txtDescription.TabIndex = 14;
            // 
            // nebPrice
            // 
            this.nebPrice.AllowDot = false;
            this.nebPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebPrice.IsForce = true;
            this.nebPrice.IsNumber = false;
            this.nebPrice.IsPhone = false;
            this.nebPrice.Location = new System.Drawing.Point(486, 133);
            this.nebPrice.MaxLength = 30;
            this.nebPrice.Name = "nebPrice";
            this.nebPrice.Property = null;
            this.nebPrice.RaiseEvent = true;
            this.nebPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebPrice.Size = new System.Drawing.Size(133, 21);
            this.nebPrice.TabIndex = 11;
            this.nebPrice.Text = "0";
            this.nebPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nebCount
            // 
            this.nebCount.AllowDot = false;
            this.nebCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCount.IsForce = true;
            this.nebCount.IsNumber = false;
            this.nebCount.IsPhone = false;
            this.nebCount.Location = new System.Drawing.Point(486, 79);
            this.nebCount.MaxLength = 30;
            this.nebCount.Name = "nebCount";
            this.nebCount.Property = null;
            this.nebCount.RaiseEvent = true;
            this.nebCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCount.Size = new System.Drawing.Size(133, 21);
            this.nebCount.TabIndex = 8;
            this.nebCount.Text = "0";
            this.nebCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(625, 164);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "توضیحات:";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(247, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "محل:";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(247, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "تحویل گیرنده:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(625, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "مبلغ خرید:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(625, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "تامین کننده:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(625, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "تعداد:";
            // 
            // goodTextBox
            // 
            this.goodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBox.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBox.EnabledSearchButton = false;
            this.goodTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBox.IsSaleForm = false;
            this.goodTextBox.Location = new System.Drawing.Point(12, 6);
            this.goodTextBox.Name = "goodTextBox";
            this.goodTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBox.SearchChattelsGood = true;
            this.goodTextBox.SelectedGood = null;
            this.goodTextBox.ShortName = false;
            this.goodTextBox.ShowGoodsList = true;
            this.goodTextBox.Size = new System.Drawing.Size(688, 69);
            this.goodTextBox.TabIndex = 0;
            this.goodTextBox.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBox_GoodSelected);
            // 
            // nebSupplierCode
            // 
            this.nebSupplierCode.AllowDot = false;
            this.nebSupplierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebSupplierCode.IsForce = false;
            this.nebSupplierCode.IsNumber = true;
            this.nebSupplierCode.IsPhone = false;
            this.nebSupplierCode.Location = new System.Drawing.Point(541, 106);
            this.nebSupplierCode.MaxLength = 30;
            this.nebSupplierCode.Name = "nebSupplierCode";
            this.nebSupplierCode.Property = null;
            this.nebSupplierCode.RaiseEvent = true;
            this.nebSupplierCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebSupplierCode.Size = new System.Drawing.Size(78, 21);
            this.nebSupplierCode.TabIndex = 9;
            this.nebSupplierCode.Text = "0";
            this.nebSupplierCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSupplierCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebSupplierCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebSupplierCode_KeyPress);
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
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 252);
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(712, 177);
            this.extendedGridEXView1.TabIndex = 8;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 252);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(712, 177);
            this.lblNotPermissionForUsers.TabIndex = 10;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد اموال را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // BuyChattelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 429);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.lblNotPermissionForUsers);
            this.Controls.Add(this.pnlControl);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "BuyChattelForm";
            this.Text = "خرید اموال";
            this.Load += new System.EventHandler(this.BuyChattelForm_Load);
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        private System.Windows.Forms.Panel pnlControl;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebPrice;
        private ValvoTo.UserControls.Global.ListTextBoxUserControl txtSupplier;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebSupplierCode;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbLocation;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbPerson;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtDescription;
        private Janus.Windows.EditControls.UIButton btnEditSupplier;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbStore;
        private System.Windows.Forms.Label label4;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
    }
}
