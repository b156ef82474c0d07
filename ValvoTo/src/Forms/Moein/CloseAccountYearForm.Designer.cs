namespace ValvoTo.Forms.Moein
{
    partial class CloseAccountYearForm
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
            this.pccEndDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.chkGoods = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkCS = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.nudAccountYear = new System.Windows.Forms.NumericUpDown();
            this.txtDescription = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkGoodCount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nudNumber = new System.Windows.Forms.NumericUpDown();
            this.chkDeleteInActiveObjects = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudAccountYear)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // pccEndDate
            // 
            this.pccEndDate.CurrentDate = new System.DateTime(2014, 3, 17, 13, 1, 46, 0);
            this.pccEndDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccEndDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccEndDate.Location = new System.Drawing.Point(155, 9);
            this.pccEndDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccEndDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccEndDate.Name = "pccEndDate";
            this.pccEndDate.Property = null;
            this.pccEndDate.Size = new System.Drawing.Size(231, 20);
            this.pccEndDate.TabIndex = 0;
            this.pccEndDate.DateChanged += new ValvoTo.UserControls.Engin.PersianCalenderCombo.DateChangedEventHandler(this.pccEndDate_DateChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(392, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "تا پایان تاریخ:";
            // 
            // chkGoods
            // 
            this.chkGoods.AutoSize = true;
            this.chkGoods.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkGoods.Location = new System.Drawing.Point(206, 44);
            this.chkGoods.Name = "chkGoods";
            this.chkGoods.Property = null;
            this.chkGoods.Size = new System.Drawing.Size(243, 18);
            this.chkGoods.TabIndex = 2;
            this.chkGoods.Text = "کالاهایی که موجودی ندارند انتقال پیدا نکنند";
            this.chkGoods.UseVisualStyleBackColor = true;
            this.chkGoods.CheckedChanged += new System.EventHandler(this.chkGoods_CheckedChanged);
            // 
            // chkCS
            // 
            this.chkCS.AutoSize = true;
            this.chkCS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkCS.Location = new System.Drawing.Point(144, 96);
            this.chkCS.Name = "chkCS";
            this.chkCS.Property = null;
            this.chkCS.Size = new System.Drawing.Size(305, 18);
            this.chkCS.TabIndex = 2;
            this.chkCS.Text = "طرف حسابهایی که مانده حساب ندارند انتقال پیدا نکنند";
            this.chkCS.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(152, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(253, 225);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(392, 155);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "عنوان سال مالی:";
            // 
            // nudAccountYear
            // 
            this.nudAccountYear.Location = new System.Drawing.Point(278, 151);
            this.nudAccountYear.Maximum = new decimal(new int[] { 1450, 0, 0, 0 });
            this.nudAccountYear.Minimum = new decimal(new int[] { 1390, 0, 0, 0 });
            this.nudAccountYear.Name = "nudAccountYear";
            this.nudAccountYear.Size = new System.Drawing.Size(73, 21);
            this.nudAccountYear.TabIndex = 6;
            this.nudAccountYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAccountYear.Value = new decimal(new int[] { 1390, 0, 0, 0 });
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(12, 261);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(503, 209);
            this.txtDescription.TabIndex = 7;
            this.txtDescription.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkGoodCount);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.nudNumber);
            this.panel1.Controls.Add(this.nudAccountYear);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.chkDeleteInActiveObjects);
            this.panel1.Controls.Add(this.chkCS);
            this.panel1.Controls.Add(this.chkGoods);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pccEndDate);
            this.panel1.Location = new System.Drawing.Point(35, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(487, 182);
            this.panel1.TabIndex = 8;
            // 
            // chkGoodCount
            // 
            this.chkGoodCount.AutoSize = true;
            this.chkGoodCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkGoodCount.Location = new System.Drawing.Point(262, 70);
            this.chkGoodCount.Name = "chkGoodCount";
            this.chkGoodCount.Property = null;
            this.chkGoodCount.Size = new System.Drawing.Size(187, 18);
            this.chkGoodCount.TabIndex = 10;
            this.chkGoodCount.Text = "موجودی کالاها انتقال داده نشود";
            this.chkGoodCount.UseVisualStyleBackColor = true;
            this.chkGoodCount.CheckedChanged += new System.EventHandler(this.chkGoodCount_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "شماره:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(354, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "سال:";
            // 
            // nudNumber
            // 
            this.nudNumber.Location = new System.Drawing.Point(187, 151);
            this.nudNumber.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudNumber.Name = "nudNumber";
            this.nudNumber.Size = new System.Drawing.Size(41, 21);
            this.nudNumber.TabIndex = 7;
            this.nudNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkDeleteInActiveObjects
            // 
            this.chkDeleteInActiveObjects.AutoSize = true;
            this.chkDeleteInActiveObjects.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkDeleteInActiveObjects.Location = new System.Drawing.Point(38, 122);
            this.chkDeleteInActiveObjects.Name = "chkDeleteInActiveObjects";
            this.chkDeleteInActiveObjects.Property = null;
            this.chkDeleteInActiveObjects.Size = new System.Drawing.Size(411, 18);
            this.chkDeleteInActiveObjects.TabIndex = 2;
            this.chkDeleteInActiveObjects.Text = "آیتمهایی که غیر فعال شده اند(طرف حسابها، بانک ها، انبارها...) حذف شوند";
            this.chkDeleteInActiveObjects.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(43, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(441, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "توجه: موجودی کالاها با آخرین قیمت خرید وارد سال مالی جدید خواهند شد.";
            // 
            // CloseAccountYearForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(527, 482);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CloseAccountYearForm";
            this.Text = "   بستن سال مالی";
            this.Load += new System.EventHandler(this.CloseAccountYearForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudAccountYear)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccEndDate;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGoods;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCS;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudAccountYear;
        private System.Windows.Forms.RichTextBox txtDescription;
        private System.Windows.Forms.Panel panel1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDeleteInActiveObjects;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudNumber;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGoodCount;
    }
}
