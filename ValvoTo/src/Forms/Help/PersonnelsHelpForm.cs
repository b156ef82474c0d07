/*
 * Help window showing Help\PersonnelsHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class PersonnelsHelpForm : HelpForm
    {
    }
}
