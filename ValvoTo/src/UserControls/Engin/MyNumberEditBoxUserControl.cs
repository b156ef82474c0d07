/*
 * A right-to-left TextBox for numeric entry that rewrites its own text with thousands grouping
 * after each change, filters keystrokes, and marks empty required values with an ErrorProvider
 * icon. An optional Property is kept in step: its Value gets the text with commas removed, both in
 * the TextChanged handler and on every read of the Property getter. TextChanged changes the text
 * itself, so the _bRaiseTextChange flag turns the TextChanged calls that this rewrite raises into
 * early exits. KeyDown sets _bRaiseKeyPress, which decides whether the next KeyPress filters the
 * character. ProcessCmdKey turns Left and Right into Up and Down presses.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;

namespace ValvoTo.UserControls.Engin
{
    public class MyNumberEditBoxUserControl : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Backing field that may stay null; IsFill then judges the field by IsNumber and the text
        /// alone.
        /// </summary>
        private Property _property;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        /// <summary>
        /// Reading the getter has a side effect: it overwrites the property's Value with the
        /// current text minus commas, so "1,250" is stored as "1250" before the object is returned.
        /// </summary>
        public Property Property
        {
            get
            {
                if (_property != null)
                {
                    _property.Value = this.Text.Replace(",", "");
                    return _property;
                }
                else
                    return null;
            }
            set
            {
                _property = value;
                // Setting null, or a property whose Value is null, stores the property but leaves
                // the current text as it is.
                if (value != null && value.Value != null)
                    this.Text = value.Value.ToString();
            }
        }
        public bool IsForce { set; get; }
        public bool IsNumber { set; get; }
        public bool IsPhone { set; get; }
        public bool AllowDot { set; get; }
        /// <summary>
        /// False means a required value is missing. With a Property, an empty value fails and shows
        /// the error icon, and a required Decimal or Integer property whose value parses to 0 also
        /// fails. Without a Property, IsNumber fields fail on blank text and other fields on a
        /// Value of zero, both only when IsForce is set.
        /// </summary>
        public bool IsFill
        {
            get
            {
                if (this.Property != null)
                {
                    if (IsForce)
                    {
                        if (this.Property.Value == null || this.Property.Value.ToString() == string.Empty)
                        {
                            CheckForcing();
                            return false;
                        }
                    }
                    if (this.Property.IsForce && (this.Property.PropertyType == PropertyTypeEnum.Decimal || this.Property.PropertyType == PropertyTypeEnum.Integer) && Property.Value != null)
                    {
                        decimal number;
                        // TryParse leaves number at 0 when parsing fails, so text that is not a
                        // number counts as zero here.
                        decimal.TryParse(this.Property.Value.ToString(), out number);
                        if (number == 0)
                            return false;
                    }
                }
                else
                {
                    if (IsNumber)
                    {
                        if (IsForce && Text.Trim() == string.Empty)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (IsForce && this.Value == decimal.Zero)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        private bool _raiseEvent = true;
        /// <summary>
        /// Cleared while TextChanged rewrites the text. KeyPress moves focus on Enter only while it
        /// is true, and sets it back to true after every key.
        /// </summary>
        public bool RaiseEvent
        {
            get { return _raiseEvent; }
            set { _raiseEvent = value; }
        }

        /// <summary>
        /// Parses the text with commas removed; empty or unparsable text gives 0 instead of
        /// throwing. Setting the value assigns value.ToString(), which raises TextChanged and its
        /// reformatting.
        /// </summary>
        public decimal Value
        {
            get
            {
                decimal number;
                decimal.TryParse(Text.Replace(",", ""), out number);
                return number;
            }
            set
            {
                this.Text = value.ToString();
            }
        }
        /// <summary>
        /// Hides TextBox.Text so callers typed as this class read the number without commas, e.g.
        /// "12,345.5" reads as "12345.5"; RealText returns the text as displayed.
        /// </summary>
        public new string Text
        {
            get { return base.Text.Replace(",", ""); }
            set { base.Text = value; }
        }
        public string RealText
        {
            get { return base.Text; }
        }
        #region Contractor

        /// <summary>
        /// The three flags mute the TextChanged, KeyPress and KeyDown logic while they are false.
        /// </summary>
        private bool _bRaiseTextChange = true;
        private bool _bRaiseKeyPress = true;
        private bool _bRaiseKeyDown = true;

        /// <summary>
        /// A box built this way is required by default, and AllowDot stays false, so a dot key is
        /// rejected.
        /// </summary>
        public MyNumberEditBoxUserControl()
        {
            IsForce = true;
            InitializeComponent();
        }

        /// <summary>
        /// Integer properties forbid the dot, Decimal and Count allow it, and other types leave
        /// AllowDot false.
        /// </summary>
        public MyNumberEditBoxUserControl(Property property)
        {
            InitializeComponent();
            this.Property = property;
            if (property != null)
            {
                IsForce = property.IsForce;
                if (property.PropertyType == PropertyTypeEnum.Integer)
                {
                    this.AllowDot = false;
                }
                if (property.PropertyType == PropertyTypeEnum.Decimal || property.PropertyType == PropertyTypeEnum.Count)
                {
                    this.AllowDot = true;
                }
            }

        }
        #endregion

        #region Methods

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
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // errorProvider1
            this.errorProvider1.RightToLeft = true;
            // MyNumberEditBoxUserControl
            this.MaxLength = 30;
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EnabledChanged += new System.EventHandler(this.MyNumberEditBoxUserControl_EnabledChanged);
            this.TextChanged += new System.EventHandler(this.MyNumberEditBoxUserControl_TextChanged);
            this.Enter += new System.EventHandler(this.MyNumberEditBoxUserControl_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyNumberEditBoxUserControl_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MyNumberEditBoxUserControl_KeyPress);
            this.Leave += new System.EventHandler(this.MyNumberEditBoxUserControl_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// On leaving, the text is converted with ConvertToEnglishNumber, the error icon is
        /// refreshed, and a non-phone box whose Value is zero, including an empty one, shows "0".
        /// </summary>
        private void MyNumberEditBoxUserControl_Leave(object sender, EventArgs e)
        {
            this.Text = ValvoToUtilityClass.ConvertToEnglishNumber(this.Text);
            CheckForcing();
            if (!this.IsPhone && this.Value == 0)
                this.Text = "0";
        }
        /// <summary>
        /// CheckForcing never flags a disabled box, so the icon is removed as soon as the box is
        /// disabled.
        /// </summary>
        private void MyNumberEditBoxUserControl_EnabledChanged(object sender, EventArgs e)
        {
            if (!this.Enabled)
                this.errorProvider1.Clear();
        }
        /// <summary>
        /// Numeric boxes are flagged when enabled, required and Value is zero, so both empty text
        /// and "0" count as missing; phone boxes are flagged only when the text is empty.
        /// </summary>
        public void CheckForcing()
        {
            if (!this.IsPhone)
            {
                if (this.Enabled && IsForce && this.Value == decimal.Zero)
                    this.errorProvider1.SetError(this, "لطفا مقدار فیلد را وارد نمایید");
                else
                    this.errorProvider1.Clear();
            }
            else
            {
                if (this.Enabled && IsForce && this.Text == string.Empty)
                    this.errorProvider1.SetError(this, "لطفا مقدار فیلد را وارد نمایید");
                else
                    this.errorProvider1.Clear();
            }
        }
        /// <summary>
        /// Registers this box as ValvoToUtilityClass.SelectedTextBox, then runs CheckForcing only
        /// when the control three levels up is a MyControlContainerUserControl with CheckForcing
        /// set; shallower nesting skips the check.
        /// </summary>
        private void MyNumberEditBoxUserControl_Enter(object sender, EventArgs e)
        {
            ValvoToUtilityClass.SelectedTextBox = this;
            Control parent = this.Parent;
            if (parent != null && parent.Parent != null)
            {
                var parent1 = parent.Parent;
                if (parent1.Parent != null)
                {
                    var parent2 = parent1.Parent;
                    if (parent2 is MyControlContainerUserControl && (parent2 as MyControlContainerUserControl).CheckForcing)
                        CheckForcing();
                }
            }
            // With all text selected, KeyPress returns before its filters, and the next key
            // replaces the old value.
            SelectAll();
        }
        private void MyNumberEditBoxUserControl_TextChanged(object sender, EventArgs e)
        {
            // Code properties are marked as plain numbers and are not reformatted here.
            if (this.Property != null && this.Property.IsCode)
            {
                this.IsNumber = true;
                CheckForcing();
            }
            else
            {
                // A trailing dot is left as typed so decimals can follow; a call arriving while
                // _bRaiseTextChange is false was raised by the rewrite further down.
                if (!this._bRaiseTextChange || this.Text.EndsWith("."))
                {
                    this.CheckForcing();
                    return;
                }
                if (this.IsPhone || this.Text == "0.0")
                    return;
                // Both flags are cleared before the text changes, because the Text and AppendText
                // calls below raise TextChanged again.
                this.RaiseEvent = false;
                this._bRaiseTextChange = false;
                string str = ValvoToUtilityClass.ConvertToEnglishNumber(this.Text);
                decimal result;
                decimal.TryParse(str, out result);
                // Trailing zero decimals are cut only when the box lacks focus, e.g. "12.00" set
                // from code becomes "12"; while typing, "12.0" is kept so the user can go on to
                // "12.05".
                if (str.EndsWith(".000"))
                {
                    if (!this.Focused)
                        str = str.Replace(".000", "");
                    else
                    {
                        this._bRaiseTextChange = true;
                        return;
                    }
                }
                if (str.EndsWith(".00"))
                {
                    if (!this.Focused)
                        str = str.Replace(".00", "");
                    else
                    {
                        this._bRaiseTextChange = true;
                        return;
                    }
                }
                if (str.EndsWith(".0"))
                {
                    if (!this.Focused)
                        str = str.Replace(".0", "");
                    else
                    {
                        this._bRaiseTextChange = true;
                        return;
                    }
                }
                // Counts the digits after the dot: "1234.56" yields the substring ".56" of length
                // 3, minus one gives 2.
                int length = 0;
                if (str != string.Empty && str.IndexOf('.') != -1)
                {
                    length = str.Substring(this.Text.IndexOf('.'), str.Length - str.IndexOf('.')).Length;
                    if (length > 0)
                        --length;
                }
                // The pattern keeps exactly that many decimals, so 1234.56 with a count of 2
                // becomes "1,234.56"; IsNumber uses the same patterns without grouping, giving
                // "1234.56".
                string format = "{0:#,#}";
                if (length == 1)
                    format = "{0:#,#.0}";
                if (length == 2)
                    format = "{0:#,#.00}";
                if (length == 3)
                    format = "{0:#,#.000}";
                if (length > 3)
                    format = "{0:#,#." + new string('0', length) + "}";
                if (this.IsNumber)
                {
                    format = "{0:#}";
                    if (length == 1)
                        format = "{0:#.0}";
                    if (length == 2)
                        format = "{0:#.00}";
                    if (length == 3)
                        format = "{0:#.000}";
                    if (length > 3)
                        format = "{0:#." + new string('0', length) + "}";
                }
                string str2 = string.Format(format, (object)result);
                // The "#" integer part prints nothing for values below 1, so ".5" is turned into
                // "0.5".
                if (str2.StartsWith("."))
                    str2 = "0" + str2;
                // A single zero decimal is dropped here, e.g. "3.0" becomes "3".
                if (str2.EndsWith(".0"))
                    str2 = str2.Replace(".0", "");
                // Clearing and then appending leaves the caret at the end of the new text. A
                // negative number is shown with its minus moved to the end, e.g. -1200 appears as
                // "1,200-".
                this.Text = string.Empty;
                if (result > new decimal(0))
                    this.AppendText(str2);
                if (result < new decimal(0))
                    this.AppendText(str2.Replace("-", "") + "-");
                if (result == new decimal(0) && !this.IsPhone)
                {
                    this.Text = string.Empty;
                    this.AppendText("0");
                }
                this._bRaiseTextChange = true;
                // The property receives the formatted number without commas, e.g. "1234.56".
                if (this.Property != null)
                    this.Property.Value = this.Text.Replace(",", "");
                this.CheckForcing();
                this.RaiseEvent = true;
            }
        }
        private void MyNumberEditBoxUserControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter moves focus to the next control in tab order that can focus, has TabStop
                // and is enabled, searching the form or the parent when there is no form; the loop
                // ends when none is found or the search comes back to this box. Exceptions from
                // this search are caught and ignored.
                if (RaiseEvent && e.KeyChar == '\r')
                {
                    var ctrl = (Control)this;
                    var parentForm = this.FindForm();
                    while (true)
                    {
                        var nextControl = parentForm != null
                                              ? parentForm.GetNextControl(ctrl, true)
                                              : this.Parent.GetNextControl(ctrl, true);
                        if (nextControl == null)
                            break;
                        if (nextControl.CanFocus && nextControl.TabStop && nextControl.Enabled)
                        {
                            nextControl.Focus();
                            break;
                        }
                        ctrl = nextControl;
                        if ((object)ctrl == (object)this)
                            break;
                    }
                }
                RaiseEvent = true;
            }
            catch { }
            // Phone boxes accept digits, backspace (code 8), the dot and one minus sign; a second
            // minus is rejected.
            if (IsPhone)
            {
                if (!this._bRaiseKeyPress)
                    return;
                if (e.KeyChar == '-' && Text.IndexOf('-') != -1)
                    e.Handled = true;
                if (e.KeyChar == '-')
                    return;
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                    e.Handled = true;
            }
            else
            {
                // While any text is selected the key is not filtered at all.
                if (SelectedText.Replace(",", "").Length > 0)
                    return;
                var IndexOfDot = Text.Replace(",", "").IndexOf(".");
                string IntValPart;
                if (IndexOfDot > 0)
                    IntValPart = Text.Replace(",", "").Substring(0, IndexOfDot);
                else
                    IntValPart = Text.Replace(",", "");

                // Without a dot, the integer part is capped at 16 digits: at that length every key
                // but dot and backspace is rejected.
                if (e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != '.' && IntValPart.Length == 16 &&
                    IndexOfDot == -1)
                {
                    e.Handled = true;
                    return;
                }

                // Skipped after the Ctrl shortcuts that KeyDown flags, so copy, cut, paste and
                // undo characters are not rejected.
                if (!_bRaiseKeyPress)
                    return;
                // A second dot is rejected.
                if (e.KeyChar == '.' && Text.IndexOf('.') != -1)
                    e.Handled = true;
                int length = 0;
                if (Text != string.Empty && Text.IndexOf('.') != -1)
                {
                    length = Text.Substring(Text.IndexOf('.'), Text.Length - Text.IndexOf('.')).Length;
                    if (length > 0)
                        --length;
                }
                // At most three decimals: once three digits follow the dot, further digits are
                // rejected, e.g. "1.234" refuses another digit while backspace still works.
                if (length > 2 && !Text.EndsWith(".") && e.KeyChar != 8 && e.KeyChar != '.')
                    e.Handled = true;
                // An allowed dot returns here and keeps any rejection of a second dot made above.
                if (AllowDot && e.KeyChar == '.')
                    return;
                if (!AllowDot && e.KeyChar == '.')
                {
                    e.Handled = true;
                    return;
                }
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                    e.Handled = true;
                // When the text is exactly "0" it is reassigned as empty before the key is
                // inserted; the TextChanged rewrite then sets what is shown.
                if (Text == "0")
                    Text = string.Empty;


            }
        }
        private void MyNumberEditBoxUserControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl alone, or Ctrl with C, X, V or Z, makes the next KeyPress skip filtering; any
            // other key turns filtering back on.
            if (e.KeyCode == Keys.ControlKey || e.Control && (e.KeyCode == Keys.C ||
                e.KeyCode == Keys.X ||
                e.KeyCode == Keys.V ||
                 e.KeyCode == Keys.Z))
                _bRaiseKeyPress = false;
            else
                _bRaiseKeyPress = true;
            // Left and Right are marked handled whenever their key code matches, with or without
            // modifiers, so the caret does not move within the text.
            if (e.KeyData == Keys.Right || e.KeyCode == Keys.Control | e.KeyCode == Keys.Right)
                e.Handled = true;
            if (e.KeyData == Keys.Left || e.KeyCode == Keys.Control | e.KeyCode == Keys.Left)
                e.Handled = true;
        }
        /// <summary>
        /// For key-down and system-key-down messages (0x100, 0x104), Right and Left send Down and
        /// Up through SendKeys, and Ctrl with Left or Right sends Ctrl with Up or Down; the
        /// original key still goes to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!_bRaiseKeyDown)
                return base.ProcessCmdKey(ref msg, keyData);

            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {

                switch (keyData)
                {
                    case Keys.Left | Keys.Control:
                        SendKeys.Send("^{UP}");
                        break;
                    case Keys.Right | Keys.Control:
                        SendKeys.Send("^{DOWN}");
                        break;
                    case Keys.Right:
                        // _bRaiseKeyDown is cleared around the plain-arrow sends so a call made
                        // while it is false goes straight to the base; every call sets it back to
                        // true at the end.
                        _bRaiseKeyDown = false;
                        SendKeys.Send("{DOWN}");
                        break;
                    case Keys.Left:
                        _bRaiseKeyDown = false;
                        SendKeys.Send("{UP}");
                        break;
                }
            }
            _bRaiseKeyDown = true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

    }
}
