/*
 * Help window showing Help\ChatelsHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class ChatelsHelpForm : HelpForm
    {
    }
}
