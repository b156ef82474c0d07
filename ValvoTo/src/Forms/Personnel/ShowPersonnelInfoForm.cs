using System;
using ValvoTo.Classes.Personnel;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Personnel
{
    /// <summary>
    /// Shows a staff member before their arrival (login true) or leaving is recorded; the caller
    /// records it when this returns OK.
    /// </summary>
    public partial class ShowPersonnelInfoForm : ForInheritForm
    {
        public ShowPersonnelInfoForm(Guid personnelID, bool login)
        {
            InitializeComponent();
            lblName.Text = PersonnelClass.GetPersonnelName(personnelID, true);
            lblCode.Text = PersonnelClass.GetPersonnelCode(personnelID);
            lblPhones.Text = PersonnelClass.GetPersonnelPhones(personnelID);
            lblAddress.Text = PersonnelClass.GetPersonnelAddress(personnelID);
            btnOk.Text = login ? "ثبت ورود" : "ثبت خروج";
            Text = login ? "ورود پرسنل" : "خروج پرسنل";
        }
    }
}
