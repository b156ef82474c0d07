using System.Windows.Forms;

namespace ValvoTo.UserControls.Global
{
    /// <summary>
    /// Tree of the program's forms. A double click on a check box is taken as a single click, so the
    /// box and AfterCheck never disagree.
    /// </summary>
    public class MyTreeViewUserControl : TreeView
    {
        private const int WM_LBUTTONDOWN = 0x201, WM_LBUTTONDBLCLK = 0x203;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDBLCLK && CheckBoxes)
                m.Msg = WM_LBUTTONDOWN;
            base.WndProc(ref m);
        }
    }
}
