/*
 * Runs the login dialog with NoServer in place and checks that it fails cleanly when no server
 * answers. A WinForms timer waits until the form is visible and no MyMessageBoxForm is open. It
 * then types a user name and password, clicks OK, pumps for a moment and clicks Cancel, so
 * ShowDialog returns. The assertions check that the dialog did not end with OK and that the
 * account-year combo stayed empty. They also check that the recorded messages name
 * GetAllAccountYear and report that no fiscal year was chosen.
 */
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Forms.Global;
using Xunit;

namespace ValvoTo.Tests.Classes
{
    public class LoginFormTests
    {
        [Fact]
        public void LoginWithNoServerShowsTheErrorAndIsNotAccepted()
        {
            using (ProgramWindows windows = new ProgramWindows())
            using (new NoServer())
            {
                LoginForm login = new LoginForm();
                // A Forms timer ticks on the UI thread, so its handler runs inside ShowDialog's
                // modal loop; it polls every 100 ms until the user can type.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    // The user types once the form is up and its load's error box is answered.
                    if (!login.Visible || Application.OpenForms.OfType<MyMessageBoxNamespace.MyMessageBoxForm>().Any())
                        return;
                    // Disposing stops further ticks, so the typing and clicks below happen once
                    // even while Pump runs the message loop.
                    timer.Dispose();
                    login.Controls["txtUserName"].Text = "admin";
                    login.Controls["txtPassword"].Text = "1";
                    ((Button)login.Controls["btnOk"]).PerformClick();
                    ProgramWindows.Pump(200);
                    ((Button)login.Controls["btnCancel"]).PerformClick();
                };
                timer.Start();

                DialogResult result = login.ShowDialog();

                Assert.NotEqual(DialogResult.OK, result);
                // The year list stays empty because, under NoServer, loading it from the server
                // fails.
                Assert.Equal(0, ((ComboBox)login.Controls["cmbAccountYear"]).Items.Count);
                Assert.Contains(windows.Messages, m => m.Contains("GetAllAccountYear"));
                Assert.Contains("ورود به سیستم: سال مالی انتخاب نشده است", windows.Messages);
            }
        }
    }
}
