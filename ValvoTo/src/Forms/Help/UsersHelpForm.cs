/*
 * Help window showing Help\UsersHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class UsersHelpForm : HelpForm
    {
    }
}
