/*
 * Help window showing Help\SuplierSaleReportHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class SuplierSaleReportHelpForm : HelpForm
    {
    }
}
