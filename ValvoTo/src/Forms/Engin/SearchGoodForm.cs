/*
 * Hosts a good-search user control that fills the whole form, and forwards the constructor's
 * showDialog flag to that control. SelectedGoods is a public property that callers can get and
 * set.
 */
using ValvoTo.Classes.Goods;
using System.ComponentModel;

namespace ValvoTo.Forms.Engin
{
    public class SearchGoodForm : ValvoTo.Forms.Global.ForInheritForm
    {
        private IContainer components;
        private ValvoTo.UserControls.Engin.SearchGoodUserControl searchGoodUserControl1;

        public ValvoTo.Classes.Goods.GoodCollection SelectedGoods { get; set; }

        public SearchGoodForm(bool showDialog)
        {
            this.InitializeComponent();
            // Set after InitializeComponent, because the designer code sets IsShowDialog to false
            // and would otherwise overwrite this value.
            this.searchGoodUserControl1.IsShowDialog = showDialog;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.searchGoodUserControl1 = new ValvoTo.UserControls.Engin.SearchGoodUserControl();
            base.SuspendLayout();
            this.searchGoodUserControl1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.searchGoodUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchGoodUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.searchGoodUserControl1.IsShowDialog = false;
            this.searchGoodUserControl1.Location = new System.Drawing.Point(0, 0);
            this.searchGoodUserControl1.Name = "searchGoodUserControl1";
            this.searchGoodUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.searchGoodUserControl1.Size = new System.Drawing.Size(974, 495);
            this.searchGoodUserControl1.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(974, 495);
            base.Controls.Add(this.searchGoodUserControl1);
            base.KeyPreview = true;
            base.Name = "SearchGoodForm";
            this.Text = "جستجوی کالا";
            base.ResumeLayout(false);
        }
    }
}
