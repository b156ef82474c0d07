/*
 * Help window showing Help\PersonnelComitionHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class PersonnelComitionHelpForm : HelpForm
    {
    }
}
