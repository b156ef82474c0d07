/*
 * Help window showing Help\AnbarGardaniHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class AnbarGardaniHelpForm : HelpForm
    {
    }
}
