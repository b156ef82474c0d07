/*
 * Help window showing Help\TransferMoneyHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class TransferMoneyHelpForm : HelpForm
    {
    }
}
