using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// The "please wait" window that ValvoToUtilityClass shows on its own thread during long jobs: the
    /// given text over a running bar, with no frame to close it by hand.
    /// </summary>
    public class ProgressBarForm : Form
    {
        public ProgressBarForm(string text)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(360, 70);
            Font = new Font("Tahoma", 8.25F);
            Controls.Add(new ProgressBar { Dock = DockStyle.Bottom, Height = 20, Style = ProgressBarStyle.Marquee });
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = text, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
