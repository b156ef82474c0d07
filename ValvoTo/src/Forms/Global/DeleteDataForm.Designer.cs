namespace ValvoTo.Forms.Global
{
    partial class DeleteDataForm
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
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkGoods = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkGoodsAndCount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkBaseInfo = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoJustDocs = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoDocsAnd = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(108, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(209, 220);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkGoods
            // 
            this.chkGoods.AutoSize = true;
            this.chkGoods.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkGoods.Location = new System.Drawing.Point(230, 36);
            this.chkGoods.Name = "chkGoods";
            this.chkGoods.Property = null;
            this.chkGoods.Size = new System.Drawing.Size(55, 18);
            this.chkGoods.TabIndex = 5;
            this.chkGoods.Text = "کالاها";
            this.chkGoods.UseVisualStyleBackColor = true;
            this.chkGoods.CheckedChanged += new System.EventHandler(this.chkGoods_CheckedChanged);
            // 
            // chkGoodsAndCount
            // 
            this.chkGoodsAndCount.AutoSize = true;
            this.chkGoodsAndCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkGoodsAndCount.Location = new System.Drawing.Point(182, 60);
            this.chkGoodsAndCount.Name = "chkGoodsAndCount";
            this.chkGoodsAndCount.Property = null;
            this.chkGoodsAndCount.Size = new System.Drawing.Size(103, 18);
            this.chkGoodsAndCount.TabIndex = 6;
            this.chkGoodsAndCount.Text = "موجودی کالا ها";
            this.chkGoodsAndCount.UseVisualStyleBackColor = true;
            // 
            // chkBaseInfo
            // 
            this.chkBaseInfo.AutoSize = true;
            this.chkBaseInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkBaseInfo.Location = new System.Drawing.Point(197, 12);
            this.chkBaseInfo.Name = "chkBaseInfo";
            this.chkBaseInfo.Property = null;
            this.chkBaseInfo.Size = new System.Drawing.Size(88, 18);
            this.chkBaseInfo.TabIndex = 7;
            this.chkBaseInfo.Text = "اطلاعات پایه";
            this.chkBaseInfo.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkBaseInfo);
            this.panel1.Controls.Add(this.chkGoodsAndCount);
            this.panel1.Controls.Add(this.chkGoods);
            this.panel1.Location = new System.Drawing.Point(12, 79);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(352, 102);
            this.panel1.TabIndex = 11;
            // 
            // rdoJustDocs
            // 
            this.rdoJustDocs.AutoSize = true;
            this.rdoJustDocs.Location = new System.Drawing.Point(250, 21);
            this.rdoJustDocs.Name = "rdoJustDocs";
            this.rdoJustDocs.Size = new System.Drawing.Size(73, 17);
            this.rdoJustDocs.TabIndex = 12;
            this.rdoJustDocs.Text = "فقط اسناد";
            this.rdoJustDocs.UseVisualStyleBackColor = true;
            this.rdoJustDocs.CheckedChanged += new System.EventHandler(this.rdoJustDocs_CheckedChanged);
            // 
            // rdoDocsAnd
            // 
            this.rdoDocsAnd.AutoSize = true;
            this.rdoDocsAnd.Checked = true;
            this.rdoDocsAnd.Location = new System.Drawing.Point(223, 56);
            this.rdoDocsAnd.Name = "rdoDocsAnd";
            this.rdoDocsAnd.Size = new System.Drawing.Size(100, 17);
            this.rdoDocsAnd.TabIndex = 13;
            this.rdoDocsAnd.TabStop = true;
            this.rdoDocsAnd.Text = "اسناد و موارد زیر";
            this.rdoDocsAnd.UseVisualStyleBackColor = true;
            // 
            // DeleteDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(413, 287);
            this.Controls.Add(this.rdoDocsAnd);
            this.Controls.Add(this.rdoJustDocs);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DeleteDataForm";
            this.Text = "    پاک کردن بانک اطلاعاتی";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGoods;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGoodsAndCount;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkBaseInfo;
        private System.Windows.Forms.Panel panel1;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoJustDocs;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoDocsAnd;
    }
}
