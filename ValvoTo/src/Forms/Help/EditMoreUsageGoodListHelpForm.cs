/*
 * Help window showing Help\EditMoreUsageGoodListHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class EditMoreUsageGoodListHelpForm : HelpForm
    {
    }
}
