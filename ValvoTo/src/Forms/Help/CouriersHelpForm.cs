/*
 * Help window showing Help\CouriersHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class CouriersHelpForm : HelpForm
    {
    }
}
