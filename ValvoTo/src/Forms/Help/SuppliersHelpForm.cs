/*
 * Help window showing Help\SuppliersHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class SuppliersHelpForm : HelpForm
    {
    }
}
