/*
 * Help window showing Help\GoodSearchHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class GoodSearchHelpForm : HelpForm
    {
    }
}
