namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Support window: shows the service contact text kept in Help\ContactSelvabexServiceForm.rtf (or .txt).
    /// </summary>
    public class ContactSelvabexServiceForm : Help.HelpForm
    {
        public ContactSelvabexServiceForm() : base("تماس با پشتیبانی", "اطلاعات تماس پشتیبانی ثبت نشده است.")
        {
        }
    }
}
