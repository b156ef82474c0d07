namespace ValvoTo.Forms.Cash
{
    partial class DeliverCashPrintForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.chkUser = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.cmbUsers = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.nudToHour = new System.Windows.Forms.NumericUpDown();
            this.nudToMinute = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nudFromHour = new System.Windows.Forms.NumericUpDown();
            this.nudFromMinute = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPrint = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnExit = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.nudToHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // chkUser
            // 
            this.chkUser.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkUser.AutoSize = true;
            this.chkUser.Location = new System.Drawing.Point(67, 132);
            this.chkUser.Name = "chkUser";
            this.chkUser.Property = null;
            this.chkUser.Size = new System.Drawing.Size(129, 17);
            this.chkUser.TabIndex = 67;
            this.chkUser.Text = "کاربر در نظر گرفته شود";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // cmbUsers
            // 
            this.cmbUsers.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbUsers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbUsers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbUsers.Enabled = false;
            this.cmbUsers.FormattingEnabled = true;
            this.cmbUsers.IsForce = false;
            this.cmbUsers.Location = new System.Drawing.Point(202, 130);
            this.cmbUsers.Name = "cmbUsers";
            this.cmbUsers.Property = null;
            this.cmbUsers.Size = new System.Drawing.Size(183, 21);
            this.cmbUsers.TabIndex = 65;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(391, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 66;
            this.label3.Text = "کاربر:";
            // 
            // nudToHour
            // 
            this.nudToHour.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudToHour.Location = new System.Drawing.Point(286, 94);
            this.nudToHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.nudToHour.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudToHour.Name = "nudToHour";
            this.nudToHour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudToHour.Size = new System.Drawing.Size(45, 21);
            this.nudToHour.TabIndex = 84;
            this.nudToHour.Value = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // nudToMinute
            // 
            this.nudToMinute.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudToMinute.Location = new System.Drawing.Point(340, 94);
            this.nudToMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudToMinute.Name = "nudToMinute";
            this.nudToMinute.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudToMinute.Size = new System.Drawing.Size(45, 21);
            this.nudToMinute.TabIndex = 83;
            this.nudToMinute.Value = new decimal(new int[] { 59, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(391, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 82;
            this.label6.Text = "ساعت:";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(331, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 13);
            this.label7.TabIndex = 85;
            this.label7.Text = ":";
            // 
            // nudFromHour
            // 
            this.nudFromHour.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudFromHour.Location = new System.Drawing.Point(286, 41);
            this.nudFromHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.nudFromHour.Name = "nudFromHour";
            this.nudFromHour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudFromHour.Size = new System.Drawing.Size(45, 21);
            this.nudFromHour.TabIndex = 80;
            // 
            // nudFromMinute
            // 
            this.nudFromMinute.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudFromMinute.Location = new System.Drawing.Point(340, 41);
            this.nudFromMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudFromMinute.Name = "nudFromMinute";
            this.nudFromMinute.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudFromMinute.Size = new System.Drawing.Size(45, 21);
            this.nudFromMinute.TabIndex = 79;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(391, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 78;
            this.label4.Text = "ساعت:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(331, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 13);
            this.label5.TabIndex = 81;
            this.label5.Text = ":";
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 11, 35, 36, 0);
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(202, 15);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 74;
            // 
            // pccTo
            // 
            this.pccTo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 11, 35, 36, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(202, 68);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 75;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(391, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 76;
            this.label1.Text = "تاریخ از:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(391, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 77;
            this.label2.Text = "تا:";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Image = global::ValvoTo.Properties.Resources.Print;
            this.btnPrint.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnPrint.ImageSize = new System.Drawing.Size(22, 22);
            this.btnPrint.Location = new System.Drawing.Point(165, 434);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(106, 30);
            this.btnPrint.TabIndex = 87;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPrint.Click += new System.EventHandler(this.btnPrintDeliverCash_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnExit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnExit.ImageSize = new System.Drawing.Size(22, 22);
            this.btnExit.Location = new System.Drawing.Point(53, 434);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(106, 30);
            this.btnExit.TabIndex = 86;
            this.btnExit.Text = "خروج";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Location = new System.Drawing.Point(53, 163);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(386, 265);
            this.dataGridView1.TabIndex = 88;
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShow.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShow.ImageSize = new System.Drawing.Size(25, 15);
            this.btnShow.Location = new System.Drawing.Point(277, 434);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(106, 30);
            this.btnShow.TabIndex = 89;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // DeliverCashPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 476);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.nudToHour);
            this.Controls.Add(this.nudToMinute);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.nudFromHour);
            this.Controls.Add(this.nudFromMinute);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pccFrom);
            this.Controls.Add(this.pccTo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkUser);
            this.Controls.Add(this.cmbUsers);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeliverCashPrintForm";
            this.Text = "چاپ گزارش اختتام صندوق";
            this.Load += new System.EventHandler(this.DeliverCashPrintForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudToHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkUser;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbUsers;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudToHour;
        private System.Windows.Forms.NumericUpDown nudToMinute;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudFromHour;
        private System.Windows.Forms.NumericUpDown nudFromMinute;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnPrint;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnExit;
        private System.Windows.Forms.DataGridView dataGridView1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShow;
    }
}
