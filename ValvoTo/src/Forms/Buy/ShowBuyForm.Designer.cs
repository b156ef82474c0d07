namespace ValvoTo.Forms.Buy
{
    partial class ShowBuyForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoManualDate;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoAutoDate;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private System.Windows.Forms.Panel panel1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShow;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label15;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderSupplierAccount;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblSupplierState;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkSupplier;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDate;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGood;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnReturnInvoice;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebSupplierCode;
        private System.Windows.Forms.Panel pnlNotOrder;
        private System.Windows.Forms.Panel pnlIsOrder;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSearch2;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnDelete;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnEdit;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDocNumber;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebDocNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlSelect;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSelect;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSearch3;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderAccountWithCheque;
        private System.Windows.Forms.Label lblReminderStateWithCheque;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbarUserControl1;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private ValvoTo.UserControls.Global.ListTextBoxUserControl txtSupplier;
        private System.Windows.Forms.Splitter splitter1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnEditInvoice;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShowLog;
        private Janus.Windows.EditControls.UIButton btnPrintFactor;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBuyForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.rdoManualDate = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoAutoDate = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrintFactor = new Janus.Windows.EditControls.UIButton();
            this.txtSupplier = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.nebReminderAccountWithCheque = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderStateWithCheque = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chkDocNumber = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nebDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.nebSupplierCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.chkGood = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkSupplier = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nebReminderSupplierAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label32 = new System.Windows.Forms.Label();
            this.lblSupplierState = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.btnSearch3 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnSelect = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.pnlNotOrder = new System.Windows.Forms.Panel();
            this.btnShowLog = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnEditInvoice = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnReturnInvoice = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.pnlIsOrder = new System.Windows.Forms.Panel();
            this.btnSearch2 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnDelete = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnEdit = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolbarUserControl1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.pnlNotOrder.SuspendLayout();
            this.pnlIsOrder.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(883, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "از تاریخ:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(616, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "تا تاریخ:";
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 16, 34, 35, 0);
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(696, 45);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 2;
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 16, 34, 35, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(429, 45);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 3;
            // 
            // rdoManualDate
            // 
            this.rdoManualDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoManualDate.AutoSize = true;
            this.rdoManualDate.Checked = true;
            this.rdoManualDate.Location = new System.Drawing.Point(734, 13);
            this.rdoManualDate.Name = "rdoManualDate";
            this.rdoManualDate.Size = new System.Drawing.Size(145, 17);
            this.rdoManualDate.TabIndex = 0;
            this.rdoManualDate.TabStop = true;
            this.rdoManualDate.Text = "شماره سند و تاریخ دستی";
            this.rdoManualDate.UseVisualStyleBackColor = true;
            // 
            // rdoAutoDate
            // 
            this.rdoAutoDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAutoDate.AutoSize = true;
            this.rdoAutoDate.Location = new System.Drawing.Point(585, 13);
            this.rdoAutoDate.Name = "rdoAutoDate";
            this.rdoAutoDate.Size = new System.Drawing.Size(143, 17);
            this.rdoAutoDate.TabIndex = 1;
            this.rdoAutoDate.TabStop = true;
            this.rdoAutoDate.Text = "شماره سند و تاریخ خودکار";
            this.rdoAutoDate.UseVisualStyleBackColor = true;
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(950, 163);
            this.extendedGridEXView1.TabIndex = 7;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPrintFactor);
            this.panel1.Controls.Add(this.txtSupplier);
            this.panel1.Controls.Add(this.goodTextBoxUserControl1);
            this.panel1.Controls.Add(this.nebReminderAccountWithCheque);
            this.panel1.Controls.Add(this.lblReminderStateWithCheque);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.chkDocNumber);
            this.panel1.Controls.Add(this.nebDocNumber);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.nebSupplierCode);
            this.panel1.Controls.Add(this.chkGood);
            this.panel1.Controls.Add(this.chkSupplier);
            this.panel1.Controls.Add(this.chkDate);
            this.panel1.Controls.Add(this.nebReminderSupplierAccount);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.lblSupplierState);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.rdoAutoDate);
            this.panel1.Controls.Add(this.rdoManualDate);
            this.panel1.Controls.Add(this.pccTo);
            this.panel1.Controls.Add(this.pccFrom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pnlSelect);
            this.panel1.Controls.Add(this.pnlNotOrder);
            this.panel1.Controls.Add(this.pnlIsOrder);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(950, 283);
            this.panel1.TabIndex = 0;
            // 
            // btnPrintFactor
            // 
            this.btnPrintFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintFactor.Image = global::ValvoTo.Properties.Resources.Print;
            this.btnPrintFactor.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnPrintFactor.ImageSize = new System.Drawing.Size(22, 22);
            this.btnPrintFactor.Location = new System.Drawing.Point(12, 242);
            this.btnPrintFactor.Name = "btnPrintFactor";
            this.btnPrintFactor.Size = new System.Drawing.Size(136, 30);
            this.btnPrintFactor.TabIndex = 291;
            this.btnPrintFactor.Text = "چاپ مجدد فاکتور";
            this.btnPrintFactor.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPrintFactor.Click += new System.EventHandler(this.btnPrintFactor_Click);
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplier.BackColor = System.Drawing.Color.Transparent;
            this.txtSupplier.CheckActivity = false;
            this.txtSupplier.Enabled = false;
            this.txtSupplier.FindMoreThanOne = false;
            this.txtSupplier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSupplier.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
            this.txtSupplier.Location = new System.Drawing.Point(696, 77);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.RaiseEvent = false;
            this.txtSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSupplier.SearchAnotherSupplier = false;
            this.txtSupplier.SearchPersonel = false;
            this.txtSupplier.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSupplier.Size = new System.Drawing.Size(145, 26);
            this.txtSupplier.TabIndex = 277;
            this.txtSupplier.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(this.txtSupplier_SelectedIDChanged);
            this.txtSupplier.TextChange += new ValvoTo.UserControls.Global.ItemTextChangeEventHandler(this.txtSupplier_TextChanged);
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Count = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.goodTextBoxUserControl1.Enabled = false;
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(430, 138);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(512, 69);
            this.goodTextBoxUserControl1.TabIndex = 276;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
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
            this.nebReminderAccountWithCheque.Location = new System.Drawing.Point(490, 105);
            this.nebReminderAccountWithCheque.MaxLength = 30;
            this.nebReminderAccountWithCheque.Name = "nebReminderAccountWithCheque";
            this.nebReminderAccountWithCheque.Property = null;
            this.nebReminderAccountWithCheque.RaiseEvent = true;
            this.nebReminderAccountWithCheque.ReadOnly = true;
            this.nebReminderAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderAccountWithCheque.Size = new System.Drawing.Size(122, 21);
            this.nebReminderAccountWithCheque.TabIndex = 8;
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
            this.lblReminderStateWithCheque.Location = new System.Drawing.Point(429, 109);
            this.lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
            this.lblReminderStateWithCheque.Size = new System.Drawing.Size(55, 15);
            this.lblReminderStateWithCheque.TabIndex = 275;
            this.lblReminderStateWithCheque.Text = "---";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(616, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 274;
            this.label4.Text = "مانده + چک:";
            // 
            // chkDocNumber
            // 
            this.chkDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDocNumber.AutoSize = true;
            this.chkDocNumber.Location = new System.Drawing.Point(260, 215);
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
            this.nebDocNumber.Location = new System.Drawing.Point(696, 211);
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
            this.label3.Location = new System.Drawing.Point(883, 214);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 272;
            this.label3.Text = "شماره سند:";
            // 
            // nebSupplierCode
            // 
            this.nebSupplierCode.AllowDot = false;
            this.nebSupplierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebSupplierCode.Enabled = false;
            this.nebSupplierCode.IsForce = false;
            this.nebSupplierCode.IsNumber = true;
            this.nebSupplierCode.IsPhone = false;
            this.nebSupplierCode.Location = new System.Drawing.Point(841, 77);
            this.nebSupplierCode.MaxLength = 28;
            this.nebSupplierCode.Name = "nebSupplierCode";
            this.nebSupplierCode.Property = null;
            this.nebSupplierCode.RaiseEvent = true;
            this.nebSupplierCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebSupplierCode.Size = new System.Drawing.Size(38, 21);
            this.nebSupplierCode.TabIndex = 267;
            this.nebSupplierCode.Text = "0";
            this.nebSupplierCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSupplierCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebSupplierCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebSupplierCode_KeyPress);
            // 
            // chkGood
            // 
            this.chkGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGood.AutoSize = true;
            this.chkGood.Location = new System.Drawing.Point(299, 164);
            this.chkGood.Name = "chkGood";
            this.chkGood.Property = null;
            this.chkGood.Size = new System.Drawing.Size(124, 17);
            this.chkGood.TabIndex = 11;
            this.chkGood.Text = "کالا در نظر گرفته شود";
            this.chkGood.UseVisualStyleBackColor = true;
            this.chkGood.CheckedChanged += new System.EventHandler(this.Allchk_CheckedChanged);
            // 
            // chkSupplier
            // 
            this.chkSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSupplier.AutoSize = true;
            this.chkSupplier.Location = new System.Drawing.Point(263, 82);
            this.chkSupplier.Name = "chkSupplier";
            this.chkSupplier.Property = null;
            this.chkSupplier.Size = new System.Drawing.Size(160, 17);
            this.chkSupplier.TabIndex = 7;
            this.chkSupplier.Text = "تامین کننده در نظر گرفته شود";
            this.chkSupplier.UseVisualStyleBackColor = true;
            this.chkSupplier.CheckedChanged += new System.EventHandler(this.Allchk_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Checked = true;
            this.chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDate.Location = new System.Drawing.Point(293, 48);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 4;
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
            this.nebReminderSupplierAccount.Location = new System.Drawing.Point(490, 77);
            this.nebReminderSupplierAccount.MaxLength = 30;
            this.nebReminderSupplierAccount.Name = "nebReminderSupplierAccount";
            this.nebReminderSupplierAccount.Property = null;
            this.nebReminderSupplierAccount.RaiseEvent = true;
            this.nebReminderSupplierAccount.ReadOnly = true;
            this.nebReminderSupplierAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderSupplierAccount.Size = new System.Drawing.Size(122, 22);
            this.nebReminderSupplierAccount.TabIndex = 6;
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
            this.label32.Location = new System.Drawing.Point(616, 82);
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
            this.lblSupplierState.Location = new System.Drawing.Point(430, 82);
            this.lblSupplierState.Name = "lblSupplierState";
            this.lblSupplierState.Size = new System.Drawing.Size(54, 13);
            this.lblSupplierState.TabIndex = 259;
            this.lblSupplierState.Text = "---";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(883, 77);
            this.label15.MinimumSize = new System.Drawing.Size(0, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(62, 20);
            this.label15.TabIndex = 156;
            this.label15.Text = "تامین کننده:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSelect
            // 
            this.pnlSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlSelect.Controls.Add(this.btnSearch3);
            this.pnlSelect.Controls.Add(this.btnSelect);
            this.pnlSelect.Location = new System.Drawing.Point(150, 240);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(287, 36);
            this.pnlSelect.TabIndex = 14;
            // 
            // btnSearch3
            // 
            this.btnSearch3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearch3.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnSearch3.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSearch3.ImageSize = new System.Drawing.Size(22, 12);
            this.btnSearch3.Location = new System.Drawing.Point(146, 3);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Size = new System.Drawing.Size(136, 30);
            this.btnSearch3.TabIndex = 0;
            this.btnSearch3.Text = "نمایش";
            this.btnSearch3.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnSelect.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSelect.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSelect.Location = new System.Drawing.Point(4, 3);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(136, 30);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "تایید";
            this.btnSelect.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // pnlNotOrder
            // 
            this.pnlNotOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlNotOrder.Controls.Add(this.btnShowLog);
            this.pnlNotOrder.Controls.Add(this.btnEditInvoice);
            this.pnlNotOrder.Controls.Add(this.btnReturnInvoice);
            this.pnlNotOrder.Controls.Add(this.btnShow);
            this.pnlNotOrder.Location = new System.Drawing.Point(150, 240);
            this.pnlNotOrder.Name = "pnlNotOrder";
            this.pnlNotOrder.Size = new System.Drawing.Size(605, 36);
            this.pnlNotOrder.TabIndex = 16;
            // 
            // btnShowLog
            // 
            this.btnShowLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowLog.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnShowLog.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShowLog.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShowLog.Location = new System.Drawing.Point(288, 3);
            this.btnShowLog.Name = "btnShowLog";
            this.btnShowLog.Size = new System.Drawing.Size(132, 30);
            this.btnShowLog.TabIndex = 15;
            this.btnShowLog.Text = "نمایش تغییرات فاکتور";
            this.btnShowLog.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShowLog.Click += new System.EventHandler(this.btnShowLog_Click);
            // 
            // btnEditInvoice
            // 
            this.btnEditInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditInvoice.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnEditInvoice.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnEditInvoice.ImageSize = new System.Drawing.Size(22, 22);
            this.btnEditInvoice.Location = new System.Drawing.Point(146, 3);
            this.btnEditInvoice.Name = "btnEditInvoice";
            this.btnEditInvoice.Size = new System.Drawing.Size(136, 30);
            this.btnEditInvoice.TabIndex = 2;
            this.btnEditInvoice.Text = "ویرایش";
            this.btnEditInvoice.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnEditInvoice.Click += new System.EventHandler(this.btnEditInvoice_Click);
            // 
            // btnReturnInvoice
            // 
            this.btnReturnInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReturnInvoice.Image = global::ValvoTo.Properties.Resources.ReturnInvoice;
            this.btnReturnInvoice.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnReturnInvoice.ImageSize = new System.Drawing.Size(24, 24);
            this.btnReturnInvoice.Location = new System.Drawing.Point(4, 3);
            this.btnReturnInvoice.Name = "btnReturnInvoice";
            this.btnReturnInvoice.Size = new System.Drawing.Size(136, 30);
            this.btnReturnInvoice.TabIndex = 1;
            this.btnReturnInvoice.Text = "مرجوع";
            this.btnReturnInvoice.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnReturnInvoice.Click += new System.EventHandler(this.btnReturnInvoice_Click);
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShow.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShow.Location = new System.Drawing.Point(426, 3);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(136, 30);
            this.btnShow.TabIndex = 0;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // pnlIsOrder
            // 
            this.pnlIsOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlIsOrder.Controls.Add(this.btnSearch2);
            this.pnlIsOrder.Controls.Add(this.btnDelete);
            this.pnlIsOrder.Controls.Add(this.btnEdit);
            this.pnlIsOrder.Controls.Add(this.btnOk);
            this.pnlIsOrder.Location = new System.Drawing.Point(151, 239);
            this.pnlIsOrder.Name = "pnlIsOrder";
            this.pnlIsOrder.Size = new System.Drawing.Size(578, 37);
            this.pnlIsOrder.TabIndex = 17;
            // 
            // btnSearch2
            // 
            this.btnSearch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearch2.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnSearch2.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSearch2.ImageSize = new System.Drawing.Size(22, 12);
            this.btnSearch2.Location = new System.Drawing.Point(429, 3);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new System.Drawing.Size(136, 30);
            this.btnSearch2.TabIndex = 0;
            this.btnSearch2.Text = "نمایش";
            this.btnSearch2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnDelete.ImageSize = new System.Drawing.Size(24, 24);
            this.btnDelete.Location = new System.Drawing.Point(3, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(136, 30);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "حذف سفارش";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnEdit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnEdit.ImageSize = new System.Drawing.Size(24, 24);
            this.btnEdit.Location = new System.Drawing.Point(145, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(136, 30);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "ویرایش سفارش";
            this.btnEdit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(287, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(136, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "ویرایش و قطعی کردن";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(950, 163);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن سفارشات خرید را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.extendedGridEXView1);
            this.panel2.Controls.Add(this.lblNotPermissionForUsers);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 323);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(950, 163);
            this.panel2.TabIndex = 10;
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
            this.toolbarUserControl1.ShowPanelButtonVisible = false;
            this.toolbarUserControl1.Size = new System.Drawing.Size(950, 37);
            this.toolbarUserControl1.TabIndex = 276;
            this.toolbarUserControl1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Silver;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 320);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(950, 3);
            this.splitter1.TabIndex = 277;
            this.splitter1.TabStop = false;
            // 
            // ShowBuyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 486);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbarUserControl1);
            this.KeyPreview = true;
            this.Name = "ShowBuyForm";
            this.Text = "لیست سفارشات خرید";
            this.Load += new System.EventHandler(this.ShowBuyOrdersForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSelect.ResumeLayout(false);
            this.pnlNotOrder.ResumeLayout(false);
            this.pnlIsOrder.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
