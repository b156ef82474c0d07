namespace ValvoTo.Forms.StokTaking
{
    partial class FinishStokTakingForm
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
            this.rdoEnterDoc = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoExitDoc = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoDoNothingFoMore = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.btnFinish = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.rdoDoNothingForLess = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.grpEnter = new Janus.Windows.EditControls.UIGroupBox();
            this.chkAppendCount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.grpExit = new Janus.Windows.EditControls.UIGroupBox();
            this.chkDoNothingForZero = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpEnter)).BeginInit();
            this.grpEnter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpExit)).BeginInit();
            this.grpExit.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoEnterDoc
            // 
            this.rdoEnterDoc.AutoSize = true;
            this.rdoEnterDoc.Checked = true;
            this.rdoEnterDoc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoEnterDoc.ForeColor = System.Drawing.Color.Navy;
            this.rdoEnterDoc.Location = new System.Drawing.Point(328, 26);
            this.rdoEnterDoc.Name = "rdoEnterDoc";
            this.rdoEnterDoc.Size = new System.Drawing.Size(239, 18);
            this.rdoEnterDoc.TabIndex = 0;
            this.rdoEnterDoc.TabStop = true;
            this.rdoEnterDoc.Text = "ثبت سند ورود به انبار با قیمت میانگین خرید";
            this.rdoEnterDoc.UseVisualStyleBackColor = true;
            // 
            // rdoExitDoc
            // 
            this.rdoExitDoc.AutoSize = true;
            this.rdoExitDoc.Checked = true;
            this.rdoExitDoc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoExitDoc.ForeColor = System.Drawing.Color.Navy;
            this.rdoExitDoc.Location = new System.Drawing.Point(319, 26);
            this.rdoExitDoc.Name = "rdoExitDoc";
            this.rdoExitDoc.Size = new System.Drawing.Size(248, 18);
            this.rdoExitDoc.TabIndex = 0;
            this.rdoExitDoc.TabStop = true;
            this.rdoExitDoc.Text = "ثبت سند خروج از انبار با قیمت میانگین فروش";
            this.rdoExitDoc.UseVisualStyleBackColor = true;
            // 
            // rdoDoNothingFoMore
            // 
            this.rdoDoNothingFoMore.AutoSize = true;
            this.rdoDoNothingFoMore.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoDoNothingFoMore.ForeColor = System.Drawing.Color.Navy;
            this.rdoDoNothingFoMore.Location = new System.Drawing.Point(441, 50);
            this.rdoDoNothingFoMore.Name = "rdoDoNothingFoMore";
            this.rdoDoNothingFoMore.Size = new System.Drawing.Size(126, 18);
            this.rdoDoNothingFoMore.TabIndex = 1;
            this.rdoDoNothingFoMore.TabStop = true;
            this.rdoDoNothingFoMore.Text = "عملیاتی صورت نگیرد";
            this.rdoDoNothingFoMore.UseVisualStyleBackColor = true;
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFinish.Image = global::ValvoTo.Properties.Resources.Finish;
            this.btnFinish.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnFinish.ImageSize = new System.Drawing.Size(26, 20);
            this.btnFinish.Location = new System.Drawing.Point(304, 281);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(95, 30);
            this.btnFinish.TabIndex = 2;
            this.btnFinish.Text = "پایان";
            this.btnFinish.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(20, 20);
            this.btnCancel.Location = new System.Drawing.Point(203, 281);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rdoDoNothingForLess
            // 
            this.rdoDoNothingForLess.AutoSize = true;
            this.rdoDoNothingForLess.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoDoNothingForLess.ForeColor = System.Drawing.Color.Navy;
            this.rdoDoNothingForLess.Location = new System.Drawing.Point(441, 50);
            this.rdoDoNothingForLess.Name = "rdoDoNothingForLess";
            this.rdoDoNothingForLess.Size = new System.Drawing.Size(126, 18);
            this.rdoDoNothingForLess.TabIndex = 1;
            this.rdoDoNothingForLess.TabStop = true;
            this.rdoDoNothingForLess.Text = "عملیاتی صورت نگیرد";
            this.rdoDoNothingForLess.UseVisualStyleBackColor = true;
            // 
            // grpEnter
            // 
            this.grpEnter.Controls.Add(this.rdoDoNothingForLess);
            this.grpEnter.Controls.Add(this.rdoEnterDoc);
            this.grpEnter.Location = new System.Drawing.Point(13, 83);
            this.grpEnter.Name = "grpEnter";
            this.grpEnter.Size = new System.Drawing.Size(579, 80);
            this.grpEnter.TabIndex = 0;
            this.grpEnter.Text = "برای کالاهای کسری:";
            this.grpEnter.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // chkAppendCount
            // 
            this.chkAppendCount.AutoSize = true;
            this.chkAppendCount.Location = new System.Drawing.Point(324, 22);
            this.chkAppendCount.Name = "chkAppendCount";
            this.chkAppendCount.Property = null;
            this.chkAppendCount.Size = new System.Drawing.Size(266, 17);
            this.chkAppendCount.TabIndex = 2;
            this.chkAppendCount.Text = "موجودی های وارد شده به موجودی جاری اضافه شود";
            this.chkAppendCount.UseVisualStyleBackColor = true;
            this.chkAppendCount.CheckedChanged += new System.EventHandler(this.chkAppendCount_CheckedChanged);
            // 
            // grpExit
            // 
            this.grpExit.Controls.Add(this.rdoDoNothingFoMore);
            this.grpExit.Controls.Add(this.rdoExitDoc);
            this.grpExit.Location = new System.Drawing.Point(13, 169);
            this.grpExit.Name = "grpExit";
            this.grpExit.Size = new System.Drawing.Size(579, 80);
            this.grpExit.TabIndex = 1;
            this.grpExit.Text = "برای کالاهای مازاد:";
            this.grpExit.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // chkDoNothingForZero
            // 
            this.chkDoNothingForZero.AutoSize = true;
            this.chkDoNothingForZero.Checked = true;
            this.chkDoNothingForZero.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDoNothingForZero.Location = new System.Drawing.Point(269, 54);
            this.chkDoNothingForZero.Name = "chkDoNothingForZero";
            this.chkDoNothingForZero.Property = null;
            this.chkDoNothingForZero.Size = new System.Drawing.Size(321, 17);
            this.chkDoNothingForZero.TabIndex = 4;
            this.chkDoNothingForZero.Text = "برای کالاهایی که شمارش آنها صفر میباشد عملیاتی صورت نگیرد";
            this.chkDoNothingForZero.UseVisualStyleBackColor = true;
            // 
            // FinishStokTakingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 323);
            this.Controls.Add(this.chkAppendCount);
            this.Controls.Add(this.chkDoNothingForZero);
            this.Controls.Add(this.grpExit);
            this.Controls.Add(this.grpEnter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFinish);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FinishStokTakingForm";
            this.Text = "پایان انبار گردانی";
            ((System.ComponentModel.ISupportInitialize)(this.grpEnter)).EndInit();
            this.grpEnter.ResumeLayout(false);
            this.grpEnter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpExit)).EndInit();
            this.grpExit.ResumeLayout(false);
            this.grpExit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoEnterDoc;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoExitDoc;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoDoNothingFoMore;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnFinish;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoDoNothingForLess;
        private Janus.Windows.EditControls.UIGroupBox grpEnter;
        private Janus.Windows.EditControls.UIGroupBox grpExit;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDoNothingForZero;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkAppendCount;
    }
}
