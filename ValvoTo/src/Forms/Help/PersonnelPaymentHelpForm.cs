/*
 * Help window showing Help\PersonnelPaymentHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class PersonnelPaymentHelpForm : HelpForm
    {
    }
}
