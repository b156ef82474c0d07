/*
 * Help window showing Help\CustomerGroupHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class CustomerGroupHelpForm : HelpForm
    {
    }
}
