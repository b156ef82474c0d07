namespace ValvoTo.UserControls.Engin
{
    partial class ShowAVGBuyFormulaUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowAVGBuyFormulaUserControl));
            this.txtNumbers = new System.Windows.Forms.RichTextBox();
            this.txtPersianFormula = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtNumbers
            // 
            this.txtNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNumbers.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtNumbers.Location = new System.Drawing.Point(0, 98);
            this.txtNumbers.Name = "txtNumbers";
            this.txtNumbers.ReadOnly = true;
            this.txtNumbers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNumbers.Size = new System.Drawing.Size(642, 225);
            this.txtNumbers.TabIndex = 0;
            this.txtNumbers.Text = "";
            // 
            // txtPersianFormula
            // 
            this.txtPersianFormula.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPersianFormula.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtPersianFormula.Location = new System.Drawing.Point(0, 0);
            this.txtPersianFormula.Name = "txtPersianFormula";
            this.txtPersianFormula.ReadOnly = true;
            this.txtPersianFormula.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPersianFormula.Size = new System.Drawing.Size(642, 26);
            this.txtPersianFormula.TabIndex = 1;
            this.txtPersianFormula.Text = "تعداد کل / (قیمت واحد * تعداد) مجموع = میانگین مبلغ خرید";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(0, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(642, 72);
            this.label1.TabIndex = 2;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // ShowAVGBuyFormulaUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtNumbers);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPersianFormula);
            this.Name = "ShowAVGBuyFormulaUserControl";
            this.Size = new System.Drawing.Size(642, 323);
            this.Load += new System.EventHandler(this.ShowAVGBuyFormulaUserControl_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox txtNumbers;
        private System.Windows.Forms.RichTextBox txtPersianFormula;
        private System.Windows.Forms.Label label1;
    }
}
