using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Notes;

namespace ValvoTo.UserControls.Global
{
    /// <summary>
    /// Home page of the main window: one big button a job, reported through ButtonClick, and the count of
    /// the user's unread notes.
    /// </summary>
    public class MainFormUserControl : ForInheritUserControl
    {
        public enum Buttons
        {
            Good, Buy, Sale, Moein, GoodCount, Dictionary, CashReport, PayMoney, GetMoney
        }

        private static readonly string[] _texts =
        {
            "کالاها", "خرید", "فروش", "معین", "موجودی کالا", "دیکشنری", "گزارش صندوق", "پرداخت نقدی", "دریافت نقدی"
        };

        private readonly Label lblNotes = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter };

        public event ButtonClickEventHandler ButtonClick;

        public MainFormUserControl()
        {
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(20), AutoScroll = true };
            foreach (Buttons b in Enum.GetValues(typeof(Buttons)))
            {
                var btn = new Button { Text = _texts[(int)b], Tag = b, Size = new Size(140, 80), Margin = new Padding(10) };
                btn.Click += (s, e) => ButtonClick?.Invoke((Buttons)((Button)s).Tag);
                pnl.Controls.Add(btn);
            }
            Controls.Add(pnl);
            Controls.Add(lblNotes);
            Load += (s, e) => RefreshUnreadNotes();
        }

        public void RefreshUnreadNotes()
        {
            int count = NotesClass.GetNotReadNoteCount(ValvoToUtilityClass.CurrentUserID);
            lblNotes.Text = count > 0 ? count + " یادداشت خوانده نشده" : string.Empty;
        }
    }
}
