/*
 * Help window showing Help\PayOrderHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class PayOrderHelpForm : HelpForm
    {
    }
}
