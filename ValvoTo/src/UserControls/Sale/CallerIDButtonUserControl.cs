using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.UserControls.Sale
{
    /// <summary>
    /// One telephone line of the sale form: shows the line name, lights up while a caller's number is
    /// waiting, and reports a click on it through OnClickEvent.
    /// </summary>
    public class CallerIDButtonUserControl : UserControl
    {
        private readonly Button btn = new Button { Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat };
        private readonly ToolTip tip = new ToolTip();
        private string _phoneNumber;

        public event OnClickEventHandler OnClickEvent;

        public CallerIDButtonUserControl()
        {
            btn.Click += (s, e) => OnClickEvent?.Invoke(this);
            Controls.Add(btn);
        }

        public string LabelText
        {
            get { return btn.Text; }
            set { btn.Text = value; }
        }

        /// <summary>
        /// The number of the waiting call; empty when the line is free. It may be set from the caller-ID
        /// thread, so the change is passed to the control's own thread.
        /// </summary>
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                _phoneNumber = value;
                if (InvokeRequired)
                    BeginInvoke(new Action(ShowState));
                else
                    ShowState();
            }
        }

        private void ShowState()
        {
            bool ringing = !string.IsNullOrEmpty(_phoneNumber);
            btn.BackColor = ringing ? Color.OrangeRed : BackColor;
            btn.ForeColor = ringing ? Color.White : ForeColor;
            tip.SetToolTip(btn, _phoneNumber ?? string.Empty);
        }
    }
}
