/*
 * Help window showing Help\SuplierGoodListHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class SuplierGoodListHelpForm : HelpForm
    {
    }
}
