/*
 * Help window showing Help\DriversHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class DriversHelpForm : HelpForm
    {
    }
}
