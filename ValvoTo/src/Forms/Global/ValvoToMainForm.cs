/*
 * Builds and starts the application's main window; the designer fields for its menus, ribbon
 * labels, panels and timers are listed first. The constructor runs InitializeComponent and arms a
 * 30-minute lock timer only when the program is neither software-locked nor in trial. It then
 * takes a named mutex and subscribes this instance to events reached through CashDocClass, the
 * message box form, the two sale return forms, SaleHeaderDocClass and BranchClass. Next it sets
 * menu visibility and enabled state from the alarm permission, the current user ID and
 * SoftwareLock, before ApplyPak and SetLabels run. MainForm_Load does two start-up steps on a
 * worker thread and then hands over to ValvoToMainForm_Load on the UI thread, and the quick-sale
 * timer tick hides the menu and alarm panel before calling GoToSale.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.EditControls;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using Janus.Windows.GridEX;
using ValvoTo.Forms.Global;
using ValvoTo.Classes;
using ValvoTo.Classes.Cash;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Arvin.Model;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Arvin.Net;
using Janus.Windows.Common;
using System.Web.Services.Description;
using System.Threading;
using System.Threading.Tasks;

namespace ValvoTo.Forms.Global
{
    public partial class ValvoToMainForm : ForInheritForm
    {
        #region Controls
        /// <summary>
        /// Designer container for the form's non-control components, such as the Windows Forms
        /// timers declared below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar2;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar2;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar2;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar2;
        private Janus.Windows.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private Janus.Windows.EditControls.UIProgressBar uiProgressBar1;
        private Janus.Windows.Ribbon.ContainerControlCommand containerControlCommand1;
        private Janus.Windows.Ribbon.LabelCommand lblUserName;
        private System.Windows.Forms.Timer tmrRefreshTime;
        private Janus.Windows.Ribbon.LabelCommand labelCommand1;
        private System.Windows.Forms.Timer tmrStartTimer;
        private Janus.Windows.UI.Dock.UIPanel uiPanel0;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel0Container;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmUsers;
        private System.Windows.Forms.ToolStripMenuItem tsmUsersManager;
        private System.Windows.Forms.ToolStripMenuItem tsmUserGroupsAndPermission;
        private System.Windows.Forms.ToolStripMenuItem tsmFile;
        private System.Windows.Forms.ToolStripMenuItem tsmLogout;
        private System.Windows.Forms.ToolStripMenuItem tsmCloseAllForms;
        private System.Windows.Forms.ToolStripMenuItem tsmExit;
        private System.Windows.Forms.ToolStripMenuItem tsmChangePassword;
        private System.Windows.Forms.ToolStripMenuItem tsmSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmShortCuts;
        private System.Windows.Forms.ToolStripMenuItem tsmManageSale;
        private System.Windows.Forms.ToolStripMenuItem tsmSale;
        private System.Windows.Forms.ToolStripMenuItem tsmGoods;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodGroupManager;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodManager;
        private System.Windows.Forms.ToolStripMenuItem tsmSearchGood;
        private System.Windows.Forms.ToolStripMenuItem tsmGlobalSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmCash;
        private System.Windows.Forms.ToolStripMenuItem tsmManageCashs;
        private System.Windows.Forms.ToolStripMenuItem tsmDeliverCash;
        private System.Windows.Forms.ToolStripMenuItem tsmClosedCashDocs;
        private System.Windows.Forms.ToolStripMenuItem tsmSaleOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmShowSaleOrders;
        private System.Windows.Forms.ToolStripMenuItem tsmCustomer;
        private Janus.Windows.UI.Dock.UIPanel uiPanel1;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel1Container;
        /// <summary>
        /// The constructor sets Closed from the Alarms permission, but _tmrOpenQuickSale_Tick
        /// always sets it to true. That means a quick-sale tick hides the panel even for users who
        /// are allowed to see alarms.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanel pnlAlarm;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel2Container;
        /// <summary>
        /// Enabled only when the current user holds AllowSelect on Alarms, together with
        /// tsmAlarmsSettings. Both items are disabled otherwise.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmAlarm;
        private System.Windows.Forms.ToolStripMenuItem tsmTreasury;
        private System.Windows.Forms.ToolStripMenuItem tsmGet_PayDocs;
        private System.Windows.Forms.ToolStripMenuItem tsmOutlay;
        private System.Windows.Forms.ToolStripMenuItem tsmMoeins;
        private System.Windows.Forms.ToolStripMenuItem tsmTransferMoney;
        private Janus.Windows.Ribbon.LabelCommand labelCommand5;
        private Janus.Windows.Ribbon.LabelCommand lblCashName;
        private Janus.Windows.Ribbon.LabelCommand labelCommand2;
        private Janus.Windows.Ribbon.ContainerControlCommand containerControlCommand2;
        private System.Windows.Forms.Label lblProgressBar;
        private Janus.Windows.Ribbon.ContainerControlCommand containerControlCommand3;
        private System.Windows.Forms.Label lblCashAccount;
        private System.Windows.Forms.Label lblDate;
        private Janus.Windows.Ribbon.ContainerControlCommand cccDate;
        private System.Windows.Forms.ToolStripMenuItem tsmSalesSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmShowSaleInvoice;
        private System.Windows.Forms.ToolStripMenuItem tsmSaleReturn;
        private System.Windows.Forms.ToolStripMenuItem tsmStore;
        private System.Windows.Forms.ToolStripMenuItem tsmManageStores;
        private System.Windows.Forms.ToolStripMenuItem tsmStoreToStore;
        private System.Windows.Forms.ToolStripMenuItem tsmTransferToWasteStore;
        private System.Windows.Forms.ToolStripMenuItem tsmStokTaking;
        private System.Windows.Forms.ToolStripMenuItem tsmSMSSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmAlarmsSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmMyPermissions;
        private System.Windows.Forms.ToolStripMenuItem tsmLabelingSettings;
        /// <summary>
        /// Refreshed once during construction with VeryForceRefresh(false), and only in the branch
        /// where the Alarms permission check passes.
        /// </summary>
        private ValvoTo.UserControls.Global.AlarmsUserControl alarmsUserControl1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodWorkingReport;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodCardexReport;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodCountReport;
        private System.Windows.Forms.ToolStripMenuItem tsmSalesroomInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectPrinter;
        private System.Windows.Forms.ToolStripMenuItem tsmManageBuy;
        private System.Windows.Forms.ToolStripMenuItem tsmBuy;
        private System.Windows.Forms.ToolStripMenuItem tsmBuyOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmBuyReturn;
        private System.Windows.Forms.ToolStripMenuItem tsmShowBuyInvoices;
        private System.Windows.Forms.ToolStripMenuItem tsmShowBuyOrders;
        private System.Windows.Forms.ToolStripMenuItem tsmSupport;
        private System.Windows.Forms.ToolStripMenuItem tsmBackupDB;
        private System.Windows.Forms.ToolStripMenuItem tsmRestoreDB;
        /// <summary>
        /// The only public field in this region, so code outside the form can reach the dock panel
        /// manager directly.
        /// </summary>
        public Janus.Windows.UI.Dock.UIPanelManager PosuiPanelManager1;
        private System.Windows.Forms.ToolStripMenuItem tsmManageRevenue;
        private System.Windows.Forms.ToolStripMenuItem tsmManageOutlay;
        private System.Windows.Forms.ToolStripMenuItem tsmCreditorNotice;
        private System.Windows.Forms.ToolStripMenuItem tsmDebtorNotice;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem tsmBuyOutlay;
        private System.Windows.Forms.ToolStripMenuItem tsmBuyAmval;
        private System.Windows.Forms.ToolStripMenuItem tsmEditLists;
        private System.Windows.Forms.ToolStripMenuItem tsmShowSaleReturnDocs;
        private System.Windows.Forms.ToolStripMenuItem tsmShowBuyReturnDocs;
        private System.Windows.Forms.ToolStripMenuItem tsmUserInOutReport;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem tsmUpdateDB;
        private System.Windows.Forms.ToolStripMenuItem tsmTransferAccount;
        private System.Windows.Forms.ToolStripMenuItem tsmShowAllTransferDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmCalender;
        private System.Windows.Forms.ToolStripMenuItem tsmNotes;
        private System.Windows.Forms.ToolStripMenuItem tsmSendSMS;
        private System.Windows.Forms.ToolStripMenuItem tsmCalculator;
        private System.Windows.Forms.ToolStripMenuItem tsmHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmDictionary;
        private System.Windows.Forms.ToolStripMenuItem tsmContactUs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem tsmCashBriefReport;
        private System.Windows.Forms.ToolStripMenuItem tsmSendManualSMS;
        private System.Windows.Forms.ToolStripMenuItem tsmShowSMSLogs;
        /// <summary>
        /// One of the items that the constructor shows only when the current user ID equals
        /// BaseObjects.AdminUserID, and hides for every other user.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmImportData;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem tsmContactSelvabexService;
        private System.Windows.Forms.ToolStripMenuItem tsmAboutUs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem tsmImportExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmConnectToDevice;
        private System.Windows.Forms.ToolStripMenuItem tsmRemoveGoods;
        private System.Windows.Forms.ToolStripMenuItem tsmNegativeOn;
        private System.Windows.Forms.ToolStripMenuItem tsmNegativeOff;
        private System.Windows.Forms.ToolStripMenuItem tsmEditCount;
        private System.Windows.Forms.ToolStripMenuItem tsmSaleReportByGroupAndGood;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private Janus.Windows.Ribbon.ContainerControlCommand containerControlCommand4;
        private Janus.Windows.Ribbon.LabelCommand labelCommand3;
        private System.Windows.Forms.Label lblTotalSale;
        private System.Windows.Forms.ToolStripMenuItem tsmBalanceSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmSaleDetailReport;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem tsmProfitAndLoss;
        private System.Windows.Forms.ToolStripMenuItem tsmVFDSettings;
        private System.Windows.Forms.Timer tmrAutobackup;
        private System.Windows.Forms.ToolStripMenuItem tsmBankAndBranchs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem tsmCustomers;
        private System.Windows.Forms.ToolStripMenuItem tsmCustomerGroups;
        private System.Windows.Forms.ToolStripMenuItem tsmManageCustomers;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem tsmSendComercialSMS;
        private System.Windows.Forms.ToolStripMenuItem tsmSuppliers;
        private System.Windows.Forms.ToolStripMenuItem tsmManageSuppliers;
        private System.Windows.Forms.ToolStripMenuItem tsmCouriers;
        private System.Windows.Forms.ToolStripMenuItem tsmManageCourier;
        private System.Windows.Forms.ToolStripMenuItem tsmCourierDeliverDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmPayToCourier;
        private System.Windows.Forms.ToolStripMenuItem tsmPersonnel;
        private System.Windows.Forms.ToolStripMenuItem tsmManagePersonnel;
        private System.Windows.Forms.ToolStripMenuItem tsmPersonnelGroupCommission;
        private System.Windows.Forms.ToolStripMenuItem tsmPayToPersonnel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmReportPersonnelSaleGood;
        private System.Windows.Forms.ToolStripMenuItem tsmLoginLogoutPersonnel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem tsmPersonnelInOutReport;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        /// <summary>
        /// Shown only when ValvoToUtilityClass.SoftwareLock is true. tsmHardwareLockID takes the
        /// opposite value, so exactly one of the two items is visible after construction.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmRegisterAgain;
        private System.Windows.Forms.ToolStripMenuItem tsmCashReport;
        private System.Windows.Forms.ToolStripMenuItem tsmCustomerEditFirstAccount;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem22;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem tsmSupplierEditFirstAccount;
        private System.Windows.Forms.ToolStripMenuItem tsmEditBranchFirstAccount;
        private System.Windows.Forms.ToolStripMenuItem tsmBankManage;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem24;
        /// <summary>
        /// Admin-only, like the other items set in the AdminUserID branch. It is made visible after
        /// the e-shop check, so its visibility does not depend on that check.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmEditBuyUnitPrice;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodAccountReport;
        private System.Windows.Forms.ToolStripMenuItem tsmInboxSMS;
        private System.Windows.Forms.ToolStripMenuItem tsmSMSCredit;
        private System.Windows.Forms.ToolStripMenuItem tsmDeletedSaleDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodStagnantReport;
        private System.Windows.Forms.ToolStripMenuItem tsmSendSpecialSMSSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmBankReport;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem26;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem27;
        private System.Windows.Forms.ToolStripMenuItem tsmStoreToStoreReport;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem29;
        private System.Windows.Forms.ToolStripSeparator tsmGoodSerialSeprator;
        private System.Windows.Forms.ToolStripMenuItem tsmUniqueGoodByProp;
        private System.Windows.Forms.ToolStripMenuItem tsmShowoodInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmShowLogExceptions;
        private System.Windows.Forms.ToolStripMenuItem tsmReturnSaleWithoutInvoice;
        private System.Windows.Forms.Timer tmrCustomerRFID;
        private System.Windows.Forms.Label lblTotalGetPay;
        private Janus.Windows.Ribbon.ContainerControlCommand containerControlCommand5;
        private Janus.Windows.Ribbon.LabelCommand labelCommand4;
        private System.Windows.Forms.ToolStripMenuItem tsmCenterServer;
        private System.Windows.Forms.ToolStripMenuItem tsmReturnBuyWithoutDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmRefrenceGoodToSupplier;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem tsmReportEnterExitGoodBySupplier;
        private System.Windows.Forms.ToolStripMenuItem tsmAccounts;
        private System.Windows.Forms.ToolStripMenuItem tsmCloseAccountYear;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodCodingSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteData;
        private System.Windows.Forms.ToolStripMenuItem tsmTransferBuyDoc_Exit;
        private System.Windows.Forms.ToolStripMenuItem tsmTransferBuyDoc_Enter;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem33;
        private System.Windows.Forms.ToolStripMenuItem tsmDiscount;
        private System.Windows.Forms.ToolStripMenuItem tsmDiscountTableOfCustomerGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmDiscountTableOfGoodGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmDiscountTableOfSaleInvoice;
        private System.Windows.Forms.ToolStripMenuItem tsmDiscountSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem tsmCSCardexReport;
        private System.Windows.Forms.ToolStripMenuItem tsmShowDuplicateCS;
        private System.Windows.Forms.ToolStripMenuItem tsmRefreshAllCSSaleInClub;
        private System.Windows.Forms.ToolStripMenuItem tsmEndAccountDurationSupplier;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem34;
        private System.Windows.Forms.ToolStripMenuItem tsmCSShowCalls;
        private System.Windows.Forms.ToolStripMenuItem tsmTaxOn;
        private System.Windows.Forms.ToolStripMenuItem tsmTaxOff;
        private System.Windows.Forms.ToolStripMenuItem tsmCSMoeinDetailReport;
        private System.Windows.Forms.ToolStripMenuItem tsmStokReport;
        private System.Windows.Forms.ToolStripMenuItem tsmEditCountOfGoods;
        private System.Windows.Forms.ToolStripMenuItem tsmCompareBuyPrices;
        private System.Windows.Forms.ToolStripMenuItem tsmProfitChart;
        private System.Windows.Forms.ToolStripMenuItem tsmDiscountCart;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem35;
        private System.Windows.Forms.ToolStripMenuItem tsmPrintDeliverCash;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem36;
        private System.Windows.Forms.ToolStripMenuItem tsmPersonnelGoodCommission;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem37;
        private System.Windows.Forms.ToolStripMenuItem tsmWizard;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem38;
        private System.Windows.Forms.ToolStripMenuItem tsmRegGoodSerial;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodSerialReport;
        private System.Windows.Forms.ToolStripMenuItem tsmBuyDetailReport;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem39;
        private System.Windows.Forms.ToolStripMenuItem tsmTTMS;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem32;
        private System.Windows.Forms.ToolStripSeparator tsmSeprator1;
        private System.Windows.Forms.Timer tmrSendCashAmountSMS;
        private System.Windows.Forms.ToolStripMenuItem tsmPointToOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmBuyWithExcell;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem40;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem41;
        private System.Windows.Forms.ToolStripMenuItem tsmImportCSByExcell;
        private System.Windows.Forms.ToolStripMenuItem tsmRunScript;
        private System.Windows.Forms.ToolStripMenuItem tsmAddDBToDefaultGoods;
        /// <summary>
        /// Visible only to the admin user, and its caption is set in the constructor from
        /// GlobalSettingsClass.UseDefaultGoods. The two captions differ only by negation, so the
        /// item names the opposite of the current setting.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmSelvabexSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmChangeAllBuyGoodToLastBuy;
        private System.Windows.Forms.ToolStripMenuItem tsmTV;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem42;
        private System.Windows.Forms.ToolStripMenuItem tsmCustomerCreditOn;
        private System.Windows.Forms.ToolStripMenuItem tsmCustomerCreditOff;
        private System.Windows.Forms.ToolStripMenuItem tsmPriceList;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodGift;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem43;
        private System.Windows.Forms.ToolStripMenuItem tsmEditMoreUsageGoods;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem30;
        private System.Windows.Forms.ToolStripMenuItem tsmQuickSale;
        private System.Windows.Forms.ToolStripMenuItem tsmStockTakingOfGoods;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem44;
        private System.Windows.Forms.ToolStripMenuItem tsmPersonnelCommisionSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmSaleOperationChart;
        /// <summary>
        /// Becomes visible only when the user is the admin and RV2.Maduls.EShop is true. Non-admin
        /// users always get it hidden, and an admin without that flag keeps its designer
        /// visibility.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmEShopCenterServer;
        private System.Windows.Forms.ToolStripMenuItem tsmEShop;
        private System.Windows.Forms.ToolStripMenuItem tsmEShopGoodGroups;
        private System.Windows.Forms.ToolStripMenuItem tsmTransfersGood;
        private System.Windows.Forms.ToolStripMenuItem tsmEditedSaleDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmDailyReport;
        private System.Windows.Forms.ToolStripMenuItem tsmShowEShopOrders;
        private System.Windows.Forms.ToolStripMenuItem tsmWastGoodReport;
        private System.Windows.Forms.ToolStripMenuItem tsmTurnOnClubEdit;
        /// <summary>
        /// Visible only when SoftwareLock is false; its visibility always mirrors
        /// tsmRegisterAgain's inversely.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmHardwareLockID;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmLockedScreen;
        private System.Windows.Forms.ToolStripMenuItem tsmPrintTag;
        private System.Windows.Forms.ToolStripMenuItem tsmGoodCountInStoreReport;
        /// <summary>
        /// Its visibility is assigned by the last statement of the constructor, from the
        /// PosScaleSale application setting, so it overrides the designer value.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmPoseScaleSale;
        private System.Windows.Forms.ToolStripMenuItem tsmEShopSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmEShopNewItems;
        private System.Windows.Forms.ToolStripMenuItem tsmEShopSpecialOffers;
        private System.Windows.Forms.ToolStripMenuItem tsmBuyWithAndroid;
        private System.Windows.Forms.ToolStripMenuItem tsmSendToMoadyan;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem45;
        private System.Windows.Forms.ToolStripMenuItem tsmKiosk;
        private System.Windows.Forms.ToolStripMenuItem tsmKioskGoodGroups;
        private System.Windows.Forms.ToolStripMenuItem tsmKioskSettings;
        /// <summary>
        /// Admin-only; shown or hidden in the same branch as the other administrator tools.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmExportJson;
        #endregion

        #region Variables
        private bool _bRaiseEvent = true;
        /// <summary>
        /// Created with every form instance. A System.Windows.Forms.Timer raises Tick on the UI
        /// thread, so _tmrOpenQuickSale_Tick can touch controls directly. Its Interval stays at the
        /// 100 ms default unless assigned.
        /// </summary>
        private System.Windows.Forms.Timer _tmrOpenQuickSale = new System.Windows.Forms.Timer();
        public bool _RFIDPortIsOpen;
        /// <summary>
        /// ReLogin مشخص می کند که آیا کاربر گزینه ی دیگر بار لاگین کردن را انتخاب کرده است یا خیر
        /// </summary>
        public bool ReLogin { get; set; }
        /// <summary>
        /// Created for every form instance by the field initializer, which runs before the
        /// constructor body. It is added to Controls, and its ButtonClick is wired, only when the
        /// quick-sale condition in the constructor allows it, so in quick-sale-only mode the object
        /// exists but is never shown.
        /// </summary>
        ValvoTo.UserControls.Global.MainFormUserControl mainFormUserControl1 = new ValvoTo.UserControls.Global.MainFormUserControl();
        /// <summary>
        /// Always created, but started only when the program is neither software-locked nor running
        /// as a trial. In the other cases it never ticks.
        /// </summary>
        System.Windows.Forms.Timer _tmrCheckLock = new System.Windows.Forms.Timer();
        #endregion

        #region Construction
        /// <summary>
        /// The steps run in a fixed order: designer setup, lock timer, mutex, event subscriptions,
        /// alarm panel, main user control, menu visibility, and then ApplyPak and SetLabels. The
        /// alarm refresh runs synchronously on the calling thread, so constructing the form waits
        /// until that refresh returns.
        /// </summary>
        public ValvoToMainForm()
        {
            // Must come first, because every later step reads or writes designer fields such as
            // pnlAlarm, the tsm menu items and alarmsUserControl1. Before this call those fields
            // are still null.
            InitializeComponent();
            #region CheckLock
            // Both flags must be false for the periodic lock check to run. For example, a trial
            // run with SoftwareLock false still skips the timer because IsProgramRunAsTrial is
            // true.
            if (!ValvoToUtilityClass.SoftwareLock && !ValvoToUtilityClass.IsProgramRunAsTrial)
            {
                _tmrCheckLock.Interval = 1800000;//30 Minutes
                _tmrCheckLock.Start();
                // The handler is attached just after Start. The first tick is 30 minutes away and
                // a Windows Forms timer ticks through the UI message loop, which this constructor
                // is still blocking, so no tick can be missed.
                _tmrCheckLock.Tick += new EventHandler(_tmrCheckLock_Tick);
            }
            #endregion
            bool _bSingleton;
            // The mutex is created with initial ownership under the fixed name "ValvoToMainForm".
            // _bSingleton reports whether this call created the named mutex or opened an existing
            // one.
            GC.KeepAlive(new System.Threading.Mutex(true, "ValvoToMainForm", out _bSingleton));//برای اینکه دیگر این فرم مهم تنها یک نمونه از خودش در حال اجرا شود
            // These events are reached through the type names, so the event holds a reference to
            // this form while the handler stays attached. Here only the message box events get a
            // matching removal, so each new form instance adds one more handler to the others.
            CashDocClass.CashAmountChanged += new CashAmountChangedEventHandler(CashDocClass_CashAmountChanged);
            // Removing before adding keeps this instance from being subscribed twice. Delegate
            // removal matches on both target and method, so this -= can only take out a handler
            // that this same form added, never one from another instance; when nothing matches it
            // does nothing.
            MyMessageBoxNamespace.MyMessageBoxForm.MyMessageBoxOpen_MainForm -= new MyMessageBoxNamespace.MyMessageBoxOpenEventHandler(MyMessageBoxForm_MyMessageBoxOpen_MainForm);
            MyMessageBoxNamespace.MyMessageBoxForm.MyMessageBoxOpen_MainForm += new MyMessageBoxNamespace.MyMessageBoxOpenEventHandler(MyMessageBoxForm_MyMessageBoxOpen_MainForm);
            MyMessageBoxNamespace.MyMessageBoxForm.MyMessageBoxClosed_MainForm -= new MyMessageBoxNamespace.MyMessageBoxClosedEventHandler(MyMessageBoxForm_MyMessageBoxClosed_MainForm);
            MyMessageBoxNamespace.MyMessageBoxForm.MyMessageBoxClosed_MainForm += new MyMessageBoxNamespace.MyMessageBoxClosedEventHandler(MyMessageBoxForm_MyMessageBoxClosed_MainForm);
            Sale.SaleReturnDocForm.ReturnSaleDoc += new Sale.ReturnSaleDocEventHandler(SaleReturnDocForm_ReturnSaleDoc);
            // The same handler serves both the return-with-invoice and the return-without-invoice
            // events. Both sale return paths therefore end in one method, and the two delegate
            // types must share its signature.
            Sale.SaleReturnWithoutInvoiceForm.ReturnSaleDocWitoutInvoiceEventHandler += new Sale.ReturnSaleDocWitoutInvoiceEventHandler(SaleReturnDocForm_ReturnSaleDoc);
            SaleHeaderDocClass.saleDocRemoved += new SaleDocRemovedEventHandler(SaleHeaderDocClass_saleDocRemoved);
            Classes.Bank_Branch_Cheque.BranchClass.BankAmountChanged += new Classes.Bank_Branch_Cheque.BankAmountChangedEventHandler(BranchClass_BankAmountChanged);

            #region AlarmsUserControl
            // A failed AllowSelect check on Alarms closes the alarm panel and disables both alarm
            // menu items. A passing check reopens the panel and loads its contents while a
            // progress form is shown.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Alarms, UserAllowsEnum.AllowSelect, "", false))
            {
                pnlAlarm.Closed = true;
                this.tsmAlarm.Enabled = false;
                this.tsmAlarmsSettings.Enabled = false;
            }
            else
            {
                pnlAlarm.Closed = false;
                this.tsmAlarm.Enabled = true;
                this.tsmAlarmsSettings.Enabled = true;
                // The progress form is opened just before the synchronous refresh and closed right
                // after it. The caption is only shown to the user.
                ValvoToUtilityClass.ShowProgressBarForm(/*caption*/"نمایش هشدارها...");
                this.alarmsUserControl1.VeryForceRefresh(false);
                ValvoToUtilityClass.CloseProgressBarForm();
            }
            #endregion

            // The main user control is added when quick-sale-only mode is off, or when the current
            // user is the customer admin. For example, with OpenJustQuickSale true and a cashier
            // logged in, the form gets no main user control and no ButtonClick wiring.
            if (!CashClass.OpenJustQuickSale ||
                    ValvoToUtilityClass.CurrentUserID == BaseObjects.CustomerAdminUserID)//برای مدیر کل هم فعلا بصورت پیش فرض فرم اصلی است
            {
                mainFormUserControl1.Dock = DockStyle.Fill;
                // The ButtonClick subscription happens only in this branch, so
                // mainFormUserControl1_ButtonClick is never called when the control is not added.
                mainFormUserControl1.ButtonClick += new ValvoTo.UserControls.Global.ButtonClickEventHandler(mainFormUserControl1_ButtonClick);
                this.Controls.Add(mainFormUserControl1);
            }
            // This compares against AdminUserID, which is a different constant from the
            // CustomerAdminUserID used above. The customer admin can therefore get the main user
            // control while still falling into the branch that hides these tools.
            if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID)
            {
                tsmImportData.Visible = true;
                tsmRemoveGoods.Visible = true;
                tsmShowLogExceptions.Visible = true;
                tsmDeleteData.Visible = true;
                tsmRefreshAllCSSaleInClub.Visible = true;
                tsmRunScript.Visible = true;
                tsmAddDBToDefaultGoods.Visible = true;
                tsmSelvabexSettings.Visible = true;
                tsmChangeAllBuyGoodToLastBuy.Visible = true;
                tsmTurnOnClubEdit.Visible = true;
                tsmImportExcel.Visible = true;
                tsmExportJson.Visible = true;
                // The caption is chosen from the current default-goods setting, so the item reads
                // as the action that would switch it. True gives the caption with the negated
                // verb, and false gives the plain one.
                if (ValvoTo.Classes.Global.GlobalSettingsClass.UseDefaultGoods)
                {
                    this.tsmSelvabexSettings.Text = "از کالاهای پیش فرض استفاده نشود (سوپرمارکت)";
                }
                else
                {
                    this.tsmSelvabexSettings.Text = "از کالاهای پیش فرض استفاده شود (سوپرمارکت)";
                }

                // Inside the admin branch this is the only item that has an extra condition.
                // Without RV2.Maduls.EShop it is not assigned here at all.
                if (RV2.Maduls.EShop)
                {
                    this.tsmEShopCenterServer.Visible = true;
                }
                this.tsmEditBuyUnitPrice.Visible = true;
            }
            else
            {
                tsmImportData.Visible = false;
                tsmRemoveGoods.Visible = false;
                tsmShowLogExceptions.Visible = false;
                tsmDeleteData.Visible = false;
                tsmRefreshAllCSSaleInClub.Visible = false;
                tsmRunScript.Visible = false;
                tsmAddDBToDefaultGoods.Visible = false;
                tsmSelvabexSettings.Visible = false;
                tsmChangeAllBuyGoodToLastBuy.Visible = false;
                tsmEShopCenterServer.Visible = false;
                tsmTurnOnClubEdit.Visible = false;
                tsmEditBuyUnitPrice.Visible = false;
                tsmExportJson.Visible = false;
            }
            #region RegisterAgain
            // A single flag decides both items, so the menu offers either registering again or the
            // hardware lock ID, never both.
            if (ValvoToUtilityClass.SoftwareLock)
            {
                this.tsmRegisterAgain.Visible = true;
                this.tsmHardwareLockID.Visible = false;
            }
            else
            {
                this.tsmRegisterAgain.Visible = false;
                this.tsmHardwareLockID.Visible = true;
            }
            #endregion
            // These run after all visibility and permission settings above, so any menu or label
            // state they change takes precedence over the values set earlier in the constructor.
            ApplyPak();
            SetLabels();
            // The setting is read from the application's Properties.Settings, so changing it takes
            // effect the next time a main form is constructed.
            tsmPoseScaleSale.Visible = ValvoTo.Properties.Settings.Default.PosScaleSale;
        }

        /// <summary>
        /// The async void load handler hands the two start-up steps to a worker thread, so the UI
        /// thread stays free and the form can paint while they run. An exception from the awaited
        /// task is rethrown on the UI thread at the await, with no handler here to catch it.
        /// </summary>
        async private void MainForm_Load(object sender, EventArgs e)
        {
            // Both calls run in sequence inside one Task.Run. If ResetCashGoods throws,
            // SendRegisterMessage is not reached, and neither call may touch UI controls because
            // they run off the UI thread.
            await Task.Run(() =>
            {
                Classes.Goods.Good.ResetCashGoods();
                MessagingClasses.CaltebexNewClasses.SendMessageClass.SendRegisterMessage();
            });
            // The await resumes on the UI thread, so the UI manager starts only after both
            // background steps have completed. If either step throws, ValvoToMainForm_Load is
            // skipped.
            ValvoToMainForm_Load(sender, e);
        }

        private void _tmrCheckLock_Tick(object sender, EventArgs e)
        {
            var IsProgramUnLocked = ValvoToUtilityClass.SoftwareLock;//چک می کنیم که نرم افزار قفل شده باشد
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// The handler is one-shot: it hides the menu strip and closes the alarm panel, so the sale
        /// screen opens without the main menu, then calls GoToSale with an empty string,
        /// Guid.Empty, true and false. It stops the timer afterwards.
        /// </summary>
        private void _tmrOpenQuickSale_Tick(object sender, EventArgs e)
        {
            this.menuStrip1.Visible = false;
            pnlAlarm.Closed = true;
            GoToSale("", Guid.Empty, true, false);
            // Stop comes after GoToSale, so the timer is stopped once GoToSale returns. Without it
            // the handler would run again on every interval and reopen the sale screen repeatedly.
            _tmrOpenQuickSale.Stop();
        }
        #endregion
    }
}
