/*
 * Handles the main window's menu and shortcut-key commands, mostly by building a form and passing
 * it to ShowForms, which either runs it as a centered modal dialog and then disposes it, or
 * attaches it as an MDI child of this window. Some commands first check a user permission, an
 * admin password or a confirmation prompt, and a few run database scripts directly. The status-bar
 * helpers write the cash amount, total get/pay and today's sale into labels, and the sale total is
 * refreshed each time a sale form opened through GoToSale raises its Sale event. ApplyPak turns
 * menu items on or off from the Maduls flags, and Dispose detaches the static cash-change handler.
 */
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Courier;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Personnel;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.SMS;
using ValvoTo.Forms.Buy;
using ValvoTo.Forms.Cash;
using ValvoTo.Forms.CS;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.GoodTag;
using ValvoTo.Forms.Kiosk;
using ValvoTo.Forms.Moein;
using ValvoTo.Forms.Personnel;
using ValvoTo.Forms.Report;
using ValvoTo.Forms.Sale;
using ValvoTo.Forms.Store;
using ValvoTo.Forms.Zensato;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.Dock;
using MyMessageBoxNamespace;
using RV2;
using ValvoTo.Classes.Moein;

namespace ValvoTo.Forms.Global
{
    public partial class ValvoToMainForm : ForInheritForm
    {
        #region Events

        private void tsmRefrenceGoodToSupplier_Click(object sender, System.EventArgs e)
        {
            // The form comes from its static Constructor factory rather than new, and is opened as
            // an MDI child (showdialog false), so it stays open beside other tabs.
            var frm = RefrenceGoodToSupplierForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmAccounts_Click(object sender, System.EventArgs e)
        {
            var frm = new AccountsGroupForm();
            ShowForms(frm, false);
        }

        private void tsmCloseAccountYear_Click(object sender, System.EventArgs e)
        {
            // Closing the account year needs an empty workspace, so when any MDI tab group exists
            // the user must agree to close every open form first; answering No leaves everything
            // as it is.
            if (this.PosuiPanelManager1.MdiTabGroups.Length > 0)
            {
                //if the user dont want to close other forms then breaks function
                if (MyMessageBox.Show("برای انجام این عملیات باید تمامی فرم های باز بسته شوند، آیا مایل به ادامه عملیات هستید؟",
                    "هشدار", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2,
                    MyMessageBoxIcon.Question) == DialogResult.No)
                    return;

                CloseAllForms();
            }

            // Checked again rather than assumed: CloseAllForms swallows errors and a form may stay
            // open, and in that case the year-closing dialog is not shown at all.
            if (this.PosuiPanelManager1.MdiTabGroups.Length == 0)
            {
                var frm = new CloseAccountYearForm();
                // Only an OK result ends the session; the three flags are set before Close so the
                // main form shuts down without its exit question and with ReLogin requested.
                if (frm.ShowDialog() == DialogResult.OK)
                {                    
                    AskQuestionForExit=false;
                    ReLogin = true;                    
                    ToolbarUserControl.ForceExit = true;
                    Close();
                }
            }
        }

        private void tsmGoodCodingSettings_Click(object sender, System.EventArgs e)
        {
            // The coding settings open only after the customer admin password dialog returns OK;
            // the password form is disposed whether or not it succeeded.
            var frmAdminPass = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);
            if (frmAdminPass.ShowDialog() == DialogResult.OK)
            {
                var frm = new GoodCodingSettingsForm();
                ShowForms(frm, true);
            }
            frmAdminPass.Dispose();
        }

        private void tsmDeleteData_Click(object sender, System.EventArgs e)
        {
            var frm = new DeleteDataForm();
            ShowForms(frm, true);
        }

        private void tsmTransferBuyDoc_Exit_Click(object sender, System.EventArgs e)
        {
            // Requires insert permission on TransferBuyDocsExit; without it no form is created and
            // only a warning is shown.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.TransferBuyDocsExit).AllowInsert)
            {
                var frm = TransferGoodsExitForm.Constructor();
                ShowForms(frm, false);
            }
            else
            {
                MyMessageBox.Show("شما اجازه انتقال فاکتور خرید ندارید", "هشدار", MyMessageBoxIcon.Warning);
            }
        }

        private void tsmTransferBuyDoc_Enter_Click(object sender, System.EventArgs e)
        {
            // Same rule as the exit transfer but checked against TransferBuyDocsEnter, and this
            // form opens modally.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.TransferBuyDocsEnter).AllowInsert)
            {
                var frm = new TransferGoodsEnterForm();
                ShowForms(frm, true);
            }
            else
            {
                MyMessageBox.Show("شما اجازه انتقال فاکتور خرید ندارید", "هشدار", MyMessageBoxIcon.Warning);
            }
        }

        private void tsmDiscountSettings_Click(object sender, System.EventArgs e)
        {
            var frm = new ValvoTo.Forms.DiscountTables.DiscountSettingForm();
            ShowForms(frm, true);
        }

        private void tsmCSCardexReport_Click(object sender, System.EventArgs e)
        {
            var frm = new ReportCSCardexForm();
            ShowForms(frm, false);
        }

        private void tsmShowDuplicateCS_Click(object sender, System.EventArgs e)
        {
            var frm = ShowDuplicateCSForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmRefreshAllCSSaleInClub_Click(object sender, System.EventArgs e)
        {
            // The club totals are pushed to the center server only when the global settings say
            // this install is connected to it; otherwise the click does nothing.
            if (GlobalSettingsClass.IsConnectToCenterServer)
            {
                CenterServerClass.InsertAllCSTotalSale();
            }
        }

        private void tsmEndAccountDuration_Click(object sender, System.EventArgs e)
        {
            var frm = ReportEndAccountDurationSupplierForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmCSShowCalls_Click(object sender, System.EventArgs e)
        {
            var frm = ShowCallHistoryForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmCSMoeinDetailReport_Click(object sender, System.EventArgs e)
        {
            var frm = new ValvoTo.Forms.Moein.CSDetailMoeinReportForm();
            ShowForms(frm, false);
        }

        private void tsmStokReport_Click(object sender, System.EventArgs e)
        {
            var frm = new ValvoTo.Forms.StokTaking.StokingGoodsReportForm();
            ShowForms(frm, false);
        }

        private void tsmEditCountOfGoods_Click(object sender, System.EventArgs e)
        {
            var frm = EditCountOfGoodsReportForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmStockTakingOfGoods_Click(object sender, System.EventArgs e)
        {
            var frm = new StockTakingOfGoodsReportForm();
            ShowForms(frm, false);
        }

        private void tsmTransfersGood_Click(object sender, System.EventArgs e)
        {
            var frm = new ReportTransfersGoodsForm();
            ShowForms(frm, false);
        }

        private void tsmCompareBuyPrices_Click(object sender, System.EventArgs e)
        {
            var frm = new CompareBuyPriceForm();
            ShowForms(frm, false);
        }

        private void tsmDiscountCart_Click(object sender, System.EventArgs e)
        {
            var frm = new Forms.DiscountTables.DiscountCartsForm();
            ShowForms(frm, false);
        }

        private void tsmPrintDeliverCash_Click(object sender, System.EventArgs e)
        {
            var frm = new DeliverCashPrintForm();
            ShowForms(frm, true);
        }

        private void tsmPersonnelGoodCommission_Click(object sender, System.EventArgs e)
        {
            var frm = CommissionInGoodForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmWizard_Click(object sender, System.EventArgs e)
        {
            var frm = new WizardForm();
            ShowForms(frm, true);
        }

        private void tsmRegGoodSerial_Click(object sender, System.EventArgs e)
        {
            var frm = GoodSerialForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmGoodSerialReport_Click(object sender, System.EventArgs e)
        {
            var frm = new GoodSerialReportForm();
            ShowForms(frm, false);
        }

        private void tsmBuyDetailReport_Click(object sender, System.EventArgs e)
        {
            var frm = ReportBuyDetailForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmTTMS_Click(object sender, System.EventArgs e)
        {
            var frm = TTMSFileForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmPriceList_Click(object sender, System.EventArgs e)
        {
            // This overload takes the permission kind, a display name and a flag; the price list
            // opens only when it returns true for AllowUpdate.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.PriceList, UserAllowsEnum.AllowUpdate, "لیست قیمت", true))
            {
                var frm = GoodPriceListForm.Constructor();
                ShowForms(frm, false);
            }
        }

        private void tsmGoodGift_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the price list, checked against GiftList with AllowUpdate.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.GiftList, UserAllowsEnum.AllowUpdate, "لیست هدیه", true))
            {
                var frm = GiftListForm.Constructor();
                ShowForms(frm, false);
            }
        }

        private void tsmBuyWithExcell_Click(object sender, System.EventArgs e)
        {
            var frm = BuyWithExcellForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmBuyWithAndroid_Click(object sender, System.EventArgs e)
        {
            // The Android form runs modally, so ShowForms returns only after it has closed and
            // been disposed.
            var frmAndroid = new buyWithAndroidForm();
            ShowForms(frmAndroid, true);

            var ohid = frmAndroid.OrderBuyHeaderID;
            // An empty Guid means no order was chosen; a non-empty OrderBuyHeaderID opens a
            // BuyForm for that order as an MDI child.
            if (frmAndroid.OrderBuyHeaderID != System.Guid.Empty)
            {
                var frm = new BuyForm(frmAndroid.OrderBuyHeaderID, true, false, false, false);
                ShowForms(frm, false);
            }
        }

        private void tsmImportCSByExcell_Click(object sender, System.EventArgs e)
        {
            var frm = ImportCSByExcelForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmRunScript_Click(object sender, System.EventArgs e)
        {
            var frm = new RunScriptForm();
            ShowForms(frm, false);
            return;
        }

        private void tsmAddDBToDefaultGoods_Click(object sender, System.EventArgs e)
        {
            // Adds the current database to the default-goods file and always reports completion
            // afterwards.
            DefaultGoodsForSuperMarketsClass.AddThisDBtoFile();
            MyMessageBox.Show("انجام شد", "", MyMessageBoxIcon.Information);
        }

        private void tsmSelvabexSettings_Click(object sender, System.EventArgs e)
        {
            // Opened directly as a modal dialog without ShowForms, so no Process handler is
            // attached to it, then disposed.
            var frm = new ValvoTo.Forms.Global.SelvabexSettingsForm();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsmChangeAllBuyGoodToLastBuy_Click(object sender, System.EventArgs e)
        {
            // Nothing runs unless the user answers Yes to the confirmation prompt.
            if (MyMessageBox.Show("ازانجام این عملیات اطمینان دارید؟", "", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button3,
                MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Runs the ChangeAllBuyPriceToLastBuy stored procedure; the success message
                // appears only when RunAnScript returns true.
                if (DataBaseClass.RunAnScript("EXEC ChangeAllBuyPriceToLastBuy", true))
                {
                    MyMessageBox.Show("عملیات با موفقیت انجام شد", "", MyMessageBoxIcon.Information);
                }
            }
        }

        private void tsmTV_Click(object sender, System.EventArgs e)
        {
            // Starts TV10.exe from the application's startup folder.
            System.Diagnostics.Process.Start(Application.StartupPath + @"\TV10.exe");
        }

        private void tsmSaleOperationChart_Click(object sender, System.EventArgs e)
        {
            var frm = new SaleOperationChart();
            ShowForms(frm, false);
        }

        private void tsmEShopCenterServer_Click(object sender, System.EventArgs e)
        {
            var frm = new EShopCenterServerSettingsForm();
            ShowForms(frm, true);
        }

        private void tsmEShopGoodGroups_Click(object sender, System.EventArgs e)
        {
            // The e-shop group form is shared with the kiosk item below; this one passes false and
            // the kiosk one passes true.
            var frm = Forms.EShop.EShopGoodGroupsForm.Constructor(false);
            ShowForms(frm, false);
        }

        private void tsmEditedSaleDoc_Click(object sender, System.EventArgs e)
        {
            var frm = ShowEditedSaleForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmKioskGoodGroups_Click(object sender, System.EventArgs e)
        {
            var frm = Forms.EShop.EShopGoodGroupsForm.Constructor(true);
            ShowForms(frm, false);
        }

        private void tsmKioskSettings_Click(object sender, System.EventArgs e)
        {
            var frm = new KioskSettingsForm();
            ShowForms(frm, true);
        }

        private void tsmDailyReport_Click(object sender, System.EventArgs e)
        {
            var frm = new DailyReportForm();
            ShowForms(frm, false);
        }

        private void tsmShowEShopOrders_Click(object sender, System.EventArgs e)
        {
            var frm = EShopOrderForm.Constructor(false);
            ShowForms(frm, false);
        }

        private void tsmWastGoodReport_Click(object sender, System.EventArgs e)
        {
            var frm = WastGoodsReportForm.Constructor();
            ShowForms(frm, false);
        }

        private void tsmTurnOnClubEdit_Click(object sender, System.EventArgs e)
        {
            // After confirmation, sets AllowClubEdit to 'True' on every row of tblCS, since the
            // UPDATE has no WHERE clause, then shows the success message.
            if (MyMessageBox.Show("آیا از انجام این عملیات اطمینان دارید؟",
                "اخطار", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                DataBaseClass.RunAnScript("UPDATE tblCS SET AllowClubEdit = 'True'");
                MyMessageBox.Show("عملیات با موفقیت انجام شد", "", MyMessageBoxIcon.Information);
            }
        }

        private void tsmHardwareLockID_Click(object sender, System.EventArgs e)
        {
        }

        private void tsmGoodSettings_Click(object sender, System.EventArgs e)
        {
            var frm = new GoodSettingsForm();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsmLockedScreen_Click(object sender, System.EventArgs e)
        {
            // Opens the current user's password dialog modally, so the main window stays blocked
            // until that dialog closes; Ctrl+L in ProcessCmdKey calls this same handler.
            var frmGetPass = new GetAdminPassForm(GetAdminPassForm.PasswordType.CurrentUser);
            frmGetPass.ShowDialog();
        }

        private void tsmPrintTag_Click(object sender, System.EventArgs e)
        {
            // GoodTagForm is given null here, so it starts without a preset argument.
            var frm = new GoodTagForm(null);
            ShowForms(frm, false);
        }

        private void tsmEShopSettings_Click(object sender, System.EventArgs e)
        {
            var frm = new ValvoTo.Forms.Eshop.EShopSettingsForm();
            frm.ShowDialog();
        }

        private void tsmEShopNewItems_Click(object sender, System.EventArgs e)
        {
            var frm = new ValvoTo.Forms.EShop.SelectGroupGoods(false, ValvoTo.Forms.EShop.SelectGroupGoods.FormType.SelectNewItems);
            frm.ShowDialog();
        }

        private void tsmEShopSpecialOffers_Click(object sender, System.EventArgs e)
        {
            var frm = new ValvoTo.Forms.EShop.SelectGroupGoods(false, ValvoTo.Forms.EShop.SelectGroupGoods.FormType.SelectSpecialOffers);
            frm.ShowDialog();
        }

        private void TsmGoodCountInStoreReport_Click(object sender, System.EventArgs e)
        {
            // Returns early when the user lacks select permission on GoodCountReport, so the
            // report form is never created.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodCountReport,
                UserAllowsEnum.AllowSelect, "گزارش موجودی کالا", true))
                return;

            var frm = new ValvoTo.Forms.Engin.GoodCountInStoreReportForm();
            ShowForms(frm, false);
        }

        private void tsmSendToMoadyan_Click(object sender, System.EventArgs e)
        {
            var frm = new SendToMoadyanForm();
            ShowForms(frm, false);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Opens a sale form from its factory with the caller line, customer id and the two
        /// sale-mode flags as given.
        /// </summary>
        private void GoToSale(string callerIDLine, System.Guid csid, bool quickSale, bool poseScaleSale)
        {
            var frmSale = SaleForm.Constructor(callerIDLine, csid, quickSale, poseScaleSale);
            // Removing the handler before adding it keeps a single subscription even if the
            // factory hands back a form that was already wired; each Sale event then refreshes the
            // sale total.
            frmSale.Sale -= saleForm_Sale;
            frmSale.Sale += saleForm_Sale;
            ShowForms(frmSale, false);
        }

        
        /// <summary>
        /// Writes the current cash amount into the status label, or "---" when the setting hides
        /// it.
        /// </summary>
        private void RefreshCashAccount()
        {
            if (GlobalSettingsClass.ShowCashAccount)
            {
                var cashAmount = CashDocClass.CurrentCashAmount;
                // The "#,#" format prints zero as an empty string, so 0 becomes "" and is replaced
                // by "0"; 1234567 becomes "1,234,567".
                lblCashAccount.Text = string.Format("{0:#,#}", cashAmount);
                if (lblCashAccount.Text == string.Empty)
                    lblCashAccount.Text = "0";
                // A negative balance such as -1500 prints as "-1,500" with a red background; zero
                // or more resets it to transparent.
                if (cashAmount < 0)
                    lblCashAccount.BackColor = System.Drawing.Color.Red;
                else
                    lblCashAccount.BackColor = System.Drawing.Color.Transparent;
            }
            else
                lblCashAccount.Text = "---";

            // The currency suffix is appended in both branches, so a hidden value shows as "---
            // ریال".
            lblCashAccount.Text += " ریال";
        }

        private void RefreshTotalGetPay()
        {
            if (GlobalSettingsClass.ShowTotalGetPay)
            {
                // Server date-time is passed as both range bounds, so the total covers the
                // selected cash on the server's current day rather than the local clock's.
                lblTotalGetPay.Text = string.Format("{0:#,#}",
                    MoeinClass.GetTotalGetPay(ValvoTo.Classes.Cash.CashClass.SelectedCash,
                        ValvoToUtilityClass.GetServerDateTime(), ValvoToUtilityClass.GetServerDateTime()));

                if (lblTotalGetPay.Text == string.Empty)
                    lblTotalGetPay.Text = "0";
            }
            else
                lblTotalGetPay.Text = "---";

            lblTotalGetPay.Text += " ریال";
        }

        private void RefreshTotalSale()
        {
            // The total is fetched and SpecialSMSSentClass.CheckSale runs before the visibility
            // check, so both happen even when the label shows "---".
            long totalSale = SaleHeaderDocClass.GetTotalSaleOfThisCashAndToday(true);
            SpecialSMSSentClass.CheckSale();
            if (GlobalSettingsClass.ShowTotalSale)
            {
                lblTotalSale.Text = string.Format("{0:#,#}", totalSale);
                if (lblTotalSale.Text == string.Empty)
                    lblTotalSale.Text = "0";
            }
            else
                lblTotalSale.Text = "---";

            lblTotalSale.Text += " ریال";
        }

        /// <summary>
        /// Central way to open a child form: modal forms are centered, shown and disposed here;
        /// non-modal forms become MDI children that are disposed by their own closing.
        /// </summary>
        public void ShowForms(System.Windows.Forms.Form form, bool showdialog)
        {
            // Only ForInheritForm descendants raise Process; their handler is removed then added
            // so opening the same instance twice never doubles the progress updates.
            var frm = form as ForInheritForm;
            if (frm != null)
            {
                frm.Process -= frm_ProcessOn;
                frm.Process += frm_ProcessOn;
            }

            if (showdialog)
            {
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                // Resetting to Normal before MdiParent is set makes the child open un-maximized
                // whatever state the designer gave it.
                form.WindowState = FormWindowState.Normal;
                form.MdiParent = this;
                // form_Closed is attached only on the MDI path, since modal forms are already
                // finished when ShowDialog returns.
                form.Closed += form_Closed;
                form.Show();
            }
        }

        /// <summary>
        /// Progress callback for child forms: a positive value adds to the bar, and zero or a
        /// negative value hides and resets it.
        /// </summary>
        private void frm_ProcessOn(int process)
        {
            try
            {
                if (process > 0)
                {
                    // An increment that would push the bar past 100 is dropped: at value 90, a
                    // step of 20 is ignored while a step of 10 reaches 100.
                    if (this.uiProgressBar1.Value + process <= 100)
                    {
                        this.uiProgressBar1.Visible = true;
                        this.uiProgressBar1.Value += process;
                        this.lblProgressBar.Text = "Please Wait";
                        // Refresh repaints at once so the bar moves even while the child form
                        // keeps the UI thread busy.
                        this.Refresh();
                    }
                }
                else
                {
                    this.uiProgressBar1.Visible = false;
                    this.uiProgressBar1.Value = 0;
                    this.lblProgressBar.Text = "Ready";
                }
            }
            catch (System.Exception ex)
            {
                // Any error while updating the bar is logged and swallowed, so the child's work
                // continues.
                LogExceptions.LogThis("Main", "frm_ProcessOn", ex, false);
            }
        }

        /// <summary>
        /// Builds the date label from the local clock converted to the Persian calendar, followed
        /// by the Persian weekday name.
        /// </summary>
        private void RefreshDate()
        {
            string currentDate = string.Empty;
            UserControls.Engin.PersianCalenderCombo.ConvertDate
                .ConvertDominiDateToPersianDate(ref currentDate, System.DateTime.Now);
            // When the converted text is longer than 10 characters, the tail after the first 10 is
            // moved in front with " - " between; for a 16-character string, characters 10 to 15
            // come first, then characters 0 to 9.
            if (currentDate.Length > 10)
                lblDate.Text = currentDate.Substring(10, currentDate.Length - 10) + " - " +
                               currentDate.Substring(0, 10);
            else
                lblDate.Text = currentDate;

            lblDate.Text += "  " + ValvoToUtilityClass.GetDayOfWeekPersianName(System.DateTime.Now.DayOfWeek);
        }

        /// <summary>
        /// Handler for SaleForm.Sale, wired in GoToSale.
        /// </summary>
        private void saleForm_Sale()
        {
            RefreshTotalSale();
        }

        /// <summary>
        /// Closes the form behind every tab of every MDI tab group.
        /// </summary>
        private void CloseAllForms()
        {
            try
            {
                // Both loops run from the last index down, so a tab or group that disappears on
                // closing does not shift the indexes still to be visited.
                for (var i = this.PosuiPanelManager1.MdiTabGroups.Length; i > 0; i--)
                {
                    for (var j = this.PosuiPanelManager1.MdiTabGroups[i - 1].MdiTabs.Length; j > 0; j--)
                    {
                        this.PosuiPanelManager1.MdiTabGroups[i - 1].MdiTabs[j - 1].Form.Close();
                    }
                }
            }
            catch
            {
                //e ignored
            }
        }

        /// <summary>
        /// Each caption/value label pair follows one global setting, so a caption is never shown
        /// without its value.
        /// </summary>
        private void SetLabels()
        {
            this.cccDate.Visible = GlobalSettingsClass.ShowDateAndTimeInMainForm;
            this.lblDate.Visible = GlobalSettingsClass.ShowDateAndTimeInMainForm;

            this.labelCommand1.Visible = GlobalSettingsClass.ShowUserNameInMainForm;
            this.lblUserName.Visible = GlobalSettingsClass.ShowUserNameInMainForm;

            this.labelCommand2.Visible = GlobalSettingsClass.ShowCashNameInMainForm;
            this.lblCashName.Visible = GlobalSettingsClass.ShowCashNameInMainForm;
        }

        private void ApplyPak()
        {
            // Both items are hidden unconditionally first; the Pak branches below still set
            // tsmSendToMoadyan.Enabled, but it stays invisible either way.
            this.toolStripMenuItem45.Visible = this.tsmSendToMoadyan.Visible
                = false;
            #region Pak =/= 0

            // A Pak of 1 disables the widest set of menus; a Pak of 2 disables a subset, leaving
            // treasury, duplicate customers, customer groups and SMS settings enabled; any other
            // value changes nothing here.
            if (Maduls.Pak == 1)
            {
                this.tsmTreasury.Enabled = false;
                this.tsmSaleOrder.Enabled = false;
                this.tsmBuyOrder.Enabled = false;
                this.tsmStore.Enabled = false;
                this.tsmShowDuplicateCS.Enabled = false;
                this.tsmCustomerGroups.Enabled = false;
                this.tsmImportCSByExcell.Enabled = false;
                this.tsmImportExcel.Enabled = false;
                this.tsmBuyWithExcell.Enabled = false;
                this.tsmSMSSettings.Enabled = false;
                this.tsmBuyWithAndroid.Enabled = false;
                this.tsmSendToMoadyan.Enabled = false;
            }
            if (Maduls.Pak == 2)
            {
                this.tsmSaleOrder.Enabled = false;
                this.tsmBuyOrder.Enabled = false;
                this.tsmStore.Enabled = false;
                this.tsmImportCSByExcell.Enabled = false;
                this.tsmImportExcel.Enabled = false;
                this.tsmBuyWithExcell.Enabled = false;
                this.tsmBuyWithAndroid.Enabled = false;
                this.tsmSendToMoadyan.Enabled = false;

            }

            #endregion

            #region SupplierReport

            // Supplier reports are enabled or disabled as a pair from one Maduls flag.
            this.tsmReportEnterExitGoodBySupplier.Enabled = Maduls.SupplierReport;
            this.tsmRefrenceGoodToSupplier.Enabled = Maduls.SupplierReport;

            #endregion

            #region Courier

            this.tsmCouriers.Enabled = Maduls.Courier;

            #endregion

            #region Personnel

            // Unlike the others, the personnel menu is hidden rather than disabled when its flag
            // is off.
            this.tsmPersonnel.Visible = Maduls.Personnel;

            #endregion

            #region Store

            // This block runs after the Pak block and overrides it: with the Store flag and Pak 1,
            // tsmStore is enabled again but its store management, store-to-store, waste transfer
            // and stocktaking items stay disabled.
            if (Maduls.Store)
            {
                if (Maduls.Pak == 1)
                {
                    this.tsmStore.Enabled = true;
                    this.tsmManageStores.Enabled = false;
                    this.tsmStoreToStore.Enabled = false;
                    this.tsmTransferToWasteStore.Enabled = false;
                    this.tsmStokTaking.Enabled = false;
                }
            }
            else
            {
                // Without the Store flag, device connection and both buy-document transfers are
                // disabled, whatever Pak is.
                this.tsmConnectToDevice.Enabled = false;
                this.tsmTransferBuyDoc_Exit.Enabled = false;
                this.tsmTransferBuyDoc_Enter.Enabled = false;
            }

            #endregion

            #region Eshop

            this.tsmEShop.Enabled = Maduls.EShop;

            #endregion

            #region GoodSerial

            // The chained assignment gives both serial menu items the same GoodSerial value.
            this.tsmGoodSerialReport.Enabled = this.tsmRegGoodSerial.Enabled = Maduls.GoodSerial;

            #endregion

            #region Kiosk

            this.tsmKiosk.Enabled = Maduls.Kiosk;

            #endregion

            #region Discount

            // All four discount items follow the single Discount flag.
            this.tsmDiscountTableOfCustomerGroup.Enabled = Maduls.Discount;
            this.tsmDiscountTableOfGoodGroup.Enabled = Maduls.Discount;
            this.tsmDiscountTableOfSaleInvoice.Enabled = Maduls.Discount;
            this.tsmDiscountCart.Enabled = Maduls.Discount;

            #endregion
        }

        #endregion

        #region Keyboard

        /// <summary>
        /// Global shortcut handler for the main window; keys are matched only on key-down messages.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 and 0x104 are the Win32 key-down and system key-down messages, so Alt
            // combinations are caught as well as plain keys.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                switch (keyData)
                {
                    // Alt+M selects the File menu and gives the menu strip focus.
                    case (Keys.M | Keys.Alt):
                        this.tsmFile.Select();
                        this.menuStrip1.Focus();
                        break;
                    case (Keys.M | Keys.Control):
                        var frm = ManageCustomersForm.Constructor();
                        ShowForms(frm, false);
                        break;
                    // Ctrl+H opens the ShowMoeinForm as an MDI child.
                    case (Keys.H | Keys.Control): //حساب تفصیلی
                        var coa = new ValvoTo.Forms.Moein.ShowMoeinForm();
                        ShowForms(coa, false);
                        break;
                    case Keys.F12:
                        var personnelInOutForm = new ValvoTo.Forms.Personnel.PersonnelInOutForm();
                        ShowForms(personnelInOutForm, true);
                        break;
                    case Keys.F11:
                        // F11 opens the good info form modally, directly rather than through
                        // ShowForms.
                        var goodInfoForm = new ValvoTo.Forms.Engin.ShowGoodInfoForm();
                        goodInfoForm.ShowDialog();
                        break;
                    case Keys.F6:
                        var manageGoodsForm = ManageGoodsForm.Constructor();
                        ShowForms(manageGoodsForm, false);
                        break;
                    case Keys.F7:
                        var saleReturnDocForm = SaleReturnDocForm.Constructor();
                        ShowForms(saleReturnDocForm, false);
                        break;
                    case Keys.F8:
                        // F8 allows only one BuyForm: if an MDI child is already a BuyForm it is
                        // brought forward and the method returns without creating another.
                        bool noBuyFormOpen = true;
                        for (int i = 0; i < MdiChildren.Length; i++)
                            if (MdiChildren[i] is BuyForm)
                            {
                                MdiChildren[i].Select();
                                noBuyFormOpen = false;
                                break;
                            }
                        if (noBuyFormOpen == false)
                            return false;
                        var buyForm = new BuyForm(false, true, false);
                        ShowForms(buyForm, false);
                        break;
                    case Keys.F9:
                        // F9 opens a plain sale with no caller line, an empty customer id and both
                        // sale-mode flags off.
                        GoToSale(string.Empty, System.Guid.Empty, false, false);
                        break;
                    case (Keys.L | Keys.Control):
                        // Ctrl+L reuses the lock-screen menu handler, passing null sender and
                        // arguments.
                        this.tsmLockedScreen_Click(null, null);
                        break;
                }
            }

            // Returning false reports every key as unhandled, so it still reaches the focused
            // control after any command above runs.
            return false;

        }

        #endregion

        private void tsmExportJson_Click(object sender, System.EventArgs e)
        {
            var frm = new ExportJsonForm();
            ShowForms(frm, true);
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The cash-changed handler is on a static event, which would keep a reference to this
            // form after closing, so it is detached before the usual component disposal.
            ValvoTo.Classes.Cash.CashDocClass.CashAmountChanged -= CashDocClass_CashAmountChanged;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #endregion

    }
}
