/*
 * Help window showing Help\RecieptOrderHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class RecieptOrderHelpForm : HelpForm
    {
    }
}
