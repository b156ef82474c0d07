/*
 * Help window showing Help\GoodStagnentReportHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class GoodStagnentReportHelpForm : HelpForm
    {
    }
}
