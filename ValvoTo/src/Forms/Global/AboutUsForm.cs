using ValvoTo.Classes.Global;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// About window: the program's name and version, over the text of Help\AboutUsForm.rtf if present.
    /// </summary>
    public class AboutUsForm : Help.HelpForm
    {
        public AboutUsForm() : base("درباره ما", string.Empty)
        {
            rtbText.Text = "ValvoTo - نسخه " + ValvoToUtilityClass.ApplicationVersion + "\n\n" + rtbText.Text;
        }
    }
}
