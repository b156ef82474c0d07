// Settings of ValvoTo (user and machine choices kept between runs), as Settings.settings lists them.
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace ValvoTo.Properties
{
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        private T Get<T>([CallerMemberName] string name = null) => (T)this[name];

        private void Set(object value, [CallerMemberName] string name = null) => this[name] = value;

        // Mono's store writes every loaded value on Save, those still at their default as empty
        // text; handing it the default text keeps such values at their default on the next run.
        public override void Save()
        {
            foreach (SettingsPropertyValue v in PropertyValues)
                if (v.Property.DefaultValue is string d && v.PropertyValue != null && v.UsingDefaultValue) v.SerializedValue = d;
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool A4ShowPrintPreview { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ActiveSecondMonitor { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ActiveWireLessBarCode { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AdminCanSelectCash { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AllowDuplicateRowInSaleForm { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AskExitPersonel { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting]
        public DataSet BuyGridColumns { get => Get<DataSet>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int BuyRightPannelSize { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int BuyRound { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int BuyRoundType { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool CallerIDActive { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int CallerIDBaudRate { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CallerIDPort { get => Get<string>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool CashHaseRelationWithBalance { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("127.0.0.1")]
        public string CenterServerAddress { get => Get<string>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CenterServerPass { get => Get<string>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ConnectToDibalOnline { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ConnectToLSGOffline { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ConnectToLSGOnline { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ConnectToPseScale { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ConnectToRadinOnline { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ConnectToVistaPlus { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("0")]
        public long CustomerPreCode { get => Get<long>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool CustomerRFIDActive { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting]
        public DataSet DSSaveSaleAndBuyTemporary { get => Get<DataSet>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid DefaultSalePrice { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DigitBalanceFlag { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int DigitBalanceFlag1 { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int DigitBalanceFlag2 { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DigitBalanceFromGram { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DigitBalanceFromKilo { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DontPrintTimeWithDate8cm { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DouplicateOpenProgram { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting]
        public Font GoodNameTagFontStyle { get => Get<Font>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("9")]
        public int GoodTextBoxFontSize { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid GoodTextBoxPriceProp { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool GoodTextBoxSearchJustHasCount { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool GoodTextBoxSearchSecondChar { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool GoodTextBoxShowCode { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool GoodTextBoxShowGoodCount { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool GoodTextBoxShowPrice { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool GoodTextBoxStartWith { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsConnectToCenterServer { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("2000-01-01T00:00:00")]
        public DateTime LastDeliverCashPrintTime { get => Get<DateTime>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid LastExtraBank { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid LastExtraBranch { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid LastSelectedBankGive { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid LastSelectedBankPay { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LastSendCashAmountDate { get => Get<string>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("60")]
        public int MoreUsageGoodButtonH { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("100")]
        public int MoreUsageGoodButtonW { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("60")]
        public int MoreUsageGroupButtonH { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("100")]
        public int MoreUsageGroupButtonW { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Mute { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool OpenCashDrawer { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PandBalanceFlag { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int PandBalanceFlag1 { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int PandBalanceFlag2 { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PandPrice { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PosScaleSale { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("")]
        public string PoseScalePortName { get => Get<string>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PrintLabelAfterSale { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PrintSecontPriceForTag { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PrintStoreExit { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PrintStyle3PrintDiscountPercent { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("White")]
        public Color PrintlblBackColor { get => Get<Color>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("250")]
        public int QuickSaleSplite1 { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("")]
        public string RFIDPort { get => Get<string>(); set => Set(value); }

        [ApplicationScopedSetting, DefaultSettingValue("False")]
        public bool RefreshCSGridAfterEditOrDelete => Get<bool>();

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool RunAutoHelp { get => Get<bool>(); set => Set(value); }

        [ApplicationScopedSetting, DefaultSettingValue("False")]
        public bool SQL2014 => Get<bool>();

        [ApplicationScopedSetting, DefaultSettingValue("False")]
        public bool SQL2017 => Get<bool>();

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string SQLPass => Get<string>();

        [UserScopedSetting]
        public DataSet SaleGridColumns { get => Get<DataSet>(); set => Set(value); }

        [UserScopedSetting]
        public DataSet SalePercentOfBuy { get => Get<DataSet>(); set => Set(value); }

        [ApplicationScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid SalePricePropID => Get<Guid>();

        [UserScopedSetting, DefaultSettingValue("1")]
        public int SalePrintCount { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool SaleRightPanelVisible { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int SaleRightPannelSize { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SaleSelectedPannelName { get => Get<string>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SaleSettingsOpenGoodForm { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SaleSettingsPrintA4 { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SaleSettingsPrinter { get => Get<string>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SaleSettingsSaveGood { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SaleSettingsSendSMS { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SaleSettingsShowGetMethodForm { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SaleSettingsShowGoodPhoto { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool SaleShowGoodInfo { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int SaleSplitterPosition { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid SecondMonitorSalePrice { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid SelectedAccountYear { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("Black")]
        public Color SelectedColorForGoodTag { get => Get<Color>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("Black")]
        public Color SelectedColorForGoodTag1 { get => Get<Color>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid SelectedLastPriceForPrintTag { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid SelectedLastPriceForPrintTag1 { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting]
        public string SelectedPrinter { get => Get<string>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid SelectedSaleDescription { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid SelectedSecondPriceForPrintTag { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid SelectedSpecialMessageID { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid SelectedUser { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("127.0.0.1")]
        public string ServerIP { get => Get<string>(); set => Set(value); }

        [UserScopedSetting]
        public DataSet Servers { get => Get<DataSet>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowAvrageBuyInSaleForm { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowAvrageGoodBuyInSaleForm { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowCashNameInMainForm { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowCustomerLastPrice { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowDateAndTime { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowDateAndTimeInMainForm { get => Get<bool>(); set => Set(value); }

        [ApplicationScopedSetting, DefaultSettingValue("False")]
        public bool ShowJustMainColumnsInCheque => Get<bool>();

        [UserScopedSetting, DefaultSettingValue("90")]
        public int ShowMoreUsageGoodSaleSplite1 { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUserNameInMainForm { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SortByGroupCode { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting]
        public DataSet StokeTakingGridColumns { get => Get<DataSet>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("")]
        public string StoreAddress { get => Get<string>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid StoreID { get => Get<Guid>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("")]
        public string StoreName { get => Get<string>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SupplierNameForLabeling { get => Get<string>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ToolBarBigSize { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool UseDefaultTagFont { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting]
        public DataSet VFDDS { get => Get<DataSet>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("قیمت با تخفیف:")]
        public string lblDiscountTextForPrintTag { get => Get<string>(); set => Set(value); }
    }
}
