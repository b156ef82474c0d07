namespace ValvoTo.Forms.Buy
{
    partial class BuyForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            pnlRight = new System.Windows.Forms.Panel();
            lblLastDiscountPercent = new System.Windows.Forms.Label();
            nebLastDiscount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            label30 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            goodTextBox = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            lblCurrentCount = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            chkPrintLabelAfterRegGood = new System.Windows.Forms.CheckBox();
            chkToll = new System.Windows.Forms.CheckBox();
            lblSelectedUnitName = new System.Windows.Forms.Label();
            nebRowTotalAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            nudDiscountRial = new ValvoTo.UserControls.Global.MyNumericUpDownUserControl();
            lblMainUnitName2 = new System.Windows.Forms.Label();
            lblMainCount = new System.Windows.Forms.Label();
            btnEditGood = new Janus.Windows.EditControls.UIButton();
            lblConvertedCount = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            lblMainUnitName1 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            cmbUnits = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            nudDiscountPercent = new ValvoTo.UserControls.Global.MyNumericUpDownUserControl();
            label11 = new System.Windows.Forms.Label();
            nebCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            lblUnit = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            chkTax = new System.Windows.Forms.CheckBox();
            btnRegGood = new Janus.Windows.EditControls.UIButton();
            label5 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            lblQty = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            goodPricesUserControl1 = new ValvoTo.UserControls.Global.GoodPricesUserControl();
            lblLastSupplier = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            nebBuyPrice = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            nebLastPrice = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            label17 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            lblSelectedGood = new System.Windows.Forms.Label();
            pnlBottom = new System.Windows.Forms.Panel();
            rdoOrderBy = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            rdoBuy = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            nebTotalCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            label27 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            nebTotalAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            nebTotalDiscount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            nebPayble = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            lblTax = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            nebTotalTax = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            nudInvoiceRialDiscount = new ValvoTo.UserControls.Global.MyNumericUpDownUserControl();
            cmbStores = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            label20 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            nudInvoicePercentDiscount = new ValvoTo.UserControls.Global.MyNumericUpDownUserControl();
            label14 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            grpBuyOutlay = new Janus.Windows.EditControls.UIGroupBox();
            rdoAddOutlayToDoc = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            label25 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            cmbAccountNumbers = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            cmbBanks = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            nebBuyOutlay = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            label12 = new System.Windows.Forms.Label();
            rdoBuyOutlayCart = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            rdoBuyOutlayCash = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            lblScrollBottom = new System.Windows.Forms.Label();
            nebReminderSupplierAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            lblSupplierState = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            pnlTop = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            grpSupplier = new Janus.Windows.EditControls.UIGroupBox();
            btnShowBuyDocs = new Janus.Windows.EditControls.UIButton();
            btnShowMoeinDetail = new Janus.Windows.EditControls.UIButton();
            nebOurCredit = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            label15 = new System.Windows.Forms.Label();
            txtSupplier = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            nebReminderAccountWithCheque = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            lblReminderStateWithCheque = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            cmbMarketer = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            nebSupplierCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            btnEditMarketer = new Janus.Windows.EditControls.UIButton();
            btnEditSupplier = new Janus.Windows.EditControls.UIButton();
            label100 = new System.Windows.Forms.Label();
            lblCompany = new System.Windows.Forms.Label();
            grpAuto = new Janus.Windows.EditControls.UIGroupBox();
            lblLastManualDocNumber = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            nebManualDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            pccManualDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            lblDate = new System.Windows.Forms.Label();
            lblInvoiceNumber = new System.Windows.Forms.Label();
            grpManual = new Janus.Windows.EditControls.UIGroupBox();
            lblLastAutoDocNumber = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            nebAutoDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            pccAutoDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            label19 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            lblScrollTop = new System.Windows.Forms.Label();
            splitter1 = new System.Windows.Forms.Splitter();
            toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            splitter2 = new System.Windows.Forms.Splitter();
            splitter3 = new System.Windows.Forms.Splitter();
            datagridView = new System.Windows.Forms.DataGridView();
            GoodID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            GoodCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            GoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            UnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            RowDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            isGift = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            MainUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            TotalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            HasTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            HasToll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CountBeforEdit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            UnitPriceBeforEdit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            BuyDetailID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            StoreEnterDetailID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            GoodGroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudDiscountRial).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudDiscountPercent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            pnlBottom.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudInvoiceRialDiscount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudInvoicePercentDiscount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpBuyOutlay).BeginInit();
            grpBuyOutlay.SuspendLayout();
            pnlTop.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grpSupplier).BeginInit();
            grpSupplier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grpAuto).BeginInit();
            grpAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grpManual).BeginInit();
            grpManual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)datagridView).BeginInit();
            SuspendLayout();
            // 
            // pnlRight
            // 
            pnlRight.AutoScroll = true;
            pnlRight.Controls.Add(lblLastDiscountPercent);
            pnlRight.Controls.Add(nebLastDiscount);
            pnlRight.Controls.Add(label30);
            pnlRight.Controls.Add(label31);
            pnlRight.Controls.Add(goodTextBox);
            pnlRight.Controls.Add(lblCurrentCount);
            pnlRight.Controls.Add(label13);
            pnlRight.Controls.Add(chkPrintLabelAfterRegGood);
            pnlRight.Controls.Add(chkToll);
            pnlRight.Controls.Add(lblSelectedUnitName);
            pnlRight.Controls.Add(nebRowTotalAmount);
            pnlRight.Controls.Add(nudDiscountRial);
            pnlRight.Controls.Add(lblMainUnitName2);
            pnlRight.Controls.Add(lblMainCount);
            pnlRight.Controls.Add(btnEditGood);
            pnlRight.Controls.Add(lblConvertedCount);
            pnlRight.Controls.Add(label28);
            pnlRight.Controls.Add(lblMainUnitName1);
            pnlRight.Controls.Add(label23);
            pnlRight.Controls.Add(cmbUnits);
            pnlRight.Controls.Add(nudDiscountPercent);
            pnlRight.Controls.Add(label11);
            pnlRight.Controls.Add(nebCount);
            pnlRight.Controls.Add(lblUnit);
            pnlRight.Controls.Add(pictureBox1);
            pnlRight.Controls.Add(chkTax);
            pnlRight.Controls.Add(btnRegGood);
            pnlRight.Controls.Add(label5);
            pnlRight.Controls.Add(label7);
            pnlRight.Controls.Add(label8);
            pnlRight.Controls.Add(label9);
            pnlRight.Controls.Add(lblQty);
            pnlRight.Controls.Add(label10);
            pnlRight.Controls.Add(goodPricesUserControl1);
            pnlRight.Controls.Add(lblLastSupplier);
            pnlRight.Controls.Add(label2);
            pnlRight.Controls.Add(nebBuyPrice);
            pnlRight.Controls.Add(nebLastPrice);
            pnlRight.Controls.Add(label17);
            pnlRight.Controls.Add(label16);
            pnlRight.Controls.Add(label3);
            pnlRight.Controls.Add(label6);
            pnlRight.Controls.Add(lblSelectedGood);
            pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            pnlRight.Location = new System.Drawing.Point(765, 0);
            pnlRight.Name = "pnlRight";
            pnlRight.Size = new System.Drawing.Size(285, 676);
            pnlRight.TabIndex = 1;
            pnlRight.SizeChanged += pnlRight_SizeChanged;
            // 
            // lblLastDiscountPercent
            // 
            lblLastDiscountPercent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblLastDiscountPercent.BackColor = System.Drawing.Color.Transparent;
            lblLastDiscountPercent.ForeColor = System.Drawing.Color.Navy;
            lblLastDiscountPercent.Location = new System.Drawing.Point(35, 239);
            lblLastDiscountPercent.Name = "lblLastDiscountPercent";
            lblLastDiscountPercent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblLastDiscountPercent.Size = new System.Drawing.Size(148, 17);
            lblLastDiscountPercent.TabIndex = 243;
            lblLastDiscountPercent.Text = "---";
            // 
            // nebLastDiscount
            // 
            nebLastDiscount.AllowDot = false;
            nebLastDiscount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nebLastDiscount.IsForce = false;
            nebLastDiscount.IsNumber = false;
            nebLastDiscount.IsPhone = false;
            nebLastDiscount.Location = new System.Drawing.Point(35, 215);
            nebLastDiscount.MaxLength = 28;
            nebLastDiscount.Name = "nebLastDiscount";
            nebLastDiscount.Property = null;
            nebLastDiscount.RaiseEvent = true;
            nebLastDiscount.ReadOnly = true;
            nebLastDiscount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebLastDiscount.Size = new System.Drawing.Size(148, 21);
            nebLastDiscount.TabIndex = 240;
            nebLastDiscount.TabStop = false;
            nebLastDiscount.Text = "0";
            nebLastDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nebLastDiscount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.BackColor = System.Drawing.Color.Transparent;
            label30.ForeColor = System.Drawing.Color.Navy;
            label30.Location = new System.Drawing.Point(7, 218);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(24, 13);
            label30.TabIndex = 242;
            label30.Text = "ریال";
            // 
            // label31
            // 
            label31.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label31.AutoSize = true;
            label31.BackColor = System.Drawing.Color.Transparent;
            label31.ForeColor = System.Drawing.Color.Navy;
            label31.Location = new System.Drawing.Point(189, 218);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(93, 13);
            label31.TabIndex = 241;
            label31.Text = "آخرین مبلغ تخفیف:";
            // 
            // goodTextBox
            // 
            goodTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            goodTextBox.BackColor = System.Drawing.Color.Transparent;
            goodTextBox.Count = 1;
            goodTextBox.EnabledSearchButton = true;
            goodTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            goodTextBox.IsSaleForm = false;
            goodTextBox.Location = new System.Drawing.Point(4, 8);
            goodTextBox.Name = "goodTextBox";
            goodTextBox.Price = 0L;
            goodTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            goodTextBox.SearchChattelsGood = false;
            goodTextBox.SelectedGood = null;
            goodTextBox.ShortName = true;
            goodTextBox.ShowGoodsList = true;
            goodTextBox.Size = new System.Drawing.Size(277, 77);
            goodTextBox.TabIndex = 239;
            goodTextBox.GoodSelected += goodTextBox_GoodSelected;
            // 
            // lblCurrentCount
            // 
            lblCurrentCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblCurrentCount.BackColor = System.Drawing.Color.Transparent;
            lblCurrentCount.ForeColor = System.Drawing.Color.Navy;
            lblCurrentCount.Location = new System.Drawing.Point(10, 89);
            lblCurrentCount.Name = "lblCurrentCount";
            lblCurrentCount.Size = new System.Drawing.Size(179, 13);
            lblCurrentCount.TabIndex = 238;
            lblCurrentCount.Text = "0";
            // 
            // label13
            // 
            label13.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label13.AutoSize = true;
            label13.BackColor = System.Drawing.Color.Transparent;
            label13.ForeColor = System.Drawing.Color.Navy;
            label13.Location = new System.Drawing.Point(192, 89);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(49, 13);
            label13.TabIndex = 237;
            label13.Text = "موجودی:";
            // 
            // chkPrintLabelAfterRegGood
            // 
            chkPrintLabelAfterRegGood.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkPrintLabelAfterRegGood.AutoSize = true;
            chkPrintLabelAfterRegGood.Location = new System.Drawing.Point(111, 573);
            chkPrintLabelAfterRegGood.Name = "chkPrintLabelAfterRegGood";
            chkPrintLabelAfterRegGood.Size = new System.Drawing.Size(132, 17);
            chkPrintLabelAfterRegGood.TabIndex = 11;
            chkPrintLabelAfterRegGood.Text = "چاپ لیبل بعد از درج کالا";
            chkPrintLabelAfterRegGood.UseVisualStyleBackColor = true;
            chkPrintLabelAfterRegGood.KeyDown += chkPrintLabelAfterRegGood_KeyDown;
            // 
            // chkToll
            // 
            chkToll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkToll.AutoSize = true;
            chkToll.Enabled = false;
            chkToll.Location = new System.Drawing.Point(71, 516);
            chkToll.Name = "chkToll";
            chkToll.Size = new System.Drawing.Size(78, 17);
            chkToll.TabIndex = 13;
            chkToll.TabStop = false;
            chkToll.Text = "عوارض 1%";
            chkToll.UseVisualStyleBackColor = true;
            chkToll.CheckedChanged += chkTax_Toll_CheckedChanged;
            // 
            // lblSelectedUnitName
            // 
            lblSelectedUnitName.BackColor = System.Drawing.Color.Transparent;
            lblSelectedUnitName.ForeColor = System.Drawing.Color.Navy;
            lblSelectedUnitName.Location = new System.Drawing.Point(3, 418);
            lblSelectedUnitName.Name = "lblSelectedUnitName";
            lblSelectedUnitName.Size = new System.Drawing.Size(58, 13);
            lblSelectedUnitName.TabIndex = 236;
            lblSelectedUnitName.Text = "---";
            // 
            // nebRowTotalAmount
            // 
            nebRowTotalAmount.AllowDot = true;
            nebRowTotalAmount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nebRowTotalAmount.BackColor = System.Drawing.Color.Blue;
            nebRowTotalAmount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            nebRowTotalAmount.ForeColor = System.Drawing.Color.White;
            nebRowTotalAmount.IsForce = false;
            nebRowTotalAmount.IsNumber = false;
            nebRowTotalAmount.IsPhone = false;
            nebRowTotalAmount.Location = new System.Drawing.Point(62, 547);
            nebRowTotalAmount.MaxLength = 28;
            nebRowTotalAmount.Name = "nebRowTotalAmount";
            nebRowTotalAmount.Property = null;
            nebRowTotalAmount.RaiseEvent = true;
            nebRowTotalAmount.ReadOnly = true;
            nebRowTotalAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebRowTotalAmount.Size = new System.Drawing.Size(153, 22);
            nebRowTotalAmount.TabIndex = 14;
            nebRowTotalAmount.TabStop = false;
            nebRowTotalAmount.Text = "0";
            nebRowTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nebRowTotalAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nudDiscountRial
            // 
            nudDiscountRial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nudDiscountRial.Location = new System.Drawing.Point(62, 489);
            nudDiscountRial.Name = "nudDiscountRial";
            nudDiscountRial.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nudDiscountRial.Size = new System.Drawing.Size(153, 21);
            nudDiscountRial.TabIndex = 8;
            nudDiscountRial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nudDiscountRial.ThousandsSeparator = true;
            nudDiscountRial.ValueChanged += nudDiscountRial_ValueChanged;
            nudDiscountRial.KeyDown += nudDiscountRial_KeyDown;
            nudDiscountRial.Leave += nudDiscountRial_Leave;
            // 
            // lblMainUnitName2
            // 
            lblMainUnitName2.BackColor = System.Drawing.Color.Transparent;
            lblMainUnitName2.ForeColor = System.Drawing.Color.Navy;
            lblMainUnitName2.Location = new System.Drawing.Point(3, 442);
            lblMainUnitName2.Name = "lblMainUnitName2";
            lblMainUnitName2.Size = new System.Drawing.Size(58, 13);
            lblMainUnitName2.TabIndex = 230;
            lblMainUnitName2.Text = "---";
            lblMainUnitName2.Visible = false;
            // 
            // lblMainCount
            // 
            lblMainCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblMainCount.AutoSize = true;
            lblMainCount.BackColor = System.Drawing.Color.Transparent;
            lblMainCount.ForeColor = System.Drawing.Color.Navy;
            lblMainCount.Location = new System.Drawing.Point(215, 442);
            lblMainCount.Name = "lblMainCount";
            lblMainCount.Size = new System.Drawing.Size(66, 13);
            lblMainCount.TabIndex = 229;
            lblMainCount.Text = "مقدار اصلی:";
            lblMainCount.Visible = false;
            // 
            // btnEditGood
            // 
            btnEditGood.Image = (System.Drawing.Image)resources.GetObject("btnEditGood.Image");
            btnEditGood.Location = new System.Drawing.Point(15, 116);
            btnEditGood.Name = "btnEditGood";
            btnEditGood.Size = new System.Drawing.Size(22, 22);
            btnEditGood.TabIndex = 2;
            btnEditGood.ToolTipText = "ویرایش کالا";
            btnEditGood.VisualStyle = Janus.Windows.UI.VisualStyle.TwoPointZero;
            btnEditGood.Click += btnEditGood_Click;
            // 
            // lblConvertedCount
            // 
            lblConvertedCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblConvertedCount.Location = new System.Drawing.Point(62, 440);
            lblConvertedCount.Name = "lblConvertedCount";
            lblConvertedCount.Size = new System.Drawing.Size(153, 17);
            lblConvertedCount.TabIndex = 226;
            lblConvertedCount.Text = "0";
            lblConvertedCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblConvertedCount.Visible = false;
            lblConvertedCount.Click += lblConvertedCount_Click;
            // 
            // label28
            // 
            label28.Anchor = System.Windows.Forms.AnchorStyles.Top;
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(49, 160);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(187, 13);
            label28.TabIndex = 225;
            label28.Text = "(قیمت ها بر مبنای واحد اصلی میباشد)";
            // 
            // lblMainUnitName1
            // 
            lblMainUnitName1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblMainUnitName1.BackColor = System.Drawing.Color.Transparent;
            lblMainUnitName1.ForeColor = System.Drawing.Color.Navy;
            lblMainUnitName1.Location = new System.Drawing.Point(10, 141);
            lblMainUnitName1.Name = "lblMainUnitName1";
            lblMainUnitName1.Size = new System.Drawing.Size(179, 13);
            lblMainUnitName1.TabIndex = 224;
            lblMainUnitName1.Text = "---";
            // 
            // label23
            // 
            label23.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label23.AutoSize = true;
            label23.BackColor = System.Drawing.Color.Transparent;
            label23.ForeColor = System.Drawing.Color.Navy;
            label23.Location = new System.Drawing.Point(192, 141);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(62, 13);
            label23.TabIndex = 223;
            label23.Text = "واحد اصلی:";
            // 
            // cmbUnits
            // 
            cmbUnits.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbUnits.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbUnits.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbUnits.FormattingEnabled = true;
            cmbUnits.IsForce = false;
            cmbUnits.Location = new System.Drawing.Point(62, 414);
            cmbUnits.Name = "cmbUnits";
            cmbUnits.Property = null;
            cmbUnits.Size = new System.Drawing.Size(153, 21);
            cmbUnits.TabIndex = 6;
            cmbUnits.SelectedIndexChanged += cmbUnits_SelectedIndexChanged;
            cmbUnits.KeyDown += cmbUnits_KeyDown;
            // 
            // nudDiscountPercent
            // 
            nudDiscountPercent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nudDiscountPercent.DecimalPlaces = 1;
            nudDiscountPercent.Location = new System.Drawing.Point(62, 462);
            nudDiscountPercent.Name = "nudDiscountPercent";
            nudDiscountPercent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nudDiscountPercent.Size = new System.Drawing.Size(153, 21);
            nudDiscountPercent.TabIndex = 7;
            nudDiscountPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nudDiscountPercent.ThousandsSeparator = true;
            nudDiscountPercent.ValueChanged += nudDiscountPercent_ValueChanged;
            nudDiscountPercent.KeyDown += nudDiscountPercent_KeyDown;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = System.Drawing.Color.Transparent;
            label11.ForeColor = System.Drawing.Color.Navy;
            label11.Location = new System.Drawing.Point(32, 550);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(24, 13);
            label11.TabIndex = 220;
            label11.Text = "ریال";
            // 
            // nebCount
            // 
            nebCount.AllowDot = true;
            nebCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nebCount.IsForce = false;
            nebCount.IsNumber = true;
            nebCount.IsPhone = false;
            nebCount.Location = new System.Drawing.Point(62, 387);
            nebCount.MaxLength = 28;
            nebCount.Name = "nebCount";
            nebCount.Property = null;
            nebCount.RaiseEvent = true;
            nebCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebCount.Size = new System.Drawing.Size(153, 21);
            nebCount.TabIndex = 5;
            nebCount.Text = "0";
            nebCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nebCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebCount.TextChanged += nebCount_TextChanged;
            nebCount.KeyDown += nebCount_KeyDown;
            // 
            // lblUnit
            // 
            lblUnit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblUnit.AutoSize = true;
            lblUnit.BackColor = System.Drawing.Color.Transparent;
            lblUnit.ForeColor = System.Drawing.Color.Navy;
            lblUnit.Location = new System.Drawing.Point(215, 417);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new System.Drawing.Size(32, 13);
            lblUnit.TabIndex = 209;
            lblUnit.Text = "واحد:";
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pictureBox1.Image = Properties.Resources.BlueTape;
            pictureBox1.Location = new System.Drawing.Point(6, 540);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(274, 3);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 216;
            pictureBox1.TabStop = false;
            // 
            // chkTax
            // 
            chkTax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkTax.AutoSize = true;
            chkTax.Enabled = false;
            chkTax.Location = new System.Drawing.Point(166, 516);
            chkTax.Name = "chkTax";
            chkTax.Size = new System.Drawing.Size(74, 17);
            chkTax.TabIndex = 12;
            chkTax.TabStop = false;
            chkTax.Text = "مالیات 1%";
            chkTax.UseVisualStyleBackColor = true;
            chkTax.CheckedChanged += chkTax_Toll_CheckedChanged;
            // 
            // btnRegGood
            // 
            btnRegGood.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btnRegGood.Image = (System.Drawing.Image)resources.GetObject("btnRegGood.Image");
            btnRegGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnRegGood.Location = new System.Drawing.Point(56, 596);
            btnRegGood.Name = "btnRegGood";
            btnRegGood.Size = new System.Drawing.Size(172, 32);
            btnRegGood.TabIndex = 12;
            btnRegGood.Text = "درج کالا در فاکتور";
            btnRegGood.VisualStyle = Janus.Windows.UI.VisualStyle.TwoPointZero;
            btnRegGood.Click += btnRegGood_Click;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.ForeColor = System.Drawing.Color.Navy;
            label5.Location = new System.Drawing.Point(35, 466);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(18, 13);
            label5.TabIndex = 214;
            label5.Text = "%";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.ForeColor = System.Drawing.Color.Navy;
            label7.Location = new System.Drawing.Point(32, 494);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(24, 13);
            label7.TabIndex = 215;
            label7.Text = "ریال";
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.ForeColor = System.Drawing.Color.Navy;
            label8.Location = new System.Drawing.Point(215, 493);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(41, 13);
            label8.TabIndex = 212;
            label8.Text = "تخفیف:";
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.ForeColor = System.Drawing.Color.Navy;
            label9.Location = new System.Drawing.Point(215, 466);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(41, 13);
            label9.TabIndex = 211;
            label9.Text = "تخفیف:";
            // 
            // lblQty
            // 
            lblQty.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblQty.AutoSize = true;
            lblQty.BackColor = System.Drawing.Color.Transparent;
            lblQty.ForeColor = System.Drawing.Color.Navy;
            lblQty.Location = new System.Drawing.Point(215, 390);
            lblQty.Name = "lblQty";
            lblQty.Size = new System.Drawing.Size(36, 13);
            lblQty.TabIndex = 210;
            lblQty.Text = "مقدار:";
            // 
            // label10
            // 
            label10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label10.AutoSize = true;
            label10.BackColor = System.Drawing.Color.Transparent;
            label10.ForeColor = System.Drawing.Color.Navy;
            label10.Location = new System.Drawing.Point(215, 549);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(66, 13);
            label10.TabIndex = 213;
            label10.Text = "قابل پرداخت:";
            // 
            // goodPricesUserControl1
            // 
            goodPricesUserControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            goodPricesUserControl1.AutoScroll = true;
            goodPricesUserControl1.BackColor = System.Drawing.Color.Transparent;
            goodPricesUserControl1.BuyPrice = 0L;
            goodPricesUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            goodPricesUserControl1.Good = null;
            goodPricesUserControl1.GoodPricesUIMode = GoodPricesUserControlMode.Set;
            goodPricesUserControl1.Location = new System.Drawing.Point(6, 307);
            goodPricesUserControl1.Name = "goodPricesUserControl1";
            goodPricesUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            goodPricesUserControl1.SetByBuyPrice = true;
            goodPricesUserControl1.Size = new System.Drawing.Size(272, 78);
            goodPricesUserControl1.TabIndex = 4;
            // 
            // lblLastSupplier
            // 
            lblLastSupplier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblLastSupplier.BackColor = System.Drawing.Color.Transparent;
            lblLastSupplier.ForeColor = System.Drawing.Color.Navy;
            lblLastSupplier.Location = new System.Drawing.Point(7, 259);
            lblLastSupplier.Name = "lblLastSupplier";
            lblLastSupplier.Size = new System.Drawing.Size(176, 13);
            lblLastSupplier.TabIndex = 200;
            lblLastSupplier.Text = "---";
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.Navy;
            label2.Location = new System.Drawing.Point(189, 259);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(91, 13);
            label2.TabIndex = 199;
            label2.Text = "آخرین تامین کننده:";
            // 
            // nebBuyPrice
            // 
            nebBuyPrice.AllowDot = false;
            nebBuyPrice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nebBuyPrice.IsForce = false;
            nebBuyPrice.IsNumber = false;
            nebBuyPrice.IsPhone = false;
            nebBuyPrice.Location = new System.Drawing.Point(35, 280);
            nebBuyPrice.MaxLength = 28;
            nebBuyPrice.Name = "nebBuyPrice";
            nebBuyPrice.Property = null;
            nebBuyPrice.RaiseEvent = true;
            nebBuyPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebBuyPrice.Size = new System.Drawing.Size(148, 21);
            nebBuyPrice.TabIndex = 3;
            nebBuyPrice.Text = "0";
            nebBuyPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nebBuyPrice.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebBuyPrice.TextChanged += nebBuyPrice_TextChanged;
            nebBuyPrice.KeyDown += nebBuyPrice_KeyDown;
            // 
            // nebLastPrice
            // 
            nebLastPrice.AllowDot = false;
            nebLastPrice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nebLastPrice.IsForce = false;
            nebLastPrice.IsNumber = false;
            nebLastPrice.IsPhone = false;
            nebLastPrice.Location = new System.Drawing.Point(35, 188);
            nebLastPrice.MaxLength = 28;
            nebLastPrice.Name = "nebLastPrice";
            nebLastPrice.Property = null;
            nebLastPrice.RaiseEvent = true;
            nebLastPrice.ReadOnly = true;
            nebLastPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebLastPrice.Size = new System.Drawing.Size(148, 21);
            nebLastPrice.TabIndex = 3;
            nebLastPrice.TabStop = false;
            nebLastPrice.Text = "0";
            nebLastPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nebLastPrice.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = System.Drawing.Color.Transparent;
            label17.ForeColor = System.Drawing.Color.Navy;
            label17.Location = new System.Drawing.Point(7, 283);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(24, 13);
            label17.TabIndex = 196;
            label17.Text = "ریال";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = System.Drawing.Color.Transparent;
            label16.ForeColor = System.Drawing.Color.Navy;
            label16.Location = new System.Drawing.Point(7, 191);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(24, 13);
            label16.TabIndex = 195;
            label16.Text = "ریال";
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.ForeColor = System.Drawing.Color.Navy;
            label3.Location = new System.Drawing.Point(189, 283);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(86, 13);
            label3.TabIndex = 194;
            label3.Text = "قیمت خرید جدید:";
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.ForeColor = System.Drawing.Color.Navy;
            label6.Location = new System.Drawing.Point(189, 191);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(90, 13);
            label6.TabIndex = 193;
            label6.Text = "آخرین قیمت خرید:";
            // 
            // lblSelectedGood
            // 
            lblSelectedGood.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblSelectedGood.BackColor = System.Drawing.Color.AliceBlue;
            lblSelectedGood.ForeColor = System.Drawing.Color.Navy;
            lblSelectedGood.Location = new System.Drawing.Point(15, 107);
            lblSelectedGood.Name = "lblSelectedGood";
            lblSelectedGood.Size = new System.Drawing.Size(261, 30);
            lblSelectedGood.TabIndex = 190;
            lblSelectedGood.Text = "گروه کالا -> نام کالا";
            lblSelectedGood.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBottom
            // 
            pnlBottom.AutoScroll = true;
            pnlBottom.Controls.Add(rdoOrderBy);
            pnlBottom.Controls.Add(rdoBuy);
            pnlBottom.Controls.Add(tableLayoutPanel2);
            pnlBottom.Controls.Add(nudInvoiceRialDiscount);
            pnlBottom.Controls.Add(cmbStores);
            pnlBottom.Controls.Add(label20);
            pnlBottom.Controls.Add(label29);
            pnlBottom.Controls.Add(txtDescription);
            pnlBottom.Controls.Add(nudInvoicePercentDiscount);
            pnlBottom.Controls.Add(label14);
            pnlBottom.Controls.Add(label18);
            pnlBottom.Controls.Add(label22);
            pnlBottom.Controls.Add(grpBuyOutlay);
            pnlBottom.Controls.Add(lblScrollBottom);
            pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlBottom.Location = new System.Drawing.Point(0, 513);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new System.Drawing.Size(762, 163);
            pnlBottom.TabIndex = 4;
            // 
            // rdoOrderBy
            // 
            rdoOrderBy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            rdoOrderBy.AutoSize = true;
            rdoOrderBy.Location = new System.Drawing.Point(503, 143);
            rdoOrderBy.Name = "rdoOrderBy";
            rdoOrderBy.Size = new System.Drawing.Size(86, 17);
            rdoOrderBy.TabIndex = 286;
            rdoOrderBy.Text = "سفارش خرید";
            rdoOrderBy.UseVisualStyleBackColor = true;
            // 
            // rdoBuy
            // 
            rdoBuy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            rdoBuy.AutoSize = true;
            rdoBuy.Checked = true;
            rdoBuy.Location = new System.Drawing.Point(599, 143);
            rdoBuy.Name = "rdoBuy";
            rdoBuy.Size = new System.Drawing.Size(46, 17);
            rdoBuy.TabIndex = 285;
            rdoBuy.TabStop = true;
            rdoBuy.Text = "خرید";
            rdoBuy.UseVisualStyleBackColor = true;
            rdoBuy.CheckedChanged += rdoBuy_CheckedChanged;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            tableLayoutPanel2.ColumnCount = 5;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel2.Controls.Add(nebTotalCount, 1, 1);
            tableLayoutPanel2.Controls.Add(label27, 0, 0);
            tableLayoutPanel2.Controls.Add(label24, 2, 0);
            tableLayoutPanel2.Controls.Add(label35, 1, 0);
            tableLayoutPanel2.Controls.Add(nebTotalAmount, 0, 1);
            tableLayoutPanel2.Controls.Add(nebTotalDiscount, 2, 1);
            tableLayoutPanel2.Controls.Add(nebPayble, 4, 1);
            tableLayoutPanel2.Controls.Add(lblTax, 3, 0);
            tableLayoutPanel2.Controls.Add(label33, 4, 0);
            tableLayoutPanel2.Controls.Add(nebTotalTax, 3, 1);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new System.Drawing.Size(762, 53);
            tableLayoutPanel2.TabIndex = 283;
            // 
            // nebTotalCount
            // 
            nebTotalCount.AllowDot = false;
            nebTotalCount.Dock = System.Windows.Forms.DockStyle.Fill;
            nebTotalCount.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            nebTotalCount.ForeColor = System.Drawing.Color.Green;
            nebTotalCount.IsForce = false;
            nebTotalCount.IsNumber = false;
            nebTotalCount.IsPhone = false;
            nebTotalCount.Location = new System.Drawing.Point(461, 22);
            nebTotalCount.MaxLength = 30;
            nebTotalCount.Name = "nebTotalCount";
            nebTotalCount.Property = null;
            nebTotalCount.RaiseEvent = true;
            nebTotalCount.ReadOnly = true;
            nebTotalCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebTotalCount.Size = new System.Drawing.Size(144, 26);
            nebTotalCount.TabIndex = 259;
            nebTotalCount.TabStop = false;
            nebTotalCount.Text = "0";
            nebTotalCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nebTotalCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label27
            // 
            label27.BackColor = System.Drawing.Color.Transparent;
            label27.Dock = System.Windows.Forms.DockStyle.Fill;
            label27.ForeColor = System.Drawing.Color.Navy;
            label27.Location = new System.Drawing.Point(613, 2);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(144, 15);
            label27.TabIndex = 287;
            label27.Text = "جمع کل";
            label27.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label24
            // 
            label24.BackColor = System.Drawing.Color.Transparent;
            label24.Dock = System.Windows.Forms.DockStyle.Fill;
            label24.ForeColor = System.Drawing.Color.Navy;
            label24.Location = new System.Drawing.Point(309, 2);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(144, 15);
            label24.TabIndex = 257;
            label24.Text = "جمع تخفیف";
            label24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label35
            // 
            label35.BackColor = System.Drawing.Color.Transparent;
            label35.Dock = System.Windows.Forms.DockStyle.Fill;
            label35.ForeColor = System.Drawing.Color.Navy;
            label35.Location = new System.Drawing.Point(461, 2);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(144, 15);
            label35.TabIndex = 258;
            label35.Text = "تعداد";
            label35.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // nebTotalAmount
            // 
            nebTotalAmount.AllowDot = false;
            nebTotalAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            nebTotalAmount.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            nebTotalAmount.ForeColor = System.Drawing.Color.Green;
            nebTotalAmount.IsForce = false;
            nebTotalAmount.IsNumber = false;
            nebTotalAmount.IsPhone = false;
            nebTotalAmount.Location = new System.Drawing.Point(613, 22);
            nebTotalAmount.MaxLength = 30;
            nebTotalAmount.Name = "nebTotalAmount";
            nebTotalAmount.Property = null;
            nebTotalAmount.RaiseEvent = true;
            nebTotalAmount.ReadOnly = true;
            nebTotalAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebTotalAmount.Size = new System.Drawing.Size(144, 26);
            nebTotalAmount.TabIndex = 0;
            nebTotalAmount.TabStop = false;
            nebTotalAmount.Text = "0";
            nebTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nebTotalAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebTotalDiscount
            // 
            nebTotalDiscount.AllowDot = false;
            nebTotalDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            nebTotalDiscount.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            nebTotalDiscount.ForeColor = System.Drawing.Color.Green;
            nebTotalDiscount.IsForce = false;
            nebTotalDiscount.IsNumber = false;
            nebTotalDiscount.IsPhone = false;
            nebTotalDiscount.Location = new System.Drawing.Point(309, 22);
            nebTotalDiscount.MaxLength = 30;
            nebTotalDiscount.Name = "nebTotalDiscount";
            nebTotalDiscount.Property = null;
            nebTotalDiscount.RaiseEvent = true;
            nebTotalDiscount.ReadOnly = true;
            nebTotalDiscount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebTotalDiscount.Size = new System.Drawing.Size(144, 26);
            nebTotalDiscount.TabIndex = 1;
            nebTotalDiscount.TabStop = false;
            nebTotalDiscount.Text = "0";
            nebTotalDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nebTotalDiscount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebPayble
            // 
            nebPayble.AllowDot = false;
            nebPayble.Dock = System.Windows.Forms.DockStyle.Fill;
            nebPayble.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            nebPayble.ForeColor = System.Drawing.Color.Maroon;
            nebPayble.IsForce = false;
            nebPayble.IsNumber = false;
            nebPayble.IsPhone = false;
            nebPayble.Location = new System.Drawing.Point(5, 22);
            nebPayble.MaxLength = 30;
            nebPayble.Name = "nebPayble";
            nebPayble.Property = null;
            nebPayble.RaiseEvent = true;
            nebPayble.ReadOnly = true;
            nebPayble.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebPayble.Size = new System.Drawing.Size(144, 26);
            nebPayble.TabIndex = 3;
            nebPayble.TabStop = false;
            nebPayble.Text = "0";
            nebPayble.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nebPayble.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblTax
            // 
            lblTax.BackColor = System.Drawing.Color.Transparent;
            lblTax.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTax.ForeColor = System.Drawing.Color.Navy;
            lblTax.Location = new System.Drawing.Point(157, 2);
            lblTax.Name = "lblTax";
            lblTax.Size = new System.Drawing.Size(144, 15);
            lblTax.TabIndex = 179;
            lblTax.Text = "مالیات و عوارض";
            lblTax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label33
            // 
            label33.BackColor = System.Drawing.Color.Transparent;
            label33.Dock = System.Windows.Forms.DockStyle.Fill;
            label33.ForeColor = System.Drawing.Color.Navy;
            label33.Location = new System.Drawing.Point(5, 2);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(144, 15);
            label33.TabIndex = 176;
            label33.Text = "قابل پرداخت";
            label33.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // nebTotalTax
            // 
            nebTotalTax.AllowDot = false;
            nebTotalTax.Dock = System.Windows.Forms.DockStyle.Fill;
            nebTotalTax.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            nebTotalTax.ForeColor = System.Drawing.Color.Green;
            nebTotalTax.IsForce = false;
            nebTotalTax.IsNumber = false;
            nebTotalTax.IsPhone = false;
            nebTotalTax.Location = new System.Drawing.Point(157, 22);
            nebTotalTax.MaxLength = 30;
            nebTotalTax.Name = "nebTotalTax";
            nebTotalTax.Property = null;
            nebTotalTax.RaiseEvent = true;
            nebTotalTax.ReadOnly = true;
            nebTotalTax.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebTotalTax.Size = new System.Drawing.Size(144, 26);
            nebTotalTax.TabIndex = 2;
            nebTotalTax.TabStop = false;
            nebTotalTax.Text = "0";
            nebTotalTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nebTotalTax.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nudInvoiceRialDiscount
            // 
            nudInvoiceRialDiscount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nudInvoiceRialDiscount.Location = new System.Drawing.Point(444, 79);
            nudInvoiceRialDiscount.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            nudInvoiceRialDiscount.Name = "nudInvoiceRialDiscount";
            nudInvoiceRialDiscount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nudInvoiceRialDiscount.Size = new System.Drawing.Size(91, 21);
            nudInvoiceRialDiscount.TabIndex = 2;
            nudInvoiceRialDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudInvoiceRialDiscount.ThousandsSeparator = true;
            nudInvoiceRialDiscount.ValueChanged += nudInvoiceRialDiscount_ValueChanged;
            // 
            // cmbStores
            // 
            cmbStores.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmbStores.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbStores.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbStores.FormattingEnabled = true;
            cmbStores.IsForce = true;
            cmbStores.Location = new System.Drawing.Point(444, 55);
            cmbStores.Name = "cmbStores";
            cmbStores.Property = null;
            cmbStores.Size = new System.Drawing.Size(201, 21);
            cmbStores.TabIndex = 0;
            // 
            // label20
            // 
            label20.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label20.AutoSize = true;
            label20.BackColor = System.Drawing.Color.Transparent;
            label20.ForeColor = System.Drawing.Color.Navy;
            label20.Location = new System.Drawing.Point(651, 108);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(51, 13);
            label20.TabIndex = 215;
            label20.Text = "توضیحات:";
            // 
            // label29
            // 
            label29.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label29.AutoSize = true;
            label29.BackColor = System.Drawing.Color.Transparent;
            label29.ForeColor = System.Drawing.Color.Navy;
            label29.Location = new System.Drawing.Point(651, 59);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(28, 13);
            label29.TabIndex = 242;
            label29.Text = "انبار:";
            // 
            // txtDescription
            // 
            txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            txtDescription.ChangeFocusOnEnter = true;
            txtDescription.IsEnglishBox = false;
            txtDescription.IsForce = false;
            txtDescription.Location = new System.Drawing.Point(444, 106);
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.Property = null;
            txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtDescription.Size = new System.Drawing.Size(201, 35);
            txtDescription.TabIndex = 4;
            // 
            // nudInvoicePercentDiscount
            // 
            nudInvoicePercentDiscount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nudInvoicePercentDiscount.DecimalPlaces = 2;
            nudInvoicePercentDiscount.Location = new System.Drawing.Point(554, 79);
            nudInvoicePercentDiscount.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            nudInvoicePercentDiscount.Name = "nudInvoicePercentDiscount";
            nudInvoicePercentDiscount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nudInvoicePercentDiscount.Size = new System.Drawing.Size(91, 21);
            nudInvoicePercentDiscount.TabIndex = 1;
            nudInvoicePercentDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudInvoicePercentDiscount.ThousandsSeparator = true;
            nudInvoicePercentDiscount.ValueChanged += nudInvoicePercentDiscount_ValueChanged;
            // 
            // label14
            // 
            label14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label14.AutoSize = true;
            label14.BackColor = System.Drawing.Color.Transparent;
            label14.ForeColor = System.Drawing.Color.Navy;
            label14.Location = new System.Drawing.Point(651, 83);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(108, 13);
            label14.TabIndex = 216;
            label14.Text = "تخفیف روی کل فاکتور:";
            // 
            // label18
            // 
            label18.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label18.AutoSize = true;
            label18.BackColor = System.Drawing.Color.Transparent;
            label18.ForeColor = System.Drawing.Color.Navy;
            label18.Location = new System.Drawing.Point(537, 83);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(18, 13);
            label18.TabIndex = 222;
            label18.Text = "%";
            // 
            // label22
            // 
            label22.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label22.AutoSize = true;
            label22.BackColor = System.Drawing.Color.Transparent;
            label22.ForeColor = System.Drawing.Color.Navy;
            label22.Location = new System.Drawing.Point(414, 83);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(24, 13);
            label22.TabIndex = 223;
            label22.Text = "ریال";
            // 
            // grpBuyOutlay
            // 
            grpBuyOutlay.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            grpBuyOutlay.Controls.Add(rdoAddOutlayToDoc);
            grpBuyOutlay.Controls.Add(label25);
            grpBuyOutlay.Controls.Add(label26);
            grpBuyOutlay.Controls.Add(cmbAccountNumbers);
            grpBuyOutlay.Controls.Add(cmbBanks);
            grpBuyOutlay.Controls.Add(nebBuyOutlay);
            grpBuyOutlay.Controls.Add(label12);
            grpBuyOutlay.Controls.Add(rdoBuyOutlayCart);
            grpBuyOutlay.Controls.Add(rdoBuyOutlayCash);
            grpBuyOutlay.Location = new System.Drawing.Point(101, 50);
            grpBuyOutlay.Name = "grpBuyOutlay";
            grpBuyOutlay.Size = new System.Drawing.Size(307, 110);
            grpBuyOutlay.TabIndex = 5;
            grpBuyOutlay.Text = "هزینه های خرید";
            grpBuyOutlay.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // rdoAddOutlayToDoc
            // 
            rdoAddOutlayToDoc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            rdoAddOutlayToDoc.AutoSize = true;
            rdoAddOutlayToDoc.Enabled = false;
            rdoAddOutlayToDoc.Location = new System.Drawing.Point(9, 41);
            rdoAddOutlayToDoc.Name = "rdoAddOutlayToDoc";
            rdoAddOutlayToDoc.Size = new System.Drawing.Size(116, 17);
            rdoAddOutlayToDoc.TabIndex = 293;
            rdoAddOutlayToDoc.Text = "به فاکتور اضافه شود";
            rdoAddOutlayToDoc.UseVisualStyleBackColor = true;
            rdoAddOutlayToDoc.CheckedChanged += rdoAddOutlayToDoc_CheckedChanged;
            // 
            // label25
            // 
            label25.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label25.AutoSize = true;
            label25.ForeColor = System.Drawing.Color.Navy;
            label25.Location = new System.Drawing.Point(224, 89);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(75, 13);
            label25.TabIndex = 292;
            label25.Text = "شماره حساب:";
            // 
            // label26
            // 
            label26.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label26.AutoSize = true;
            label26.ForeColor = System.Drawing.Color.Navy;
            label26.Location = new System.Drawing.Point(224, 64);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(31, 13);
            label26.TabIndex = 291;
            label26.Text = "بانک:";
            // 
            // cmbAccountNumbers
            // 
            cmbAccountNumbers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmbAccountNumbers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbAccountNumbers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbAccountNumbers.Enabled = false;
            cmbAccountNumbers.FormattingEnabled = true;
            cmbAccountNumbers.IsForce = true;
            cmbAccountNumbers.Location = new System.Drawing.Point(9, 85);
            cmbAccountNumbers.Name = "cmbAccountNumbers";
            cmbAccountNumbers.Property = null;
            cmbAccountNumbers.Size = new System.Drawing.Size(214, 21);
            cmbAccountNumbers.TabIndex = 4;
            // 
            // cmbBanks
            // 
            cmbBanks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmbBanks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbBanks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbBanks.Enabled = false;
            cmbBanks.FormattingEnabled = true;
            cmbBanks.IsForce = true;
            cmbBanks.Location = new System.Drawing.Point(9, 60);
            cmbBanks.Name = "cmbBanks";
            cmbBanks.Property = null;
            cmbBanks.Size = new System.Drawing.Size(214, 21);
            cmbBanks.TabIndex = 3;
            cmbBanks.SelectedIndexChanged += cmbBanks_SelectedIndexChanged;
            // 
            // nebBuyOutlay
            // 
            nebBuyOutlay.AllowDot = false;
            nebBuyOutlay.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nebBuyOutlay.IsForce = false;
            nebBuyOutlay.IsNumber = false;
            nebBuyOutlay.IsPhone = false;
            nebBuyOutlay.Location = new System.Drawing.Point(9, 17);
            nebBuyOutlay.MaxLength = 28;
            nebBuyOutlay.Name = "nebBuyOutlay";
            nebBuyOutlay.Property = null;
            nebBuyOutlay.RaiseEvent = true;
            nebBuyOutlay.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebBuyOutlay.Size = new System.Drawing.Size(214, 21);
            nebBuyOutlay.TabIndex = 0;
            nebBuyOutlay.Text = "0";
            nebBuyOutlay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nebBuyOutlay.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebBuyOutlay.TextChanged += nebBuyOutlay_TextChanged;
            // 
            // label12
            // 
            label12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label12.AutoSize = true;
            label12.BackColor = System.Drawing.Color.Transparent;
            label12.ForeColor = System.Drawing.Color.Navy;
            label12.Location = new System.Drawing.Point(224, 20);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(31, 13);
            label12.TabIndex = 196;
            label12.Text = "مبلغ:";
            // 
            // rdoBuyOutlayCart
            // 
            rdoBuyOutlayCart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            rdoBuyOutlayCart.AutoSize = true;
            rdoBuyOutlayCart.Enabled = false;
            rdoBuyOutlayCart.Location = new System.Drawing.Point(131, 41);
            rdoBuyOutlayCart.Name = "rdoBuyOutlayCart";
            rdoBuyOutlayCart.Size = new System.Drawing.Size(46, 17);
            rdoBuyOutlayCart.TabIndex = 2;
            rdoBuyOutlayCart.Text = "کارت";
            rdoBuyOutlayCart.UseVisualStyleBackColor = true;
            rdoBuyOutlayCart.CheckedChanged += rdoBuyOutlayCart_CheckedChanged;
            // 
            // rdoBuyOutlayCash
            // 
            rdoBuyOutlayCash.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            rdoBuyOutlayCash.AutoSize = true;
            rdoBuyOutlayCash.Checked = true;
            rdoBuyOutlayCash.Enabled = false;
            rdoBuyOutlayCash.Location = new System.Drawing.Point(183, 41);
            rdoBuyOutlayCash.Name = "rdoBuyOutlayCash";
            rdoBuyOutlayCash.Size = new System.Drawing.Size(40, 17);
            rdoBuyOutlayCash.TabIndex = 1;
            rdoBuyOutlayCash.TabStop = true;
            rdoBuyOutlayCash.Text = "نقد";
            rdoBuyOutlayCash.UseVisualStyleBackColor = true;
            // 
            // lblScrollBottom
            // 
            lblScrollBottom.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            lblScrollBottom.Location = new System.Drawing.Point(110, 109);
            lblScrollBottom.Name = "lblScrollBottom";
            lblScrollBottom.Size = new System.Drawing.Size(640, 13);
            lblScrollBottom.TabIndex = 284;
            // 
            // nebReminderSupplierAccount
            // 
            nebReminderSupplierAccount.AllowDot = false;
            nebReminderSupplierAccount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nebReminderSupplierAccount.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            nebReminderSupplierAccount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            nebReminderSupplierAccount.ForeColor = System.Drawing.Color.Black;
            nebReminderSupplierAccount.IsForce = false;
            nebReminderSupplierAccount.IsNumber = false;
            nebReminderSupplierAccount.IsPhone = false;
            nebReminderSupplierAccount.Location = new System.Drawing.Point(88, 97);
            nebReminderSupplierAccount.MaxLength = 30;
            nebReminderSupplierAccount.Name = "nebReminderSupplierAccount";
            nebReminderSupplierAccount.Property = null;
            nebReminderSupplierAccount.RaiseEvent = true;
            nebReminderSupplierAccount.ReadOnly = true;
            nebReminderSupplierAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebReminderSupplierAccount.Size = new System.Drawing.Size(130, 22);
            nebReminderSupplierAccount.TabIndex = 5;
            nebReminderSupplierAccount.Text = "0";
            nebReminderSupplierAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nebReminderSupplierAccount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblSupplierState
            // 
            lblSupplierState.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblSupplierState.BackColor = System.Drawing.Color.Transparent;
            lblSupplierState.ForeColor = System.Drawing.Color.Navy;
            lblSupplierState.Location = new System.Drawing.Point(14, 101);
            lblSupplierState.Name = "lblSupplierState";
            lblSupplierState.Size = new System.Drawing.Size(70, 13);
            lblSupplierState.TabIndex = 255;
            lblSupplierState.Text = "---";
            // 
            // label32
            // 
            label32.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label32.AutoSize = true;
            label32.ForeColor = System.Drawing.Color.Navy;
            label32.Location = new System.Drawing.Point(225, 102);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(34, 13);
            label32.TabIndex = 247;
            label32.Text = "مانده:";
            // 
            // pnlTop
            // 
            pnlTop.AutoScroll = true;
            pnlTop.Controls.Add(panel1);
            pnlTop.Controls.Add(lblScrollTop);
            pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTop.Location = new System.Drawing.Point(0, 50);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new System.Drawing.Size(762, 178);
            pnlTop.TabIndex = 2;
            pnlTop.SizeChanged += pnlTop_SizeChanged;
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            panel1.Controls.Add(grpSupplier);
            panel1.Controls.Add(grpAuto);
            panel1.Controls.Add(grpManual);
            panel1.Location = new System.Drawing.Point(29, 4);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(730, 168);
            panel1.TabIndex = 3;
            // 
            // grpSupplier
            // 
            grpSupplier.Controls.Add(btnShowBuyDocs);
            grpSupplier.Controls.Add(btnShowMoeinDetail);
            grpSupplier.Controls.Add(nebOurCredit);
            grpSupplier.Controls.Add(label15);
            grpSupplier.Controls.Add(txtSupplier);
            grpSupplier.Controls.Add(nebReminderAccountWithCheque);
            grpSupplier.Controls.Add(lblReminderStateWithCheque);
            grpSupplier.Controls.Add(label37);
            grpSupplier.Controls.Add(cmbMarketer);
            grpSupplier.Controls.Add(nebReminderSupplierAccount);
            grpSupplier.Controls.Add(lblSupplierState);
            grpSupplier.Controls.Add(nebSupplierCode);
            grpSupplier.Controls.Add(label32);
            grpSupplier.Controls.Add(btnEditMarketer);
            grpSupplier.Controls.Add(btnEditSupplier);
            grpSupplier.Controls.Add(label100);
            grpSupplier.Controls.Add(lblCompany);
            grpSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            grpSupplier.Location = new System.Drawing.Point(433, 0);
            grpSupplier.Name = "grpSupplier";
            grpSupplier.Size = new System.Drawing.Size(297, 168);
            grpSupplier.TabIndex = 0;
            grpSupplier.Text = "اطلاعات تامین کننده";
            grpSupplier.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnShowBuyDocs
            // 
            btnShowBuyDocs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnShowBuyDocs.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            btnShowBuyDocs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnShowBuyDocs.HighlightActiveButton = false;
            btnShowBuyDocs.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            btnShowBuyDocs.ImageSize = new System.Drawing.Size(16, 12);
            btnShowBuyDocs.Location = new System.Drawing.Point(119, 71);
            btnShowBuyDocs.Name = "btnShowBuyDocs";
            btnShowBuyDocs.Size = new System.Drawing.Size(99, 22);
            btnShowBuyDocs.TabIndex = 289;
            btnShowBuyDocs.Tag = "N";
            btnShowBuyDocs.Text = "فاکتورهای خرید";
            btnShowBuyDocs.ToolTipText = "نمایش فاکتورهای فروش";
            btnShowBuyDocs.VisualStyle = Janus.Windows.UI.VisualStyle.TwoPointZero;
            btnShowBuyDocs.Click += btnShowBuyDocs_Click;
            // 
            // btnShowMoeinDetail
            // 
            btnShowMoeinDetail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnShowMoeinDetail.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            btnShowMoeinDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnShowMoeinDetail.HighlightActiveButton = false;
            btnShowMoeinDetail.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            btnShowMoeinDetail.ImageSize = new System.Drawing.Size(16, 12);
            btnShowMoeinDetail.Location = new System.Drawing.Point(15, 71);
            btnShowMoeinDetail.Name = "btnShowMoeinDetail";
            btnShowMoeinDetail.Size = new System.Drawing.Size(99, 22);
            btnShowMoeinDetail.TabIndex = 288;
            btnShowMoeinDetail.Tag = "N";
            btnShowMoeinDetail.Text = "ریز معین";
            btnShowMoeinDetail.ToolTipText = "نمایش ریز معین";
            btnShowMoeinDetail.VisualStyle = Janus.Windows.UI.VisualStyle.TwoPointZero;
            btnShowMoeinDetail.Click += btnShowMoeinDetail_Click;
            // 
            // nebOurCredit
            // 
            nebOurCredit.AllowDot = false;
            nebOurCredit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nebOurCredit.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            nebOurCredit.ForeColor = System.Drawing.Color.Black;
            nebOurCredit.IsForce = false;
            nebOurCredit.IsNumber = false;
            nebOurCredit.IsPhone = false;
            nebOurCredit.Location = new System.Drawing.Point(88, 143);
            nebOurCredit.MaxLength = 30;
            nebOurCredit.Name = "nebOurCredit";
            nebOurCredit.Property = null;
            nebOurCredit.RaiseEvent = true;
            nebOurCredit.ReadOnly = true;
            nebOurCredit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebOurCredit.Size = new System.Drawing.Size(130, 21);
            nebOurCredit.TabIndex = 286;
            nebOurCredit.Text = "0";
            nebOurCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nebOurCredit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label15
            // 
            label15.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label15.AutoSize = true;
            label15.ForeColor = System.Drawing.Color.Navy;
            label15.Location = new System.Drawing.Point(225, 147);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(48, 13);
            label15.TabIndex = 287;
            label15.Text = "اعتبار ما:";
            // 
            // txtSupplier
            // 
            txtSupplier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtSupplier.BackColor = System.Drawing.Color.Transparent;
            txtSupplier.CheckActivity = true;
            txtSupplier.FindMoreThanOne = false;
            txtSupplier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtSupplier.ItemType = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
            txtSupplier.Location = new System.Drawing.Point(43, 18);
            txtSupplier.Name = "txtSupplier";
            txtSupplier.OpenUp = false;
            txtSupplier.RaiseEvent = false;
            txtSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtSupplier.SearchAnotherSupplier = false;
            txtSupplier.SearchPersonel = false;
            txtSupplier.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            txtSupplier.Size = new System.Drawing.Size(127, 26);
            txtSupplier.TabIndex = 285;
            txtSupplier.ItemSelected += txtSupplier_ItemSelected;
            txtSupplier.TextChange += txtSuppliers_TextChanged;
            // 
            // nebReminderAccountWithCheque
            // 
            nebReminderAccountWithCheque.AllowDot = false;
            nebReminderAccountWithCheque.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nebReminderAccountWithCheque.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            nebReminderAccountWithCheque.ForeColor = System.Drawing.Color.Black;
            nebReminderAccountWithCheque.IsForce = false;
            nebReminderAccountWithCheque.IsNumber = false;
            nebReminderAccountWithCheque.IsPhone = false;
            nebReminderAccountWithCheque.Location = new System.Drawing.Point(88, 120);
            nebReminderAccountWithCheque.MaxLength = 30;
            nebReminderAccountWithCheque.Name = "nebReminderAccountWithCheque";
            nebReminderAccountWithCheque.Property = null;
            nebReminderAccountWithCheque.RaiseEvent = true;
            nebReminderAccountWithCheque.ReadOnly = true;
            nebReminderAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebReminderAccountWithCheque.Size = new System.Drawing.Size(130, 21);
            nebReminderAccountWithCheque.TabIndex = 282;
            nebReminderAccountWithCheque.Text = "0";
            nebReminderAccountWithCheque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nebReminderAccountWithCheque.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblReminderStateWithCheque
            // 
            lblReminderStateWithCheque.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblReminderStateWithCheque.Location = new System.Drawing.Point(15, 122);
            lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
            lblReminderStateWithCheque.Size = new System.Drawing.Size(69, 15);
            lblReminderStateWithCheque.TabIndex = 284;
            lblReminderStateWithCheque.Text = "---";
            // 
            // label37
            // 
            label37.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label37.AutoSize = true;
            label37.ForeColor = System.Drawing.Color.Navy;
            label37.Location = new System.Drawing.Point(225, 124);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(66, 13);
            label37.TabIndex = 283;
            label37.Text = "مانده + چک:";
            // 
            // cmbMarketer
            // 
            cmbMarketer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbMarketer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbMarketer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbMarketer.FormattingEnabled = true;
            cmbMarketer.IsForce = false;
            cmbMarketer.Location = new System.Drawing.Point(43, 45);
            cmbMarketer.Name = "cmbMarketer";
            cmbMarketer.Property = null;
            cmbMarketer.Size = new System.Drawing.Size(175, 21);
            cmbMarketer.TabIndex = 3;
            // 
            // nebSupplierCode
            // 
            nebSupplierCode.AllowDot = false;
            nebSupplierCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nebSupplierCode.IsForce = false;
            nebSupplierCode.IsNumber = true;
            nebSupplierCode.IsPhone = false;
            nebSupplierCode.Location = new System.Drawing.Point(169, 18);
            nebSupplierCode.MaxLength = 28;
            nebSupplierCode.Name = "nebSupplierCode";
            nebSupplierCode.Property = null;
            nebSupplierCode.RaiseEvent = true;
            nebSupplierCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebSupplierCode.Size = new System.Drawing.Size(49, 21);
            nebSupplierCode.TabIndex = 0;
            nebSupplierCode.Text = "0";
            nebSupplierCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nebSupplierCode.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebSupplierCode.KeyPress += nebSupplierCode_KeyPress;
            // 
            // btnEditMarketer
            // 
            btnEditMarketer.Image = (System.Drawing.Image)resources.GetObject("btnEditMarketer.Image");
            btnEditMarketer.Location = new System.Drawing.Point(15, 45);
            btnEditMarketer.Name = "btnEditMarketer";
            btnEditMarketer.Size = new System.Drawing.Size(22, 22);
            btnEditMarketer.TabIndex = 4;
            btnEditMarketer.ToolTipText = "ویرایش بازاریاب";
            btnEditMarketer.VisualStyle = Janus.Windows.UI.VisualStyle.TwoPointZero;
            btnEditMarketer.Click += btnEditMarketer_Click;
            // 
            // btnEditSupplier
            // 
            btnEditSupplier.Image = (System.Drawing.Image)resources.GetObject("btnEditSupplier.Image");
            btnEditSupplier.Location = new System.Drawing.Point(15, 17);
            btnEditSupplier.Name = "btnEditSupplier";
            btnEditSupplier.Size = new System.Drawing.Size(22, 22);
            btnEditSupplier.TabIndex = 2;
            btnEditSupplier.ToolTipText = "ویرایش تامین کننده";
            btnEditSupplier.VisualStyle = Janus.Windows.UI.VisualStyle.TwoPointZero;
            btnEditSupplier.Click += btnEditSupplier_Click;
            // 
            // label100
            // 
            label100.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label100.AutoSize = true;
            label100.BackColor = System.Drawing.Color.Transparent;
            label100.ForeColor = System.Drawing.Color.Navy;
            label100.Location = new System.Drawing.Point(224, 17);
            label100.MinimumSize = new System.Drawing.Size(0, 20);
            label100.Name = "label100";
            label100.Size = new System.Drawing.Size(39, 20);
            label100.TabIndex = 113;
            label100.Text = "کد/نام:";
            label100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCompany
            // 
            lblCompany.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblCompany.AutoSize = true;
            lblCompany.BackColor = System.Drawing.Color.Transparent;
            lblCompany.ForeColor = System.Drawing.Color.Navy;
            lblCompany.Location = new System.Drawing.Point(224, 48);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new System.Drawing.Size(43, 13);
            lblCompany.TabIndex = 153;
            lblCompany.Text = "بازاریاب:";
            // 
            // grpAuto
            // 
            grpAuto.Controls.Add(lblLastManualDocNumber);
            grpAuto.Controls.Add(label1);
            grpAuto.Controls.Add(nebManualDocNumber);
            grpAuto.Controls.Add(pccManualDate);
            grpAuto.Controls.Add(lblDate);
            grpAuto.Controls.Add(lblInvoiceNumber);
            grpAuto.Dock = System.Windows.Forms.DockStyle.Left;
            grpAuto.Location = new System.Drawing.Point(219, 0);
            grpAuto.Name = "grpAuto";
            grpAuto.Size = new System.Drawing.Size(214, 168);
            grpAuto.TabIndex = 1;
            grpAuto.Text = "شماره و تاریخ دستی";
            grpAuto.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // lblLastManualDocNumber
            // 
            lblLastManualDocNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblLastManualDocNumber.BackColor = System.Drawing.Color.Transparent;
            lblLastManualDocNumber.ForeColor = System.Drawing.Color.Navy;
            lblLastManualDocNumber.Location = new System.Drawing.Point(36, 44);
            lblLastManualDocNumber.MinimumSize = new System.Drawing.Size(0, 20);
            lblLastManualDocNumber.Name = "lblLastManualDocNumber";
            lblLastManualDocNumber.Size = new System.Drawing.Size(98, 20);
            lblLastManualDocNumber.TabIndex = 157;
            lblLastManualDocNumber.Text = "0";
            lblLastManualDocNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.Navy;
            label1.Location = new System.Drawing.Point(135, 44);
            label1.MinimumSize = new System.Drawing.Size(0, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(70, 20);
            label1.TabIndex = 156;
            label1.Text = "آخرین شماره:";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nebManualDocNumber
            // 
            nebManualDocNumber.AllowDot = false;
            nebManualDocNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nebManualDocNumber.IsForce = false;
            nebManualDocNumber.IsNumber = true;
            nebManualDocNumber.IsPhone = false;
            nebManualDocNumber.Location = new System.Drawing.Point(36, 20);
            nebManualDocNumber.MaxLength = 28;
            nebManualDocNumber.Name = "nebManualDocNumber";
            nebManualDocNumber.Property = null;
            nebManualDocNumber.RaiseEvent = true;
            nebManualDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebManualDocNumber.Size = new System.Drawing.Size(100, 21);
            nebManualDocNumber.TabIndex = 0;
            nebManualDocNumber.Text = "0";
            nebManualDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nebManualDocNumber.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // pccManualDate
            // 
            pccManualDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            pccManualDate.CurrentDate = new System.DateTime(2012, 12, 3, 14, 49, 21, 0);
            pccManualDate.FormDayColor = System.Drawing.Color.Empty;
            pccManualDate.FormWeekColor = System.Drawing.Color.Empty;
            pccManualDate.Location = new System.Drawing.Point(6, 67);
            pccManualDate.MaximumSize = new System.Drawing.Size(873, 20);
            pccManualDate.MinimumSize = new System.Drawing.Size(130, 20);
            pccManualDate.Name = "pccManualDate";
            pccManualDate.Property = null;
            pccManualDate.Size = new System.Drawing.Size(130, 20);
            pccManualDate.TabIndex = 1;
            // 
            // lblDate
            // 
            lblDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblDate.AutoSize = true;
            lblDate.BackColor = System.Drawing.Color.Transparent;
            lblDate.ForeColor = System.Drawing.Color.Navy;
            lblDate.Location = new System.Drawing.Point(135, 66);
            lblDate.MinimumSize = new System.Drawing.Size(0, 20);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(64, 20);
            lblDate.TabIndex = 116;
            lblDate.Text = "تاریخ فاکتور :";
            lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInvoiceNumber
            // 
            lblInvoiceNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblInvoiceNumber.AutoSize = true;
            lblInvoiceNumber.BackColor = System.Drawing.Color.Transparent;
            lblInvoiceNumber.ForeColor = System.Drawing.Color.Navy;
            lblInvoiceNumber.Location = new System.Drawing.Point(135, 19);
            lblInvoiceNumber.MinimumSize = new System.Drawing.Size(0, 20);
            lblInvoiceNumber.Name = "lblInvoiceNumber";
            lblInvoiceNumber.Size = new System.Drawing.Size(73, 20);
            lblInvoiceNumber.TabIndex = 121;
            lblInvoiceNumber.Text = "شماره فاکتور :";
            lblInvoiceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpManual
            // 
            grpManual.Controls.Add(lblLastAutoDocNumber);
            grpManual.Controls.Add(label4);
            grpManual.Controls.Add(nebAutoDocNumber);
            grpManual.Controls.Add(pccAutoDate);
            grpManual.Controls.Add(label19);
            grpManual.Controls.Add(label21);
            grpManual.Dock = System.Windows.Forms.DockStyle.Left;
            grpManual.Location = new System.Drawing.Point(0, 0);
            grpManual.Name = "grpManual";
            grpManual.Size = new System.Drawing.Size(219, 168);
            grpManual.TabIndex = 2;
            grpManual.Text = "شماره و تاریخ خودکار";
            grpManual.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // lblLastAutoDocNumber
            // 
            lblLastAutoDocNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblLastAutoDocNumber.BackColor = System.Drawing.Color.Transparent;
            lblLastAutoDocNumber.ForeColor = System.Drawing.Color.Navy;
            lblLastAutoDocNumber.Location = new System.Drawing.Point(36, 45);
            lblLastAutoDocNumber.MinimumSize = new System.Drawing.Size(0, 20);
            lblLastAutoDocNumber.Name = "lblLastAutoDocNumber";
            lblLastAutoDocNumber.Size = new System.Drawing.Size(97, 20);
            lblLastAutoDocNumber.TabIndex = 159;
            lblLastAutoDocNumber.Text = "0";
            lblLastAutoDocNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.ForeColor = System.Drawing.Color.Navy;
            label4.Location = new System.Drawing.Point(137, 45);
            label4.MinimumSize = new System.Drawing.Size(0, 20);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(70, 20);
            label4.TabIndex = 158;
            label4.Text = "آخرین شماره:";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nebAutoDocNumber
            // 
            nebAutoDocNumber.AllowDot = false;
            nebAutoDocNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nebAutoDocNumber.Enabled = false;
            nebAutoDocNumber.IsForce = false;
            nebAutoDocNumber.IsNumber = true;
            nebAutoDocNumber.IsPhone = false;
            nebAutoDocNumber.Location = new System.Drawing.Point(36, 21);
            nebAutoDocNumber.MaxLength = 28;
            nebAutoDocNumber.Name = "nebAutoDocNumber";
            nebAutoDocNumber.Property = null;
            nebAutoDocNumber.RaiseEvent = true;
            nebAutoDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebAutoDocNumber.Size = new System.Drawing.Size(100, 21);
            nebAutoDocNumber.TabIndex = 0;
            nebAutoDocNumber.Text = "0";
            nebAutoDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nebAutoDocNumber.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // pccAutoDate
            // 
            pccAutoDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            pccAutoDate.CurrentDate = new System.DateTime(2012, 12, 3, 14, 49, 21, 0);
            pccAutoDate.Enabled = false;
            pccAutoDate.FormDayColor = System.Drawing.Color.Empty;
            pccAutoDate.FormWeekColor = System.Drawing.Color.Empty;
            pccAutoDate.Location = new System.Drawing.Point(6, 67);
            pccAutoDate.MaximumSize = new System.Drawing.Size(873, 20);
            pccAutoDate.MinimumSize = new System.Drawing.Size(130, 20);
            pccAutoDate.Name = "pccAutoDate";
            pccAutoDate.Property = null;
            pccAutoDate.Size = new System.Drawing.Size(130, 20);
            pccAutoDate.TabIndex = 1;
            // 
            // label19
            // 
            label19.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label19.AutoSize = true;
            label19.BackColor = System.Drawing.Color.Transparent;
            label19.ForeColor = System.Drawing.Color.Navy;
            label19.Location = new System.Drawing.Point(137, 67);
            label19.MinimumSize = new System.Drawing.Size(0, 20);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(64, 20);
            label19.TabIndex = 116;
            label19.Text = "تاریخ فاکتور :";
            label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            label21.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label21.AutoSize = true;
            label21.BackColor = System.Drawing.Color.Transparent;
            label21.ForeColor = System.Drawing.Color.Navy;
            label21.Location = new System.Drawing.Point(137, 20);
            label21.MinimumSize = new System.Drawing.Size(0, 20);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(82, 20);
            label21.TabIndex = 121;
            label21.Text = "شماره احتمالی:";
            label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScrollTop
            // 
            lblScrollTop.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblScrollTop.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            lblScrollTop.Location = new System.Drawing.Point(27, 71);
            lblScrollTop.Name = "lblScrollTop";
            lblScrollTop.Size = new System.Drawing.Size(732, 13);
            lblScrollTop.TabIndex = 285;
            // 
            // splitter1
            // 
            splitter1.BackColor = System.Drawing.Color.Silver;
            splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            splitter1.Location = new System.Drawing.Point(762, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(3, 676);
            splitter1.TabIndex = 5;
            splitter1.TabStop = false;
            // 
            // toolbar1
            // 
            toolbar1.AllowExit = false;
            toolbar1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            toolbar1.BackgroundImage = (System.Drawing.Image)resources.GetObject("toolbar1.BackgroundImage");
            toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            toolbar1.CancelButtonEnabled = false;
            toolbar1.CancelButtonVisible = true;
            toolbar1.DeleteButtonEnabled = true;
            toolbar1.DeleteButtonVisible = true;
            toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            toolbar1.EditButtonEnabled = true;
            toolbar1.EditButtonVisible = true;
            toolbar1.ExitButtonVisible = true;
            toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            toolbar1.FullScreenButtonVisible = true;
            toolbar1.HelpButtonVisible = true;
            toolbar1.Location = new System.Drawing.Point(0, 0);
            toolbar1.Mode = ToolbarMode.None;
            toolbar1.Name = "toolbar1";
            toolbar1.NewButtonEnabled = true;
            toolbar1.NewButtonVisible = true;
            toolbar1.PrintButtonVisible = false;
            toolbar1.PrintToolTipText = "چاپ";
            toolbar1.RaiseLoadEvent = true;
            toolbar1.RefreshButtonEnabled = true;
            toolbar1.RefreshButtonVisible = true;
            toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            toolbar1.SaveAndPrintButtonEnabled = false;
            toolbar1.SaveAndPrintButtonVisible = true;
            toolbar1.SaveButtonEnabled = false;
            toolbar1.SaveButtonVisible = true;
            toolbar1.SearchButtonVisible = false;
            toolbar1.SettingsButtonVisible = true;
            toolbar1.ShortCutButtonVisible = true;
            toolbar1.ShowPanelButtonVisible = false;
            toolbar1.Size = new System.Drawing.Size(762, 50);
            toolbar1.TabIndex = 0;
            toolbar1.NewButtonClick += toolbar1_NewButtonClick;
            toolbar1.EditButtonClick += toolbar1_EditButtonClick;
            toolbar1.CancelButtonClick += toolbar1_CancelButtonClick;
            toolbar1.DeleteButtonClick += toolbar1_DeleteButtonClick;
            toolbar1.SaveButtonClick += toolbar1_SaveButtonClick;
            toolbar1.SaveAndPrintButtonClick += toolbar1_SaveAndPrintButtonClick;
            toolbar1.RefreshButtonClick += toolbar1_RefreshButtonClick;
            toolbar1.PrintButtonClick += toolbar1_PrintButtonClick;
            toolbar1.ExitButtonClick += toolbar1_ExitButtonClick;
            toolbar1.HelpButtonClick += toolbar1_HelpButtonClick;
            toolbar1.SettingsButtonClick += toolbar1_SettingsButtonClick;
            // 
            // splitter2
            // 
            splitter2.BackColor = System.Drawing.Color.Silver;
            splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            splitter2.Location = new System.Drawing.Point(0, 510);
            splitter2.Name = "splitter2";
            splitter2.Size = new System.Drawing.Size(762, 3);
            splitter2.TabIndex = 6;
            splitter2.TabStop = false;
            // 
            // splitter3
            // 
            splitter3.BackColor = System.Drawing.Color.Silver;
            splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            splitter3.Location = new System.Drawing.Point(0, 228);
            splitter3.Name = "splitter3";
            splitter3.Size = new System.Drawing.Size(762, 3);
            splitter3.TabIndex = 7;
            splitter3.TabStop = false;
            // 
            // datagridView
            // 
            datagridView.AllowUserToAddRows = false;
            datagridView.AllowUserToDeleteRows = false;
            datagridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.PaleTurquoise;
            datagridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            datagridView.BackgroundColor = System.Drawing.Color.FromArgb(208, 228, 242);
            datagridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            datagridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("IRANSans(FaNum)", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            datagridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            datagridView.ColumnHeadersHeight = 30;
            datagridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { GoodID, Row, GoodCode, GoodName, Count, UnitPrice, Discount, RowDiscount, Tax, isGift, MainUnit, TotalPrice, HasTax, HasToll, CountBeforEdit, UnitPriceBeforEdit, BuyDetailID, StoreEnterDetailID, GoodGroupID });
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("IRANSans(FaNum)", 12F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            datagridView.DefaultCellStyle = dataGridViewCellStyle4;
            datagridView.Dock = System.Windows.Forms.DockStyle.Fill;
            datagridView.Font = new System.Drawing.Font("IRANSans(FaNum)", 10F);
            datagridView.Location = new System.Drawing.Point(0, 231);
            datagridView.MultiSelect = false;
            datagridView.Name = "datagridView";
            datagridView.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("IRANSans(FaNum)", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            datagridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            datagridView.RowHeadersVisible = false;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("IRANSans(FaNum)", 13F, System.Drawing.FontStyle.Bold);
            datagridView.RowsDefaultCellStyle = dataGridViewCellStyle10;
            datagridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("IRANSans(FaNum)", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            datagridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            datagridView.Size = new System.Drawing.Size(762, 279);
            datagridView.TabIndex = 8;
            datagridView.TabStop = false;
            datagridView.CellMouseDoubleClick += gridEX1_CellMouseDoubleClick;
            datagridView.ColumnWidthChanged += datagridView_ColumnWidthChanged;
            // 
            // GoodID
            // 
            GoodID.DataPropertyName = "GoodID";
            GoodID.HeaderText = "GoodID";
            GoodID.Name = "GoodID";
            GoodID.ReadOnly = true;
            GoodID.Visible = false;
            GoodID.Width = 78;
            // 
            // Row
            // 
            Row.DataPropertyName = "Row";
            Row.HeaderText = "ردیف";
            Row.Name = "Row";
            Row.ReadOnly = true;
            Row.Width = 62;
            // 
            // GoodCode
            // 
            GoodCode.DataPropertyName = "GoodCode";
            GoodCode.HeaderText = "کد کالا";
            GoodCode.Name = "GoodCode";
            GoodCode.ReadOnly = true;
            GoodCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            GoodCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            GoodCode.Width = 50;
            // 
            // GoodName
            // 
            GoodName.DataPropertyName = "GoodName";
            GoodName.HeaderText = "نام کالا";
            GoodName.Name = "GoodName";
            GoodName.ReadOnly = true;
            GoodName.Width = 71;
            // 
            // Count
            // 
            Count.DataPropertyName = "Count";
            Count.HeaderText = "تعداد";
            Count.Name = "Count";
            Count.ReadOnly = true;
            Count.Width = 61;
            // 
            // UnitPrice
            // 
            UnitPrice.DataPropertyName = "UnitPrice";
            dataGridViewCellStyle6.Format = "#,#";
            dataGridViewCellStyle6.NullValue = null;
            UnitPrice.DefaultCellStyle = dataGridViewCellStyle6;
            UnitPrice.HeaderText = "فی";
            UnitPrice.Name = "UnitPrice";
            UnitPrice.ReadOnly = true;
            UnitPrice.Width = 52;
            // 
            // Discount
            // 
            Discount.DataPropertyName = "Discount";
            dataGridViewCellStyle7.Format = "#,#";
            Discount.DefaultCellStyle = dataGridViewCellStyle7;
            Discount.HeaderText = "تخفیفات";
            Discount.Name = "Discount";
            Discount.ReadOnly = true;
            Discount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Discount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Discount.Visible = false;
            Discount.Width = 60;
            // 
            // RowDiscount
            // 
            RowDiscount.DataPropertyName = "RowDiscount";
            RowDiscount.HeaderText = "RowDiscount";
            RowDiscount.Name = "RowDiscount";
            RowDiscount.ReadOnly = true;
            RowDiscount.Visible = false;
            RowDiscount.Width = 114;
            // 
            // Tax
            // 
            Tax.DataPropertyName = "Tax";
            dataGridViewCellStyle8.Format = "#,#";
            Tax.DefaultCellStyle = dataGridViewCellStyle8;
            Tax.HeaderText = "مالیات و عوارض";
            Tax.Name = "Tax";
            Tax.ReadOnly = true;
            Tax.Width = 124;
            // 
            // isGift
            // 
            isGift.DataPropertyName = "isGift";
            isGift.HeaderText = "هدیه";
            isGift.Name = "isGift";
            isGift.ReadOnly = true;
            isGift.Width = 41;
            // 
            // MainUnit
            // 
            MainUnit.DataPropertyName = "MainUnit";
            MainUnit.HeaderText = "واحد کالا";
            MainUnit.Name = "MainUnit";
            MainUnit.ReadOnly = true;
            MainUnit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            MainUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            MainUnit.Width = 63;
            // 
            // TotalPrice
            // 
            TotalPrice.DataPropertyName = "TotalPrice";
            dataGridViewCellStyle9.Format = "#,#";
            TotalPrice.DefaultCellStyle = dataGridViewCellStyle9;
            TotalPrice.HeaderText = "جمع کل";
            TotalPrice.Name = "TotalPrice";
            TotalPrice.ReadOnly = true;
            TotalPrice.Width = 78;
            // 
            // HasTax
            // 
            HasTax.DataPropertyName = "HasTax";
            HasTax.HeaderText = "HasTax";
            HasTax.Name = "HasTax";
            HasTax.ReadOnly = true;
            HasTax.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            HasTax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            HasTax.Visible = false;
            HasTax.Width = 56;
            // 
            // HasToll
            // 
            HasToll.DataPropertyName = "HasToll";
            HasToll.HeaderText = "HasToll";
            HasToll.Name = "HasToll";
            HasToll.ReadOnly = true;
            HasToll.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            HasToll.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            HasToll.Visible = false;
            HasToll.Width = 56;
            // 
            // CountBeforEdit
            // 
            CountBeforEdit.DataPropertyName = "CountBeforEdit";
            CountBeforEdit.HeaderText = "CountBeforEdit";
            CountBeforEdit.Name = "CountBeforEdit";
            CountBeforEdit.ReadOnly = true;
            CountBeforEdit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            CountBeforEdit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            CountBeforEdit.Visible = false;
            CountBeforEdit.Width = 108;
            // 
            // UnitPriceBeforEdit
            // 
            UnitPriceBeforEdit.DataPropertyName = "UnitPriceBeforEdit";
            UnitPriceBeforEdit.HeaderText = "UnitPriceBeforEdit";
            UnitPriceBeforEdit.Name = "UnitPriceBeforEdit";
            UnitPriceBeforEdit.ReadOnly = true;
            UnitPriceBeforEdit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            UnitPriceBeforEdit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            UnitPriceBeforEdit.Visible = false;
            UnitPriceBeforEdit.Width = 124;
            // 
            // BuyDetailID
            // 
            BuyDetailID.DataPropertyName = "BuyDetailID";
            BuyDetailID.HeaderText = "BuyDetailID";
            BuyDetailID.Name = "BuyDetailID";
            BuyDetailID.ReadOnly = true;
            BuyDetailID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            BuyDetailID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            BuyDetailID.Visible = false;
            BuyDetailID.Width = 85;
            // 
            // StoreEnterDetailID
            // 
            StoreEnterDetailID.DataPropertyName = "StoreEnterDetailID";
            StoreEnterDetailID.HeaderText = "StoreEnterDetailID";
            StoreEnterDetailID.Name = "StoreEnterDetailID";
            StoreEnterDetailID.ReadOnly = true;
            StoreEnterDetailID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            StoreEnterDetailID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            StoreEnterDetailID.Visible = false;
            StoreEnterDetailID.Width = 129;
            // 
            // GoodGroupID
            // 
            GoodGroupID.DataPropertyName = "GoodGroupID";
            GoodGroupID.HeaderText = "GoodGroupID";
            GoodGroupID.Name = "GoodGroupID";
            GoodGroupID.ReadOnly = true;
            GoodGroupID.Visible = false;
            GoodGroupID.Width = 115;
            // 
            // BuyForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1050, 676);
            Controls.Add(datagridView);
            Controls.Add(splitter3);
            Controls.Add(splitter2);
            Controls.Add(pnlTop);
            Controls.Add(pnlBottom);
            Controls.Add(toolbar1);
            Controls.Add(splitter1);
            Controls.Add(pnlRight);
            KeyPreview = true;
            Name = "BuyForm";
            Text = "BuyForm";
            Activated += BuyForm_Activated;
            FormClosing += BuyForm_FormClosing;
            Load += BuyForm_Load;
            pnlRight.ResumeLayout(false);
            pnlRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudDiscountRial).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudDiscountPercent).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            pnlBottom.ResumeLayout(false);
            pnlBottom.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudInvoiceRialDiscount).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudInvoicePercentDiscount).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpBuyOutlay).EndInit();
            grpBuyOutlay.ResumeLayout(false);
            grpBuyOutlay.PerformLayout();
            pnlTop.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grpSupplier).EndInit();
            grpSupplier.ResumeLayout(false);
            grpSupplier.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grpAuto).EndInit();
            grpAuto.ResumeLayout(false);
            grpAuto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grpManual).EndInit();
            grpManual.ResumeLayout(false);
            grpManual.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)datagridView).EndInit();
            ResumeLayout(false);
        }
    }
}
