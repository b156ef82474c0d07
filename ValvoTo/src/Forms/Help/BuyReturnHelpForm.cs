/*
 * Help window showing Help\BuyReturnHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class BuyReturnHelpForm : HelpForm
    {
    }
}
