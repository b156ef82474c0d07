/*
 * Handles the main form's menu commands. Most handlers build a form, or a user control inside
 * ShowUserControlForm, for one feature and pass it to ShowForms; a few open the form with
 * ShowDialog instead. Backup and restore check CheckPermission and then use a file dialog. The
 * bulk switches for goods and customers need a Yes on a confirmation prompt and then an OK from
 * GetAdminPassForm. Restore first closes every open tab in PosuiPanelManager1, and on success sets
 * the exit and relogin flags before closing the main form. Some handlers then update shared
 * main-form state: alarmsUserControl1, mainFormUserControl1 and the tmrSendCashAmountSMS timer.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Forms.StokTaking;
using MyMessageBoxNamespace;
using Janus.Windows.UI.Dock;

namespace ValvoTo.Forms.Global
{
    public partial class ValvoToMainForm
    {
        #region User Panel

        private void tsmChangePassword_Click(object sender, EventArgs e)
        {
            Users.ChangePasswordForm frm = new Users.ChangePasswordForm();

            ShowForms(frm, true);
        }

        #endregion User Panel

        #region Basic Information Panel

        private void tsmLabelingSettings_Click(object sender, EventArgs e)
        {
            Labeling.LabelingSettingForm frm = new Forms.Labeling.LabelingSettingForm();

            ShowForms(frm, true);
        }

        private void tsmAlarmsSettings_Click(object sender, EventArgs e)
        {
            AlarmsSettingsForm frm = new AlarmsSettingsForm();

            ShowForms(frm, true);

            // Once ShowForms returns, the alarms panel reapplies its settings and is refreshed
            // with false passed to VeryForceRefresh, so it is brought in line with the settings
            // form right after that form is shown.
            alarmsUserControl1.ApplySettings();
            alarmsUserControl1.VeryForceRefresh(false);
        }

        private void tsmCloseAllForms_Click(object sender, EventArgs e)
        {
            // CloseAllForms is the same call the restore command uses to empty the tab groups
            // before it proceeds.
            CloseAllForms();
        }

        #endregion Basic Information Panel

        #region Needed Goods Panel

        private void tsmGoodWorkingReport_Click(object sender, EventArgs e)
        {
            // Every form in this file that comes from a static factory (Constructor, or
            // Constractor on SMSOutBoxForm) is passed to ShowForms with false as the second
            // argument.
            Engin.ReportGoodWorkingForm frm = Engin.ReportGoodWorkingForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmGoodCardexReport_Click(object sender, EventArgs e)
        {
            Engin.ReportGoodCardexForm frm = Engin.ReportGoodCardexForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmGoodStagnantReport_Click(object sender, EventArgs e)
        {
            Engin.ReportGoodStagnantForm frm = Engin.ReportGoodStagnantForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmGoodCountReport_Click(object sender, EventArgs e)
        {
            Engin.ReportGoodCountForm frm = Engin.ReportGoodCountForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmSalesroomInfo_Click(object sender, EventArgs e)
        {
            SalesroomInfoForm frm = new SalesroomInfoForm();

            ShowForms(frm, true);
        }

        #endregion Needed Goods Panel

        private void tsmSelectPrinter_Click(object sender, EventArgs e)
        {
            // The printer settings form is shown modally rather than through ShowForms. ShowDialog
            // does not dispose a form when it closes, so this handler disposes it itself.
            PrinterSettingForm frm = new PrinterSettingForm();

            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsmGoodPointToOrderReport_Click(object sender, EventArgs e)
        {
            Engin.ReportGoodPointToOrderForm frm = Engin.ReportGoodPointToOrderForm.Constructor();

            ShowForms(frm, false);
        }

        #region Users Panel

        private void tsmBackupDB_Click(object sender, EventArgs e)
        {
            // The backup needs insert permission on the Backup entry. When CheckPermission
            // refuses, the warning in the else branch is shown and no file dialog opens.
            if (Classes.Global.CheckUserPermission.CheckPermission(
                    ClassesNameEnum.Backup,
                    UserAllowsEnum.AllowInsert,
                    "تهیه نسخه پشتیبانی از بانک اطلاعاتی",
                    false
                )
            )
            {
                SaveFileDialog dlgSave = new SaveFileDialog();
                // Only .bak files are listed in the save dialog.
                dlgSave.Filter = "Backup (*.bak)|*.bak";

                // The file name is also checked for emptiness, so an OK result without a name does
                // nothing.
                if (dlgSave.ShowDialog() == DialogResult.OK && dlgSave.FileName != string.Empty)
                {
                    string comkamlfile = dlgSave.FileName;
                    // GetExtension is compared with ".bak" exactly. A name like "daily" becomes
                    // "daily.bak", "daily.txt" becomes "daily.txt.bak", and a name already ending
                    // in .bak is used unchanged.
                    if (System.IO.Path.GetExtension(comkamlfile) != ".bak")
                    {
                        comkamlfile += ".bak";
                    }

                    // The success message appears only when GetBackup returns true; on false this
                    // handler shows nothing more.
                    if (Classes.Global.DataBaseClass.GetBackup(comkamlfile))
                    {
                        MyMessageBox.Show("نسخه پشتیبان با موفقیت ذخیره شد", "تهیه نسخه پشتیبان", MyMessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MyMessageBox.Show("شما اجازه (ذخیره فایل پشتیبان) را ندارید", "نسخه پشتیبان", MyMessageBoxIcon.Warning);
            }
        }

        private void tsmRestoreDB_Click(object sender, EventArgs e)
        {
            // Restoring requires that no MDI tab groups are open. When some are, the user is asked
            // first, and answering No returns before anything is closed.
            if (PosuiPanelManager1.MdiTabGroups.Length != 0)
            {
                if (MyMessageBox.Show("برای انجام این عملیات باید تمامی فرم های باز بسته شوند، آیا مایل به ادامه عملیات هستید؟", "هشدار", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                CloseAllForms();
            }
            // Tested again after CloseAllForms. If any tab group is still open at this point, the
            // restore is skipped without a message.
            if (PosuiPanelManager1.MdiTabGroups.Length == 0)
            {
                // The permission is checked only after the forms have been closed. A user without
                // Restore insert permission therefore has their open forms closed before the
                // refusal message appears.
                if (Classes.Global.CheckUserPermission.CheckPermission(
                        ClassesNameEnum.Restore,
                        UserAllowsEnum.AllowInsert,
                        "بازیابی بانک اطلاعاتی",
                        false
                    )
                )
                {
                    OpenFileDialog dlgOpen = new OpenFileDialog();

                    dlgOpen.Filter = "Backup (*.bak)|*.bak";

                    if (dlgOpen.ShowDialog() == DialogResult.OK && dlgOpen.FileName != string.Empty)
                    {
                        // The restore targets the database named by AccountYearClass.DBName, with
                        // the three flags passed as they stand.
                        if (Classes.Global.DataBaseClass.Restore(
                                dlgOpen.FileName,
                                Classes.OtherTables.AccountYearClass.DBName,
                                true, true, false))
                        {
                            MyMessageBox.Show("نسخه پشتیبان با موفقیت بازیابی شد، برنامه دوباره راه اندازی خواهد شد", "بازیابی نسخه پشتیبان", MyMessageBoxIcon.Information);
                            // AskQuestionForExit is cleared, and ReLogin and
                            // ToolbarUserControl.ForceExit are set, before Close(). Any logic that
                            // reads these values while the form closes therefore sees the
                            // post-restore state.
                            AskQuestionForExit = false;
                            ReLogin = true;
                            UserControls.Global.ToolbarUserControl.ForceExit = true;
                            Close();
                        }
                    }
                }
                else
                {
                    MyMessageBox.Show("شما اجازه (بازیابی فایل پشتیبان) را ندارید", "نسخه پشتیبان", MyMessageBoxIcon.Warning);
                }
            }
        }

        #endregion Users Panel

        #region Commercialization

        private void tsmManageRevenue_Click(object sender, EventArgs e)
        {
            // ManageRevenueForm gets false from its factory, while ManageOutlaysForm in the next
            // handler gets true.
            Forms.DebtorCreditorNotic.ManageRevenueForm frm = Forms.DebtorCreditorNotic.ManageRevenueForm.Constructor(false);

            ShowForms(frm, false);
        }

        private void tsmManageOutlay_Click(object sender, EventArgs e)
        {
            Forms.DebtorCreditorNotic.ManageOutlaysForm frm = Forms.DebtorCreditorNotic.ManageOutlaysForm.Constructor(true);

            ShowForms(frm, false);
        }

        private void tsmCreditorNotice_Click(object sender, EventArgs e)
        {
            // Creditor and debtor notices share CreditorDebtorNoticeReportForm; only the Type
            // value passed to Constructor differs.
            Forms.DebtorCreditorNotic.CreditorDebtorNoticeReportForm frm = Forms.DebtorCreditorNotic.CreditorDebtorNoticeReportForm.Constructor(Forms.DebtorCreditorNotic.CreditorDebtorNoticeReportForm.Type.Creditor);

            ShowForms(frm, false);
        }

        private void tsmDebtorNotice_Click(object sender, EventArgs e)
        {
            Forms.DebtorCreditorNotic.CreditorDebtorNoticeReportForm frm = Forms.DebtorCreditorNotic.CreditorDebtorNoticeReportForm.Constructor(Forms.DebtorCreditorNotic.CreditorDebtorNoticeReportForm.Type.Debtor);

            ShowForms(frm, false);
        }

        private void tsmBuyOutlay_Click(object sender, EventArgs e)
        {
            // The same DebtorCreditorNoticUserControl setup (Debtor type, true) backs both this
            // command and tsmBuyAmval_Click. The two differ only in the title passed to
            // ShowUserControlForm.
            UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl userControl = new UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl(UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl.Type.Debtor, true);
            ShowUserControlForm frm = new ShowUserControlForm(userControl, "خرید هزینه ای");
            // The host form is maximized before ShowForms receives it.
            frm.WindowState = FormWindowState.Maximized;

            ShowForms(frm, false);
        }

        private void tsmBuyAmval_Click(object sender, EventArgs e)
        {
            UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl userControl = new UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl(UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl.Type.Debtor, true);
            ShowUserControlForm frm = new ShowUserControlForm(userControl, "خرید اموال");
            frm.WindowState = FormWindowState.Maximized;

            ShowForms(frm, false);
        }

        #endregion Commercialization

        #region Accounting

        private void tsmEditLists_Click(object sender, EventArgs e)
        {
            Engin.EditPropListForm frm = new Forms.Engin.EditPropListForm(null, false);

            ShowForms(frm, true);
        }

        private void tsmShowSaleReturnDocs_Click(object sender, EventArgs e)
        {
            Sale.ShowReturnSaleDocsForm frm = Sale.ShowReturnSaleDocsForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmShowBuyReturnDocs_Click(object sender, EventArgs e)
        {
            Buy.ShowReturnBuyDocsForm frm = Buy.ShowReturnBuyDocsForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmUserInOutReport_Click(object sender, EventArgs e)
        {
            Users.UserInOutReportForm frm = Users.UserInOutReportForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmUpdateDB_Click(object sender, EventArgs e)
        {
            // UpdateDB(true) runs only when the admin password form closes with OK. The password
            // form is disposed on every path, OK or not.
            GetAdminPassForm passFrom = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);

            if (passFrom.ShowDialog() == DialogResult.OK)
            {
                Classes.Global.DataBaseClass.UpdateDB(true);
            }

            passFrom.Dispose();
        }

        #endregion Accounting

        #region TransferAccount

        private void tsmTransferAccount_Click(object sender, EventArgs e)
        {
            TransferAccount.TransferAccountForm frm = new TransferAccount.TransferAccountForm();

            ShowForms(frm, true);
        }

        #endregion TransferAccount

        #region Cash

        private void tsmCashBriefReport_Click(object sender, EventArgs e)
        {
            Cash.CashBriefReportForm frm = Cash.CashBriefReportForm.Constructor();

            ShowForms(frm, false);
        }

        #endregion Cash

        #region SMS

        private void tsmSendManualSMS_Click(object sender, EventArgs e)
        {
            SMS.SendManualSMSForm frm = new SMS.SendManualSMSForm(string.Empty);

            ShowForms(frm, true);
        }

        private void tsmSMSCredit_Click(object sender, EventArgs e)
        {
            // GetCredit signals failure by returning -1 and fills error through the ref parameter.
            // The text shown in that case is whatever GetCredit put there.
            string error = string.Empty;
            long credit = Classes.SMS.SendSMSClass.GetCredit(ref error);

            if (credit == -1)
            {
                MyMessageBox.Show(error, "خطا", MyMessageBoxIcon.Error);
            }
            else
            {
                // The custom format "#,#" groups thousands, so 1234567 gives "1,234,567", but it
                // renders zero as an empty string.
                string strCredit = $"{credit:#,#}";

                // That empty result for a zero credit is replaced with "0", so the message never
                // shows empty parentheses.
                if (strCredit == string.Empty)
                {
                    strCredit = "0";
                }

                MyMessageBox.Show("میزان اعتبار باقی مانده (" + strCredit + ") پیامک میباشد", "میزان اعتبار باقی مانده", MyMessageBoxIcon.Information);
            }
        }

        private void tsmInboxSMS_Click(object sender, EventArgs e)
        {
            SMS.SMSInboxForm frm = SMS.SMSInboxForm.Constructor();

            ShowForms(frm, false);
        }

        #endregion SMS

        #region Notepad

        private void tsmNotes_Click(object sender, EventArgs e)
        {
            // The notes form is modal and is disposed by this handler after it closes.
            Notes.ShowNotesForm frm = new Notes.ShowNotesForm();

            frm.ShowDialog();
            frm.Dispose();

            // Unread notes are refreshed only when mainFormUserControl1 exists and is visible;
            // otherwise nothing is refreshed.
            if (mainFormUserControl1 != null && mainFormUserControl1.Visible)
            {
                mainFormUserControl1.RefreshUnreadNotes();
            }
        }

        #endregion Notepad

        #region Multimedia

        private void tsmCalender_Click(object sender, EventArgs e)
        {
            Remembers.ShowCalenderForm frm = new Forms.Remembers.ShowCalenderForm();

            frm.ShowDialog();
            frm.Dispose();
        }

        #endregion Multimedia

        #region Management

        private void tsmProfitChart_Click(object sender, EventArgs e)
        {
            // This check uses the three-argument form of CheckPermission, unlike most checks in
            // this file, which pass an explicit fourth bool.
            if (Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.ProfitAndLoss, UserAllowsEnum.AllowSelect, "سودو زیان"))
            {
                UserControls.Global.ColumnChartUserControl userControl = new UserControls.Global.ColumnChartUserControl();
                ShowUserControlForm frm = new ShowUserControlForm(userControl, "نمودار سود و زیان");

                ShowForms(frm, false);

                // The progress bar form is closed after ShowForms returns with the chart form.
                Classes.Global.ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        #endregion Management

        #region Group Management

        private void tsmShowoodInfo_Click(object sender, EventArgs e)
        {
            Engin.ShowGoodInfoForm frm = new Engin.ShowGoodInfoForm();

            frm.ShowDialog();
        }

        private void tsmCalculator_Click(object sender, EventArgs e)
        {
            // Process.Start can return null when no new process is started, hence the null check.
            // WaitForInputIdle then blocks this handler until the calculator's message loop is
            // idle.
            System.Diagnostics.Process calculator = System.Diagnostics.Process.Start("calc.exe");

            if (calculator != null)
            {
                calculator.WaitForInputIdle();
            }
        }

        private void tsmDictionary_Click(object sender, EventArgs e)
        {
            Dictionary.DictionaryForm frm = new Dictionary.DictionaryForm();

            // The dictionary form is built with new but still passed to ShowForms with false.
            ShowForms(frm, false);
        }

        private void tsmSMSSettings_Click(object sender, EventArgs e)
        {
            SMS.SMSSettingsForm frm = new SMS.SMSSettingsForm();

            ShowForms(frm, true);
        }

        private void tsmShowSMSLogs_Click(object sender, EventArgs e)
        {
            SMS.SMSOutBoxForm frm = SMS.SMSOutBoxForm.Constractor();

            ShowForms(frm, false);
        }

        private void tsmHelp_Click(object sender, EventArgs e)
        {
        }

        private void tsmContactUs_Click(object sender, EventArgs e)
        {
            ContactUsForm frm = new ContactUsForm();

            ShowForms(frm, true);
        }

        private void tsmContactSelvabexService_Click(object sender, EventArgs e)
        {
            ContactSelvabexServiceForm frm = new ContactSelvabexServiceForm();

            ShowForms(frm, true);
        }

        private void tsmAboutUs_Click(object sender, EventArgs e)
        {
            AboutUsForm frm = new AboutUsForm();

            ShowForms(frm, true);
        }

        private void tsmShowAllTransferDoc_Click(object sender, EventArgs e)
        {
            TransferAccount.ShowTransferAccountDocsForm frm = TransferAccount.ShowTransferAccountDocsForm.Constructor();

            ShowForms(frm, false);
        }

        #endregion Group Management

        #region Inventory

        private void tsmEditCount_Click(object sender, EventArgs e)
        {
            // Either permission is enough: the form opens if the user may update EditGoodCountAdd
            // or EditGoodCountRemove, and with neither a stop message is shown. Because ||
            // short-circuits, the second check runs only when the first one fails.
            if (
                Classes.Global.CheckUserPermission.CheckPermission(
                    ClassesNameEnum.EditGoodCountAdd,
                    UserAllowsEnum.AllowUpdate,
                    "ویرایش موجودی",
                    false
                ) ||
                Classes.Global.CheckUserPermission.CheckPermission(
                    ClassesNameEnum.EditGoodCountRemove,
                    UserAllowsEnum.AllowUpdate,
                    "ویرایش موجودی",
                    false
                )
            )
            {
                Engin.EditGoodCountForm frm = Forms.Engin.EditGoodCountForm.Constructor();

                // The form returned by Constructor is shown only if it has not already been
                // disposed.
                if (!frm.IsDisposed)
                {
                    ShowForms(frm, false);
                }
            }
            else
            {
                MyMessageBox.Show("شما اجازه وایرایش موجودی را ندارید", "ویرایش موجودی", MyMessageBoxIcon.Stop);
            }
        }

        private void tsmImportExcel_Click(object sender, EventArgs e)
        {
            Classes.Goods.Good.ImportExcel();
        }

        #endregion Inventory

        #region Group Inventory

        private void tsmExit_Click(object sender, EventArgs e)
        {
            // Closes the main form without changing any of the flags the restore path sets before
            // its Close().
            Close();
        }

        #endregion Group Inventory

        #region Group Time Clock

        private void tsmConnectToDevice_Click(object sender, EventArgs e)
        {
            StokTakingOnlineForm frm = new StokTakingOnlineForm();

            ShowForms(frm, true);
        }

        private void tsmSaleReportByGroupAndGood_Click(object sender, EventArgs e)
        {
            // This check passes true as the fourth argument and has no else branch, so this
            // handler itself shows nothing when permission is refused.
            if (Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GoodByGroupAndGoodReport, UserAllowsEnum.AllowSelect, "گزارش فروش گروه/کالا", true)
               )
            {
                Sale.ReportSaleByGoodAndGroupForm frm = Sale.ReportSaleByGoodAndGroupForm.Constructor();

                // As with the edit-count command, a form that comes back already disposed from
                // Constructor is not shown.
                if (!frm.IsDisposed)
                {
                    ShowForms(frm, false);
                }
            }
        }

        #endregion Group Time Clock

        #region Settings Panel

        private void tsmVFDSettings_Click(object sender, EventArgs e)
        {
            VFD.VFDSettingsForm frm = new VFD.VFDSettingsForm();

            ShowForms(frm, true);
        }

        private void tsmBalanceSettings_Click(object sender, EventArgs e)
        {
            Scale.ScaleSettingsForm frm = new Scale.ScaleSettingsForm();

            ShowForms(frm, true);
        }

        #endregion Settings Panel

        private void tsmRemoveGoods_Click(object sender, EventArgs e)
        {
            // This confirmation defaults to the second button, while the restore prompt defaults
            // to the first. RemoveEmptyGoods runs only on an explicit Yes.
            if (MyMessageBox.Show("آیا از حذف کالاها اطمینان دارید؟", "خذف کالا", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                Classes.Goods.Good.RemoveEmptyGoods();
            }
        }

        private void tsmSendComercialSMS_Click(object sender, EventArgs e)
        {
            if (Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.SendSMS, UserAllowsEnum.AllowInsert, "ارسال پیام", true))
            {
                Forms.CS.SendComercialSMSForm frm = new Forms.CS.SendComercialSMSForm();

                ShowForms(frm, true);
            }
        }

        private void tsmNegativeOn_Click(object sender, EventArgs e)
        {
            // This bulk switch has a two-step gate: a Yes on the confirmation, then OK from
            // GetAdminPassForm. NegativeProperty(true) runs only after both, and the password form
            // is disposed however it closed.
            if (MyMessageBox.Show("آیا از انجام این عملیات اطمینان دارید؟", "اخطار", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                GetAdminPassForm passFrom = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);

                if (passFrom.ShowDialog() == DialogResult.OK)
                {
                    Classes.Goods.Good.NegativeProperty(true);
                }

                passFrom.Dispose();
            }
        }

        private void tsmTaxOn_Click(object sender, EventArgs e)
        {
            // Same two-step gate as the negative switch. TaxProperty(true) here and
            // TaxProperty(false) in tsmTaxOff_Click are the on and off pair.
            if (MyMessageBox.Show("آیا از انجام این عملیات اطمینان دارید؟", "اخطار", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                GetAdminPassForm passFrom = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);

                if (passFrom.ShowDialog() == DialogResult.OK)
                {
                    Classes.Goods.Good.TaxProperty(true);
                }

                passFrom.Dispose();
            }
        }

        private void tsmTaxOff_Click(object sender, EventArgs e)
        {
            if (MyMessageBox.Show("آیا از انجام این عملیات اطمینان دارید؟", "اخطار", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                GetAdminPassForm passFrom = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);

                if (passFrom.ShowDialog() == DialogResult.OK)
                {
                    Classes.Goods.Good.TaxProperty(false);
                }

                passFrom.Dispose();
            }
        }

        private void tsmCustomerCreditOn_Click(object sender, EventArgs e)
        {
            if (MyMessageBox.Show("آیا از انجام این عملیات اطمینان دارید؟", "اخطار", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                GetAdminPassForm passFrom = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);

                if (passFrom.ShowDialog() == DialogResult.OK)
                {
                    // The UPDATE has no WHERE clause, so every row in tblCS gets CanCredit set to
                    // the string 'True'. tsmCustomerCreditOff_Click writes 'False' the same way.
                    Classes.Global.DataBaseClass.RunAnScript("UPDATE tblCS SET CanCredit = 'True'");

                    MyMessageBox.Show("عملیات با موفقیت انجام شد", string.Empty, MyMessageBoxIcon.Information);
                }

                passFrom.Dispose();
            }
        }

        private void tsmCustomerCreditOff_Click(object sender, EventArgs e)
        {
            if (MyMessageBox.Show("آیا از انجام این عملیات اطمینان دارید؟", "اخطار", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                GetAdminPassForm passFrom = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);

                if (passFrom.ShowDialog() == DialogResult.OK)
                {
                    Classes.Global.DataBaseClass.RunAnScript("UPDATE tblCS SET CanCredit = 'False'");

                    MyMessageBox.Show("عملیات با موفقیت انجام شد", string.Empty, MyMessageBoxIcon.Information);
                }

                passFrom.Dispose();
            }
        }

        private void tsmSaleDetailReport_Click(object sender, EventArgs e)
        {
            Sale.ReportSaleDetailForm frm = Sale.ReportSaleDetailForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmCashReport_Click(object sender, EventArgs e)
        {
            Cash.CashReportForm frm = Cash.CashReportForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmNegativeOff_Click(object sender, EventArgs e)
        {
            if (MyMessageBox.Show("آیا از انجام این عملیات اطمینان دارید؟", "اخطار", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                GetAdminPassForm passFrom = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);

                if (passFrom.ShowDialog() == DialogResult.OK)
                {
                    // Counterpart of tsmNegativeOn_Click, with the same confirmation and password
                    // gate but passing false.
                    Classes.Goods.Good.NegativeProperty(false);
                }

                passFrom.Dispose();
            }
        }

        private void tsmManagePersonnel_Click(object sender, EventArgs e)
        {
            Forms.Personnel.ManagePersonnelForm frm = Forms.Personnel.ManagePersonnelForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmProfitAndLoss_Click(object sender, EventArgs e)
        {
            Forms.Moein.ProfitAndLossForm frm = new Forms.Moein.ProfitAndLossForm();

            ShowForms(frm, true);
        }

        private void tsmPersonnelCommission_Click(object sender, EventArgs e)
        {
            Forms.Personnel.PersonnelCommissionForm frm = Forms.Personnel.PersonnelCommissionForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmReportPersonnelSaleGood_Click(object sender, EventArgs e)
        {
            Forms.Personnel.ReportPersonnelSaleGoodForm frm = Forms.Personnel.ReportPersonnelSaleGoodForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmPersonnelCommisionSettings_Click(object sender, EventArgs e)
        {
            // Opened modally with ShowDialog instead of through ShowForms.
            Forms.Personnel.PersonnelCommissionSettingsForm frm = new Forms.Personnel.PersonnelCommissionSettingsForm();

            frm.ShowDialog();
        }

        private void tsmLoginLogoutPersonnel_Click(object sender, EventArgs e)
        {
            Forms.Personnel.PersonnelInOutForm frm = new Forms.Personnel.PersonnelInOutForm();

            ShowForms(frm, true);
        }

        private void tsmPersonnelInOutReport_Click(object sender, EventArgs e)
        {
            Forms.Personnel.PersonnelInOutReportForm frm = Forms.Personnel.PersonnelInOutReportForm.Constructor();

            ShowForms(frm, false);
        }

        #region PayToPersonnel

        private void tsmPayToPersonnel_Click(object sender, EventArgs e)
        {
            Forms.Personnel.PayToPersonnelForm frm = Forms.Personnel.PayToPersonnelForm.Constructor();

            ShowForms(frm, false);
        }

        #endregion PayToPersonnel

        private void tsmGoodAccountReport_Click(object sender, EventArgs e)
        {
            // ReportGoodAccountForm is built with new but passed to ShowForms with false, like the
            // factory-built reports.
            Engin.ReportGoodAccountForm frm = new Engin.ReportGoodAccountForm();

            ShowForms(frm, false);
        }

        private void tsmCustomerEditFirstAccount_Click(object sender, EventArgs e)
        {
            // EditFirstAccountForm serves customers, suppliers and branches; the CallBy value each
            // handler passes selects which one.
            Moein.EditFirstAccountForm frm = new Moein.EditFirstAccountForm(Moein.EditFirstAccountForm.CallBy.Customers);

            ShowForms(frm, true);
        }

        private void tsmEditBuyUnitPrice_Click(object sender, EventArgs e)
        {
            // There is no confirmation prompt here; the admin password alone decides whether the
            // buy unit price editor opens.
            GetAdminPassForm passFrom = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);

            if (passFrom.ShowDialog() == DialogResult.OK)
            {
                Buy.EditBuyUnitPriceForm frm = new Buy.EditBuyUnitPriceForm();

                // This form is built with new but passed to ShowForms with false, and only after
                // the password step succeeds.
                ShowForms(frm, false);
            }

            passFrom.Dispose();
        }

        private void tsmDeletedSaleDoc_Click(object sender, EventArgs e)
        {
            Sale.ShowDeletedSaleForm frm = Sale.ShowDeletedSaleForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmSupplierEditFirstAccount_Click(object sender, EventArgs e)
        {
            Moein.EditFirstAccountForm frm = new Moein.EditFirstAccountForm(Moein.EditFirstAccountForm.CallBy.Supplier);

            ShowForms(frm, true);
        }

        private void tsmSendSpecialSMSSettings_Click(object sender, EventArgs e)
        {
            GetAdminPassForm passFrom = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);

            if (passFrom.ShowDialog() == DialogResult.OK)
            {
                SMS.SendSpecialSMSForm frm = new SMS.SendSpecialSMSForm();

                ShowForms(frm, true);

                // The timer runs only when SendInTime is true and TimeCellphones is non-empty. For
                // example, SendInTime true with an empty TimeCellphones stops it. The settings are
                // read after ShowForms returns, so the values at that point decide the timer's
                // state.
                if (Classes.SMS.SendSpecialSMSSettingsClass.SendInTime &&
                    Classes.SMS.SendSpecialSMSSettingsClass.TimeCellphones != string.Empty)
                {
                    tmrSendCashAmountSMS.Start();
                }
                else
                {
                    tmrSendCashAmountSMS.Stop();
                }
            }

            passFrom.Dispose();
        }

        private void tsmStoreToStoreReport_Click(object sender, EventArgs e)
        {
            Store.StoreToStoreReportForm frm = Store.StoreToStoreReportForm.Constructor(false);

            ShowForms(frm, false);
        }

        private void tsmUniqueGoodByProp_Click(object sender, EventArgs e)
        {
            Engin.UniqueGoodByPropForm frm = new Forms.Engin.UniqueGoodByPropForm();

            // UniqueGoodByPropForm is opened modally with ShowDialog rather than through
            // ShowForms.
            frm.ShowDialog();
        }

        private void tsmEditBranchFirstAccount_Click(object sender, EventArgs e)
        {
            Moein.EditFirstAccountForm frm = new Moein.EditFirstAccountForm(Moein.EditFirstAccountForm.CallBy.Branch);

            ShowForms(frm, true);
        }

        private void tsmBankReport_Click(object sender, EventArgs e)
        {
            Bank_Branch_Cheque.BankBranchReportForm frm = Bank_Branch_Cheque.BankBranchReportForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmRegisterAgain_Click(object sender, EventArgs e)
        {
            // Only an explicit No aborts; Yes continues to the admin password step.
            if (MyMessageBox.Show("در صورت اشتباه وارد کردن کد دستیابی برنامه غیر قابل استفاده خواهد شد، آیا ادامه میدهید؟", "ثبت مجدد برنامه", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            GetAdminPassForm passFrom = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);

            if (passFrom.ShowDialog() == DialogResult.OK)
            {
                // The first date from MoeinClass is converted to the Persian calendar through a
                // ref string. The registration form then gets both forms of the date, with PCCode
                // taken from RV2.PCCCodeClass.GetPccCode.
                DateTime firstDate = Classes.Moein.MoeinClass.GetFirstDate();

                string persianFirstDate = string.Empty;
                UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref persianFirstDate, firstDate);

                Registration.frmRegistration frm = new Registration.frmRegistration(firstDate, persianFirstDate)
                {
                    PCCode = RV2.PCCCodeClass.GetPccCode
                };

                ShowForms(frm, true);
            }
        }

        private void tsmImportData_Click(object sender, EventArgs e)
        {
            ImportData.ImportDataForm frm = new ImportData.ImportDataForm();

            ShowForms(frm, true);
        }

        private void tsmCenterServer_Click(object sender, EventArgs e)
        {
            CenterServerSettingsForm frm = new CenterServerSettingsForm();

            ShowForms(frm, true);
        }

        private void tsmShowLogExceptions_Click(object sender, EventArgs e)
        {
            ShowLogExceptionsForm frmShowLogExceptions = new ShowLogExceptionsForm();

            // The exception log viewer is opened modally with ShowDialog rather than through
            // ShowForms.
            frmShowLogExceptions.ShowDialog();
        }

        private void tsmReturnBuyWithoutDoc_Click(object sender, EventArgs e)
        {
            Buy.BuyReturnWithoutInvoiceForm frm = Buy.BuyReturnWithoutInvoiceForm.Constructor();

            ShowForms(frm, false);
        }

        private void tsmReportEnterExitGoodBySupplier_Click_1(object sender, EventArgs e)
        {
            // The sales-by-supplier report follows the same factory-and-ShowForms(false) pattern
            // as the other reports.
            Sale.ReportSaleBySupplierForm form = Sale.ReportSaleBySupplierForm.Constructor();

            ShowForms(form, false);
        }
    }
}
