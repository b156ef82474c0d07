using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.UserControls.Sale
{
    /// <summary>
    /// On-screen keypad of the quick sale screen: each key types into the control that has the focus.
    /// The keys take no focus themselves, so the sale's box keeps it.
    /// </summary>
    public class KeyboardUserControl : UserControl
    {
        private static readonly string[] _keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "{BACKSPACE}", "{ENTER}" };

        public KeyboardUserControl()
        {
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, RightToLeft = RightToLeft.No };
            foreach (string key in _keys)
            {
                var btn = new NoFocusButton { Text = key.Trim('{', '}'), Tag = key, Size = new Size(60, 45) };
                btn.Click += (s, e) => SendKeys.Send((string)((Control)s).Tag);
                pnl.Controls.Add(btn);
            }
            Controls.Add(pnl);
        }

        private class NoFocusButton : Button
        {
            public NoFocusButton()
            {
                SetStyle(ControlStyles.Selectable, false);
            }
        }
    }
}
