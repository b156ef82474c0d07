/*
 * Help window showing Help\RecieptMoneyHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class RecieptMoneyHelpForm : HelpForm
    {
    }
}
