/*
 * Help window showing Help\OutLayDocsHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class OutLayDocsHelpForm : HelpForm
    {
    }
}
