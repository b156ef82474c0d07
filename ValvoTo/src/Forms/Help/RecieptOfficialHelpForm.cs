/*
 * Help window showing Help\RecieptOfficialHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class RecieptOfficialHelpForm : HelpForm
    {
    }
}
