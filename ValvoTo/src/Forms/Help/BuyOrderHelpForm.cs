/*
 * Help window showing Help\BuyOrderHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class BuyOrderHelpForm : HelpForm
    {
    }
}
