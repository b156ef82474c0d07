/*
 * Help window showing Help\PayMoneyHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class PayMoneyHelpForm : HelpForm
    {
    }
}
