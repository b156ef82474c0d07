using System.Windows.Forms;
using ValvoTo.UserControls.Engin;
using Janus.Windows.EditControls;
using System;
using System.Windows.Forms;
using System.Drawing;
namespace ValvoTo.UserControls.Global
{
    partial class AlarmsUserControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmsUserControl));
            Janus.Windows.GridEX.GridEXLayout grxBirthDays_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grxPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grxDebtors_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlStokTaking = new System.Windows.Forms.Panel();
            this.btnShowStockTakingInfo = new MyJanusButtonUserControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlPayCheques = new System.Windows.Forms.Panel();
            this.lblPayChequeTotalAmount = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.lblPayChequeDate = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnShowPayCheques = new MyJanusButtonUserControl();
            this.lblPayChequeCount = new System.Windows.Forms.Label();
            this.pnlReturnCheque = new System.Windows.Forms.Panel();
            this.lblReturnChequeTotalAmount = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnShowReturnCheque = new MyJanusButtonUserControl();
            this.lblReturnChequeCount = new System.Windows.Forms.Label();
            this.pnlBirthDays = new System.Windows.Forms.Panel();
            this.grxBirthDays = new Janus.Windows.GridEX.GridEX();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkSelectAllCustomers = new MyCheckedBoxUserControl();
            this.btnSendSMS = new MyJanusButtonUserControl();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pnlLastSale = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.btnShowLastSaleDoc = new MyJanusButtonUserControl();
            this.lblLastSaleCustomerName = new System.Windows.Forms.Label();
            this.lblLastSaleDocNumber = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblLastInvoiceNumber = new System.Windows.Forms.Label();
            this.lblLastSalePrice = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnRefresh = new MyJanusButtonUserControl();
            this.tmrAutoRefreshAlarms = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.tmrRefreshAlarms = new System.Windows.Forms.Timer(this.components);
            this.pnlPersonnel = new System.Windows.Forms.Panel();
            this.grxPersonnel = new Janus.Windows.GridEX.GridEX();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pnlDebtors = new System.Windows.Forms.Panel();
            this.grxDebtors = new Janus.Windows.GridEX.GridEX();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblDebtors = new System.Windows.Forms.Label();
            this.pnlStokTaking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlPayCheques.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.pnlReturnCheque.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlBirthDays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grxBirthDays)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlLastSale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grxPersonnel)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.pnlDebtors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grxDebtors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlStokTaking
            // 
            this.pnlStokTaking.Controls.Add(this.btnShowStockTakingInfo);
            this.pnlStokTaking.Controls.Add(this.pictureBox1);
            this.pnlStokTaking.Controls.Add(this.label1);
            this.pnlStokTaking.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStokTaking.Location = new System.Drawing.Point(0, 0);
            this.pnlStokTaking.Name = "pnlStokTaking";
            this.pnlStokTaking.Size = new System.Drawing.Size(205, 60);
            this.pnlStokTaking.TabIndex = 0;
            this.pnlStokTaking.Visible = false;
            // 
            // btnShowStockTakingInfo
            // 
            this.btnShowStockTakingInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnShowStockTakingInfo.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnShowStockTakingInfo.ImageSize = new System.Drawing.Size(24, 24);
            this.btnShowStockTakingInfo.Location = new System.Drawing.Point(29, 29);
            this.btnShowStockTakingInfo.Name = "btnShowStockTakingInfo";
            this.btnShowStockTakingInfo.Size = new System.Drawing.Size(147, 24);
            this.btnShowStockTakingInfo.TabIndex = 221;
            this.btnShowStockTakingInfo.Text = "نمایش اطلاعات";
            this.btnShowStockTakingInfo.VisualStyle = Janus.Windows.UI.VisualStyle.Design2013DarkGray;
            this.btnShowStockTakingInfo.Click += new System.EventHandler(this.btnShowStockTakingInfo_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 57);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(205, 3);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 220;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "سیستم در حال انبار گردانی";
            // 
            // pnlPayCheques
            // 
            this.pnlPayCheques.Controls.Add(this.lblPayChequeTotalAmount);
            this.pnlPayCheques.Controls.Add(this.pictureBox6);
            this.pnlPayCheques.Controls.Add(this.lblPayChequeDate);
            this.pnlPayCheques.Controls.Add(this.label8);
            this.pnlPayCheques.Controls.Add(this.btnShowPayCheques);
            this.pnlPayCheques.Controls.Add(this.lblPayChequeCount);
            this.pnlPayCheques.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPayCheques.Location = new System.Drawing.Point(0, 277);
            this.pnlPayCheques.Name = "pnlPayCheques";
            this.pnlPayCheques.Size = new System.Drawing.Size(205, 78);
            this.pnlPayCheques.TabIndex = 2;
            // 
            // lblPayChequeTotalAmount
            // 
            this.lblPayChequeTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPayChequeTotalAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblPayChequeTotalAmount.Location = new System.Drawing.Point(4, 25);
            this.lblPayChequeTotalAmount.Name = "lblPayChequeTotalAmount";
            this.lblPayChequeTotalAmount.Size = new System.Drawing.Size(198, 18);
            this.lblPayChequeTotalAmount.TabIndex = 222;
            this.lblPayChequeTotalAmount.Text = "0";
            this.lblPayChequeTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(0, 75);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(205, 3);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 221;
            this.pictureBox6.TabStop = false;
            // 
            // lblPayChequeDate
            // 
            this.lblPayChequeDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPayChequeDate.AutoSize = true;
            this.lblPayChequeDate.ForeColor = System.Drawing.Color.Navy;
            this.lblPayChequeDate.Location = new System.Drawing.Point(-6, 6);
            this.lblPayChequeDate.Name = "lblPayChequeDate";
            this.lblPayChequeDate.Size = new System.Drawing.Size(19, 13);
            this.lblPayChequeDate.TabIndex = 3;
            this.lblPayChequeDate.Text = "---";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Navy;
            this.label8.Location = new System.Drawing.Point(60, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "چکهای منتظر سررسید تا تاریخ:";
            // 
            // btnShowPayCheques
            // 
            this.btnShowPayCheques.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnShowPayCheques.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnShowPayCheques.ImageSize = new System.Drawing.Size(24, 24);
            this.btnShowPayCheques.Location = new System.Drawing.Point(29, 48);
            this.btnShowPayCheques.Name = "btnShowPayCheques";
            this.btnShowPayCheques.Size = new System.Drawing.Size(147, 24);
            this.btnShowPayCheques.TabIndex = 220;
            this.btnShowPayCheques.Text = "0 فقره";
            this.btnShowPayCheques.VisualStyle = Janus.Windows.UI.VisualStyle.Design2013DarkGray;
            this.btnShowPayCheques.Click += new System.EventHandler(this.btnShowPayAndReturnCheques_Click);
            // 
            // lblPayChequeCount
            // 
            this.lblPayChequeCount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPayChequeCount.AutoSize = true;
            this.lblPayChequeCount.Location = new System.Drawing.Point(60, 54);
            this.lblPayChequeCount.Name = "lblPayChequeCount";
            this.lblPayChequeCount.Size = new System.Drawing.Size(85, 13);
            this.lblPayChequeCount.TabIndex = 4;
            this.lblPayChequeCount.Text = "موردی یافت نشد";
            // 
            // pnlReturnCheque
            // 
            this.pnlReturnCheque.Controls.Add(this.lblReturnChequeTotalAmount);
            this.pnlReturnCheque.Controls.Add(this.pictureBox3);
            this.pnlReturnCheque.Controls.Add(this.label12);
            this.pnlReturnCheque.Controls.Add(this.btnShowReturnCheque);
            this.pnlReturnCheque.Controls.Add(this.lblReturnChequeCount);
            this.pnlReturnCheque.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReturnCheque.Location = new System.Drawing.Point(0, 355);
            this.pnlReturnCheque.Name = "pnlReturnCheque";
            this.pnlReturnCheque.Size = new System.Drawing.Size(205, 78);
            this.pnlReturnCheque.TabIndex = 221;
            // 
            // lblReturnChequeTotalAmount
            // 
            this.lblReturnChequeTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReturnChequeTotalAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblReturnChequeTotalAmount.Location = new System.Drawing.Point(3, 25);
            this.lblReturnChequeTotalAmount.Name = "lblReturnChequeTotalAmount";
            this.lblReturnChequeTotalAmount.Size = new System.Drawing.Size(198, 18);
            this.lblReturnChequeTotalAmount.TabIndex = 224;
            this.lblReturnChequeTotalAmount.Text = "0";
            this.lblReturnChequeTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 75);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(205, 3);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 223;
            this.pictureBox3.TabStop = false;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Navy;
            this.label12.Location = new System.Drawing.Point(61, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "چکهای برگشتی";
            // 
            // btnShowReturnCheque
            // 
            this.btnShowReturnCheque.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnShowReturnCheque.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnShowReturnCheque.ImageSize = new System.Drawing.Size(24, 24);
            this.btnShowReturnCheque.Location = new System.Drawing.Point(29, 48);
            this.btnShowReturnCheque.Name = "btnShowReturnCheque";
            this.btnShowReturnCheque.Size = new System.Drawing.Size(147, 24);
            this.btnShowReturnCheque.TabIndex = 221;
            this.btnShowReturnCheque.Text = "0 فقره";
            this.btnShowReturnCheque.VisualStyle = Janus.Windows.UI.VisualStyle.Design2013DarkGray;
            this.btnShowReturnCheque.Click += new System.EventHandler(this.btnShowPayAndReturnCheques_Click);
            // 
            // lblReturnChequeCount
            // 
            this.lblReturnChequeCount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblReturnChequeCount.AutoSize = true;
            this.lblReturnChequeCount.Location = new System.Drawing.Point(60, 54);
            this.lblReturnChequeCount.Name = "lblReturnChequeCount";
            this.lblReturnChequeCount.Size = new System.Drawing.Size(85, 13);
            this.lblReturnChequeCount.TabIndex = 4;
            this.lblReturnChequeCount.Text = "موردی یافت نشد";
            // 
            // pnlBirthDays
            // 
            this.pnlBirthDays.Controls.Add(this.grxBirthDays);
            this.pnlBirthDays.Controls.Add(this.panel2);
            this.pnlBirthDays.Controls.Add(this.pictureBox4);
            this.pnlBirthDays.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBirthDays.Location = new System.Drawing.Point(0, 433);
            this.pnlBirthDays.Name = "pnlBirthDays";
            this.pnlBirthDays.Size = new System.Drawing.Size(205, 102);
            this.pnlBirthDays.TabIndex = 223;
            // 
            // grxBirthDays
            // 
            this.grxBirthDays.AlternatingColors = true;
            this.grxBirthDays.ColumnAutoResize = true;
            this.grxBirthDays.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grxBirthDays_DesignTimeLayout.LayoutString = resources.GetString("grxBirthDays_DesignTimeLayout.LayoutString");
            this.grxBirthDays.DesignTimeLayout = grxBirthDays_DesignTimeLayout;
            this.grxBirthDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxBirthDays.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.grxBirthDays.FrozenColumns = 1;
            this.grxBirthDays.GroupByBoxVisible = false;
            this.grxBirthDays.Location = new System.Drawing.Point(0, 0);
            this.grxBirthDays.Name = "grxBirthDays";
            this.grxBirthDays.Size = new System.Drawing.Size(205, 66);
            this.grxBirthDays.TabIndex = 0;
            this.grxBirthDays.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkSelectAllCustomers);
            this.panel2.Controls.Add(this.btnSendSMS);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(205, 33);
            this.panel2.TabIndex = 224;
            // 
            // chkSelectAllCustomers
            // 
            this.chkSelectAllCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAllCustomers.AutoSize = true;
            this.chkSelectAllCustomers.Location = new System.Drawing.Point(180, 9);
            this.chkSelectAllCustomers.Name = "chkSelectAllCustomers";
            this.chkSelectAllCustomers.Property = null;
            this.chkSelectAllCustomers.Size = new System.Drawing.Size(15, 14);
            this.chkSelectAllCustomers.TabIndex = 232;
            this.chkSelectAllCustomers.UseVisualStyleBackColor = true;
            this.chkSelectAllCustomers.CheckedChanged += new System.EventHandler(this.chkSelectAllCustomers_CheckedChanged);
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSendSMS.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnSendSMS.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSendSMS.Location = new System.Drawing.Point(29, 4);
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.Size = new System.Drawing.Size(147, 24);
            this.btnSendSMS.TabIndex = 231;
            this.btnSendSMS.Text = "ارسال پیام تبریک";
            this.btnSendSMS.VisualStyle = Janus.Windows.UI.VisualStyle.Design2013DarkGray;
            this.btnSendSMS.Click += new System.EventHandler(this.btnSendSMS_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(0, 99);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(205, 3);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 223;
            this.pictureBox4.TabStop = false;
            // 
            // pnlLastSale
            // 
            this.pnlLastSale.Controls.Add(this.pictureBox5);
            this.pnlLastSale.Controls.Add(this.btnShowLastSaleDoc);
            this.pnlLastSale.Controls.Add(this.lblLastSaleCustomerName);
            this.pnlLastSale.Controls.Add(this.lblLastSaleDocNumber);
            this.pnlLastSale.Controls.Add(this.label18);
            this.pnlLastSale.Controls.Add(this.label17);
            this.pnlLastSale.Controls.Add(this.label11);
            this.pnlLastSale.Controls.Add(this.lblLastInvoiceNumber);
            this.pnlLastSale.Controls.Add(this.lblLastSalePrice);
            this.pnlLastSale.Controls.Add(this.label15);
            this.pnlLastSale.Controls.Add(this.label16);
            this.pnlLastSale.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLastSale.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pnlLastSale.Location = new System.Drawing.Point(0, 535);
            this.pnlLastSale.Name = "pnlLastSale";
            this.pnlLastSale.Size = new System.Drawing.Size(205, 123);
            this.pnlLastSale.TabIndex = 224;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(0, 120);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(205, 3);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 231;
            this.pictureBox5.TabStop = false;
            // 
            // btnShowLastSaleDoc
            // 
            this.btnShowLastSaleDoc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnShowLastSaleDoc.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnShowLastSaleDoc.ImageSize = new System.Drawing.Size(24, 24);
            this.btnShowLastSaleDoc.Location = new System.Drawing.Point(29, 6);
            this.btnShowLastSaleDoc.Name = "btnShowLastSaleDoc";
            this.btnShowLastSaleDoc.Size = new System.Drawing.Size(147, 24);
            this.btnShowLastSaleDoc.TabIndex = 230;
            this.btnShowLastSaleDoc.Text = "آخرین فاکتور فروش";
            this.btnShowLastSaleDoc.VisualStyle = Janus.Windows.UI.VisualStyle.Design2013DarkGray;
            this.btnShowLastSaleDoc.Click += new System.EventHandler(this.btnShowLastSaleDoc_Click);
            // 
            // lblLastSaleCustomerName
            // 
            this.lblLastSaleCustomerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastSaleCustomerName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLastSaleCustomerName.Location = new System.Drawing.Point(8, 34);
            this.lblLastSaleCustomerName.Name = "lblLastSaleCustomerName";
            this.lblLastSaleCustomerName.Size = new System.Drawing.Size(143, 13);
            this.lblLastSaleCustomerName.TabIndex = 229;
            this.lblLastSaleCustomerName.Text = "---";
            this.lblLastSaleCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastSaleDocNumber
            // 
            this.lblLastSaleDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastSaleDocNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblLastSaleDocNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLastSaleDocNumber.Location = new System.Drawing.Point(32, 100);
            this.lblLastSaleDocNumber.Name = "lblLastSaleDocNumber";
            this.lblLastSaleDocNumber.Size = new System.Drawing.Size(92, 13);
            this.lblLastSaleDocNumber.TabIndex = 228;
            this.lblLastSaleDocNumber.Text = "0";
            this.lblLastSaleDocNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Navy;
            this.label18.Location = new System.Drawing.Point(169, 56);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(31, 13);
            this.label18.TabIndex = 227;
            this.label18.Text = "مبلغ:";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Navy;
            this.label17.Location = new System.Drawing.Point(152, 34);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(48, 13);
            this.label17.TabIndex = 226;
            this.label17.Text = "مشتری:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Navy;
            this.label11.Location = new System.Drawing.Point(5, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 13);
            this.label11.TabIndex = 224;
            this.label11.Text = "ریال";
            // 
            // lblLastInvoiceNumber
            // 
            this.lblLastInvoiceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastInvoiceNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblLastInvoiceNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLastInvoiceNumber.Location = new System.Drawing.Point(32, 78);
            this.lblLastInvoiceNumber.Name = "lblLastInvoiceNumber";
            this.lblLastInvoiceNumber.Size = new System.Drawing.Size(92, 13);
            this.lblLastInvoiceNumber.TabIndex = 223;
            this.lblLastInvoiceNumber.Text = "0";
            this.lblLastInvoiceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLastSalePrice
            // 
            this.lblLastSalePrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastSalePrice.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblLastSalePrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLastSalePrice.Location = new System.Drawing.Point(32, 56);
            this.lblLastSalePrice.Name = "lblLastSalePrice";
            this.lblLastSalePrice.Size = new System.Drawing.Size(92, 13);
            this.lblLastSalePrice.TabIndex = 222;
            this.lblLastSalePrice.Text = "0";
            this.lblLastSalePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Navy;
            this.label15.Location = new System.Drawing.Point(135, 100);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 13);
            this.label15.TabIndex = 221;
            this.label15.Text = "شماره سند:";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Navy;
            this.label16.Location = new System.Drawing.Point(130, 78);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 13);
            this.label16.TabIndex = 220;
            this.label16.Text = "شماره فاکتور:";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.Image = global::ValvoTo.Properties.Resources.Refresh;
            this.btnRefresh.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnRefresh.ImageSize = new System.Drawing.Size(24, 24);
            this.btnRefresh.Location = new System.Drawing.Point(7, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(31, 27);
            this.btnRefresh.TabIndex = 225;
            this.btnRefresh.ToolTipText = "به روز رسانی";
            this.btnRefresh.VisualStyle = Janus.Windows.UI.VisualStyle.Design2013DarkGray;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tmrAutoRefreshAlarms
            // 
            this.tmrAutoRefreshAlarms.Enabled = true;
            this.tmrAutoRefreshAlarms.Interval = 180000;
            this.tmrAutoRefreshAlarms.Tick += new System.EventHandler(this.tmrAutoRefreshAlarms_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 658);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(205, 35);
            this.panel1.TabIndex = 226;
            // 
            // tmrRefreshAlarms
            // 
            this.tmrRefreshAlarms.Interval = 2000;
            this.tmrRefreshAlarms.Tick += new System.EventHandler(this.tmrRefreshAlarms_Tick);
            // 
            // pnlPersonnel
            // 
            this.pnlPersonnel.Controls.Add(this.grxPersonnel);
            this.pnlPersonnel.Controls.Add(this.panel4);
            this.pnlPersonnel.Controls.Add(this.pictureBox7);
            this.pnlPersonnel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPersonnel.Location = new System.Drawing.Point(0, 175);
            this.pnlPersonnel.Name = "pnlPersonnel";
            this.pnlPersonnel.Size = new System.Drawing.Size(205, 102);
            this.pnlPersonnel.TabIndex = 227;
            // 
            // grxPersonnel
            // 
            this.grxPersonnel.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxPersonnel.AlternatingColors = true;
            this.grxPersonnel.ColumnAutoResize = true;
            this.grxPersonnel.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grxPersonnel_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this.grxPersonnel.DesignTimeLayout = grxPersonnel_DesignTimeLayout;
            this.grxPersonnel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxPersonnel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.grxPersonnel.FrozenColumns = 1;
            this.grxPersonnel.GroupByBoxVisible = false;
            this.grxPersonnel.Location = new System.Drawing.Point(0, 22);
            this.grxPersonnel.Name = "grxPersonnel";
            this.grxPersonnel.Size = new System.Drawing.Size(205, 77);
            this.grxPersonnel.TabIndex = 225;
            this.grxPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.grxPersonnel.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.grxPersonnel_RowDoubleClick);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(205, 22);
            this.panel4.TabIndex = 224;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(78, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 13);
            this.label4.TabIndex = 222;
            this.label4.Text = "پرسنل حاضر در فروشگاه:";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(0, 99);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(205, 3);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 223;
            this.pictureBox7.TabStop = false;
            // 
            // pnlDebtors
            // 
            this.pnlDebtors.Controls.Add(this.grxDebtors);
            this.pnlDebtors.Controls.Add(this.pictureBox2);
            this.pnlDebtors.Controls.Add(this.lblDebtors);
            this.pnlDebtors.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDebtors.Location = new System.Drawing.Point(0, 60);
            this.pnlDebtors.Name = "pnlDebtors";
            this.pnlDebtors.Size = new System.Drawing.Size(205, 115);
            this.pnlDebtors.TabIndex = 228;
            // 
            // grxDebtors
            // 
            this.grxDebtors.AlternatingColors = true;
            this.grxDebtors.ColumnAutoResize = true;
            this.grxDebtors.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grxDebtors_DesignTimeLayout.LayoutString = resources.GetString("grxDebtors_DesignTimeLayout.LayoutString");
            this.grxDebtors.DesignTimeLayout = grxDebtors_DesignTimeLayout;
            this.grxDebtors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxDebtors.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grxDebtors.FrozenColumns = 1;
            this.grxDebtors.GroupByBoxVisible = false;
            this.grxDebtors.ImageList = this.imageList1;
            this.grxDebtors.Location = new System.Drawing.Point(0, 16);
            this.grxDebtors.Name = "grxDebtors";
            this.grxDebtors.Size = new System.Drawing.Size(205, 96);
            this.grxDebtors.TabIndex = 225;
            this.grxDebtors.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.grxDebtors.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.grxDebtors_RowDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Eye.png");
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 112);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(205, 3);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 224;
            this.pictureBox2.TabStop = false;
            // 
            // lblDebtors
            // 
            this.lblDebtors.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDebtors.ForeColor = System.Drawing.Color.Navy;
            this.lblDebtors.Location = new System.Drawing.Point(0, 0);
            this.lblDebtors.Name = "lblDebtors";
            this.lblDebtors.Size = new System.Drawing.Size(205, 16);
            this.lblDebtors.TabIndex = 226;
            // 
            // AlarmsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(251)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlLastSale);
            this.Controls.Add(this.pnlBirthDays);
            this.Controls.Add(this.pnlReturnCheque);
            this.Controls.Add(this.pnlPayCheques);
            this.Controls.Add(this.pnlPersonnel);
            this.Controls.Add(this.pnlDebtors);
            this.Controls.Add(this.pnlStokTaking);
            this.Name = "AlarmsUserControl";
            this.Size = new System.Drawing.Size(205, 718);
            this.Load += new System.EventHandler(this.AlarmsUserControl_Load);
            this.VisibleChanged += new System.EventHandler(this.AlarmsUserControl_VisibleChanged);
            this.Move += new System.EventHandler(this.AlarmsUserControl_Move);
            this.pnlStokTaking.ResumeLayout(false);
            this.pnlStokTaking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlPayCheques.ResumeLayout(false);
            this.pnlPayCheques.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.pnlReturnCheque.ResumeLayout(false);
            this.pnlReturnCheque.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlBirthDays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grxBirthDays)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlLastSale.ResumeLayout(false);
            this.pnlLastSale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grxPersonnel)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.pnlDebtors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grxDebtors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnlStokTaking;
        private Label label1;
        private Panel pnlPayCheques;
        private Label lblPayChequeDate;
        private Label label8;
        private Label lblPayChequeCount;
        private Panel pnlReturnCheque;
        private Label lblReturnChequeCount;
        private Label label12;
        private Panel pnlBirthDays;
        private Janus.Windows.GridEX.GridEX grxBirthDays;
        private Panel pnlLastSale;
        private Label label18;
        private Label label17;
        private Label label11;
        private Label lblLastInvoiceNumber;
        private Label lblLastSalePrice;
        private Label label15;
        private Label label16;
        private Label lblLastSaleCustomerName;
        private Label lblLastSaleDocNumber;
        private MyJanusButtonUserControl btnRefresh;
        private Timer tmrAutoRefreshAlarms;
        private MyJanusButtonUserControl btnShowPayCheques;
        private MyJanusButtonUserControl btnShowReturnCheque;
        private MyJanusButtonUserControl btnShowLastSaleDoc;
        private Panel panel1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox6;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private Timer tmrRefreshAlarms;
        private Panel panel2;
        private MyJanusButtonUserControl btnSendSMS;
        private MyCheckedBoxUserControl chkSelectAllCustomers;
        private Label lblPayChequeTotalAmount;
        private Label lblReturnChequeTotalAmount;
        private Panel pnlPersonnel;
        private Panel panel4;
        private Label label4;
        private PictureBox pictureBox7;
        private Janus.Windows.GridEX.GridEX grxPersonnel;
        private MyJanusButtonUserControl btnShowStockTakingInfo;
        private Panel pnlDebtors;
        private Janus.Windows.GridEX.GridEX grxDebtors;
        private ImageList imageList1;
        private PictureBox pictureBox2;
        private Label lblDebtors;
    }
}
