/*
 * Help window showing Help\CashHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class CashHelpForm : HelpForm
    {
    }
}
