using System;

namespace RV2
{
    public static class SoftwareRegistrationClass
    {
        /// <summary>
        /// Returns true while the program is locked, which ends Program.Main. The maker's access-code
        /// check is not part of this source, so nothing stored, set or dated can unlock it: the
        /// modules read as not bought and the registration form is shown with this machine's PC code.
        /// </summary>
        public static bool CheckSoftwareAppRegistrationAndModuls(DateTime firstDate, string firstShamsiDate)
        {
            Maduls.SetNotBought();
            using (var frm = new ValvoTo.Forms.Registration.frmRegistration(firstDate, firstShamsiDate) { PCCode = PCCCodeClass.GetPccCode })
                frm.ShowDialog();
            return true;
        }
    }
}
