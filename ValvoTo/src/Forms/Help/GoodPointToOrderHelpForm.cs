/*
 * Help window showing Help\GoodPointToOrderHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class GoodPointToOrderHelpForm : HelpForm
    {
    }
}
