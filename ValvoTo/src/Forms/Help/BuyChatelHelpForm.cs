/*
 * Help window showing Help\BuyChatelHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class BuyChatelHelpForm : HelpForm
    {
    }
}
