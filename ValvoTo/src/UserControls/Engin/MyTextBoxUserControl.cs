/*
 * A text box that rewrites Arabic yeh and kaf to their Persian forms, keeps an optional Property
 * object in step with its text, and marks empty required input with an ErrorProvider. Events drive
 * the work. TextChanged copies the text into the Property and rechecks. Enter records this box as
 * the selected one, may switch to an English layout and selects all text. Leave passes the text
 * through ValvoToUtilityClass.ConvertToEnglishNumber and rechecks. Enter in KeyPress moves focus
 * along the tab order. InitializeComponent must run before Property is assigned, because that
 * assignment sets Text and the TextChanged handler uses errorProvider1.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;

namespace ValvoTo.UserControls.Engin
{
    public class MyTextBoxUserControl : TextBox
    {
        #region fields

        /// <summary>
        /// Defaults to true, so Enter moves focus unless a caller turns it off.
        /// </summary>
        private bool _changeFocusOnEnter = true;
        private IContainer components;
        private ErrorProvider errorProvider1;
        #endregion

        #region Properties

        public Property Property
        {
            // Writes the box's current Text into the stored property's Value before returning it,
            // so readers see the latest text. Returns null when no property is stored.
            get
            {
                if (_property != null)
                {
                    _property.Value = this.Text;
                    return _property;
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    // The setter stores the property after the text is set, so the TextChanged
                    // raised here sees no property.
                    _property = null;
                    Text = value.Value.ToString();
                }
                // A null value clears the stored property and leaves the text as it is.
                _property = value;
            }
        }

        /// <summary>
        /// Hides TextBox.Text, so only code holding this type sees the rewriting. Reads swap the
        /// two Arabic letters, drop apostrophes and trim, so " a'b " reads as "ab". Writes swap the
        /// letters but keep apostrophes and spaces.
        /// </summary>
        public new string Text
        {
            get
            {
                if (base.Text != null)
                {
                    return base.Text.Replace("ي", "ی").Replace("ك", "ک").Replace("'", "").Trim();
                }
                return string.Empty;
            }
            set
            {
                if (value != null)
                {

                    base.Text = value.Replace("ي", "ی").Replace("ك", "ک");
                }
                else
                {
                    base.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// ست کردن زبان کادر در صورتی که کادر انگلیسی باشد
        /// </summary>
        public bool IsEnglishBox { get; set; }

        /// <summary>
        /// غیرفعال کردن تغییر فوکوس با دکمه اینتر 
        /// </summary>
        public bool ChangeFocusOnEnter { get { return _changeFocusOnEnter; } set { _changeFocusOnEnter = value; } }

        /// <summary>
        /// مشخص می کند که پر کردن این تکست باکس اجباری است و نمی توان از پنجره خارج شد مگر اینکه این تکست تک مقداری داشته باشد
        /// </summary>
        public bool IsForce { get; set; }
        #endregion

        private Property _property;
        #region Constructors

        /// <summary>
        /// A constructor that sets the default values for the Property
        /// </summary>
        public MyTextBoxUserControl()
            : base()
        {
            // Only this constructor makes the box required by default. The Property constructor
            // copies IsForce from the property, and leaves it false when the property is null.
            IsForce = true;
            InitializeComponent();
        }

        public MyTextBoxUserControl(Property property)
            : base()
        {
            InitializeComponent();
            Property = property;
            if (property != null)
            {
                IsForce = property.IsForce;
            }
        }
        #endregion

        private void MyTextBoxUserControl_Leave(object sender, EventArgs e)
        {
            Text = ValvoToUtilityClass.ConvertToEnglishNumber(Text);
            CheckForcing();
        }

        private void MyTextBoxUserControl_EnabledChanged(object sender, EventArgs e)
        {
            if (!Enabled)
            {
                // Disabling removes any error icon. CheckForcing also never flags a disabled box.
                errorProvider1.Clear();
            }
        }

        public void CheckForcing()
        {
            // Text is already trimmed by the getter, so whitespace-only input counts as empty.
            if (Enabled && IsForce && Text.Trim() == string.Empty)
            {
                errorProvider1.SetError(this, "لطفا مقدار فیلد را وارد نمایید");
            }
            else
            {
                errorProvider1.Clear();
            }
        }

        private void MyTextBoxUserControl_TextChanged(object sender, EventArgs e)
        {
            // The Property getter already copies Text into Value, so this writes the same value
            // again. While the Property setter is running, _property is null and nothing is
            // written.
            if (Property != null)
            {
                Property.Value = Text;
            }
            CheckForcing();
        }

        private void MyTextBoxUserControl_Enter(object sender, EventArgs e)
        {
            // A shared static slot holds the box that last received focus.
            ValvoTo.Classes.Global.ValvoToUtilityClass.SelectedTextBox = this;
            if (IsEnglishBox)
            {
                foreach (InputLanguage l in InputLanguage.InstalledInputLanguages)
                {
                    // Only an installed en-US layout is chosen. If none is installed the layout
                    // stays as it was, but right-to-left is still switched off.
                    if (l.Culture.ToString() == "en-US")
                    {
                        InputLanguage.CurrentInputLanguage = l;
                        break;
                    }
                }
                RightToLeft = RightToLeft.No;
            }

            // Climbs three parent levels. The required-field error is shown on entry only when the
            // third ancestor is a MyControlContainerUserControl whose CheckForcing is set; IsFill
            // in PropertyViewControlUserControl sets that flag around a Focus call.
            var controlName = Parent;
            if (controlName != null)
            {
                if (controlName.Parent != null)
                {
                    var myControlContainerUcParent = controlName.Parent;
                    if (myControlContainerUcParent.Parent != null)
                    {
                        var myControlContainerUc = myControlContainerUcParent.Parent;
                        if (myControlContainerUc is MyControlContainerUserControl)
                        {
                            if ((myControlContainerUc as MyControlContainerUserControl).CheckForcing)
                            {
                                CheckForcing();
                            }
                        }
                    }
                }
            }

            SelectAll();
        }

        private void MyTextBoxUserControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed apostrophes are dropped here, and the Text getter strips any that arrive by
            // paste or assignment.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
            try
            {
                // Enter arrives as '\r' in KeyPress. The tab-order walk matches the radio button's
                // KeyDown handler: it stops at the first focusable, tab-stop, enabled control, on
                // a null result, or on wrapping back to this box.
                if (e.KeyChar == '\r' && _changeFocusOnEnter)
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
            this.Events.Dispose();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.errorProvider1 = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.RightToLeft = true;
            // 
            // MyTextBoxUserControl
            // 
            this.Size = new System.Drawing.Size(150, 20);
            this.EnabledChanged += new EventHandler(this.MyTextBoxUserControl_EnabledChanged);
            this.TextChanged += new EventHandler(this.MyTextBoxUserControl_TextChanged);
            this.Enter += new EventHandler(this.MyTextBoxUserControl_Enter);
            this.KeyPress += new KeyPressEventHandler(this.MyTextBoxUserControl_KeyPress);
            this.Leave += new EventHandler(this.MyTextBoxUserControl_Leave);
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
