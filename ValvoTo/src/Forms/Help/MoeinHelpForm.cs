/*
 * Help window showing Help\MoeinHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class MoeinHelpForm : HelpForm
    {
    }
}
