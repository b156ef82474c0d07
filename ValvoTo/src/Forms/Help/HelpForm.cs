using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ValvoTo.Forms.Help
{
    /// <summary>
    /// Base of the help windows: shows Help\&lt;form name&gt;.rtf (or .txt) from the program folder, or a
    /// note that there is none. The about and contact windows show their texts the same way.
    /// </summary>
    public class HelpForm : Form
    {
        protected readonly RichTextBox rtbText = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = Color.White };

        public HelpForm() : this("راهنما", "راهنمای این بخش در دسترس نیست.")
        {
        }

        protected HelpForm(string title, string missingText)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(640, 480);
            Font = new Font("Tahoma", 9F);
            string file = Path.Combine(Path.Combine(Application.StartupPath, "Help"), GetType().Name);
            if (File.Exists(file + ".rtf"))
                rtbText.LoadFile(file + ".rtf");
            else if (File.Exists(file + ".txt"))
                rtbText.Text = File.ReadAllText(file + ".txt");
            else
                rtbText.Text = missingText;
            Controls.Add(rtbText);
        }
    }
}
