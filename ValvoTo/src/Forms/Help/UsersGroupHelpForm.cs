/*
 * Help window showing Help\UsersGroupHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class UsersGroupHelpForm : HelpForm
    {
    }
}
