/*
 * Static helpers for a Windows Forms program. They map feature enum values to Persian labels,
 * convert images to and from base64 text, reshape DataTable columns (decimals into formatted
 * numbers, DateTime values into Jalali strings), read the SQL Server clock, and print receipts and
 * blank reports through Crystal Reports. The helpers share state through static fields. The
 * progress-window thread, its form and a ManualResetEvent tie ShowProgressBarForm to
 * CloseProgressBarForm. Receipt and blank-report values are parked in fields so the report
 * InitReport handlers can read them. StartColor must run before EndColor because both use
 * _startIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.CrystalReportClass;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.OtherTables;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.Forms.Global;
using Ionic.Zip;
using System.Data;
using System.Data.SqlClient;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Global;
using System.Threading;
using DateConvertor;
using System.ServiceProcess;
using Janus.Windows.GridEX;
using System.Security.Cryptography.X509Certificates;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Courier;
using ValvoTo.Classes.Personnel;

namespace ValvoTo.Classes.Global
{
    public class ValvoToUtilityClass
    {
        #region Fields
        /// <summary>
        /// Passed as the class argument to LogExceptions.LogThis, so logged errors show where they
        /// came from.
        /// </summary>
        private const string _className = "ValvoToUtilityClass";
        /// <summary>
        /// Holds the most recent progress-window thread created by ShowProgressBarForm.
        /// </summary>
        private static Thread _thread;
        /// <summary>
        /// Created and shown on the progress thread, so it belongs to that thread; other threads
        /// must Invoke onto it before closing it.
        /// </summary>
        private static ProgressBarForm _progressBarForm;
        /// <summary>
        /// Hands the caption to ShowProgressBar, because the thread start delegate takes no
        /// arguments.
        /// </summary>
        private static string _progressBarText;
        /// <summary>
        /// These receipt values, with the two lines below, are filled by GetPayPrint's worker
        /// thread and read by getPayPrint_InitReport while the report loads.
        /// </summary>
        private static string _title; private static string _docNumber; private static DateTime _dateTime;
        private static Guid _csID; private static Guid _personnelID; private static Guid _courierID;
        private static string _text; private static string _description;
        /// <summary>
        /// Report title and body for the blank report, set by PrintReport and read by
        /// BlankBoxPrint_InitReport.
        /// </summary>
        private static string _blankReportName, _blankReport;
        /// <summary>
        /// Starts signalled so that CloseProgressBarForm does not block when no window was ever
        /// shown. ShowProgressBarForm resets it, and it is set again once the form is shown or when
        /// showing fails.
        /// </summary>
        private static ManualResetEvent _progressBarShown = new ManualResetEvent(true);
        /// <summary>
        /// Serialises receipt printing so that one receipt's static values cannot be replaced while
        /// its report handler is still reading them.
        /// </summary>
        private static readonly object _payPrintLock = new object();
        #endregion

        #region Properties
        public static bool DesighnMode = true;
        public static int ApplicationVersion { get { return 199; } }
        public static bool IsProgramRunAsTrial { get; set; }
        public static bool SoftwareLock = true;
        public static Form MdiParentFormForFullScreen { get; set; }
        public static Guid CurrentUserID { get; set; }
        public static string CurrentUserName { get; set; }
        public static bool CurrentUserIsAdmin { get; set; }
        public static TextBox SelectedTextBox { get; set; }
        /// <summary>
        /// Every read checks the AutoBackup folder under the startup path and creates it if it is
        /// missing, so callers can write into the returned path directly.
        /// </summary>
        public static string AutoBackupDirectory
        {
            get
            {
                if (!Directory.Exists(Application.StartupPath + "\\AutoBackup"))
                    Directory.CreateDirectory(Application.StartupPath + "\\AutoBackup");

                return Application.StartupPath + "\\AutoBackup";
            }
        }
        /// <summary>
        /// Returns the current user's list separator, the sList value under Control
        /// Panel\International. Falls back to a semicolon when the value is absent or any step
        /// throws.
        /// </summary>
        public static string FontSeprator
        {
            get
            {
                String sep = ";";
                try
                {
                    // OpenSubKey returns null when the key is missing; the GetValueNames call then
                    // throws, and the catch below returns the default.
                    Microsoft.Win32.RegistryKey st = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\International");

                    string[] valueName = st.GetValueNames();
                    for (int i = 0; i < valueName.Length; i++)
                    {
                        // The value names are scanned first, so an absent sList leaves the default
                        // in place instead of reading a missing value.
                        if (valueName[i] == "sList")
                        {
                            sep = st.GetValue("sList").ToString();
                            break;
                        }
                    }

                    return sep;
                }
                catch
                {
                    return sep;
                }
            }
        }
        /// <summary>
        /// Returns the Temp folder under the startup path with a trailing backslash, so callers can
        /// append a file name directly (GetImageString builds TempFolder + guid + extension). An
        /// existing folder is probed by creating TestAccess.txt in it. If the probe fails with a
        /// message mentioning Access, the Temp1 folder is used instead, and it is created if
        /// needed.
        /// </summary>
        public static string TempFolder
        {
            get
            {
                string path = Application.StartupPath + "\\Temp\\";
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                else
                {
                    try
                    {
                        System.IO.File.Create(path + "TestAccess.txt");
                    }
                    catch (Exception ex)
                    {
                        // The fallback is chosen by message text only. Any other exception keeps
                        // the original Temp path.
                        if (ex.Message.IndexOf("Access") != -1)
                        {
                            path = Application.StartupPath + "\\Temp1\\";
                            if (!Directory.Exists(path))
                                Directory.CreateDirectory(path);
                        }
                    }

                }

                return path;
            }
        }
        /// <summary>
        /// Text length recorded by StartColor; EndColor colours from this position onward.
        /// </summary>
        private static int _startIndex = 0;
        /// <summary>
        /// Print size picked in the ask dialog. It decides both the report class DoGetPayPrint
        /// loads and the cast and printer used in getPayPrint_InitReport.
        /// </summary>
        private static bool _isA4 = true;
        #endregion

        #region Methods

        /// <summary>
        /// Fills two outputs through two independent switches. The first sets headerName, a group
        /// heading shared by related enum values. The second sets persianName, which is mostly one
        /// label per value. A value without a case in a switch leaves that ref argument exactly as
        /// the caller passed it. For example, SaveWithoutPrint and SaleDiscount get a persianName
        /// but no headerName case, so the caller's headerName comes back unchanged. None clears
        /// both outputs.
        /// </summary>
        public static void GetPersianNameOfClassesName(ClassesNameEnum classesName, ref string persianName, ref string headerName)
        {
            #region HeaderText
            // Several values share one heading. For example, Good, BOM, DragGoodGroup and
            // DeclarationBOMGood all produce the same goods heading, so screens for them group
            // under one header.
            switch (classesName)
            {
                case ClassesNameEnum.None:
                    headerName = string.Empty;
                    break;
                case ClassesNameEnum.GoodGroups:
                case ClassesNameEnum.Good:
                case ClassesNameEnum.PropertyOfGroups:
                case ClassesNameEnum.GoodPropertyValue:
                case ClassesNameEnum.EditGoodPriceValue:
                case ClassesNameEnum.BOM:
                case ClassesNameEnum.UniqueGoodByProps:
                case ClassesNameEnum.DragGoodGroup:
                case ClassesNameEnum.DeclarationBOMGood:
                    headerName = "کالاها";
                    break;
                case ClassesNameEnum.Permission:
                case ClassesNameEnum.Users:
                case ClassesNameEnum.UserGroups:
                case ClassesNameEnum.ConUserGroups:
                case ClassesNameEnum.UserInOutReport:
                    headerName = "کاربران";
                    break;
                case ClassesNameEnum.Cash:
                case ClassesNameEnum.CashDoc:
                case ClassesNameEnum.CashReports:
                    headerName = "صندوق ها";
                    break;
                case ClassesNameEnum.Position:
                    headerName = "سمت";
                    break;
                case ClassesNameEnum.Store:
                    headerName = "انبارها";
                    break;
                case ClassesNameEnum.StoreEnterGoodHeaderDoc:
                case ClassesNameEnum.StoreExitGoodHeaderDoc:
                case ClassesNameEnum.StoreToStoreHeaderDoc:
                case ClassesNameEnum.StoreWasteHeaderDoc:
                    headerName = "اسناد انبار";
                    break;
                case ClassesNameEnum.BuyHeaderDoc:
                case ClassesNameEnum.BuyOrderDoc:
                case ClassesNameEnum.BuyReturnHeader:
                    headerName = "اسناد خرید";
                    break;
                case ClassesNameEnum.SaleHeaderDoc:
                case ClassesNameEnum.SaleOrderDoc:
                case ClassesNameEnum.SaleReturnHeader:
                case ClassesNameEnum.ShowAVGBuyInSaleDoc:
                case ClassesNameEnum.SaleDescription:
                case ClassesNameEnum.DeleteGoodFromSaleInvoice:
                case ClassesNameEnum.ReprintSaleDoc:
                    headerName = "اسناد فروش";
                    break;
                case ClassesNameEnum.Supplier:
                case ClassesNameEnum.Marketer:
                case ClassesNameEnum.ReportSaleBySupplier:
                case ClassesNameEnum.RefrenceGoodToSupplier:
                    headerName = "تامین کننده ها";
                    break;
                case ClassesNameEnum.CodeProperties:
                    headerName = "تعیین ویژگی های کد";
                    break;
                case ClassesNameEnum.PriceProperties:
                    headerName = "تعیین ویژگی های قیمت";
                    break;
                case ClassesNameEnum.MoreUseGoodsClass:
                    headerName = "لیست انتخاب سریع کالا";
                    break;
                case ClassesNameEnum.CustomerGroups:
                case ClassesNameEnum.Customers:
                    headerName = "مشتریان";
                    break;
                case ClassesNameEnum.Courier:
                    headerName = "پیک";
                    break;
                case ClassesNameEnum.SpecialMessage:
                    headerName = "پیام های خاص";
                    break;
                case ClassesNameEnum.Bank_Branch:
                case ClassesNameEnum.BranchReport:
                    headerName = "بانک و شعبات";
                    break;
                case ClassesNameEnum.GetCheque:
                case ClassesNameEnum.ChequeState:
                case ClassesNameEnum.PayCheque:
                case ClassesNameEnum.GetOrder:
                case ClassesNameEnum.PayOrder:
                case ClassesNameEnum.GetMoney:
                case ClassesNameEnum.PayMoney:
                case ClassesNameEnum.Revenue:
                case ClassesNameEnum.Outlays:
                case ClassesNameEnum.CreditorNotice:
                case ClassesNameEnum.DebtorNotice:
                    headerName = "اسناد دریافت، پرداخت";
                    break;
                case ClassesNameEnum.OutlayDoc:
                    headerName = "اسناد هزینه";
                    break;
                case ClassesNameEnum.Moein:
                case ClassesNameEnum.EditFirstDurationAccount:
                    headerName = "دفتر معین";
                    break;
                case ClassesNameEnum.TransferMoneyDoc:
                case ClassesNameEnum.SelectCashInTransferMoneyDoc:
                    headerName = "اسناد انتقال وجه";
                    break;
                case ClassesNameEnum.DiscountTableOfCustomerGroup:
                case ClassesNameEnum.DiscountTableOfGoodGroup:
                case ClassesNameEnum.DiscountTableOfSaleInvoice:
                case ClassesNameEnum.DiscountTableSettings:
                case ClassesNameEnum.CartDiscount:
                    headerName = "جدول تخفیفات";
                    break;
                case ClassesNameEnum.GlobalSettings:
                case ClassesNameEnum.SaleSettings:
                case ClassesNameEnum.LabalingSettings:
                case ClassesNameEnum.SMSSettings:
                    headerName = "تنظیمات";
                    break;
                case ClassesNameEnum.PayToCourier:
                    headerName = "پرداخت حقوق پیک";
                    break;
                case ClassesNameEnum.StokTaking:
                    headerName = "انبار گردانی";
                    break;
                case ClassesNameEnum.AccountYear:
                    headerName = "سال مالی";
                    break;
                case ClassesNameEnum.Alarms:
                    headerName = "هشدارها";
                    break;
                case ClassesNameEnum.GoodCountReport:
                    headerName = "گزارش موجودی تعدادی کالا";
                    break;
                case ClassesNameEnum.GoodAccountReport:
                    headerName = "گزارش موجودی ریالی کالا";
                    break;
                case ClassesNameEnum.GoodStagnantReport:
                    headerName = "گزارش کالاهای راکد";
                    break;
                case ClassesNameEnum.GoodWorkingReport:
                    headerName = "گزارش عملکرد کالا";
                    break;
                case ClassesNameEnum.GoodCardexReport:
                    headerName = "گزارش کاردکس کالا";
                    break;
                case ClassesNameEnum.GoodEnterExitGoodReport:
                    headerName = "گزارش ورود و خروج کالا";
                    break;
                case ClassesNameEnum.GoodByGroupAndGoodReport:
                    headerName = "گزارش فروش گروه/کالا";
                    break;
                case ClassesNameEnum.SaleGoodReport:
                    headerName = "گزارش ریز فروش";
                    break;
                case ClassesNameEnum.Backup:
                case ClassesNameEnum.Restore:
                    headerName = "پشتیبانی";
                    break;
                case ClassesNameEnum.SalesroomInfo:
                    headerName = "اطلاعات فروشگاه";
                    break;
                case ClassesNameEnum.TransferAccount:
                    headerName = "اسناد انتقال حساب";
                    break;
                case ClassesNameEnum.ProfitAndLoss:
                    headerName = "سودو زیان";
                    break;
                case ClassesNameEnum.SMSMessages:
                case ClassesNameEnum.SMSLog:
                case ClassesNameEnum.SendSMS:
                case ClassesNameEnum.InboxSMS:
                    headerName = "پیام کوتاه";
                    break;
                case ClassesNameEnum.EditGoodCountAdd:
                    headerName = "ویرایش موجودی - افزودن";
                    break;
                case ClassesNameEnum.EditGoodCountRemove:
                    headerName = "ویرایش موجودی - کاهش";
                    break;
                case ClassesNameEnum.Personnel:
                case ClassesNameEnum.PersonnelGoodGroups:
                case ClassesNameEnum.PayToPersonnel:
                case ClassesNameEnum.PersonnelSaleReports:
                case ClassesNameEnum.PersonnelInOut:
                case ClassesNameEnum.PersonnelInOutReport:
                case ClassesNameEnum.PersonnelGoods:
                    headerName = "پرسنل";
                    break;
                case ClassesNameEnum.SelectStoreInSaleDoc:
                    headerName = "انتخاب انبار در فاکتور فروش";
                    break;
                case ClassesNameEnum.DistributionOfficial:
                case ClassesNameEnum.ReceiptOfficial:
                case ClassesNameEnum.Driver:
                case ClassesNameEnum.DistributionDoc:
                    headerName = "پخش";
                    break;
                case ClassesNameEnum.ChattelsGood:
                case ClassesNameEnum.ChattelsDoc:
                    headerName = "اموال";
                    break;
                case ClassesNameEnum.TransferBuyDocsExit:
                case ClassesNameEnum.TransferBuyDocsEnter:
                    headerName = "انتقال اسناد خرید";
                    break;
                case ClassesNameEnum.CSCardexReport:
                    headerName = "گزارش عملکرد طرف حساب ها";
                    break;
                case ClassesNameEnum.MergCS:
                    headerName = "یکی کردن طرف حساب ها";
                    break;
                case ClassesNameEnum.BarcodeScanerIDCarts:
                    headerName = "کارت های فاکتور فروش";
                    break;
                case ClassesNameEnum.PriceList:
                    headerName = "لیست قیمت";
                    break;
                case ClassesNameEnum.GiftList:
                    headerName = "لیست هدیه";
                    break;
                case ClassesNameEnum.SelectCashInSaleReports:
                    headerName = "انتخاب صندوق در گزارشات فروش";
                    break;
                case ClassesNameEnum.ShowSalerRemindAccountInSale:
                    headerName = "نمایش مانده حساب فروشنده";
                    break;

                // Unlisted values fall through here without touching headerName.
                default:
                    break;
            }
            #endregion

            #region PersianName
            // Separate from the header switch. Adding a new enum value means adding a case in both
            // places, or one output keeps the caller's value.
            switch (classesName)
            {
                case ClassesNameEnum.None:
                    persianName = string.Empty;
                    break;
                case ClassesNameEnum.GoodGroups:
                    persianName = "گروه بندی کالاها";
                    break;
                case ClassesNameEnum.Good:
                    persianName = "مدیریت کالاها";
                    break;
                case ClassesNameEnum.PropertyOfGroups:
                    persianName = "ویژگی های گروه کالا";
                    break;
                case ClassesNameEnum.GoodPropertyValue:
                    persianName = "مقدار ویژگی کالا";
                    break;
                case ClassesNameEnum.Permission:
                    persianName = "سطح دسترسی ها"; 
                    break;
                case ClassesNameEnum.Users:
                    persianName = "مدیریت کاربران";
                    break;
                case ClassesNameEnum.UserGroups:
                    persianName = "گروه بندی کاربران";
                    break;
                case ClassesNameEnum.Cash:
                    persianName = "مدیریت صندوق ها";
                    break;
                case ClassesNameEnum.CashDoc:
                    persianName = "اسناد صندوق";
                    break;
                case ClassesNameEnum.CashReports:
                    persianName = "گزارشات صندوق";
                    break;
                case ClassesNameEnum.Position:
                    persianName = "سمت";
                    break;
                case ClassesNameEnum.ConUserGroups:
                    persianName = "گروه های عضو";
                    break;
                case ClassesNameEnum.Store:
                    persianName = "مدیریت انبارها";
                    break;
                case ClassesNameEnum.StoreEnterGoodHeaderDoc:
                    persianName = "اسناد ورود کالا";
                    break;
                case ClassesNameEnum.StoreExitGoodHeaderDoc:
                    persianName = "اسناد خروج کالا";
                    break;
                case ClassesNameEnum.StoreToStoreHeaderDoc:
                    persianName = "اسناد انبار به انبار";
                    break;
                case ClassesNameEnum.StoreWasteHeaderDoc:
                    persianName = "اسناد انبار ضایعات";
                    break;
                case ClassesNameEnum.BuyHeaderDoc:
                    persianName = "سند خرید";
                    break;
                case ClassesNameEnum.BuyOrderDoc:
                    persianName = "سفارش خرید";
                    break;
                case ClassesNameEnum.SaleHeaderDoc:
                    persianName = "سند فروش";
                    break;
                case ClassesNameEnum.ShowAVGBuyInSaleDoc:
                    persianName = "نمایش میانگین قیمت خرید در فاکتور فروش";
                    break;
                case ClassesNameEnum.SaleOrderDoc:
                    persianName = "سفارش فروش";
                    break;
                case ClassesNameEnum.Supplier:
                    persianName = "مدیریت تامین کننده ها";
                    break;
                case ClassesNameEnum.Marketer:
                    persianName = "مدیریت بازاریابها";
                    break;
                case ClassesNameEnum.CodeProperties:
                    persianName = "تعیین ویژگی های کد";
                    break;
                case ClassesNameEnum.PriceProperties:
                    persianName = "تعیین ویژگی های قیمت";
                    break;
                case ClassesNameEnum.MoreUseGoodsClass:
                    persianName = "لیست انتخاب سریع کالا";
                    break;
                case ClassesNameEnum.CustomerGroups:
                    persianName = "گروه بندی مشتریان";
                    break;
                case ClassesNameEnum.Customers:
                    persianName = "مدیریت مشتریان";
                    break;
                case ClassesNameEnum.Courier:
                    persianName = "مدیریت پیک";
                    break;
                case ClassesNameEnum.SpecialMessage:
                    persianName = "پیام های خاص";
                    break;
                case ClassesNameEnum.Bank_Branch:
                    persianName = "بانک و شعبات";
                    break;
                case ClassesNameEnum.GetCheque:
                    persianName = "دریافت چک";
                    break;
                case ClassesNameEnum.PayCheque:
                    persianName = "پرداخت چک";
                    break;
                case ClassesNameEnum.ChequeState:
                    persianName = "وضعیت چک";
                    break;
                case ClassesNameEnum.GetOrder:
                    persianName = "دریافت حواله";
                    break;
                case ClassesNameEnum.PayOrder:
                    persianName = "پرداخت حواله";
                    break;
                case ClassesNameEnum.GetMoney:
                    persianName = "دریافت نقدی";
                    break;
                case ClassesNameEnum.PayMoney:
                    persianName = "پرداخت نقدی";
                    break;
                case ClassesNameEnum.OutlayDoc:
                    persianName = "سند هزینه";
                    break;
                case ClassesNameEnum.Moein:
                    persianName = "اسناد معین";
                    break;
                case ClassesNameEnum.EditFirstDurationAccount:
                    persianName = "اسناد ابتدای دوره";
                    break;
                case ClassesNameEnum.TransferMoneyDoc:
                    persianName = "سند انتقال وجه";
                    break;
                case ClassesNameEnum.DiscountTableOfCustomerGroup:
                    persianName = "جدول تخفیفات نسبت به گروه مشتریان";
                    break;
                case ClassesNameEnum.DiscountTableOfGoodGroup:
                    persianName = "جدول تخفیفات نسبت به گروه کالا";
                    break;
                case ClassesNameEnum.DiscountTableOfSaleInvoice:
                    persianName = "جدول تخفیفات نسبت به مبلغ فاکتور";
                    break;
                case ClassesNameEnum.DiscountTableSettings:
                    persianName = "تنظیمات جدول تخفیفات";
                    break;
                case ClassesNameEnum.GlobalSettings:
                    persianName = "تنظیمات کلی";
                    break;
                case ClassesNameEnum.SaleSettings:
                    persianName = "تنظیمات فاکتور فروش";
                    break;
                case ClassesNameEnum.EditGoodPriceValue:
                    persianName = "مقدار قیمت فروش کالا";
                    break;
                case ClassesNameEnum.PayToCourier:
                    persianName = "سند پرداخت حقوق";
                    break;
                case ClassesNameEnum.BuyReturnHeader:
                    persianName = "سند مرجوعی از خرید";
                    break;
                case ClassesNameEnum.SaleReturnHeader:
                    persianName = "سند مرجوعی از فروش";
                    break;
                case ClassesNameEnum.StokTaking:
                    persianName = "سند انبار گردانی";
                    break;
                case ClassesNameEnum.AccountYear:
                    persianName = "انتخاب سال مالی";
                    break;
                case ClassesNameEnum.LabalingSettings:
                    persianName = "تنظیمات لیبلینگ";
                    break;
                case ClassesNameEnum.Alarms:
                    persianName = "هشدارها";
                    break;
                case ClassesNameEnum.GoodCountReport:
                    persianName = "گزارش موجودی تعدادی کالا";
                    break;
                case ClassesNameEnum.GoodAccountReport:
                    persianName = "گزارش موجودی ریالی کالا";
                    break;
                case ClassesNameEnum.GoodStagnantReport:
                    persianName = "گزارش کالاهای راکد";
                    break;
                case ClassesNameEnum.GoodWorkingReport:
                    persianName = "گزارش عملکرد کالا";
                    break;
                case ClassesNameEnum.GoodCardexReport:
                    persianName = "گزارش کاردکس کالا";
                    break;
                case ClassesNameEnum.GoodEnterExitGoodReport:
                    persianName = "گزارش ورود و خروج کالا";
                    break;
                case ClassesNameEnum.GoodByGroupAndGoodReport:
                    persianName = "گزارش فروش گروه/کالا";
                    break;
                case ClassesNameEnum.SaleGoodReport:
                    persianName = "گزارش ریز فروش";
                    break;
                case ClassesNameEnum.EditGoodCountRemove:
                    persianName = "ویرایش موجودی - کاهش";
                    break;
                case ClassesNameEnum.EditGoodCountAdd:
                    persianName = "ویرایش موجودی - افزودن";
                    break;
                case ClassesNameEnum.Backup:
                    persianName = "تهیه نسخه پشتیبانی از بانک اطلاعاتی";
                    break;
                case ClassesNameEnum.Restore:
                    persianName = "بازیابی بانک اطلاعاتی";
                    break;
                case ClassesNameEnum.SalesroomInfo:
                    persianName = "اطلاعات فروشگاه";
                    break;
                case ClassesNameEnum.CreditorNotice:
                    persianName = "آگهی بستانکار";
                    break;
                case ClassesNameEnum.DebtorNotice:
                    persianName = "آگهی بدهکار";
                    break;
                case ClassesNameEnum.Revenue:
                    persianName = "درامدها";
                    break;
                case ClassesNameEnum.Outlays:
                    persianName = "هزینه ها";
                    break;
                case ClassesNameEnum.UserInOutReport:
                    persianName = "گزارش ورود و خروج کاربران";
                    break;
                case ClassesNameEnum.TransferAccount:
                    persianName = "اسناد انتقال حساب";
                    break;
                case ClassesNameEnum.ProfitAndLoss:
                    persianName = "سودو زیان";
                    break;
                case ClassesNameEnum.SMSSettings:
                    persianName = "تنظیمات پیام کوتاه";
                    break;
                case ClassesNameEnum.SMSLog:
                    persianName = "پیام های فرستاده شده";
                    break;
                case ClassesNameEnum.InboxSMS:
                    persianName = "پیام های دریافت شده";
                    break;
                case ClassesNameEnum.SMSMessages:
                    persianName = "پیام ها";
                    break;
                case ClassesNameEnum.SendSMS:
                    persianName = "ارسال پیام";
                    break;
                case ClassesNameEnum.Personnel:
                    persianName = "مدیریت پرسنل";
                    break;
                case ClassesNameEnum.PersonnelGoodGroups:
                    persianName = "گروه های پرسنل";
                    break;
                case ClassesNameEnum.PersonnelGoods:
                    persianName = "کالاهای پرسنل";
                    break;
                case ClassesNameEnum.PersonnelInOut:
                    persianName = "ثبت ورود خروج پرسنل";
                    break;
                case ClassesNameEnum.PersonnelInOutReport:
                    persianName = "گزارش ورود خروج پرسنل";
                    break;
                case ClassesNameEnum.PersonnelSaleReports:
                    persianName = "گزارش ریز فروش پرسنل";
                    break;
                case ClassesNameEnum.PayToPersonnel:
                    persianName = "پرداخت حقوق پرسنل";
                    break;
                case ClassesNameEnum.BranchReport:
                    persianName = "گزارش بانک";
                    break;
                case ClassesNameEnum.DragGoodGroup:
                    persianName = "جابه جایی گروه ها";
                    break;
                case ClassesNameEnum.BOM:
                    persianName = "تولید کالا";
                    break;
                case ClassesNameEnum.DeclarationBOMGood:
                    persianName = "اعلام تولید کالا";
                    break;
                case ClassesNameEnum.SelectStoreInSaleDoc:
                    persianName = "انتخاب انبار در فاکتور فروش";
                    break;
                case ClassesNameEnum.UniqueGoodByProps:
                    persianName = "تعیین کالای یکتا";
                    break;
                case ClassesNameEnum.DistributionDoc:
                    persianName = "حواله پخش";
                    break;
                case ClassesNameEnum.DistributionOfficial:
                    persianName = "مامور پخش";
                    break;
                case ClassesNameEnum.ReceiptOfficial:
                    persianName = "مامور وصول";
                    break;
                case ClassesNameEnum.Driver:
                    persianName = "راننده";
                    break;
                case ClassesNameEnum.SaleDescription:
                    persianName = "توضیحات فاکتور فروش";
                    break;
                case ClassesNameEnum.ChattelsGood:
                    persianName = "کالای اموال";
                    break;
                case ClassesNameEnum.ReportSaleBySupplier:
                    persianName = "گزارش فروش بر اساس تامین کننده";
                    break;
                case ClassesNameEnum.RefrenceGoodToSupplier:
                    persianName = "تعیین کالاهای مربوط به تامین کننده";
                    break;
                case ClassesNameEnum.ChattelsDoc:
                    persianName = "سند اموال";
                    break;
                case ClassesNameEnum.TransferBuyDocsExit:
                    persianName = "انتقال اسناد خرید - خروج";
                    break;
                case ClassesNameEnum.TransferBuyDocsEnter:
                    persianName = "انتقال اسناد خرید - ورود";
                    break;
                case ClassesNameEnum.SelectCashInTransferMoneyDoc:
                    persianName = "انتخاب صندوق";
                    break;
                case ClassesNameEnum.CSCardexReport:
                    persianName = "گزارش عملکرد طرف حساب ها";
                    break;
                case ClassesNameEnum.MergCS:
                    persianName = "یکی کردن طرف حساب ها";
                    break;
                case ClassesNameEnum.CartDiscount:
                    persianName = "کارت تخفیف";
                    break;
                case ClassesNameEnum.BarcodeScanerIDCarts:
                    persianName = "کارت های فاکتور فروش";
                    break;
                case ClassesNameEnum.DeleteGoodFromSaleInvoice:
                    persianName = "حذف کالا از فاکتور فروش با تایید مدیر";
                    break;
                case ClassesNameEnum.SaveWithoutPrint:
                    persianName = "ذخیره بدون چاپ";
                    break;
                case ClassesNameEnum.SaleDiscount:
                    persianName = "تخفیف دستی";
                    break;
                case ClassesNameEnum.PriceList:
                    persianName = "لیست قیمت";
                    break;
                case ClassesNameEnum.GiftList:
                    persianName = "لیست هدیه";
                    break;
                case ClassesNameEnum.SelectCashInSaleReports:
                    persianName = "انتخاب صندوق در گزارشات فروش";
                    break;
                case ClassesNameEnum.ShowSalerRemindAccountInSale:
                    persianName = "نمایش مانده حساب فروشنده";
                    break;
                case ClassesNameEnum.ReprintSaleDoc:
                    persianName = "چاپ مجدد فاکتور";
                    break;
                // Unlisted values leave persianName untouched.
                default:
                    break;
            }
            #endregion
        }
        /// <summary>
        /// Builds the delete confirmation question. A null or empty item gives the generic wording;
        /// otherwise the item text is inserted in the middle of the sentence.
        /// </summary>
        public static string GetDeleteMessage(string item)
        {
            if (string.IsNullOrEmpty(item))
                return "از حذف این آیتم اطمینان دارید؟";

            return "از حذف این " + item + " اطمینان دارید؟";
        }
        /// <summary>
        /// Plays a sound resource stream unless the global Mute setting is on. SoundPlayer.Play
        /// returns without waiting for playback to end. Errors such as an unreadable stream are
        /// logged instead of thrown.
        /// </summary>
        public static void PlaySound(UnmanagedMemoryStream sound)
        {
            try
            {
                #region Validate
                if (GlobalSettingsClass.Mute)
                    return;
                #endregion

                System.Media.SoundPlayer mediaPlayer = new System.Media.SoundPlayer();
                mediaPlayer.Stream = sound;
                mediaPlayer.Play();
            }
                #region Handle Exception
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "PlaySound", ex, false);
            }
            #endregion
        }
        /// <summary>
        /// Accepts jpg, jpeg, png, bmp or gif, compared case-insensitively. Any other extension,
        /// including a path with none, shows a warning box and returns false.
        /// </summary>
        public static bool CheckImageExtentionValidation(string imagePath, bool showMessage)
        {
            string ex = Path.GetExtension(imagePath);

            // Path.GetExtension returns null only for a null path. A path without an extension
            // gives an empty string, which also fails the comparisons below.
            if (ex != null)
                if (ex.ToLower() == ".jpg" || ex.ToLower() == ".jpeg" || ex.ToLower() == ".png"
                    || ex.ToLower() == ".bmp" || ex.ToLower() == ".gif")
                    return true;

            MyMessageBox.Show("فایل عکس نا معتبر است", "عکس", MyMessageBoxIcon.Warning);
            return false;
        }
        /// <summary>
        /// Delegates to the sized overload with a size of -1.
        /// </summary>
        public static MethodReturn GetImageString(string imagePath, ref string image)
        {
            return GetImageString(imagePath, ref image, -1);
        }
        /// <summary>
        /// Encodes an image file as base64 text into image. The file is resized by
        /// ImageSize.SetImageSize, saved at High quality to a temp file with the original
        /// extension, and read back as bytes. An empty path or a missing file leaves image
        /// untouched and still reports WorkProperly true. A resize or save failure returns false
        /// with a message and also leaves image unchanged.
        /// </summary>
        public static MethodReturn GetImageString(string imagePath, ref string image, int size)
        {
            MethodReturn result = new MethodReturn();

            if (!string.IsNullOrEmpty(imagePath) && File.Exists(imagePath))
            {
                System.Drawing.Image img = ImageSize.SetImageSize(imagePath, size);
                if (img == null)
                {
                    result.Message = "عملیات تغییر اندازه عکس با خطا متوقف شد";
                    result.WorkProperly = false;
                    return result;
                }
                else
                {
                    Guid imageID = Guid.NewGuid();
                    string extension = Path.GetExtension(imagePath);
                    // A fresh GUID names each temp copy, so repeated calls never write to the same
                    // file.
                    string fileName = TempFolder + imageID + extension;
                    string errMsg = string.Empty;
                    if (ImageSize.SetQualityLevelAndSave(img, fileName, ImageSize.ImageQualityLevel.High, extension, ref errMsg))
                    {
                        byte[] imageByte = File.ReadAllBytes(fileName);
                        image = Convert.ToBase64String(imageByte);
                    }
                    else
                    {
                        result.Message = "ذخیره فایل عکس با خطا متوقف شد";
                        result.WorkProperly = false;
                        return result;
                    }
                }
            }

            result.WorkProperly = true;
            return result;
        }
        /// <summary>
        /// Reverses GetImageString: base64 text becomes a Bitmap. Null or empty text gives null.
        /// Malformed base64 or undecodable image data is logged and also gives null. The
        /// MemoryStream is not disposed, because a Bitmap built from a stream needs that stream for
        /// its whole lifetime.
        /// </summary>
        public static Image GetImage(string strimage)
        {
            try
            {
                return (!string.IsNullOrEmpty(strimage)) ? new Bitmap(new MemoryStream(Convert.FromBase64String(strimage))) : null;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetImage", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Builds the payment description from the amounts that are greater than zero, each as a
        /// clause ending in a joining word. Zero or negative amounts add nothing, so all zeros give
        /// an empty string. For example, cash 1500000 and cheque 200000 give a cash clause showing
        /// 1,500,000 with the cash name, then a cheque clause showing 200,000. Only the trailing
        /// joiner is removed.
        /// </summary>
        public static string GetPayMethodText(long cash, long branch, long cheque, long credit, string cashName, string accountNumber, long discountAccount)
        {
            string text = string.Empty;

            if (cash > 0)
                text += "مبلغ (" + string.Format("{0:#,#}", cash) + ") ریال از صندوق (" + cashName + ") و ";

            if (branch > 0)
                text += "مبلغ (" + string.Format("{0:#,#}", branch) + ") ریال از شماره حساب (" + accountNumber + ") و ";

            if (cheque > 0)
                text += "مبلغ (" + string.Format("{0:#,#}", cheque) + ") ریال با چک و ";

            if (credit > 0)
                text += "مبلغ (" + string.Format("{0:#,#}", credit) + ") ریال اعتباری و ";

            if (discountAccount > 0)
                text += "مبلغ (" + string.Format("{0:#,#}", discountAccount) + ") ریال حساب تخفیفات و ";

            // The currency word is swapped after every clause is built, so one Replace covers all
            // of them when prices are kept in Toman.
            if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                text = text.Replace("ریال", "تومان");

            // The joiner is three characters (space, letter, space), so the last clause's trailing
            // joiner is cut off exactly.
            if (text.EndsWith(" و "))
                text = text.Substring(0, text.Length - 3);

            return text;
        }
        /// <summary>
        /// Replaces every decimal column with a double column of the same name and caption, filled
        /// with formatted values. The new columns are appended, so converted columns move to the
        /// end of the table's column order. Columns added during the loop are double, so the
        /// growing Columns.Count never revisits them. An existing column named name + "1" would
        /// make Columns.Add throw.
        /// </summary>
        public static void ChangeColumnType_DecimalToDouble(ref DataTable dt)
        {
            #region Handle Exception
            if (dt == null)
                return;
            #endregion

            // Collects the original names so that removal can wait until the scan ends. Removing
            // inside the first loop would shift the column indexes it is walking.
            ArrayList dtc = new ArrayList();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].DataType == typeof(decimal))
                {
                    string name = dt.Columns[i].ColumnName;
                    string caption = dt.Columns[i].Caption;

                    dtc.Add(name);
                    dt.Columns.Add(name + "1", typeof(double));
                    dt.Columns[name + "1"].Caption = caption;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        double val;
                        // DBNull or unparsable text leaves val at 0, so such cells end up as 0 in
                        // the new column.
                        double.TryParse(dt.Rows[j][name].ToString(), out val);

                        string valStr = val.ToString();
                        // Whole values get group separators only. Fractional values keep three
                        // decimals: 1234.5 becomes 1,234.500, and 0.25 formats as .250 and is
                        // padded to 0.250 below.
                        if (val != 0)
                        {
                            // Decides whether a value is fractional by looking for a dot in its
                            // current-culture text.
                            if (valStr.IndexOf(".") == -1)
                                dt.Rows[j][name + "1"] = string.Format("{0:#,#}", val);
                            else
                            {
                                string numberStr = string.Format("{0:#,#.000}", val);
                                if (numberStr.StartsWith("."))
                                    numberStr = "0" + numberStr;

                                dt.Rows[j][name + "1"] = numberStr;
                            }
                        }
                        else
                        {
                            dt.Rows[j][name + "1"] = 0;
                        }
                    }
                }
            }


            // The originals are dropped and each copy takes over the old name, so callers keep
            // addressing columns by their previous names.
            for (int i = 0; i < dtc.Count; i++)
            {
                dt.Columns.Remove(dtc[i].ToString());
                dt.Columns[dtc[i] + "1"].ColumnName = dtc[i].ToString();
            }
        }
        /// <summary>
        /// Maps a DayOfWeek to its Persian name. An out-of-range cast value returns an empty
        /// string.
        /// </summary>
        public static string GetDayOfWeekPersianName(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Saturday:
                    return "شنبه";
                case DayOfWeek.Sunday:
                    return "یک شنبه";
                case DayOfWeek.Monday:
                    return "دوشنبه";
                case DayOfWeek.Tuesday:
                    return "سه شنبه";
                case DayOfWeek.Wednesday:
                    return "چهارشنبه";
                case DayOfWeek.Thursday:
                    return "پنج شنبه";
                case DayOfWeek.Friday:
                    return "جمعه";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Appends an OR clause comparing pre + GroupID with this group's ID, then recurses
        /// depth-first into every child. With group A holding child B and pre "g.", groups gains "
        /// OR g.GroupID = 'A' OR g.GroupID = 'B'". The text always starts with " OR ", so the
        /// caller must put a condition before it. A null group adds nothing.
        /// </summary>
        public static void GetGroupsWhere(Group g, string pre, ref string groups)
        {
            if (g == null)
                return;

            groups += " OR " + pre + "GroupID = '" + g.GroupID + "'";

            // The loop bound comes from GetChilds() but items are read from Childs, so both must
            // list the same children.
            for (int i = 0; i < g.GetChilds().Count; i++)
                GetGroupsWhere(g.Childs[i], pre, ref groups);
        }
        /// <summary>
        /// Runs the single-group overload over each root in the collection, adding every group and
        /// its descendants.
        /// </summary>
        public static void GetGroupsWhere(GroupCollection gc, string pre, ref string groups)
        {
            for (int i = 0; i < gc.Count; i++)
                GetGroupsWhere(gc[i], pre, ref groups);
        }
        /// <summary>
        /// Closes any current progress window, which waits until that window was shown, then stores
        /// the caption. The event is reset so that a following CloseProgressBarForm waits for the
        /// new form, and a new thread is started to create it. If starting fails, the event is set
        /// again so later closes do not block forever.
        /// </summary>
        public static void ShowProgressBarForm(string text)
        {
            try
            {
                CloseProgressBarForm();

                _progressBarText = text;
                _progressBarShown.Reset();
                _thread = new Thread(ShowProgressBar);
                if ((_thread.ThreadState == ThreadState.Unstarted || _thread.ThreadState == ThreadState.Stopped)
                    && _thread != null && _thread.ThreadState != ThreadState.Aborted)
                    _thread.Start();
            }
            #region Handle Exception
            catch (Exception)
            {
                _progressBarShown.Set();
            }
            #endregion
        }
        /// <summary>
        /// Sleeps briefly and waits for the shown event. When called from a thread other than the
        /// progress thread, it re-runs itself on the form's thread through Invoke. Closing there
        /// ends the form's ShowDialog, which lets the progress thread finish. Exceptions, for
        /// example from a form already disposed, are swallowed.
        /// </summary>
        public static void CloseProgressBarForm()
        {
            try
            {
                // The short pause and the wait let a just-started progress thread create and show
                // its form, so a quick show-then-close does not leave the form open.
                Thread.Sleep(100);
                _progressBarShown.WaitOne();
                if (_progressBarForm != null)
                {
                    // The re-entered call runs on the form's thread. The event is still set there,
                    // so it passes the wait at once and then closes the form.
                    if (_progressBarForm.InvokeRequired)
                    {
                        _progressBarForm.Invoke(new MethodInvoker(CloseProgressBarForm));
                        return;
                    }

                    _progressBarForm.Close();
                    _progressBarForm.Dispose();
                }
            }
            #region Handle Exception
            catch (Exception)
            {
            }
            #endregion
        }
        /// <summary>
        /// Runs on the progress thread. It disposes any previous form, creates a form with the
        /// stored caption, and blocks in ShowDialog until the form is closed. The Shown handler
        /// sets the event that CloseProgressBarForm waits on. Any failure sets the event too, so
        /// waiters are released.
        /// </summary>
        private static void ShowProgressBar()
        {
            try
            {
                try
                {
                    if (_progressBarForm != null)
                    {
                        _progressBarForm.Close();
                        _progressBarForm.Dispose();
                    }
                }
                catch { }

                _progressBarForm = new ProgressBarForm(_progressBarText);
                _progressBarForm.Shown += delegate { _progressBarShown.Set(); };
                // ShowDialog runs this thread's own message loop, which is why the form must be
                // closed on this thread.
                _progressBarForm.ShowDialog();
                _progressBarForm.Dispose();
            }
            catch { _progressBarShown.Set(); }
        }
        /// <summary>
        /// Formats the database server's current time. The slash in the pattern is the current
        /// culture's date separator, and the date is written in the current culture's calendar.
        /// </summary>
        public static string GetServerDateTimeString(bool withTime)
        {
            DateTime dt = GetServerDateTime();
            if (withTime)
                return dt.ToString("yyyy/MM/dd HH:mm:ss");

            return dt.ToString("yyyy/MM/dd");
        }
        /// <summary>
        /// Reads SQL Server's GETDATE() into a one-cell table; Fill opens and closes the connection
        /// itself. An empty result, or any exception (logged under UtilityClass / GetDateTime),
        /// falls back to the local clock.
        /// </summary>
        public static DateTime GetServerDateTime()
        {
            try
            {
                #region Connection Defination
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                #endregion

                SqlDataAdapter myDataAdapter = new SqlDataAdapter("SELECT GETDATE()", conn);
                DataTable dt = new DataTable();
                myDataAdapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    DateTime result;
                    // The value makes a round trip through current-culture text. If parsing fails,
                    // DateTime.MinValue is returned, not the local time.
                    DateTime.TryParse(dt.Rows[0][0].ToString(), out result);

                    return result;
                }
                else
                    return DateTime.Now;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("UtilityClass", "GetDateTime", ex, true);
                return DateTime.Now;
            }
        }
        /// <summary>
        /// Turns every DateTime column into a string column of the same name holding Jalali text. A
        /// null table, a table with no columns or a table with no rows is left untouched, so
        /// DateTime columns survive in an empty table. Converted columns move to the end of the
        /// column order. A column already named "P" + name would make the Add call throw.
        /// </summary>
        public static void ConvertDateTimeCells(ref DataTable dataTable, bool showTime)
        {
            if (dataTable != null
                && dataTable.Columns.Count > 0
                && dataTable.Rows != null
                && dataTable.Rows.Count > 0)
            {
                IList dateTimeColumns = new ArrayList();
                foreach (DataColumn dc in dataTable.Columns)
                    if (dc.DataType == typeof(DateTime))
                        dateTimeColumns.Add(dc);

                if (dateTimeColumns.Count > 0)
                {
                    IList persianDateTimeColumnCollection = new ArrayList();
                    foreach (DataColumn dc in dateTimeColumns)
                    {
                        // The temporary "P" + name columns are created before any row is written,
                        // so each row can fill all of them in a single pass.
                        DataColumn persioanDateTimeColumn = new DataColumn("P" + dc.ColumnName, typeof(string));
                        dataTable.Columns.Add(persioanDateTimeColumn);
                        persianDateTimeColumnCollection.Add(persioanDateTimeColumn);
                    }

                    foreach (DataRow dr in dataTable.Rows)
                    {
                        foreach (DataColumn dc in dateTimeColumns)
                        {
                            DateTime dt;
                            // DBNull gives empty text, which fails to parse, so that cell stays
                            // DBNull in the new column.
                            if (DateTime.TryParse(dr[dc].ToString(), out dt))
                            {
                                string persianDate = JalaliConvertor.ToString(dt);
                                // Without time, the JalaliConvertor text is cut to its first 10
                                // characters.
                                if (!showTime && persianDate.Length > 10)
                                    persianDate = persianDate.Remove(10);

                                dr[("P" + dc.ColumnName)] = persianDate;
                            }
                        }
                    }

                    // The originals are removed and each Jalali column is renamed to the original
                    // name, so callers and grid bindings keep working by name.
                    foreach (DataColumn dc in dateTimeColumns)
                    {
                        string columnName = dc.ColumnName;
                        string persianColumnName = "P" + columnName;
                        dataTable.Columns.Remove(dc);
                        dataTable.Columns[persianColumnName].ColumnName = columnName;
                    }
                }
            }
        }
        /// <summary>
        /// Records the current text length. Call it before appending text that EndColor should
        /// colour.
        /// </summary>
        public static void StartColor(RichTextBox rtxt)
        {
            _startIndex = rtxt.Text.Length;
        }
        /// <summary>
        /// Colours from the recorded start up to but not including the last character. If the text
        /// was 10 characters long at StartColor and "abc" plus a newline was then appended, the
        /// length is 14 and Select(10, 3) colours only "abc".
        /// </summary>
        public static void EndColor(RichTextBox rtxt, Color color)
        {
            rtxt.Select(_startIndex, rtxt.Text.Length - _startIndex - 1);
            rtxt.SelectionColor = color;
        }
        /// <summary>
        /// The #,# format renders zero as an empty string, so that case is replaced with "0". Other
        /// values get group separators, and negatives keep their sign, as in -1,234.
        /// </summary>
        public static string SetSeprator(long l)
        {
            string str = string.Format("{0:#,#}", l);
            if (str.Trim() == string.Empty)
                str = "0";

            return str;
        }
        /// <summary>
        /// Same as the long overload, but decimals are rounded to whole numbers by the format:
        /// 1234.56 gives 1,235 and 0.4 gives an empty string, which becomes "0".
        /// </summary>
        public static string SetSeprator(decimal d)
        {
            string str = string.Format("{0:#,#}", d);
            if (str.Trim() == string.Empty)
                str = "0";

            return str;
        }
        /// <summary>
        /// Brings each cash box's stored amount in line with the balance that
        /// MoeinClass.GetReminderAccount computes for it. A box's stored amount is written only
        /// when it differs from that balance, so matching boxes cause no writes.
        /// </summary>
        public static void CheckCashAmount()
        {
            DataTable dt = CashClass.GetAllCash(true, false);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Unboxing throws if a row's ID cell is DBNull.
                Guid ID = (Guid)dt.Rows[i][CashClass.Fields.CashID.ToString()];
                string s = string.Empty;
                long l = 0;
                MoeinClass.GetReminderAccount(DBTables.Cash, ID, ref l, ref s, true);

                long cashAmount = CashClass.GetCashAmount(ID);
                if (cashAmount != l)
                    CashDocClass.SetCashAmount(l, ID);
            }
        }
        /// <summary>
        /// Replaces the Persian digits U+06F0 to U+06F9 with ASCII digits, leaving all other
        /// characters as they are. Arabic-Indic digits in the U+0660 range are not changed. A null
        /// string throws.
        /// </summary>
        public static string ConvertToEnglishNumber(string str)
        {
            str = str.Replace("۰", "0");
            str = str.Replace("۱", "1");
            str = str.Replace("۲", "2");
            str = str.Replace("۳", "3");
            str = str.Replace("۴", "4");
            str = str.Replace("۵", "5");
            str = str.Replace("۶", "6");
            str = str.Replace("۷", "7");
            str = str.Replace("۸", "8");
            str = str.Replace("۹", "9");

            return str;
        }
        /// <summary>
        /// Prints a payment receipt for a customer, personnel member or courier. The currency word
        /// is swapped first for Toman pricing. The user then picks the print size, and the print
        /// runs on a worker thread.
        /// </summary>
        public static void GetPayPrint(string title, string docNumber, DateTime dateTime, Guid csID, Guid personnelID, Guid courierID, string text, string description)
        {
            if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                text = text.Replace("ریال", "تومان");

            AskPrintSizeForm frmAsk = new AskPrintSizeForm(true);
            bool isA4;
            // Any result other than OK returns before the static fields are touched, so nothing is
            // printed.
            if (frmAsk.ShowDialog() == DialogResult.OK)
                isA4 = frmAsk.A4;
            else
                return;

            // The report callback runs on another thread and takes no arguments, so every value is
            // handed over through static fields. They are set on the print thread under a lock,
            // so one receipt is filled and printed at a time.
            // Printing runs off the UI thread, so the form stays responsive while Crystal Reports
            // loads and prints.
            Thread thread = new Thread(() =>
            {
                // DoGetPayPrint is called inside the lock because its report handler reads these
                // fields. Calling it outside the lock would allow another print to replace them
                // mid-report.
                lock (_payPrintLock)
                {
                    _isA4 = isA4;
                    _title = title; _docNumber = docNumber; _dateTime = dateTime;
                    _csID = csID; _personnelID = personnelID; _courierID = courierID;
                    _text = text; _description = description;
                    DoGetPayPrint();
                }
            });
            thread.Start();
        }
        /// <summary>
        /// Loads the A4 or the small receipt report, as chosen by _isA4. Loading raises InitReport,
        /// whose handler fills and prints the report. When called directly, it prints whatever the
        /// static fields last held.
        /// </summary>
        public static void DoGetPayPrint()
        {
            try
            {
                if (_isA4)
                {
                    CrystalReports.GetPayPrintA4 getPayPrint = new CrystalReports.GetPayPrintA4();
                    getPayPrint.InitReport += getPayPrint_InitReport;
                    getPayPrint.Load();
                }
                else
                {
                    CrystalReports.GetPayPrint8 getPayPrint = new CrystalReports.GetPayPrint8();
                    getPayPrint.InitReport += getPayPrint_InitReport;
                    getPayPrint.Load();
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetPayPrint", ex, true);
            }
        }
        /// <summary>
        /// Fills and prints the receipt. The sender is cast by _isA4, so the flag must match the
        /// report class DoGetPayPrint loaded. Logo, title, text, number, Jalali date, shop details
        /// and description are set first. Then each party with a non-empty ID writes its name,
        /// phones, balance and address. All three parties write the same text objects, so a courier
        /// overrides personnel, which overrides a customer.
        /// </summary>
        private static void getPayPrint_InitReport(object sender, EventArgs e)
        {
            try
            {
                CrystalDecisions.CrystalReports.Engine.ReportClass rclass = null;
                if (_isA4)
                    rclass = (CrystalReports.GetPayPrintA4)sender;
                else
                    rclass = (CrystalReports.GetPayPrint8)sender;

                #region Set Logo
                // The logo table stays empty when no logo is set; the dataset is bound to the
                // report further down either way.
                DataSetImage dsImage = new DataSetImage();
                if (SalesroomInfoClass.Logo != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The logo is stored as JPEG bytes whatever its original format.
                        SalesroomInfoClass.Logo.Save(ms, ImageFormat.Jpeg);
                        DataRow dr = dsImage.Tables["LogoTable"].NewRow();
                        dr["Logo"] = ms.ToArray();
                        dsImage.Tables["LogoTable"].Rows.Add(dr);
                    }
                }
                #endregion

                ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtTitle"]).Text = _title;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtText"]).Text = _text;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtDocNumber"]).Text = _docNumber;

                string strDate = string.Empty;
                ConvertDate.ConvertDominiDateToPersianDate(ref strDate, _dateTime);
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtDate"]).Text = strDate;

                ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtSalesroomName"]).Text = SalesroomInfoClass.Name;

                // Drops the separator when a number is missing. An empty first phone gives " - X",
                // which becomes "X". An empty second phone gives "X - ", which becomes "X". Both
                // empty gives an empty string.
                string phone = SalesroomInfoClass.Phone + " - " + SalesroomInfoClass.Phone2;
                if (phone.StartsWith(" - "))
                    phone = phone.Substring(3);

                if (phone.EndsWith(" - "))
                    phone = phone.Substring(0, phone.Length - 3);

                ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtSalesroomPhone"]).Text = phone;

                ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtDescription"]).Text = _description;

                if (_csID != Guid.Empty)
                {
                    bool isLegal = CSClass.IsLegalCustomer(_csID);
                    string name1 = CSClass.GetCSFName(_csID);
                    string name2 = CSClass.GetCSLName(_csID);
                    string phones = CSClass.GetCSPhones(_csID);
                    string address = CSClass.GetCSAddress(_csID);

                    // The trims remove a leading separator, a trailing one, and up to two trailing
                    // " -" pieces. A value such as "1 - 2 - -" loses one " -" per check and ends
                    // as "1 - 2".
                    if (phones.StartsWith(" - "))
                        phones = phones.Substring(3);

                    if (phones.EndsWith(" - "))
                        phones = phones.Substring(0, phones.Length - 3);

                    if (phones.EndsWith(" -"))
                        phones = phones.Substring(0, phones.Length - 2);

                    if (phones.EndsWith(" -"))
                        phones = phones.Substring(0, phones.Length - 2);

                    // For a legal customer, name1 goes to the legal-name box and name2 to the name
                    // box. Otherwise both are joined with a space in the name box.
                    if (isLegal)
                    {
                        ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtLegalCustomerName"]).Text = name1;
                        ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtCustomerName"]).Text = name2;
                    }
                    else
                        ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtCustomerName"]).Text = name1 + " " + name2;

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtCustomerPhone"]).Text = phones;

                    string status = string.Empty;
                    long remainder = 0;
                    MoeinClass.GetReminderAccount(DBTables.CS, _csID, ref remainder, ref status, false);
                    // The sign is removed and the direction is left to the status text. A zero
                    // balance formats as empty and is shown as "0", followed by the price-type
                    // word and the status.
                    string str = string.Format("{0:#,#}", remainder).Replace("-", "");
                    if (str == string.Empty)
                        str = "0";

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtRemainder"]).Text = str + " " + SaleSettingsClass.GetPriceTypeText + " " + status;

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtCustomerAddress"]).Text = address;
                }

                // Writes into the same customer text objects, replacing any customer details set
                // above.
                if (_personnelID != Guid.Empty)
                {
                    string name = PersonnelClass.GetPersonnelName(_personnelID, false);
                    string phones = PersonnelClass.GetPersonnelPhones(_personnelID);
                    string address = PersonnelClass.GetPersonnelAddress(_personnelID);

                    if (phones.StartsWith(" - "))
                        phones = phones.Substring(3);

                    if (phones.EndsWith(" - "))
                        phones = phones.Substring(0, phones.Length - 3);

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtCustomerName"]).Text = name;

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtCustomerPhone"]).Text = phones;

                    string status = string.Empty;
                    long remainder = 0;
                    MoeinClass.GetReminderAccount(DBTables.Personnel, _personnelID, ref remainder, ref status, false);
                    string str = string.Format("{0:#,#}", remainder).Replace("-", "");
                    if (str == string.Empty)
                        str = "0";

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtRemainder"]).Text = str + " " + SaleSettingsClass.GetPriceTypeText + " " + status;

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtCustomerAddress"]).Text = address;
                }

                // Runs last, so a non-empty courier replaces customer or personnel details.
                if (_courierID != Guid.Empty)
                {
                    string name = CourierClass.GetCourierName(_courierID);
                    string phones = CourierClass.GetCourierPhones(_courierID);
                    string address = CourierClass.GetCourierAddress(_courierID);

                    if (phones.StartsWith(" - "))
                        phones = phones.Substring(3);

                    if (phones.EndsWith(" - "))
                        phones = phones.Substring(0, phones.Length - 3);

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtCustomerName"]).Text = name;

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtCustomerPhone"]).Text = phones;

                    string status = string.Empty;
                    long remainder = 0;
                    MoeinClass.GetReminderAccount(DBTables.Courier, _courierID, ref remainder, ref status, false);
                    string str = string.Format("{0:#,#}", remainder).Replace("-", "");
                    if (str == string.Empty)
                        str = "0";

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtRemainder"]).Text = str + " " + SaleSettingsClass.GetPriceTypeText + " " + status;

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtCustomerAddress"]).Text = address;
                }

                // A4 receipts go to the global selected printer, and small ones to the sale
                // printer. An empty setting keeps the report's own printer.
                if (_isA4)
                {
                    if (!string.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                        rclass.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                }
                else
                {
                    if (!string.IsNullOrEmpty(SaleSettingsClass.Printer))
                        rclass.PrintOptions.PrinterName = SaleSettingsClass.Printer;
                }

                rclass.SetDataSource(dsImage);
                rclass.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                // Prints one collated copy over the page range 0 to 10000 with zero margins. The
                // report is disposed afterwards.
                rclass.PrintToPrinter(1, true, 0, 10000);
                rclass.Dispose();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetPayPrint", ex, true);
            }
        }
        /// <summary>
        /// Stores the report name and text in static fields, then prints on a new thread so the
        /// caller returns at once.
        /// </summary>
        public static void PrintReport(string reportName, string report)
        {
            _blankReportName = reportName;
            _blankReport = report;

            Thread thread = new Thread(PrintReportAsync);
            if (thread.ThreadState == ThreadState.Unstarted)
                thread.Start();
        }
        /// <summary>
        /// Loading the blank report raises InitReport, which fills and prints it in
        /// BlankBoxPrint_InitReport.
        /// </summary>
        private static void PrintReportAsync()
        {
            CrystalReports.BlankBoxPrint objRpt = new CrystalReports.BlankBoxPrint();
            objRpt.InitReport += BlankBoxPrint_InitReport;
            objRpt.Load();
        }
        /// <summary>
        /// Writes the stored name and text into the report, selects the global printer if one is
        /// set, removes margins and prints one copy. Errors are logged, not thrown.
        /// </summary>
        private static void BlankBoxPrint_InitReport(object sender, EventArgs e)
        {
            try
            {
                // The as-cast yields null for any other sender. The text assignment that follows
                // then throws and lands in the catch below.
                CrystalDecisions.CrystalReports.Engine.ReportClass rclass = sender as CrystalReports.BlankBoxPrint;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtReportName"]).Text = _blankReportName;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rclass.ReportDefinition.ReportObjects["txtReport"]).Text = _blankReport;

                if (!string.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                    rclass.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;

                rclass.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                rclass.PrintToPrinter(1, true, 0, 10000);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "BlankBoxPrint_InitReport", ex, true);
            }
        }
        #endregion
    }
}
