/*
 * Help window showing Help\BuyReturnWithoutDocHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class BuyReturnWithoutDocHelpForm : HelpForm
    {
    }
}
