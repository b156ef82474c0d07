namespace ValvoTo.Forms.Personnel
{
    partial class ReportPersonnelSaleGoodForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportPersonnelSaleGoodForm));
            this.nebPersonnelCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.cmbPersonnels = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.nebReminder = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderState = new System.Windows.Forms.Label();
            this.nebProfit = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.nebTotalSale = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.nebTotalReturns = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.rdoAverage = new System.Windows.Forms.RadioButton();
            this.rdoAverageByDate = new System.Windows.Forms.RadioButton();
            this.rdoLastBuyPrice = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // nebPersonnelCode
            // 
            this.nebPersonnelCode.AllowDot = false;
            this.nebPersonnelCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebPersonnelCode.IsForce = false;
            this.nebPersonnelCode.IsNumber = true;
            this.nebPersonnelCode.IsPhone = false;
            this.nebPersonnelCode.Location = new System.Drawing.Point(705, 64);
            this.nebPersonnelCode.MaxLength = 30;
            this.nebPersonnelCode.Name = "nebPersonnelCode";
            this.nebPersonnelCode.Property = null;
            this.nebPersonnelCode.RaiseEvent = true;
            this.nebPersonnelCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebPersonnelCode.Size = new System.Drawing.Size(55, 21);
            this.nebPersonnelCode.TabIndex = 3;
            this.nebPersonnelCode.Text = "0";
            this.nebPersonnelCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebPersonnelCode.Value = 0;
            this.nebPersonnelCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebPersonnelCode_KeyDown);
            // 
            // cmbPersonnels
            // 
            this.cmbPersonnels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPersonnels.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPersonnels.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPersonnels.FormattingEnabled = true;
            this.cmbPersonnels.IsForce = false;
            this.cmbPersonnels.Location = new System.Drawing.Point(441, 64);
            this.cmbPersonnels.Name = "cmbPersonnels";
            this.cmbPersonnels.Property = null;
            this.cmbPersonnels.Size = new System.Drawing.Size(264, 21);
            this.cmbPersonnels.TabIndex = 4;
            this.cmbPersonnels.SelectedIndexChanged += new System.EventHandler(this.cmbPersonnels_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(766, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "پرسنل:";
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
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
            this.toolbar1.HelpButtonVisible = false;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = true;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(845, 37);
            this.toolbar1.TabIndex = 5;
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Checked = true;
            this.chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDate.Location = new System.Drawing.Point(51, 64);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 10;
            this.chkDate.Text = "تاریخ در نظر گرفته شود";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 10, 32, 9, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(187, 90);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 9;
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 10, 32, 9, 0);
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(187, 64);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(374, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "تا تاریخ:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(374, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "از تاریخ:";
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
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Automatic;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 260);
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(844, 193);
            this.extendedGridEXView1.TabIndex = 11;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShow.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShow.Location = new System.Drawing.Point(187, 124);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(103, 30);
            this.btnShow.TabIndex = 12;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(766, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "مانده:";
            // 
            // nebReminder
            // 
            this.nebReminder.AllowDot = false;
            this.nebReminder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminder.IsForce = false;
            this.nebReminder.IsNumber = false;
            this.nebReminder.IsPhone = false;
            this.nebReminder.Location = new System.Drawing.Point(577, 93);
            this.nebReminder.MaxLength = 30;
            this.nebReminder.Name = "nebReminder";
            this.nebReminder.Property = null;
            this.nebReminder.RaiseEvent = true;
            this.nebReminder.ReadOnly = true;
            this.nebReminder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminder.Size = new System.Drawing.Size(183, 21);
            this.nebReminder.TabIndex = 14;
            this.nebReminder.Text = "0";
            this.nebReminder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminder.Value = 0;
            // 
            // lblReminderState
            // 
            this.lblReminderState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReminderState.Location = new System.Drawing.Point(495, 97);
            this.lblReminderState.Name = "lblReminderState";
            this.lblReminderState.Size = new System.Drawing.Size(76, 13);
            this.lblReminderState.TabIndex = 15;
            this.lblReminderState.Text = "---";
            // 
            // nebProfit
            // 
            this.nebProfit.AllowDot = false;
            this.nebProfit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebProfit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebProfit.IsForce = false;
            this.nebProfit.IsNumber = false;
            this.nebProfit.IsPhone = false;
            this.nebProfit.Location = new System.Drawing.Point(577, 174);
            this.nebProfit.MaxLength = 30;
            this.nebProfit.Name = "nebProfit";
            this.nebProfit.Property = null;
            this.nebProfit.RaiseEvent = true;
            this.nebProfit.ReadOnly = true;
            this.nebProfit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebProfit.Size = new System.Drawing.Size(183, 21);
            this.nebProfit.TabIndex = 17;
            this.nebProfit.Text = "0";
            this.nebProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebProfit.Value = 0;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(766, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "سود / زیان :";
            // 
            // nebTotalSale
            // 
            this.nebTotalSale.AllowDot = false;
            this.nebTotalSale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebTotalSale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebTotalSale.IsForce = false;
            this.nebTotalSale.IsNumber = false;
            this.nebTotalSale.IsPhone = false;
            this.nebTotalSale.Location = new System.Drawing.Point(577, 120);
            this.nebTotalSale.MaxLength = 30;
            this.nebTotalSale.Name = "nebTotalSale";
            this.nebTotalSale.Property = null;
            this.nebTotalSale.RaiseEvent = true;
            this.nebTotalSale.ReadOnly = true;
            this.nebTotalSale.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalSale.Size = new System.Drawing.Size(183, 21);
            this.nebTotalSale.TabIndex = 20;
            this.nebTotalSale.Text = "0";
            this.nebTotalSale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebTotalSale.Value = 0;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(766, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "جمع فروش:";
            // 
            // nebTotalReturns
            // 
            this.nebTotalReturns.AllowDot = false;
            this.nebTotalReturns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebTotalReturns.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebTotalReturns.IsForce = false;
            this.nebTotalReturns.IsNumber = false;
            this.nebTotalReturns.IsPhone = false;
            this.nebTotalReturns.Location = new System.Drawing.Point(577, 147);
            this.nebTotalReturns.MaxLength = 30;
            this.nebTotalReturns.Name = "nebTotalReturns";
            this.nebTotalReturns.Property = null;
            this.nebTotalReturns.RaiseEvent = true;
            this.nebTotalReturns.ReadOnly = true;
            this.nebTotalReturns.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalReturns.Size = new System.Drawing.Size(183, 21);
            this.nebTotalReturns.TabIndex = 22;
            this.nebTotalReturns.Text = "0";
            this.nebTotalReturns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebTotalReturns.Value = 0;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(766, 151);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "جمع مرجوعی:";
            // 
            // rdoAverage
            // 
            this.rdoAverage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAverage.AutoSize = true;
            this.rdoAverage.Checked = true;
            this.rdoAverage.Location = new System.Drawing.Point(296, 209);
            this.rdoAverage.Name = "rdoAverage";
            this.rdoAverage.Size = new System.Drawing.Size(272, 17);
            this.rdoAverage.TabIndex = 25;
            this.rdoAverage.TabStop = true;
            this.rdoAverage.Text = "سود و زیان بر اساس میانگین قیمت خرید محاسبه شود";
            this.rdoAverage.UseVisualStyleBackColor = true;
            // 
            // rdoAverageByDate
            // 
            this.rdoAverageByDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAverageByDate.Location = new System.Drawing.Point(143, 171);
            this.rdoAverageByDate.Name = "rdoAverageByDate";
            this.rdoAverageByDate.Size = new System.Drawing.Size(425, 32);
            this.rdoAverageByDate.TabIndex = 24;
            this.rdoAverageByDate.Text = "در محاسبه سود و زیان میانگین قیمت خرید تا تاریخ فروش در نظر گرفته شود\r\n(در صورت" +
    "ی که خریدهای خود را قبل از فروش ثبت کرده باشید این گزینه توصیه میشود)\r\n";
            this.rdoAverageByDate.UseVisualStyleBackColor = true;
            // 
            // rdoLastBuyPrice
            // 
            this.rdoLastBuyPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoLastBuyPrice.AutoSize = true;
            this.rdoLastBuyPrice.Location = new System.Drawing.Point(304, 233);
            this.rdoLastBuyPrice.Name = "rdoLastBuyPrice";
            this.rdoLastBuyPrice.Size = new System.Drawing.Size(264, 17);
            this.rdoLastBuyPrice.TabIndex = 26;
            this.rdoLastBuyPrice.Text = "سود و زیان بر اساس آخرین قیمت خرید محاسبه شود";
            this.rdoLastBuyPrice.UseVisualStyleBackColor = true;
            // 
            // ReportPersonnelSaleGoodForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 453);
            this.Controls.Add(this.rdoAverage);
            this.Controls.Add(this.rdoAverageByDate);
            this.Controls.Add(this.rdoLastBuyPrice);
            this.Controls.Add(this.nebTotalReturns);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.nebTotalSale);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nebProfit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblReminderState);
            this.Controls.Add(this.nebReminder);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.pccTo);
            this.Controls.Add(this.pccFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.toolbar1);
            this.Controls.Add(this.nebPersonnelCode);
            this.Controls.Add(this.cmbPersonnels);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "ReportPersonnelSaleGoodForm";
            this.Text = "گزارش ریز فروش پرسنل - کالا";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportPersonnelSaleGoodForm_FormClosing);
            this.Load += new System.EventHandler(this.ReportPersonnelSaleGoodForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
