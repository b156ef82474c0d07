/*
 * Loading the main form starts cleanup threads, checks the central server, sets up timers and the
 * input language, refreshes the date, cash, sale, pay and receive figures and reminders, and runs
 * database maintenance scripts. Each phase first reshows the progress form with its own message.
 * One try wraps these phases: an exception is logged and skips the rest, and the finally block
 * always closes the progress form. After that block, the window title is set, quick-sale mode may
 * be started and the clock timer starts.
 */
#region using ...
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Remembers;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.SMS;
using ValvoTo.Classes.StokTaking;
using ValvoTo.Classes.VFD;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ValvoTo.Classes.Scale;
#endregion

namespace ValvoTo.Forms.Global
{
    public partial class ValvoToMainForm : ForInheritForm
    {
        /// <summary>
        /// Static, so every instance of the form shares this flag; it starts as true.
        /// </summary>
        public static Boolean AskQuestionForExit = true;

        private async void ValvoToMainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Each cleanup job gets its own thread so loading does not wait for it. A failure
                // to create or start one is swallowed, so the other jobs and the rest of loading
                // still run.
                Thread thrDeleteEmptyDocs;
                try
                {
                    thrDeleteEmptyDocs = new Thread(SaleHeaderDocClass.DeleteEmptyDocs);
                    if (thrDeleteEmptyDocs.ThreadState == ThreadState.Unstarted) thrDeleteEmptyDocs.Start();
                }
                catch { }

                Thread thrDeleteIncroptedDoc;
                try
                {
                    thrDeleteIncroptedDoc = new Thread(StokTakingClass.DeleteIncroptedDoc);
                    if (thrDeleteIncroptedDoc.ThreadState == ThreadState.Unstarted) thrDeleteIncroptedDoc.Start();
                }
                catch { }

                Thread thrMakeOnlineVistaPlus;
                try
                {
                    // This connection thread is only created when the scale settings ask for it.
                    if (ScaleSettingsClass.ConnectToVistaPlus)
                    {
                        thrMakeOnlineVistaPlus = new Thread(VistaPlusClass.MakeOnlineVistaPlus);
                        if (thrMakeOnlineVistaPlus.ThreadState == ThreadState.Unstarted) thrMakeOnlineVistaPlus.Start();
                    }
                }
                catch { }

                #region بررسی سرور مرکزی
                ValvoToUtilityClass.ShowProgressBarForm("بررسی سرور مرکزی، لطفا صبر کنید...");
                // The check is skipped in quick-sale-only mode or when no central server is
                // configured. A failed check only warns; loading goes on.
                if ((!CashClass.OpenJustQuickSale) && (GlobalSettingsClass.IsConnectToCenterServer) &&
                    (!DataBaseClass.CheckConnectionToCenterServer(false))) MyMessageBoxNamespace.MyMessageBox.Show("ارتباط با سرور مرکزی برقرار نشد و امکان استفاده از حساب تخفیفات کلوپ امکان پذیر نمیباشد", "سرور مرکزی", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                #endregion

                #region به روز رسانی تنظیمات
                ValvoToUtilityClass.ShowProgressBarForm("به روز رسانی تنظیمات، لطفا صبر کنید...");
                tmrAutobackup.Start();

                // The RFID timer's Enabled state and its running state both follow the same
                // setting.
                tmrCustomerRFID.Enabled = GlobalSettingsClass.CustomerRFIDActive;
                if (GlobalSettingsClass.CustomerRFIDActive)
                    tmrCustomerRFID.Start();
                else
                    tmrCustomerRFID.Stop();

                // This return ends the whole method. The finally block still closes the progress
                // form, but the title, the quick-sale timer and the clock timer after the try are
                // not set up.
                if (ValvoToUtilityClass.DesighnMode)
                {
                    return;
                }

                VFDClass.RunVFD();
                SMSSettingsClass.RefreshSettings();
                ToolbarUserControl.ForceExit = false;

                // This raises the priority of the UI thread for as long as it runs.
                Thread.CurrentThread.Priority = ThreadPriority.Highest;

                // If several installed layouts match fa-IR, the last one found wins. If none
                // match, the current layout is kept.
                foreach (InputLanguage lng in InputLanguage.InstalledInputLanguages)
                    if (lng.Culture.ToString() == "fa-IR")
                        InputLanguage.CurrentInputLanguage = lng;
                #endregion

                ValvoToUtilityClass.ShowProgressBarForm("به روز رسانی تاریخ، مبلغ صندوق، فروش، دریافت پرداخت، به یادآوری ها...، لطفا صبر کنید...");
                RefreshDate();

                // A null user name leaves the label's existing text in place.
                if (ValvoToUtilityClass.CurrentUserName != null) lblUserName.Text = ValvoToUtilityClass.CurrentUserName;
                lblCashName.Text = CashClass.CurrentCashName;

                RefreshCashAccount();
                RefreshTotalSale();
                RefreshTotalGetPay();
                RemembersClass.ShowRemembers();

                // The tick handler is called once directly so the time shows at once. The timer is
                // started at the end of loading.
                tmrRefreshTime_Tick(sender, e);

                ValvoToUtilityClass.ShowProgressBarForm("به روز رسانی مبلغ صندوق ها و بانک ها، لطفا صبر کنید...");
                // This flag is set only around the cash and branch amount checks and cleared right
                // after them.
                CheckUserPermission.FromApplication = true;

                ValvoToUtilityClass.CheckCashAmount();

                // The cash account is read again after CheckCashAmount, so the label shows the
                // state after that check.
                RefreshCashAccount();
                CheckBranchAmount();

                CheckUserPermission.FromApplication = false;

                #region بررسی دسترسی
                // Only the customer admin user keeps the close-account-year menu item enabled.
                if (ValvoToUtilityClass.CurrentUserID != BaseObjects.CustomerAdminUserID)
                    tsmCloseAccountYear.Enabled = false;
                #endregion

                ValvoToUtilityClass.ShowProgressBarForm("اجرای اسکریپت های ضروری، لطفا صبر کنید...");
                // These run on every load. REPLACE only removes dots, so once they are gone a
                // repeated run changes nothing.
                DataBaseClass.RunAnScript("UPDATE tblInstanceValues SET IPValue = REPLACE(IPValue, '.', '') WHERE PropertyID = '151b8620-6ee1-41d0-8792-261d53cbddf7'", false);
                DataBaseClass.RunAnScript("UPDATE tblInstanceValues SET IPValue = REPLACE(IPValue, '.', '') WHERE PropertyID = '2586a167-e340-4e93-920e-cf8842bfc20e'", false);
                DataBaseClass.RunAnScript("UPDATE tblInstanceValues SET IPValue = REPLACE(IPValue, '.', '') WHERE PropertyID = 'b601a293-6101-4b4a-bb50-5b6509d30b7f'", false);
                DataBaseClass.RunAnScript("EXEC FixGroups", false);
                DataBaseClass.RunAnScript(@"EXECUTE [FixBuyDetailStoreIDs] ", false);

                // The SMS timer runs only when in-time sending is on, the phone list is not empty,
                // and today's formatted date differs from the saved last-send string. The
                // comparison is on text, so the saved value must use the same format.
                if ((SendSpecialSMSSettingsClass.SendInTime) && (SendSpecialSMSSettingsClass.TimeCellphones != String.Empty) &&
                    (DateTime.Now.ToString("yyyy/MM/dd") != Settings.Default.LastSendCashAmountDate)) tmrSendCashAmountSMS.Start(); else tmrSendCashAmountSMS.Stop();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the form still opens with whatever setup
                // finished.
                LogExceptions.LogThis("SelvabexMainForm", "Load", ex, true);
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
            }

            // If the current IP is found in the server list, the title shows that server's name;
            // otherwise it shows the raw IP.
            DataRow[] dr = DataBaseClass.Servers.Select("ServerIP = '" + DataBaseClass.ServerIP + "'");
            if (dr.Length > 0)
                Text = "عالین فروشگاهی - سرور: " + dr[0]["ServerName"].ToString() + " - " + AccountYearClass.DBName + " نسخه: 1.1.2." + ValvoToUtilityClass.ApplicationVersion.ToString();
            else
                Text = "عالین فروشگاهی - سرور: " + DataBaseClass.ServerIP + " - " + AccountYearClass.DBName + " نسخه: 1.1.2." + ValvoToUtilityClass.ApplicationVersion.ToString();

            // In quick-sale-only mode, non-admin users get a 500 ms timer whose handler, attached
            // here, opens quick sale.
            if (CashClass.OpenJustQuickSale && ValvoToUtilityClass.CurrentUserID != BaseObjects.CustomerAdminUserID)
            {
                _tmrOpenQuickSale.Tick += new EventHandler(_tmrOpenQuickSale_Tick);
                _tmrOpenQuickSale.Interval = 500;
                _tmrOpenQuickSale.Start();
            }

            // The clock timer starts last; the earlier direct tick already showed the time.
            tmrRefreshTime.Start();
        }
    }
}
