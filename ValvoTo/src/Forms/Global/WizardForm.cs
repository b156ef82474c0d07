/*
 * Runs an administrator's setup as a sequence of twelve tab pages, some of which host other
 * management forms while the rest edit stored settings in place. WizardForm_Load copies the
 * current values from the static settings classes (global, sale, alarm, SMS, management SMS,
 * printers, discounts) into the page controls. The four navigation buttons change _level and call
 * NextPrevious, which picks the tab to select. uiTabControl_SelectedTabChanged then updates the
 * caption and creates or disposes the hosted form held in _lastForm. The two save buttons first
 * call SaveCurrentPage, which dispatches on the selected tab to one Save method that writes the
 * controls back, and the wizard moves only when that method returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.UserControls;
using Janus.Windows.EditControls;
using MyMessageBoxNamespace;
using System.Data.SqlClient;
using ValvoTo.UserControls.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.UserControls.Engin;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Users;
using ValvoTo.Classes.SMS;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Step-by-step setup wizard. Tab index i is page i, and _level is the page the buttons are
    /// trying to reach. Pages 1 to 3 show separate forms as MDI children in place of the tab
    /// control. The other pages edit settings directly on their own controls.
    /// </summary>
    public class WizardForm : ForInheritForm
    {
        #region Designer

        /// <summary>
        /// Holds the wizard pages. The AddRange order in InitializeComponent sets the indexes that
        /// NextPrevious, the tab-changed handler and SaveCurrentPage switch on.
        /// </summary>
        private Janus.Windows.UI.Tab.UITab uiTabControl;
        private Janus.Windows.UI.Tab.UITabPage tabPage1;
        private Janus.Windows.UI.Tab.UITabPage tabPage8;
        private Janus.Windows.UI.Tab.UITabPage tabPage10;
        private Janus.Windows.UI.Tab.UITabPage tabPage5;
        private Janus.Windows.UI.Tab.UITabPage tabPage6;
        private Janus.Windows.UI.Tab.UITabPage tabPage7;
        private Janus.Windows.UI.Tab.UITabPage tabPage9;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage1;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage2;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage3;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage4;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage5;
        /// <summary>
        /// The store-information editor on page 0. ShowButtons is off in the designer, and its Save
        /// is called from NextPrevious when a save button moves the wizard to level 3.
        /// </summary>
        private ValvoTo.UserControls.Global.SalesroomInfoUserControl salesroomInfoUserControl1;
        private System.ComponentModel.IContainer components;

        private Panel panel1;
        private MyJanusButtonUserControl btnPrevious;
        private MyJanusButtonUserControl btnSavePrevious;
        private MyJanusButtonUserControl btnSaveNext;
        /// <summary>
        /// Has DialogResult Cancel as well as a Click handler that calls Close, so the form closes
        /// whether it was shown modally or not.
        /// </summary>
        private MyJanusButtonUserControl btnCancel;
        private MyJanusButtonUserControl btnNext;
        private Panel panel2;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowTotalGetPay;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowTotalSale;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowCashAccount;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkAdminCanSelectCash;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkMute;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowCashNameInMainForm;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowUserNameInMainForm;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowDateAndTimeInMainForm;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkShowDateAndTime;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoSmallToolBar;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoBigToolBar;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Disposes the designer's component container only when called with disposing true, then
        /// lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The TabPages.AddRange order fixes the page indexes: 0 tabPage1 store
        /// information, 1 uiTabPage1 user groups, 2 uiTabPage3 users, 3 uiTabPage2 stores, 4
        /// tabPage5 general settings, 5 tabPage6 sale invoice settings, 6 tabPage7 alarms, 7
        /// tabPage8 SMS, 8 tabPage9 management SMS, 9 uiTabPage4 printers, 10 tabPage10 discounts,
        /// 11 uiTabPage5 commission. The ranges set here (print count 1 to 5, cheque days 1 to 365,
        /// invoice restart 1 to 10000, rounding up to 50000) bound what Load may assign.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrevious = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnSavePrevious = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnSaveNext = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnNext = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.uiTabControl = new Janus.Windows.UI.Tab.UITab();
            this.tabPage1 = new Janus.Windows.UI.Tab.UITabPage();
            this.salesroomInfoUserControl1 = new ValvoTo.UserControls.Global.SalesroomInfoUserControl();
            this.uiTabPage1 = new Janus.Windows.UI.Tab.UITabPage();
            this.uiTabPage3 = new Janus.Windows.UI.Tab.UITabPage();
            this.uiTabPage2 = new Janus.Windows.UI.Tab.UITabPage();
            this.tabPage5 = new Janus.Windows.UI.Tab.UITabPage();
            this.chkShowTotalGetPay = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowTotalSale = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowCashAccount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkAdminCanSelectCash = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkMute = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowCashNameInMainForm = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowUserNameInMainForm = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowDateAndTimeInMainForm = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowDateAndTime = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.rdoSmallToolBar = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoBigToolBar = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage6 = new Janus.Windows.UI.Tab.UITabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdoRial = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoToman = new Janus.Windows.EditControls.UIRadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.chkSendSMS = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnSelectGridColumns = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkOpenCashDrawer = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkPrintStoreExit = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowGoodInfo = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkSaveGood = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowAvrageGoodBuy = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowGetMoneyForm = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowAvrageTotalBuy = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkOpenGoodForm = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label9 = new System.Windows.Forms.Label();
            this.nudPrintCount = new ValvoTo.UserControls.Global.MyNumericUpDownUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.rdo8 = new System.Windows.Forms.RadioButton();
            this.rdoA4 = new System.Windows.Forms.RadioButton();
            this.btn8Settings = new Janus.Windows.EditControls.UIButton();
            this.btnA4Settings = new Janus.Windows.EditControls.UIButton();
            this.btnSMSText = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.cmbFirstDayOfWeek = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbResetDuration = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.nudResetSaleInvoiceNumber = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nudRoundAmount = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.rdoRoundDown = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoRoundUp = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoAuto = new Janus.Windows.EditControls.UIRadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage7 = new Janus.Windows.UI.Tab.UITabPage();
            this.chkPersonnel = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.rdoLastSaleForAllCash = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoLastSaleForCurrentCash = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.nudChequeDay = new System.Windows.Forms.NumericUpDown();
            this.chkLastSale = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkBirthday = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkReturnCheque = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkPayCheque = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.tabPage8 = new Janus.Windows.UI.Tab.UITabPage();
            this.chkDontSend = new System.Windows.Forms.CheckBox();
            this.txtSenderNumber = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPassword = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.txtUserName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPage9 = new Janus.Windows.UI.Tab.UITabPage();
            this.chkStop = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.cmbUsers = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.nebCashCell1 = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label13 = new System.Windows.Forms.Label();
            this.nebCashPrice = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.nebSalePrice = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebSaleCell3 = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebSaleCell2 = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebSaleCell1 = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.uiTabPage4 = new Janus.Windows.UI.Tab.UITabPage();
            this.cmbPrinterA4 = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbPrinter8CM = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPage10 = new Janus.Windows.UI.Tab.UITabPage();
            this.myJanusButtonUserControl3 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.myJanusButtonUserControl2 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.myJanusButtonUserControl1 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uiRadioButton1 = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoPercent = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoGoodProperty = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoNone = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoGoodGroup = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoSaleInvoice = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoCustomerGroup = new Janus.Windows.EditControls.UIRadioButton();
            this.uiTabPage5 = new Janus.Windows.UI.Tab.UITabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabControl)).BeginInit();
            this.uiTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChequeDay)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.uiTabPage4.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPrevious);
            this.panel1.Controls.Add(this.btnSavePrevious);
            this.panel1.Controls.Add(this.btnSaveNext);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 595);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(645, 50);
            this.panel1.TabIndex = 0;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious.Image = global::ValvoTo.Properties.Resources.PreviouseSmall;
            this.btnPrevious.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnPrevious.ImageSize = new System.Drawing.Size(24, 24);
            this.btnPrevious.Location = new System.Drawing.Point(288, 12);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(107, 30);
            this.btnPrevious.TabIndex = 7;
            this.btnPrevious.Text = "قبلی";
            this.btnPrevious.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnSavePrevious
            // 
            this.btnSavePrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSavePrevious.Image = global::ValvoTo.Properties.Resources.SavePreviouse;
            this.btnSavePrevious.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnSavePrevious.ImageSize = new System.Drawing.Size(35, 24);
            this.btnSavePrevious.Location = new System.Drawing.Point(173, 12);
            this.btnSavePrevious.Name = "btnSavePrevious";
            this.btnSavePrevious.Size = new System.Drawing.Size(107, 30);
            this.btnSavePrevious.TabIndex = 6;
            this.btnSavePrevious.Text = "ذخیره/قبلی";
            this.btnSavePrevious.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSavePrevious.Click += new System.EventHandler(this.btnSavePrevious_Click);
            // 
            // btnSaveNext
            // 
            this.btnSaveNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSaveNext.Image = global::ValvoTo.Properties.Resources.SaveNext;
            this.btnSaveNext.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnSaveNext.ImageSize = new System.Drawing.Size(35, 24);
            this.btnSaveNext.Location = new System.Drawing.Point(518, 12);
            this.btnSaveNext.Name = "btnSaveNext";
            this.btnSaveNext.Size = new System.Drawing.Size(107, 30);
            this.btnSaveNext.TabIndex = 5;
            this.btnSaveNext.Text = "ذخیره/بعدی";
            this.btnSaveNext.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSaveNext.Click += new System.EventHandler(this.btnSaveNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(12, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.Image = global::ValvoTo.Properties.Resources.NextSmall;
            this.btnNext.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnNext.ImageSize = new System.Drawing.Size(24, 24);
            this.btnNext.Location = new System.Drawing.Point(403, 12);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(107, 30);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "بعدی";
            this.btnNext.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // uiTabControl
            // 
            this.uiTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl.Location = new System.Drawing.Point(0, 29);
            this.uiTabControl.Name = "uiTabControl";
            this.uiTabControl.Size = new System.Drawing.Size(645, 566);
            this.uiTabControl.TabIndex = 1;
            this.uiTabControl.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tabPage1,
            this.uiTabPage1,
            this.uiTabPage3,
            this.uiTabPage2,
            this.tabPage5,
            this.tabPage6,
            this.tabPage7,
            this.tabPage8,
            this.tabPage9,
            this.uiTabPage4,
            this.tabPage10,
            this.uiTabPage5});
            this.uiTabControl.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this.uiTabControl_SelectedTabChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.salesroomInfoUserControl1);
            this.tabPage1.Location = new System.Drawing.Point(1, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(641, 542);
            this.tabPage1.TabStop = true;
            this.tabPage1.Text = "منوی اصلی > اطلاعات فروشگاه";
            // 
            // salesroomInfoUserControl1
            // 
            this.salesroomInfoUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.salesroomInfoUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.salesroomInfoUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.salesroomInfoUserControl1.Location = new System.Drawing.Point(3, 3);
            this.salesroomInfoUserControl1.Name = "salesroomInfoUserControl1";
            this.salesroomInfoUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.salesroomInfoUserControl1.ShowButtons = false;
            this.salesroomInfoUserControl1.Size = new System.Drawing.Size(635, 536);
            this.salesroomInfoUserControl1.TabIndex = 0;
            // 
            // uiTabPage1
            // 
            this.uiTabPage1.Location = new System.Drawing.Point(1, 21);
            this.uiTabPage1.Name = "uiTabPage1";
            this.uiTabPage1.Size = new System.Drawing.Size(641, 403);
            this.uiTabPage1.TabStop = true;
            this.uiTabPage1.Text = "کاربران > گروه بندی کاربران و تعیین سطح دسترسی";
            // 
            // uiTabPage3
            // 
            this.uiTabPage3.Location = new System.Drawing.Point(1, 21);
            this.uiTabPage3.Name = "uiTabPage3";
            this.uiTabPage3.Size = new System.Drawing.Size(641, 542);
            this.uiTabPage3.TabStop = true;
            this.uiTabPage3.Text = "کاربران > مدیریت کاربران";
            // 
            // uiTabPage2
            // 
            this.uiTabPage2.Location = new System.Drawing.Point(1, 21);
            this.uiTabPage2.Name = "uiTabPage2";
            this.uiTabPage2.Size = new System.Drawing.Size(641, 542);
            this.uiTabPage2.TabStop = true;
            this.uiTabPage2.Text = "انبار داری > مدیرت انبارها";
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Controls.Add(this.chkShowTotalGetPay);
            this.tabPage5.Controls.Add(this.chkShowTotalSale);
            this.tabPage5.Controls.Add(this.chkShowCashAccount);
            this.tabPage5.Controls.Add(this.chkAdminCanSelectCash);
            this.tabPage5.Controls.Add(this.chkMute);
            this.tabPage5.Controls.Add(this.chkShowCashNameInMainForm);
            this.tabPage5.Controls.Add(this.chkShowUserNameInMainForm);
            this.tabPage5.Controls.Add(this.chkShowDateAndTimeInMainForm);
            this.tabPage5.Controls.Add(this.chkShowDateAndTime);
            this.tabPage5.Controls.Add(this.rdoSmallToolBar);
            this.tabPage5.Controls.Add(this.rdoBigToolBar);
            this.tabPage5.Controls.Add(this.label5);
            this.tabPage5.Location = new System.Drawing.Point(1, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(641, 471);
            this.tabPage5.TabStop = true;
            this.tabPage5.Text = "تنظیمات > تنظیمات کلی";
            // 
            // chkShowTotalGetPay
            // 
            this.chkShowTotalGetPay.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowTotalGetPay.AutoSize = true;
            this.chkShowTotalGetPay.BackColor = System.Drawing.Color.White;
            this.chkShowTotalGetPay.Checked = true;
            this.chkShowTotalGetPay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowTotalGetPay.Location = new System.Drawing.Point(177, 117);
            this.chkShowTotalGetPay.Name = "chkShowTotalGetPay";
            this.chkShowTotalGetPay.Property = null;
            this.chkShowTotalGetPay.Size = new System.Drawing.Size(284, 17);
            this.chkShowTotalGetPay.TabIndex = 26;
            this.chkShowTotalGetPay.Text = "نمایش جمع دریافت ها و پرداخت های روزانه در فرم اصلی";
            this.chkShowTotalGetPay.UseVisualStyleBackColor = false;
            // 
            // chkShowTotalSale
            // 
            this.chkShowTotalSale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowTotalSale.AutoSize = true;
            this.chkShowTotalSale.BackColor = System.Drawing.Color.White;
            this.chkShowTotalSale.Checked = true;
            this.chkShowTotalSale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowTotalSale.Location = new System.Drawing.Point(238, 94);
            this.chkShowTotalSale.Name = "chkShowTotalSale";
            this.chkShowTotalSale.Property = null;
            this.chkShowTotalSale.Size = new System.Drawing.Size(223, 17);
            this.chkShowTotalSale.TabIndex = 25;
            this.chkShowTotalSale.Text = "نمایش جمع مبلغ فروش روزانه در فرم اصلی";
            this.chkShowTotalSale.UseVisualStyleBackColor = false;
            // 
            // chkShowCashAccount
            // 
            this.chkShowCashAccount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowCashAccount.AutoSize = true;
            this.chkShowCashAccount.BackColor = System.Drawing.Color.White;
            this.chkShowCashAccount.Checked = true;
            this.chkShowCashAccount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowCashAccount.Location = new System.Drawing.Point(265, 71);
            this.chkShowCashAccount.Name = "chkShowCashAccount";
            this.chkShowCashAccount.Property = null;
            this.chkShowCashAccount.Size = new System.Drawing.Size(196, 17);
            this.chkShowCashAccount.TabIndex = 24;
            this.chkShowCashAccount.Text = "نمایش موجودی صندوق در فرم اصلی";
            this.chkShowCashAccount.UseVisualStyleBackColor = false;
            // 
            // chkAdminCanSelectCash
            // 
            this.chkAdminCanSelectCash.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkAdminCanSelectCash.AutoSize = true;
            this.chkAdminCanSelectCash.BackColor = System.Drawing.Color.White;
            this.chkAdminCanSelectCash.Location = new System.Drawing.Point(276, 277);
            this.chkAdminCanSelectCash.Name = "chkAdminCanSelectCash";
            this.chkAdminCanSelectCash.Property = null;
            this.chkAdminCanSelectCash.Size = new System.Drawing.Size(185, 17);
            this.chkAdminCanSelectCash.TabIndex = 23;
            this.chkAdminCanSelectCash.Text = "مدیر بتواند با هر صندوقی وارد شود";
            this.chkAdminCanSelectCash.UseVisualStyleBackColor = false;
            // 
            // chkMute
            // 
            this.chkMute.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkMute.AutoSize = true;
            this.chkMute.BackColor = System.Drawing.Color.White;
            this.chkMute.Location = new System.Drawing.Point(395, 300);
            this.chkMute.Name = "chkMute";
            this.chkMute.Property = null;
            this.chkMute.Size = new System.Drawing.Size(66, 17);
            this.chkMute.TabIndex = 22;
            this.chkMute.Text = "قطع صدا";
            this.chkMute.UseVisualStyleBackColor = false;
            // 
            // chkShowCashNameInMainForm
            // 
            this.chkShowCashNameInMainForm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowCashNameInMainForm.AutoSize = true;
            this.chkShowCashNameInMainForm.BackColor = System.Drawing.Color.White;
            this.chkShowCashNameInMainForm.Checked = true;
            this.chkShowCashNameInMainForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowCashNameInMainForm.Location = new System.Drawing.Point(290, 185);
            this.chkShowCashNameInMainForm.Name = "chkShowCashNameInMainForm";
            this.chkShowCashNameInMainForm.Property = null;
            this.chkShowCashNameInMainForm.Size = new System.Drawing.Size(171, 17);
            this.chkShowCashNameInMainForm.TabIndex = 21;
            this.chkShowCashNameInMainForm.Text = "نمایش نام صندوق در فرم اصلی";
            this.chkShowCashNameInMainForm.UseVisualStyleBackColor = false;
            // 
            // chkShowUserNameInMainForm
            // 
            this.chkShowUserNameInMainForm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowUserNameInMainForm.AutoSize = true;
            this.chkShowUserNameInMainForm.BackColor = System.Drawing.Color.White;
            this.chkShowUserNameInMainForm.Checked = true;
            this.chkShowUserNameInMainForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowUserNameInMainForm.Location = new System.Drawing.Point(304, 231);
            this.chkShowUserNameInMainForm.Name = "chkShowUserNameInMainForm";
            this.chkShowUserNameInMainForm.Property = null;
            this.chkShowUserNameInMainForm.Size = new System.Drawing.Size(157, 17);
            this.chkShowUserNameInMainForm.TabIndex = 20;
            this.chkShowUserNameInMainForm.Text = "نمایش نام کاربر در فرم اصلی";
            this.chkShowUserNameInMainForm.UseVisualStyleBackColor = false;
            // 
            // chkShowDateAndTimeInMainForm
            // 
            this.chkShowDateAndTimeInMainForm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowDateAndTimeInMainForm.AutoSize = true;
            this.chkShowDateAndTimeInMainForm.BackColor = System.Drawing.Color.White;
            this.chkShowDateAndTimeInMainForm.Location = new System.Drawing.Point(277, 208);
            this.chkShowDateAndTimeInMainForm.Name = "chkShowDateAndTimeInMainForm";
            this.chkShowDateAndTimeInMainForm.Property = null;
            this.chkShowDateAndTimeInMainForm.Size = new System.Drawing.Size(184, 17);
            this.chkShowDateAndTimeInMainForm.TabIndex = 19;
            this.chkShowDateAndTimeInMainForm.Text = "نمایش تاریخ و ساعت در فرم اصلی";
            this.chkShowDateAndTimeInMainForm.UseVisualStyleBackColor = false;
            // 
            // chkShowDateAndTime
            // 
            this.chkShowDateAndTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowDateAndTime.AutoSize = true;
            this.chkShowDateAndTime.BackColor = System.Drawing.Color.White;
            this.chkShowDateAndTime.Checked = true;
            this.chkShowDateAndTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowDateAndTime.Location = new System.Drawing.Point(252, 162);
            this.chkShowDateAndTime.Name = "chkShowDateAndTime";
            this.chkShowDateAndTime.Property = null;
            this.chkShowDateAndTime.Size = new System.Drawing.Size(209, 17);
            this.chkShowDateAndTime.TabIndex = 18;
            this.chkShowDateAndTime.Text = "نمایش ساعت همراه با تاریخ در گزارشات";
            this.chkShowDateAndTime.UseVisualStyleBackColor = false;
            // 
            // rdoSmallToolBar
            // 
            this.rdoSmallToolBar.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoSmallToolBar.AutoSize = true;
            this.rdoSmallToolBar.BackColor = System.Drawing.Color.White;
            this.rdoSmallToolBar.Location = new System.Drawing.Point(334, 34);
            this.rdoSmallToolBar.Name = "rdoSmallToolBar";
            this.rdoSmallToolBar.Size = new System.Drawing.Size(53, 17);
            this.rdoSmallToolBar.TabIndex = 15;
            this.rdoSmallToolBar.Text = "کوچک";
            this.rdoSmallToolBar.UseVisualStyleBackColor = false;
            // 
            // rdoBigToolBar
            // 
            this.rdoBigToolBar.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoBigToolBar.AutoSize = true;
            this.rdoBigToolBar.BackColor = System.Drawing.Color.White;
            this.rdoBigToolBar.Checked = true;
            this.rdoBigToolBar.Location = new System.Drawing.Point(281, 34);
            this.rdoBigToolBar.Name = "rdoBigToolBar";
            this.rdoBigToolBar.Size = new System.Drawing.Size(47, 17);
            this.rdoBigToolBar.TabIndex = 16;
            this.rdoBigToolBar.TabStop = true;
            this.rdoBigToolBar.Text = "بزرگ";
            this.rdoBigToolBar.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(390, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "اندازه نوار ابزار:";
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Controls.Add(this.panel3);
            this.tabPage6.Controls.Add(this.chkSendSMS);
            this.tabPage6.Controls.Add(this.btnSelectGridColumns);
            this.tabPage6.Controls.Add(this.chkOpenCashDrawer);
            this.tabPage6.Controls.Add(this.chkPrintStoreExit);
            this.tabPage6.Controls.Add(this.chkShowGoodInfo);
            this.tabPage6.Controls.Add(this.chkSaveGood);
            this.tabPage6.Controls.Add(this.chkShowAvrageGoodBuy);
            this.tabPage6.Controls.Add(this.chkShowGetMoneyForm);
            this.tabPage6.Controls.Add(this.chkShowAvrageTotalBuy);
            this.tabPage6.Controls.Add(this.chkOpenGoodForm);
            this.tabPage6.Controls.Add(this.label9);
            this.tabPage6.Controls.Add(this.nudPrintCount);
            this.tabPage6.Controls.Add(this.label4);
            this.tabPage6.Controls.Add(this.rdo8);
            this.tabPage6.Controls.Add(this.rdoA4);
            this.tabPage6.Controls.Add(this.btn8Settings);
            this.tabPage6.Controls.Add(this.btnA4Settings);
            this.tabPage6.Controls.Add(this.btnSMSText);
            this.tabPage6.Controls.Add(this.uiGroupBox3);
            this.tabPage6.Controls.Add(this.nudRoundAmount);
            this.tabPage6.Controls.Add(this.label8);
            this.tabPage6.Controls.Add(this.rdoRoundDown);
            this.tabPage6.Controls.Add(this.rdoRoundUp);
            this.tabPage6.Controls.Add(this.rdoAuto);
            this.tabPage6.Controls.Add(this.label6);
            this.tabPage6.Location = new System.Drawing.Point(1, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(641, 542);
            this.tabPage6.TabStop = true;
            this.tabPage6.Text = "تنظیمات > تنظیمات فاکتور فروش";
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.rdoRial);
            this.panel3.Controls.Add(this.rdoToman);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Location = new System.Drawing.Point(238, 588);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(189, 31);
            this.panel3.TabIndex = 87;
            // 
            // rdoRial
            // 
            this.rdoRial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoRial.Checked = true;
            this.rdoRial.Location = new System.Drawing.Point(71, 5);
            this.rdoRial.Name = "rdoRial";
            this.rdoRial.Size = new System.Drawing.Size(43, 23);
            this.rdoRial.TabIndex = 50;
            this.rdoRial.TabStop = true;
            this.rdoRial.Text = "ریال";
            // 
            // rdoToman
            // 
            this.rdoToman.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoToman.Location = new System.Drawing.Point(18, 5);
            this.rdoToman.Name = "rdoToman";
            this.rdoToman.Size = new System.Drawing.Size(47, 23);
            this.rdoToman.TabIndex = 51;
            this.rdoToman.Text = "تومان";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(118, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 49;
            this.label7.Text = "نوع مبلغ:";
            // 
            // chkSendSMS
            // 
            this.chkSendSMS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkSendSMS.AutoSize = true;
            this.chkSendSMS.BackColor = System.Drawing.Color.White;
            this.chkSendSMS.Checked = true;
            this.chkSendSMS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSendSMS.Location = new System.Drawing.Point(252, 384);
            this.chkSendSMS.Name = "chkSendSMS";
            this.chkSendSMS.Property = null;
            this.chkSendSMS.Size = new System.Drawing.Size(206, 17);
            this.chkSendSMS.TabIndex = 86;
            this.chkSendSMS.Text = "ارسال پیام به مشتریان بعد از ثبت فاکتور";
            this.chkSendSMS.UseVisualStyleBackColor = false;
            // 
            // btnSelectGridColumns
            // 
            this.btnSelectGridColumns.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSelectGridColumns.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnSelectGridColumns.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnSelectGridColumns.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSelectGridColumns.Location = new System.Drawing.Point(118, 255);
            this.btnSelectGridColumns.Name = "btnSelectGridColumns";
            this.btnSelectGridColumns.Size = new System.Drawing.Size(340, 40);
            this.btnSelectGridColumns.TabIndex = 84;
            this.btnSelectGridColumns.Text = "انتخاب ستون های لیست کالاهای فاکتور";
            this.btnSelectGridColumns.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkOpenCashDrawer
            // 
            this.chkOpenCashDrawer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkOpenCashDrawer.AutoSize = true;
            this.chkOpenCashDrawer.BackColor = System.Drawing.Color.White;
            this.chkOpenCashDrawer.Checked = true;
            this.chkOpenCashDrawer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOpenCashDrawer.Location = new System.Drawing.Point(189, 509);
            this.chkOpenCashDrawer.Name = "chkOpenCashDrawer";
            this.chkOpenCashDrawer.Property = null;
            this.chkOpenCashDrawer.Size = new System.Drawing.Size(269, 17);
            this.chkOpenCashDrawer.TabIndex = 83;
            this.chkOpenCashDrawer.Text = "باز شدن درب کشوی پول بعد از ذخیره بدون چاپ فاکتور";
            this.chkOpenCashDrawer.UseVisualStyleBackColor = false;
            // 
            // chkPrintStoreExit
            // 
            this.chkPrintStoreExit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkPrintStoreExit.AutoSize = true;
            this.chkPrintStoreExit.BackColor = System.Drawing.Color.White;
            this.chkPrintStoreExit.Checked = true;
            this.chkPrintStoreExit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintStoreExit.Location = new System.Drawing.Point(252, 484);
            this.chkPrintStoreExit.Name = "chkPrintStoreExit";
            this.chkPrintStoreExit.Property = null;
            this.chkPrintStoreExit.Size = new System.Drawing.Size(206, 17);
            this.chkPrintStoreExit.TabIndex = 82;
            this.chkPrintStoreExit.Text = "چاپ حواله خروج از انبار بعد از ثبت فاکتور";
            this.chkPrintStoreExit.UseVisualStyleBackColor = false;
            // 
            // chkShowGoodInfo
            // 
            this.chkShowGoodInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowGoodInfo.AutoSize = true;
            this.chkShowGoodInfo.BackColor = System.Drawing.Color.White;
            this.chkShowGoodInfo.Checked = true;
            this.chkShowGoodInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowGoodInfo.Location = new System.Drawing.Point(344, 409);
            this.chkShowGoodInfo.Name = "chkShowGoodInfo";
            this.chkShowGoodInfo.Property = null;
            this.chkShowGoodInfo.Size = new System.Drawing.Size(114, 17);
            this.chkShowGoodInfo.TabIndex = 79;
            this.chkShowGoodInfo.Text = "نمایش اطلاعات کالا";
            this.chkShowGoodInfo.UseVisualStyleBackColor = false;
            // 
            // chkSaveGood
            // 
            this.chkSaveGood.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkSaveGood.AutoSize = true;
            this.chkSaveGood.BackColor = System.Drawing.Color.White;
            this.chkSaveGood.Checked = true;
            this.chkSaveGood.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveGood.Location = new System.Drawing.Point(209, 334);
            this.chkSaveGood.Name = "chkSaveGood";
            this.chkSaveGood.Property = null;
            this.chkSaveGood.Size = new System.Drawing.Size(249, 17);
            this.chkSaveGood.TabIndex = 77;
            this.chkSaveGood.Text = "در صورت نبودن کالا، کالا به صورت خودکار ثبت گردد";
            this.chkSaveGood.UseVisualStyleBackColor = false;
            // 
            // chkShowAvrageGoodBuy
            // 
            this.chkShowAvrageGoodBuy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowAvrageGoodBuy.AutoSize = true;
            this.chkShowAvrageGoodBuy.BackColor = System.Drawing.Color.White;
            this.chkShowAvrageGoodBuy.Checked = true;
            this.chkShowAvrageGoodBuy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowAvrageGoodBuy.Location = new System.Drawing.Point(257, 459);
            this.chkShowAvrageGoodBuy.Name = "chkShowAvrageGoodBuy";
            this.chkShowAvrageGoodBuy.Property = null;
            this.chkShowAvrageGoodBuy.Size = new System.Drawing.Size(201, 17);
            this.chkShowAvrageGoodBuy.TabIndex = 81;
            this.chkShowAvrageGoodBuy.Text = "نمایش میانگین و آخرین قیمت خرید کالا";
            this.chkShowAvrageGoodBuy.UseVisualStyleBackColor = false;
            // 
            // chkShowGetMoneyForm
            // 
            this.chkShowGetMoneyForm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowGetMoneyForm.AutoSize = true;
            this.chkShowGetMoneyForm.BackColor = System.Drawing.Color.White;
            this.chkShowGetMoneyForm.Checked = true;
            this.chkShowGetMoneyForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowGetMoneyForm.Location = new System.Drawing.Point(47, 359);
            this.chkShowGetMoneyForm.Name = "chkShowGetMoneyForm";
            this.chkShowGetMoneyForm.Property = null;
            this.chkShowGetMoneyForm.Size = new System.Drawing.Size(411, 17);
            this.chkShowGetMoneyForm.TabIndex = 78;
            this.chkShowGetMoneyForm.Text = "نمایش فرم نحوه دریافت (در صورت خاموش بودن این گزینه فاکتور نقدی حساب میشود)";
            this.chkShowGetMoneyForm.UseVisualStyleBackColor = false;
            // 
            // chkShowAvrageTotalBuy
            // 
            this.chkShowAvrageTotalBuy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowAvrageTotalBuy.AutoSize = true;
            this.chkShowAvrageTotalBuy.BackColor = System.Drawing.Color.White;
            this.chkShowAvrageTotalBuy.Checked = true;
            this.chkShowAvrageTotalBuy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowAvrageTotalBuy.Location = new System.Drawing.Point(310, 434);
            this.chkShowAvrageTotalBuy.Name = "chkShowAvrageTotalBuy";
            this.chkShowAvrageTotalBuy.Property = null;
            this.chkShowAvrageTotalBuy.Size = new System.Drawing.Size(148, 17);
            this.chkShowAvrageTotalBuy.TabIndex = 80;
            this.chkShowAvrageTotalBuy.Text = "نمایش جمع کل قیمت خرید";
            this.chkShowAvrageTotalBuy.UseVisualStyleBackColor = false;
            // 
            // chkOpenGoodForm
            // 
            this.chkOpenGoodForm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkOpenGoodForm.AutoSize = true;
            this.chkOpenGoodForm.BackColor = System.Drawing.Color.White;
            this.chkOpenGoodForm.Checked = true;
            this.chkOpenGoodForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOpenGoodForm.Location = new System.Drawing.Point(243, 309);
            this.chkOpenGoodForm.Name = "chkOpenGoodForm";
            this.chkOpenGoodForm.Property = null;
            this.chkOpenGoodForm.Size = new System.Drawing.Size(215, 17);
            this.chkOpenGoodForm.TabIndex = 76;
            this.chkOpenGoodForm.Text = "در صورت نبودن کالا فرم تعریف کالا باز شود";
            this.chkOpenGoodForm.UseVisualStyleBackColor = false;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(359, 674);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 75;
            this.label9.Text = "تعداد چاپ:";
            // 
            // nudPrintCount
            // 
            this.nudPrintCount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudPrintCount.BackColor = System.Drawing.Color.White;
            this.nudPrintCount.Location = new System.Drawing.Point(251, 670);
            this.nudPrintCount.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPrintCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPrintCount.Name = "nudPrintCount";
            this.nudPrintCount.Size = new System.Drawing.Size(102, 21);
            this.nudPrintCount.TabIndex = 74;
            this.nudPrintCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPrintCount.ThousandsSeparator = true;
            this.nudPrintCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(359, 648);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 73;
            this.label4.Text = "اندازه چاپ:";
            // 
            // rdo8
            // 
            this.rdo8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdo8.AutoSize = true;
            this.rdo8.BackColor = System.Drawing.Color.White;
            this.rdo8.Checked = true;
            this.rdo8.Location = new System.Drawing.Point(306, 644);
            this.rdo8.Name = "rdo8";
            this.rdo8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdo8.Size = new System.Drawing.Size(47, 17);
            this.rdo8.TabIndex = 71;
            this.rdo8.TabStop = true;
            this.rdo8.Text = "8 cm";
            this.rdo8.UseVisualStyleBackColor = false;
            // 
            // rdoA4
            // 
            this.rdoA4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoA4.AutoSize = true;
            this.rdoA4.BackColor = System.Drawing.Color.White;
            this.rdoA4.Location = new System.Drawing.Point(251, 644);
            this.rdoA4.Name = "rdoA4";
            this.rdoA4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoA4.Size = new System.Drawing.Size(38, 17);
            this.rdoA4.TabIndex = 72;
            this.rdoA4.Text = "A4";
            this.rdoA4.UseVisualStyleBackColor = false;
            // 
            // btn8Settings
            // 
            this.btn8Settings.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn8Settings.Image = global::ValvoTo.Properties.Resources.A4;
            this.btn8Settings.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btn8Settings.ImageSize = new System.Drawing.Size(18, 22);
            this.btn8Settings.Location = new System.Drawing.Point(118, 209);
            this.btn8Settings.Name = "btn8Settings";
            this.btn8Settings.Size = new System.Drawing.Size(340, 40);
            this.btn8Settings.TabIndex = 65;
            this.btn8Settings.Text = "تنظیمات چاپ 8 سانتیمتر";
            this.btn8Settings.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // btnA4Settings
            // 
            this.btnA4Settings.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnA4Settings.Image = global::ValvoTo.Properties.Resources.A4;
            this.btnA4Settings.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnA4Settings.ImageSize = new System.Drawing.Size(18, 22);
            this.btnA4Settings.Location = new System.Drawing.Point(118, 163);
            this.btnA4Settings.Name = "btnA4Settings";
            this.btnA4Settings.Size = new System.Drawing.Size(340, 40);
            this.btnA4Settings.TabIndex = 64;
            this.btnA4Settings.Text = "تنظیمات چاپ A4";
            this.btnA4Settings.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // btnSMSText
            // 
            this.btnSMSText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSMSText.Image = global::ValvoTo.Properties.Resources.SendSMS1;
            this.btnSMSText.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnSMSText.Location = new System.Drawing.Point(118, 117);
            this.btnSMSText.Name = "btnSMSText";
            this.btnSMSText.Size = new System.Drawing.Size(340, 40);
            this.btnSMSText.TabIndex = 62;
            this.btnSMSText.Text = "متن پیام کوتاه بعد از ثبت فاکتور";
            this.btnSMSText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiGroupBox3.BackColor = System.Drawing.Color.White;
            this.uiGroupBox3.Controls.Add(this.cmbFirstDayOfWeek);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.cmbResetDuration);
            this.uiGroupBox3.Controls.Add(this.nudResetSaleInvoiceNumber);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Location = new System.Drawing.Point(41, 7);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(495, 104);
            this.uiGroupBox3.TabIndex = 61;
            this.uiGroupBox3.Text = "شماره فاکتور";
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // cmbFirstDayOfWeek
            // 
            this.cmbFirstDayOfWeek.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbFirstDayOfWeek.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFirstDayOfWeek.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFirstDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirstDayOfWeek.Enabled = false;
            this.cmbFirstDayOfWeek.FormattingEnabled = true;
            this.cmbFirstDayOfWeek.IsForce = true;
            this.cmbFirstDayOfWeek.Items.AddRange(new object[] {
            "شنبه",
            "یک شنبه",
            "دو شنبه",
            "سه شنبه",
            "چهارشنبه",
            "پنج شنبه",
            "جمعه"});
            this.cmbFirstDayOfWeek.Location = new System.Drawing.Point(115, 76);
            this.cmbFirstDayOfWeek.Name = "cmbFirstDayOfWeek";
            this.cmbFirstDayOfWeek.Property = null;
            this.cmbFirstDayOfWeek.Size = new System.Drawing.Size(196, 21);
            this.cmbFirstDayOfWeek.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(317, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "اولین روز هفته:";
            // 
            // cmbResetDuration
            // 
            this.cmbResetDuration.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbResetDuration.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbResetDuration.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbResetDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResetDuration.FormattingEnabled = true;
            this.cmbResetDuration.IsForce = true;
            this.cmbResetDuration.Location = new System.Drawing.Point(115, 48);
            this.cmbResetDuration.Name = "cmbResetDuration";
            this.cmbResetDuration.Property = null;
            this.cmbResetDuration.Size = new System.Drawing.Size(196, 21);
            this.cmbResetDuration.TabIndex = 5;
            this.cmbResetDuration.SelectedIndexChanged += new System.EventHandler(this.cmbResetDuration_SelectedIndexChanged);
            // 
            // nudResetSaleInvoiceNumber
            // 
            this.nudResetSaleInvoiceNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudResetSaleInvoiceNumber.Location = new System.Drawing.Point(115, 20);
            this.nudResetSaleInvoiceNumber.Maximum = 10000;
            this.nudResetSaleInvoiceNumber.Minimum = 1;
            this.nudResetSaleInvoiceNumber.Name = "nudResetSaleInvoiceNumber";
            this.nudResetSaleInvoiceNumber.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.nudResetSaleInvoiceNumber.Office2007CustomColor = System.Drawing.Color.SteelBlue;
            this.nudResetSaleInvoiceNumber.Size = new System.Drawing.Size(196, 21);
            this.nudResetSaleInvoiceNumber.TabIndex = 4;
            this.nudResetSaleInvoiceNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nudResetSaleInvoiceNumber.Value = 1;
            this.nudResetSaleInvoiceNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(317, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "شماره مجدد شروع شماره فاکتور:";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(317, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "دوره زمانی صفر شدن شماره فاکتور:";
            // 
            // nudRoundAmount
            // 
            this.nudRoundAmount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudRoundAmount.BackColor = System.Drawing.Color.White;
            this.nudRoundAmount.Location = new System.Drawing.Point(251, 545);
            this.nudRoundAmount.Maximum = 50000;
            this.nudRoundAmount.Name = "nudRoundAmount";
            this.nudRoundAmount.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.nudRoundAmount.Office2007CustomColor = System.Drawing.Color.SteelBlue;
            this.nudRoundAmount.Size = new System.Drawing.Size(102, 21);
            this.nudRoundAmount.TabIndex = 49;
            this.nudRoundAmount.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nudRoundAmount.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(355, 549);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "گرد کردن مبلغ به ریال:";
            // 
            // rdoRoundDown
            // 
            this.rdoRoundDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoRoundDown.BackColor = System.Drawing.Color.White;
            this.rdoRoundDown.Location = new System.Drawing.Point(187, 543);
            this.rdoRoundDown.Name = "rdoRoundDown";
            this.rdoRoundDown.Size = new System.Drawing.Size(58, 23);
            this.rdoRoundDown.TabIndex = 50;
            this.rdoRoundDown.Text = "به پایین";
            // 
            // rdoRoundUp
            // 
            this.rdoRoundUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoRoundUp.BackColor = System.Drawing.Color.White;
            this.rdoRoundUp.Location = new System.Drawing.Point(130, 543);
            this.rdoRoundUp.Name = "rdoRoundUp";
            this.rdoRoundUp.Size = new System.Drawing.Size(57, 23);
            this.rdoRoundUp.TabIndex = 51;
            this.rdoRoundUp.Text = "به بالا";
            // 
            // rdoAuto
            // 
            this.rdoAuto.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoAuto.BackColor = System.Drawing.Color.White;
            this.rdoAuto.Checked = true;
            this.rdoAuto.Location = new System.Drawing.Point(75, 543);
            this.rdoAuto.Name = "rdoAuto";
            this.rdoAuto.Size = new System.Drawing.Size(57, 23);
            this.rdoAuto.TabIndex = 52;
            this.rdoAuto.TabStop = true;
            this.rdoAuto.Text = "خودکار";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(488, 631);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 100);
            this.label6.TabIndex = 85;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.chkPersonnel);
            this.tabPage7.Controls.Add(this.rdoLastSaleForAllCash);
            this.tabPage7.Controls.Add(this.rdoLastSaleForCurrentCash);
            this.tabPage7.Controls.Add(this.nudChequeDay);
            this.tabPage7.Controls.Add(this.chkLastSale);
            this.tabPage7.Controls.Add(this.chkBirthday);
            this.tabPage7.Controls.Add(this.chkReturnCheque);
            this.tabPage7.Controls.Add(this.chkPayCheque);
            this.tabPage7.Location = new System.Drawing.Point(1, 21);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(641, 542);
            this.tabPage7.TabStop = true;
            this.tabPage7.Text = "تنظیمات > تنظیمات هشدارها";
            // 
            // chkPersonnel
            // 
            this.chkPersonnel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkPersonnel.AutoSize = true;
            this.chkPersonnel.BackColor = System.Drawing.Color.White;
            this.chkPersonnel.Location = new System.Drawing.Point(297, 61);
            this.chkPersonnel.Name = "chkPersonnel";
            this.chkPersonnel.Property = null;
            this.chkPersonnel.Size = new System.Drawing.Size(172, 17);
            this.chkPersonnel.TabIndex = 18;
            this.chkPersonnel.Text = "نمایش پرسنل حاضر در فروشگاه";
            this.chkPersonnel.UseVisualStyleBackColor = false;
            // 
            // rdoLastSaleForAllCash
            // 
            this.rdoLastSaleForAllCash.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoLastSaleForAllCash.AutoSize = true;
            this.rdoLastSaleForAllCash.BackColor = System.Drawing.Color.White;
            this.rdoLastSaleForAllCash.Location = new System.Drawing.Point(181, 222);
            this.rdoLastSaleForAllCash.Name = "rdoLastSaleForAllCash";
            this.rdoLastSaleForAllCash.Size = new System.Drawing.Size(97, 17);
            this.rdoLastSaleForAllCash.TabIndex = 17;
            this.rdoLastSaleForAllCash.Text = "همه صندوق ها";
            this.rdoLastSaleForAllCash.UseVisualStyleBackColor = false;
            // 
            // rdoLastSaleForCurrentCash
            // 
            this.rdoLastSaleForCurrentCash.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoLastSaleForCurrentCash.AutoSize = true;
            this.rdoLastSaleForCurrentCash.BackColor = System.Drawing.Color.White;
            this.rdoLastSaleForCurrentCash.Checked = true;
            this.rdoLastSaleForCurrentCash.Location = new System.Drawing.Point(192, 199);
            this.rdoLastSaleForCurrentCash.Name = "rdoLastSaleForCurrentCash";
            this.rdoLastSaleForCurrentCash.Size = new System.Drawing.Size(86, 17);
            this.rdoLastSaleForCurrentCash.TabIndex = 16;
            this.rdoLastSaleForCurrentCash.TabStop = true;
            this.rdoLastSaleForCurrentCash.Text = "صندوق جاری";
            this.rdoLastSaleForCurrentCash.UseVisualStyleBackColor = false;
            // 
            // nudChequeDay
            // 
            this.nudChequeDay.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudChequeDay.BackColor = System.Drawing.Color.White;
            this.nudChequeDay.Location = new System.Drawing.Point(218, 94);
            this.nudChequeDay.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nudChequeDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudChequeDay.Name = "nudChequeDay";
            this.nudChequeDay.Size = new System.Drawing.Size(74, 21);
            this.nudChequeDay.TabIndex = 15;
            this.nudChequeDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudChequeDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkLastSale
            // 
            this.chkLastSale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkLastSale.AutoSize = true;
            this.chkLastSale.BackColor = System.Drawing.Color.White;
            this.chkLastSale.Location = new System.Drawing.Point(280, 201);
            this.chkLastSale.Name = "chkLastSale";
            this.chkLastSale.Property = null;
            this.chkLastSale.Size = new System.Drawing.Size(189, 17);
            this.chkLastSale.TabIndex = 14;
            this.chkLastSale.Text = "نمایش اطلاعات آخرین فاکتور فروش:";
            this.chkLastSale.UseVisualStyleBackColor = false;
            // 
            // chkBirthday
            // 
            this.chkBirthday.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkBirthday.AutoSize = true;
            this.chkBirthday.BackColor = System.Drawing.Color.White;
            this.chkBirthday.Location = new System.Drawing.Point(244, 166);
            this.chkBirthday.Name = "chkBirthday";
            this.chkBirthday.Property = null;
            this.chkBirthday.Size = new System.Drawing.Size(225, 17);
            this.chkBirthday.TabIndex = 13;
            this.chkBirthday.Text = "نمایش تاریخ تولد/تاریخ تاسیس طرف حسابها";
            this.chkBirthday.UseVisualStyleBackColor = false;
            // 
            // chkReturnCheque
            // 
            this.chkReturnCheque.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkReturnCheque.AutoSize = true;
            this.chkReturnCheque.BackColor = System.Drawing.Color.White;
            this.chkReturnCheque.Location = new System.Drawing.Point(335, 131);
            this.chkReturnCheque.Name = "chkReturnCheque";
            this.chkReturnCheque.Property = null;
            this.chkReturnCheque.Size = new System.Drawing.Size(134, 17);
            this.chkReturnCheque.TabIndex = 12;
            this.chkReturnCheque.Text = "نمایش چکهای برگشتی";
            this.chkReturnCheque.UseVisualStyleBackColor = false;
            // 
            // chkPayCheque
            // 
            this.chkPayCheque.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkPayCheque.AutoSize = true;
            this.chkPayCheque.BackColor = System.Drawing.Color.White;
            this.chkPayCheque.Location = new System.Drawing.Point(171, 96);
            this.chkPayCheque.Name = "chkPayCheque";
            this.chkPayCheque.Property = null;
            this.chkPayCheque.Size = new System.Drawing.Size(298, 17);
            this.chkPayCheque.TabIndex = 11;
            this.chkPayCheque.Text = "نمایش چکهای منتظر سررسید تا                             روز آینده";
            this.chkPayCheque.UseVisualStyleBackColor = false;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.chkDontSend);
            this.tabPage8.Controls.Add(this.txtSenderNumber);
            this.tabPage8.Controls.Add(this.label10);
            this.tabPage8.Controls.Add(this.txtPassword);
            this.tabPage8.Controls.Add(this.txtUserName);
            this.tabPage8.Controls.Add(this.label11);
            this.tabPage8.Controls.Add(this.label12);
            this.tabPage8.Location = new System.Drawing.Point(1, 21);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(641, 542);
            this.tabPage8.TabStop = true;
            this.tabPage8.Text = "تنظیمات > تنظیمات ارسال پیام";
            // 
            // chkDontSend
            // 
            this.chkDontSend.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkDontSend.AutoSize = true;
            this.chkDontSend.BackColor = System.Drawing.Color.White;
            this.chkDontSend.Location = new System.Drawing.Point(246, 176);
            this.chkDontSend.Name = "chkDontSend";
            this.chkDontSend.Size = new System.Drawing.Size(132, 17);
            this.chkDontSend.TabIndex = 21;
            this.chkDontSend.Text = "توقف ارسال پیام خودکار";
            this.chkDontSend.UseVisualStyleBackColor = false;
            // 
            // txtSenderNumber
            // 
            this.txtSenderNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSenderNumber.BackColor = System.Drawing.Color.White;
            this.txtSenderNumber.ChangeFocusOnEnter = true;
            this.txtSenderNumber.IsEnglishBox = false;
            this.txtSenderNumber.IsForce = true;
            this.txtSenderNumber.Location = new System.Drawing.Point(172, 56);
            this.txtSenderNumber.Name = "txtSenderNumber";
            this.txtSenderNumber.Property = null;
            this.txtSenderNumber.Size = new System.Drawing.Size(206, 21);
            this.txtSenderNumber.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(384, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "شماره فرستنده:";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.ChangeFocusOnEnter = true;
            this.txtPassword.IsEnglishBox = false;
            this.txtPassword.IsForce = true;
            this.txtPassword.Location = new System.Drawing.Point(172, 126);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Property = null;
            this.txtPassword.Size = new System.Drawing.Size(206, 21);
            this.txtPassword.TabIndex = 19;
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtUserName.BackColor = System.Drawing.Color.White;
            this.txtUserName.ChangeFocusOnEnter = true;
            this.txtUserName.IsEnglishBox = false;
            this.txtUserName.IsForce = true;
            this.txtUserName.Location = new System.Drawing.Point(172, 91);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Property = null;
            this.txtUserName.Size = new System.Drawing.Size(206, 21);
            this.txtUserName.TabIndex = 18;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(384, 130);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 17;
            this.label11.Text = "رمز عبور:";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(384, 95);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "نام کاربری:";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.chkStop);
            this.tabPage9.Controls.Add(this.uiGroupBox2);
            this.tabPage9.Controls.Add(this.uiGroupBox1);
            this.tabPage9.Location = new System.Drawing.Point(1, 21);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(641, 542);
            this.tabPage9.TabStop = true;
            this.tabPage9.Text = "تنظیمات > تنظیمات ارسال پیام های مدیریتی";
            // 
            // chkStop
            // 
            this.chkStop.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkStop.AutoSize = true;
            this.chkStop.BackColor = System.Drawing.Color.White;
            this.chkStop.Checked = true;
            this.chkStop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStop.Location = new System.Drawing.Point(482, 379);
            this.chkStop.Name = "chkStop";
            this.chkStop.Property = null;
            this.chkStop.Size = new System.Drawing.Size(80, 17);
            this.chkStop.TabIndex = 7;
            this.chkStop.Text = "توقف ارسال";
            this.chkStop.UseVisualStyleBackColor = false;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiGroupBox2.BackColor = System.Drawing.Color.White;
            this.uiGroupBox2.Controls.Add(this.cmbUsers);
            this.uiGroupBox2.Controls.Add(this.nebCashCell1);
            this.uiGroupBox2.Controls.Add(this.label13);
            this.uiGroupBox2.Controls.Add(this.nebCashPrice);
            this.uiGroupBox2.Controls.Add(this.label14);
            this.uiGroupBox2.Controls.Add(this.label15);
            this.uiGroupBox2.Location = new System.Drawing.Point(78, 220);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(484, 148);
            this.uiGroupBox2.TabIndex = 6;
            this.uiGroupBox2.Text = "ارسال پیام به کاربر جهت موجودی صندوق";
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // cmbUsers
            // 
            this.cmbUsers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbUsers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbUsers.FormattingEnabled = true;
            this.cmbUsers.IsForce = true;
            this.cmbUsers.Location = new System.Drawing.Point(194, 80);
            this.cmbUsers.Name = "cmbUsers";
            this.cmbUsers.Property = null;
            this.cmbUsers.Size = new System.Drawing.Size(205, 21);
            this.cmbUsers.TabIndex = 1;
            // 
            // nebCashCell1
            // 
            this.nebCashCell1.AllowDot = false;
            this.nebCashCell1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCashCell1.IsForce = false;
            this.nebCashCell1.IsNumber = false;
            this.nebCashCell1.IsPhone = true;
            this.nebCashCell1.Location = new System.Drawing.Point(194, 106);
            this.nebCashCell1.MaxLength = 30;
            this.nebCashCell1.Name = "nebCashCell1";
            this.nebCashCell1.Property = null;
            this.nebCashCell1.RaiseEvent = true;
            this.nebCashCell1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCashCell1.Size = new System.Drawing.Size(205, 21);
            this.nebCashCell1.TabIndex = 2;
            this.nebCashCell1.Text = "0";
            this.nebCashCell1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCashCell1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(403, 111);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "تلفن همراه 1:";
            // 
            // nebCashPrice
            // 
            this.nebCashPrice.AllowDot = false;
            this.nebCashPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCashPrice.IsForce = true;
            this.nebCashPrice.IsNumber = false;
            this.nebCashPrice.IsPhone = false;
            this.nebCashPrice.Location = new System.Drawing.Point(194, 31);
            this.nebCashPrice.MaxLength = 30;
            this.nebCashPrice.Name = "nebCashPrice";
            this.nebCashPrice.Property = null;
            this.nebCashPrice.RaiseEvent = true;
            this.nebCashPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCashPrice.Size = new System.Drawing.Size(205, 21);
            this.nebCashPrice.TabIndex = 0;
            this.nebCashPrice.Text = "0";
            this.nebCashPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCashPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(403, 84);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(31, 13);
            this.label14.TabIndex = 1;
            this.label14.Text = "کاربر:";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(403, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "سقف مبلغ:";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uiGroupBox1.BackColor = System.Drawing.Color.White;
            this.uiGroupBox1.Controls.Add(this.nebSalePrice);
            this.uiGroupBox1.Controls.Add(this.nebSaleCell3);
            this.uiGroupBox1.Controls.Add(this.nebSaleCell2);
            this.uiGroupBox1.Controls.Add(this.nebSaleCell1);
            this.uiGroupBox1.Controls.Add(this.label16);
            this.uiGroupBox1.Controls.Add(this.label17);
            this.uiGroupBox1.Controls.Add(this.label18);
            this.uiGroupBox1.Controls.Add(this.label19);
            this.uiGroupBox1.Location = new System.Drawing.Point(78, 25);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(484, 179);
            this.uiGroupBox1.TabIndex = 5;
            this.uiGroupBox1.Text = "ارسال پیام جهت فروش روزانه";
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // nebSalePrice
            // 
            this.nebSalePrice.AllowDot = false;
            this.nebSalePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebSalePrice.IsForce = true;
            this.nebSalePrice.IsNumber = false;
            this.nebSalePrice.IsPhone = false;
            this.nebSalePrice.Location = new System.Drawing.Point(194, 31);
            this.nebSalePrice.MaxLength = 30;
            this.nebSalePrice.Name = "nebSalePrice";
            this.nebSalePrice.Property = null;
            this.nebSalePrice.RaiseEvent = true;
            this.nebSalePrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebSalePrice.Size = new System.Drawing.Size(205, 21);
            this.nebSalePrice.TabIndex = 0;
            this.nebSalePrice.Text = "0";
            this.nebSalePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSalePrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nebSaleCell3
            // 
            this.nebSaleCell3.AllowDot = false;
            this.nebSaleCell3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebSaleCell3.IsForce = false;
            this.nebSaleCell3.IsNumber = false;
            this.nebSaleCell3.IsPhone = true;
            this.nebSaleCell3.Location = new System.Drawing.Point(194, 138);
            this.nebSaleCell3.MaxLength = 30;
            this.nebSaleCell3.Name = "nebSaleCell3";
            this.nebSaleCell3.Property = null;
            this.nebSaleCell3.RaiseEvent = true;
            this.nebSaleCell3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebSaleCell3.Size = new System.Drawing.Size(205, 21);
            this.nebSaleCell3.TabIndex = 3;
            this.nebSaleCell3.Text = "0";
            this.nebSaleCell3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSaleCell3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nebSaleCell2
            // 
            this.nebSaleCell2.AllowDot = false;
            this.nebSaleCell2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebSaleCell2.IsForce = false;
            this.nebSaleCell2.IsNumber = false;
            this.nebSaleCell2.IsPhone = true;
            this.nebSaleCell2.Location = new System.Drawing.Point(194, 108);
            this.nebSaleCell2.MaxLength = 30;
            this.nebSaleCell2.Name = "nebSaleCell2";
            this.nebSaleCell2.Property = null;
            this.nebSaleCell2.RaiseEvent = true;
            this.nebSaleCell2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebSaleCell2.Size = new System.Drawing.Size(205, 21);
            this.nebSaleCell2.TabIndex = 2;
            this.nebSaleCell2.Text = "0";
            this.nebSaleCell2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSaleCell2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nebSaleCell1
            // 
            this.nebSaleCell1.AllowDot = false;
            this.nebSaleCell1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebSaleCell1.IsForce = false;
            this.nebSaleCell1.IsNumber = false;
            this.nebSaleCell1.IsPhone = true;
            this.nebSaleCell1.Location = new System.Drawing.Point(194, 78);
            this.nebSaleCell1.MaxLength = 30;
            this.nebSaleCell1.Name = "nebSaleCell1";
            this.nebSaleCell1.Property = null;
            this.nebSaleCell1.RaiseEvent = true;
            this.nebSaleCell1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebSaleCell1.Size = new System.Drawing.Size(205, 21);
            this.nebSaleCell1.TabIndex = 1;
            this.nebSaleCell1.Text = "0";
            this.nebSaleCell1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSaleCell1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(403, 142);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = "تلفن همراه 3:";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(403, 112);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "تلفن همراه 2:";
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(403, 82);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "تلفن همراه 1:";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(403, 35);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(61, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "سقف مبلغ:";
            // 
            // uiTabPage4
            // 
            this.uiTabPage4.Controls.Add(this.cmbPrinterA4);
            this.uiTabPage4.Controls.Add(this.label21);
            this.uiTabPage4.Controls.Add(this.cmbPrinter8CM);
            this.uiTabPage4.Controls.Add(this.label20);
            this.uiTabPage4.Location = new System.Drawing.Point(1, 21);
            this.uiTabPage4.Name = "uiTabPage4";
            this.uiTabPage4.Size = new System.Drawing.Size(641, 542);
            this.uiTabPage4.TabStop = true;
            this.uiTabPage4.Text = "انتخاب چاپگر";
            // 
            // cmbPrinterA4
            // 
            this.cmbPrinterA4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbPrinterA4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPrinterA4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPrinterA4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterA4.FormattingEnabled = true;
            this.cmbPrinterA4.IsForce = false;
            this.cmbPrinterA4.Location = new System.Drawing.Point(146, 105);
            this.cmbPrinterA4.Name = "cmbPrinterA4";
            this.cmbPrinterA4.Property = null;
            this.cmbPrinterA4.Size = new System.Drawing.Size(218, 21);
            this.cmbPrinterA4.TabIndex = 58;
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.White;
            this.label21.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(370, 106);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(67, 17);
            this.label21.TabIndex = 59;
            this.label21.Text = "چاپگر A4 :";
            // 
            // cmbPrinter8CM
            // 
            this.cmbPrinter8CM.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbPrinter8CM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPrinter8CM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPrinter8CM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinter8CM.FormattingEnabled = true;
            this.cmbPrinter8CM.IsForce = false;
            this.cmbPrinter8CM.Location = new System.Drawing.Point(146, 54);
            this.cmbPrinter8CM.Name = "cmbPrinter8CM";
            this.cmbPrinter8CM.Property = null;
            this.cmbPrinter8CM.Size = new System.Drawing.Size(218, 21);
            this.cmbPrinter8CM.TabIndex = 56;
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.White;
            this.label20.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(370, 55);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(125, 17);
            this.label20.TabIndex = 57;
            this.label20.Text = " فیش پرینتر (8cm) :";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.myJanusButtonUserControl3);
            this.tabPage10.Controls.Add(this.myJanusButtonUserControl2);
            this.tabPage10.Controls.Add(this.myJanusButtonUserControl1);
            this.tabPage10.Controls.Add(this.panel4);
            this.tabPage10.Controls.Add(this.rdoGoodProperty);
            this.tabPage10.Controls.Add(this.rdoNone);
            this.tabPage10.Controls.Add(this.rdoGoodGroup);
            this.tabPage10.Controls.Add(this.rdoSaleInvoice);
            this.tabPage10.Controls.Add(this.rdoCustomerGroup);
            this.tabPage10.Location = new System.Drawing.Point(1, 21);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(641, 542);
            this.tabPage10.TabStop = true;
            this.tabPage10.Text = "تخفیفات";
            // 
            // myJanusButtonUserControl3
            // 
            this.myJanusButtonUserControl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.myJanusButtonUserControl3.Image = global::ValvoTo.Properties.Resources.Edit;
            this.myJanusButtonUserControl3.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.myJanusButtonUserControl3.ImageSize = new System.Drawing.Size(24, 24);
            this.myJanusButtonUserControl3.Location = new System.Drawing.Point(252, 186);
            this.myJanusButtonUserControl3.Name = "myJanusButtonUserControl3";
            this.myJanusButtonUserControl3.Size = new System.Drawing.Size(107, 30);
            this.myJanusButtonUserControl3.TabIndex = 18;
            this.myJanusButtonUserControl3.Text = "ویرایش";
            this.myJanusButtonUserControl3.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // myJanusButtonUserControl2
            // 
            this.myJanusButtonUserControl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.myJanusButtonUserControl2.Image = global::ValvoTo.Properties.Resources.Edit;
            this.myJanusButtonUserControl2.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.myJanusButtonUserControl2.ImageSize = new System.Drawing.Size(24, 24);
            this.myJanusButtonUserControl2.Location = new System.Drawing.Point(252, 137);
            this.myJanusButtonUserControl2.Name = "myJanusButtonUserControl2";
            this.myJanusButtonUserControl2.Size = new System.Drawing.Size(107, 30);
            this.myJanusButtonUserControl2.TabIndex = 17;
            this.myJanusButtonUserControl2.Text = "ویرایش";
            this.myJanusButtonUserControl2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // myJanusButtonUserControl1
            // 
            this.myJanusButtonUserControl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.myJanusButtonUserControl1.Image = global::ValvoTo.Properties.Resources.Edit;
            this.myJanusButtonUserControl1.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.myJanusButtonUserControl1.ImageSize = new System.Drawing.Size(24, 24);
            this.myJanusButtonUserControl1.Location = new System.Drawing.Point(252, 88);
            this.myJanusButtonUserControl1.Name = "myJanusButtonUserControl1";
            this.myJanusButtonUserControl1.Size = new System.Drawing.Size(107, 30);
            this.myJanusButtonUserControl1.TabIndex = 16;
            this.myJanusButtonUserControl1.Text = "ویرایش";
            this.myJanusButtonUserControl1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.uiRadioButton1);
            this.panel4.Controls.Add(this.rdoPercent);
            this.panel4.Enabled = false;
            this.panel4.Location = new System.Drawing.Point(227, 265);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(256, 58);
            this.panel4.TabIndex = 15;
            // 
            // uiRadioButton1
            // 
            this.uiRadioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiRadioButton1.Location = new System.Drawing.Point(95, 32);
            this.uiRadioButton1.Name = "uiRadioButton1";
            this.uiRadioButton1.Size = new System.Drawing.Size(148, 23);
            this.uiRadioButton1.TabIndex = 8;
            this.uiRadioButton1.Text = "ریال";
            // 
            // rdoPercent
            // 
            this.rdoPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoPercent.Checked = true;
            this.rdoPercent.Location = new System.Drawing.Point(95, 3);
            this.rdoPercent.Name = "rdoPercent";
            this.rdoPercent.Size = new System.Drawing.Size(148, 23);
            this.rdoPercent.TabIndex = 7;
            this.rdoPercent.TabStop = true;
            this.rdoPercent.Text = "درصد";
            // 
            // rdoGoodProperty
            // 
            this.rdoGoodProperty.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoGoodProperty.BackColor = System.Drawing.Color.White;
            this.rdoGoodProperty.Location = new System.Drawing.Point(252, 239);
            this.rdoGoodProperty.Name = "rdoGoodProperty";
            this.rdoGoodProperty.Size = new System.Drawing.Size(257, 23);
            this.rdoGoodProperty.TabIndex = 14;
            this.rdoGoodProperty.Text = "نسبت به ویژگی کالا";
            // 
            // rdoNone
            // 
            this.rdoNone.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoNone.BackColor = System.Drawing.Color.White;
            this.rdoNone.Location = new System.Drawing.Point(276, 43);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(233, 23);
            this.rdoNone.TabIndex = 10;
            this.rdoNone.Text = "هیچکدام";
            // 
            // rdoGoodGroup
            // 
            this.rdoGoodGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoGoodGroup.BackColor = System.Drawing.Color.White;
            this.rdoGoodGroup.Location = new System.Drawing.Point(276, 141);
            this.rdoGoodGroup.Name = "rdoGoodGroup";
            this.rdoGoodGroup.Size = new System.Drawing.Size(233, 23);
            this.rdoGoodGroup.TabIndex = 12;
            this.rdoGoodGroup.Text = "نسبت به گروه کالا";
            // 
            // rdoSaleInvoice
            // 
            this.rdoSaleInvoice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoSaleInvoice.BackColor = System.Drawing.Color.White;
            this.rdoSaleInvoice.Location = new System.Drawing.Point(252, 190);
            this.rdoSaleInvoice.Name = "rdoSaleInvoice";
            this.rdoSaleInvoice.Size = new System.Drawing.Size(257, 23);
            this.rdoSaleInvoice.TabIndex = 13;
            this.rdoSaleInvoice.Text = "نسبت به مبلغ فاکتور";
            // 
            // rdoCustomerGroup
            // 
            this.rdoCustomerGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoCustomerGroup.BackColor = System.Drawing.Color.White;
            this.rdoCustomerGroup.Location = new System.Drawing.Point(276, 92);
            this.rdoCustomerGroup.Name = "rdoCustomerGroup";
            this.rdoCustomerGroup.Size = new System.Drawing.Size(233, 23);
            this.rdoCustomerGroup.TabIndex = 11;
            this.rdoCustomerGroup.Text = "نسبت به گروه مشتریان";
            // 
            // uiTabPage5
            // 
            this.uiTabPage5.Location = new System.Drawing.Point(1, 21);
            this.uiTabPage5.Name = "uiTabPage5";
            this.uiTabPage5.Size = new System.Drawing.Size(641, 542);
            this.uiTabPage5.TabStop = true;
            this.uiTabPage5.Text = "پورسانت پرسنل";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.BackgroundImage = global::ValvoTo.Properties.Resources.Pay_Get_DocsTop;
            this.panel2.Controls.Add(this.lblCaption);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(645, 29);
            this.panel2.TabIndex = 3;
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(626, 29);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "منوی اصلی > اطلاعات فروشگاه";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Image = global::ValvoTo.Properties.Resources.ArrowLeft;
            this.pictureBox1.Location = new System.Drawing.Point(626, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(19, 29);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // WizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(645, 645);
            this.Controls.Add(this.uiTabControl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.IsMdiContainer = true;
            this.Name = "WizardForm";
            this.Text = "راهنما و راه اندازی گام به گام";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.WizardForm_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiTabControl)).EndInit();
            this.uiTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox3.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChequeDay)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.uiTabPage4.ResumeLayout(false);
            this.uiTabPage4.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        private MyJanusButtonUserControl btnSelectGridColumns;
        private Label label6;
        private MyCheckedBoxUserControl chkSendSMS;
        private Panel panel3;
        private UIRadioButton rdoRial;
        private UIRadioButton rdoToman;
        private Label label7;
        private MyCheckedBoxUserControl chkPersonnel;
        private MyRadioButtonUserControl rdoLastSaleForAllCash;
        private MyRadioButtonUserControl rdoLastSaleForCurrentCash;
        private NumericUpDown nudChequeDay;
        private MyCheckedBoxUserControl chkLastSale;
        private MyCheckedBoxUserControl chkBirthday;
        private MyCheckedBoxUserControl chkReturnCheque;
        private MyCheckedBoxUserControl chkPayCheque;
        private MyTextBoxUserControl txtSenderNumber;
        private Label label10;
        private MyTextBoxUserControl txtPassword;
        private MyTextBoxUserControl txtUserName;
        private Label label11;
        private Label label12;
        private CheckBox chkDontSend;
        private MyCheckedBoxUserControl chkStop;
        private UIGroupBox uiGroupBox2;
        /// <summary>
        /// This combo is not set to DropDownList, so typed text can leave SelectedValue null or
        /// something other than a Guid. SaveSpecialMessageSettings treats either case as no user
        /// chosen.
        /// </summary>
        private MyComboBoxUserControl cmbUsers;
        private MyNumberEditBoxUserControl nebCashCell1;
        private Label label13;
        private MyNumberEditBoxUserControl nebCashPrice;
        private Label label14;
        private Label label15;
        private UIGroupBox uiGroupBox1;
        private MyNumberEditBoxUserControl nebSalePrice;
        private MyNumberEditBoxUserControl nebSaleCell3;
        private MyNumberEditBoxUserControl nebSaleCell2;
        private MyNumberEditBoxUserControl nebSaleCell1;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private MyComboBoxUserControl cmbPrinterA4;
        private Label label21;
        private MyComboBoxUserControl cmbPrinter8CM;
        private Label label20;
        private Panel panel4;
        private UIRadioButton uiRadioButton1;
        private UIRadioButton rdoPercent;
        private UIRadioButton rdoGoodProperty;
        private UIRadioButton rdoNone;
        private UIRadioButton rdoGoodGroup;
        private UIRadioButton rdoSaleInvoice;
        private UIRadioButton rdoCustomerGroup;
        private MyJanusButtonUserControl myJanusButtonUserControl3;
        private MyJanusButtonUserControl myJanusButtonUserControl2;
        private MyJanusButtonUserControl myJanusButtonUserControl1;
        /// <summary>
        /// Rounding amount, capped at 50000 by the designer. RefreshRound loads it, and
        /// SaveSaleSettings stores it as SaleSettingsClass.Round.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nudRoundAmount;
        private Label label8;
        private UIRadioButton rdoRoundDown;
        private UIRadioButton rdoRoundUp;
        private UIRadioButton rdoAuto;
        private UIGroupBox uiGroupBox3;
        /// <summary>
        /// Disabled in the designer and enabled only by cmbResetDuration_SelectedIndexChanged when
        /// the reset duration is EndOfWeek. RefreshDaysOfWeek binds its values.
        /// </summary>
        private MyComboBoxUserControl cmbFirstDayOfWeek;
        private Label label3;
        private MyComboBoxUserControl cmbResetDuration;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nudResetSaleInvoiceNumber;
        private Label label2;
        private Label label1;
        private UIButton btnSMSText;
        private UIButton btn8Settings;
        private UIButton btnA4Settings;
        private Label label9;
        private MyNumericUpDownUserControl nudPrintCount;
        private Label label4;
        /// <summary>
        /// rdo8 and rdoA4 both sit directly on tabPage6, so they form one radio group and together
        /// encode the single PrintA4 flag.
        /// </summary>
        private RadioButton rdo8;
        private RadioButton rdoA4;
        private MyCheckedBoxUserControl chkOpenCashDrawer;
        private MyCheckedBoxUserControl chkPrintStoreExit;
        private MyCheckedBoxUserControl chkShowGoodInfo;
        private MyCheckedBoxUserControl chkSaveGood;
        private MyCheckedBoxUserControl chkShowAvrageGoodBuy;
        private MyCheckedBoxUserControl chkShowGetMoneyForm;
        private MyCheckedBoxUserControl chkShowAvrageTotalBuy;
        private MyCheckedBoxUserControl chkOpenGoodForm;
        #endregion Designer

        /// <summary>
        /// Turned off while cmbResetDuration is being rebound, so
        /// cmbResetDuration_SelectedIndexChanged ignores the events that binding raises.
        /// </summary>
        private bool _bRaiseEvent = true;
        private SalesroomInfoUserControl _salesroomInfoUserControl = new SalesroomInfoUserControl();
        public WizardForm()
        {
            InitializeComponent();
        }
        #region Events

        #region WizardForm

        private void WizardForm_Load(object sender, EventArgs e)
        {
            // Tab headers are visible only in design mode. Otherwise the buttons are the only way
            // to move between pages.
            uiTabControl.ShowTabs = ValvoToUtilityClass.DesighnMode;
            // Only the user whose id equals BaseObjects.CustomerAdminUserID is allowed to use this
            // form.
            if (UsersClass.SelectedUser != BaseObjects.CustomerAdminUserID)
            {
                MyMessageBox.Show("جهت مشاهده این فرم لطفا با کاربر (مدیر سیستم) وارد شوید", "هشدار", MyMessageBoxIcon.Warning);
                // Close does not end this method, so the settings below are still read into the
                // controls during this call.
                Close();
            }
            #region تنظیمات کلی

            // The values read in this region are the ones SaveGlobalSettings writes back from page
            // 4.
            chkShowCashAccount.Checked = GlobalSettingsClass.ShowCashAccount;
            chkShowTotalSale.Checked = GlobalSettingsClass.ShowTotalSale;
            chkShowDateAndTime.Checked = GlobalSettingsClass.ShowDateAndTime;
            chkMute.Checked = GlobalSettingsClass.Mute;
            rdoBigToolBar.Checked = GlobalSettingsClass.ToolBarBigSize;
            // The radio pair is derived from one stored flag, so exactly one of the two is
            // checked.
            rdoSmallToolBar.Checked = !rdoBigToolBar.Checked;
            chkShowTotalGetPay.Checked = GlobalSettingsClass.ShowTotalGetPay;
            chkShowDateAndTimeInMainForm.Checked =
               GlobalSettingsClass.ShowDateAndTimeInMainForm;
            chkShowCashNameInMainForm.Checked =
                GlobalSettingsClass.ShowCashNameInMainForm;
            chkShowUserNameInMainForm.Checked =
                GlobalSettingsClass.ShowUserNameInMainForm;
            chkAdminCanSelectCash.Checked =
                GlobalSettingsClass.AdminCanSelectCash;

            #endregion تنظیمات کلی

            #region تنظیمات فروش

            // RefreshResetDuration selects the stored mode with events on, which also sets whether
            // cmbFirstDayOfWeek is enabled.
            RefreshRound();
            RefreshResetDuration();
            // Runs after RefreshResetDuration. This combo has no selection handler, so binding it
            // does not change the Enabled state just set.
            RefreshDaysOfWeek();

            // The designer limits this control to 1 to 10000.
            nudResetSaleInvoiceNumber.Value =
                SaleSettingsClass.ResetSaleInvoiceNumber;
            // The values in this region are written back by SaveSaleSettings when page 5 is saved.
            chkShowGetMoneyForm.Checked =
                SaleSettingsClass.ShowGetMoneyForm;
            chkOpenGoodForm.Checked = SaleSettingsClass.OpenGoodForm;
            chkSaveGood.Checked = SaleSettingsClass.SaveGood;
            chkShowGoodInfo.Checked = SaleSettingsClass.ShowGoodInfo;
            chkShowAvrageTotalBuy.Checked = SaleSettingsClass.ShowBuyAvrage;
            chkShowAvrageGoodBuy.Checked =
                SaleSettingsClass.ShowGoodBuyAvrage;
            chkPrintStoreExit.Checked =
                SaleSettingsClass.PrintStoreExit;

            chkSendSMS.Checked = SaleSettingsClass.SendSMS;

            // The designer limits the print count to 1 to 5.
            nudPrintCount.Value = SaleSettingsClass.PrintCount;
            chkOpenCashDrawer.Checked =
                SaleSettingsClass.OpenCashDrawer;

            // A single stored flag drives the pair: PrintA4 true checks rdoA4, and false checks
            // rdo8.
            rdoA4.Checked = SaleSettingsClass.PrintA4;
            rdo8.Checked = !rdoA4.Checked;


            #endregion تنظیمات فروش

            #region تنظیمات هشدارها

            // Written back by SaveAlarmSettings when page 6 is saved.
            chkPayCheque.Checked =
                AlarmSettingsClass.PayCheques;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for anything outside the
            // designer range of 1 to 365. A stored ChequeDay must stay in that range, or Load
            // fails here.
            nudChequeDay.Value = AlarmSettingsClass.ChequeDay;
            chkReturnCheque.Checked =
                AlarmSettingsClass.ReturnCheque;
            chkBirthday.Checked =
                AlarmSettingsClass.Birthday;

            chkPersonnel.Checked = AlarmSettingsClass.Personnel;

            chkLastSale.Checked = AlarmSettingsClass.LastSale;
            // LastSaleForCurrentCash alone decides the pair. When it is false, the all-cash radio
            // is checked.
            rdoLastSaleForCurrentCash.Checked =
                AlarmSettingsClass.LastSaleForCurrentCash;
            rdoLastSaleForAllCash.Checked =
                !rdoLastSaleForCurrentCash.Checked;

            #endregion تنظیمات هشدارها
            #region تنظیمات پیام کوتاه

            // Page 7 fields. SaveSMSSettings sends all four back to SMSSettingsClass.Update
            // together, and txtPassword masks its text with '*'.
            txtUserName.Text = SMSSettingsClass.UserName;
            txtPassword.Text = SMSSettingsClass.Password;
            txtSenderNumber.Text = SMSSettingsClass.SenderNumber;
            chkDontSend.Checked = SMSSettingsClass.DontSend;

            // The sender number is locked only when one is already stored and the current user is
            // not admin. An empty number stays editable.
            if ((txtSenderNumber.Text.Trim() != string.Empty) &&
                (!ValvoToUtilityClass.CurrentUserIsAdmin))
            {
                txtSenderNumber.Enabled = false;
            }
            else
            {
                txtSenderNumber.Enabled = true;
            }

            #endregion تنظیمات پیام کوتاه

            #region تنظیمات پیام های مدیریتی

            // Settings are reloaded before the static values below are read into the controls.
            SendSpecialSMSSettingsClass.RefreshSettings();

            // Page 8 values. The Text assignments put the stored phone numbers straight into the
            // phone-mode edit boxes.
            nebSalePrice.Value = SendSpecialSMSSettingsClass.SalePrice;
            nebSaleCell1.Text = SendSpecialSMSSettingsClass.SaleCell1;
            nebSaleCell2.Text = SendSpecialSMSSettingsClass.SaleCell2;
            nebSaleCell3.Text = SendSpecialSMSSettingsClass.SaleCell3;

            nebCashPrice.Value = SendSpecialSMSSettingsClass.CashPrice;
            nebCashCell1.Text = SendSpecialSMSSettingsClass.CashCell1;
            chkStop.Checked = SendSpecialSMSSettingsClass.Stop;
            // DataSource, then DisplayMember and ValueMember, must come before SelectedValue, so
            // the stored id is matched against UserID.
            cmbUsers.DataSource =
                UsersClass.GetAllUsers(true);
            // GetAllUsers(true) supplies the rows. The display and value member names come from
            // the UsersClass.Fields enum rather than from literal strings.
            cmbUsers.DisplayMember =
                UsersClass.Fields.UserName.ToString();
            cmbUsers.ValueMember = UsersClass.Fields.UserID.ToString();
            // Guid.Empty means no user is chosen, so the selection is cleared with index -1.
            if (SendSpecialSMSSettingsClass.CashUserID !=
                Guid.Empty)
            {
                cmbUsers.SelectedValue =
                    SendSpecialSMSSettingsClass.CashUserID;
            }
            else
            {
                cmbUsers.SelectedIndex = -1;
            }

            #endregion تنظیمات پیام های مدیریتی
            #region تنظیمات چاپگر

            // Both combos get the same installed-printer list. The stored names are assigned after
            // the items are filled so that they can match an item.
            foreach (var item in PrinterSettings.InstalledPrinters)
            {
                // Each installed printer is added to both combos, so the lists show the printers
                // installed when the form loads.
                cmbPrinter8CM.Items.Add(item);
                cmbPrinterA4.Items.Add(item);
            }
            // Any failure here is swallowed, so the page still loads with the printer combos left
            // as they are.
            try
            {
                cmbPrinter8CM.Text =
                    SaleSettingsClass.Printer;
                cmbPrinterA4.Text =
                    GlobalSettingsClass.SelectedPrinter;
            }
            catch
            {
            }

            #endregion تنظیمات چاپگر

            #region تخفیف پورسانت

            // These are separate checks against a single value, so at most one radio is set. A
            // model not listed here leaves all of them as the designer set them.
            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.None)
            {
                rdoNone.Checked = true;
            }
            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.CustomerGroup)
            {
                rdoCustomerGroup.Checked = true;
            }
            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.GoodGroup)
            {
                rdoGoodGroup.Checked = true;
            }
            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.SaleInvoice)
            {
                rdoSaleInvoice.Checked = true;
            }
            if (SaleSettingsClass.DiscountModel == SaleSettingsClass.DiscountModelEnum.GoodProperty)
            {
                rdoGoodProperty.Checked = true;
            }

            if (SaleSettingsClass.PropDiscountModel == SaleSettingsClass.PropDiscountModelEnum.Percent)
            {
                rdoPercent.Checked = true;
            }
            else
            {
                rdoRial.Checked = true;
            }

            #endregion تخفیف پورسانت
        }

        /// <summary>
        /// Moves without saving anything. At level 3, NextPrevious(false) selects the tab without
        /// calling the store-information save.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Clamps to the last index. With 12 pages, _level stops at 11, and pressing again just
            // re-selects page 11.
            if ((_level + 1) < uiTabControl.TabPages.Count)
            {
                _level++;
            }

            NextPrevious(false);
        }

        /// <summary>
        /// Also moves without saving. Example: from page 5, _level becomes 4 and tab 4 is selected;
        /// the edits on page 5 are not stored but remain in its controls.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Clamps at 0. On the first page, Previous re-selects page 0.
            if ((_level - 1) >= 0)
            {
                _level--;
            }

            NextPrevious(false);
        }

        /// <summary>
        /// The settings page being shown is saved first, and the level moves only if that save
        /// succeeds. Then NextPrevious runs with save set, and its own save depends on the new
        /// _level.
        /// </summary>
        private void btnSaveNext_Click(object sender, EventArgs e)
        {
            // SaveCurrentPage decides by the selected tab, not by _level. Example: on tab 8 with a
            // sale phone number filled and SalePrice 0, it returns false and _level stays
            // unchanged.
            if (!SaveCurrentPage())
                return;
            if ((_level + 1) < uiTabControl.TabPages.Count)
            {
                _level++;
            }

            NextPrevious(true);
        }

        private void btnSavePrevious_Click(object sender, EventArgs e)
        {
            // Same order as btnSaveNext_Click, moving back instead: the current page is saved,
            // then _level drops by one and NextPrevious runs with save set.
            if (!SaveCurrentPage())
                return;
            if ((_level - 1) >= 0)
            {
                _level--;
            }

            NextPrevious(true);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving the page being shown.
            Close();
        }

        /// <summary>
        /// Changes only through the four navigation buttons. Outside design mode the tab headers
        /// are hidden, so the user cannot select a tab directly.
        /// </summary>
        private int _level;
        /// <summary>
        /// The form hosted for pages 1 to 3, or null on other pages. It is disposed and replaced on
        /// every tab change.
        /// </summary>
        private Form _lastForm;
        #endregion WizardForm

        /// <summary>
        /// Maps _level to a tab. At level 3 it selects tab 3 or tab 4 depending on
        /// RV2.Maduls.Store. Only that branch reads the save flag: it calls
        /// salesroomInfoUserControl1.Save() and moves only if Save returns true.
        /// </summary>
        private void NextPrevious(bool save)
        {
            // Level 3 is the only level whose tab is chosen indirectly. Every other level selects
            // the tab with the same index.
            if (_level == 3)
            {
                if (save)
                {
                    // The store-information control sits on page 0 but is saved here. When its
                    // Save returns false, no tab is selected, although the caller has already
                    // changed _level.
                    if (salesroomInfoUserControl1.Save())
                    {
                        // With the store module, level 3 shows the stores page, tab 3. Without it,
                        // tab 4 is shown while _level stays 3, so the next Next sets _level to 4
                        // and selects tab 4 again.
                        if (RV2.Maduls.Store)
                        {
                            uiTabControl.SelectedIndex = 3;
                        }
                        else
                        {
                            uiTabControl.SelectedIndex = 4;
                        }
                    }
                }
                else
                {
                    if (RV2.Maduls.Store)
                    {
                        uiTabControl.SelectedIndex = 3;
                    }
                    else
                    {
                        uiTabControl.SelectedIndex = 4;
                    }
                }
            }
            else
                uiTabControl.SelectedIndex = _level;
        }

        /// <summary>
        /// The caption mirrors the page title. Any hosted form from the previous page is disposed
        /// first, so at most one exists at a time. Pages 1, 2 and 3 hide the tab control and show
        /// their form as a maximised MDI child.
        /// </summary>
        private void uiTabControl_SelectedTabChanged(object sender, Janus.Windows.UI.Tab.TabEventArgs e)
        {
            // e.Page is the newly selected page, and its title becomes the header caption.
            lblCaption.Text = e.Page.Text;
            // These are the defaults for a settings page. The branches below hide the tab control,
            // and the block after them disables saving when a form is hosted.
            uiTabControl.Visible = true;
            btnSaveNext.Enabled = btnSavePrevious.Enabled = true;

            if (_lastForm != null)
            {
                // The previous hosted form is disposed and the reference cleared before a new one
                // may be created for the new page.
                _lastForm.Dispose();
                _lastForm = null;
            }

            // Page 1 hosts the user groups and permissions form.
            if (uiTabControl.SelectedIndex == 1)
            {
                uiTabControl.Visible = false;
                _lastForm = new ValvoTo.Forms.Users.ManageUserGroupsAndPermissionForm();
            }

            // Page 2 hosts the user management form.
            if (uiTabControl.SelectedIndex == 2)
            {
                uiTabControl.Visible = false;
                _lastForm = new ValvoTo.Forms.Users.ManageUsersForm();
            }

            // Page 3 hosts the store management form.
            if (uiTabControl.SelectedIndex == 3)
            {
                uiTabControl.Visible = false;
                _lastForm = new ValvoTo.Forms.Store.ManageStoresForm();
            }

            if (_lastForm != null)
            {
                // The save buttons stay disabled while a hosted form is showing. They are
                // re-enabled at the top of this handler on the next tab change.
                btnSaveNext.Enabled = btnSavePrevious.Enabled = false;

                // Removing the handler before adding it keeps _lastForm_Closed attached exactly
                // once.
                _lastForm.Closed -= new EventHandler(_lastForm_Closed);
                _lastForm.Closed += new EventHandler(_lastForm_Closed);
                // Setting MdiParent works only because the designer sets IsMdiContainer on this
                // form.
                _lastForm.MdiParent = this;
                // Tiles the MDI children before Show. The WindowState change that follows then
                // maximises the hosted form to fill the client area.
                LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
                _lastForm.Show();
                _lastForm.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// When a hosted form is closed, the tab for the current _level is selected again.
        /// </summary>
        private void _lastForm_Closed(object sender, EventArgs e)
        {
            // save is false, so returning to level 3 this way never calls the store-information
            // save.
            NextPrevious(false);
        }

        /// <summary>
        /// The first day of the week applies only to the EndOfWeek duration. A null SelectedValue
        /// (nothing selected) leaves the combo disabled.
        /// </summary>
        private void cmbResetDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Suppressed while RefreshResetDuration rebinds the combo.
            if (!_bRaiseEvent)
                return;
            // Reset to disabled on every change, so switching away from EndOfWeek turns the day
            // combo off again.
            cmbFirstDayOfWeek.Enabled = false;
            if ((cmbResetDuration.SelectedValue
                 != null) &&
                ((ValvoTo.Classes.Sale.SaleSettingsClass.ResetDocNumberDuration)cmbResetDuration.SelectedValue ==
                 ValvoTo.Classes.Sale.SaleSettingsClass.ResetDocNumberDuration.EndOfWeek))
            {
                cmbFirstDayOfWeek.Enabled = true;
            }
        }

        private bool SaveGlobalSettings()
        {
            // Copies page 4 into GlobalSettingsClass one property at a time. Nothing is validated,
            // so it always returns true.
            GlobalSettingsClass.ShowCashAccount = chkShowCashAccount.Checked;
            GlobalSettingsClass.ShowDateAndTime = chkShowDateAndTime.Checked;
            GlobalSettingsClass.Mute = chkMute.Checked;
            GlobalSettingsClass.ToolBarBigSize = rdoBigToolBar.Checked;
            GlobalSettingsClass.ShowTotalSale = chkShowTotalSale.Checked;
            GlobalSettingsClass.ShowTotalGetPay = chkShowTotalGetPay.Checked;
            GlobalSettingsClass.ShowDateAndTimeInMainForm =
                chkShowDateAndTimeInMainForm.Checked;
            GlobalSettingsClass.ShowCashNameInMainForm =
                chkShowCashNameInMainForm.Checked;
            GlobalSettingsClass.ShowUserNameInMainForm =
                chkShowUserNameInMainForm.Checked;
            GlobalSettingsClass.AdminCanSelectCash =
                chkAdminCanSelectCash.Checked;

            return true;
        }

        /// <summary>
        /// Any exception is logged and false is returned. Values already assigned before the
        /// exception stay assigned, because nothing is rolled back.
        /// </summary>
        private bool SaveSaleSettings()
        {
            try
            {
                // nudRoundAmount is bounded by its designer maximum of 50000.
                SaleSettingsClass.Round = nudRoundAmount.Value;
                // Only rdoToman is tested, so any other state of the pair stores Rial.
                if (rdoToman.Checked)
                {
                    SaleSettingsClass.PriceType = SaleSettingsClass.PriceTypeEnum.Toman;
                }
                else
                {
                    SaleSettingsClass.PriceType = SaleSettingsClass.PriceTypeEnum.Rial;
                }
                // The three round radios share one group, so exactly one of these assignments
                // takes effect.
                if (rdoRoundDown.Checked)
                {
                    SaleSettingsClass.RoundType =
                        RoundTypeEnum.Down;
                }
                if (rdoRoundUp.Checked)
                {
                    SaleSettingsClass.RoundType =
                        RoundTypeEnum.Up;
                }
                if (rdoAuto.Checked)
                {
                    SaleSettingsClass.RoundType =
                        RoundTypeEnum.Auto;
                }

                // nudResetSaleInvoiceNumber is limited to 1 to 10000, so the stored restart number
                // stays in that range.
                SaleSettingsClass.ResetSaleInvoiceNumber =
                    nudResetSaleInvoiceNumber.Value;
                // With no selection, the stored reset mode is kept unchanged.
                if (cmbResetDuration.SelectedValue != null)
                {
                    SaleSettingsClass.ResetDurationMode =
                        (SaleSettingsClass.ResetDocNumberDuration)cmbResetDuration.
                        SelectedValue;
                }
                // With no selection, the stored first day is kept unchanged.
                if (cmbFirstDayOfWeek.SelectedValue != null)
                {
                    SaleSettingsClass.FirstDayOfWeek =
                        (SaleSettingsClass.MyDayOfWeek)cmbFirstDayOfWeek.SelectedValue;
                }

                SaleSettingsClass.ShowGetMoneyForm =
                    chkShowGetMoneyForm.Checked;
                SaleSettingsClass.OpenGoodForm =
                    chkOpenGoodForm.Checked;
                SaleSettingsClass.SaveGood = chkSaveGood.Checked;
                SaleSettingsClass.ShowGoodInfo =
                    chkShowGoodInfo.Checked;
                SaleSettingsClass.ShowBuyAvrage =
                    chkShowAvrageTotalBuy.Checked;
                SaleSettingsClass.ShowGoodBuyAvrage =
                    chkShowAvrageGoodBuy.Checked;
                SaleSettingsClass.PrintStoreExit =
                    chkPrintStoreExit.Checked;
                SaleSettingsClass.SendSMS = chkSendSMS.Checked;
                SaleSettingsClass.PrintA4 = rdoA4.Checked;
                // The designer range of 1 to 5 keeps this int cast exact.
                SaleSettingsClass.PrintCount =
                    (int)nudPrintCount.Value;

                SaleSettingsClass.OpenCashDrawer =
                    chkOpenCashDrawer.Checked;

                // Called only after every sale setting above has been written.
                ValvoTo.Classes.Cash.CashClass.ResetStore();

                return true;
            }
            catch (Exception exc)
            {
                // Returning false makes the save buttons leave _level unchanged, so the wizard
                // stays on page 5.
                LogExceptions.LogThis("SaleSettingsForm", "Save", exc, true);
                return false;
            }
        }

        private void RefreshRound()
        {
            // Called only from Load. A RoundType outside the three cases leaves the radios as the
            // designer set them, with rdoAuto checked.
            nudRoundAmount.Value = SaleSettingsClass.Round;

            switch (SaleSettingsClass.RoundType)
            {
                case RoundTypeEnum.Down:
                    rdoRoundDown.Checked = true;
                    break;

                case RoundTypeEnum.Up:
                    rdoRoundUp.Checked = true;
                    break;

                case RoundTypeEnum.Auto:
                    rdoAuto.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Fills the reset-duration combo from the enum, leaving out None, so None can never be
        /// chosen here. If the stored mode is None, the final SelectedValue matches no row.
        /// </summary>
        private void RefreshResetDuration()
        {
            // Builds a two-column table of display text and enum value for the combo to bind to.
            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(SaleSettingsClass.ResetDocNumberDuration));
            foreach (SaleSettingsClass.ResetDocNumberDuration i in
                     Enum.GetValues(typeof(SaleSettingsClass.ResetDocNumberDuration)))
            {
                if (i != SaleSettingsClass.ResetDocNumberDuration.None)
                {
                    DataRow dr = dt.NewRow();
                    // The display text comes from SaleSettingsClass and the value is the enum
                    // itself, so SelectedValue casts straight back to ResetDocNumberDuration.
                    dr["Text"] = SaleSettingsClass.GetResetDocNumberDurationPersianName(i);
                    dr["Value"] = i;
                    dt.Rows.Add(dr);
                }
            }

            // Setting DataSource raises SelectedIndexChanged before ValueMember is set. At that
            // point SelectedValue is a DataRowView, and the enum cast in the handler would throw.
            // The flag is cleared again before the real selection below, so the handler runs for
            // it and sets the first-day combo's Enabled state.
            _bRaiseEvent = false;
            cmbResetDuration.DataSource = dt;
            cmbResetDuration.DisplayMember = "Text";
            cmbResetDuration.ValueMember = "Value";
            _bRaiseEvent = true;
            cmbResetDuration.SelectedValue = SaleSettingsClass.ResetDurationMode;
        }

        /// <summary>
        /// Lists every day value of the enum. No guard flag is needed, because this combo has no
        /// selection handler.
        /// </summary>
        private void RefreshDaysOfWeek()
        {
            // Same table shape as RefreshResetDuration, but no enum value is left out.
            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(SaleSettingsClass.MyDayOfWeek));
            foreach (SaleSettingsClass.MyDayOfWeek i in
                     Enum.GetValues(typeof(SaleSettingsClass.MyDayOfWeek)))
            {
                DataRow dr = dt.NewRow();
                dr["Text"] = SaleSettingsClass.GetDayOfWeekPersianName(i);
                dr["Value"] = i;
                dt.Rows.Add(dr);
            }

            cmbFirstDayOfWeek.DataSource = dt;
            cmbFirstDayOfWeek.DisplayMember = "Text";
            cmbFirstDayOfWeek.ValueMember = "Value";
            // SaveSaleSettings casts SelectedValue back to MyDayOfWeek, which works because the
            // Value column holds the enum.
            cmbFirstDayOfWeek.SelectedValue = SaleSettingsClass.FirstDayOfWeek;
        }

        private bool SaveAlarmSettings()
        {
            // Writes page 6 back to AlarmSettingsClass. Nothing is checked, so it always returns
            // true.
            AlarmSettingsClass.PayCheques = chkPayCheque.Checked;
            // nudChequeDay stays within 1 to 365, so the cast is exact and Load can assign the
            // value back without leaving the control's range.
            AlarmSettingsClass.ChequeDay = (int)nudChequeDay.Value;
            AlarmSettingsClass.ReturnCheque = chkReturnCheque.Checked;
            AlarmSettingsClass.Birthday = chkBirthday.Checked;

            AlarmSettingsClass.Personnel = chkPersonnel.Checked;

            AlarmSettingsClass.LastSale = chkLastSale.Checked;
            AlarmSettingsClass.LastSaleForCurrentCash =
                rdoLastSaleForCurrentCash.Checked;
            // Only re-syncs the all-cash radio with the current-cash choice, because
            // LastSaleForCurrentCash alone stores it.
            rdoLastSaleForAllCash.Checked =
                !rdoLastSaleForCurrentCash.Checked;

            return true;
        }

        /// <summary>
        /// On failure, the message returned by Update is shown and the page reports false.
        /// </summary>
        private bool SaveSMSSettings()
        {
            // All four SMS values go to Update in one call, and its MethodReturn decides the
            // result.
            ValvoTo.Classes.Global.MethodReturn mr =
                SMSSettingsClass.Update(txtUserName.Text, txtPassword.Text,
                                            txtSenderNumber.Text,
                                            chkDontSend.Checked);
            if (!mr.WorkProperly)
            {
                MyMessageBox.Show(mr.Message, "تنظیمات پیام کوتاه", MyMessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both checks run before anything is written, so a rejected page changes no setting.
        /// Example: SaleCell2 is filled and SalePrice is 0, so the user is warned, false is
        /// returned, and nothing is stored.
        /// </summary>
        private bool SaveSpecialMessageSettings()
        {
            // Any phone number in the daily-sale group requires a nonzero sale ceiling. Example:
            // SaleCell1 holds a number and SalePrice is 5000, so this check passes.
            if ((nebSaleCell1.Text != string.Empty) ||
                (nebSaleCell2.Text != string.Empty) ||
                (nebSaleCell3.Text != string.Empty))
            {
                if (nebSalePrice.Value == 0)
                {
                    MyMessageBox.Show("لطفا سقف مبلغ فروش را تعیین نمایید", "هشدار", MyMessageBoxIcon.Information);
                    return false;
                }
            }

            // A selection counts as a chosen user only when SelectedValue is a Guid.
            if ((nebCashCell1.Text != string.Empty) || ((cmbUsers.SelectedValue != null) && (cmbUsers.SelectedValue is Guid)))
            {
                // The cash group follows the same rule: a phone number or a chosen user needs a
                // nonzero cash ceiling.
                if (nebCashPrice.Value == 0)
                {
                    MyMessageBox.Show("لطفا سقف مبلغ صندوق را تعیین نمایید", "هشدار", MyMessageBoxIcon.Information);
                    return false;
                }
            }

            // Converting decimal to long drops any fraction and throws OverflowException past the
            // long range. The field accepts up to 30 characters, which is more digits than a long
            // can hold.
            SendSpecialSMSSettingsClass.SalePrice = (long)nebSalePrice.Value;
            // Phone fields are stored as their raw text, including an empty string.
            SendSpecialSMSSettingsClass.SaleCell1 = nebSaleCell1.Text;
            SendSpecialSMSSettingsClass.SaleCell2 = nebSaleCell2.Text;
            SendSpecialSMSSettingsClass.SaleCell3 = nebSaleCell3.Text;

            SendSpecialSMSSettingsClass.CashPrice = (long)nebCashPrice.Value;
            SendSpecialSMSSettingsClass.CashCell1 = nebCashCell1.Text;
            SendSpecialSMSSettingsClass.Stop = chkStop.Checked;
            // Anything other than a Guid selection is stored as Guid.Empty, which Load reads back
            // as no user chosen.
            if (cmbUsers.SelectedValue != null && cmbUsers.SelectedValue is Guid)
            {
                SendSpecialSMSSettingsClass.CashUserID = (Guid)cmbUsers.SelectedValue;
            }
            else
            {
                SendSpecialSMSSettingsClass.CashUserID = Guid.Empty;
            }
            // Persists the values assigned above, so all fields must be set before this call.
            SendSpecialSMSSettingsClass.Update();

            return true;
        }

        /// <summary>
        /// Stores each combo's Text as shown. With nothing selected, an empty name is saved.
        /// </summary>
        private bool SavePrinters()
        {
            // Writes page 9. The receipt printer goes to SaleSettingsClass.Printer and the A4
            // printer to GlobalSettingsClass.SelectedPrinter, the same properties Load reads.
            SaleSettingsClass.Printer = cmbPrinter8CM.Text;
            GlobalSettingsClass.SelectedPrinter = cmbPrinterA4.Text;

            return true;
        }

        /// <summary>
        /// Saves the settings page being shown. Pages without a save method report true.
        /// </summary>
        private bool SaveCurrentPage()
        {
            // Keys on the selected tab, not on _level, so when level 3 shows tab 4 the general
            // settings are saved. Pages 0 to 3, 10 and 11 fall to the default case.
            switch (uiTabControl.SelectedIndex)
            {
                case 4:
                    return SaveGlobalSettings();
                case 5:
                    return SaveSaleSettings();
                case 6:
                    return SaveAlarmSettings();
                case 7:
                    return SaveSMSSettings();
                case 8:
                    return SaveSpecialMessageSettings();
                case 9:
                    return SavePrinters();
                default:
                    return true;
            }
        }

        #endregion Events
    }
}
