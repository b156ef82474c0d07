/*
 * A date and time picker that shows a Persian-calendar value in a Janus combo box and swaps the
 * box's own drop-down for a popup calendar form. The date moves along three paths: text typed into
 * the box is converted back to a DateTime, a date picked in the popup is read back when the popup
 * closes, and a bound Property is read in or written out. Two flags keep these paths from feeding
 * each other. Setting the box's text in code would otherwise raise TextChanged, re-parse the text
 * and raise DateChanged a second time.
 */
using System;
using ValvoTo.Classes.Global;

namespace ValvoTo.UserControls.Engin.PersianCalenderCombo
{
    public partial class PersianCalendarCombo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Chooses the display format in GetPersianValue: time only, date only, or date and time.
        /// </summary>
        private PersianCalendarWorkState state;
        readonly System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
        private System.DateTime currentDate = System.DateTime.Now;
        private ValvoTo.Classes.Goods.Property _property;
        /// <summary>
        /// While false, cbx_TextChanged ignores text changes and cbx_FormClosing returns at once.
        /// This stops text written in code from being parsed again as user input.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// While false, a successful parse in cbx_TextChanged updates the date but does not raise
        /// DateChanged.
        /// </summary>
        private bool _bRaiseTextChange = true;

        public PersianCalendarCombo()
        {
            InitializeComponent();
        }

        public PersianCalendarCombo(ValvoTo.Classes.Goods.Property property)
        {
            InitializeComponent();

            // An empty Value is filled with the current time before the setter parses it, so a new
            // property starts at now and not at a failed parse.
            if (property != null)
            {
                if (property.Value == null || string.IsNullOrEmpty(property.Value.ToString()))
                    property.Value = System.DateTime.Now;
            }

            Property = property;
        }

        public event DateChangedEventHandler DateChanged;

        public ValvoTo.Classes.Goods.Property Property
        {
            get
            {
                // Reading the property first copies the current date into it, so callers always
                // get a Value in step with the control.
                if (_property != null)
                {
                    _property.Value = CurrentDate;
                    return _property;
                }

                return null;
            }
            set
            {
                if (value != null)
                {
                    // If the value is empty or parsing fails, currentDate falls back to now.
                    if (value.Value.ToString() == string.Empty || !DateTime.TryParse(value.Value.ToString(), out currentDate))
                        currentDate = System.DateTime.Now;
                    // Goes through the CurrentDate setter, so the box text is rebuilt before
                    // _property is stored.
                    CurrentDate = currentDate;
                }
                _property = value;
            }
        }

        [System.ComponentModel.Description("نحوه چیدمان مقدار درون کنترل")]
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.DisplayName("نحوه چیدمان مقدار کنترل")]
        [System.ComponentModel.DefaultValue(Janus.Windows.EditControls.TextAlignment.Center)]
        public Janus.Windows.EditControls.TextAlignment TextAlignControl
        {
            get { return cbx.TextAlignment; }
            set { cbx.TextAlignment = value; }
        }

        [System.ComponentModel.Description("وضعیت نمایش مقدار")]
        [System.ComponentModel.Category("َِData")]
        [System.ComponentModel.DisplayName("حالت نمایش")]
        [System.ComponentModel.DefaultValue(PersianCalendarWorkState.Date)]
        public PersianCalendarWorkState WorkState
        {
            set { state = value; }
            get { return state; }
        }

        [System.ComponentModel.Description("مقدار فعلی کنترل")]
        [System.ComponentModel.Category("َِData")]
        [System.ComponentModel.DisplayName("مقدار")]
        public System.DateTime CurrentDate
        {
            get { return currentDate; }
            set
            {
                currentDate = value;
                // The flag is lowered around the text write so cbx_TextChanged does not parse the
                // text again and call this setter in a loop. It is raised again afterwards
                // whatever its earlier value was.
                _bRaiseEvent = false;
                cbx.Text = GetPersianValue(currentDate, state);
                _bRaiseEvent = true;
                cbx.Refresh();
            }
        }

        [System.ComponentModel.Description("رنگ پس زمینه در کپشن هفته")]
        [System.ComponentModel.Category("Layout")]
        public System.Drawing.Color FormWeekColor { set; get; }

        [System.ComponentModel.Description("رنگ پس زمینه در کپشن روز")]
        [System.ComponentModel.Category("Layout")]
        public System.Drawing.Color FormDayColor { set; get; }

        public string Text 
        { 
            get { return cbx.Text; }
        }

        private void cbx_DroppingDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _bRaiseEvent = true;
            // Builds a new popup each time the box drops down, shows it without blocking, and
            // hands it the current date. The chosen date comes back only through cbx_FormClosing.
            System.Windows.Forms.Form frm = new PersianCalendarComboFrm();
            frm.Size = GetFormSize(frm.MinimumSize);
            frm.Location = GetPointForm(frm);
            ((PersianCalendarComboFrm)frm).WeekColor = FormWeekColor;
            ((PersianCalendarComboFrm)frm).DayColor = FormDayColor;
            frm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(cbx_FormClosing);
            frm.Show();
            ((PersianCalendarComboFrm)frm).CurrentDate = currentDate;
            // Cancelling stops the combo's own empty list from opening under the popup.
            e.Cancel = true;
        }

        private void cbx_TextChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent) return;
            System.DateTime dt = System.DateTime.Now;
            // If the text does not convert to a date, nothing changes. Partial input can therefore
            // be typed without resetting the value.
            if (ConvertDate.ConvertPersianDateToDominiDate(cbx.Text, ref dt))
            {
                System.DateTime datemin = System.DateTime.Now;
                // If this string does not parse under the current culture, TryParse leaves datemin
                // at DateTime.MinValue and no date is ever replaced.
                DateTime.TryParse("1000/01/01", out datemin);
                if (dt.Date < datemin.Date) dt = System.DateTime.Now;
                // Setting the date rewrites the text in canonical form. In Date mode, "1402/05/03"
                // becomes "1402/5/3" because month and day are written without padding.
                CurrentDate = dt;
                if (DateChanged != null && _bRaiseTextChange)
                {
                    DateChanged(this, new EventArgs());
                }
            }
        }

        protected void cbx_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!_bRaiseEvent) return;
            _bRaiseEvent = false;
            // Writes the field and not CurrentDate, because that setter would set _bRaiseEvent
            // back to true partway through this handler.
            currentDate = ((PersianCalendarComboFrm)sender).CurrentDate;
            // _bRaiseEvent is already false here, so TextChanged returns early anyway. DateChanged
            // is raised only once, below.
            _bRaiseTextChange = false;
            cbx.Text = GetPersianValue(currentDate, state);
            _bRaiseTextChange = true;

            if (Property != null)
                Property.Value = currentDate;

            if (DateChanged != null)
            {
                DateChanged(this, new EventArgs());
            }

            _bRaiseEvent = true;
        }

        private void cbx_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Passes keys from the inner combo on to this control's KeyDown, so
            // PersianCalendarCombo_KeyDown also sees an Enter typed in the box.
            this.OnKeyDown(e);
        }

        private System.Drawing.Size GetFormSize(System.Drawing.Size minSize)
        {
            // The popup is made square with the control's width once that is larger than the
            // form's minimum. A 265-wide control with a smaller minimum width gets a 265×265
            // popup. A narrower control gets the minimum size.
            if (Width > minSize.Width) return new System.Drawing.Size(Width, Width);
            else return minSize;
        }

        private string GetPersianValue(System.DateTime dt, PersianCalendarWorkState workState)
        {
            if (workState == PersianCalendarWorkState.Time) return dt.ToShortTimeString();

            // The PersianCalendar splits the Gregorian date, so 21 March 2023 gives year 1402,
            // month 1, day 1, shown as "1402/1/1".
            int year = pc.GetYear(dt);
            int month = pc.GetMonth(dt);
            int day = pc.GetDayOfMonth(dt);

            if (workState == PersianCalendarWorkState.Date)
                return year.ToString() + "/" + month.ToString() + "/" + day.ToString();

            return year.ToString() + "/" + month.ToString() + "/" + day.ToString() + " " + dt.ToShortTimeString();

        }

        private System.Drawing.Point GetPointForm(System.Windows.Forms.Form form)
        {
            // Places the popup under the control's bottom-left corner in screen coordinates.
            System.Drawing.Point point = this.PointToScreen(new System.Drawing.Point(0, Height));
            if ((point.Y + form.Height + 100) > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
                point.Y = point.Y - form.Height - Height;
            return point;
        }

        private void PersianCalendarCombo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                System.Windows.Forms.Control tmpC, curC;
                System.Windows.Forms.Form frm;
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    curC = this;
                    frm = FindForm();
                    // Walks the tab order forward, wrapping around, until it finds a control that
                    // can take focus, is a tab stop and is enabled. It stops at null or after
                    // coming back to this control. An exception leaves focus unchanged.
                    do
                    {
                        if (frm != null)
                            tmpC = frm.GetNextControl(curC, true);
                        else
                            tmpC = this.Parent.GetNextControl(curC, true);

                        if (tmpC == null) break;

                        if (tmpC.CanFocus && tmpC.TabStop && tmpC.Enabled)
                        {
                            tmpC.Focus();
                            break;
                        }
                        curC = tmpC;
                    }
                    while (curC != this);
                }
            }
            catch { }
        }
    }
}
