/*
 * Help window showing Help\BuyHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class BuyHelpForm : HelpForm
    {
    }
}
