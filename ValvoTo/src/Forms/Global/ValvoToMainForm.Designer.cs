using ValvoTo.UserControls.Global;
using Janus.Windows.UI.Dock;
namespace ValvoTo.Forms.Global
{
    partial class ValvoToMainForm
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvoToMainForm));
            this.ribbonStatusBar1 = new Janus.Windows.Ribbon.RibbonStatusBar();
            this.lblProgressBar = new System.Windows.Forms.Label();
            this.uiProgressBar1 = new Janus.Windows.EditControls.UIProgressBar();
            this.lblTotalGetPay = new System.Windows.Forms.Label();
            this.lblTotalSale = new System.Windows.Forms.Label();
            this.lblCashAccount = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.containerControlCommand2 = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.containerControlCommand1 = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.containerControlCommand5 = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.labelCommand4 = new Janus.Windows.Ribbon.LabelCommand();
            this.containerControlCommand4 = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.labelCommand3 = new Janus.Windows.Ribbon.LabelCommand();
            this.containerControlCommand3 = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.labelCommand5 = new Janus.Windows.Ribbon.LabelCommand();
            this.lblCashName = new Janus.Windows.Ribbon.LabelCommand();
            this.labelCommand2 = new Janus.Windows.Ribbon.LabelCommand();
            this.lblUserName = new Janus.Windows.Ribbon.LabelCommand();
            this.labelCommand1 = new Janus.Windows.Ribbon.LabelCommand();
            this.cccDate = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.tmrRefreshTime = new System.Windows.Forms.Timer(this.components);
            this.tmrStartTimer = new System.Windows.Forms.Timer(this.components);
            this.TopRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiPanel0 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel0Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSalesroomInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDailyReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmLoginLogoutPersonnel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSendSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSendManualSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowSMSLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmInboxSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSMSCredit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCalender = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDictionary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmTTMS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmContactUs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmContactSelvabexService = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAboutUs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmTV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem42 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmLockedScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCloseAllForms = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodGroupManager = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodCodingSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodManager = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPrintTag = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowoodInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSeprator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEditLists = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUniqueGoodByProp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodSerialSeprator = new System.Windows.Forms.ToolStripSeparator();
            this.tsmRegGoodSerial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodSerialReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSearchGood = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditCount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmGoodCountReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodCountInStoreReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodAccountReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodWorkingReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodCardexReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPointToOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditCountOfGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStockTakingOfGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTransfersGood = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodStagnantReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCustomers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCustomerGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManageCustomers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCustomerEditFirstAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSendComercialSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCSShowCalls = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem41 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmImportCSByExcell = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSuppliers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManageSuppliers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmRefrenceGoodToSupplier = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReportEnterExitGoodBySupplier = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEndAccountDurationSupplier = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSupplierEditFirstAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCouriers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManageCourier = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCourierDeliverDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPayToCourier = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPersonnel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManagePersonnel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPersonnelGroupCommission = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPersonnelGoodCommission = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem44 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPersonnelCommisionSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPayToPersonnel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmReportPersonnelSaleGood = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPersonnelInOutReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmShowDuplicateCS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCSCardexReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDiscountTableOfCustomerGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDiscountTableOfGoodGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDiscountTableOfSaleInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDiscountCart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDiscountSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManageSale = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSale = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmQuickSale = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPoseScaleSale = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaleOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaleReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReturnSaleWithoutInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEditMoreUsageGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPriceList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodGift = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem43 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSaleOperationChart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmProfitChart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaleReportByGroupAndGood = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaleDetailReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSendToMoadyan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem45 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmShowSaleInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowSaleOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowSaleReturnDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeletedSaleDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditedSaleDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManageBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBuyOutlay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBuyAmval = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBuyOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBuyReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReturnBuyWithoutDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEditBuyUnitPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmBuyWithExcell = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBuyWithAndroid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmBuyDetailReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowBuyInvoices = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowBuyOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowBuyReturnDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCompareBuyPrices = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManageStores = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStoreToStore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTransferToWasteStore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStokTaking = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmConnectToDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmTransferBuyDoc_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTransferBuyDoc_Enter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmStokReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStoreToStoreReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWastGoodReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTreasury = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBankAndBranchs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBankManage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmBankReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEditBranchFirstAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAccounts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMoeins = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCSMoeinDetailReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmGet_PayDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOutlay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTransferMoney = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmManageRevenue = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManageOutlay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDebtorNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCreditorNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmTransferAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowAllTransferDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmProfitAndLoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem39 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCloseAccountYear = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCash = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManageCashs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeliverCash = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClosedCashDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPrintDeliverCash = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCashBriefReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCashReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUserGroupsAndPermission = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUsersManager = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUserInOutReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmMyPermissions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGlobalSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGoodSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSalesSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLabelingSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAlarmsSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSMSSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSendSpecialSMSSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShortCuts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSelectPrinter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBalanceSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmVFDSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCenterServer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEShopCenterServer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmKiosk = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmKioskGoodGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmKioskSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEShop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEShopGoodGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEShopNewItems = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEShopSpecialOffers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowEShopOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEShopSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBackupDB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRestoreDB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmUpdateDB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImportData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSelvabexSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRegisterAgain = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRemoveGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNegativeOn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNegativeOff = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTaxOn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTaxOff = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCustomerCreditOn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCustomerCreditOff = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowLogExceptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTurnOnClubEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefreshAllCSSaleInClub = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRunScript = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddDBToDefaultGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChangeAllBuyGoodToLastBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHardwareLockID = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExportJson = new System.Windows.Forms.ToolStripMenuItem();
            this.uiPanel1 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel1Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.PosuiPanelManager1 = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.pnlAlarm = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel2Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.alarmsUserControl1 = new ValvoTo.UserControls.Global.AlarmsUserControl();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.tmrAutobackup = new System.Windows.Forms.Timer(this.components);
            this.tmrCustomerRFID = new System.Windows.Forms.Timer(this.components);
            this.tmrSendCashAmountSMS = new System.Windows.Forms.Timer(this.components);
            this.ribbonStatusBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).BeginInit();
            this.uiPanel0.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).BeginInit();
            this.uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PosuiPanelManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAlarm)).BeginInit();
            this.pnlAlarm.SuspendLayout();
            this.uiPanel2Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.Controls.Add(this.lblProgressBar);
            this.ribbonStatusBar1.Controls.Add(this.uiProgressBar1);
            this.ribbonStatusBar1.Controls.Add(this.lblTotalGetPay);
            this.ribbonStatusBar1.Controls.Add(this.lblTotalSale);
            this.ribbonStatusBar1.Controls.Add(this.lblCashAccount);
            this.ribbonStatusBar1.Controls.Add(this.lblDate);
            this.ribbonStatusBar1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.ribbonStatusBar1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // ribbonStatusBar1.LeftPanelCommands
            // 
            this.ribbonStatusBar1.LeftPanelCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.containerControlCommand2,
            this.containerControlCommand1});
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 582);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Office2007CustomColor = System.Drawing.Color.Empty;
            // 
            // ribbonStatusBar1.RightPanelCommands
            // 
            this.ribbonStatusBar1.RightPanelCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.containerControlCommand5,
            this.labelCommand4,
            this.containerControlCommand4,
            this.labelCommand3,
            this.containerControlCommand3,
            this.labelCommand5,
            this.lblCashName,
            this.labelCommand2,
            this.lblUserName,
            this.labelCommand1,
            this.cccDate});
            this.ribbonStatusBar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ribbonStatusBar1.ShowToolTips = false;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1182, 23);
            // 
            // 
            // 
            this.ribbonStatusBar1.SuperTipComponent.AutoPopDelay = 2000;
            this.ribbonStatusBar1.SuperTipComponent.ImageList = null;
            this.ribbonStatusBar1.TabIndex = 0;
            this.ribbonStatusBar1.Text = "ribbonStatusBar1";
            this.ribbonStatusBar1.UseCompatibleTextRendering = false;
            // 
            // lblProgressBar
            // 
            this.lblProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressBar.Location = new System.Drawing.Point(0, 2);
            this.lblProgressBar.Name = "lblProgressBar";
            this.lblProgressBar.Size = new System.Drawing.Size(80, 20);
            this.lblProgressBar.TabIndex = 6;
            this.lblProgressBar.Text = "Ready";
            this.lblProgressBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiProgressBar1
            // 
            this.uiProgressBar1.Location = new System.Drawing.Point(80, 1);
            this.uiProgressBar1.Name = "uiProgressBar1";
            this.uiProgressBar1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.uiProgressBar1.ShowPercentage = true;
            this.uiProgressBar1.Size = new System.Drawing.Size(150, 22);
            this.uiProgressBar1.TabIndex = 1;
            this.uiProgressBar1.Visible = false;
            // 
            // lblTotalGetPay
            // 
            this.lblTotalGetPay.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalGetPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTotalGetPay.ForeColor = System.Drawing.Color.Black;
            this.lblTotalGetPay.Location = new System.Drawing.Point(248, 2);
            this.lblTotalGetPay.Name = "lblTotalGetPay";
            this.lblTotalGetPay.Size = new System.Drawing.Size(120, 20);
            this.lblTotalGetPay.TabIndex = 9;
            this.lblTotalGetPay.Text = "0 ریال";
            this.lblTotalGetPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalGetPay.Click += new System.EventHandler(this.lblTotalGetPay_Click);
            // 
            // lblTotalSale
            // 
            this.lblTotalSale.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalSale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTotalSale.ForeColor = System.Drawing.Color.Black;
            this.lblTotalSale.Location = new System.Drawing.Point(484, 2);
            this.lblTotalSale.Name = "lblTotalSale";
            this.lblTotalSale.Size = new System.Drawing.Size(120, 20);
            this.lblTotalSale.TabIndex = 8;
            this.lblTotalSale.Text = "0 ریال";
            this.lblTotalSale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalSale.Click += new System.EventHandler(this.lblTotalSale_Click);
            // 
            // lblCashAccount
            // 
            this.lblCashAccount.BackColor = System.Drawing.Color.Transparent;
            this.lblCashAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCashAccount.ForeColor = System.Drawing.Color.Black;
            this.lblCashAccount.Location = new System.Drawing.Point(651, 2);
            this.lblCashAccount.Name = "lblCashAccount";
            this.lblCashAccount.Size = new System.Drawing.Size(120, 20);
            this.lblCashAccount.TabIndex = 7;
            this.lblCashAccount.Text = "0 ریال";
            this.lblCashAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCashAccount.Click += new System.EventHandler(this.lblCashAccount_Click);
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.ForeColor = System.Drawing.Color.Black;
            this.lblDate.Location = new System.Drawing.Point(964, 5);
            this.lblDate.Name = "lblDate";
            this.lblDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblDate.Size = new System.Drawing.Size(200, 14);
            this.lblDate.TabIndex = 6;
            this.lblDate.Text = "تاریخ";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // containerControlCommand2
            // 
            this.containerControlCommand2.AllowAddToQuickAccessBar = true;
            this.containerControlCommand2.Control = this.lblProgressBar;
            this.containerControlCommand2.ControlWidth = 80;
            this.containerControlCommand2.Key = "containerControlCommand2";
            this.containerControlCommand2.Name = "containerControlCommand2";
            this.containerControlCommand2.Text = "";
            // 
            // containerControlCommand1
            // 
            this.containerControlCommand1.AllowAddToQuickAccessBar = true;
            this.containerControlCommand1.Control = this.uiProgressBar1;
            this.containerControlCommand1.ControlWidth = 150;
            this.containerControlCommand1.Key = "containerControlCommand1";
            this.containerControlCommand1.Name = "containerControlCommand1";
            this.containerControlCommand1.Text = "";
            // 
            // containerControlCommand5
            // 
            this.containerControlCommand5.AllowAddToQuickAccessBar = true;
            this.containerControlCommand5.Control = this.lblTotalGetPay;
            this.containerControlCommand5.ControlWidth = 120;
            this.containerControlCommand5.Key = "ContainerControlCommand1";
            this.containerControlCommand5.Name = "containerControlCommand5";
            this.containerControlCommand5.Text = "";
            // 
            // labelCommand4
            // 
            this.labelCommand4.AllowAddToQuickAccessBar = true;
            this.labelCommand4.Key = "LabelCommand4";
            this.labelCommand4.Name = "labelCommand4";
            this.labelCommand4.Text = ":جمع دریافت پرداخت";
            // 
            // containerControlCommand4
            // 
            this.containerControlCommand4.AllowAddToQuickAccessBar = true;
            this.containerControlCommand4.Control = this.lblTotalSale;
            this.containerControlCommand4.ControlWidth = 120;
            this.containerControlCommand4.Key = "containerControlCommand4";
            this.containerControlCommand4.Name = "containerControlCommand4";
            this.containerControlCommand4.Text = "";
            // 
            // labelCommand3
            // 
            this.labelCommand3.AllowAddToQuickAccessBar = true;
            this.labelCommand3.Key = "labelCommand3";
            this.labelCommand3.Name = "labelCommand3";
            this.labelCommand3.Text = ":فروش";
            // 
            // containerControlCommand3
            // 
            this.containerControlCommand3.AllowAddToQuickAccessBar = true;
            this.containerControlCommand3.Control = this.lblCashAccount;
            this.containerControlCommand3.ControlWidth = 120;
            this.containerControlCommand3.Key = "containerControlCommand3";
            this.containerControlCommand3.Name = "containerControlCommand3";
            this.containerControlCommand3.Text = "";
            // 
            // labelCommand5
            // 
            this.labelCommand5.AllowAddToQuickAccessBar = true;
            this.labelCommand5.Key = "labelCommand5";
            this.labelCommand5.Name = "labelCommand5";
            this.labelCommand5.Text = ":صندوق";
            // 
            // lblCashName
            // 
            this.lblCashName.AllowAddToQuickAccessBar = true;
            this.lblCashName.ForegroundStyle.ForeColor = System.Drawing.Color.Black;
            this.lblCashName.Key = "lblCashName";
            this.lblCashName.Name = "labelCommand3";
            this.lblCashName.Text = "---";
            // 
            // labelCommand2
            // 
            this.labelCommand2.AllowAddToQuickAccessBar = true;
            this.labelCommand2.Key = "labelCommand2";
            this.labelCommand2.Name = "labelCommand2";
            this.labelCommand2.Text = ":صندوق";
            // 
            // lblUserName
            // 
            this.lblUserName.AllowAddToQuickAccessBar = true;
            this.lblUserName.ForegroundStyle.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.Key = "lblUserName";
            this.lblUserName.Name = "labelCommand1";
            this.lblUserName.Text = "---";
            // 
            // labelCommand1
            // 
            this.labelCommand1.AllowAddToQuickAccessBar = true;
            this.labelCommand1.Key = "labelCommand1";
            this.labelCommand1.Name = "labelCommand1";
            this.labelCommand1.Text = ":کاربر";
            // 
            // cccDate
            // 
            this.cccDate.AllowAddToQuickAccessBar = true;
            this.cccDate.Control = this.lblDate;
            this.cccDate.ControlWidth = 200;
            this.cccDate.Key = "containerControlCommand4";
            this.cccDate.Name = "containerControlCommand4";
            this.cccDate.Text = "";
            // 
            // tmrRefreshTime
            // 
            this.tmrRefreshTime.Interval = 60000;
            this.tmrRefreshTime.Tick += new System.EventHandler(this.tmrRefreshTime_Tick);
            // 
            // tmrStartTimer
            // 
            this.tmrStartTimer.Enabled = true;
            this.tmrStartTimer.Tick += new System.EventHandler(this.tmrStartTimer_Tick);
            // 
            // TopRebar2
            // 
            this.TopRebar2.CommandManager = null;
            this.TopRebar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar2.Location = new System.Drawing.Point(0, 0);
            this.TopRebar2.Name = "TopRebar2";
            this.TopRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar2
            // 
            this.LeftRebar2.CommandManager = null;
            this.LeftRebar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.LeftRebar2.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar2.Name = "LeftRebar2";
            this.LeftRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar2
            // 
            this.RightRebar2.CommandManager = null;
            this.RightRebar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.RightRebar2.Location = new System.Drawing.Point(0, 0);
            this.RightRebar2.Name = "RightRebar2";
            this.RightRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // BottomRebar2
            // 
            this.BottomRebar2.CommandManager = null;
            this.BottomRebar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.BottomRebar2.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar2.Name = "BottomRebar2";
            this.BottomRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // uiPanel0
            // 
            this.uiPanel0.Closed = true;
            this.uiPanel0.InnerContainer = this.uiPanel0Container;
            this.uiPanel0.Location = new System.Drawing.Point(3, 3);
            this.uiPanel0.Name = "uiPanel0";
            this.uiPanel0.Size = new System.Drawing.Size(200, 357);
            this.uiPanel0.TabIndex = 4;
            this.uiPanel0.Text = "Panel 0";
            // 
            // uiPanel0Container
            // 
            this.uiPanel0Container.Location = new System.Drawing.Point(0, 0);
            this.uiPanel0Container.Name = "uiPanel0Container";
            this.uiPanel0Container.Size = new System.Drawing.Size(200, 357);
            this.uiPanel0Container.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmGoods,
            this.tsmCustomer,
            this.tsmDiscount,
            this.tsmManageSale,
            this.tsmManageBuy,
            this.tsmStore,
            this.tsmTreasury,
            this.tsmCash,
            this.tsmUsers,
            this.tsmSettings,
            this.tsmKiosk,
            this.tsmEShop,
            this.tsmSupport});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(1182, 23);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmFile
            // 
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmWizard,
            this.toolStripMenuItem38,
            this.tsmSalesroomInfo,
            this.tsmAlarm,
            this.tsmDailyReport,
            this.toolStripMenuItem5,
            this.tsmLoginLogoutPersonnel,
            this.toolStripMenuItem20,
            this.tsmSendSMS,
            this.tsmNotes,
            this.tsmCalender,
            this.tsmCalculator,
            this.tsmDictionary,
            this.tsmHelp,
            this.toolStripMenuItem7,
            this.tsmTTMS,
            this.toolStripMenuItem32,
            this.tsmContactUs,
            this.tsmContactSelvabexService,
            this.tsmAboutUs,
            this.toolStripMenuItem15,
            this.tsmTV,
            this.toolStripMenuItem42,
            this.tsmLockedScreen,
            this.tsmCloseAllForms,
            this.tsmLogout,
            this.tsmExit});
            this.tsmFile.Name = "tsmFile";
            this.tsmFile.Size = new System.Drawing.Size(74, 17);
            this.tsmFile.Text = "منوی اصلی";
            this.tsmFile.DropDownOpened += new System.EventHandler(this.AllTSM_DropDownOpened);
            // 
            // tsmWizard
            // 
            this.tsmWizard.Name = "tsmWizard";
            this.tsmWizard.Size = new System.Drawing.Size(206, 22);
            this.tsmWizard.Text = "راهنما و راه اندازی گام به گام";
            this.tsmWizard.Visible = false;
            this.tsmWizard.Click += new System.EventHandler(this.tsmWizard_Click);
            // 
            // toolStripMenuItem38
            // 
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Size = new System.Drawing.Size(203, 6);
            this.toolStripMenuItem38.Visible = false;
            // 
            // tsmSalesroomInfo
            // 
            this.tsmSalesroomInfo.Name = "tsmSalesroomInfo";
            this.tsmSalesroomInfo.Size = new System.Drawing.Size(206, 22);
            this.tsmSalesroomInfo.Text = "اطلاعات فروشگاه";
            this.tsmSalesroomInfo.Click += new System.EventHandler(this.tsmSalesroomInfo_Click);
            // 
            // tsmAlarm
            // 
            this.tsmAlarm.Name = "tsmAlarm";
            this.tsmAlarm.Size = new System.Drawing.Size(206, 22);
            this.tsmAlarm.Text = "هشدارها";
            this.tsmAlarm.Click += new System.EventHandler(this.tsmAlarm_Click);
            // 
            // tsmDailyReport
            // 
            this.tsmDailyReport.Name = "tsmDailyReport";
            this.tsmDailyReport.Size = new System.Drawing.Size(206, 22);
            this.tsmDailyReport.Text = "گزارش روزانه";
            this.tsmDailyReport.Click += new System.EventHandler(this.tsmDailyReport_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(203, 6);
            // 
            // tsmLoginLogoutPersonnel
            // 
            this.tsmLoginLogoutPersonnel.Name = "tsmLoginLogoutPersonnel";
            this.tsmLoginLogoutPersonnel.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.tsmLoginLogoutPersonnel.Size = new System.Drawing.Size(206, 22);
            this.tsmLoginLogoutPersonnel.Text = "ثبت ورود - خروج پرسنل";
            this.tsmLoginLogoutPersonnel.Click += new System.EventHandler(this.tsmLoginLogoutPersonnel_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(203, 6);
            // 
            // tsmSendSMS
            // 
            this.tsmSendSMS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSendManualSMS,
            this.tsmShowSMSLogs,
            this.tsmInboxSMS,
            this.tsmSMSCredit});
            this.tsmSendSMS.Name = "tsmSendSMS";
            this.tsmSendSMS.Size = new System.Drawing.Size(206, 22);
            this.tsmSendSMS.Text = "ارسال پیام";
            // 
            // tsmSendManualSMS
            // 
            this.tsmSendManualSMS.Name = "tsmSendManualSMS";
            this.tsmSendManualSMS.Size = new System.Drawing.Size(171, 22);
            this.tsmSendManualSMS.Text = "ارسال پیام";
            this.tsmSendManualSMS.Click += new System.EventHandler(this.tsmSendManualSMS_Click);
            // 
            // tsmShowSMSLogs
            // 
            this.tsmShowSMSLogs.Name = "tsmShowSMSLogs";
            this.tsmShowSMSLogs.Size = new System.Drawing.Size(171, 22);
            this.tsmShowSMSLogs.Text = "پیام های ارسال شده";
            this.tsmShowSMSLogs.Click += new System.EventHandler(this.tsmShowSMSLogs_Click);
            // 
            // tsmInboxSMS
            // 
            this.tsmInboxSMS.Name = "tsmInboxSMS";
            this.tsmInboxSMS.Size = new System.Drawing.Size(171, 22);
            this.tsmInboxSMS.Text = "پیام های دریافتی";
            this.tsmInboxSMS.Click += new System.EventHandler(this.tsmInboxSMS_Click);
            // 
            // tsmSMSCredit
            // 
            this.tsmSMSCredit.Name = "tsmSMSCredit";
            this.tsmSMSCredit.Size = new System.Drawing.Size(171, 22);
            this.tsmSMSCredit.Text = "اعتبار باقی مانده";
            this.tsmSMSCredit.Click += new System.EventHandler(this.tsmSMSCredit_Click);
            // 
            // tsmNotes
            // 
            this.tsmNotes.Name = "tsmNotes";
            this.tsmNotes.Size = new System.Drawing.Size(206, 22);
            this.tsmNotes.Text = "دفتر یادداشت";
            this.tsmNotes.Click += new System.EventHandler(this.tsmNotes_Click);
            // 
            // tsmCalender
            // 
            this.tsmCalender.Name = "tsmCalender";
            this.tsmCalender.Size = new System.Drawing.Size(206, 22);
            this.tsmCalender.Text = "روز شمار";
            this.tsmCalender.Click += new System.EventHandler(this.tsmCalender_Click);
            // 
            // tsmCalculator
            // 
            this.tsmCalculator.Name = "tsmCalculator";
            this.tsmCalculator.Size = new System.Drawing.Size(206, 22);
            this.tsmCalculator.Text = "ماشین حساب";
            this.tsmCalculator.Click += new System.EventHandler(this.tsmCalculator_Click);
            // 
            // tsmDictionary
            // 
            this.tsmDictionary.Name = "tsmDictionary";
            this.tsmDictionary.Size = new System.Drawing.Size(206, 22);
            this.tsmDictionary.Text = "فرهنگ لغت";
            this.tsmDictionary.Click += new System.EventHandler(this.tsmDictionary_Click);
            // 
            // tsmHelp
            // 
            this.tsmHelp.Name = "tsmHelp";
            this.tsmHelp.Size = new System.Drawing.Size(206, 22);
            this.tsmHelp.Text = "راهنمای نرم افزار";
            this.tsmHelp.Click += new System.EventHandler(this.tsmHelp_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(203, 6);
            // 
            // tsmTTMS
            // 
            this.tsmTTMS.Name = "tsmTTMS";
            this.tsmTTMS.Size = new System.Drawing.Size(206, 22);
            this.tsmTTMS.Text = "ساخت فایل TTMS";
            this.tsmTTMS.Click += new System.EventHandler(this.tsmTTMS_Click);
            // 
            // toolStripMenuItem32
            // 
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Size = new System.Drawing.Size(203, 6);
            // 
            // tsmContactUs
            // 
            this.tsmContactUs.Name = "tsmContactUs";
            this.tsmContactUs.Size = new System.Drawing.Size(206, 22);
            this.tsmContactUs.Text = "ارتباط با ما";
            this.tsmContactUs.Click += new System.EventHandler(this.tsmContactUs_Click);
            // 
            // tsmContactSelvabexService
            // 
            this.tsmContactSelvabexService.Name = "tsmContactSelvabexService";
            this.tsmContactSelvabexService.Size = new System.Drawing.Size(206, 22);
            this.tsmContactSelvabexService.Text = "ارتباط با mellenia سرویس";
            this.tsmContactSelvabexService.Click += new System.EventHandler(this.tsmContactSelvabexService_Click);
            // 
            // tsmAboutUs
            // 
            this.tsmAboutUs.Name = "tsmAboutUs";
            this.tsmAboutUs.Size = new System.Drawing.Size(206, 22);
            this.tsmAboutUs.Text = "در باره ما";
            this.tsmAboutUs.Click += new System.EventHandler(this.tsmAboutUs_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(203, 6);
            // 
            // tsmTV
            // 
            this.tsmTV.Name = "tsmTV";
            this.tsmTV.Size = new System.Drawing.Size(206, 22);
            this.tsmTV.Text = "ارتباط از راه دور";
            this.tsmTV.Click += new System.EventHandler(this.tsmTV_Click);
            // 
            // toolStripMenuItem42
            // 
            this.toolStripMenuItem42.Name = "toolStripMenuItem42";
            this.toolStripMenuItem42.Size = new System.Drawing.Size(203, 6);
            // 
            // tsmLockedScreen
            // 
            this.tsmLockedScreen.Name = "tsmLockedScreen";
            this.tsmLockedScreen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.tsmLockedScreen.Size = new System.Drawing.Size(206, 22);
            this.tsmLockedScreen.Text = "قفل صفحه نمایش";
            this.tsmLockedScreen.Click += new System.EventHandler(this.tsmLockedScreen_Click);
            // 
            // tsmCloseAllForms
            // 
            this.tsmCloseAllForms.Name = "tsmCloseAllForms";
            this.tsmCloseAllForms.Size = new System.Drawing.Size(206, 22);
            this.tsmCloseAllForms.Text = "بستن تمامی فرم ها";
            this.tsmCloseAllForms.Click += new System.EventHandler(this.tsmCloseAllForms_Click);
            // 
            // tsmLogout
            // 
            this.tsmLogout.Name = "tsmLogout";
            this.tsmLogout.Size = new System.Drawing.Size(206, 22);
            this.tsmLogout.Text = "ورود مجدد";
            this.tsmLogout.Click += new System.EventHandler(this.tsmLogout_Click);
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.Size = new System.Drawing.Size(206, 22);
            this.tsmExit.Text = "خروج";
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // tsmGoods
            // 
            this.tsmGoods.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmGoodGroupManager,
            this.tsmGoodCodingSettings,
            this.tsmGoodManager,
            this.tsmPrintTag,
            this.tsmShowoodInfo,
            this.tsmSeprator1,
            this.tsmEditLists,
            this.tsmUniqueGoodByProp,
            this.tsmGoodSerialSeprator,
            this.tsmRegGoodSerial,
            this.tsmGoodSerialReport,
            this.toolStripMenuItem29,
            this.tsmSearchGood,
            this.tsmEditCount,
            this.tsmImportExcel,
            this.toolStripMenuItem4,
            this.tsmGoodCountReport,
            this.tsmGoodCountInStoreReport,
            this.tsmGoodAccountReport,
            this.tsmGoodWorkingReport,
            this.tsmGoodCardexReport,
            this.tsmPointToOrder,
            this.tsmEditCountOfGoods,
            this.tsmStockTakingOfGoods,
            this.tsmTransfersGood,
            this.tsmGoodStagnantReport});
            this.tsmGoods.Name = "tsmGoods";
            this.tsmGoods.Size = new System.Drawing.Size(45, 17);
            this.tsmGoods.Text = "کالاها";
            this.tsmGoods.DropDownOpened += new System.EventHandler(this.AllTSM_DropDownOpened);
            // 
            // tsmGoodGroupManager
            // 
            this.tsmGoodGroupManager.Name = "tsmGoodGroupManager";
            this.tsmGoodGroupManager.Size = new System.Drawing.Size(259, 22);
            this.tsmGoodGroupManager.Text = "گروه بندی کالا";
            this.tsmGoodGroupManager.Click += new System.EventHandler(this.tsmGoodGroupManager_Click);
            // 
            // tsmGoodCodingSettings
            // 
            this.tsmGoodCodingSettings.Name = "tsmGoodCodingSettings";
            this.tsmGoodCodingSettings.Size = new System.Drawing.Size(259, 22);
            this.tsmGoodCodingSettings.Text = "تنظیمات کدینگ کالا";
            this.tsmGoodCodingSettings.Visible = false;
            this.tsmGoodCodingSettings.Click += new System.EventHandler(this.tsmGoodCodingSettings_Click);
            // 
            // tsmGoodManager
            // 
            this.tsmGoodManager.Name = "tsmGoodManager";
            this.tsmGoodManager.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.tsmGoodManager.Size = new System.Drawing.Size(259, 22);
            this.tsmGoodManager.Text = "معرفی کالاها و خدمات";
            this.tsmGoodManager.Click += new System.EventHandler(this.tsmGoodManager_Click);
            // 
            // tsmPrintTag
            // 
            this.tsmPrintTag.Name = "tsmPrintTag";
            this.tsmPrintTag.Size = new System.Drawing.Size(259, 22);
            this.tsmPrintTag.Text = "چاپ تگ";
            this.tsmPrintTag.Click += new System.EventHandler(this.tsmPrintTag_Click);
            // 
            // tsmShowoodInfo
            // 
            this.tsmShowoodInfo.Name = "tsmShowoodInfo";
            this.tsmShowoodInfo.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.tsmShowoodInfo.Size = new System.Drawing.Size(259, 22);
            this.tsmShowoodInfo.Text = "نمایش و ویرایش سریع اطلاعات کالا";
            this.tsmShowoodInfo.Click += new System.EventHandler(this.tsmShowoodInfo_Click);
            // 
            // tsmSeprator1
            // 
            this.tsmSeprator1.Name = "tsmSeprator1";
            this.tsmSeprator1.Size = new System.Drawing.Size(256, 6);
            this.tsmSeprator1.Click += new System.EventHandler(this.tsmGoodPointToOrderReport_Click);
            // 
            // tsmEditLists
            // 
            this.tsmEditLists.Name = "tsmEditLists";
            this.tsmEditLists.Size = new System.Drawing.Size(259, 22);
            this.tsmEditLists.Text = "ویرایش لیستهای متصل به ویژگی ها";
            this.tsmEditLists.Visible = false;
            this.tsmEditLists.Click += new System.EventHandler(this.tsmEditLists_Click);
            // 
            // tsmUniqueGoodByProp
            // 
            this.tsmUniqueGoodByProp.Name = "tsmUniqueGoodByProp";
            this.tsmUniqueGoodByProp.Size = new System.Drawing.Size(259, 22);
            this.tsmUniqueGoodByProp.Text = "تعیین کالای یکتا بر اساس ویژگی";
            this.tsmUniqueGoodByProp.Visible = false;
            this.tsmUniqueGoodByProp.Click += new System.EventHandler(this.tsmUniqueGoodByProp_Click);
            // 
            // tsmGoodSerialSeprator
            // 
            this.tsmGoodSerialSeprator.Name = "tsmGoodSerialSeprator";
            this.tsmGoodSerialSeprator.Size = new System.Drawing.Size(256, 6);
            this.tsmGoodSerialSeprator.Visible = false;
            // 
            // tsmRegGoodSerial
            // 
            this.tsmRegGoodSerial.Name = "tsmRegGoodSerial";
            this.tsmRegGoodSerial.Size = new System.Drawing.Size(259, 22);
            this.tsmRegGoodSerial.Text = "ثبت سریال کالا و گارانتی";
            this.tsmRegGoodSerial.Click += new System.EventHandler(this.tsmRegGoodSerial_Click);
            // 
            // tsmGoodSerialReport
            // 
            this.tsmGoodSerialReport.Name = "tsmGoodSerialReport";
            this.tsmGoodSerialReport.Size = new System.Drawing.Size(259, 22);
            this.tsmGoodSerialReport.Text = "گزارش سریال کالا";
            this.tsmGoodSerialReport.Click += new System.EventHandler(this.tsmGoodSerialReport_Click);
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(256, 6);
            // 
            // tsmSearchGood
            // 
            this.tsmSearchGood.Name = "tsmSearchGood";
            this.tsmSearchGood.Size = new System.Drawing.Size(259, 22);
            this.tsmSearchGood.Text = "جستجوی پیشرفته کالا";
            this.tsmSearchGood.Click += new System.EventHandler(this.tsmSearchGood_Click);
            // 
            // tsmEditCount
            // 
            this.tsmEditCount.Name = "tsmEditCount";
            this.tsmEditCount.Size = new System.Drawing.Size(259, 22);
            this.tsmEditCount.Text = "ویرایش موجودی";
            this.tsmEditCount.Click += new System.EventHandler(this.tsmEditCount_Click);
            // 
            // tsmImportExcel
            // 
            this.tsmImportExcel.Name = "tsmImportExcel";
            this.tsmImportExcel.Size = new System.Drawing.Size(259, 22);
            this.tsmImportExcel.Text = "ورود کالا از اکسل";
            this.tsmImportExcel.Click += new System.EventHandler(this.tsmImportExcel_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(256, 6);
            // 
            // tsmGoodCountReport
            // 
            this.tsmGoodCountReport.Name = "tsmGoodCountReport";
            this.tsmGoodCountReport.Size = new System.Drawing.Size(259, 22);
            this.tsmGoodCountReport.Text = "گزارش موجودی تعدادی کالا";
            this.tsmGoodCountReport.Click += new System.EventHandler(this.tsmGoodCountReport_Click);
            // 
            // tsmGoodCountInStoreReport
            // 
            this.tsmGoodCountInStoreReport.Name = "tsmGoodCountInStoreReport";
            this.tsmGoodCountInStoreReport.Size = new System.Drawing.Size(259, 22);
            this.tsmGoodCountInStoreReport.Text = "گزارش موجوری تعدادی کالا در انبار(ها)";
            this.tsmGoodCountInStoreReport.Click += new System.EventHandler(this.TsmGoodCountInStoreReport_Click);
            // 
            // tsmGoodAccountReport
            // 
            this.tsmGoodAccountReport.Name = "tsmGoodAccountReport";
            this.tsmGoodAccountReport.Size = new System.Drawing.Size(259, 22);
            this.tsmGoodAccountReport.Text = "گزارش موجودی ریالی کالا";
            this.tsmGoodAccountReport.Click += new System.EventHandler(this.tsmGoodAccountReport_Click);
            // 
            // tsmGoodWorkingReport
            // 
            this.tsmGoodWorkingReport.Name = "tsmGoodWorkingReport";
            this.tsmGoodWorkingReport.Size = new System.Drawing.Size(259, 22);
            this.tsmGoodWorkingReport.Text = "گزارش عملکرد کالا";
            this.tsmGoodWorkingReport.Click += new System.EventHandler(this.tsmGoodWorkingReport_Click);
            // 
            // tsmGoodCardexReport
            // 
            this.tsmGoodCardexReport.Name = "tsmGoodCardexReport";
            this.tsmGoodCardexReport.Size = new System.Drawing.Size(259, 22);
            this.tsmGoodCardexReport.Text = "گزارش کاردکس کالا";
            this.tsmGoodCardexReport.Click += new System.EventHandler(this.tsmGoodCardexReport_Click);
            // 
            // tsmPointToOrder
            // 
            this.tsmPointToOrder.Name = "tsmPointToOrder";
            this.tsmPointToOrder.Size = new System.Drawing.Size(259, 22);
            this.tsmPointToOrder.Text = "کالاهای به نقطه سفاش رسیده";
            this.tsmPointToOrder.Click += new System.EventHandler(this.tsmGoodPointToOrderReport_Click);
            // 
            // tsmEditCountOfGoods
            // 
            this.tsmEditCountOfGoods.Name = "tsmEditCountOfGoods";
            this.tsmEditCountOfGoods.Size = new System.Drawing.Size(259, 22);
            this.tsmEditCountOfGoods.Text = "گزارش کالاهای ویرایش موجودی شده";
            this.tsmEditCountOfGoods.Click += new System.EventHandler(this.tsmEditCountOfGoods_Click);
            // 
            // tsmStockTakingOfGoods
            // 
            this.tsmStockTakingOfGoods.Name = "tsmStockTakingOfGoods";
            this.tsmStockTakingOfGoods.Size = new System.Drawing.Size(259, 22);
            this.tsmStockTakingOfGoods.Text = "گزارش کالاهای انبار گردانی شده";
            this.tsmStockTakingOfGoods.Click += new System.EventHandler(this.tsmStockTakingOfGoods_Click);
            // 
            // tsmTransfersGood
            // 
            this.tsmTransfersGood.Name = "tsmTransfersGood";
            this.tsmTransfersGood.Size = new System.Drawing.Size(259, 22);
            this.tsmTransfersGood.Text = "گزارش کالاهای انتقال داده شده";
            this.tsmTransfersGood.Click += new System.EventHandler(this.tsmTransfersGood_Click);
            // 
            // tsmGoodStagnantReport
            // 
            this.tsmGoodStagnantReport.Name = "tsmGoodStagnantReport";
            this.tsmGoodStagnantReport.Size = new System.Drawing.Size(259, 22);
            this.tsmGoodStagnantReport.Text = "گزارش کالاهای راکد";
            this.tsmGoodStagnantReport.Click += new System.EventHandler(this.tsmGoodStagnantReport_Click);
            // 
            // tsmCustomer
            // 
            this.tsmCustomer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCustomers,
            this.tsmSuppliers,
            this.tsmCouriers,
            this.tsmPersonnel,
            this.toolStripMenuItem18,
            this.tsmShowDuplicateCS,
            this.tsmCSCardexReport});
            this.tsmCustomer.Name = "tsmCustomer";
            this.tsmCustomer.Size = new System.Drawing.Size(95, 17);
            this.tsmCustomer.Text = "طرف های تجاری";
            this.tsmCustomer.DropDownOpened += new System.EventHandler(this.AllTSM_DropDownOpened);
            // 
            // tsmCustomers
            // 
            this.tsmCustomers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCustomerGroups,
            this.tsmManageCustomers,
            this.toolStripMenuItem19,
            this.tsmCustomerEditFirstAccount,
            this.toolStripMenuItem22,
            this.tsmSendComercialSMS,
            this.toolStripMenuItem34,
            this.tsmCSShowCalls,
            this.toolStripMenuItem41,
            this.tsmImportCSByExcell});
            this.tsmCustomers.Name = "tsmCustomers";
            this.tsmCustomers.Size = new System.Drawing.Size(277, 22);
            this.tsmCustomers.Text = "مشتریان";
            // 
            // tsmCustomerGroups
            // 
            this.tsmCustomerGroups.Name = "tsmCustomerGroups";
            this.tsmCustomerGroups.Size = new System.Drawing.Size(215, 22);
            this.tsmCustomerGroups.Text = "گروه بندی مشتریان";
            this.tsmCustomerGroups.Click += new System.EventHandler(this.tsmCustomerGroups_Click);
            // 
            // tsmManageCustomers
            // 
            this.tsmManageCustomers.Name = "tsmManageCustomers";
            this.tsmManageCustomers.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.tsmManageCustomers.Size = new System.Drawing.Size(215, 22);
            this.tsmManageCustomers.Text = "معرفی مشتریان";
            this.tsmManageCustomers.Click += new System.EventHandler(this.tsmManageCustomers_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(212, 6);
            // 
            // tsmCustomerEditFirstAccount
            // 
            this.tsmCustomerEditFirstAccount.Name = "tsmCustomerEditFirstAccount";
            this.tsmCustomerEditFirstAccount.Size = new System.Drawing.Size(215, 22);
            this.tsmCustomerEditFirstAccount.Text = "اصلاح مانده حساب ابتدای دوره";
            this.tsmCustomerEditFirstAccount.Click += new System.EventHandler(this.tsmCustomerEditFirstAccount_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(212, 6);
            // 
            // tsmSendComercialSMS
            // 
            this.tsmSendComercialSMS.Name = "tsmSendComercialSMS";
            this.tsmSendComercialSMS.Size = new System.Drawing.Size(215, 22);
            this.tsmSendComercialSMS.Text = "ارسال پیام تبلیغاتی";
            this.tsmSendComercialSMS.Click += new System.EventHandler(this.tsmSendComercialSMS_Click);
            // 
            // toolStripMenuItem34
            // 
            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            this.toolStripMenuItem34.Size = new System.Drawing.Size(212, 6);
            // 
            // tsmCSShowCalls
            // 
            this.tsmCSShowCalls.Name = "tsmCSShowCalls";
            this.tsmCSShowCalls.Size = new System.Drawing.Size(215, 22);
            this.tsmCSShowCalls.Text = "تاریخچه تماس ها (Caller ID)";
            this.tsmCSShowCalls.Click += new System.EventHandler(this.tsmCSShowCalls_Click);
            // 
            // toolStripMenuItem41
            // 
            this.toolStripMenuItem41.Name = "toolStripMenuItem41";
            this.toolStripMenuItem41.Size = new System.Drawing.Size(212, 6);
            // 
            // tsmImportCSByExcell
            // 
            this.tsmImportCSByExcell.Name = "tsmImportCSByExcell";
            this.tsmImportCSByExcell.Size = new System.Drawing.Size(215, 22);
            this.tsmImportCSByExcell.Text = "ورود مشتریان از اکسل";
            this.tsmImportCSByExcell.Click += new System.EventHandler(this.tsmImportCSByExcell_Click);
            // 
            // tsmSuppliers
            // 
            this.tsmSuppliers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmManageSuppliers,
            this.toolStripMenuItem23,
            this.tsmRefrenceGoodToSupplier,
            this.tsmReportEnterExitGoodBySupplier,
            this.tsmEndAccountDurationSupplier,
            this.toolStripMenuItem28,
            this.tsmSupplierEditFirstAccount});
            this.tsmSuppliers.Name = "tsmSuppliers";
            this.tsmSuppliers.Size = new System.Drawing.Size(277, 22);
            this.tsmSuppliers.Text = "تامین کنندگان";
            // 
            // tsmManageSuppliers
            // 
            this.tsmManageSuppliers.Name = "tsmManageSuppliers";
            this.tsmManageSuppliers.Size = new System.Drawing.Size(233, 22);
            this.tsmManageSuppliers.Text = "معرفی تامین کنندگان";
            this.tsmManageSuppliers.Click += new System.EventHandler(this.tsmManageSuppliers_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(230, 6);
            // 
            // tsmRefrenceGoodToSupplier
            // 
            this.tsmRefrenceGoodToSupplier.Name = "tsmRefrenceGoodToSupplier";
            this.tsmRefrenceGoodToSupplier.Size = new System.Drawing.Size(233, 22);
            this.tsmRefrenceGoodToSupplier.Text = "تعیین کالاهای مربوط به تامین کننده";
            this.tsmRefrenceGoodToSupplier.Click += new System.EventHandler(this.tsmRefrenceGoodToSupplier_Click);
            // 
            // tsmReportEnterExitGoodBySupplier
            // 
            this.tsmReportEnterExitGoodBySupplier.Name = "tsmReportEnterExitGoodBySupplier";
            this.tsmReportEnterExitGoodBySupplier.Size = new System.Drawing.Size(233, 22);
            this.tsmReportEnterExitGoodBySupplier.Text = "گزارش فروش بر اساس تامین کننده";
            this.tsmReportEnterExitGoodBySupplier.Click += new System.EventHandler(this.tsmReportEnterExitGoodBySupplier_Click_1);
            // 
            // tsmEndAccountDurationSupplier
            // 
            this.tsmEndAccountDurationSupplier.Name = "tsmEndAccountDurationSupplier";
            this.tsmEndAccountDurationSupplier.Size = new System.Drawing.Size(233, 22);
            this.tsmEndAccountDurationSupplier.Text = "صورت حساب پایان دوره";
            this.tsmEndAccountDurationSupplier.Click += new System.EventHandler(this.tsmEndAccountDuration_Click);
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(230, 6);
            // 
            // tsmSupplierEditFirstAccount
            // 
            this.tsmSupplierEditFirstAccount.Name = "tsmSupplierEditFirstAccount";
            this.tsmSupplierEditFirstAccount.Size = new System.Drawing.Size(233, 22);
            this.tsmSupplierEditFirstAccount.Text = "اصلاح مانده حساب ابتدای دوره";
            this.tsmSupplierEditFirstAccount.Click += new System.EventHandler(this.tsmSupplierEditFirstAccount_Click);
            // 
            // tsmCouriers
            // 
            this.tsmCouriers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmManageCourier,
            this.tsmCourierDeliverDoc,
            this.tsmPayToCourier});
            this.tsmCouriers.Name = "tsmCouriers";
            this.tsmCouriers.Size = new System.Drawing.Size(277, 22);
            this.tsmCouriers.Text = "پیک ها";
            // 
            // tsmManageCourier
            // 
            this.tsmManageCourier.Name = "tsmManageCourier";
            this.tsmManageCourier.Size = new System.Drawing.Size(138, 22);
            this.tsmManageCourier.Text = "معرفی پیک";
            this.tsmManageCourier.Click += new System.EventHandler(this.tsmCourier_Click);
            // 
            // tsmCourierDeliverDoc
            // 
            this.tsmCourierDeliverDoc.Name = "tsmCourierDeliverDoc";
            this.tsmCourierDeliverDoc.Size = new System.Drawing.Size(138, 22);
            this.tsmCourierDeliverDoc.Text = "تحویل فاکتور";
            this.tsmCourierDeliverDoc.Click += new System.EventHandler(this.tsmCourierDeliverDoc_Click);
            // 
            // tsmPayToCourier
            // 
            this.tsmPayToCourier.Name = "tsmPayToCourier";
            this.tsmPayToCourier.Size = new System.Drawing.Size(138, 22);
            this.tsmPayToCourier.Text = "پرداخت حقوق";
            this.tsmPayToCourier.Click += new System.EventHandler(this.tsmPayToCourier_Click);
            // 
            // tsmPersonnel
            // 
            this.tsmPersonnel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmManagePersonnel,
            this.toolStripMenuItem36,
            this.tsmPersonnelGroupCommission,
            this.tsmPersonnelGoodCommission,
            this.toolStripMenuItem44,
            this.tsmPersonnelCommisionSettings,
            this.toolStripMenuItem37,
            this.tsmPayToPersonnel,
            this.toolStripMenuItem2,
            this.tsmReportPersonnelSaleGood,
            this.tsmPersonnelInOutReport});
            this.tsmPersonnel.Name = "tsmPersonnel";
            this.tsmPersonnel.Size = new System.Drawing.Size(277, 22);
            this.tsmPersonnel.Text = "پرسنل";
            // 
            // tsmManagePersonnel
            // 
            this.tsmManagePersonnel.Name = "tsmManagePersonnel";
            this.tsmManagePersonnel.Size = new System.Drawing.Size(226, 22);
            this.tsmManagePersonnel.Text = "معرفی پرسنل";
            this.tsmManagePersonnel.Click += new System.EventHandler(this.tsmManagePersonnel_Click);
            // 
            // toolStripMenuItem36
            // 
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            this.toolStripMenuItem36.Size = new System.Drawing.Size(223, 6);
            // 
            // tsmPersonnelGroupCommission
            // 
            this.tsmPersonnelGroupCommission.Name = "tsmPersonnelGroupCommission";
            this.tsmPersonnelGroupCommission.Size = new System.Drawing.Size(226, 22);
            this.tsmPersonnelGroupCommission.Text = "تعیین پورسانت نسبت به گروه کالا";
            this.tsmPersonnelGroupCommission.Click += new System.EventHandler(this.tsmPersonnelCommission_Click);
            // 
            // tsmPersonnelGoodCommission
            // 
            this.tsmPersonnelGoodCommission.Name = "tsmPersonnelGoodCommission";
            this.tsmPersonnelGoodCommission.Size = new System.Drawing.Size(226, 22);
            this.tsmPersonnelGoodCommission.Text = "تعیین پورسانت نسبت به کالا";
            this.tsmPersonnelGoodCommission.Click += new System.EventHandler(this.tsmPersonnelGoodCommission_Click);
            // 
            // toolStripMenuItem44
            // 
            this.toolStripMenuItem44.Name = "toolStripMenuItem44";
            this.toolStripMenuItem44.Size = new System.Drawing.Size(223, 6);
            // 
            // tsmPersonnelCommisionSettings
            // 
            this.tsmPersonnelCommisionSettings.Name = "tsmPersonnelCommisionSettings";
            this.tsmPersonnelCommisionSettings.Size = new System.Drawing.Size(226, 22);
            this.tsmPersonnelCommisionSettings.Text = "تنظیمات نحوه محاسبه پورسانت";
            this.tsmPersonnelCommisionSettings.Click += new System.EventHandler(this.tsmPersonnelCommisionSettings_Click);
            // 
            // toolStripMenuItem37
            // 
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            this.toolStripMenuItem37.Size = new System.Drawing.Size(223, 6);
            // 
            // tsmPayToPersonnel
            // 
            this.tsmPayToPersonnel.Name = "tsmPayToPersonnel";
            this.tsmPayToPersonnel.Size = new System.Drawing.Size(226, 22);
            this.tsmPayToPersonnel.Text = "پرداخت حقوق";
            this.tsmPayToPersonnel.Click += new System.EventHandler(this.tsmPayToPersonnel_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(223, 6);
            // 
            // tsmReportPersonnelSaleGood
            // 
            this.tsmReportPersonnelSaleGood.Name = "tsmReportPersonnelSaleGood";
            this.tsmReportPersonnelSaleGood.Size = new System.Drawing.Size(226, 22);
            this.tsmReportPersonnelSaleGood.Text = "گزارش ریز فروش - کالا";
            this.tsmReportPersonnelSaleGood.Click += new System.EventHandler(this.tsmReportPersonnelSaleGood_Click);
            // 
            // tsmPersonnelInOutReport
            // 
            this.tsmPersonnelInOutReport.Name = "tsmPersonnelInOutReport";
            this.tsmPersonnelInOutReport.Size = new System.Drawing.Size(226, 22);
            this.tsmPersonnelInOutReport.Text = "گزارش ورود خروج پرسنل";
            this.tsmPersonnelInOutReport.Click += new System.EventHandler(this.tsmPersonnelInOutReport_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(274, 6);
            // 
            // tsmShowDuplicateCS
            // 
            this.tsmShowDuplicateCS.Name = "tsmShowDuplicateCS";
            this.tsmShowDuplicateCS.Size = new System.Drawing.Size(277, 22);
            this.tsmShowDuplicateCS.Text = "نمایش و یکی کردن طرف حساب های تکراری";
            this.tsmShowDuplicateCS.Click += new System.EventHandler(this.tsmShowDuplicateCS_Click);
            // 
            // tsmCSCardexReport
            // 
            this.tsmCSCardexReport.Name = "tsmCSCardexReport";
            this.tsmCSCardexReport.Size = new System.Drawing.Size(277, 22);
            this.tsmCSCardexReport.Text = "گزارش عملکرد طرف حساب ها";
            this.tsmCSCardexReport.Click += new System.EventHandler(this.tsmCSCardexReport_Click);
            // 
            // tsmDiscount
            // 
            this.tsmDiscount.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDiscountTableOfCustomerGroup,
            this.tsmDiscountTableOfGoodGroup,
            this.tsmDiscountTableOfSaleInvoice,
            this.tsmDiscountCart,
            this.tsmDiscountSettings});
            this.tsmDiscount.Name = "tsmDiscount";
            this.tsmDiscount.Size = new System.Drawing.Size(57, 17);
            this.tsmDiscount.Text = "تخفیفات";
            // 
            // tsmDiscountTableOfCustomerGroup
            // 
            this.tsmDiscountTableOfCustomerGroup.Name = "tsmDiscountTableOfCustomerGroup";
            this.tsmDiscountTableOfCustomerGroup.Size = new System.Drawing.Size(250, 22);
            this.tsmDiscountTableOfCustomerGroup.Text = "جدول تخفیفات نسبت به گروه مشتریان";
            this.tsmDiscountTableOfCustomerGroup.Click += new System.EventHandler(this.tsmDiscountTableOfCustomerGroup_Click);
            // 
            // tsmDiscountTableOfGoodGroup
            // 
            this.tsmDiscountTableOfGoodGroup.Name = "tsmDiscountTableOfGoodGroup";
            this.tsmDiscountTableOfGoodGroup.Size = new System.Drawing.Size(250, 22);
            this.tsmDiscountTableOfGoodGroup.Text = "جدول تخفیفات نسبت به گروه کالا";
            this.tsmDiscountTableOfGoodGroup.Click += new System.EventHandler(this.tsmDiscountTableOfGoodGroup_Click);
            // 
            // tsmDiscountTableOfSaleInvoice
            // 
            this.tsmDiscountTableOfSaleInvoice.Name = "tsmDiscountTableOfSaleInvoice";
            this.tsmDiscountTableOfSaleInvoice.Size = new System.Drawing.Size(250, 22);
            this.tsmDiscountTableOfSaleInvoice.Text = "جدول تخفیفات نسبت به مبلغ خرید";
            this.tsmDiscountTableOfSaleInvoice.Click += new System.EventHandler(this.tsmDiscountTableOfSaleInvoice_Click);
            // 
            // tsmDiscountCart
            // 
            this.tsmDiscountCart.Name = "tsmDiscountCart";
            this.tsmDiscountCart.Size = new System.Drawing.Size(250, 22);
            this.tsmDiscountCart.Text = "کارت تخفیف";
            this.tsmDiscountCart.Click += new System.EventHandler(this.tsmDiscountCart_Click);
            // 
            // tsmDiscountSettings
            // 
            this.tsmDiscountSettings.Name = "tsmDiscountSettings";
            this.tsmDiscountSettings.Size = new System.Drawing.Size(250, 22);
            this.tsmDiscountSettings.Text = "تنظیمات";
            this.tsmDiscountSettings.Click += new System.EventHandler(this.tsmDiscountSettings_Click);
            // 
            // tsmManageSale
            // 
            this.tsmManageSale.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSale,
            this.tsmQuickSale,
            this.tsmPoseScaleSale,
            this.tsmSaleOrder,
            this.tsmSaleReturn,
            this.tsmReturnSaleWithoutInvoice,
            this.toolStripMenuItem8,
            this.tsmEditMoreUsageGoods,
            this.toolStripMenuItem30,
            this.tsmPriceList,
            this.tsmGoodGift,
            this.toolStripMenuItem43,
            this.tsmSaleOperationChart,
            this.tsmProfitChart,
            this.tsmSaleReportByGroupAndGood,
            this.tsmSaleDetailReport,
            this.toolStripMenuItem1,
            this.tsmSendToMoadyan,
            this.toolStripMenuItem45,
            this.tsmShowSaleInvoice,
            this.tsmShowSaleOrders,
            this.tsmShowSaleReturnDocs,
            this.tsmDeletedSaleDoc,
            this.tsmEditedSaleDoc});
            this.tsmManageSale.Name = "tsmManageSale";
            this.tsmManageSale.Size = new System.Drawing.Size(83, 17);
            this.tsmManageSale.Text = "مدیریت فروش";
            this.tsmManageSale.DropDownOpened += new System.EventHandler(this.AllTSM_DropDownOpened);
            // 
            // tsmSale
            // 
            this.tsmSale.Name = "tsmSale";
            this.tsmSale.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.tsmSale.Size = new System.Drawing.Size(239, 22);
            this.tsmSale.Text = "فروش کالا";
            this.tsmSale.Click += new System.EventHandler(this.tsmSale_Click);
            // 
            // tsmQuickSale
            // 
            this.tsmQuickSale.Name = "tsmQuickSale";
            this.tsmQuickSale.Size = new System.Drawing.Size(239, 22);
            this.tsmQuickSale.Text = "فروش سریع";
            this.tsmQuickSale.Click += new System.EventHandler(this.tsmQuickSale_Click);
            // 
            // tsmPoseScaleSale
            // 
            this.tsmPoseScaleSale.Name = "tsmPoseScaleSale";
            this.tsmPoseScaleSale.Size = new System.Drawing.Size(239, 22);
            this.tsmPoseScaleSale.Text = "فاکتور فروش Pos Scale";
            this.tsmPoseScaleSale.Click += new System.EventHandler(this.tsmPoseScaleSale_Click);
            // 
            // tsmSaleOrder
            // 
            this.tsmSaleOrder.Name = "tsmSaleOrder";
            this.tsmSaleOrder.Size = new System.Drawing.Size(239, 22);
            this.tsmSaleOrder.Text = "سفارش فروش";
            this.tsmSaleOrder.Click += new System.EventHandler(this.tsmSaleOrder_Click);
            // 
            // tsmSaleReturn
            // 
            this.tsmSaleReturn.Name = "tsmSaleReturn";
            this.tsmSaleReturn.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.tsmSaleReturn.Size = new System.Drawing.Size(239, 22);
            this.tsmSaleReturn.Text = "مرجوع کردن کالای با فاکتور";
            this.tsmSaleReturn.Click += new System.EventHandler(this.tsmSaleReturn_Click);
            // 
            // tsmReturnSaleWithoutInvoice
            // 
            this.tsmReturnSaleWithoutInvoice.Name = "tsmReturnSaleWithoutInvoice";
            this.tsmReturnSaleWithoutInvoice.Size = new System.Drawing.Size(239, 22);
            this.tsmReturnSaleWithoutInvoice.Text = "مرجوع کردن کالای بدون فاکتور";
            this.tsmReturnSaleWithoutInvoice.Click += new System.EventHandler(this.tsmReturnSaleWithoutInvoice_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(236, 6);
            // 
            // tsmEditMoreUsageGoods
            // 
            this.tsmEditMoreUsageGoods.Name = "tsmEditMoreUsageGoods";
            this.tsmEditMoreUsageGoods.Size = new System.Drawing.Size(239, 22);
            this.tsmEditMoreUsageGoods.Text = "ویرایش لیست انتخاب سریع کالا";
            this.tsmEditMoreUsageGoods.Click += new System.EventHandler(this.tsmEditMoreUsageGoods_Click);
            // 
            // toolStripMenuItem30
            // 
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Size = new System.Drawing.Size(236, 6);
            // 
            // tsmPriceList
            // 
            this.tsmPriceList.Name = "tsmPriceList";
            this.tsmPriceList.Size = new System.Drawing.Size(239, 22);
            this.tsmPriceList.Text = "فرمول قیمت";
            this.tsmPriceList.Click += new System.EventHandler(this.tsmPriceList_Click);
            // 
            // tsmGoodGift
            // 
            this.tsmGoodGift.Name = "tsmGoodGift";
            this.tsmGoodGift.Size = new System.Drawing.Size(239, 22);
            this.tsmGoodGift.Text = "تعیین کالای هدیه";
            this.tsmGoodGift.Click += new System.EventHandler(this.tsmGoodGift_Click);
            // 
            // toolStripMenuItem43
            // 
            this.toolStripMenuItem43.Name = "toolStripMenuItem43";
            this.toolStripMenuItem43.Size = new System.Drawing.Size(236, 6);
            // 
            // tsmSaleOperationChart
            // 
            this.tsmSaleOperationChart.Name = "tsmSaleOperationChart";
            this.tsmSaleOperationChart.Size = new System.Drawing.Size(239, 22);
            this.tsmSaleOperationChart.Text = "نمودار عملکرد فروش بر اساس کالا";
            this.tsmSaleOperationChart.Click += new System.EventHandler(this.tsmSaleOperationChart_Click);
            // 
            // tsmProfitChart
            // 
            this.tsmProfitChart.Name = "tsmProfitChart";
            this.tsmProfitChart.Size = new System.Drawing.Size(239, 22);
            this.tsmProfitChart.Text = "نمودار سود و زیان";
            this.tsmProfitChart.Click += new System.EventHandler(this.tsmProfitChart_Click);
            // 
            // tsmSaleReportByGroupAndGood
            // 
            this.tsmSaleReportByGroupAndGood.Name = "tsmSaleReportByGroupAndGood";
            this.tsmSaleReportByGroupAndGood.Size = new System.Drawing.Size(239, 22);
            this.tsmSaleReportByGroupAndGood.Text = "گزارش فروش بر اساس گروه کالا/کالا";
            this.tsmSaleReportByGroupAndGood.Visible = false;
            this.tsmSaleReportByGroupAndGood.Click += new System.EventHandler(this.tsmSaleReportByGroupAndGood_Click);
            // 
            // tsmSaleDetailReport
            // 
            this.tsmSaleDetailReport.Name = "tsmSaleDetailReport";
            this.tsmSaleDetailReport.Size = new System.Drawing.Size(239, 22);
            this.tsmSaleDetailReport.Text = "گزارش ریز فروش";
            this.tsmSaleDetailReport.Click += new System.EventHandler(this.tsmSaleDetailReport_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(236, 6);
            // 
            // tsmSendToMoadyan
            // 
            this.tsmSendToMoadyan.Name = "tsmSendToMoadyan";
            this.tsmSendToMoadyan.Size = new System.Drawing.Size(239, 22);
            this.tsmSendToMoadyan.Text = "ارسال به سامانه مودیان";
            this.tsmSendToMoadyan.Visible = false;
            this.tsmSendToMoadyan.Click += new System.EventHandler(this.tsmSendToMoadyan_Click);
            // 
            // toolStripMenuItem45
            // 
            this.toolStripMenuItem45.Name = "toolStripMenuItem45";
            this.toolStripMenuItem45.Size = new System.Drawing.Size(236, 6);
            this.toolStripMenuItem45.Visible = false;
            // 
            // tsmShowSaleInvoice
            // 
            this.tsmShowSaleInvoice.Name = "tsmShowSaleInvoice";
            this.tsmShowSaleInvoice.Size = new System.Drawing.Size(239, 22);
            this.tsmShowSaleInvoice.Text = "لیست فاکتورهای فروش";
            this.tsmShowSaleInvoice.Click += new System.EventHandler(this.tsmShowSaleInvoice_Click);
            // 
            // tsmShowSaleOrders
            // 
            this.tsmShowSaleOrders.Name = "tsmShowSaleOrders";
            this.tsmShowSaleOrders.Size = new System.Drawing.Size(239, 22);
            this.tsmShowSaleOrders.Text = "لیست سفارشات فروش";
            this.tsmShowSaleOrders.Click += new System.EventHandler(this.tsmShowSaleOrders_Click);
            // 
            // tsmShowSaleReturnDocs
            // 
            this.tsmShowSaleReturnDocs.Name = "tsmShowSaleReturnDocs";
            this.tsmShowSaleReturnDocs.Size = new System.Drawing.Size(239, 22);
            this.tsmShowSaleReturnDocs.Text = "لیست اسناد مرجوعی از فروش";
            this.tsmShowSaleReturnDocs.Click += new System.EventHandler(this.tsmShowSaleReturnDocs_Click);
            // 
            // tsmDeletedSaleDoc
            // 
            this.tsmDeletedSaleDoc.Name = "tsmDeletedSaleDoc";
            this.tsmDeletedSaleDoc.Size = new System.Drawing.Size(239, 22);
            this.tsmDeletedSaleDoc.Text = "لیست فاکتور های حذف شده";
            this.tsmDeletedSaleDoc.Click += new System.EventHandler(this.tsmDeletedSaleDoc_Click);
            // 
            // tsmEditedSaleDoc
            // 
            this.tsmEditedSaleDoc.Name = "tsmEditedSaleDoc";
            this.tsmEditedSaleDoc.Size = new System.Drawing.Size(239, 22);
            this.tsmEditedSaleDoc.Text = "لیست فاکتورهای ویرایش شده";
            this.tsmEditedSaleDoc.Click += new System.EventHandler(this.tsmEditedSaleDoc_Click);
            // 
            // tsmManageBuy
            // 
            this.tsmManageBuy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmBuy,
            this.tsmBuyOutlay,
            this.tsmBuyAmval,
            this.tsmBuyOrder,
            this.tsmBuyReturn,
            this.tsmReturnBuyWithoutDoc,
            this.toolStripMenuItem9,
            this.tsmEditBuyUnitPrice,
            this.toolStripMenuItem25,
            this.tsmBuyWithExcell,
            this.tsmBuyWithAndroid,
            this.toolStripMenuItem40,
            this.tsmBuyDetailReport,
            this.tsmShowBuyInvoices,
            this.tsmShowBuyOrders,
            this.tsmShowBuyReturnDocs,
            this.tsmCompareBuyPrices});
            this.tsmManageBuy.Name = "tsmManageBuy";
            this.tsmManageBuy.Size = new System.Drawing.Size(76, 17);
            this.tsmManageBuy.Text = "مدیریت خرید";
            this.tsmManageBuy.DropDownOpened += new System.EventHandler(this.AllTSM_DropDownOpened);
            // 
            // tsmBuy
            // 
            this.tsmBuy.Name = "tsmBuy";
            this.tsmBuy.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.tsmBuy.Size = new System.Drawing.Size(210, 22);
            this.tsmBuy.Text = "خرید کالا";
            this.tsmBuy.Click += new System.EventHandler(this.tsmBuy_Click);
            // 
            // tsmBuyOutlay
            // 
            this.tsmBuyOutlay.Name = "tsmBuyOutlay";
            this.tsmBuyOutlay.Size = new System.Drawing.Size(210, 22);
            this.tsmBuyOutlay.Text = "خرید هزینه ای";
            this.tsmBuyOutlay.Visible = false;
            this.tsmBuyOutlay.Click += new System.EventHandler(this.tsmBuyOutlay_Click);
            // 
            // tsmBuyAmval
            // 
            this.tsmBuyAmval.Name = "tsmBuyAmval";
            this.tsmBuyAmval.Size = new System.Drawing.Size(210, 22);
            this.tsmBuyAmval.Text = "خرید اموال";
            this.tsmBuyAmval.Visible = false;
            this.tsmBuyAmval.Click += new System.EventHandler(this.tsmBuyAmval_Click);
            // 
            // tsmBuyOrder
            // 
            this.tsmBuyOrder.Name = "tsmBuyOrder";
            this.tsmBuyOrder.Size = new System.Drawing.Size(210, 22);
            this.tsmBuyOrder.Text = "سفارش خرید";
            this.tsmBuyOrder.Click += new System.EventHandler(this.tsmBuyOrder_Click);
            // 
            // tsmBuyReturn
            // 
            this.tsmBuyReturn.Name = "tsmBuyReturn";
            this.tsmBuyReturn.Size = new System.Drawing.Size(210, 22);
            this.tsmBuyReturn.Text = "مرجوع کردن کالای با فاکتور";
            this.tsmBuyReturn.Click += new System.EventHandler(this.tsmBuyReturn_Click);
            // 
            // tsmReturnBuyWithoutDoc
            // 
            this.tsmReturnBuyWithoutDoc.Name = "tsmReturnBuyWithoutDoc";
            this.tsmReturnBuyWithoutDoc.Size = new System.Drawing.Size(210, 22);
            this.tsmReturnBuyWithoutDoc.Text = "مرجوع کردن کالای بدون فاکتور";
            this.tsmReturnBuyWithoutDoc.Click += new System.EventHandler(this.tsmReturnBuyWithoutDoc_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(207, 6);
            // 
            // tsmEditBuyUnitPrice
            // 
            this.tsmEditBuyUnitPrice.Name = "tsmEditBuyUnitPrice";
            this.tsmEditBuyUnitPrice.Size = new System.Drawing.Size(210, 22);
            this.tsmEditBuyUnitPrice.Text = "ویرایش قیمت خرید";
            this.tsmEditBuyUnitPrice.Visible = false;
            this.tsmEditBuyUnitPrice.Click += new System.EventHandler(this.tsmEditBuyUnitPrice_Click);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(207, 6);
            this.toolStripMenuItem25.Visible = false;
            // 
            // tsmBuyWithExcell
            // 
            this.tsmBuyWithExcell.Name = "tsmBuyWithExcell";
            this.tsmBuyWithExcell.Size = new System.Drawing.Size(210, 22);
            this.tsmBuyWithExcell.Text = "خرید با فایل اکسل";
            this.tsmBuyWithExcell.Click += new System.EventHandler(this.tsmBuyWithExcell_Click);
            // 
            // tsmBuyWithAndroid
            // 
            this.tsmBuyWithAndroid.Name = "tsmBuyWithAndroid";
            this.tsmBuyWithAndroid.Size = new System.Drawing.Size(210, 22);
            this.tsmBuyWithAndroid.Text = "سفارش خرید با اندروید";
            this.tsmBuyWithAndroid.Click += new System.EventHandler(this.tsmBuyWithAndroid_Click);
            // 
            // toolStripMenuItem40
            // 
            this.toolStripMenuItem40.Name = "toolStripMenuItem40";
            this.toolStripMenuItem40.Size = new System.Drawing.Size(207, 6);
            // 
            // tsmBuyDetailReport
            // 
            this.tsmBuyDetailReport.Name = "tsmBuyDetailReport";
            this.tsmBuyDetailReport.Size = new System.Drawing.Size(210, 22);
            this.tsmBuyDetailReport.Text = "گزارش ریز خرید";
            this.tsmBuyDetailReport.Click += new System.EventHandler(this.tsmBuyDetailReport_Click);
            // 
            // tsmShowBuyInvoices
            // 
            this.tsmShowBuyInvoices.Name = "tsmShowBuyInvoices";
            this.tsmShowBuyInvoices.Size = new System.Drawing.Size(210, 22);
            this.tsmShowBuyInvoices.Text = "لیست فاکتورهای خرید";
            this.tsmShowBuyInvoices.Click += new System.EventHandler(this.tsmShowBuyInvoices_Click);
            // 
            // tsmShowBuyOrders
            // 
            this.tsmShowBuyOrders.Name = "tsmShowBuyOrders";
            this.tsmShowBuyOrders.Size = new System.Drawing.Size(210, 22);
            this.tsmShowBuyOrders.Text = "لیست سفارشات خرید";
            this.tsmShowBuyOrders.Click += new System.EventHandler(this.tsmShowBuyOrders_Click);
            // 
            // tsmShowBuyReturnDocs
            // 
            this.tsmShowBuyReturnDocs.Name = "tsmShowBuyReturnDocs";
            this.tsmShowBuyReturnDocs.Size = new System.Drawing.Size(210, 22);
            this.tsmShowBuyReturnDocs.Text = "لیست اسناد مرجوعی از خرید";
            this.tsmShowBuyReturnDocs.Click += new System.EventHandler(this.tsmShowBuyReturnDocs_Click);
            // 
            // tsmCompareBuyPrices
            // 
            this.tsmCompareBuyPrices.Name = "tsmCompareBuyPrices";
            this.tsmCompareBuyPrices.Size = new System.Drawing.Size(210, 22);
            this.tsmCompareBuyPrices.Text = "مقایسه قیمت خرید کالاها";
            this.tsmCompareBuyPrices.Click += new System.EventHandler(this.tsmCompareBuyPrices_Click);
            // 
            // tsmStore
            // 
            this.tsmStore.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmManageStores,
            this.tsmStoreToStore,
            this.tsmTransferToWasteStore,
            this.tsmStokTaking,
            this.tsmConnectToDevice,
            this.toolStripMenuItem27,
            this.tsmTransferBuyDoc_Exit,
            this.tsmTransferBuyDoc_Enter,
            this.toolStripMenuItem33,
            this.tsmStokReport,
            this.tsmStoreToStoreReport,
            this.tsmWastGoodReport});
            this.tsmStore.Name = "tsmStore";
            this.tsmStore.Size = new System.Drawing.Size(61, 17);
            this.tsmStore.Text = "انبار داری";
            this.tsmStore.DropDownOpened += new System.EventHandler(this.AllTSM_DropDownOpened);
            // 
            // tsmManageStores
            // 
            this.tsmManageStores.Name = "tsmManageStores";
            this.tsmManageStores.Size = new System.Drawing.Size(185, 22);
            this.tsmManageStores.Text = "معرفی انبارها";
            this.tsmManageStores.Click += new System.EventHandler(this.tsmStores_Click);
            // 
            // tsmStoreToStore
            // 
            this.tsmStoreToStore.Name = "tsmStoreToStore";
            this.tsmStoreToStore.Size = new System.Drawing.Size(185, 22);
            this.tsmStoreToStore.Text = "اسناد انبار به انبار";
            this.tsmStoreToStore.Click += new System.EventHandler(this.tsmStoreToStore_Click);
            // 
            // tsmTransferToWasteStore
            // 
            this.tsmTransferToWasteStore.Name = "tsmTransferToWasteStore";
            this.tsmTransferToWasteStore.Size = new System.Drawing.Size(185, 22);
            this.tsmTransferToWasteStore.Text = "انتقال به انبار ضایعات";
            this.tsmTransferToWasteStore.Click += new System.EventHandler(this.tsmTransferToWasteStore_Click);
            // 
            // tsmStokTaking
            // 
            this.tsmStokTaking.Name = "tsmStokTaking";
            this.tsmStokTaking.Size = new System.Drawing.Size(185, 22);
            this.tsmStokTaking.Text = "انبار گردانی";
            this.tsmStokTaking.Click += new System.EventHandler(this.tsmStokTaking_Click);
            // 
            // tsmConnectToDevice
            // 
            this.tsmConnectToDevice.Name = "tsmConnectToDevice";
            this.tsmConnectToDevice.Size = new System.Drawing.Size(185, 22);
            this.tsmConnectToDevice.Text = "انبار گردانی با PDA";
            this.tsmConnectToDevice.Click += new System.EventHandler(this.tsmConnectToDevice_Click);
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(182, 6);
            // 
            // tsmTransferBuyDoc_Exit
            // 
            this.tsmTransferBuyDoc_Exit.Name = "tsmTransferBuyDoc_Exit";
            this.tsmTransferBuyDoc_Exit.Size = new System.Drawing.Size(185, 22);
            this.tsmTransferBuyDoc_Exit.Text = "رسید انبار - خروج";
            this.tsmTransferBuyDoc_Exit.Click += new System.EventHandler(this.tsmTransferBuyDoc_Exit_Click);
            // 
            // tsmTransferBuyDoc_Enter
            // 
            this.tsmTransferBuyDoc_Enter.Name = "tsmTransferBuyDoc_Enter";
            this.tsmTransferBuyDoc_Enter.Size = new System.Drawing.Size(185, 22);
            this.tsmTransferBuyDoc_Enter.Text = "رسید انبار - ورود";
            this.tsmTransferBuyDoc_Enter.Click += new System.EventHandler(this.tsmTransferBuyDoc_Enter_Click);
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Size = new System.Drawing.Size(182, 6);
            // 
            // tsmStokReport
            // 
            this.tsmStokReport.Name = "tsmStokReport";
            this.tsmStokReport.Size = new System.Drawing.Size(185, 22);
            this.tsmStokReport.Text = "گزارش انبار گردانی";
            this.tsmStokReport.Click += new System.EventHandler(this.tsmStokReport_Click);
            // 
            // tsmStoreToStoreReport
            // 
            this.tsmStoreToStoreReport.Name = "tsmStoreToStoreReport";
            this.tsmStoreToStoreReport.Size = new System.Drawing.Size(185, 22);
            this.tsmStoreToStoreReport.Text = "گزارش اسناد انبار به انبار";
            this.tsmStoreToStoreReport.Click += new System.EventHandler(this.tsmStoreToStoreReport_Click);
            // 
            // tsmWastGoodReport
            // 
            this.tsmWastGoodReport.Name = "tsmWastGoodReport";
            this.tsmWastGoodReport.Size = new System.Drawing.Size(185, 22);
            this.tsmWastGoodReport.Text = "گزارش انبار ضایعات";
            this.tsmWastGoodReport.Click += new System.EventHandler(this.tsmWastGoodReport_Click);
            // 
            // tsmTreasury
            // 
            this.tsmTreasury.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmBankAndBranchs,
            this.toolStripMenuItem17,
            this.tsmAccounts,
            this.tsmMoeins,
            this.tsmCSMoeinDetailReport,
            this.toolStripMenuItem13,
            this.tsmGet_PayDocs,
            this.tsmOutlay,
            this.tsmTransferMoney,
            this.toolStripMenuItem10,
            this.tsmManageRevenue,
            this.tsmManageOutlay,
            this.toolStripMenuItem11,
            this.tsmDebtorNotice,
            this.tsmCreditorNotice,
            this.toolStripMenuItem12,
            this.tsmTransferAccount,
            this.tsmShowAllTransferDoc,
            this.toolStripMenuItem16,
            this.tsmProfitAndLoss,
            this.toolStripMenuItem39,
            this.tsmCloseAccountYear});
            this.tsmTreasury.Name = "tsmTreasury";
            this.tsmTreasury.Size = new System.Drawing.Size(68, 17);
            this.tsmTreasury.Text = "خزانه داری";
            this.tsmTreasury.DropDownOpened += new System.EventHandler(this.AllTSM_DropDownOpened);
            // 
            // tsmBankAndBranchs
            // 
            this.tsmBankAndBranchs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmBankManage,
            this.toolStripMenuItem24,
            this.tsmBankReport,
            this.toolStripMenuItem26,
            this.tsmEditBranchFirstAccount});
            this.tsmBankAndBranchs.Name = "tsmBankAndBranchs";
            this.tsmBankAndBranchs.Size = new System.Drawing.Size(208, 22);
            this.tsmBankAndBranchs.Text = "تعریف بانک و شعبات";
            // 
            // tsmBankManage
            // 
            this.tsmBankManage.Name = "tsmBankManage";
            this.tsmBankManage.Size = new System.Drawing.Size(196, 22);
            this.tsmBankManage.Text = "مدیریت بانک و شعبات";
            this.tsmBankManage.Click += new System.EventHandler(this.tsmBankManage_Click);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmBankReport
            // 
            this.tsmBankReport.Name = "tsmBankReport";
            this.tsmBankReport.Size = new System.Drawing.Size(196, 22);
            this.tsmBankReport.Text = "گزارش بانک";
            this.tsmBankReport.Click += new System.EventHandler(this.tsmBankReport_Click);
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmEditBranchFirstAccount
            // 
            this.tsmEditBranchFirstAccount.Name = "tsmEditBranchFirstAccount";
            this.tsmEditBranchFirstAccount.Size = new System.Drawing.Size(196, 22);
            this.tsmEditBranchFirstAccount.Text = "اصلاح موجودی ابتدای دوره";
            this.tsmEditBranchFirstAccount.Click += new System.EventHandler(this.tsmEditBranchFirstAccount_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmAccounts
            // 
            this.tsmAccounts.Name = "tsmAccounts";
            this.tsmAccounts.Size = new System.Drawing.Size(208, 22);
            this.tsmAccounts.Text = "حسابها";
            this.tsmAccounts.Click += new System.EventHandler(this.tsmAccounts_Click);
            // 
            // tsmMoeins
            // 
            this.tsmMoeins.Name = "tsmMoeins";
            this.tsmMoeins.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.tsmMoeins.Size = new System.Drawing.Size(208, 22);
            this.tsmMoeins.Text = "دفتر معین";
            this.tsmMoeins.Click += new System.EventHandler(this.tsmMoeins_Click);
            // 
            // tsmCSMoeinDetailReport
            // 
            this.tsmCSMoeinDetailReport.Name = "tsmCSMoeinDetailReport";
            this.tsmCSMoeinDetailReport.Size = new System.Drawing.Size(208, 22);
            this.tsmCSMoeinDetailReport.Text = "گزارش ریز معین طرف حسابها";
            this.tsmCSMoeinDetailReport.Click += new System.EventHandler(this.tsmCSMoeinDetailReport_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmGet_PayDocs
            // 
            this.tsmGet_PayDocs.Name = "tsmGet_PayDocs";
            this.tsmGet_PayDocs.Size = new System.Drawing.Size(208, 22);
            this.tsmGet_PayDocs.Text = "دریافت پرداخت";
            this.tsmGet_PayDocs.Click += new System.EventHandler(this.tsmGet_PayDocs_Click);
            // 
            // tsmOutlay
            // 
            this.tsmOutlay.Name = "tsmOutlay";
            this.tsmOutlay.Size = new System.Drawing.Size(208, 22);
            this.tsmOutlay.Text = "درج سند هزینه نقدی";
            this.tsmOutlay.Click += new System.EventHandler(this.tsmOutlay_Click);
            // 
            // tsmTransferMoney
            // 
            this.tsmTransferMoney.Name = "tsmTransferMoney";
            this.tsmTransferMoney.Size = new System.Drawing.Size(208, 22);
            this.tsmTransferMoney.Text = "انتقال وجه";
            this.tsmTransferMoney.Click += new System.EventHandler(this.tsmTransferMoney_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmManageRevenue
            // 
            this.tsmManageRevenue.Name = "tsmManageRevenue";
            this.tsmManageRevenue.Size = new System.Drawing.Size(208, 22);
            this.tsmManageRevenue.Text = "تعریف درامدها";
            this.tsmManageRevenue.Visible = false;
            this.tsmManageRevenue.Click += new System.EventHandler(this.tsmManageRevenue_Click);
            // 
            // tsmManageOutlay
            // 
            this.tsmManageOutlay.Name = "tsmManageOutlay";
            this.tsmManageOutlay.Size = new System.Drawing.Size(208, 22);
            this.tsmManageOutlay.Text = "تعریف هزینه ها";
            this.tsmManageOutlay.Visible = false;
            this.tsmManageOutlay.Click += new System.EventHandler(this.tsmManageOutlay_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(205, 6);
            this.toolStripMenuItem11.Visible = false;
            // 
            // tsmDebtorNotice
            // 
            this.tsmDebtorNotice.Name = "tsmDebtorNotice";
            this.tsmDebtorNotice.Size = new System.Drawing.Size(208, 22);
            this.tsmDebtorNotice.Text = "آگهی بدهکار";
            this.tsmDebtorNotice.Click += new System.EventHandler(this.tsmDebtorNotice_Click);
            // 
            // tsmCreditorNotice
            // 
            this.tsmCreditorNotice.Name = "tsmCreditorNotice";
            this.tsmCreditorNotice.Size = new System.Drawing.Size(208, 22);
            this.tsmCreditorNotice.Text = "آگهی بستانکار";
            this.tsmCreditorNotice.Click += new System.EventHandler(this.tsmCreditorNotice_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmTransferAccount
            // 
            this.tsmTransferAccount.Name = "tsmTransferAccount";
            this.tsmTransferAccount.Size = new System.Drawing.Size(208, 22);
            this.tsmTransferAccount.Text = "انتقال حساب";
            this.tsmTransferAccount.Click += new System.EventHandler(this.tsmTransferAccount_Click);
            // 
            // tsmShowAllTransferDoc
            // 
            this.tsmShowAllTransferDoc.Name = "tsmShowAllTransferDoc";
            this.tsmShowAllTransferDoc.Size = new System.Drawing.Size(208, 22);
            this.tsmShowAllTransferDoc.Text = "نمایش اسناد انتقال حساب";
            this.tsmShowAllTransferDoc.Click += new System.EventHandler(this.tsmShowAllTransferDoc_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmProfitAndLoss
            // 
            this.tsmProfitAndLoss.Name = "tsmProfitAndLoss";
            this.tsmProfitAndLoss.Size = new System.Drawing.Size(208, 22);
            this.tsmProfitAndLoss.Text = "گزارش سود و زیان";
            this.tsmProfitAndLoss.Click += new System.EventHandler(this.tsmProfitAndLoss_Click);
            // 
            // toolStripMenuItem39
            // 
            this.toolStripMenuItem39.Name = "toolStripMenuItem39";
            this.toolStripMenuItem39.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmCloseAccountYear
            // 
            this.tsmCloseAccountYear.Name = "tsmCloseAccountYear";
            this.tsmCloseAccountYear.Size = new System.Drawing.Size(208, 22);
            this.tsmCloseAccountYear.Text = "بستن سال مالی";
            this.tsmCloseAccountYear.Click += new System.EventHandler(this.tsmCloseAccountYear_Click);
            // 
            // tsmCash
            // 
            this.tsmCash.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmManageCashs,
            this.tsmDeliverCash,
            this.tsmClosedCashDocs,
            this.toolStripMenuItem35,
            this.tsmPrintDeliverCash,
            this.toolStripMenuItem14,
            this.tsmCashBriefReport,
            this.tsmCashReport});
            this.tsmCash.Name = "tsmCash";
            this.tsmCash.Size = new System.Drawing.Size(67, 17);
            this.tsmCash.Text = "صندوق ها";
            this.tsmCash.DropDownOpened += new System.EventHandler(this.AllTSM_DropDownOpened);
            // 
            // tsmManageCashs
            // 
            this.tsmManageCashs.Name = "tsmManageCashs";
            this.tsmManageCashs.Size = new System.Drawing.Size(194, 22);
            this.tsmManageCashs.Text = "تعریف صندوق";
            this.tsmManageCashs.Click += new System.EventHandler(this.tsmManageCashs_Click);
            // 
            // tsmDeliverCash
            // 
            this.tsmDeliverCash.Name = "tsmDeliverCash";
            this.tsmDeliverCash.Size = new System.Drawing.Size(194, 22);
            this.tsmDeliverCash.Text = "تحویل صندوق";
            this.tsmDeliverCash.Click += new System.EventHandler(this.tsmDeliverCash_Click);
            // 
            // tsmClosedCashDocs
            // 
            this.tsmClosedCashDocs.Name = "tsmClosedCashDocs";
            this.tsmClosedCashDocs.Size = new System.Drawing.Size(194, 22);
            this.tsmClosedCashDocs.Text = "اسناد تحویل صندوق";
            this.tsmClosedCashDocs.Click += new System.EventHandler(this.tsmClosedCashDocs_Click);
            // 
            // toolStripMenuItem35
            // 
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Size = new System.Drawing.Size(191, 6);
            // 
            // tsmPrintDeliverCash
            // 
            this.tsmPrintDeliverCash.Name = "tsmPrintDeliverCash";
            this.tsmPrintDeliverCash.Size = new System.Drawing.Size(194, 22);
            this.tsmPrintDeliverCash.Text = "چاپ گزارش اختتام صندوق";
            this.tsmPrintDeliverCash.Click += new System.EventHandler(this.tsmPrintDeliverCash_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(191, 6);
            // 
            // tsmCashBriefReport
            // 
            this.tsmCashBriefReport.Name = "tsmCashBriefReport";
            this.tsmCashBriefReport.Size = new System.Drawing.Size(194, 22);
            this.tsmCashBriefReport.Text = "خلاصه عملکرد صندوق";
            this.tsmCashBriefReport.Click += new System.EventHandler(this.tsmCashBriefReport_Click);
            // 
            // tsmCashReport
            // 
            this.tsmCashReport.Name = "tsmCashReport";
            this.tsmCashReport.Size = new System.Drawing.Size(194, 22);
            this.tsmCashReport.Text = "گزارش صندوق";
            this.tsmCashReport.Click += new System.EventHandler(this.tsmCashReport_Click);
            // 
            // tsmUsers
            // 
            this.tsmUsers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmUserGroupsAndPermission,
            this.tsmUsersManager,
            this.tsmUserInOutReport,
            this.toolStripMenuItem3,
            this.tsmMyPermissions,
            this.tsmChangePassword});
            this.tsmUsers.Name = "tsmUsers";
            this.tsmUsers.Size = new System.Drawing.Size(49, 17);
            this.tsmUsers.Text = "کاربران";
            this.tsmUsers.DropDownOpened += new System.EventHandler(this.AllTSM_DropDownOpened);
            // 
            // tsmUserGroupsAndPermission
            // 
            this.tsmUserGroupsAndPermission.Name = "tsmUserGroupsAndPermission";
            this.tsmUserGroupsAndPermission.Size = new System.Drawing.Size(269, 22);
            this.tsmUserGroupsAndPermission.Text = "گروه بندی کاربران و تعیین سطح دسترسی";
            this.tsmUserGroupsAndPermission.Click += new System.EventHandler(this.tsmUserGroupsAndPermission_Click);
            // 
            // tsmUsersManager
            // 
            this.tsmUsersManager.Name = "tsmUsersManager";
            this.tsmUsersManager.Size = new System.Drawing.Size(269, 22);
            this.tsmUsersManager.Text = "معرفی کاربران";
            this.tsmUsersManager.Click += new System.EventHandler(this.tsmUsersManager_Click);
            // 
            // tsmUserInOutReport
            // 
            this.tsmUserInOutReport.Name = "tsmUserInOutReport";
            this.tsmUserInOutReport.Size = new System.Drawing.Size(269, 22);
            this.tsmUserInOutReport.Text = "گزارش ورود و خروج کاربران";
            this.tsmUserInOutReport.Click += new System.EventHandler(this.tsmUserInOutReport_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(266, 6);
            // 
            // tsmMyPermissions
            // 
            this.tsmMyPermissions.Name = "tsmMyPermissions";
            this.tsmMyPermissions.Size = new System.Drawing.Size(269, 22);
            this.tsmMyPermissions.Text = "سطح دسترسی های من";
            this.tsmMyPermissions.Click += new System.EventHandler(this.tsmMyPermissions_Click);
            // 
            // tsmChangePassword
            // 
            this.tsmChangePassword.Name = "tsmChangePassword";
            this.tsmChangePassword.Size = new System.Drawing.Size(269, 22);
            this.tsmChangePassword.Text = "تغییر کلمه عبور";
            this.tsmChangePassword.Click += new System.EventHandler(this.tsmChangePassword_Click);
            // 
            // tsmSettings
            // 
            this.tsmSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmGlobalSettings,
            this.tsmGoodSettings,
            this.tsmSalesSettings,
            this.tsmLabelingSettings,
            this.tsmAlarmsSettings,
            this.tsmSMSSettings,
            this.tsmSendSpecialSMSSettings,
            this.tsmShortCuts,
            this.tsmSelectPrinter,
            this.tsmBalanceSettings,
            this.tsmVFDSettings,
            this.tsmCenterServer,
            this.tsmEShopCenterServer});
            this.tsmSettings.Name = "tsmSettings";
            this.tsmSettings.Size = new System.Drawing.Size(57, 17);
            this.tsmSettings.Text = "تنظیمات";
            this.tsmSettings.DropDownOpened += new System.EventHandler(this.AllTSM_DropDownOpened);
            // 
            // tsmGlobalSettings
            // 
            this.tsmGlobalSettings.Name = "tsmGlobalSettings";
            this.tsmGlobalSettings.Size = new System.Drawing.Size(228, 22);
            this.tsmGlobalSettings.Text = "تنظیمات کلی";
            this.tsmGlobalSettings.Click += new System.EventHandler(this.tsmGlobalSettings_Click);
            // 
            // tsmGoodSettings
            // 
            this.tsmGoodSettings.Name = "tsmGoodSettings";
            this.tsmGoodSettings.Size = new System.Drawing.Size(228, 22);
            this.tsmGoodSettings.Text = "تنظیمات تعریف کالا";
            this.tsmGoodSettings.Click += new System.EventHandler(this.tsmGoodSettings_Click);
            // 
            // tsmSalesSettings
            // 
            this.tsmSalesSettings.Name = "tsmSalesSettings";
            this.tsmSalesSettings.Size = new System.Drawing.Size(228, 22);
            this.tsmSalesSettings.Text = "تنظیمات فاکتور فروش";
            this.tsmSalesSettings.Click += new System.EventHandler(this.tsmSalesSettings_Click);
            // 
            // tsmLabelingSettings
            // 
            this.tsmLabelingSettings.Name = "tsmLabelingSettings";
            this.tsmLabelingSettings.Size = new System.Drawing.Size(228, 22);
            this.tsmLabelingSettings.Text = "تنظیمات چاپ لیبل";
            this.tsmLabelingSettings.Click += new System.EventHandler(this.tsmLabelingSettings_Click);
            // 
            // tsmAlarmsSettings
            // 
            this.tsmAlarmsSettings.Name = "tsmAlarmsSettings";
            this.tsmAlarmsSettings.Size = new System.Drawing.Size(228, 22);
            this.tsmAlarmsSettings.Text = "تنظیمات هشدارها";
            this.tsmAlarmsSettings.Click += new System.EventHandler(this.tsmAlarmsSettings_Click);
            // 
            // tsmSMSSettings
            // 
            this.tsmSMSSettings.Name = "tsmSMSSettings";
            this.tsmSMSSettings.Size = new System.Drawing.Size(228, 22);
            this.tsmSMSSettings.Text = "تنظیمات ارسال پیام";
            this.tsmSMSSettings.Click += new System.EventHandler(this.tsmSMSSettings_Click);
            // 
            // tsmSendSpecialSMSSettings
            // 
            this.tsmSendSpecialSMSSettings.Name = "tsmSendSpecialSMSSettings";
            this.tsmSendSpecialSMSSettings.Size = new System.Drawing.Size(228, 22);
            this.tsmSendSpecialSMSSettings.Text = "تنظیمات ارسال پیام های مدیریتی";
            this.tsmSendSpecialSMSSettings.Click += new System.EventHandler(this.tsmSendSpecialSMSSettings_Click);
            // 
            // tsmShortCuts
            // 
            this.tsmShortCuts.Name = "tsmShortCuts";
            this.tsmShortCuts.Size = new System.Drawing.Size(228, 22);
            this.tsmShortCuts.Text = "تعیین میانبرها";
            this.tsmShortCuts.Visible = false;
            // 
            // tsmSelectPrinter
            // 
            this.tsmSelectPrinter.Name = "tsmSelectPrinter";
            this.tsmSelectPrinter.Size = new System.Drawing.Size(228, 22);
            this.tsmSelectPrinter.Text = "انتخاب چاپگر";
            this.tsmSelectPrinter.Click += new System.EventHandler(this.tsmSelectPrinter_Click);
            // 
            // tsmBalanceSettings
            // 
            this.tsmBalanceSettings.Name = "tsmBalanceSettings";
            this.tsmBalanceSettings.Size = new System.Drawing.Size(228, 22);
            this.tsmBalanceSettings.Text = "تنظیمات ترازو";
            this.tsmBalanceSettings.Click += new System.EventHandler(this.tsmBalanceSettings_Click);
            // 
            // tsmVFDSettings
            // 
            this.tsmVFDSettings.Name = "tsmVFDSettings";
            this.tsmVFDSettings.Size = new System.Drawing.Size(228, 22);
            this.tsmVFDSettings.Text = "تنظیمات نمایشگر";
            this.tsmVFDSettings.Click += new System.EventHandler(this.tsmVFDSettings_Click);
            // 
            // tsmCenterServer
            // 
            this.tsmCenterServer.Name = "tsmCenterServer";
            this.tsmCenterServer.Size = new System.Drawing.Size(228, 22);
            this.tsmCenterServer.Text = "تنظیمات سرور مرکزی";
            this.tsmCenterServer.Click += new System.EventHandler(this.tsmCenterServer_Click);
            // 
            // tsmEShopCenterServer
            // 
            this.tsmEShopCenterServer.Name = "tsmEShopCenterServer";
            this.tsmEShopCenterServer.Size = new System.Drawing.Size(228, 22);
            this.tsmEShopCenterServer.Text = "تنظیمات سرور مرکزی کاتالوگ";
            this.tsmEShopCenterServer.Click += new System.EventHandler(this.tsmEShopCenterServer_Click);
            // 
            // tsmKiosk
            // 
            this.tsmKiosk.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmKioskGoodGroups,
            this.tsmKioskSettings});
            this.tsmKiosk.Name = "tsmKiosk";
            this.tsmKiosk.Size = new System.Drawing.Size(55, 17);
            this.tsmKiosk.Text = "کیوسک";
            // 
            // tsmKioskGoodGroups
            // 
            this.tsmKioskGoodGroups.Name = "tsmKioskGoodGroups";
            this.tsmKioskGoodGroups.Size = new System.Drawing.Size(185, 22);
            this.tsmKioskGoodGroups.Text = "تعیین گروه بندی و کالاها";
            this.tsmKioskGoodGroups.Click += new System.EventHandler(this.tsmKioskGoodGroups_Click);
            // 
            // tsmKioskSettings
            // 
            this.tsmKioskSettings.Name = "tsmKioskSettings";
            this.tsmKioskSettings.Size = new System.Drawing.Size(185, 22);
            this.tsmKioskSettings.Text = "تنظیمات";
            this.tsmKioskSettings.Click += new System.EventHandler(this.tsmKioskSettings_Click);
            // 
            // tsmEShop
            // 
            this.tsmEShop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEShopGoodGroups,
            this.tsmEShopNewItems,
            this.tsmEShopSpecialOffers,
            this.tsmShowEShopOrders,
            this.tsmEShopSettings});
            this.tsmEShop.Name = "tsmEShop";
            this.tsmEShop.Size = new System.Drawing.Size(99, 17);
            this.tsmEShop.Text = "فروشگاه اینترنتی";
            // 
            // tsmEShopGoodGroups
            // 
            this.tsmEShopGoodGroups.Name = "tsmEShopGoodGroups";
            this.tsmEShopGoodGroups.Size = new System.Drawing.Size(185, 22);
            this.tsmEShopGoodGroups.Text = "تعیین گروه بندی و کالاها";
            this.tsmEShopGoodGroups.Click += new System.EventHandler(this.tsmEShopGoodGroups_Click);
            // 
            // tsmEShopNewItems
            // 
            this.tsmEShopNewItems.Name = "tsmEShopNewItems";
            this.tsmEShopNewItems.Size = new System.Drawing.Size(185, 22);
            this.tsmEShopNewItems.Text = "لیست تازه ها";
            this.tsmEShopNewItems.Click += new System.EventHandler(this.tsmEShopNewItems_Click);
            // 
            // tsmEShopSpecialOffers
            // 
            this.tsmEShopSpecialOffers.Name = "tsmEShopSpecialOffers";
            this.tsmEShopSpecialOffers.Size = new System.Drawing.Size(185, 22);
            this.tsmEShopSpecialOffers.Text = "لیست پیشنهادات ویژه";
            this.tsmEShopSpecialOffers.Click += new System.EventHandler(this.tsmEShopSpecialOffers_Click);
            // 
            // tsmShowEShopOrders
            // 
            this.tsmShowEShopOrders.Name = "tsmShowEShopOrders";
            this.tsmShowEShopOrders.Size = new System.Drawing.Size(185, 22);
            this.tsmShowEShopOrders.Text = "نمایش سفارشات";
            this.tsmShowEShopOrders.Click += new System.EventHandler(this.tsmShowEShopOrders_Click);
            // 
            // tsmEShopSettings
            // 
            this.tsmEShopSettings.Name = "tsmEShopSettings";
            this.tsmEShopSettings.Size = new System.Drawing.Size(185, 22);
            this.tsmEShopSettings.Text = "تنظیمات";
            this.tsmEShopSettings.Click += new System.EventHandler(this.tsmEShopSettings_Click);
            // 
            // tsmSupport
            // 
            this.tsmSupport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmBackupDB,
            this.tsmRestoreDB,
            this.toolStripMenuItem6,
            this.tsmUpdateDB,
            this.tsmImportData,
            this.toolStripMenuItem21,
            this.tsmSelvabexSettings,
            this.tsmRegisterAgain,
            this.tsmRemoveGoods,
            this.tsmNegativeOn,
            this.tsmNegativeOff,
            this.tsmTaxOn,
            this.tsmTaxOff,
            this.tsmCustomerCreditOn,
            this.tsmCustomerCreditOff,
            this.tsmShowLogExceptions,
            this.tsmDeleteData,
            this.tsmTurnOnClubEdit,
            this.tsmRefreshAllCSSaleInClub,
            this.tsmRunScript,
            this.tsmAddDBToDefaultGoods,
            this.tsmChangeAllBuyGoodToLastBuy,
            this.tsmHardwareLockID,
            this.tsmExportJson});
            this.tsmSupport.Name = "tsmSupport";
            this.tsmSupport.Size = new System.Drawing.Size(63, 17);
            this.tsmSupport.Text = "پشتیبانی";
            this.tsmSupport.DropDownOpened += new System.EventHandler(this.AllTSM_DropDownOpened);
            // 
            // tsmBackupDB
            // 
            this.tsmBackupDB.Name = "tsmBackupDB";
            this.tsmBackupDB.Size = new System.Drawing.Size(312, 22);
            this.tsmBackupDB.Text = "تهیه نسخه پشتیبانی از بانک اطلاعاتی";
            this.tsmBackupDB.Click += new System.EventHandler(this.tsmBackupDB_Click);
            // 
            // tsmRestoreDB
            // 
            this.tsmRestoreDB.Name = "tsmRestoreDB";
            this.tsmRestoreDB.Size = new System.Drawing.Size(312, 22);
            this.tsmRestoreDB.Text = "بازیابی بانک اطلاعاتی";
            this.tsmRestoreDB.Click += new System.EventHandler(this.tsmRestoreDB_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(309, 6);
            // 
            // tsmUpdateDB
            // 
            this.tsmUpdateDB.Name = "tsmUpdateDB";
            this.tsmUpdateDB.Size = new System.Drawing.Size(312, 22);
            this.tsmUpdateDB.Text = "به روز رسانی بانک اطلاعاتی";
            this.tsmUpdateDB.Click += new System.EventHandler(this.tsmUpdateDB_Click);
            // 
            // tsmImportData
            // 
            this.tsmImportData.Name = "tsmImportData";
            this.tsmImportData.Size = new System.Drawing.Size(312, 22);
            this.tsmImportData.Text = "انتقال اطلاعات";
            this.tsmImportData.Click += new System.EventHandler(this.tsmImportData_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(309, 6);
            // 
            // tsmSelvabexSettings
            // 
            this.tsmSelvabexSettings.Name = "tsmSelvabexSettings";
            this.tsmSelvabexSettings.Size = new System.Drawing.Size(312, 22);
            this.tsmSelvabexSettings.Text = "تنظیمات";
            this.tsmSelvabexSettings.Click += new System.EventHandler(this.tsmSelvabexSettings_Click);
            // 
            // tsmRegisterAgain
            // 
            this.tsmRegisterAgain.Name = "tsmRegisterAgain";
            this.tsmRegisterAgain.Size = new System.Drawing.Size(312, 22);
            this.tsmRegisterAgain.Text = "ثبت مجدد برنامه";
            this.tsmRegisterAgain.Click += new System.EventHandler(this.tsmRegisterAgain_Click);
            // 
            // tsmRemoveGoods
            // 
            this.tsmRemoveGoods.Name = "tsmRemoveGoods";
            this.tsmRemoveGoods.Size = new System.Drawing.Size(312, 22);
            this.tsmRemoveGoods.Text = "حذف کالاهایی که موجودی آنها صفر میباشد";
            this.tsmRemoveGoods.Click += new System.EventHandler(this.tsmRemoveGoods_Click);
            // 
            // tsmNegativeOn
            // 
            this.tsmNegativeOn.Name = "tsmNegativeOn";
            this.tsmNegativeOn.Size = new System.Drawing.Size(312, 22);
            this.tsmNegativeOn.Text = "موجودی منفی کل کالاها روشن";
            this.tsmNegativeOn.Click += new System.EventHandler(this.tsmNegativeOn_Click);
            // 
            // tsmNegativeOff
            // 
            this.tsmNegativeOff.Name = "tsmNegativeOff";
            this.tsmNegativeOff.Size = new System.Drawing.Size(312, 22);
            this.tsmNegativeOff.Text = "موجودی منفی کل کالاها خاموش";
            this.tsmNegativeOff.Click += new System.EventHandler(this.tsmNegativeOff_Click);
            // 
            // tsmTaxOn
            // 
            this.tsmTaxOn.Name = "tsmTaxOn";
            this.tsmTaxOn.Size = new System.Drawing.Size(312, 22);
            this.tsmTaxOn.Text = "مالیات و عوارض کل کالاها روشن";
            this.tsmTaxOn.Click += new System.EventHandler(this.tsmTaxOn_Click);
            // 
            // tsmTaxOff
            // 
            this.tsmTaxOff.Name = "tsmTaxOff";
            this.tsmTaxOff.Size = new System.Drawing.Size(312, 22);
            this.tsmTaxOff.Text = "مالیات و عوارض کل کالاها خاموش";
            this.tsmTaxOff.Click += new System.EventHandler(this.tsmTaxOff_Click);
            // 
            // tsmCustomerCreditOn
            // 
            this.tsmCustomerCreditOn.Name = "tsmCustomerCreditOn";
            this.tsmCustomerCreditOn.Size = new System.Drawing.Size(312, 22);
            this.tsmCustomerCreditOn.Text = "امکان خرید نسیه کل مشتریان روشن";
            this.tsmCustomerCreditOn.Click += new System.EventHandler(this.tsmCustomerCreditOn_Click);
            // 
            // tsmCustomerCreditOff
            // 
            this.tsmCustomerCreditOff.Name = "tsmCustomerCreditOff";
            this.tsmCustomerCreditOff.Size = new System.Drawing.Size(312, 22);
            this.tsmCustomerCreditOff.Text = "امکان خرید نسیه کل مشتریان خاموش";
            this.tsmCustomerCreditOff.Click += new System.EventHandler(this.tsmCustomerCreditOff_Click);
            // 
            // tsmShowLogExceptions
            // 
            this.tsmShowLogExceptions.Name = "tsmShowLogExceptions";
            this.tsmShowLogExceptions.Size = new System.Drawing.Size(312, 22);
            this.tsmShowLogExceptions.Text = "نمایش خطاهای رخ داده";
            this.tsmShowLogExceptions.Click += new System.EventHandler(this.tsmShowLogExceptions_Click);
            // 
            // tsmDeleteData
            // 
            this.tsmDeleteData.Name = "tsmDeleteData";
            this.tsmDeleteData.Size = new System.Drawing.Size(312, 22);
            this.tsmDeleteData.Text = "حذف داده های بانک اطلاعاتی";
            this.tsmDeleteData.Click += new System.EventHandler(this.tsmDeleteData_Click);
            // 
            // tsmTurnOnClubEdit
            // 
            this.tsmTurnOnClubEdit.Name = "tsmTurnOnClubEdit";
            this.tsmTurnOnClubEdit.Size = new System.Drawing.Size(312, 22);
            this.tsmTurnOnClubEdit.Text = "ویرایش مشتری برای تمام اعضای کلوپ روشن شود";
            this.tsmTurnOnClubEdit.Click += new System.EventHandler(this.tsmTurnOnClubEdit_Click);
            // 
            // tsmRefreshAllCSSaleInClub
            // 
            this.tsmRefreshAllCSSaleInClub.Name = "tsmRefreshAllCSSaleInClub";
            this.tsmRefreshAllCSSaleInClub.Size = new System.Drawing.Size(312, 22);
            this.tsmRefreshAllCSSaleInClub.Text = "به روز رسانی خریدهای مشتریان عضو کلوپ";
            this.tsmRefreshAllCSSaleInClub.Click += new System.EventHandler(this.tsmRefreshAllCSSaleInClub_Click);
            // 
            // tsmRunScript
            // 
            this.tsmRunScript.Name = "tsmRunScript";
            this.tsmRunScript.Size = new System.Drawing.Size(312, 22);
            this.tsmRunScript.Text = "اجرای مستقیم کد در بانک";
            this.tsmRunScript.Click += new System.EventHandler(this.tsmRunScript_Click);
            // 
            // tsmAddDBToDefaultGoods
            // 
            this.tsmAddDBToDefaultGoods.Name = "tsmAddDBToDefaultGoods";
            this.tsmAddDBToDefaultGoods.Size = new System.Drawing.Size(312, 22);
            this.tsmAddDBToDefaultGoods.Text = "اضافه کردن کالاهای این بانک به کالاهای پیش فرض";
            this.tsmAddDBToDefaultGoods.Click += new System.EventHandler(this.tsmAddDBToDefaultGoods_Click);
            // 
            // tsmChangeAllBuyGoodToLastBuy
            // 
            this.tsmChangeAllBuyGoodToLastBuy.Name = "tsmChangeAllBuyGoodToLastBuy";
            this.tsmChangeAllBuyGoodToLastBuy.Size = new System.Drawing.Size(312, 22);
            this.tsmChangeAllBuyGoodToLastBuy.Text = "قیمت ورود همه کالاها به آخرین قیمت خرید تغییر کند";
            this.tsmChangeAllBuyGoodToLastBuy.Click += new System.EventHandler(this.tsmChangeAllBuyGoodToLastBuy_Click);
            // 
            // tsmHardwareLockID
            // 
            this.tsmHardwareLockID.Name = "tsmHardwareLockID";
            this.tsmHardwareLockID.Size = new System.Drawing.Size(312, 22);
            this.tsmHardwareLockID.Text = "مشخصات قفل";
            this.tsmHardwareLockID.Click += new System.EventHandler(this.tsmHardwareLockID_Click);
            // 
            // tsmExportJson
            // 
            this.tsmExportJson.Name = "tsmExportJson";
            this.tsmExportJson.Size = new System.Drawing.Size(312, 22);
            this.tsmExportJson.Text = "خروجی جیسون برای ورود به نومیک";
            this.tsmExportJson.Click += new System.EventHandler(this.tsmExportJson_Click);
            // 
            // uiPanel1
            // 
            this.uiPanel1.InnerContainer = this.uiPanel1Container;
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(196, 261);
            this.uiPanel1.TabIndex = 4;
            this.uiPanel1.Text = "Panel 1";
            // 
            // uiPanel1Container
            // 
            this.uiPanel1Container.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1Container.Name = "uiPanel1Container";
            this.uiPanel1Container.Size = new System.Drawing.Size(196, 261);
            this.uiPanel1Container.TabIndex = 0;
            // 
            // PosuiPanelManager1
            // 
            this.PosuiPanelManager1.ContainerControl = this;
            this.PosuiPanelManager1.SaveSettings = true;
            this.PosuiPanelManager1.SettingsKey = "PosuiPanelManager1";
            this.PosuiPanelManager1.TabbedMdi = true;
            this.PosuiPanelManager1.Tag = null;
            this.PosuiPanelManager1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.PosuiPanelManager1.MdiTabCreated += new Janus.Windows.UI.Dock.MdiTabEventHandler(this.PosuiPanelManager1_MdiTabCreated);
            this.pnlAlarm.Id = new System.Guid("6b1f3175-8a97-4d50-9f06-c604632d6971");
            this.PosuiPanelManager1.Panels.Add(this.pnlAlarm);
            this.PosuiPanelManager1.BeginPanelInfo();
            this.PosuiPanelManager1.AddDockPanelInfo(new System.Guid("6b1f3175-8a97-4d50-9f06-c604632d6971"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(236, 553), true);
            this.PosuiPanelManager1.AddFloatingPanelInfo(new System.Guid("6b1f3175-8a97-4d50-9f06-c604632d6971"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.PosuiPanelManager1.EndPanelInfo();
            // 
            // pnlAlarm
            // 
            this.pnlAlarm.Image = ((System.Drawing.Image)(resources.GetObject("pnlAlarm.Image")));
            this.pnlAlarm.InnerContainer = this.uiPanel2Container;
            this.pnlAlarm.Location = new System.Drawing.Point(3, 26);
            this.pnlAlarm.Name = "pnlAlarm";
            this.pnlAlarm.Size = new System.Drawing.Size(236, 553);
            this.pnlAlarm.TabIndex = 4;
            this.pnlAlarm.Text = "هشدارها ";
            this.pnlAlarm.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Near;
            this.pnlAlarm.VisibleChanged += new System.EventHandler(this.pnlAlarm_VisibleChanged);
            // 
            // uiPanel2Container
            // 
            this.uiPanel2Container.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.uiPanel2Container.Controls.Add(this.alarmsUserControl1);
            this.uiPanel2Container.Location = new System.Drawing.Point(1, 37);
            this.uiPanel2Container.Name = "uiPanel2Container";
            this.uiPanel2Container.Size = new System.Drawing.Size(230, 515);
            this.uiPanel2Container.TabIndex = 0;
            // 
            // alarmsUserControl1
            // 
            this.alarmsUserControl1.AutoScroll = true;
            this.alarmsUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(251)))), ((int)(((byte)(204)))));
            this.alarmsUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alarmsUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.alarmsUserControl1.Location = new System.Drawing.Point(0, 0);
            this.alarmsUserControl1.Name = "alarmsUserControl1";
            this.alarmsUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.alarmsUserControl1.Size = new System.Drawing.Size(230, 515);
            this.alarmsUserControl1.TabIndex = 0;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "ValvoTo";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClicked);
            // 
            // tmrAutobackup
            // 
            this.tmrAutobackup.Interval = 7200000;
            this.tmrAutobackup.Tick += new System.EventHandler(this.tmrAutobackup_Tick);
            // 
            // tmrCustomerRFID
            // 
            this.tmrCustomerRFID.Interval = 2000;
            this.tmrCustomerRFID.Tick += new System.EventHandler(this.tmrCustomerRFID_Tick);
            // 
            // tmrSendCashAmountSMS
            // 
            this.tmrSendCashAmountSMS.Interval = 240000;
            this.tmrSendCashAmountSMS.Tick += new System.EventHandler(this.tmrSendCashAmountSMS_Tick);
            // 
            // ValvoToMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(1182, 605);
            this.Controls.Add(this.pnlAlarm);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ValvoToMainForm";
            this.Text = "mellenia - فروشگاهی";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.ValvoToMainForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValvoToMainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ValvoToMainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ribbonStatusBar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).EndInit();
            this.uiPanel0.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).EndInit();
            this.uiPanel1.ResumeLayout(false);
            ((System.Configuration.IPersistComponentSettings)(this.PosuiPanelManager1)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.PosuiPanelManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAlarm)).EndInit();
            this.pnlAlarm.ResumeLayout(false);
            this.uiPanel2Container.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
