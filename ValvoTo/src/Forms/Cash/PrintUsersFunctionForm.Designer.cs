using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;

namespace ValvoTo.Forms.Cash
{
    partial class PrintUsersFunctionForm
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
            this.chkCash = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.cmbCashs = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.nudToHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromMinute)).BeginInit();
            this.SuspendLayout();
            // 
            // chkCash
            // 
            this.chkCash.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkCash.AutoSize = true;
            this.chkCash.Location = new System.Drawing.Point(53, 154);
            this.chkCash.Name = "chkCash";
            this.chkCash.Property = null;
            this.chkCash.Size = new System.Drawing.Size(143, 17);
            this.chkCash.TabIndex = 67;
            this.chkCash.Text = "صندوق در نظر گرفته شود";
            this.chkCash.UseVisualStyleBackColor = true;
            this.chkCash.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // cmbCashs
            // 
            this.cmbCashs.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbCashs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCashs.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCashs.Enabled = false;
            this.cmbCashs.FormattingEnabled = true;
            this.cmbCashs.IsForce = false;
            this.cmbCashs.Location = new System.Drawing.Point(202, 152);
            this.cmbCashs.Name = "cmbCashs";
            this.cmbCashs.Property = null;
            this.cmbCashs.Size = new System.Drawing.Size(183, 21);
            this.cmbCashs.TabIndex = 65;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(391, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 66;
            this.label3.Text = "صندوق: ";
            // 
            // nudToHour
            // 
            this.nudToHour.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudToHour.Location = new System.Drawing.Point(286, 110);
            this.nudToHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.nudToHour.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudToHour.Name = "nudToHour";
            this.nudToHour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudToHour.Size = new System.Drawing.Size(45, 21);
            this.nudToHour.TabIndex = 84;
            this.nudToHour.Value = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // nudToMinute
            // 
            this.nudToMinute.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudToMinute.Location = new System.Drawing.Point(340, 110);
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
            this.label6.Location = new System.Drawing.Point(391, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 82;
            this.label6.Text = "ساعت:";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(331, 114);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 13);
            this.label7.TabIndex = 85;
            this.label7.Text = ":";
            // 
            // nudFromHour
            // 
            this.nudFromHour.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudFromHour.Location = new System.Drawing.Point(286, 57);
            this.nudFromHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.nudFromHour.Name = "nudFromHour";
            this.nudFromHour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudFromHour.Size = new System.Drawing.Size(45, 21);
            this.nudFromHour.TabIndex = 80;
            // 
            // nudFromMinute
            // 
            this.nudFromMinute.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nudFromMinute.Location = new System.Drawing.Point(340, 57);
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
            this.label4.Location = new System.Drawing.Point(391, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 78;
            this.label4.Text = "ساعت:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(331, 61);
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
            this.pccFrom.Location = new System.Drawing.Point(202, 31);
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
            this.pccTo.Location = new System.Drawing.Point(202, 84);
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
            this.label1.Location = new System.Drawing.Point(391, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 76;
            this.label1.Text = "تاریخ از:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(391, 88);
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
            this.btnPrint.Location = new System.Drawing.Point(253, 219);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(106, 30);
            this.btnPrint.TabIndex = 87;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnExit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnExit.ImageSize = new System.Drawing.Size(22, 22);
            this.btnExit.Location = new System.Drawing.Point(141, 219);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(106, 30);
            this.btnExit.TabIndex = 86;
            this.btnExit.Text = "خروج";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // PrintUsersFunctionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 286);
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
            this.Controls.Add(this.chkCash);
            this.Controls.Add(this.cmbCashs);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintUsersFunctionForm";
            this.Text = "چاپ گزارش فروش کاربران";
            this.Load += new System.EventHandler(this.PrintUsersFunction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudToHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromMinute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCash;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbCashs;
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
    }
}
