namespace ValvoTo.Forms.Buy
{
    partial class ReportBuyDetailForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private UserControls.Global.ToolbarUserControl toolbar1;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private System.Windows.Forms.Panel panel2;
        private UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private UserControls.Engin.MyCheckedBoxUserControl chkUser;
        private UserControls.Engin.MyCheckedBoxUserControl chkCash;
        private UserControls.Engin.MyComboBoxUserControl cmbUsers;
        private System.Windows.Forms.Label label3;
        private UserControls.Engin.MyComboBoxUserControl cmbCash;
        private System.Windows.Forms.Label label12;
        private UserControls.Engin.MyCheckedBoxUserControl chkDate;
        private UserControls.Engin.MyJanusButtonUserControl btnShow;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudToHour;
        private System.Windows.Forms.NumericUpDown nudToMinute;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudFromHour;
        private System.Windows.Forms.NumericUpDown nudFromMinute;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private UserControls.Engin.MyCheckedBoxUserControl chkCustomer;
        private UserControls.Global.ListTextBoxUserControl txtSupplier;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private UserControls.Global.GoodTextBoxUserControl goodTextBox;
        private System.Windows.Forms.Splitter splitter1;
        private UserControls.Engin.MyCheckedBoxUserControl chkGood;
        private UserControls.Engin.MyJanusButtonUserControl btnSelectGroup;
        private UserControls.Engin.MyCheckedBoxUserControl chkGroup;
        private System.Windows.Forms.Label lblSelectedGroup;
        private System.Windows.Forms.Label label15;
        private UserControls.Engin.MyTextBoxUserControl txtPropValue;
        private UserControls.Engin.MyComboBoxUserControl cmbProperties;
        private System.Windows.Forms.Label label14;
        private UserControls.Engin.MyCheckedBoxUserControl chkProp;
        private UserControls.Engin.MyJanusButtonUserControl btnOr;
        private UserControls.Engin.MyJanusButtonUserControl btnAnd;
        private System.Windows.Forms.RichTextBox txtPropConditions;
        private System.Windows.Forms.Label lblTotalDiscount;
        private System.Windows.Forms.Label label17;
        private UserControls.Engin.MyJanusButtonUserControl btnAddCondition;
        private UserControls.Engin.MyComboBoxUserControl cmbListValue;
        private UserControls.Engin.MyJanusButtonUserControl btnDeleteProps;
        private UserControls.Engin.MyRadioButtonUserControl rdoAutoDate;
        private UserControls.Engin.MyRadioButtonUserControl rdoManualDate;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportBuyDetailForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoAutoDate = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoManualDate = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.btnAddCondition = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.cmbListValue = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.btnDeleteProps = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.txtPropConditions = new System.Windows.Forms.RichTextBox();
            this.btnOr = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnAnd = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.lblSelectedGroup = new System.Windows.Forms.Label();
            this.txtPropValue = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.cmbProperties = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label14 = new System.Windows.Forms.Label();
            this.chkProp = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkGroup = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnSelectGroup = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkGood = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label11 = new System.Windows.Forms.Label();
            this.goodTextBox = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.label10 = new System.Windows.Forms.Label();
            this.chkCustomer = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.txtSupplier = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.nudToHour = new System.Windows.Forms.NumericUpDown();
            this.nudToMinute = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nudFromHour = new System.Windows.Forms.NumericUpDown();
            this.nudFromMinute = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkUser = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkCash = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.cmbUsers = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCash = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label12 = new System.Windows.Forms.Label();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTotalDiscount = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromMinute)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoAutoDate);
            this.panel1.Controls.Add(this.rdoManualDate);
            this.panel1.Controls.Add(this.btnAddCondition);
            this.panel1.Controls.Add(this.cmbListValue);
            this.panel1.Controls.Add(this.btnDeleteProps);
            this.panel1.Controls.Add(this.txtPropConditions);
            this.panel1.Controls.Add(this.btnOr);
            this.panel1.Controls.Add(this.btnAnd);
            this.panel1.Controls.Add(this.lblSelectedGroup);
            this.panel1.Controls.Add(this.txtPropValue);
            this.panel1.Controls.Add(this.cmbProperties);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.chkProp);
            this.panel1.Controls.Add(this.chkGroup);
            this.panel1.Controls.Add(this.btnSelectGroup);
            this.panel1.Controls.Add(this.chkGood);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.goodTextBox);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.chkCustomer);
            this.panel1.Controls.Add(this.txtSupplier);
            this.panel1.Controls.Add(this.nudToHour);
            this.panel1.Controls.Add(this.nudToMinute);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.nudFromHour);
            this.panel1.Controls.Add(this.nudFromMinute);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.chkDate);
            this.panel1.Controls.Add(this.chkUser);
            this.panel1.Controls.Add(this.chkCash);
            this.panel1.Controls.Add(this.cmbUsers);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbCash);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.pccTo);
            this.panel1.Controls.Add(this.pccFrom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1028, 223);
            this.panel1.TabIndex = 0;
            // 
            // rdoAutoDate
            // 
            this.rdoAutoDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAutoDate.AutoSize = true;
            this.rdoAutoDate.Location = new System.Drawing.Point(798, 34);
            this.rdoAutoDate.Name = "rdoAutoDate";
            this.rdoAutoDate.Size = new System.Drawing.Size(78, 17);
            this.rdoAutoDate.TabIndex = 102;
            this.rdoAutoDate.TabStop = true;
            this.rdoAutoDate.Text = "تاریخ خودکار";
            this.rdoAutoDate.UseVisualStyleBackColor = true;
            // 
            // rdoManualDate
            // 
            this.rdoManualDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoManualDate.AutoSize = true;
            this.rdoManualDate.Checked = true;
            this.rdoManualDate.Location = new System.Drawing.Point(882, 34);
            this.rdoManualDate.Name = "rdoManualDate";
            this.rdoManualDate.Size = new System.Drawing.Size(80, 17);
            this.rdoManualDate.TabIndex = 101;
            this.rdoManualDate.TabStop = true;
            this.rdoManualDate.Text = "تاریخ دستی";
            this.rdoManualDate.UseVisualStyleBackColor = true;
            // 
            // btnAddCondition
            // 
            this.btnAddCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddCondition.Enabled = false;
            this.btnAddCondition.Image = global::ValvoTo.Properties.Resources.Add;
            this.btnAddCondition.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnAddCondition.ImageSize = new System.Drawing.Size(12, 12);
            this.btnAddCondition.Location = new System.Drawing.Point(385, 127);
            this.btnAddCondition.Name = "btnAddCondition";
            this.btnAddCondition.Size = new System.Drawing.Size(22, 23);
            this.btnAddCondition.TabIndex = 19;
            this.btnAddCondition.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnAddCondition.Click += new System.EventHandler(this.btnAddCondition_Click);
            // 
            // cmbListValue
            // 
            this.cmbListValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbListValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbListValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbListValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbListValue.Enabled = false;
            this.cmbListValue.FormattingEnabled = true;
            this.cmbListValue.IsForce = true;
            this.cmbListValue.Location = new System.Drawing.Point(409, 129);
            this.cmbListValue.Name = "cmbListValue";
            this.cmbListValue.Property = null;
            this.cmbListValue.Size = new System.Drawing.Size(112, 21);
            this.cmbListValue.TabIndex = 18;
            this.cmbListValue.Visible = false;
            // 
            // btnDeleteProps
            // 
            this.btnDeleteProps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteProps.Enabled = false;
            this.btnDeleteProps.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteProps.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeleteProps.ImageSize = new System.Drawing.Size(15, 15);
            this.btnDeleteProps.Location = new System.Drawing.Point(335, 157);
            this.btnDeleteProps.Name = "btnDeleteProps";
            this.btnDeleteProps.Size = new System.Drawing.Size(22, 23);
            this.btnDeleteProps.TabIndex = 22;
            this.btnDeleteProps.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDeleteProps.Click += new System.EventHandler(this.btnDeleteProps_Click);
            // 
            // txtPropConditions
            // 
            this.txtPropConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPropConditions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPropConditions.Location = new System.Drawing.Point(360, 157);
            this.txtPropConditions.Name = "txtPropConditions";
            this.txtPropConditions.ReadOnly = true;
            this.txtPropConditions.Size = new System.Drawing.Size(338, 58);
            this.txtPropConditions.TabIndex = 100;
            this.txtPropConditions.Text = "";
            // 
            // btnOr
            // 
            this.btnOr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOr.Enabled = false;
            this.btnOr.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnOr.ImageSize = new System.Drawing.Size(22, 12);
            this.btnOr.Location = new System.Drawing.Point(335, 127);
            this.btnOr.Name = "btnOr";
            this.btnOr.Size = new System.Drawing.Size(22, 23);
            this.btnOr.TabIndex = 21;
            this.btnOr.Text = "یا";
            this.btnOr.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOr.Click += new System.EventHandler(this.btnOr_Click);
            // 
            // btnAnd
            // 
            this.btnAnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnd.Enabled = false;
            this.btnAnd.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnAnd.ImageSize = new System.Drawing.Size(22, 12);
            this.btnAnd.Location = new System.Drawing.Point(360, 127);
            this.btnAnd.Name = "btnAnd";
            this.btnAnd.Size = new System.Drawing.Size(22, 23);
            this.btnAnd.TabIndex = 20;
            this.btnAnd.Text = "و";
            this.btnAnd.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnAnd.Click += new System.EventHandler(this.btnAnd_Click);
            // 
            // lblSelectedGroup
            // 
            this.lblSelectedGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedGroup.Location = new System.Drawing.Point(335, 111);
            this.lblSelectedGroup.Name = "lblSelectedGroup";
            this.lblSelectedGroup.Size = new System.Drawing.Size(406, 13);
            this.lblSelectedGroup.TabIndex = 97;
            this.lblSelectedGroup.Text = "---";
            this.lblSelectedGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPropValue
            // 
            this.txtPropValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPropValue.ChangeFocusOnEnter = true;
            this.txtPropValue.Enabled = false;
            this.txtPropValue.IsEnglishBox = false;
            this.txtPropValue.IsForce = false;
            this.txtPropValue.Location = new System.Drawing.Point(410, 129);
            this.txtPropValue.Name = "txtPropValue";
            this.txtPropValue.Property = null;
            this.txtPropValue.Size = new System.Drawing.Size(111, 21);
            this.txtPropValue.TabIndex = 96;
            this.txtPropValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPropValue_KeyPress);
            // 
            // cmbProperties
            // 
            this.cmbProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbProperties.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbProperties.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbProperties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProperties.Enabled = false;
            this.cmbProperties.FormattingEnabled = true;
            this.cmbProperties.IsForce = true;
            this.cmbProperties.Location = new System.Drawing.Point(558, 129);
            this.cmbProperties.Name = "cmbProperties";
            this.cmbProperties.Property = null;
            this.cmbProperties.Size = new System.Drawing.Size(140, 21);
            this.cmbProperties.TabIndex = 17;
            this.cmbProperties.SelectedIndexChanged += new System.EventHandler(this.cmbProperties_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(698, 133);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 13);
            this.label14.TabIndex = 92;
            this.label14.Text = "ویژگی:";
            // 
            // chkProp
            // 
            this.chkProp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkProp.AutoSize = true;
            this.chkProp.Location = new System.Drawing.Point(314, 132);
            this.chkProp.Name = "chkProp";
            this.chkProp.Property = null;
            this.chkProp.Size = new System.Drawing.Size(15, 14);
            this.chkProp.TabIndex = 91;
            this.chkProp.UseVisualStyleBackColor = true;
            this.chkProp.CheckedChanged += new System.EventHandler(this.chkProp_CheckedChanged);
            // 
            // chkGroup
            // 
            this.chkGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGroup.AutoSize = true;
            this.chkGroup.Location = new System.Drawing.Point(314, 85);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Property = null;
            this.chkGroup.Size = new System.Drawing.Size(15, 14);
            this.chkGroup.TabIndex = 16;
            this.chkGroup.UseVisualStyleBackColor = true;
            this.chkGroup.CheckedChanged += new System.EventHandler(this.chkGroup_CheckedChanged);
            // 
            // btnSelectGroup
            // 
            this.btnSelectGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectGroup.Enabled = false;
            this.btnSelectGroup.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSelectGroup.ImageSize = new System.Drawing.Size(22, 12);
            this.btnSelectGroup.Location = new System.Drawing.Point(335, 77);
            this.btnSelectGroup.Name = "btnSelectGroup";
            this.btnSelectGroup.Size = new System.Drawing.Size(406, 30);
            this.btnSelectGroup.TabIndex = 15;
            this.btnSelectGroup.Text = "انتخاب گروه کالا";
            this.btnSelectGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSelectGroup.Click += new System.EventHandler(this.btnSelectGroup_Click);
            // 
            // chkGood
            // 
            this.chkGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGood.AutoSize = true;
            this.chkGood.Location = new System.Drawing.Point(314, 12);
            this.chkGood.Name = "chkGood";
            this.chkGood.Property = null;
            this.chkGood.Size = new System.Drawing.Size(15, 14);
            this.chkGood.TabIndex = 14;
            this.chkGood.UseVisualStyleBackColor = true;
            this.chkGood.CheckedChanged += new System.EventHandler(this.chkGood_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.BackColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(747, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(2, 206);
            this.label11.TabIndex = 86;
            // 
            // goodTextBox
            // 
            this.goodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBox.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBox.Count = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.goodTextBox.Enabled = false;
            this.goodTextBox.EnabledSearchButton = true;
            this.goodTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBox.IsSaleForm = false;
            this.goodTextBox.Location = new System.Drawing.Point(335, 6);
            this.goodTextBox.Name = "goodTextBox";
            this.goodTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBox.SearchChattelsGood = false;
            this.goodTextBox.SelectedGood = null;
            this.goodTextBox.ShortName = false;
            this.goodTextBox.ShowGoodsList = true;
            this.goodTextBox.Size = new System.Drawing.Size(406, 62);
            this.goodTextBox.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(967, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 13);
            this.label10.TabIndex = 84;
            this.label10.Text = "تامین کننده:";
            // 
            // chkCustomer
            // 
            this.chkCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCustomer.AutoSize = true;
            this.chkCustomer.Location = new System.Drawing.Point(760, 9);
            this.chkCustomer.Name = "chkCustomer";
            this.chkCustomer.Property = null;
            this.chkCustomer.Size = new System.Drawing.Size(15, 14);
            this.chkCustomer.TabIndex = 1;
            this.chkCustomer.UseVisualStyleBackColor = true;
            this.chkCustomer.CheckedChanged += new System.EventHandler(this.chkCustomerID_CheckedChanged);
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
            this.txtSupplier.Location = new System.Drawing.Point(779, 6);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.RaiseEvent = false;
            this.txtSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSupplier.SearchAnotherSupplier = false;
            this.txtSupplier.SearchPersonel = false;
            this.txtSupplier.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSupplier.Size = new System.Drawing.Size(183, 26);
            this.txtSupplier.TabIndex = 0;
            // 
            // nudToHour
            // 
            this.nudToHour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudToHour.Location = new System.Drawing.Point(863, 133);
            this.nudToHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudToHour.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudToHour.Name = "nudToHour";
            this.nudToHour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudToHour.Size = new System.Drawing.Size(45, 21);
            this.nudToHour.TabIndex = 8;
            this.nudToHour.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // nudToMinute
            // 
            this.nudToMinute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudToMinute.Location = new System.Drawing.Point(917, 133);
            this.nudToMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudToMinute.Name = "nudToMinute";
            this.nudToMinute.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudToMinute.Size = new System.Drawing.Size(45, 21);
            this.nudToMinute.TabIndex = 7;
            this.nudToMinute.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(967, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 78;
            this.label5.Text = "ساعت:";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(908, 137);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 13);
            this.label7.TabIndex = 81;
            this.label7.Text = ":";
            // 
            // nudFromHour
            // 
            this.nudFromHour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudFromHour.Location = new System.Drawing.Point(863, 80);
            this.nudFromHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudFromHour.Name = "nudFromHour";
            this.nudFromHour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudFromHour.Size = new System.Drawing.Size(45, 21);
            this.nudFromHour.TabIndex = 5;
            // 
            // nudFromMinute
            // 
            this.nudFromMinute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudFromMinute.Location = new System.Drawing.Point(917, 80);
            this.nudFromMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudFromMinute.Name = "nudFromMinute";
            this.nudFromMinute.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudFromMinute.Size = new System.Drawing.Size(45, 21);
            this.nudFromMinute.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(967, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 13);
            this.label8.TabIndex = 74;
            this.label8.Text = "ساعت:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(908, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 13);
            this.label9.TabIndex = 77;
            this.label9.Text = ":";
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShow.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShow.Location = new System.Drawing.Point(12, 187);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(122, 30);
            this.btnShow.TabIndex = 23;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Checked = true;
            this.chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDate.Location = new System.Drawing.Point(760, 34);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(15, 14);
            this.chkDate.TabIndex = 3;
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // chkUser
            // 
            this.chkUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkUser.AutoSize = true;
            this.chkUser.Location = new System.Drawing.Point(760, 190);
            this.chkUser.Name = "chkUser";
            this.chkUser.Property = null;
            this.chkUser.Size = new System.Drawing.Size(15, 14);
            this.chkUser.TabIndex = 12;
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // chkCash
            // 
            this.chkCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCash.AutoSize = true;
            this.chkCash.Location = new System.Drawing.Point(760, 163);
            this.chkCash.Name = "chkCash";
            this.chkCash.Property = null;
            this.chkCash.Size = new System.Drawing.Size(15, 14);
            this.chkCash.TabIndex = 10;
            this.chkCash.UseVisualStyleBackColor = true;
            this.chkCash.CheckedChanged += new System.EventHandler(this.chkCash_CheckedChanged);
            // 
            // cmbUsers
            // 
            this.cmbUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUsers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbUsers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbUsers.Enabled = false;
            this.cmbUsers.FormattingEnabled = true;
            this.cmbUsers.IsForce = false;
            this.cmbUsers.Location = new System.Drawing.Point(779, 187);
            this.cmbUsers.Name = "cmbUsers";
            this.cmbUsers.Property = null;
            this.cmbUsers.Size = new System.Drawing.Size(183, 21);
            this.cmbUsers.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(967, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 68;
            this.label3.Text = "کاربر:";
            // 
            // cmbCash
            // 
            this.cmbCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCash.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCash.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCash.Enabled = false;
            this.cmbCash.FormattingEnabled = true;
            this.cmbCash.IsForce = false;
            this.cmbCash.Location = new System.Drawing.Point(779, 160);
            this.cmbCash.Name = "cmbCash";
            this.cmbCash.Property = null;
            this.cmbCash.Size = new System.Drawing.Size(183, 21);
            this.cmbCash.TabIndex = 9;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(967, 164);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 13);
            this.label12.TabIndex = 66;
            this.label12.Text = "صندوق:";
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 12, 28, 27, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(779, 110);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 6;
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 12, 28, 27, 0);
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(779, 57);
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
            this.label2.Location = new System.Drawing.Point(968, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "تا:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(967, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "تاریخ از:";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(523, 133);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(36, 13);
            this.label15.TabIndex = 95;
            this.label15.Text = "مقدار:";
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
            this.toolbar1.RefreshButtonVisible = false;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = false;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(1028, 37);
            this.toolbar1.TabIndex = 6;
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.False;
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(1028, 141);
            this.extendedGridEXView1.TabIndex = 0;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.extendedGridEXView1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 263);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1028, 179);
            this.panel2.TabIndex = 8;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblTotalDiscount);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.lblTotalAmount);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.lblTotalCount);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 141);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1028, 38);
            this.panel3.TabIndex = 1;
            // 
            // lblTotalDiscount
            // 
            this.lblTotalDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalDiscount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblTotalDiscount.Location = new System.Drawing.Point(428, 9);
            this.lblTotalDiscount.Name = "lblTotalDiscount";
            this.lblTotalDiscount.Size = new System.Drawing.Size(137, 18);
            this.lblTotalDiscount.TabIndex = 74;
            this.lblTotalDiscount.Text = "---";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(571, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 13);
            this.label17.TabIndex = 73;
            this.label17.Text = "جمع تخفیفات:";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblTotalAmount.Location = new System.Drawing.Point(649, 9);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(135, 18);
            this.lblTotalAmount.TabIndex = 72;
            this.lblTotalAmount.Text = "---";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(790, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 71;
            this.label6.Text = "مبلغ کل:";
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblTotalCount.Location = new System.Drawing.Point(843, 9);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(98, 18);
            this.lblTotalCount.TabIndex = 70;
            this.lblTotalCount.Text = "---";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(945, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 69;
            this.label4.Text = "جمع کل کالا:";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Silver;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 260);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1028, 3);
            this.splitter1.TabIndex = 9;
            this.splitter1.TabStop = false;
            // 
            // ReportBuyDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 442);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "ReportBuyDetailForm";
            this.Text = "گزارش ریز خرید";
            this.Load += new System.EventHandler(this.ReportGoodCardexForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromMinute)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
