/*
 * Help window showing Help\CourierPaymentHelpForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class CourierPaymentHelpForm : HelpForm
    {
    }
}
