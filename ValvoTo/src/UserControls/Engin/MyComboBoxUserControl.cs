/*
 * A combo box bound to a Property whose Value is a Good. Selecting an item stores the matching
 * Good, taken from a GoodCollection DataSource or loaded by Guid. _bRaiseEvent silences the
 * SelectedIndexChanged and TextChanged handlers while the code itself changes the selection.
 * Clearing the text resets the selection, and the Property getter then reports a null Value. An
 * ErrorProvider marks a required, enabled box that has no SelectedValue; it is checked on
 * selection, on leave, and on enter when a container three levels up asks for it. Enter moves
 * focus to the next tab stop.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using Keys = System.Windows.Forms.Keys;

namespace ValvoTo.UserControls.Engin
{
    public class MyComboBoxUserControl : System.Windows.Forms.ComboBox
    {
        protected override void Dispose(bool disposing)
        {
            this.Events.Dispose();
            // DataSource is detached before base disposal.
            DataSource = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Property
        /// <summary>
        /// While false, the SelectedIndexChanged and TextChanged handlers return at once. It is
        /// cleared around selection changes that the code makes itself.
        /// </summary>
        private bool _bRaiseEvent = true;
        private Property _property;
        /// <summary>
        /// The getter replaces Arabic yeh and kaf with their Persian forms and doubles single
        /// quotes, so "O'Neil" reads as "O''Neil". The setter does the same letter replacements but
        /// adds no quotes.
        /// </summary>
        public new string Text
        {
            get
            {
                if (base.Text != null) return base.Text.Replace("ي", "ی").Replace("ك", "ک").Replace("'", "''");
                return string.Empty;
            }
            set
            {
                if (value != null)
                    base.Text = value.Replace("ي", "ی").Replace("ك", "ک");
                else
                    base.Text = string.Empty;
            }
        }

        public Property Property
        {
            get
            {
                // An empty box clears Value to null whenever Property is read. This makes a
                // cleared text count as no selection even though the index change was silenced.
                if (_property != null && Text == string.Empty)
                {
                    _property.Value = null;
                }
                return _property;
            }
            set
            {
                if (value != null)
                {

                    // Silences the change handler while the stored RefrenceValue is selected.
                    // Otherwise that selection would write a Good into Value or load one.
                    _bRaiseEvent = false;

                    SelectedValue = value.RefrenceValue;

                    _bRaiseEvent = true;
                }
                _property = value;
            }
        }

        /// <summary>
        /// Hides the base property, so only calls made through this type silence the handlers and
        /// clear the text.
        /// </summary>
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                _bRaiseEvent = false;
                base.SelectedIndex = value;
                // An index of -1 also clears any leftover typed text.
                if (value == -1)
                {
                    Text = string.Empty;
                }
                _bRaiseEvent = true;
            }
        }

        #endregion

        /// <summary>
        /// Whether an empty selection is flagged. It is true by default and copied from the
        /// Property when one is given.
        /// </summary>
        public bool IsForce { get; set; }

        #region Constructor

        public MyComboBoxUserControl()
        {
            InitializeComponent();
            IsForce = true;
        }

        public MyComboBoxUserControl(Property property)
        {
            InitializeComponent();
            // IsForce is still false while Property is assigned and becomes property.IsForce only
            // afterwards.
            Property = property;
            if (property != null)
            {
                IsForce = property.IsForce;
            }
        }
        #endregion

        private void MyComboBoxUserControl_Leave(object sender, EventArgs e)
        {
            CheckForcing();
        }

        private void MyComboBoxUserControl_EnabledChanged(object sender, EventArgs e)
        {
            // A disabled box never shows the required-field error.
            if (!this.Enabled)
            {
                errorProvider1.Clear();
            }
        }
        /// <summary>
        /// Shows the error only when the box is enabled, required and has a null SelectedValue. Any
        /// other case clears it.
        /// </summary>
        public void CheckForcing()
        {
            if (Enabled && IsForce && SelectedValue == null)
            {
                errorProvider1.SetError(this, "لطفا مقدار فیلد را وارد نمایید");
                errorProvider1.RightToLeft = true;
            }
            else
            {
                errorProvider1.Clear();
            }

        }

        private void MyComboBoxUserControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent)
                return;

            var needsLoad = true;

            // When the DataSource is a non-empty GoodCollection and SelectedValue is a Guid, the
            // Good is looked up there. Otherwise it falls back to Good.Load.
            var source = this.DataSource as GoodCollection;

            if (Property != null && source != null && source.Count > 0 && SelectedValue != null && SelectedValue is Guid)
            {

                Property.Value = source[(Guid)SelectedValue];
                needsLoad = false;
            }

            if (Property != null && SelectedValue != null && needsLoad)
            {
                // new Guid throws FormatException when SelectedValue's text is not a Guid, and the
                // catch-free handler lets that exception propagate.
                Property.Value = Good.Load(new Guid(SelectedValue.ToString()));
            }

            CheckForcing();
        }

        private void MyComboBoxUserControl_Enter(object sender, EventArgs e)
        {
            if (Parent != null)
            {
                // Walks three levels up. The box is validated on entry only when that ancestor is
                // a MyControlContainerUserControl with CheckForcing set.
                var ctrl1 = Parent;
                if (ctrl1.Parent != null)
                {
                    var ctrl2 = ctrl1.Parent;
                    if (ctrl2.Parent != null)
                    {
                        var ctrl3 = ctrl2.Parent;
                        if (ctrl3 is MyControlContainerUserControl && ((MyControlContainerUserControl)ctrl3).CheckForcing)
                        {
                            CheckForcing();
                        }
                    }
                }
            }
        }

        private void MyComboBoxUserControl_DropDown(object sender, EventArgs e)
        {

        }

        private void MyComboBoxUserControl_TextChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent)
                return;

            // Erasing the text goes through the SelectedIndex override, which silences
            // SelectedIndexChanged. Because of that, Value is nulled by the Property getter rather
            // than by this handler.
            if (Text == string.Empty)
            {
                SelectedIndex = -1;
            }
        }

        private void MyComboBoxUserControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter searches the tab order the same way as in the checkbox and focuses the
                // first control that can focus, is a tab stop and is enabled. Any exception is
                // ignored.
                if (e.KeyCode == Keys.Enter)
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
        /// Created on the components container, so disposing components in Dispose also disposes
        /// it.
        /// </summary>
        private ErrorProvider errorProvider1;



        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // MyComboBoxUserControl
            // 
            this.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DropDown += new System.EventHandler(this.MyComboBoxUserControl_DropDown);
            this.SelectedIndexChanged += new System.EventHandler(this.MyComboBoxUserControl_SelectedIndexChanged);
            this.EnabledChanged += new System.EventHandler(this.MyComboBoxUserControl_EnabledChanged);
            this.TextChanged += new System.EventHandler(this.MyComboBoxUserControl_TextChanged);
            this.Enter += new System.EventHandler(this.MyComboBoxUserControl_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyComboBoxUserControl_KeyDown);
            this.Leave += new System.EventHandler(this.MyComboBoxUserControl_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
