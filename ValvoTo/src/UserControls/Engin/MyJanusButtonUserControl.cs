/*
 * Subclasses the Janus UIButton so each instance starts anchored bottom-left, with its image
 * centred horizontally and the Office2010 visual style, and Dispose releases the components
 * container when there is one.
 */
using System.Windows.Forms;
using ValvoTo.Classes.Global;

namespace ValvoTo.UserControls.Engin
{
    public class MyJanusButtonUserControl : Janus.Windows.EditControls.UIButton
    {
        System.ComponentModel.IContainer components;
        public MyJanusButtonUserControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // MyJanusButtonUserControl
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;

            this.ResumeLayout(false);

        }
    }
}
