/*
 * Help window showing Help\TransferAccountHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class TransferAccountHelpForm : HelpForm
    {
    }
}
