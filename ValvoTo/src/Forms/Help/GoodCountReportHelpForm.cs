/*
 * Help window showing Help\GoodCountReportHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class GoodCountReportHelpForm : HelpForm
    {
    }
}
