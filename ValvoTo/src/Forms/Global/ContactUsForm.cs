namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Contact window: shows the vendor's contact text kept in Help\ContactUsForm.rtf (or .txt).
    /// </summary>
    public class ContactUsForm : Help.HelpForm
    {
        public ContactUsForm() : base("تماس با ما", "اطلاعات تماس ثبت نشده است.")
        {
        }
    }
}
