/*
 * Help window showing Help\PromotionalMessagesHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class PromotionalMessagesHelpForm : HelpForm
    {
    }
}
