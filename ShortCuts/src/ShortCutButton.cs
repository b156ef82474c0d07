/*
 * Finds the host form when the control loads, loads that form's shortcut table through
 * ShortCutsUtilityClass, and hooks the form's KeyDown so that a matching key combination clicks
 * the named button. The one table drives three things: the key lookup, a bottom-docked label
 * listing key and control-text pairs, and tool tips on UIButton controls. Clicking the control
 * opens ShortCutForm as a modal dialog for the host form, then reloads the table and rebuilds the
 * label and tool tips. _form is set only in the Load handler, so code that uses it relies on a
 * null check or try/catch.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ShortCuts.Classes;

namespace ShortCuts
{
    public partial class ShortCutButton : UserControl
    {
        /// <summary>
        /// Shortcut rows for the host form; null until Load runs, or if loading fails.
        /// </summary>
        private DataTable _dtShortCuts;

        /// <summary>
        /// Host form, found by walking up the Parent chain; null if the control does not sit inside
        /// a Form.
        /// </summary>
        private Form _form;

        private Label lblShortCuts = new Label();

        /// <summary>
        /// Kept apart from lblShortCuts.Visible so the Load handler can apply it again once _form
        /// is known.
        /// </summary>
        private bool _shortCutsLableVisible = true;

        public Color ShortCutsLabelBacColor
        {
            get
            {
                return lblShortCuts.BackColor;
            }
            set
            {
                lblShortCuts.BackColor = value;
            }
        }

        public Color ShortCutsLabelForeColor
        {
            get
            {
                return lblShortCuts.ForeColor;
            }
            set
            {
                lblShortCuts.ForeColor = value;
            }
        }

        public bool ShortCutsLableVisible
        {
            get
            {
                return _shortCutsLableVisible;
            }
            set
            {
                // Setting true before Load reaches a null _form; the empty catch swallows that
                // error, and Load calls this setter again afterwards.
                _shortCutsLableVisible = value;
                lblShortCuts.Visible = _shortCutsLableVisible;
                if (_shortCutsLableVisible)
                {
                    try
                    {
                        _form.Controls.Add(lblShortCuts);
                        lblShortCuts.Dock = DockStyle.Bottom;
                        lblShortCuts.SendToBack();
                    }
                    catch
                    { }
                }
            }
        }

        public ShortCutButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs for every key pressed on the host form, because Load turns on KeyPreview. The
        /// KeyData text is passed through ReverseString before it is looked up in the table, and an
        /// empty result means no shortcut matched.
        /// </summary>
        private void _form_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.CanFocus)
            {
                return;
            }
            string text = ShortCuts.Classes.ShortCutsUtilityClass.GetControl(ShortCuts.Classes.ShortCutsUtilityClass.ReverseString(e.KeyData.ToString()), this._dtShortCuts);
            if (text != string.Empty)
            {
                // Find also searches nested containers. Every focusable match that is a Button or
                // UIButton gets clicked, so duplicate names fire several clicks.
                Control[] array = this._form.Controls.Find(text, true);
                if (array.Length != 0)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (array[i].CanFocus)
                        {
                            if (array[i] is Button)
                            {
                                ((Button)array[i]).PerformClick();
                            }
                            if (array[i] is Janus.Windows.EditControls.UIButton)
                            {
                                ((Janus.Windows.EditControls.UIButton)array[i]).PerformClick();
                            }
                        }
                    }
                }
            }
        }

        private void btnHotKey_Click(object sender, System.EventArgs e)
        {
            if (this._form != null)
            {
                new ShortCutForm(this._form).ShowDialog();
                // The table is reloaded only after the dialog closes, since ShowDialog blocks
                // until then.
                this._dtShortCuts = ShortCuts.Classes.ShortCutsUtilityClass.GetShortCuts(this._form);
                this.CreateLableShowShortCuts();
            }
            this.SetButtonsToolTip();
        }

        /// <summary>
        /// Builds text such as "key  text   -   key  text", with the separator added only between
        /// rows. A missing column leaves just the spacing for that row.
        /// </summary>
        private void CreateLableShowShortCuts()
        {
            lblShortCuts.Text = string.Empty;
            if (_dtShortCuts != null && _dtShortCuts.Rows.Count > 0)
            {
                for (int i = 0; i < _dtShortCuts.Rows.Count; i++)
                {
                    if(_dtShortCuts.Columns[ShortCutXMLFieldName.ShortCutKey.ToString()] != null)
                        lblShortCuts.Text += _dtShortCuts.Rows[i][ShortCutXMLFieldName.ShortCutKey.ToString()]?.ToString();

                    lblShortCuts.Text += "  ";
                    if (_dtShortCuts.Columns[ShortCutXMLFieldName.ControlText.ToString()] != null)
                        lblShortCuts.Text += _dtShortCuts.Rows[i][ShortCutXMLFieldName.ControlText.ToString()]?.ToString();

                    if (i + 1 < _dtShortCuts.Rows.Count)
                        lblShortCuts.Text += "   -   ";
                }
                _form.Controls.Add(lblShortCuts);
                lblShortCuts.Dock = DockStyle.Bottom;
                lblShortCuts.SendToBack();
            }
            else
            {
                // An empty or missing table shows a fixed placeholder text instead.
                lblShortCuts.Text = "نمایش میان برها";
            }
        }

        /// <summary>
        /// The recursion stops at the first Form ancestor, or at null at the top of the chain.
        /// </summary>
        private Control GetParentForm(Control control)
        {
            if (control is Form)
                return control;
            if (control == null)
                return null;
            return GetParentForm(control.Parent);
        }

        private void ShortCutButton_Load(object sender, System.EventArgs e)
        {
            try
            {
                this._form = (GetParentForm(this) as Form);
                if (this._form != null)
                {
                    this._form.KeyPreview = true;
                    // Removing the handler before adding it keeps a repeated Load from subscribing
                    // it twice.
                    this._form.KeyDown -= new KeyEventHandler(_form_KeyDown);
                    this._form.KeyDown += new KeyEventHandler(_form_KeyDown);
                }
                // This runs even when _form is null. Any exception from here on ends the whole
                // handler in the empty catch.
                this._dtShortCuts = ShortCuts.Classes.ShortCutsUtilityClass.GetShortCuts(this._form);
                if (_shortCutsLableVisible)
                {
                    this.CreateLableShowShortCuts();
                }
                // Applies the visibility again now that _form is set, so the label gets added to
                // the form.
                ShortCutsLableVisible = _shortCutsLableVisible;
                this.SetButtonsToolTip();
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each row, only the first control found gets a tip, and only if it is a UIButton and
        /// its key is not empty. The tip becomes "tip (key)". A missing column throws, and the
        /// catch then skips all remaining rows.
        /// </summary>
        private void SetButtonsToolTip()
        {
            try
            {
                if (_dtShortCuts != null)
                {
                    for (int i = 0; i < _dtShortCuts.Rows.Count; i++)
                    {
                        string ShortCutControlName = _dtShortCuts.Rows[i][ShortCutXMLFieldName.ControlName.ToString()].ToString();
                        string ShortCutKey = _dtShortCuts.Rows[i][ShortCutXMLFieldName.ShortCutKey.ToString()].ToString();
                        string ControlTip = _dtShortCuts.Rows[i][ShortCutXMLFieldName.ControlToolTipText.ToString()].ToString();
                        Control[] array = _form.Controls.Find(ShortCutControlName, true);
                        if (array.Length != 0)
                        {
                            Janus.Windows.EditControls.UIButton BTN = array[0] as Janus.Windows.EditControls.UIButton;
                            if (BTN != null && ShortCutKey != string.Empty)
                            {
                                BTN.ToolTipText = ControlTip + " (" + ShortCutKey + ")";
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
