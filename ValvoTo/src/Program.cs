/*
 * Starts the desktop program: one running instance is allowed unless duplicate opening is enabled,
 * English culture and a "." decimal separator are forced, and a registration check decides whether
 * the login loop runs at all. Inside that loop, user and settings state is reset, a login dialog
 * and a trial countdown are shown, shared caches are refreshed, the database log is shrunk and
 * several background sync threads are started. A server-versus-local clock check then gates the
 * main form. After the main form closes, cleanup runs, and the loop repeats only when the form
 * asks for a relogin.
 */
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.EnterGood;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.SMS;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MyMessageBoxNamespace;
namespace ValvoTo
{
    /// <summary>
    /// Provides the main entry point handling software identity, lock, and application lifecycle.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Entry point for the application. Validates software lock, user login, and session.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool mutexCreated = false;
            // The mutex is requested as initially owned under a fixed name; mutexCreated comes
            // back false when another process already holds that name, which is how a second
            // instance is detected.
            System.Threading.Mutex runOnceMutex = new System.Threading.Mutex(true, "ValvoToMainForm", out mutexCreated);
            if (!mutexCreated && !ValvoTo.Classes.Global.GlobalSettingsClass.DouplicateOpenProgram)
            {
                MyMessageBox.Show("برنامه اجرا شده است", "توجه", MyMessageBoxIcon.Information);
                return;
            }
            // Referencing the mutex here keeps it from being collected before this point, so the
            // name stays held while startup continues.
            System.GC.KeepAlive(runOnceMutex);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // With the "en" culture, the later ToString("yyyy/MM/dd HH:mm") calls yield Gregorian
            // digits with "/" and ":" separators, which the clock check strips and parses.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");

            // DesighnMode is set to false before the login and main forms are created.
            Classes.Global.ValvoToUtilityClass.DesighnMode = false;

            try
            {
                // Opens the current user's regional settings for writing and forces the decimal
                // separator to "."; any registry error, including missing access, is swallowed and
                // startup continues.
                RegistryKey intlkey = Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true);
                if (intlkey != null)
                {
                    string[] keys = intlkey.GetValueNames();
                    foreach (string itemKey in keys)
                    {
                        if (itemKey == "sDecimal")
                        {
                            // The value is written only when it differs, and the loop stops at the
                            // first match because value names are unique.
                            if (intlkey.GetValue("sDecimal").ToString() != ".")
                                intlkey.SetValue("sDecimal", ".");
                            break;
                        }
                    }

                }
            }
            catch (Exception)
            {

            }

            // Stays null unless the registration check below fails; only a true value lets the
            // login loop run.
            bool? removeForms = null;

            // SoftwareLock is set to true right before it is tested, so the registration branch
            // below is always taken.
            ValvoTo.Classes.Global.ValvoToUtilityClass.SoftwareLock = true;

            if (ValvoTo.Classes.Global.ValvoToUtilityClass.SoftwareLock)
            {
                DateTime firstDate = MoeinClass.GetFirstDate();
                string firstShamsiDate = string.Empty;
                // The Persian form of the first date is filled through the ref argument, and both
                // forms are passed to the registration check.
                UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref firstShamsiDate, firstDate);
                // A false result sets removeForms and leads into the login loop; a true result
                // ends Main at the return below without showing any form.
                if (!RV2.SoftwareRegistrationClass.CheckSoftwareAppRegistrationAndModuls(firstDate, firstShamsiDate))
                    removeForms = true;
                else
                {

                    return;
                }
            }

            if (removeForms.HasValue && removeForms.Value)
            {
                // The DB folder under the startup path is created if missing before the temp
                // folder is removed.
                if (!Directory.Exists(Application.StartupPath + "\\DB"))
                    Directory.CreateDirectory(Application.StartupPath + "\\DB");

                try
                {
                    // The temp folder is deleted recursively; a failure, such as the folder not
                    // existing, is only logged and does not stop startup.
                    Directory.Delete(ValvoTo.Classes.Global.ValvoToUtilityClass.TempFolder, true);
                }
                catch (Exception ex)
                {
                    Classes.Global.LogExceptions.LogThis("ProgramCS", "Delete Temp Folder", ex, false);
                }
                // Each pass is one login session. The loop repeats only through the continue after
                // a relogin request; every other path reaches the break at its end or the break on
                // trial expiry.
                while (true)
                {
                    // Identity is cleared first so nothing from a previous session leaks into the
                    // next login attempt.
                    ValvoTo.Classes.Global.ValvoToUtilityClass.CurrentUserID = Guid.Empty;
                    ValvoTo.Classes.Global.ValvoToUtilityClass.CurrentUserIsAdmin = false;
                    ValvoTo.Classes.Global.ValvoToUtilityClass.CurrentUserName = string.Empty;

                    try
                    {
                        ValvoTo.Classes.Global.CheckUserPermission.FromApplication = false;
                        ValvoTo.Classes.Global.CheckUserPermission.ResetPermissions();
                        ValvoTo.Classes.Global.GlobalSettingsClass.Reset();
                        SaleSettingsClass.Reset();
                        System.Threading.Thread sinkThread = null;
                        LoginForm frmLogin = new LoginForm();
                        if (frmLogin.ShowDialog() == DialogResult.OK)
                        {

                            #region Count Down
                            // When Day is anything other than 999, a countdown runs: the expiry is
                            // the first date plus Day days.
                            if (RV2.Maduls.Day != 999)
                            {
                                DateTime firstDate = ValvoTo.Classes.Moein.MoeinClass.GetFirstDate();
                                DateTime expirationDate = firstDate.AddDays(RV2.Maduls.Day);
                                // Once the expiry has passed, the registration form is shown with
                                // the PC code, then the application exits and the loop breaks, so
                                // the main form never opens.
                                if (DateTime.Now > expirationDate)
                                {
                                    MyMessageBox.Show("اجرای برنامه به یکی از دو دلیل زیر امکان پذیر نمیباشد:" + Environment.NewLine + Environment.NewLine + "-زمان اجرای آزمایشی برنامه به اتمام رسیده است" + Environment.NewLine + "-عدم پرداخت صورت حساب" + Environment.NewLine + Environment.NewLine + "جهت دریافت کد دستیابی جدید با شرکت نمونه تماس حاصل نمایید", "اتمام زمان", MyMessageBoxIcon.Warning);
                                    DateTime frst = ValvoTo.Classes.Moein.MoeinClass.GetFirstDate();
                                    string fshmsi = string.Empty;
                                    UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref fshmsi, frst);
                                    new Forms.Registration.frmRegistration(frst, fshmsi) { PCCode = RV2.PCCCodeClass.GetPccCode }.ShowDialog();
                                    Application.Exit();
                                    break;
                                }
                                // dateDiff.Days drops partial days; with 10 days and 6 hours left,
                                // the warning shows 10.
                                var dateDiff = expirationDate - DateTime.Now;
                                MyMessageBox.Show("(" + dateDiff.Days + ") روز مانده به اتمام نسخه آزمایشی", "هشدار", MyMessageBoxIcon.Warning);
                            }

                            #endregion

                            // Shared caches are refreshed for the selected cash, and the login
                            // form is disposed only after a successful login.
                            ValvoTo.Classes.OtherTables.SalesroomInfoClass.RefreshInfo(CashClass.SelectedCash, false);
                            SendSpecialSMSSettingsClass.RefreshSettings();
                            CashClass.ResetStore();
                            ValvoTo.Classes.Goods.UniqueGoodByPropsClass.ResetProps();
                            frmLogin.Dispose();
                            #region Shrink Database

                            try
                            {
                                // A null DBName becomes empty, and each "]" is doubled so the name
                                // stays valid inside the bracketed identifiers below.
                                string dbName = (ValvoTo.Classes.OtherTables.AccountYearClass.DBName ?? string.Empty).Replace("]", "]]");
                                // The recovery model goes to SIMPLE so the log file named
                                // dbName_log can be shrunk toward 1 MB, then returns to FULL; any
                                // failure in these three statements is ignored.
                                DataBaseClass.RunAnScript(@"ALTER DATABASE [" + dbName + "] SET RECOVERY SIMPLE WITH NO_WAIT", false);
                                DataBaseClass.RunAnScript(@"DBCC SHRINKFILE([" + dbName + "_log], 1)", false);
                                DataBaseClass.RunAnScript(@"ALTER DATABASE [" + dbName + "] SET RECOVERY FULL WITH NO_WAIT", false);
                            }
                            catch { }
                            #endregion

                            #region Sync with other Threads
                            try
                            {
                                // A freshly constructed thread is always Unstarted, so each of
                                // these checks passes and the thread starts; start failures are
                                // swallowed.
                                System.Threading.Thread thr = new System.Threading.Thread(Good.SyncGoodCodes);
                                if (thr.ThreadState == System.Threading.ThreadState.Unstarted)
                                    thr.Start();
                            }
                            catch
                            {

                            }
                            #region Start Searching MoreGoods
                            try
                            {
                                // sinkThread is kept outside the try block so it can be aborted
                                // after the session ends or when the login is cancelled.
                                sinkThread = new Thread(ValvoTo.Classes.OtherTables.MoreUsageGoodsClass.SyncWithDB);
                                if (sinkThread.ThreadState.Equals(ThreadState.Unstarted))
                                    sinkThread.Start();
                            }
                            catch (Exception ex)
                            {
                                // When starting fails, a thread that was created is aborted and
                                // the exception is logged, while login continues.
                                if (sinkThread != null && sinkThread.ThreadState != ThreadState.Aborted)
                                    sinkThread.Abort();
                                ValvoTo.Classes.Global.LogExceptions.LogThis("ProgramCS", "CheckExisingtGoods", ex, false);
                            }
                            #endregion


                            #region Search for Minimum Last of Fifty Doc

                            try
                            {
                                System.Threading.Thread thr = new System.Threading.Thread(EnterGoodClass.CheckGoodCountInStoreLastFiftyDoc);
                                if (thr.ThreadState == System.Threading.ThreadState.Unstarted)
                                {
                                    thr.Start();
                                }
                            }
                            catch { }


                            #endregion

                            #region Sync with Center Server
                            try
                            {
                                // The central-server, discount, total-sale and customer-group
                                // syncs each run on their own thread without waiting on one
                                // another; an error in one start skips the starts after it.
                                System.Threading.Thread thr = new System.Threading.Thread(CSClass.SyncWithCenterServer);
                                if (thr.ThreadState == System.Threading.ThreadState.Unstarted)
                                    thr.Start();
                                System.Threading.Thread thr1 = new System.Threading.Thread(Classes.Global.CenterServerClass.SyncDiscountTables);
                                if (thr1.ThreadState == System.Threading.ThreadState.Unstarted)
                                    thr1.Start();
                                System.Threading.Thread thr2 = new System.Threading.Thread(Classes.Global.CenterServerClass.InsertAllCSTotalSale);
                                if (thr2.ThreadState == System.Threading.ThreadState.Unstarted)
                                    thr2.Start();
                                System.Threading.Thread thr3 = new System.Threading.Thread(ValvoTo.Classes.CS.CustomerGroupsClass.SyncCustomerGroupTable);
                                if (thr3.ThreadState == System.Threading.ThreadState.Unstarted)
                                    thr3.Start();
                            }
                            catch { }
                            #endregion

                            #region Fix Goods Groups
                            try
                            {
                                // FixGroups runs synchronously so the group levels computed on the
                                // thread started next see the repaired groups.
                                ValvoTo.Classes.Goods.Group.FixGroups();
                                System.Threading.Thread thr = new System.Threading.Thread(ValvoTo.Classes.Goods.Group.SetAllGroupLevel);
                                if (thr.ThreadState == System.Threading.ThreadState.Unstarted)
                                    thr.Start();

                            }
                            catch { }
                            #endregion
                            // Defaults to true, so if reading the server time throws, the catch
                            // leaves the main form allowed.
                            bool checkDate = true;
                            try
                            {
                                #region Check Date
                                DateTime serverDate = ValvoTo.Classes.Global.ValvoToUtilityClass.GetServerDateTime();
                                DateTime compDate = DateTime.Now;
                                // Both times are cut to whole minutes and compared by the minutes
                                // between them. For example, 10:02 against 10:08 differs by 6, which
                                // is more than 5 and triggers the warning; 10:02 against 10:06
                                // differs by 4 and passes.
                                string svrDate = serverDate.ToString("yyyy/MM/dd HH:mm");
                                string compuDate = compDate.ToString("yyyy/MM/dd HH:mm");
                                svrDate = svrDate.Replace("/", "").Replace(":", "").Replace(" ", "");
                                compuDate = compuDate.Replace("/", "").Replace(":", "").Replace(" ", "");
                                decimal svrDecimal, compDecimal;
                                // The concatenated digits only guard that both values parse to
                                // positive numbers; a failed parse gives 0 and skips the warning,
                                // while the actual comparison uses the truncated DateTime values.
                                decimal.TryParse(svrDate, out svrDecimal);
                                decimal.TryParse(compuDate, out compDecimal);
                                if (svrDecimal > 0 && compDecimal > 0 && Math.Abs((serverDate.AddTicks(-(serverDate.Ticks % TimeSpan.TicksPerMinute)) - compDate.AddTicks(-(compDate.Ticks % TimeSpan.TicksPerMinute))).TotalMinutes) > 5)
                                {
                                    MyMessageBox.Show("تاریخ و ساعت سیستم با تاریخ و ساعت سرور یکی نمیباشد لطفا تاریخ و ساعت درست را برای هر دو سیستم تنظیم نمایید" + Environment.NewLine + Environment.NewLine + "تاریخ و ساعت سرور:     " + serverDate.ToString("yyyy/MM/dd HH:mm") + Environment.NewLine + "تاریخ و ساعت سیستم: " + compDate.ToString("yyyy/MM/dd HH:mm"), "هشدار", MyMessageBoxIcon.Warning);
                                    // A clock mismatch skips the main form; control falls through
                                    // to thread cleanup and the final break, ending the program.
                                    checkDate = false;
                                }
                                #endregion
                            }
                            catch { }
                            if (checkDate)
                            {
                                ValvoToMainForm frmMain = new ValvoToMainForm();
                                ValvoTo.Classes.Global.ValvoToUtilityClass.PlaySound(Properties.Resources.Logon);
                                // Application.Run blocks until the main form closes; cleanup runs
                                // only afterwards, in this order: the DeleteExtraTables procedure,
                                // the exit sound, disposing the form and logging the user out.
                                Application.Run(frmMain);
                                DataBaseClass.RunAnScript(@"EXEC DeleteExtraTables", false);
                                ValvoTo.Classes.Global.ValvoToUtilityClass.PlaySound(Properties.Resources.ExitSound);
                                frmMain.Dispose();
                                ValvoTo.Classes.Users.UsersClass.UserLogout();
                                // ReLogin is read after Dispose, from a property of the disposed
                                // form object. A relogin waits 500 ms and jumps to the top of the
                                // loop, skipping the thread abort and progress-bar close below.
                                if (frmMain.ReLogin)
                                {
                                    System.Threading.Thread.Sleep(500);
                                    continue;
                                }


                            }

                        }
                        #region Abort Thread
                        try
                        {
                            // Aborts the search thread if it is not already aborted; any error,
                            // including an unsupported abort, is ignored.
                            if (sinkThread != null && sinkThread.ThreadState != ThreadState.Aborted)
                                sinkThread.Abort();
                        }
                        catch { }
                        #endregion
                        ValvoTo.Classes.Global.ValvoToUtilityClass.CloseProgressBarForm();

                    }
                    catch (Exception ex)
                    {
                        // Any exception in the session is logged, and the break that follows ends
                        // the program instead of showing the login again.
                        ValvoTo.Classes.Global.LogExceptions.LogThis("Program.cs", "Main", ex, false);

                    }
                    break;
                }
            }

            #endregion
        }
    }
}
