/*
 * Help window showing Help\KardeksReportHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class KardeksReportHelpForm : HelpForm
    {
    }
}
