/*
 * Checks start-up with nothing set up. With no registration, the licence check must report the
 * program locked, show the registration form with this machine's code and enable none of the
 * listed modules. Built as after a login with no server, the main form must carry its menu tree. A
 * timer polls for the registration form while the check runs, records its code and closes it, and
 * ProgramWindows answers any message boxes meanwhile.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Registration;
using Xunit;

namespace ValvoTo.Tests.Start
{
    public class StartTests
    {
        [Fact]
        public void LicenceCheckRefusesWithNothingRegistered()
        {
            using (new ProgramWindows())
            {
                string shownPcCode = null;
                // The registration form is only seen while the check below runs, so this timer
                // reads and closes it from within that call.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    frmRegistration registration = Application.OpenForms.OfType<frmRegistration>().FirstOrDefault();
                    if (registration != null)
                    {
                        timer.Dispose();
                        shownPcCode = registration.PCCode;
                        registration.Close();
                    }
                };
                timer.Start();

                // A true result means the program is locked.
                bool locked = RV2.SoftwareRegistrationClass.CheckSoftwareAppRegistrationAndModuls(DateTime.Today, "1405/09/23");

                Assert.True(locked);
                Assert.Equal(RV2.PCCCodeClass.GetPccCode, shownPcCode);
                // None of the three modules is enabled.
                Assert.False(RV2.Maduls.Store || RV2.Maduls.EShop || RV2.Maduls.Personnel);
            }
        }

        [Fact]
        public void MainFormIsBuiltWithItsMenusAfterALogin()
        {
            using (new ProgramWindows())
            using (new ValvoTo.Tests.Classes.NoServer())
            using (ValvoToMainForm main = ProgramWindows.NewMainForm())
            {
                MenuStrip menu = main.Controls.OfType<MenuStrip>().Single();
                Assert.Contains(menu.Items.Cast<ToolStripItem>(), i => i.Name == "tsmManageSale");
                // More than 100 items once nested drop-down entries are counted, so the whole menu
                // tree was built and not just its top level.
                Assert.True(ProgramWindows.All(menu.Items).Count() > 100);
            }
        }
    }
}
