using System;
using System.Windows.Forms;

namespace ValvoTo.UserControls.Global
{
    /// <summary>
    /// Numeric box of the program's forms: entering it selects the whole number, so typing replaces it.
    /// </summary>
    public class MyNumericUpDownUserControl : NumericUpDown
    {
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Select(0, Text.Length);
        }
    }
}
