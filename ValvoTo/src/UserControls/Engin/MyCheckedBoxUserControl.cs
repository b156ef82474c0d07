/*
 * A checkbox bound to a Property object. Assigning Property loads its Value into Checked.
 * CheckedChanged and every read of Property write Checked back into Value as a bool. Double clicks
 * are dropped before the base control sees them. Pressing Enter moves focus along the tab order to
 * the next control that can take it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using Message = System.Windows.Forms.Message;

namespace ValvoTo.UserControls.Engin
{
    public class MyCheckedBoxUserControl : System.Windows.Forms.CheckBox
    {
        /// <summary>
        /// Setting Result to zero and returning without calling base.WndProc keeps the default
        /// handling from ever seeing a double click.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //WM_LBUTTONDBLCLK = 0x0203
            if (m.Msg == 0x0203) //Block double click
            {
                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m);
        }

        #region Property
        /// <summary>
        /// The bound object. Value holds a bool once it has been read back through the Property
        /// getter.
        /// </summary>
        private Property _property;
        public Property Property
        {
            get
            {
                // Each read overwrites Value with the current Checked state, so callers always get
                // the on-screen value.
                if (_property != null)
                {
                    _property.Value = Checked;
                    return _property;
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    // A failed parse leaves lChecked false. Example: "True" or "false" parse
                    // directly, while 1 gives "1", which fails to parse, so Checked is first false
                    // and then set true below.
                    Boolean.TryParse(value.Value?.ToString(), out bool lChecked);

                    Checked = lChecked;
                    // Handles values stored as "1", which bool.TryParse rejects.
                    if (value.Value != null
                        )
                        if (value.Value.ToString() == "1")
                            Checked = true;
                }
                _property = value;
            }
        }
        #endregion

        #region Constructor

        public MyCheckedBoxUserControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A null or empty Value is replaced with false before binding, so a new Property starts
        /// unchecked rather than holding an empty value.
        /// </summary>
        public MyCheckedBoxUserControl(Property property)
        {
            InitializeComponent();
            if (property != null)
            {
                if (property.Value == null || string.IsNullOrEmpty(property.Value.ToString()))
                {
                    property.Value = false;
                }
            }
            Property = property;
        }
        #endregion

        /// <summary>
        /// Reading Property already copies Checked into Value, so this assignment repeats that
        /// write.
        /// </summary>
        private void MyChecedkBoxUserControl_CheckedChanged(object sender, EventArgs e)
        {
            if (Property != null)
            {
                Property.Value = Checked;
            }

        }

        private void MyChecedBoxUserControl_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {
                // Searches the tab order forward from this control. The search uses the form when
                // there is one and the parent otherwise. It focuses the first control that can
                // focus, is a tab stop and is enabled.
                if (e.KeyChar == (Char)Keys.Enter)
                {
                    Control nextControl = this;
                    Form frm = FindForm();

                    do
                    {
                        if (frm != null)
                        {
                            nextControl = frm.GetNextControl(nextControl, true);
                        }
                        else
                        {
                            nextControl = Parent.GetNextControl(nextControl, true);
                        }

                        // A null result means there is no next control, so the search stops.
                        if (nextControl == null)
                            break;

                        if (nextControl.CanFocus && nextControl.TabStop && nextControl.Enabled)
                        {
                            nextControl.Focus();
                            break;
                        }

                    } while (nextControl != this);
                }
            }
            catch (Exception)
            {

            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.Events.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyChecedkBoxUserControl
            // 
            this.CheckedChanged += new System.EventHandler(this.MyChecedkBoxUserControl_CheckedChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MyChecedBoxUserControl_KeyPress);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
