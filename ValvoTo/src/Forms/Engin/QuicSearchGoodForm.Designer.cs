using System.Drawing;
using System.Windows.Forms;
using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.Engin
{
    partial class QuicSearchGoodForm
    {
        private GoodTextBoxUserControl goodTextBox;

        private void InitializeComponent()
        {
            goodTextBox = new GoodTextBoxUserControl { Dock = DockStyle.Top, Name = "goodTextBox" };
            SuspendLayout();
            goodTextBox.GoodSelected += goodTextBox_GoodSelected;
            ClientSize = new Size(560, 260);
            Controls.Add(goodTextBox);
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            Name = "QuicSearchGoodForm";
            Text = "جستجوی کالا";
            ResumeLayout(false);
        }
    }
}
