namespace ValvoTo.UserControls.Engin.PersianCalenderCombo
{
    partial class PersianCalendarCombo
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
            this.cbx = new Janus.Windows.EditControls.UIComboBox();
            this.SuspendLayout();
            // 
            // cbx
            // 
            this.cbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbx.Location = new System.Drawing.Point(0, 0);
            this.cbx.Name = "cbx";
            this.cbx.Size = new System.Drawing.Size(265, 20);
            this.cbx.TabIndex = 0;
            this.cbx.TextAlignment = Janus.Windows.EditControls.TextAlignment.Center;
            this.cbx.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.cbx.DroppingDown += new System.ComponentModel.CancelEventHandler(this.cbx_DroppingDown);
            this.cbx.TextChanged += new System.EventHandler(this.cbx_TextChanged);
            this.cbx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbx_KeyDown);
            // 
            // PersianCalendarCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbx);
            this.MaximumSize = new System.Drawing.Size(873, 20);
            this.MinimumSize = new System.Drawing.Size(130, 20);
            this.Name = "PersianCalendarCombo";
            this.Size = new System.Drawing.Size(265, 20);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PersianCalendarCombo_KeyDown);
            this.ResumeLayout(false);
        }

        private Janus.Windows.EditControls.UIComboBox cbx;
    }
}
