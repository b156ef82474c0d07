namespace ValvoTo.Forms.EShop
{
    partial class EShopAddEditGroup
    {
        private System.ComponentModel.IContainer components;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Label label2;
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbGroupImage;
        private Janus.Windows.EditControls.UIButton btnDeleteGroupImage;
        private Janus.Windows.EditControls.UIButton btnSelectGroupImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EShopAddEditGroup));
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pcbGroupImage = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.btnDeleteGroupImage = new Janus.Windows.EditControls.UIButton();
            this.btnSelectGroupImage = new Janus.Windows.EditControls.UIButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pcbGroupImage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = (Janus.Windows.EditControls.ImageHorizontalAlignment)3;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(109, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = (Janus.Windows.EditControls.ImageHorizontalAlignment)3;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(210, 220);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            this.btnOk.Click += new System.EventHandler(this.btnOk_ClickAsync);
            // 
            // txtGroupName
            // 
            this.txtGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGroupName.Location = new System.Drawing.Point(12, 18);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(340, 21);
            this.txtGroupName.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(358, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "نام گروه:";
            // 
            // pcbGroupImage
            // 
            this.pcbGroupImage.BackColor = System.Drawing.Color.Transparent;
            this.pcbGroupImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbGroupImage.Image = global::ValvoTo.Properties.Resources.CubeButton;
            this.pcbGroupImage.Location = new System.Drawing.Point(12, 45);
            this.pcbGroupImage.Name = "pcbGroupImage";
            this.pcbGroupImage.Size = new System.Drawing.Size(137, 132);
            this.pcbGroupImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbGroupImage.TabIndex = 115;
            this.pcbGroupImage.TabStop = false;
            // 
            // btnDeleteGroupImage
            // 
            this.btnDeleteGroupImage.Appearance = (Janus.Windows.UI.Appearance)2;
            this.btnDeleteGroupImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteGroupImage.HighlightActiveButton = false;
            this.btnDeleteGroupImage.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteGroupImage.ImageHorizontalAlignment = (Janus.Windows.EditControls.ImageHorizontalAlignment)1;
            this.btnDeleteGroupImage.Location = new System.Drawing.Point(155, 155);
            this.btnDeleteGroupImage.Name = "btnDeleteGroupImage";
            this.btnDeleteGroupImage.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteGroupImage.TabIndex = 114;
            this.btnDeleteGroupImage.ToolTipText = "حذف عکس";
            this.btnDeleteGroupImage.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            this.btnDeleteGroupImage.Click += new System.EventHandler(this.btnDeleteGroupImage_ClickAsync);
            // 
            // btnSelectGroupImage
            // 
            this.btnSelectGroupImage.Appearance = (Janus.Windows.UI.Appearance)2;
            this.btnSelectGroupImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectGroupImage.HighlightActiveButton = false;
            this.btnSelectGroupImage.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectGroupImage.Image")));
            this.btnSelectGroupImage.ImageHorizontalAlignment = (Janus.Windows.EditControls.ImageHorizontalAlignment)1;
            this.btnSelectGroupImage.Location = new System.Drawing.Point(183, 155);
            this.btnSelectGroupImage.Name = "btnSelectGroupImage";
            this.btnSelectGroupImage.Size = new System.Drawing.Size(22, 22);
            this.btnSelectGroupImage.TabIndex = 113;
            this.btnSelectGroupImage.ToolTipText = "انتخات عکس";
            this.btnSelectGroupImage.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            this.btnSelectGroupImage.Click += new System.EventHandler(this.btnSelectGroupImage_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Image (*.jpg)(*.jpeg)(*.png)|*.jpg; *.jpeg; *.png;";
            // 
            // EShopAddEditGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 268);
            this.Controls.Add(this.btnDeleteGroupImage);
            this.Controls.Add(this.pcbGroupImage);
            this.Controls.Add(this.btnSelectGroupImage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "EShopAddEditGroup";
            this.Text = "گروه ها";
            this.Activated += new System.EventHandler(this.EShopAddEditGroup_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.pcbGroupImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
