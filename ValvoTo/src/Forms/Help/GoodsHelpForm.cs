/*
 * Help window showing Help\GoodsHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class GoodsHelpForm : HelpForm
    {
    }
}
