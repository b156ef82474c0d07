using Janus.Windows.UI.Dock;
using Janus.Windows.UI;
using ValvoTo.Properties;

namespace ValvoTo.Forms.Scale
{
    partial class ScaleSettingsForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkCashHaseRelationWithBalance = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nudDigitBalanceFlag1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.grpDigit = new Janus.Windows.EditControls.UIGroupBox();
            this.rdoDigitBalanceFromKilo = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoDigitBalanceFromGram = new Janus.Windows.EditControls.UIRadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.nudDigitBalanceFlag2 = new System.Windows.Forms.NumericUpDown();
            this.grpPand = new Janus.Windows.EditControls.UIGroupBox();
            this.chkPandPrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.nudPandBalanceFlag2 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudPandBalanceFlag1 = new System.Windows.Forms.NumericUpDown();
            this.rdoDigit = new Janus.Windows.EditControls.UIRadioButton();
            this.rdoPand = new Janus.Windows.EditControls.UIRadioButton();
            this.btnLSGShortcuts = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.rdoLSGOnline = new Janus.Windows.EditControls.UIRadioButton();
            this.grpLSGOnline = new Janus.Windows.EditControls.UIGroupBox();
            this.btnLSGIPs = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.grpRadinOnline = new Janus.Windows.EditControls.UIGroupBox();
            this.btnRadinShortcuts = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnRadinIPs = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.rdoRadinOnline = new Janus.Windows.EditControls.UIRadioButton();
            this.grpVistaPlus = new Janus.Windows.EditControls.UIGroupBox();
            this.btnVistaPlusIPs = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.rdoVistaPlus = new Janus.Windows.EditControls.UIRadioButton();
            this.grpPosScale = new Janus.Windows.EditControls.UIGroupBox();
            this.lblPoseScaleWeight = new System.Windows.Forms.Label();
            this.btnRefreshPoseScalePort = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnPoseScaleTest = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbPosScalePort = new System.Windows.Forms.ComboBox();
            this.rdoPoseScale = new Janus.Windows.EditControls.UIRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitBalanceFlag1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDigit)).BeginInit();
            this.grpDigit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitBalanceFlag2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPand)).BeginInit();
            this.grpPand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPandBalanceFlag2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPandBalanceFlag1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLSGOnline)).BeginInit();
            this.grpLSGOnline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpRadinOnline)).BeginInit();
            this.grpRadinOnline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpVistaPlus)).BeginInit();
            this.grpVistaPlus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPosScale)).BeginInit();
            this.grpPosScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkCashHaseRelationWithBalance
            // 
            this.chkCashHaseRelationWithBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCashHaseRelationWithBalance.AutoSize = true;
            this.chkCashHaseRelationWithBalance.Location = new System.Drawing.Point(687, 12);
            this.chkCashHaseRelationWithBalance.Name = "chkCashHaseRelationWithBalance";
            this.chkCashHaseRelationWithBalance.Property = null;
            this.chkCashHaseRelationWithBalance.Size = new System.Drawing.Size(174, 17);
            this.chkCashHaseRelationWithBalance.TabIndex = 0;
            this.chkCashHaseRelationWithBalance.Text = "این صندوق به ترازو وصل میباشد";
            this.chkCashHaseRelationWithBalance.UseVisualStyleBackColor = true;
            this.chkCashHaseRelationWithBalance.CheckedChanged += new System.EventHandler(this.chkCashHaseRelationWithBalance_CheckedChanged);
            // 
            // nudDigitBalanceFlag1
            // 
            this.nudDigitBalanceFlag1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDigitBalanceFlag1.Location = new System.Drawing.Point(199, 35);
            this.nudDigitBalanceFlag1.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudDigitBalanceFlag1.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudDigitBalanceFlag1.Name = "nudDigitBalanceFlag1";
            this.nudDigitBalanceFlag1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nudDigitBalanceFlag1.Size = new System.Drawing.Size(83, 21);
            this.nudDigitBalanceFlag1.TabIndex = 1;
            this.nudDigitBalanceFlag1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudDigitBalanceFlag1.Value = new decimal(new int[] {
            27,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(288, 39);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "پرچم کالای تعریف شده:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(337, 437);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.TabletOrange;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(440, 437);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.TabletOrange;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grpDigit
            // 
            this.grpDigit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDigit.Controls.Add(this.rdoDigitBalanceFromKilo);
            this.grpDigit.Controls.Add(this.rdoDigitBalanceFromGram);
            this.grpDigit.Controls.Add(this.label3);
            this.grpDigit.Controls.Add(this.nudDigitBalanceFlag2);
            this.grpDigit.Controls.Add(this.label1);
            this.grpDigit.Controls.Add(this.nudDigitBalanceFlag1);
            this.grpDigit.Enabled = false;
            this.grpDigit.Location = new System.Drawing.Point(441, 43);
            this.grpDigit.Name = "grpDigit";
            this.grpDigit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpDigit.Size = new System.Drawing.Size(420, 118);
            this.grpDigit.TabIndex = 5;
            this.grpDigit.Text = "      Digi/A Clas/Motex/Dibal/Metller";
            this.grpDigit.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // rdoDigitBalanceFromKilo
            // 
            this.rdoDigitBalanceFromKilo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoDigitBalanceFromKilo.Location = new System.Drawing.Point(71, 89);
            this.rdoDigitBalanceFromKilo.Name = "rdoDigitBalanceFromKilo";
            this.rdoDigitBalanceFromKilo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rdoDigitBalanceFromKilo.Size = new System.Drawing.Size(124, 18);
            this.rdoDigitBalanceFromKilo.TabIndex = 12;
            this.rdoDigitBalanceFromKilo.Text = "از واحد کیلو خوانده شود";
            // 
            // rdoDigitBalanceFromGram
            // 
            this.rdoDigitBalanceFromGram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoDigitBalanceFromGram.Checked = true;
            this.rdoDigitBalanceFromGram.Location = new System.Drawing.Point(71, 62);
            this.rdoDigitBalanceFromGram.Name = "rdoDigitBalanceFromGram";
            this.rdoDigitBalanceFromGram.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rdoDigitBalanceFromGram.Size = new System.Drawing.Size(124, 18);
            this.rdoDigitBalanceFromGram.TabIndex = 11;
            this.rdoDigitBalanceFromGram.TabStop = true;
            this.rdoDigitBalanceFromGram.Text = "از واحد گرم خوانده شود";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(288, 66);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "پرچم کالای تعدادی:";
            // 
            // nudDigitBalanceFlag2
            // 
            this.nudDigitBalanceFlag2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDigitBalanceFlag2.Location = new System.Drawing.Point(199, 62);
            this.nudDigitBalanceFlag2.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudDigitBalanceFlag2.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudDigitBalanceFlag2.Name = "nudDigitBalanceFlag2";
            this.nudDigitBalanceFlag2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nudDigitBalanceFlag2.Size = new System.Drawing.Size(83, 21);
            this.nudDigitBalanceFlag2.TabIndex = 3;
            this.nudDigitBalanceFlag2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudDigitBalanceFlag2.Value = new decimal(new int[] {
            29,
            0,
            0,
            0});
            // 
            // grpPand
            // 
            this.grpPand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPand.Controls.Add(this.chkPandPrice);
            this.grpPand.Controls.Add(this.label2);
            this.grpPand.Controls.Add(this.nudPandBalanceFlag2);
            this.grpPand.Controls.Add(this.label4);
            this.grpPand.Controls.Add(this.nudPandBalanceFlag1);
            this.grpPand.Enabled = false;
            this.grpPand.Location = new System.Drawing.Point(13, 43);
            this.grpPand.Name = "grpPand";
            this.grpPand.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpPand.Size = new System.Drawing.Size(420, 118);
            this.grpPand.TabIndex = 6;
            this.grpPand.Text = "      Pand";
            this.grpPand.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // chkPandPrice
            // 
            this.chkPandPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPandPrice.AutoSize = true;
            this.chkPandPrice.Location = new System.Drawing.Point(141, 89);
            this.chkPandPrice.Name = "chkPandPrice";
            this.chkPandPrice.Property = null;
            this.chkPandPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkPandPrice.Size = new System.Drawing.Size(141, 17);
            this.chkPandPrice.TabIndex = 10;
            this.chkPandPrice.Text = "قیمت از ترازو خوانده شود";
            this.chkPandPrice.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(288, 66);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "پرچم کالای وزنی:";
            // 
            // nudPandBalanceFlag2
            // 
            this.nudPandBalanceFlag2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudPandBalanceFlag2.Location = new System.Drawing.Point(199, 62);
            this.nudPandBalanceFlag2.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudPandBalanceFlag2.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudPandBalanceFlag2.Name = "nudPandBalanceFlag2";
            this.nudPandBalanceFlag2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nudPandBalanceFlag2.Size = new System.Drawing.Size(83, 21);
            this.nudPandBalanceFlag2.TabIndex = 7;
            this.nudPandBalanceFlag2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPandBalanceFlag2.Value = new decimal(new int[] {
            112,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(288, 39);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "پرچم کالای تعریف شده:";
            // 
            // nudPandBalanceFlag1
            // 
            this.nudPandBalanceFlag1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudPandBalanceFlag1.Location = new System.Drawing.Point(199, 35);
            this.nudPandBalanceFlag1.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudPandBalanceFlag1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudPandBalanceFlag1.Name = "nudPandBalanceFlag1";
            this.nudPandBalanceFlag1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nudPandBalanceFlag1.Size = new System.Drawing.Size(83, 21);
            this.nudPandBalanceFlag1.TabIndex = 5;
            this.nudPandBalanceFlag1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPandBalanceFlag1.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // rdoDigit
            // 
            this.rdoDigit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoDigit.Checked = true;
            this.rdoDigit.Enabled = false;
            this.rdoDigit.Location = new System.Drawing.Point(450, 40);
            this.rdoDigit.Name = "rdoDigit";
            this.rdoDigit.Size = new System.Drawing.Size(17, 18);
            this.rdoDigit.TabIndex = 7;
            this.rdoDigit.TabStop = true;
            this.rdoDigit.CheckedChanged += new System.EventHandler(this.rdoDigit_CheckedChanged);
            // 
            // rdoPand
            // 
            this.rdoPand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoPand.Enabled = false;
            this.rdoPand.Location = new System.Drawing.Point(20, 40);
            this.rdoPand.Name = "rdoPand";
            this.rdoPand.Size = new System.Drawing.Size(17, 18);
            this.rdoPand.TabIndex = 8;
            this.rdoPand.CheckedChanged += new System.EventHandler(this.rdoPand_CheckedChanged);
            // 
            // btnLSGShortcuts
            // 
            this.btnLSGShortcuts.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnLSGShortcuts.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnLSGShortcuts.ImageSize = new System.Drawing.Size(24, 24);
            this.btnLSGShortcuts.Location = new System.Drawing.Point(24, 40);
            this.btnLSGShortcuts.Name = "btnLSGShortcuts";
            this.btnLSGShortcuts.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnLSGShortcuts.Size = new System.Drawing.Size(183, 38);
            this.btnLSGShortcuts.TabIndex = 12;
            this.btnLSGShortcuts.Text = "تعیین کلیدهای حافظه و ارسال کالا";
            this.btnLSGShortcuts.VisualStyle = Janus.Windows.UI.VisualStyle.TabletOrange;
            this.btnLSGShortcuts.Click += new System.EventHandler(this.btnLSGShortcuts_Click);
            // 
            // rdoLSGOnline
            // 
            this.rdoLSGOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoLSGOnline.Enabled = false;
            this.rdoLSGOnline.Location = new System.Drawing.Point(20, 164);
            this.rdoLSGOnline.Name = "rdoLSGOnline";
            this.rdoLSGOnline.Size = new System.Drawing.Size(17, 18);
            this.rdoLSGOnline.TabIndex = 12;
            this.rdoLSGOnline.CheckedChanged += new System.EventHandler(this.rdoLSGOnline_CheckedChanged);
            // 
            // grpLSGOnline
            // 
            this.grpLSGOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLSGOnline.Controls.Add(this.btnLSGIPs);
            this.grpLSGOnline.Controls.Add(this.btnLSGShortcuts);
            this.grpLSGOnline.Enabled = false;
            this.grpLSGOnline.Location = new System.Drawing.Point(13, 167);
            this.grpLSGOnline.Name = "grpLSGOnline";
            this.grpLSGOnline.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpLSGOnline.Size = new System.Drawing.Size(420, 118);
            this.grpLSGOnline.TabIndex = 11;
            this.grpLSGOnline.Text = "      LSG (Online)";
            this.grpLSGOnline.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            this.grpLSGOnline.EnabledChanged += new System.EventHandler(this.grpLSGOnline_EnabledChanged);
            // 
            // btnLSGIPs
            // 
            this.btnLSGIPs.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnLSGIPs.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnLSGIPs.ImageSize = new System.Drawing.Size(24, 24);
            this.btnLSGIPs.Location = new System.Drawing.Point(213, 40);
            this.btnLSGIPs.Name = "btnLSGIPs";
            this.btnLSGIPs.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnLSGIPs.Size = new System.Drawing.Size(183, 38);
            this.btnLSGIPs.TabIndex = 14;
            this.btnLSGIPs.Text = "تعیین ترازوهای متصل به این صندوق";
            this.btnLSGIPs.VisualStyle = Janus.Windows.UI.VisualStyle.TabletOrange;
            this.btnLSGIPs.Click += new System.EventHandler(this.btnLSGIPs_Click);
            // 
            // grpRadinOnline
            // 
            this.grpRadinOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRadinOnline.Controls.Add(this.btnRadinShortcuts);
            this.grpRadinOnline.Controls.Add(this.btnRadinIPs);
            this.grpRadinOnline.Enabled = false;
            this.grpRadinOnline.Location = new System.Drawing.Point(441, 167);
            this.grpRadinOnline.Name = "grpRadinOnline";
            this.grpRadinOnline.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpRadinOnline.Size = new System.Drawing.Size(420, 118);
            this.grpRadinOnline.TabIndex = 16;
            this.grpRadinOnline.Text = "      Radin (Online)";
            this.grpRadinOnline.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnRadinShortcuts
            // 
            this.btnRadinShortcuts.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRadinShortcuts.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnRadinShortcuts.ImageSize = new System.Drawing.Size(24, 24);
            this.btnRadinShortcuts.Location = new System.Drawing.Point(24, 40);
            this.btnRadinShortcuts.Name = "btnRadinShortcuts";
            this.btnRadinShortcuts.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnRadinShortcuts.Size = new System.Drawing.Size(183, 38);
            this.btnRadinShortcuts.TabIndex = 15;
            this.btnRadinShortcuts.Text = "تعیین کلیدهای حافظه و ارسال کالا";
            this.btnRadinShortcuts.VisualStyle = Janus.Windows.UI.VisualStyle.TabletOrange;
            this.btnRadinShortcuts.Click += new System.EventHandler(this.btnRadinShortcuts_Click);
            // 
            // btnRadinIPs
            // 
            this.btnRadinIPs.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRadinIPs.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnRadinIPs.ImageSize = new System.Drawing.Size(24, 24);
            this.btnRadinIPs.Location = new System.Drawing.Point(213, 40);
            this.btnRadinIPs.Name = "btnRadinIPs";
            this.btnRadinIPs.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnRadinIPs.Size = new System.Drawing.Size(183, 38);
            this.btnRadinIPs.TabIndex = 14;
            this.btnRadinIPs.Text = "تعیین ترازوهای متصل به این صندوق";
            this.btnRadinIPs.VisualStyle = Janus.Windows.UI.VisualStyle.TabletOrange;
            this.btnRadinIPs.Click += new System.EventHandler(this.btnRadinIPs_Click);
            // 
            // rdoRadinOnline
            // 
            this.rdoRadinOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoRadinOnline.Enabled = false;
            this.rdoRadinOnline.Location = new System.Drawing.Point(448, 165);
            this.rdoRadinOnline.Name = "rdoRadinOnline";
            this.rdoRadinOnline.Size = new System.Drawing.Size(17, 18);
            this.rdoRadinOnline.TabIndex = 17;
            this.rdoRadinOnline.CheckedChanged += new System.EventHandler(this.rdoRadinOnline_CheckedChanged);
            // 
            // grpVistaPlus
            // 
            this.grpVistaPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpVistaPlus.Controls.Add(this.btnVistaPlusIPs);
            this.grpVistaPlus.Enabled = false;
            this.grpVistaPlus.Location = new System.Drawing.Point(441, 291);
            this.grpVistaPlus.Name = "grpVistaPlus";
            this.grpVistaPlus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpVistaPlus.Size = new System.Drawing.Size(420, 118);
            this.grpVistaPlus.TabIndex = 18;
            this.grpVistaPlus.Text = "      Vista Plus (Online)";
            this.grpVistaPlus.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnVistaPlusIPs
            // 
            this.btnVistaPlusIPs.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnVistaPlusIPs.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnVistaPlusIPs.ImageSize = new System.Drawing.Size(24, 24);
            this.btnVistaPlusIPs.Location = new System.Drawing.Point(95, 40);
            this.btnVistaPlusIPs.Name = "btnVistaPlusIPs";
            this.btnVistaPlusIPs.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnVistaPlusIPs.Size = new System.Drawing.Size(231, 38);
            this.btnVistaPlusIPs.TabIndex = 15;
            this.btnVistaPlusIPs.Text = "نمایش ترازوهای آنلاین";
            this.btnVistaPlusIPs.VisualStyle = Janus.Windows.UI.VisualStyle.TabletOrange;
            this.btnVistaPlusIPs.Click += new System.EventHandler(this.btnVistaPlusIPs_Click);
            // 
            // rdoVistaPlus
            // 
            this.rdoVistaPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoVistaPlus.Enabled = false;
            this.rdoVistaPlus.Location = new System.Drawing.Point(450, 290);
            this.rdoVistaPlus.Name = "rdoVistaPlus";
            this.rdoVistaPlus.Size = new System.Drawing.Size(17, 18);
            this.rdoVistaPlus.TabIndex = 19;
            this.rdoVistaPlus.CheckedChanged += new System.EventHandler(this.rdoVistaPlus_CheckedChanged);
            // 
            // grpPosScale
            // 
            this.grpPosScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPosScale.Controls.Add(this.lblPoseScaleWeight);
            this.grpPosScale.Controls.Add(this.btnRefreshPoseScalePort);
            this.grpPosScale.Controls.Add(this.btnPoseScaleTest);
            this.grpPosScale.Controls.Add(this.label5);
            this.grpPosScale.Controls.Add(this.cmbPosScalePort);
            this.grpPosScale.Enabled = false;
            this.grpPosScale.Location = new System.Drawing.Point(13, 291);
            this.grpPosScale.Name = "grpPosScale";
            this.grpPosScale.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpPosScale.Size = new System.Drawing.Size(420, 118);
            this.grpPosScale.TabIndex = 19;
            this.grpPosScale.Text = "      Pos scale";
            this.grpPosScale.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // lblPoseScaleWeight
            // 
            this.lblPoseScaleWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPoseScaleWeight.Location = new System.Drawing.Point(23, 65);
            this.lblPoseScaleWeight.Name = "lblPoseScaleWeight";
            this.lblPoseScaleWeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPoseScaleWeight.Size = new System.Drawing.Size(95, 19);
            this.lblPoseScaleWeight.TabIndex = 23;
            this.lblPoseScaleWeight.Text = "0.0";
            this.lblPoseScaleWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRefreshPoseScalePort
            // 
            this.btnRefreshPoseScalePort.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRefreshPoseScalePort.Image = global::ValvoTo.Properties.Resources.Refresh;
            this.btnRefreshPoseScalePort.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnRefreshPoseScalePort.ImageSize = new System.Drawing.Size(24, 24);
            this.btnRefreshPoseScalePort.Location = new System.Drawing.Point(124, 60);
            this.btnRefreshPoseScalePort.Name = "btnRefreshPoseScalePort";
            this.btnRefreshPoseScalePort.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnRefreshPoseScalePort.Size = new System.Drawing.Size(236, 30);
            this.btnRefreshPoseScalePort.TabIndex = 22;
            this.btnRefreshPoseScalePort.Text = "تلاش مجدد";
            this.btnRefreshPoseScalePort.VisualStyle = Janus.Windows.UI.VisualStyle.TabletOrange;
            this.btnRefreshPoseScalePort.Click += new System.EventHandler(this.btnRefreshPoseScalePort_Click);
            // 
            // btnPoseScaleTest
            // 
            this.btnPoseScaleTest.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPoseScaleTest.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnPoseScaleTest.ImageSize = new System.Drawing.Size(24, 24);
            this.btnPoseScaleTest.Location = new System.Drawing.Point(23, 29);
            this.btnPoseScaleTest.Name = "btnPoseScaleTest";
            this.btnPoseScaleTest.Size = new System.Drawing.Size(95, 30);
            this.btnPoseScaleTest.TabIndex = 21;
            this.btnPoseScaleTest.Text = "تست اتصال";
            this.btnPoseScaleTest.VisualStyle = Janus.Windows.UI.VisualStyle.TabletOrange;
            this.btnPoseScaleTest.Click += new System.EventHandler(this.btnPoseScaleTest_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(366, 36);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "پورت:";
            // 
            // cmbPosScalePort
            // 
            this.cmbPosScalePort.FormattingEnabled = true;
            this.cmbPosScalePort.Location = new System.Drawing.Point(124, 33);
            this.cmbPosScalePort.Name = "cmbPosScalePort";
            this.cmbPosScalePort.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmbPosScalePort.Size = new System.Drawing.Size(236, 21);
            this.cmbPosScalePort.TabIndex = 0;
            // 
            // rdoPoseScale
            // 
            this.rdoPoseScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoPoseScale.Enabled = false;
            this.rdoPoseScale.Location = new System.Drawing.Point(20, 290);
            this.rdoPoseScale.Name = "rdoPoseScale";
            this.rdoPoseScale.Size = new System.Drawing.Size(17, 18);
            this.rdoPoseScale.TabIndex = 20;
            this.rdoPoseScale.CheckedChanged += new System.EventHandler(this.rdoPoseScale_CheckedChanged);
            // 
            // ScaleSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 479);
            this.Controls.Add(this.rdoPoseScale);
            this.Controls.Add(this.grpPosScale);
            this.Controls.Add(this.rdoVistaPlus);
            this.Controls.Add(this.grpVistaPlus);
            this.Controls.Add(this.rdoRadinOnline);
            this.Controls.Add(this.grpRadinOnline);
            this.Controls.Add(this.rdoLSGOnline);
            this.Controls.Add(this.grpLSGOnline);
            this.Controls.Add(this.rdoPand);
            this.Controls.Add(this.rdoDigit);
            this.Controls.Add(this.grpPand);
            this.Controls.Add(this.grpDigit);
            this.Controls.Add(this.chkCashHaseRelationWithBalance);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScaleSettingsForm";
            this.Text = "تنظیمات ترازو";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScaleSettingsForm_FormClosing);
            this.Load += new System.EventHandler(this.BalanceSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitBalanceFlag1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDigit)).EndInit();
            this.grpDigit.ResumeLayout(false);
            this.grpDigit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitBalanceFlag2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPand)).EndInit();
            this.grpPand.ResumeLayout(false);
            this.grpPand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPandBalanceFlag2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPandBalanceFlag1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLSGOnline)).EndInit();
            this.grpLSGOnline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpRadinOnline)).EndInit();
            this.grpRadinOnline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpVistaPlus)).EndInit();
            this.grpVistaPlus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPosScale)).EndInit();
            this.grpPosScale.ResumeLayout(false);
            this.grpPosScale.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCashHaseRelationWithBalance;
        private System.Windows.Forms.NumericUpDown nudDigitBalanceFlag1;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private Janus.Windows.EditControls.UIGroupBox grpDigit;
        private Janus.Windows.EditControls.UIGroupBox grpPand;
        private Janus.Windows.EditControls.UIRadioButton rdoDigit;
        private Janus.Windows.EditControls.UIRadioButton rdoPand;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudPandBalanceFlag2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudPandBalanceFlag1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkPandPrice;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnLSGShortcuts;
        private Janus.Windows.EditControls.UIRadioButton rdoDigitBalanceFromKilo;
        private Janus.Windows.EditControls.UIRadioButton rdoDigitBalanceFromGram;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudDigitBalanceFlag2;
        private Janus.Windows.EditControls.UIRadioButton rdoLSGOnline;
        private Janus.Windows.EditControls.UIGroupBox grpLSGOnline;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnLSGIPs;
        private Janus.Windows.EditControls.UIGroupBox grpRadinOnline;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnRadinShortcuts;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnRadinIPs;
        private Janus.Windows.EditControls.UIRadioButton rdoRadinOnline;
        private Janus.Windows.EditControls.UIGroupBox grpVistaPlus;
        private Janus.Windows.EditControls.UIRadioButton rdoVistaPlus;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnVistaPlusIPs;
        private Janus.Windows.EditControls.UIGroupBox grpPosScale;
        private Janus.Windows.EditControls.UIRadioButton rdoPoseScale;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbPosScalePort;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnPoseScaleTest;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnRefreshPoseScalePort;
        private System.Windows.Forms.Label lblPoseScaleWeight;
    }
}
