using System.Windows.Forms;

namespace ValvoTo.UserControls.Global
{
    /// <summary>
    /// Checked list of the program's forms.
    /// </summary>
    public class MyCheckBoxListUserControl : CheckedListBox
    {
    }
}
