namespace ValvoTo.Forms.Sale
{
    partial class ReadDocNumberForm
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

        private void InitializeComponent()
        {
            this.btnEdit = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnReturn = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnPlus = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnExit = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnSetShortCuts = new ShortCuts.ShortCutButton();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnEdit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnEdit.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnEdit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnEdit.ImageSize = new System.Drawing.Size(32, 32);
            this.btnEdit.Location = new System.Drawing.Point(77, 31);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(214, 55);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnReturn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnReturn.Image = global::ValvoTo.Properties.Resources.ReturnBig;
            this.btnReturn.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnReturn.ImageSize = new System.Drawing.Size(32, 32);
            this.btnReturn.Location = new System.Drawing.Point(77, 97);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(214, 55);
            this.btnReturn.TabIndex = 3;
            this.btnReturn.Text = "مرجوع";
            this.btnReturn.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnPlus
            // 
            this.btnPlus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPlus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnPlus.Image = global::ValvoTo.Properties.Resources.AddBig;
            this.btnPlus.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnPlus.ImageSize = new System.Drawing.Size(32, 32);
            this.btnPlus.Location = new System.Drawing.Point(77, 163);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Size = new System.Drawing.Size(214, 55);
            this.btnPlus.TabIndex = 4;
            this.btnPlus.Text = "تجمیع با ...";
            this.btnPlus.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnExit.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnExit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnExit.ImageSize = new System.Drawing.Size(24, 24);
            this.btnExit.Location = new System.Drawing.Point(117, 245);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(135, 42);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "خروج (Esc)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSetShortCuts
            // 
            this.btnSetShortCuts.BackColor = System.Drawing.Color.Transparent;
            this.btnSetShortCuts.Location = new System.Drawing.Point(3, 1);
            this.btnSetShortCuts.Name = "btnSetShortCuts";
            this.btnSetShortCuts.ShortCutsLabelBacColor = System.Drawing.SystemColors.Control;
            this.btnSetShortCuts.ShortCutsLabelForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetShortCuts.ShortCutsLableVisible = false;
            this.btnSetShortCuts.Size = new System.Drawing.Size(30, 37);
            this.btnSetShortCuts.TabIndex = 10;
            // 
            // ReadDocNumberForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(369, 299);
            this.Controls.Add(this.btnSetShortCuts);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnPlus);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "ReadDocNumberForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.ReadDocNumberForm_Load);
            this.ResumeLayout(false);
        }

        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnEdit;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnReturn;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnPlus;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnExit;
        private ShortCuts.ShortCutButton btnSetShortCuts;
    }
}
