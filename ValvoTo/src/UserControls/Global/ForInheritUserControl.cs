/*
 * Gives derived user controls a shared look (font, pale blue background, right-to-left layout,
 * double buffering) and passes process numbers up to the hosting form when that form is a
 * ForInheritForm.
 */
using ValvoTo.Forms.Global;
using System.Windows.Forms;

namespace ValvoTo.UserControls.Global
{
    public class ForInheritUserControl : UserControl
    {
        private System.ComponentModel.IContainer components;

        public ForInheritUserControl()
        {
            InitializeComponent();
        }

        public void OnProcess(int process)
        {
            // FindForm returns null before the control is placed on a form, so the call is then
            // silently dropped.
            var frm = FindForm() as ForInheritForm;

            if (frm != null)
                frm.OnProcess(process);
        }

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "ForInheritUserControl";
            this.RightToLeft = RightToLeft.Yes;
            this.Size = new System.Drawing.Size(424, 323);
            this.ResumeLayout(false);
        }
    }
}
