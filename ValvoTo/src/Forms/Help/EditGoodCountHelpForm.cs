/*
 * Help window showing Help\EditGoodCountHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class EditGoodCountHelpForm : HelpForm
    {
    }
}
