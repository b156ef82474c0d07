/*
 * Help window showing Help\SaleReturnWithoutDocHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class SaleReturnWithoutDocHelpForm : HelpForm
    {
    }
}
