/*
 * A radio button that moves focus along the tab order when Enter is pressed instead of leaving it
 * in place. The constructor runs InitializeComponent, which attaches the KeyDown handler that does
 * the search.
 */
using System.Windows.Forms;

namespace ValvoTo.UserControls.Engin
{
    public class MyRadioButtonUserControl : RadioButton
    {
        private System.ComponentModel.IContainer components;

        #region Constcuctors
        /// <summary>
        /// A constructor that sets the default values for the Property
        /// </summary>
        public MyRadioButtonUserControl()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Starts from this button and asks the form, or the parent when there is no form, for the
        /// next control in tab order. It focuses the first control that can take focus, is a tab
        /// stop and is enabled. Any exception is swallowed, so a failed search leaves focus where
        /// it was.
        /// </summary>
        private void MyRadioButtonUserControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Control currentControl = this;
                    Form parentForm = FindForm();
                    do
                    {
                        Control nextControl = parentForm == null ? Parent.GetNextControl(currentControl, true) : parentForm.GetNextControl(currentControl, true);
                        if (nextControl == null)
                            break;

                        if (nextControl.CanFocus && nextControl.TabStop && nextControl.Enabled)
                        {
                            nextControl.Focus();
                            break;
                        }

                        // A control that fails the checks becomes the new starting point. The walk
                        // ends on a null result or when it comes back round to this button.
                        currentControl = nextControl;
                    } while (currentControl != this);
                }
            }
            catch
            {
            }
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
            this.KeyDown += new KeyEventHandler(this.MyRadioButtonUserControl_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
