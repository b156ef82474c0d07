namespace ValvoTo.UserControls.Zensato
{
    /// <summary>
    /// The serial-number form names the text box here; it is the program's text box of the Engin folder.
    /// </summary>
    public class MyTextBoxUserControl : Engin.MyTextBoxUserControl
    {
    }
}
