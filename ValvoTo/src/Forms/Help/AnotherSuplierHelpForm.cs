/*
 * Help window showing Help\AnotherSuplierHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class AnotherSuplierHelpForm : HelpForm
    {
    }
}
