/*
 * Help window showing Help\StoresHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class StoresHelpForm : HelpForm
    {
    }
}
