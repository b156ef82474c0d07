/*
 * Shows a PropertyCollection as a reorderable flow of MyControlContainerUserControl rows, one per
 * property the current user may see. Setting DataSource rebuilds the rows, and each row's value
 * changes are re-raised through ProprtyValueChanged. Rows can be dragged to new positions. A
 * bottom bar holds a label-width box and save and cancel links; pnlSave sits on top of them and is
 * narrowed to reveal them or widened to cover them, by timers. Saving writes each row's position
 * into Property.Row and stores the label width in GlobalSettingsClass.PVCLableWidth. AllowSave and
 * IsFill let a host check required values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Properties;
using ValvoTo.Classes.Goods;
using ValvoTo.UserControls.Global;

namespace ValvoTo.UserControls.Engin
{
    public partial class PropertyViewControlUserControl : ForInheritUserControl
    {
        #region properties

        #region LabelNameWidth
        private int _labelNameWidth = 115;
        public int LabelNameWidth
        {
            get { return _labelNameWidth; }
            set { _labelNameWidth = value; }
        }
        #endregion

        #region DataSource

        private PropertyCollection _dataSource;
        public PropertyCollection DataSource
        {
            get
            {
                return _dataSource;
            }
            // Every assignment rebuilds the rows, even the same collection again. A null
            // collection just clears them.
            set
            {
                _dataSource = value;
                CreateControls();
            }
        }

        #endregion

        #region ShowSettingsButton
        /// <summary>
        /// مشخص می کند که آیا دکمه تنظیمات لیبل ها نمایش داده شود یا خیر
        /// </summary>
        public bool ShowSettingsButton
        {
            get
            {
                return panel1.Visible;
            }
            set
            {
                panel1.Visible = value;
            }
        }
        #endregion

        #endregion

        #region constructor

        public PropertyViewControlUserControl()
            : base()
        {
            InitializeComponent();
            // Starts pnlSave at 250 pixels wide so it covers the links and width box. The hide
            // animation grows it back to this same width.
            pnlSave.Size = new Size(250, pnlSave.Size.Height);
            // Stored widths under 50 are skipped because 50 is nudLabelWidth's minimum, and
            // NumericUpDown throws on a Value below Minimum.
            if(GlobalSettingsClass.PVCLableWidth >= 50)
            {
                nudLabelWidth.Value = GlobalSettingsClass.PVCLableWidth;
            }
        }

        #endregion        

        #region events

        #region flowLayoutPanel1

        //start drag drop functionality
        private void flowLayoutPanel1_DragDrop(object sender, DragEventArgs e)
        {
            //get source and target controls
            var source = ((MyWrapper)e.Data.GetData(
                typeof(MyWrapper))).Control;

            // Drop coordinates are screen-based, so they are converted to panel coordinates before
            // finding the row under the cursor. Dropping on empty space gives a null target and an
            // index of -1, and SetChildIndex with -1 moves the row to the end.
            var p = flowLayoutPanel1.PointToClient(new Point(e.X, e.Y));
            var target = flowLayoutPanel1.GetChildAtPoint(p);

            var idx = flowLayoutPanel1.Controls.IndexOf(target);

            // Compensates for the source leaving its old slot, so the source always lands just
            // before the target. Moving index 1 onto index 3 gives idx 2, and the target stays at
            // 3. Moving index 3 onto index 1 keeps idx 1, and the target shifts to 2.
            if (flowLayoutPanel1.Controls.IndexOf(source) < idx)

                --idx;

            // Dropping a row on itself, or on the row just after it, changes nothing and does not
            // open the save bar.
            if (flowLayoutPanel1.Controls.IndexOf(source) != idx)
            {
                flowLayoutPanel1.Controls.SetChildIndex(source, idx);
                ShowSavePanel();
            }
        }

        private void flowLayoutPanel1_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags that carry a MyWrapper are accepted, so no other data reaches the cast in
            // the drop handler.
            if (e.Data.GetDataPresent(typeof(MyWrapper)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }
        //end drag drop functionality
        #endregion

        private void myControlContainerUserControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse press on a row starts a move drag of that row.
            var myControlContainerUserControl = (Control)sender;
            myControlContainerUserControl.DoDragDrop(new MyWrapper(myControlContainerUserControl), DragDropEffects.Move);
        }

        private void lnkSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Persists the row order first, then the label width, then covers the bar again.
            SavePropRow();
            GlobalSettingsClass.PVCLableWidth = Convert.ToInt32(nudLabelWidth.Value);
            HideSavePanel();
        }

        private void lnkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Cancel only covers the bar. The reordered rows and the new label width stay on
            // screen without being saved.
            HideSavePanel();
        }

        private void nudLabelWidth_ValueChanged(object sender, EventArgs e)
        {
            // The width is applied to every row as soon as the value changes, but it is stored
            // only when the user saves.
            foreach (Control controlContainer in flowLayoutPanel1.Controls)
            {
                if (controlContainer is MyControlContainerUserControl)
                {
                    (controlContainer as MyControlContainerUserControl).SetLableWidth(Convert.ToInt32(nudLabelWidth.Value));
                }
            }
        }

        private void btnArrowLeft_EnabledChanged(object sender, EventArgs e)
        {
            if (btnArrowLeft.Enabled)
            {
                btnArrowLeft.BackgroundImage = Resources.ArrowLeft;
            }
            else
            {
                btnArrowLeft.BackgroundImage = Resources.ArrowLeft_BlackAndWhit;
            }
        }

        #region myControlContainerUserControl

        private void myControlContainerUserControl_ProprtyValueChanged(Property property)
        {
            OnProprtyValueChanged(property);
        }

        #endregion

        #endregion

        #region methods

        private void CreateControls()
        {
            Clear();
            // Old rows are disposed first, so a null or empty source leaves the panel empty.
            if (DataSource == null || DataSource.Count == 0) return;
            flowLayoutPanel1.Visible = false;
            foreach (Property property in DataSource)
            {
                // A property gets a row only when the current user is an admin or the property
                // allows showing.
                if (ValvoToUtilityClass.CurrentUserIsAdmin || property.AllowShow)
                {
                    var controlContainer = new MyControlContainerUserControl(property, false);
                    flowLayoutPanel1.Controls.Add(controlContainer);
                    controlContainer.ProprtyValueChanged += myControlContainerUserControl_ProprtyValueChanged;
                    controlContainer.AllowDrop = true;
                    controlContainer.MouseDown += myControlContainerUserControl_MouseDown;
                    // Rows get the same drop handlers as the panel, because a drop over a row goes
                    // to the row and not to the panel.
                    controlContainer.DragDrop += flowLayoutPanel1_DragDrop;
                    controlContainer.DragEnter += flowLayoutPanel1_DragEnter;
                }
            }
            flowLayoutPanel1.Visible = true;
        }

        public MethodReturn AllowSave()
        {
            var result = new MethodReturn();
            // Stops at the first required property whose value is null or empty, and sets
            // WorkProperly to false and the message. Properties before that one have already had
            // SaveValue(false) called; the failing one and those after it have not.
            foreach (var ctl in flowLayoutPanel1.Controls)
            {
                if (ctl is MyControlContainerUserControl)
                {
                    var myControlContainerUserControl = ctl as MyControlContainerUserControl;
                    if (myControlContainerUserControl.Property.IsForce)
                    {
                        if (myControlContainerUserControl.Property.Value == null || myControlContainerUserControl.Property.Value.ToString() == string.Empty)
                        {
                            result.WorkProperly = false;
                            result.Message = MyStrings.Default.PleaseFillTextBox;
                            break;
                        }
                    }
                    myControlContainerUserControl.Property.SaveValue(false);
                }
            }

            return result;
        }

        /// <summary>
        /// ثبت مرتب سازی لیبل ها
        /// </summary>
        private void SavePropRow()
        {
            foreach (Control ctl in flowLayoutPanel1.Controls)
            {
                if (ctl is MyControlContainerUserControl)
                {
                    // Row takes the control's position among all of the panel's children, so the
                    // third child gets Row 2.
                    var index = flowLayoutPanel1.Controls.IndexOf(ctl);
                    var myControlContainerUserControl = ctl as MyControlContainerUserControl;
                    myControlContainerUserControl.Property.Row = index;
                    myControlContainerUserControl.Property.Save(false);
                }
            }
        }

        public void Clear()
        {
            // Goes backwards because disposing a child removes it from Controls, which would shift
            // the indexes of a forward loop.
            for (int i = flowLayoutPanel1.Controls.Count - 1; i >= 0; i--)
            {
                flowLayoutPanel1.Controls[i].Dispose();
            }
        }

        public bool IsFill()
        {
            var result = true;
            // Checks every row instead of stopping at the first failure. When several required
            // rows are empty, the last one focused keeps focus.
            foreach (Control ctl in flowLayoutPanel1.Controls)
            {
                if (ctl is MyControlContainerUserControl)
                {
                    var myControlContainerUserControl = ctl as MyControlContainerUserControl;
                    if (myControlContainerUserControl.Property.IsForce && string.IsNullOrEmpty(myControlContainerUserControl.Property.Value.ToString()))
                    {
                        // CheckForcing is raised only for the duration of the Focus call, so the
                        // text box's Enter handler shows its error for this row alone.
                        myControlContainerUserControl.CheckForcing = true;
                        myControlContainerUserControl.Focus();
                        myControlContainerUserControl.CheckForcing = false;
                        result = false;
                    }
                    if(myControlContainerUserControl.Property.IsForce)
                    {
                        if(myControlContainerUserControl.Property.PropertyType == PropertyTypeEnum.Decimal
                        || myControlContainerUserControl.Property.PropertyType == PropertyTypeEnum.Integer)
                        {
                            if(myControlContainerUserControl.Property.Value != null)
                            {
                                decimal val;
                                // A required number counts as unfilled when it parses to zero or
                                // fails to parse, because TryParse leaves val at 0. For example
                                // "0" or "abc" both fail. This case gives no focus and no error
                                // icon.
                                decimal.TryParse(myControlContainerUserControl.Property.Value.ToString(), out val);
                                if(val == 0)
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        #region show and hide panel of save, cancel and nud
        /// <summary>
        /// Records whether the links are revealed, and is set as soon as an animation starts. The
        /// arrow button toggles on it.
        /// </summary>
        private bool _savePanelIsShow = false;

        private void btnArrowLeft_Click(object sender, EventArgs e)
        {
            if (_savePanelIsShow)
            {
                HideSavePanel();
            }
            else
            {
                ShowSavePanel();
            }
        }

        private void ShowSavePanel()
        {
            tmrShowPanel.Start();
            _savePanelIsShow = true;
        }

        private void HideSavePanel()
        {
            tmrHidePanel.Start();
            _savePanelIsShow = false;
        }

        private void tmrShowPanel_Tick(object sender, EventArgs e)
        {
            // The whole animation runs within one tick, shrinking by 4 pixels and repainting after
            // each step. From 250 it takes 62 steps to reach a width of 2, then the timer stops.
            while (pnlSave.Size.Width > 5)
            {
                pnlSave.Size = new Size(pnlSave.Size.Width - 4, pnlSave.Size.Height);
                pnlSave.Refresh();
                panel1.Refresh();
            }
            tmrShowPanel.Stop();
        }

        private void tmrHidePanel_Tick(object sender, EventArgs e)
        {
            // Grows by 4 pixels until the width reaches 250. From 2 this also takes 62 steps and
            // ends at exactly 250.
            while (pnlSave.Size.Width < 250)
            {
                pnlSave.Size = new Size(pnlSave.Size.Width + 4, pnlSave.Size.Height);
                pnlSave.Refresh();
                panel1.Refresh();
            }
            tmrHidePanel.Stop();
        }

        #endregion

        #endregion

        #region PropertyValueChanged
        public event PVCProprtyValueChangedEventHandler ProprtyValueChanged;
        /// <summary>
        /// Public, so outside code can raise the same notification that row value changes produce.
        /// </summary>
        public void OnProprtyValueChanged(Property property)
        {
            if (ProprtyValueChanged != null)
            {
                ProprtyValueChanged(property);
            }
        }
        #endregion

        /// <summary>
        /// تغییر وضعیت فعال یا غیرفعال بودن خاصیت ها
        /// </summary>
        /// <param name="propertyID"></param>
        /// <param name="enabled"></param>
        public void SetEnable(Guid propertyID, bool enabled)
        {
            // Applies to every row with a matching PropertyID, and does nothing if none matches.
            foreach (var ctl in flowLayoutPanel1.Controls)
            {
                if (ctl is MyControlContainerUserControl)
                {
                    var myControlContainerUserControl = ctl as MyControlContainerUserControl;

                    if (myControlContainerUserControl.Property.PropertyID == propertyID)
                    {
                        myControlContainerUserControl.Enabled = enabled;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Carries the dragged row through the drag data. DragEnter recognises the payload by this
    /// type, and DragDrop unwraps it to get the control.
    /// </summary>
    internal class MyWrapper
    {
        private Control control;
        public MyWrapper(Control control)
        {
            this.control = control;
        }

        public Control Control
        {
            get
            {
                return control;
            }
        }
    }
}
