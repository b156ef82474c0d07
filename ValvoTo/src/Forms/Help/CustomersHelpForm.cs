/*
 * Help window showing Help\CustomersHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class CustomersHelpForm : HelpForm
    {
    }
}
