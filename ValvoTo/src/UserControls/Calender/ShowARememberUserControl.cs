using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Remembers;

namespace ValvoTo.UserControls.Calender
{
    /// <summary>
    /// One reminder in the reminders list: a title bar (title, date, writer) over the reminder's text.
    /// Close folds it to the title bar; a click on the bar opens or folds it, and opening it marks the
    /// reminder read for the current user. isHide hides it.
    /// </summary>
    public class ShowARememberUserControl : UserControl
    {
        private readonly Guid _id;
        private readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 24, Cursor = Cursors.Hand, BackColor = Color.LightSteelBlue, TextAlign = ContentAlignment.MiddleRight };
        private readonly Label lblText = new Label { Dock = DockStyle.Fill, Padding = new Padding(6), BackColor = Color.LightYellow };
        private bool _read;

        public ShowARememberUserControl(Guid id, string title, string text, string userName, string persianDate, DateTime date, bool isHide)
        {
            _id = id;
            Visible = !isHide;
            RightToLeft = RightToLeft.Yes;
            lblTitle.Text = title + "   (" + persianDate + " - " + userName + ")";
            lblText.Text = text;
            lblTitle.Click += (s, e) => { if (Height > lblTitle.Height) Close(); else Open(); };
            Controls.Add(lblText);
            Controls.Add(lblTitle);
            Height = 100;
        }

        public void Open()
        {
            using (var g = CreateGraphics())
                Height = lblTitle.Height + Math.Max(40, (int)g.MeasureString(lblText.Text, lblText.Font, Math.Max(50, Width - 12)).Height + 16);
            if (!_read)
            {
                RemembersClass.MarkAsRead(_id);
                _read = true;
            }
        }

        public void Close()
        {
            Height = lblTitle.Height;
        }
    }
}
