/*
 * Shows one Property as a labelled row: a right-docked panel holds the property name and a filling
 * panel hosts a single editor chosen from the property's multi-value flag and type. Each
 * constructor sets its flags, builds the designer panels, then calls CreateControls, which reads
 * those flags, so they must be assigned first. Every editor's change event ends in
 * ProprtyValueChanged, and key, mouse and drag events from the editor and panels are re-raised as
 * this control's own events. A subscription to the static EditPropListForm.ListChanged reloads
 * group-referencing combos and is removed when the control is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Engin;
using ValvoTo.UserControls.Global;

namespace ValvoTo.UserControls.Engin
{
    /// <summary>
    /// The editor built by CreateControls is the first child of pnlControl, which Focus relies on.
    /// </summary>
    public class MyControlContainerUserControl : ForInheritUserControl
    {
        private System.ComponentModel.IContainer components;
        private Panel pnlLabel;
        private Panel pnlLeft;
        private Label lblPropName;
        private Panel pnlControl;

        /// <summary>
        /// Raised with the Property object held by the editor that changed, not with a separate
        /// value, and with no sender.
        /// </summary>
        public event MCCProprtyValueChangedEventHandler ProprtyValueChanged;

        public Property Property { get; set; }

        public bool CheckForcing { get; set; }

        public bool ShowInTextBox { get; set; }

        private bool _showPropName = true;
        public bool ShowPropName
        {
            get { return _showPropName; }
            // Only hiding is applied: setting true later leaves pnlLabel's visibility unchanged.
            set
            {
                _showPropName = value;
                if (value == false)
                {
                    pnlLabel.Visible = false;
                }
            }
        }

        public bool IsForceMustBeOff { get; set; }

        /// <summary>
        /// This overload leaves ShowInTextBox false, so a multi-value property gets the
        /// MultiValuePropUserControl list.
        /// </summary>
        public MyControlContainerUserControl(Property property, bool isForceMustBeOff)
        {
            IsForceMustBeOff = isForceMustBeOff;
            InitializeComponent();
            Property = property;
            CreateControls();

            this.Disposed += new System.EventHandler(MyControlContainerUserControl_Disposed);
            // Removing before adding keeps this instance subscribed at most once. The event is
            // static, so the subscription keeps the control referenced until the Disposed handler
            // removes it.
            EditPropListForm.ListChanged -= new Forms.Engin.ListChangedEventHandler(ShowGoodGroupsForm_ListChanged);
            EditPropListForm.ListChanged += new Forms.Engin.ListChangedEventHandler(ShowGoodGroupsForm_ListChanged);
        }

        /// <summary>
        /// Same as the other constructor, but ShowInTextBox is set first, so a multi-value property
        /// is edited in a plain text box.
        /// </summary>
        public MyControlContainerUserControl(Property property, bool isForceMustBeOff, bool showInTextBox)
        {
            ShowInTextBox = showInTextBox;
            IsForceMustBeOff = isForceMustBeOff;
            InitializeComponent();
            Property = property;
            CreateControls();

            this.Disposed += new System.EventHandler(MyControlContainerUserControl_Disposed);
            EditPropListForm.ListChanged -= new Forms.Engin.ListChangedEventHandler(ShowGoodGroupsForm_ListChanged);
            EditPropListForm.ListChanged += new Forms.Engin.ListChangedEventHandler(ShowGoodGroupsForm_ListChanged);
        }

        void MyControlContainerUserControl_Disposed(object sender, EventArgs e)
        {
            // Delegates compare by target and method, so this new delegate removes the one added
            // in the constructor.
            EditPropListForm.ListChanged -= new Forms.Engin.ListChangedEventHandler(ShowGoodGroupsForm_ListChanged);
        }

        /// <summary>
        /// Runs for every ListChanged raise, but only acts for group-referencing properties. It
        /// reloads the group's goods into each combo in pnlControl.
        /// </summary>
        void ShowGoodGroupsForm_ListChanged()
        {
            if (Property != null && Property.PropertyType == PropertyTypeEnum.RefrenceToGroup)
            {
                foreach (var ctrl in pnlControl.Controls)
                {
                    if (ctrl is MyComboBoxUserControl)
                    {
                        MyComboBoxUserControl cmbCtrl = (MyComboBoxUserControl)ctrl;
                        // The selection is read before the data source is replaced, so the
                        // previous good can be reselected by its ID afterwards. Any exception from
                        // restoring it is swallowed, and the combo keeps whatever selection the
                        // rebinding left.
                        object selV = cmbCtrl.SelectedValue;
                        cmbCtrl.DataSource = Group.GetGoods(Property.RefrenceToGroupID);
                        cmbCtrl.DisplayMember = Good.Fields.GoodName.ToString();
                        cmbCtrl.ValueMember = Good.Fields.GoodID.ToString();
                        if (selV != null)
                        {
                            try
                            {
                                cmbCtrl.SelectedValue = selV;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null Property leaves the row empty, with no label text. Type None sets the label but
        /// adds no editor and no key forwarding.
        /// </summary>
        private void CreateControls()
        {
            if (Property == null)
                return;
            // Resizing pnlLabel fires pnlLabel_SizeChanged, which recomputes this control's width.
            SetLableWidth(Classes.Global.GlobalSettingsClass.PVCLableWidth);
            lblPropName.Text = Property.PropertyName + ": ";
            Control ctl = null;
            // The multi-value flag is checked before the type, so a multi-value property never
            // gets a type-specific editor.
            if (Property.MultiValue == true)
            {
                if (ShowInTextBox)
                {
                    var txt = new MyTextBoxUserControl(Property);
                    txt.TextChanged += myTextBoxUserControl_TextChanged;
                    if (IsForceMustBeOff)
                    {
                        txt.IsForce = false;
                    }
                    ctl = txt;
                }
                else
                {
                    var mcp = new MultiValuePropUserControl(Property);
                    mcp.ItemChanged += multiValuePropUserControl_ItemChanged;
                    mcp.Dock = DockStyle.Fill;
                    ctl = mcp;
                    pnlControl.Dock = DockStyle.Fill;
                    // The list editor makes the row 140 high. The label fills its panel aligned
                    // top-right, so the name sits at the top of the taller row.
                    Size = new Size(100, 140);
                    lblPropName.Dock = DockStyle.Fill;
                    lblPropName.TextAlign = ContentAlignment.TopRight;
                }
            }
            else
            {
                switch (Property.PropertyType)
                {
                    case PropertyTypeEnum.None:
                        return;
                    case PropertyTypeEnum.RefrenceToGroup:
                        {
                            var mcombo = new MyComboBoxUserControl(Property);
                            mcombo.SelectedIndexChanged += myComboBoxUserControl_SelectedIndexChanged;
                            mcombo.TextChanged += myComboBoxUserControl_TextChanged;
                            mcombo.DataSource = Group.GetGoods(Property.RefrenceToGroupID);
                            mcombo.DisplayMember = Good.Fields.GoodName.ToString();
                            mcombo.ValueMember = Good.Fields.GoodID.ToString();
                            if (IsForceMustBeOff)
                            {
                                mcombo.IsForce = false;
                            }
                            ctl = mcombo;
                        }
                        break;
                    case PropertyTypeEnum.String:
                    case PropertyTypeEnum.GoodName:
                        {
                            var txt = new MyTextBoxUserControl(Property);
                            txt.TextChanged += myTextBoxUserControl_TextChanged;
                            if (IsForceMustBeOff)
                            {
                                txt.IsForce = false;
                            }
                            ctl = txt;
                            break;
                        }
                    case PropertyTypeEnum.Integer:
                    case PropertyTypeEnum.Decimal:
                    case PropertyTypeEnum.Count:
                        {
                            var n = new MyNumberEditBoxUserControl(Property);
                            n.TextChanged += myNumberEditBoxUserControl_TextChanged;
                            if (IsForceMustBeOff)
                            {
                                n.IsForce = false;
                            }
                            ctl = n;
                        }
                        break;
                    case PropertyTypeEnum.Boolean:
                        {
                            var myChecedkBoxUserControl = new MyCheckedBoxUserControl(Property);
                            myChecedkBoxUserControl.CheckedChanged += myChecedkBoxUserControl_CheckedChanged;
                            ctl = myChecedkBoxUserControl;
                        }
                        break;
                    case PropertyTypeEnum.Date:
                        {
                            var perCalCmb = new PersianCalenderCombo.PersianCalendarCombo(Property);
                            perCalCmb.DateChanged += persianCalendarCombo_DateChanged;
                            ctl = perCalCmb;
                        }
                        break;
                    default:
                        break;
                }
            }
            if (ctl != null)
            {
                // The margin and markup properties are always shown disabled, whatever their
                // editor.
                if (Property.PropertyID == BaseObjects.GoodMarginPropertyID || Property.PropertyID == BaseObjects.GoodMarkupPropertyID)
                    ctl.Enabled = false;
                pnlControl.Controls.Add(ctl);
                // A non-filling editor is placed at x 18 with width panel minus 20. For example, a
                // 168-wide panel gives a 148-wide editor at x 18, and the anchors then keep it
                // stretched with the panel.
                if (ctl.Dock != DockStyle.Fill)
                {
                    ctl.Size = new Size(pnlControl.Size.Width - 20, ctl.Size.Height);
                    ctl.Location = new Point(18, 0);
                    ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                }
                // The combo has its handle created and gets its Property reassigned after it is
                // added. It returns early so it is wired to its own KeyDown handler instead of
                // ctl_KeyDown. Both handlers call OnKeyDown, so keys pressed in any editor reach
                // this control's KeyDown subscribers.
                if (ctl is MyComboBoxUserControl)
                {
                    MyComboBoxUserControl mcomboBox = (MyComboBoxUserControl)ctl;
                    mcomboBox.CreateControl();
                    mcomboBox.Property = Property;
                    mcomboBox.KeyDown += myComboBoxUserControl_KeyDown;
                    return;
                }
                ctl.KeyDown += ctl_KeyDown;
            }
        }

        /// <summary>
        /// Each change handler casts the sender and ignores it if the cast fails. Otherwise it
        /// passes on the sender's Property.
        /// </summary>
        void multiValuePropUserControl_ItemChanged(object sender)
        {
            var MVP = sender as MultiValuePropUserControl;
            if (MVP != null)
            {
                OnProprtyValueChanged(MVP.Property);
            }
        }

        void myComboBoxUserControl_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        void ctl_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void persianCalendarCombo_DateChanged(object sender, EventArgs e)
        {
            var pc = sender as ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo;
            if (pc != null)
            {
                OnProprtyValueChanged(pc.Property);
            }
        }

        private void myChecedkBoxUserControl_CheckedChanged(object sender, EventArgs e)
        {
            var myCCU = sender as MyCheckedBoxUserControl;
            if (myCCU != null)
            {
                OnProprtyValueChanged(myCCU.Property);
            }
        }

        private void myNumberEditBoxUserControl_TextChanged(object sender, EventArgs e)
        {
            var myNEd = sender as MyNumberEditBoxUserControl;
            if (myNEd != null)
            {
                OnProprtyValueChanged(myNEd.Property);
            }
        }

        private void myTextBoxUserControl_TextChanged(object sender, EventArgs e)
        {
            var myTxtBox = sender as MyTextBoxUserControl;
            if (myTxtBox != null)
            {
                OnProprtyValueChanged(myTxtBox.Property);
            }
        }

        private void myComboBoxUserControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmbBox = sender as MyComboBoxUserControl;
            if (cmbBox != null)
            {
                OnProprtyValueChanged(cmbBox.Property);
            }
        }

        /// <summary>
        /// Combos report both index changes and text changes, so typed text is reported as well as
        /// list selections.
        /// </summary>
        private void myComboBoxUserControl_TextChanged(object sender, EventArgs e)
        {
            var cmbBox = sender as MyComboBoxUserControl;
            if (cmbBox != null)
            {
                OnProprtyValueChanged(cmbBox.Property);
            }
        }

        /// <summary>
        /// InitializeComponent wires the label, both panels and pnlControl to these forwarders, so
        /// a press, release or drag anywhere on the row arrives as this control's own event.
        /// </summary>
        private void pnlLabel_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void pnlLabel_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        private void pnlLabel_DragEnter(object sender, DragEventArgs e)
        {
            OnDragEnter(e);
        }

        private void pnlLabel_DragDrop(object sender, DragEventArgs e)
        {
            OnDragDrop(e);
        }

        private void pnlLabel_SizeChanged(object sender, EventArgs e)
        {
            // Width is the label strip plus the fill panel. With the designer sizes, 170 + 115
            // gives the initial 285.
            Size = new Size(pnlLeft.Size.Width + pnlLabel.Size.Width, Size.Height);
        }

        #region Methods
        /// <summary>
        /// Affects only the label strip. Through SizeChanged, the whole row widens or narrows with
        /// it.
        /// </summary>
        public void SetLableWidth(int width)
        {
            pnlLabel.Size = new Size(width, pnlLabel.Size.Height);
        }

        /// <summary>
        /// Public, so other code can raise the event for a property. Does nothing when there are no
        /// subscribers.
        /// </summary>
        public void OnProprtyValueChanged(Property property)
        {
            if (ProprtyValueChanged != null)
            {
                ProprtyValueChanged(property);
            }
        }

        /// <summary>
        /// Hides Control.Focus rather than overriding it. It focuses the hosted editor and returns
        /// true even when there is none.
        /// </summary>
        public bool Focus()
        {
            if (pnlControl.Controls.Count > 0)
            {
                pnlControl.Controls[0].Focus();
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Disposes only the designer container. The static event subscription is removed by the
        /// Disposed handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlLabel is added after pnlLeft, so its right-docked strip is laid out first and the
        /// filling pnlLeft takes the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.lblPropName = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.pnlLabel.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLabel
            // 
            this.pnlLabel.AllowDrop = true;
            this.pnlLabel.Controls.Add(this.lblPropName);
            this.pnlLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pnlLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLabel.Location = new System.Drawing.Point(170, 0);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(115, 30);
            this.pnlLabel.TabIndex = 0;
            this.pnlLabel.SizeChanged += new System.EventHandler(this.pnlLabel_SizeChanged);
            this.pnlLabel.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlLabel_DragDrop);
            this.pnlLabel.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlLabel_DragEnter);
            this.pnlLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlLabel_MouseDown);
            this.pnlLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlLabel_MouseUp);
            // 
            // lblPropName
            // 
            this.lblPropName.AllowDrop = true;
            this.lblPropName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPropName.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.lblPropName.Location = new System.Drawing.Point(1, 3);
            this.lblPropName.Name = "lblPropName";
            this.lblPropName.Size = new System.Drawing.Size(112, 23);
            this.lblPropName.TabIndex = 0;
            this.lblPropName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPropName.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlLabel_DragDrop);
            this.lblPropName.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlLabel_DragEnter);
            this.lblPropName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlLabel_MouseDown);
            this.lblPropName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlLabel_MouseUp);
            // 
            // pnlLeft
            // 
            this.pnlLeft.AllowDrop = true;
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.pnlLeft.Controls.Add(this.pnlControl);
            this.pnlLeft.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(170, 30);
            this.pnlLeft.TabIndex = 1;
            this.pnlLeft.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlLabel_DragDrop);
            this.pnlLeft.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlLabel_DragEnter);
            this.pnlLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlLabel_MouseDown);
            this.pnlLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlLabel_MouseUp);
            // 
            // pnlControl
            // 
            this.pnlControl.AllowDrop = true;
            this.pnlControl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlControl.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.pnlControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pnlControl.Location = new System.Drawing.Point(1, 3);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(168, 23);
            this.pnlControl.TabIndex = 0;
            this.pnlControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlLabel_DragDrop);
            this.pnlControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlLabel_DragEnter);
            this.pnlControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlLabel_MouseDown);
            this.pnlControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlLabel_MouseUp);
            // 
            // MyControlContainerUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlLabel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MyControlContainerUserControl";
            this.Size = new System.Drawing.Size(285, 30);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
