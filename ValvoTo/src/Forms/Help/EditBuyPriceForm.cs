/*
 * Help window showing Help\EditBuyPriceForm.rtf, else .txt, from the program folder.
 */
namespace ValvoTo.Forms.Help
{
    public class EditBuyPriceForm : HelpForm
    {
    }
}
