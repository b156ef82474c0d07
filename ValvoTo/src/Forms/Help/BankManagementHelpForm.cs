/*
 * Help window showing Help\BankManagementHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class BankManagementHelpForm : HelpForm
    {
    }
}
