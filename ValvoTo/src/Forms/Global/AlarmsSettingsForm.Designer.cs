namespace ValvoTo.Forms.Global
{
    partial class AlarmsSettingsForm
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
            this.chkPayCheque = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkReturnCheque = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkBirthday = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkLastSale = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nudChequeDay = new System.Windows.Forms.NumericUpDown();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.rdoLastSaleForCurrentCash = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoLastSaleForAllCash = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.chkPersonnel = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkShowDebtors = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nudDebtorsDay = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudChequeDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebtorsDay)).BeginInit();
            this.SuspendLayout();
            // 
            // chkPayCheque
            // 
            this.chkPayCheque.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkPayCheque.AutoSize = true;
            this.chkPayCheque.Location = new System.Drawing.Point(130, 98);
            this.chkPayCheque.Name = "chkPayCheque";
            this.chkPayCheque.Property = null;
            this.chkPayCheque.Size = new System.Drawing.Size(298, 17);
            this.chkPayCheque.TabIndex = 3;
            this.chkPayCheque.Text = "نمایش چکهای منتظر سررسید تا                             روز آینده";
            this.chkPayCheque.UseVisualStyleBackColor = true;
            this.chkPayCheque.CheckedChanged += new System.EventHandler(this.chkPayCheque_CheckedChanged);
            // 
            // chkReturnCheque
            // 
            this.chkReturnCheque.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkReturnCheque.AutoSize = true;
            this.chkReturnCheque.Location = new System.Drawing.Point(294, 132);
            this.chkReturnCheque.Name = "chkReturnCheque";
            this.chkReturnCheque.Property = null;
            this.chkReturnCheque.Size = new System.Drawing.Size(134, 17);
            this.chkReturnCheque.TabIndex = 5;
            this.chkReturnCheque.Text = "نمایش چکهای برگشتی";
            this.chkReturnCheque.UseVisualStyleBackColor = true;
            // 
            // chkBirthday
            // 
            this.chkBirthday.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkBirthday.AutoSize = true;
            this.chkBirthday.Location = new System.Drawing.Point(203, 166);
            this.chkBirthday.Name = "chkBirthday";
            this.chkBirthday.Property = null;
            this.chkBirthday.Size = new System.Drawing.Size(225, 17);
            this.chkBirthday.TabIndex = 6;
            this.chkBirthday.Text = "نمایش تاریخ تولد/تاریخ تاسیس طرف حسابها";
            this.chkBirthday.UseVisualStyleBackColor = true;
            // 
            // chkLastSale
            // 
            this.chkLastSale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkLastSale.AutoSize = true;
            this.chkLastSale.Location = new System.Drawing.Point(239, 200);
            this.chkLastSale.Name = "chkLastSale";
            this.chkLastSale.Property = null;
            this.chkLastSale.Size = new System.Drawing.Size(189, 17);
            this.chkLastSale.TabIndex = 7;
            this.chkLastSale.Text = "نمایش اطلاعات آخرین فاکتور فروش:";
            this.chkLastSale.UseVisualStyleBackColor = true;
            this.chkLastSale.CheckedChanged += new System.EventHandler(this.chkLastSale_CheckedChanged);
            // 
            // nudChequeDay
            // 
            this.nudChequeDay.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudChequeDay.Location = new System.Drawing.Point(177, 96);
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
            this.nudChequeDay.TabIndex = 4;
            this.nudChequeDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudChequeDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(149, 271);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(250, 271);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rdoLastSaleForCurrentCash
            // 
            this.rdoLastSaleForCurrentCash.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoLastSaleForCurrentCash.AutoSize = true;
            this.rdoLastSaleForCurrentCash.Checked = true;
            this.rdoLastSaleForCurrentCash.Location = new System.Drawing.Point(150, 200);
            this.rdoLastSaleForCurrentCash.Name = "rdoLastSaleForCurrentCash";
            this.rdoLastSaleForCurrentCash.Size = new System.Drawing.Size(86, 17);
            this.rdoLastSaleForCurrentCash.TabIndex = 8;
            this.rdoLastSaleForCurrentCash.TabStop = true;
            this.rdoLastSaleForCurrentCash.Text = "صندوق جاری";
            this.rdoLastSaleForCurrentCash.UseVisualStyleBackColor = true;
            // 
            // rdoLastSaleForAllCash
            // 
            this.rdoLastSaleForAllCash.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoLastSaleForAllCash.AutoSize = true;
            this.rdoLastSaleForAllCash.Location = new System.Drawing.Point(139, 223);
            this.rdoLastSaleForAllCash.Name = "rdoLastSaleForAllCash";
            this.rdoLastSaleForAllCash.Size = new System.Drawing.Size(97, 17);
            this.rdoLastSaleForAllCash.TabIndex = 9;
            this.rdoLastSaleForAllCash.Text = "همه صندوق ها";
            this.rdoLastSaleForAllCash.UseVisualStyleBackColor = true;
            // 
            // chkPersonnel
            // 
            this.chkPersonnel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkPersonnel.AutoSize = true;
            this.chkPersonnel.Location = new System.Drawing.Point(256, 64);
            this.chkPersonnel.Name = "chkPersonnel";
            this.chkPersonnel.Property = null;
            this.chkPersonnel.Size = new System.Drawing.Size(172, 17);
            this.chkPersonnel.TabIndex = 2;
            this.chkPersonnel.Text = "نمایش پرسنل حاضر در فروشگاه";
            this.chkPersonnel.UseVisualStyleBackColor = true;
            // 
            // chkShowDebtors
            // 
            this.chkShowDebtors.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowDebtors.AutoSize = true;
            this.chkShowDebtors.Location = new System.Drawing.Point(65, 30);
            this.chkShowDebtors.Name = "chkShowDebtors";
            this.chkShowDebtors.Property = null;
            this.chkShowDebtors.Size = new System.Drawing.Size(363, 17);
            this.chkShowDebtors.TabIndex = 0;
            this.chkShowDebtors.Text = "نمایش بدهکارانی که از                               روز گذشته پرداختی نداشته اند";
            this.chkShowDebtors.UseVisualStyleBackColor = true;
            this.chkShowDebtors.CheckedChanged += new System.EventHandler(this.chkShowDebtors_CheckedChanged);
            // 
            // nudDebtorsDay
            // 
            this.nudDebtorsDay.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudDebtorsDay.Location = new System.Drawing.Point(221, 27);
            this.nudDebtorsDay.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nudDebtorsDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDebtorsDay.Name = "nudDebtorsDay";
            this.nudDebtorsDay.Size = new System.Drawing.Size(74, 21);
            this.nudDebtorsDay.TabIndex = 1;
            this.nudDebtorsDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudDebtorsDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // AlarmsSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(495, 327);
            this.Controls.Add(this.nudDebtorsDay);
            this.Controls.Add(this.chkShowDebtors);
            this.Controls.Add(this.chkPersonnel);
            this.Controls.Add(this.rdoLastSaleForAllCash);
            this.Controls.Add(this.rdoLastSaleForCurrentCash);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.nudChequeDay);
            this.Controls.Add(this.chkLastSale);
            this.Controls.Add(this.chkBirthday);
            this.Controls.Add(this.chkReturnCheque);
            this.Controls.Add(this.chkPayCheque);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmsSettingsForm";
            this.Text = "تنطیمات هشدارها";
            this.Load += new System.EventHandler(this.AlarmsSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudChequeDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDebtorsDay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UserControls.Engin.MyCheckedBoxUserControl chkPayCheque;
        private UserControls.Engin.MyCheckedBoxUserControl chkReturnCheque;
        private UserControls.Engin.MyCheckedBoxUserControl chkBirthday;
        private UserControls.Engin.MyCheckedBoxUserControl chkLastSale;
        private System.Windows.Forms.NumericUpDown nudChequeDay;
        private UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private UserControls.Engin.MyJanusButtonUserControl btnOk;
        private UserControls.Engin.MyRadioButtonUserControl rdoLastSaleForCurrentCash;
        private UserControls.Engin.MyRadioButtonUserControl rdoLastSaleForAllCash;
        private UserControls.Engin.MyCheckedBoxUserControl chkPersonnel;
        private UserControls.Engin.MyCheckedBoxUserControl chkShowDebtors;
        private System.Windows.Forms.NumericUpDown nudDebtorsDay;
    }
}
