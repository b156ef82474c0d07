/*
 * Help window showing Help\SaleReturnHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class SaleReturnHelpForm : HelpForm
    {
    }
}
