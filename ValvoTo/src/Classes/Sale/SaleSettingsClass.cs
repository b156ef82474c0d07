/*
 * Holds the sale-invoice settings as static properties kept in two stores. Most are columns of
 * tblSaleSettings: Load reads them and Save writes them through the SaveSaleSettings stored
 * procedure. The rest live in user-scoped Properties.Settings, and every assignment saves them to
 * disk. Database-backed getters cache the loaded value in a private static field and treat a
 * sentinel (-1, 0, null, None, nl or Guid.Empty) as not loaded, so each setting is normally
 * queried once per process. Setters update the cache, then call Save, which checks permission and
 * optionally raises SaleSettingsChanged; Reset clears part of the cache.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using PropertyCollection = ValvoTo.Classes.Goods.PropertyCollection;
using ValvoTo.Classes.OtherTables;

namespace ValvoTo.Classes.Sale
{
    public class SaleSettingsClass
    {
        /// <summary>
        /// Section title passed to CheckUserPermission.CheckPermission when Save checks the update
        /// permission.
        /// </summary>
        private const string _sectionName = "تنظیمات فاکتور فروش";

        /// <summary>
        /// Raised through OnSaleSettingsChanged after a successful Save whose caller passed
        /// raiseEvent true. The handler receives the SaleSettingsFields member that changed.
        /// Settings kept in Properties.Settings never raise it.
        /// </summary>
        public static event SaleSettingsChangedEventHandler SaleSettingsChanged;

        #region Properties

        /// <summary>
        /// -1 means not loaded yet. A stored 0 is cached as 0, so after the first read the table is
        /// not queried again.
        /// </summary>
        private static int _round = -1;
        public static int Round
        {
            get
            {
                // Load returns DBNull.Value, not null, for a NULL column. Its text is empty, so
                // TryParse fails and writes 0 into _round. A NULL column or unparseable text
                // therefore reads as 0.
                if (_round == -1)
                {
                    object value = Load(SaleSettingsFields.Round);
                    if (value != null)
                    {
                        int.TryParse(value.ToString(), out _round);
                    }
                }

                // Reached when no row exists (Load returned null) or the stored value was itself
                // -1. Setting 0 here gives the default and also stops further queries.
                if (_round == -1)
                    _round = 0;

                return _round;
            }
            set
            {
                // Equal values are not written. The cache changes before Save runs, so if Save is
                // refused or fails, the new value still holds in memory for this process.
                if (_round != value)
                {
                    _round = value;
                    Save(SaleSettingsFields.Round, value, true);
                }
            }
        }

        /// <summary>
        /// None is only the not-loaded marker for _priceType; the getter always resolves it to Rial
        /// or Toman.
        /// </summary>
        public enum PriceTypeEnum
        {
            None = 0,
            Rial = 1,
            Toman = 2
        }

        private static PriceTypeEnum _priceType = PriceTypeEnum.None;
        public static PriceTypeEnum PriceType
        {
            get
            {
                if (_priceType == PriceTypeEnum.None)
                {
                    object value = Load(SaleSettingsFields.PriceType);
                    if (value != null)
                    {
                        int iVal;
                        int.TryParse(value.ToString(), out iVal);
                        // Only 1 and 2 map to a unit. Anything else, including 0 from a NULL
                        // column or unparseable text, leaves None and falls through to Rial below.
                        switch (iVal)
                        {
                            case 1: _priceType = PriceTypeEnum.Rial; break;
                            case 2: _priceType = PriceTypeEnum.Toman; break;
                        }
                    }
                }

                if (_priceType == PriceTypeEnum.None)
                    _priceType = PriceTypeEnum.Rial;

                return _priceType;
            }
            set
            {
                if (_priceType != value)
                {
                    _priceType = value;
                    // Stored as the enum's integer, which is the form the getter's switch expects.
                    Save(SaleSettingsFields.PriceType, (int)value, true);
                }
            }
        }

        /// <summary>
        /// Gives the toman word when PriceType is Toman and the rial word otherwise. Reading it may
        /// trigger PriceType's first database load.
        /// </summary>
        public static string GetPriceTypeText
        {
            get
            {
                if (PriceType == PriceTypeEnum.Toman)
                    return "تومان";
                return "ریال";
            }
        }

        /// <summary>
        /// Kept in user-scoped Properties.Settings rather than the table, so it is per Windows user
        /// on this machine. Every assignment writes the settings file at once.
        /// </summary>
        public static bool A4ShowPrintPreview
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.A4ShowPrintPreview;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.A4ShowPrintPreview = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Same -1 sentinel scheme as _round. An absent, NULL or unparseable column value ends as
        /// 0.
        /// </summary>
        private static int _a4GroupLevel = -1;
        public static int A4GroupLevel
        {
            get
            {
                if (_a4GroupLevel == -1)
                {
                    object value = Load(SaleSettingsFields.A4GroupLevel);
                    if (value != null)
                    {
                        int.TryParse(value.ToString(), out _a4GroupLevel);
                    }
                }
                if (_a4GroupLevel == -1)
                    _a4GroupLevel = 0;

                return _a4GroupLevel;
            }
            set
            {
                if (_a4GroupLevel != value)
                {
                    _a4GroupLevel = value;
                    // raiseEvent is false, so changing this print layout setting does not notify
                    // SaleSettingsChanged listeners.
                    Save(SaleSettingsFields.A4GroupLevel, value, false);
                }
            }
        }

        /// <summary>
        /// Cached with the -1 sentinel; defaults to 0 when nothing usable is stored.
        /// </summary>
        private static int _topMargin = -1;
        public static int A4TopMargin
        {
            get
            {
                if (_topMargin == -1)
                {
                    object value = Load(SaleSettingsFields.A4TopMargin);
                    if (value != null)
                    {
                        int.TryParse(value.ToString(), out _topMargin);
                    }
                }
                if (_topMargin == -1)
                    _topMargin = 0;

                return _topMargin;
            }
            set
            {
                if (_topMargin != value)
                {
                    _topMargin = value;
                    Save(SaleSettingsFields.A4TopMargin, value, false);
                }
            }
        }

        /// <summary>
        /// null means not loaded. A missing row gives true, but a NULL or unparseable column gives
        /// false, because bool.TryParse writes false on failure and that false is cached. Example:
        /// column text "True" gives true, empty text gives false.
        /// </summary>
        private static bool? _a4PrintLogo = null;
        public static bool A4PrintLogo
        {
            get
            {
                if (_a4PrintLogo == null)
                {
                    object value = Load(SaleSettingsFields.A4PrintLogo);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _a4PrintLogo = b;
                        }
                    }
                }

                if (_a4PrintLogo == null)
                    _a4PrintLogo = true;

                return (bool)_a4PrintLogo;
            }
            set
            {
                // Comparing bool? with bool lifts the operator, so an assignment made before any
                // read, while the cache is still null, always saves.
                if (_a4PrintLogo != value)
                {
                    _a4PrintLogo = value;
                    Save(SaleSettingsFields.A4PrintLogo, value, false);
                }
            }
        }

        /// <summary>
        /// Same nullable-bool scheme as _a4PrintLogo; defaults to true when no row exists.
        /// </summary>
        private static bool? _a4PrintName = null;
        public static bool A4PrintName
        {
            get
            {
                if (_a4PrintName == null)
                {
                    object value = Load(SaleSettingsFields.A4PrintName);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _a4PrintName = b;
                        }
                    }
                }

                if (_a4PrintName == null)
                    _a4PrintName = true;

                return (bool)_a4PrintName;
            }
            set
            {
                if (_a4PrintName != value)
                {
                    _a4PrintName = value;
                    Save(SaleSettingsFields.A4PrintName, value, false);
                }
            }
        }

        /// <summary>
        /// Same nullable-bool scheme; true when no row exists, false for a NULL or unparseable
        /// column.
        /// </summary>
        private static bool? _a4PrintRowDiscount = null;
        public static bool A4PrintRowDiscount
        {
            get
            {
                if (_a4PrintRowDiscount == null)
                {
                    object value = Load(SaleSettingsFields.A4PrintRowDiscount);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _a4PrintRowDiscount = b;
                        }
                    }
                }

                if (_a4PrintRowDiscount == null)
                    _a4PrintRowDiscount = true;

                return (bool)_a4PrintRowDiscount;
            }
            set
            {
                if (_a4PrintRowDiscount != value)
                {
                    _a4PrintRowDiscount = value;
                    Save(SaleSettingsFields.A4PrintRowDiscount, value, false);
                }
            }
        }

        /// <summary>
        /// null means not loaded. Once loaded, even an empty collection is cached and the table is
        /// not queried again.
        /// </summary>
        private static PropertyCollection _a4Props = null;
        public static PropertyCollection A4Props
        {
            get
            {
                if (_a4Props == null)
                {
                    // The collection is created before loading, so a missing row or a failed load
                    // still yields an empty, non-null collection.
                    _a4Props = new PropertyCollection();
                    object value = Load(SaleSettingsFields.A4Props);
                    if (value != null)
                    {
                        // The stored form is property IDs, each followed by '|', e.g. "id1|id2|".
                        // The trailing separator gives an empty last piece; TryParse fails on it,
                        // leaves Guid.Empty, and the piece is skipped. IDs that parse but for
                        // which Property.Load returns null are dropped, so the result may hold
                        // fewer items than were saved.
                        string[] ids = value.ToString().Split('|');
                        foreach (string st in ids)
                        {
                            Guid g;
                            Guid.TryParse(st, out g);
                            if (g != Guid.Empty)
                            {
                                Property property = Property.Load(g);
                                if (property != null)
                                    _a4Props.Add(property);
                            }
                        }
                    }
                }
                return _a4Props;
            }
            set
            {
                // The comparison is by reference. Assigning the instance that is already cached
                // skips saving, so in-place edits to the collection are written only when a
                // different instance is assigned.
                if (_a4Props != value)
                {
                    _a4Props = value;
                    string saveValue = string.Empty;
                    // Builds the pipe-terminated form the getter reads back. An empty collection
                    // saves an empty string, which the getter turns into an empty collection.
                    foreach (Property item in value)
                    {
                        saveValue = saveValue + item.PropertyID.ToString() + "|";
                    }
                    Save(SaleSettingsFields.A4Props, saveValue, false);
                }
            }
        }

        /// <summary>
        /// The P8-prefixed options share the nullable-bool cache scheme. When no row exists they
        /// default to true, except P8PrintRowDesc, P8RemindOfInvoice and
        /// P8ShowUnitPriceWithDiscount, which default to false.
        /// </summary>
        private static bool? _p8SalesroomName = null;
        public static bool P8SalesroomName
        {
            get
            {
                if (_p8SalesroomName == null)
                {
                    object value = Load(SaleSettingsFields.P8SalesroomName);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _p8SalesroomName = b;
                        }
                    }
                }

                if (_p8SalesroomName == null)
                    _p8SalesroomName = true;

                return (bool)_p8SalesroomName;
            }
            set
            {
                if (_p8SalesroomName != value)
                {
                    _p8SalesroomName = value;
                    Save(SaleSettingsFields.P8SalesroomName, value, false);
                }
            }
        }

        /// <summary>
        /// Defaults to false when no row exists, unlike most P8 options.
        /// </summary>
        private static bool? _p8PrintRowDesc = null;
        public static bool P8PrintRowDesc
        {
            get
            {
                if (_p8PrintRowDesc == null)
                {
                    object value = Load(SaleSettingsFields.P8PrintRowDesc);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _p8PrintRowDesc = b;
                        }
                    }
                }

                if (_p8PrintRowDesc == null)
                    _p8PrintRowDesc = false;

                return (bool)_p8PrintRowDesc;
            }
            set
            {
                if (_p8PrintRowDesc != value)
                {
                    _p8PrintRowDesc = value;
                    Save(SaleSettingsFields.P8PrintRowDesc, value, false);
                }
            }
        }

        private static bool? _p8Logo = null;
        public static bool P8Logo
        {
            get
            {
                if (_p8Logo == null)
                {
                    object value = Load(SaleSettingsFields.P8Logo);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _p8Logo = b;
                        }
                    }
                }

                if (_p8Logo == null)
                    _p8Logo = true;
                
                return (bool)_p8Logo;
            }
            set
            {
                if (_p8Logo != value)
                {
                    _p8Logo = value;
                    Save(SaleSettingsFields.P8Logo, value, false);
                }
            }
        }

        /// <summary>
        /// Defaults to true when no row exists; a NULL or unparseable column gives false.
        /// </summary>
        private static bool? _p8GoodCount = null;
        public static bool P8GoodCount
        {
            get
            {
                if (_p8GoodCount == null)
                {
                    object value = Load(SaleSettingsFields.P8GoodCount);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _p8GoodCount = b;
                        }
                    }
                }

                if (_p8GoodCount == null)
                    _p8GoodCount = true;

                return (bool)_p8GoodCount;
            }
            set
            {
                if (_p8GoodCount != value)
                {
                    _p8GoodCount = value;
                    Save(SaleSettingsFields.P8GoodCount, value, false);
                }
            }
        }

        private static bool? _p8TotalPrice = null;
        public static bool P8TotalPrice
        {
            get
            {
                if (_p8TotalPrice == null)
                {
                    object value = Load(SaleSettingsFields.P8TotalPrice);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _p8TotalPrice = b;
                        }
                    }
                }

                if (_p8TotalPrice == null)
                    _p8TotalPrice = true;

                return (bool)_p8TotalPrice;
            }
            set
            {
                if (_p8TotalPrice != value)
                {
                    _p8TotalPrice = value;
                    Save(SaleSettingsFields.P8TotalPrice, value, false);
                }
            }
        }

        /// <summary>
        /// Defaults to false when no row exists; raiseEvent is false.
        /// </summary>
        private static bool? _p8RemindOfInvoice = null;
        public static bool P8RemindOfInvoice
        {
            get
            {
                if (_p8RemindOfInvoice == null)
                {
                    object value = Load(SaleSettingsFields.P8RemindOfInvoice);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _p8RemindOfInvoice = b;
                        }
                    }
                }

                if (_p8RemindOfInvoice == null)
                    _p8RemindOfInvoice = false;

                return (bool)_p8RemindOfInvoice;
            }
            set
            {
                if (_p8RemindOfInvoice != value)
                {
                    _p8RemindOfInvoice = value;
                    Save(SaleSettingsFields.P8RemindOfInvoice, value, false);
                }
            }
        }

        private static bool? _p8ShowUnitPriceWithDiscount = null;
        public static bool P8ShowUnitPriceWithDiscount
        {
            get
            {
                if (_p8ShowUnitPriceWithDiscount == null)
                {
                    object value = Load(SaleSettingsFields.P8ShowUnitPriceWithDiscount);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _p8ShowUnitPriceWithDiscount = b;
                        }
                    }
                }

                if (_p8ShowUnitPriceWithDiscount == null)
                    _p8ShowUnitPriceWithDiscount = false;

                return (bool)_p8ShowUnitPriceWithDiscount;
            }
            set
            {
                if (_p8ShowUnitPriceWithDiscount != value)
                {
                    _p8ShowUnitPriceWithDiscount = value;
                    Save(SaleSettingsFields.P8ShowUnitPriceWithDiscount, value, false);
                }
            }
        }

        /// <summary>
        /// 0 is the not-loaded marker, so a stored 0, a NULL column or unparseable text all end as
        /// style 1. A style of 0 cannot survive a reload.
        /// </summary>
        private static int _print8Style = 0;
        public static int Print8Style
        {
            get
            {
                if (_print8Style == 0)
                {
                    object value = Load(SaleSettingsFields.Print8Style);
                    {
                        if (value != null)
                        {
                            int v;
                            int.TryParse(value.ToString(), out v);
                            _print8Style = v;
                        }
                    }
                }

                if (_print8Style == 0)
                    _print8Style = 1;

                return _print8Style;
            }
            set
            {
                if (_print8Style != value)
                {
                    _print8Style = value;
                    Save(SaleSettingsFields.Print8Style, value, false);
                }
            }
        }

        /// <summary>
        /// No default is applied. While the stored value is empty, NULL or unparseable, the field
        /// stays Guid.Empty and every read queries the table again.
        /// </summary>
        private static Guid _printPrice1 = Guid.Empty;
        public static Guid PrintPrice1
        {
            get
            {
                if (_printPrice1 == Guid.Empty)
                {
                    object value = Load(SaleSettingsFields.PrintPrice1);
                    {
                        if (value != null)
                        {
                            Guid v;
                            Guid.TryParse(value.ToString(), out v);
                            _printPrice1 = v;
                        }
                    }
                }

                return _printPrice1;
            }
            set
            {
                if (_printPrice1 != value)
                {
                    _printPrice1 = value;
                    // Save stores value.ToString(), the hyphenated Guid text that Guid.TryParse
                    // reads back.
                    Save(SaleSettingsFields.PrintPrice1, value, false);
                }
            }
        }

        /// <summary>
        /// The check uses IsNullOrEmpty, so an empty stored value is never cached and is queried on
        /// every read. That includes a NULL column, whose DBNull text is empty. With no row the
        /// getter returns null.
        /// </summary>
        private static string _printPrice2Name = null;
        public static string PrintPrice2Name
        {
            get
            {
                if (string.IsNullOrEmpty(_printPrice2Name))
                {
                    object value = Load(SaleSettingsFields.PrintPrice2Name);
                    {
                        if (value != null)
                        {
                            _printPrice2Name = value.ToString();
                        }
                    }
                }

                return _printPrice2Name;
            }
            set
            {
                if (_printPrice2Name != value)
                {
                    _printPrice2Name = value;
                    Save(SaleSettingsFields.PrintPrice2Name, value, false);
                }
            }
        }

        /// <summary>
        /// Same scheme as PrintPrice2Name: empty or missing text is queried again on each read, and
        /// a missing row returns null.
        /// </summary>
        private static string _style3Message = null;
        public static string Style3Message
        {
            get
            {
                if (string.IsNullOrEmpty(_style3Message))
                {
                    object value = Load(SaleSettingsFields.Style3Message);
                    {
                        if (value != null)
                        {
                            _style3Message = value.ToString();
                        }
                    }
                }

                return _style3Message;
            }
            set
            {
                if (_style3Message != value)
                {
                    _style3Message = value;
                    Save(SaleSettingsFields.Style3Message, value, false);
                }
            }
        }

        /// <summary>
        /// Same 0 sentinel as Print8Style; the effective default is 1.
        /// </summary>
        private static int _printA4Style = 0;
        public static int PrintA4Style
        {
            get
            {
                if (_printA4Style == 0)
                {
                    object value = Load(SaleSettingsFields.PrintA4Style);
                    {
                        if (value != null)
                        {
                            int v;
                            int.TryParse(value.ToString(), out v);
                            _printA4Style = v;
                        }
                    }
                }

                if (_printA4Style == 0)
                    _printA4Style = 1;

                return _printA4Style;
            }
            set
            {
                if (_printA4Style != value)
                {
                    _printA4Style = value;
                    Save(SaleSettingsFields.PrintA4Style, value, false);
                }
            }
        }

        /// <summary>
        /// Defaults to true when no row exists; a NULL or unparseable column gives false.
        /// </summary>
        private static bool? _p8UserName = null;
        public static bool P8UserName
        {
            get
            {
                if (_p8UserName == null)
                {
                    object value = Load(SaleSettingsFields.P8UserName);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _p8UserName = b;
                        }
                    }
                }

                if (_p8UserName == null)
                    _p8UserName = true;

                return (bool)_p8UserName;
            }
            set
            {
                if (_p8UserName != value)
                {
                    _p8UserName = value;
                    Save(SaleSettingsFields.P8UserName, value, false);
                }
            }
        }

        /// <summary>
        /// Defaults to true when no row exists; raiseEvent is false.
        /// </summary>
        private static bool? _customerAddress = null;
        public static bool CustomerAddress
        {
            get
            {
                if (_customerAddress == null)
                {
                    object value = Load(SaleSettingsFields.CustomerAddress);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _customerAddress = b;
                        }
                    }
                }

                if (_customerAddress == null)
                    _customerAddress = true;

                return (bool)_customerAddress;
            }
            set
            {
                if (_customerAddress != value)
                {
                    _customerAddress = value;
                    Save(SaleSettingsFields.CustomerAddress, value, false);
                }
            }
        }


        /// <summary>
        /// Checked against null only, so an empty string counts as a cached value. A missing row
        /// becomes string.Empty, so after a read the table is not queried again unless Reset or an
        /// assignment of null clears the field.
        /// </summary>
        private static string _prop1ForStyle5 = null;
        public static string Prop1ForStyle5
        {
            get
            {
                if (_prop1ForStyle5 == null)
                {
                    object value = Load(SaleSettingsFields.Prop1ForStyle5);
                    {
                        if (value != null)
                        {
                            _prop1ForStyle5 = value.ToString();
                        } 
                        else
                        {
                            _prop1ForStyle5 = string.Empty;
                        }
                    }
                }

                return _prop1ForStyle5;
            }
            set
            {
                if (_prop1ForStyle5 != value)
                {
                    _prop1ForStyle5 = value;
                    Save(SaleSettingsFields.Prop1ForStyle5, value, false);
                }
            }
        }

        private static string _prop2ForStyle5 = null;
        public static string Prop2ForStyle5
        {
            get
            {
                if (_prop2ForStyle5 == null)
                {
                    object value = Load(SaleSettingsFields.Prop2ForStyle5);
                    {
                        if (value != null)
                        {
                            _prop2ForStyle5 = value.ToString();
                        }
                        else
                        {
                            _prop2ForStyle5 = string.Empty;
                        }
                    }
                }

                return _prop2ForStyle5;
            }
            set
            {
                if (_prop2ForStyle5 != value)
                {
                    _prop2ForStyle5 = value;
                    Save(SaleSettingsFields.Prop2ForStyle5, value, false);
                }
            }
        }

        private static string _prop3ForStyle5 = null;
        public static string Prop3ForStyle5
        {
            get
            {
                if (_prop3ForStyle5 == null)
                {
                    object value = Load(SaleSettingsFields.Prop3ForStyle5);
                    {
                        if (value != null)
                        {
                            _prop3ForStyle5 = value.ToString();
                        }
                        else
                        {
                            _prop3ForStyle5 = string.Empty;
                        }
                    }
                }

                return _prop3ForStyle5;
            }
            set
            {
                if (_prop3ForStyle5 != value)
                {
                    _prop3ForStyle5 = value;
                    Save(SaleSettingsFields.Prop3ForStyle5, value, false);
                }
            }
        }

        /// <summary>
        /// A stored count outside 1 to 5 reads as 1. The setter stores the value unchecked, so
        /// assigning 7 persists 7 but reads back as 1.
        /// </summary>
        public static int PrintCount
        {
            get
            {
                if (ValvoTo.Properties.Settings.Default.SalePrintCount < 1 || ValvoTo.Properties.Settings.Default.SalePrintCount > 5)
                    return 1;
                return ValvoTo.Properties.Settings.Default.SalePrintCount;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SalePrintCount = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool OpenCashDrawer
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.OpenCashDrawer;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.OpenCashDrawer = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool PrintLabelAfterSale
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.PrintLabelAfterSale;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.PrintLabelAfterSale = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static System.Drawing.Color PrintlblBackColor
        {
            get
            {
                Color color = ValvoTo.Properties.Settings.Default.PrintlblBackColor;
                return ValvoTo.Properties.Settings.Default.PrintlblBackColor;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.PrintlblBackColor = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// RoundTypeEnum is declared elsewhere; here None is the not-loaded marker.
        /// </summary>
        private static RoundTypeEnum _roundType = RoundTypeEnum.None;
        public static RoundTypeEnum RoundType
        {
            get
            {
                if (_roundType == RoundTypeEnum.None)
                {
                    object value = Load(SaleSettingsFields.RoundType);
                    if (value != null)
                    {
                        int iVal;
                        int.TryParse(value.ToString(), out iVal);
                        // Maps 1, 2 and 3 to Down, Up and Auto. Any other value, or a missing row,
                        // leaves None. Because None is also the marker, every later read queries
                        // the table again, and the getter can return None.
                        switch (iVal)
                        {
                            case 1: _roundType = RoundTypeEnum.Down; break;
                            case 2: _roundType = RoundTypeEnum.Up; break;
                            case 3: _roundType = RoundTypeEnum.Auto; break;
                            default: _roundType = RoundTypeEnum.None; break;
                        }
                    }
                }

                return _roundType;
            }
            set
            {
                if (_roundType != value)
                {
                    _roundType = value;
                    Save(SaleSettingsFields.RoundType, (int)value, true);
                }
            }
        }

        /// <summary>
        /// -1 means not loaded.
        /// </summary>
        private static int _resetSaleInvoiceNumber = -1;
        public static int ResetSaleInvoiceNumber
        {
            get
            {
                if (_resetSaleInvoiceNumber == -1)
                {
                    object value = Load(SaleSettingsFields.ResetSaleInvoiceNumber);
                    if (value != null)
                    {
                        int.TryParse(value.ToString(), out _resetSaleInvoiceNumber);
                    }
                    // This defaulting runs only inside the load branch. A missing row, a NULL
                    // column, unparseable text, a stored -1 or a stored 0 all end as 1; for
                    // example, stored "0" parses to 0 and becomes 1.
                    if (_resetSaleInvoiceNumber == -1 || _resetSaleInvoiceNumber == 0)
                        _resetSaleInvoiceNumber = 1;
                }
                return _resetSaleInvoiceNumber;
            }
            set
            {
                if (_resetSaleInvoiceNumber != value)
                {
                    _resetSaleInvoiceNumber = value;
                    Save(SaleSettingsFields.ResetSaleInvoiceNumber, value, true);
                }
            }
        }

        /// <summary>
        /// A NULL or unparseable column and a missing row both read as false, so the two fallback
        /// paths agree.
        /// </summary>
        private static bool? _takeDiscountInDiscountAccount = null;
        public static bool TakeDiscountInDiscountAccount
        {
            get
            {
                if (_takeDiscountInDiscountAccount == null)
                {
                    object value = Load(SaleSettingsFields.TakeDiscountInDiscountAccount);
                    if (value != null)
                    {
                        bool v;
                        bool.TryParse(value.ToString(), out v);
                        _takeDiscountInDiscountAccount = v;
                    }
                    if (_takeDiscountInDiscountAccount == null)
                        _takeDiscountInDiscountAccount = false;
                }
                return ((bool)_takeDiscountInDiscountAccount);
            }
            set
            {
                if (_takeDiscountInDiscountAccount != value)
                {
                    _takeDiscountInDiscountAccount = value;
                    // raiseEvent is true, so listeners are told that the discount account choice
                    // changed.
                    Save(SaleSettingsFields.TakeDiscountInDiscountAccount, value, true);
                }
            }
        }

        /// <summary>
        /// Defaults to false; changes do not raise SaleSettingsChanged.
        /// </summary>
        private static bool? _addNewRow = null;
        public static bool AddNewRow
        {
            get
            {
                if (_addNewRow == null)
                {
                    object value = Load(SaleSettingsFields.AddNewRow);
                    if (value != null)
                    {
                        bool v;
                        bool.TryParse(value.ToString(), out v);
                        _addNewRow = v;
                    }
                    if (_addNewRow == null)
                        _addNewRow = false;
                }
                return ((bool)_addNewRow);
            }
            set
            {
                if (_addNewRow != value)
                {
                    _addNewRow = value;
                    Save(SaleSettingsFields.AddNewRow, value, false);
                }
            }
        }

        /// <summary>
        /// Same scheme as AddNewRow: defaults to false and raises no event.
        /// </summary>
        private static bool? _forceSelectCustomer = null;
        public static bool ForceSelectCustomer
        {
            get
            {
                if (_forceSelectCustomer == null)
                {
                    object value = Load(SaleSettingsFields.ForceSelectCustomer);
                    if (value != null)
                    {
                        bool v;
                        bool.TryParse(value.ToString(), out v);
                        _forceSelectCustomer = v;
                    }
                    if (_forceSelectCustomer == null)
                        _forceSelectCustomer = false;
                }
                return ((bool)_forceSelectCustomer);
            }
            set
            {
                if (_forceSelectCustomer != value)
                {
                    _forceSelectCustomer = value;
                    Save(SaleSettingsFields.ForceSelectCustomer, value, false);
                }
            }
        }

        /// <summary>
        /// Stored in Properties.Settings under AllowDuplicateRowInSaleForm, so it is per user
        /// rather than shared through the database.
        /// </summary>
        public static bool AllowDuplicateRow
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.AllowDuplicateRowInSaleForm;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.AllowDuplicateRowInSaleForm = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// A stored 0 counts as unset and reads as 215, so assigning 0 reads back as 215.
        /// </summary>
        public static int SplitterPosition
        {
            get
            {
                if (ValvoTo.Properties.Settings.Default.SaleSplitterPosition == 0)
                    return 215; // Default size
                return ValvoTo.Properties.Settings.Default.SaleSplitterPosition;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleSplitterPosition = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Same zero-means-default rule, with 260.
        /// </summary>
        public static int RightPannelSize
        {
            get
            {
                if (ValvoTo.Properties.Settings.Default.SaleRightPannelSize == 0)
                    return 260; // Default size
                return ValvoTo.Properties.Settings.Default.SaleRightPannelSize;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleRightPannelSize = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Only an exact empty string falls back to "pnlGoodInfo"; the setter stores any value it
        /// is given.
        /// </summary>
        public static string SelectedPannelName
        {
            get
            {
                if (ValvoTo.Properties.Settings.Default.SaleSelectedPannelName == string.Empty)
                    return "pnlGoodInfo";
                return ValvoTo.Properties.Settings.Default.SaleSelectedPannelName;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleSelectedPannelName = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Class name passed to LogExceptions.LogThis by Save, Load and
        /// InvoiceDiscountIsSetForAllCustomer.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.SaleSettings.ToString();

        #endregion

        #region Reset Doc Number Duration

        /// <summary>
        /// None is the not-loaded marker for _resetDurationMode; once the getter loads, it returns
        /// one of the four named periods.
        /// </summary>
        public enum ResetDocNumberDuration
        {
            None = 0,
            EndOfDay = 1,
            EndOfWeek = 2,
            EndOfMount = 3,
            EndOfYear = 4
        }

        public static ResetDocNumberDuration ResetDurationMode
        {
            get
            {
                if (_resetDurationMode == ResetDocNumberDuration.None)
                {
                    // A missing row and any value outside 1 to 4, including 0 from a NULL column,
                    // become EndOfDay. After a read the cache stays non-None unless None is
                    // assigned.
                    object value = Load(SaleSettingsFields.ResetDurationMode);
                    if (value != null)
                    {
                        int iVal;
                        int.TryParse(value.ToString(), out iVal);
                        switch (iVal)
                        {
                            case 1: _resetDurationMode = ResetDocNumberDuration.EndOfDay; break;
                            case 2: _resetDurationMode = ResetDocNumberDuration.EndOfWeek; break;
                            case 3: _resetDurationMode = ResetDocNumberDuration.EndOfMount; break;
                            case 4: _resetDurationMode = ResetDocNumberDuration.EndOfYear; break;
                            default: _resetDurationMode = ResetDocNumberDuration.EndOfDay; break;
                        }
                    }
                    else
                    {
                        _resetDurationMode = ResetDocNumberDuration.EndOfDay;
                    }
                }
                return _resetDurationMode;
            }
            set
            {
                if (_resetDurationMode != value)
                {
                    // Assigning None saves 0; the next read then reloads and returns EndOfDay.
                    _resetDurationMode = value;
                    Save(SaleSettingsFields.ResetDurationMode, (int)value, true);
                }
            }
        }

        private static ResetDocNumberDuration _resetDurationMode = ResetDocNumberDuration.None;

        #endregion

        #region Day of week

        /// <summary>
        /// Numbered from SATURDAY as 1 to FRIDAY as 7. The member names equal the uppercased names
        /// of System.DayOfWeek, which GetPastDays relies on when it matches by text.
        /// </summary>
        public enum MyDayOfWeek
        {
            SATURDAY = 1,
            SUNDAY = 2,
            MONDAY = 3,
            TUESDAY = 4,
            WEDNESDAY = 5,
            THURSDAY = 6,
            FRIDAY = 7
        }

        /// <summary>
        /// Unlike the cached settings, this getter queries the table on every read and overwrites
        /// _firstDayOfWeek. Values outside 1 to 7, including a NULL column, become SATURDAY. When
        /// Load returns null (no row, design mode or an error), the value last loaded or assigned
        /// is returned.
        /// </summary>
        public static MyDayOfWeek FirstDayOfWeek
        {
            get
            {
                object value = Load(SaleSettingsFields.FirstDayOfWeek);
                if (value != null)
                {
                    int iVal;
                    int.TryParse(value.ToString(), out iVal);
                    switch (iVal)
                    {
                        case 1: _firstDayOfWeek = MyDayOfWeek.SATURDAY; break;
                        case 2: _firstDayOfWeek = MyDayOfWeek.SUNDAY; break;
                        case 3: _firstDayOfWeek = MyDayOfWeek.MONDAY; break;
                        case 4: _firstDayOfWeek = MyDayOfWeek.TUESDAY; break;
                        case 5: _firstDayOfWeek = MyDayOfWeek.WEDNESDAY; break;
                        case 6: _firstDayOfWeek = MyDayOfWeek.THURSDAY; break;
                        case 7: _firstDayOfWeek = MyDayOfWeek.FRIDAY; break;
                        default: _firstDayOfWeek = MyDayOfWeek.SATURDAY; break;
                    }
                }

                return _firstDayOfWeek;
            }
            set
            {
                // The comparison uses the field as refreshed by the most recent read, not the
                // database.
                if (_firstDayOfWeek != value)
                {
                    _firstDayOfWeek = value;
                    Save(SaleSettingsFields.FirstDayOfWeek, (int)value, true);
                }
            }
        }

        private static MyDayOfWeek _firstDayOfWeek;

        /// <summary>
        /// Returns Load's raw result: null for no row, design mode or an error; DBNull.Value for a
        /// NULL column; otherwise the value in the column's own type.
        /// </summary>
        public static object LastSaleHeaderDocDate
        {
            get
            {
                return Load(SaleSettingsFields.LastDocDate);
            }
        }

        /// <summary>
        /// Read on every call without caching. Unparseable text, a NULL column and a missing row
        /// all give 0.
        /// </summary>
        public static long LastSaleHeaderDocNumber
        {
            get
            {
                object value = Load(SaleSettingsFields.LastDocNumber);
                if (value != null)
                {
                    long v;
                    long.TryParse(value.ToString(), out v);
                    return v;
                }
                else
                    return 0;
            }
        }
        #endregion

        /// <summary>
        /// Stored under SaleSettingsShowGetMethodForm in Properties.Settings.
        /// </summary>
        public static bool ShowGetMoneyForm
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.SaleSettingsShowGetMethodForm;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleSettingsShowGetMethodForm = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool OpenGoodForm
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.SaleSettingsOpenGoodForm;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleSettingsOpenGoodForm = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool SaveGood
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.SaleSettingsSaveGood;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleSettingsSaveGood = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool ShowGoodPhoto
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.SaleSettingsShowGoodPhoto;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleSettingsShowGoodPhoto = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Returns false whenever the right panel is hidden, whatever is stored. The setter still
        /// stores the chosen value, which takes effect again once SaleRightPanelVisible is true.
        /// </summary>
        public static bool ShowGoodInfo
        {
            get
            {
                if (!SaleRightPanelVisible)
                    return false;

                return ValvoTo.Properties.Settings.Default.SaleShowGoodInfo;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleShowGoodInfo = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Gated by SaleRightPanelVisible in the same way as ShowGoodInfo.
        /// </summary>
        public static bool ShowCustomerLastPrice
        {
            get
            {
                if (!SaleRightPanelVisible)
                    return false;

                return ValvoTo.Properties.Settings.Default.ShowCustomerLastPrice;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.ShowCustomerLastPrice = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// ShowGoodInfo and ShowCustomerLastPrice read false while this is false.
        /// </summary>
        public static bool SaleRightPanelVisible
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.SaleRightPanelVisible;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleRightPanelVisible = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool ShowBuyAvrage
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.ShowAvrageBuyInSaleForm;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.ShowAvrageBuyInSaleForm = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool ShowGoodBuyAvrage
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.ShowAvrageGoodBuyInSaleForm;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.ShowAvrageGoodBuyInSaleForm = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool PrintStoreExit
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.PrintStoreExit;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.PrintStoreExit = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool SendSMS
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.SaleSettingsSendSMS;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleSettingsSendSMS = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool DontPrintTimeWithDate8cm
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.DontPrintTimeWithDate8cm;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.DontPrintTimeWithDate8cm = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// While the stored ID is Guid.Empty, picks a default from the price properties and saves
        /// it so later reads skip the lookup. It takes the good unit price property if the
        /// collection holds it, otherwise the first property. With no price properties the ID stays
        /// Guid.Empty and the lookup repeats on each read.
        /// </summary>
        public static Guid DefaultSalePrice
        {
            get
            {
                if(ValvoTo.Properties.Settings.Default.DefaultSalePrice == Guid.Empty)
                {
                    PropertyCollection pc = PricePropertiesClass.GetAllPriceProperties();
                    if(pc!=null && pc.Count> 0)
                    {
                        // The collection's indexer takes a Guid key here; a null result means the
                        // unit price property is not among the price properties.
                        if (pc[BaseObjects.GoodUnitPricePropertyID]!=null)
                        {
                            ValvoTo.Properties.Settings.Default.DefaultSalePrice = BaseObjects.GoodUnitPricePropertyID;
                            ValvoTo.Properties.Settings.Default.Save();
                        } 
                        else
                        {
                            ValvoTo.Properties.Settings.Default.DefaultSalePrice = pc[0].PropertyID;
                            ValvoTo.Properties.Settings.Default.Save();
                        }
                    }
                }

                return ValvoTo.Properties.Settings.Default.DefaultSalePrice;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.DefaultSalePrice = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static Guid SecondMonitorSalePrice
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.SecondMonitorSalePrice;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SecondMonitorSalePrice = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static string Printer
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.SaleSettingsPrinter;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleSettingsPrinter = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool PrintA4
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.SaleSettingsPrintA4;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.SaleSettingsPrintA4 = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static int MoreUsageGoodButtonW
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.MoreUsageGoodButtonW;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.MoreUsageGoodButtonW = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static int MoreUsageGoodButtonH
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.MoreUsageGoodButtonH;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.MoreUsageGoodButtonH = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static int MoreUsageGroupButtonW
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.MoreUsageGroupButtonW;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.MoreUsageGroupButtonW = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static int MoreUsageGroupButtonH
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.MoreUsageGroupButtonH;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.MoreUsageGroupButtonH = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Also decides whether GetSecoundMonitorDT adds its columns.
        /// </summary>
        public static bool ActiveSecondMonitor
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.ActiveSecondMonitor;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.ActiveSecondMonitor = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        public static bool PosScaleSale
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.PosScaleSale;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.PosScaleSale = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// No initializer is needed: a static bool? starts as null, which marks not loaded.
        /// </summary>
        private static bool? _dontShowSallerAmountInSaleForm;
        public static bool DontShowSallerAmountInSaleForm
        {
            get
            {
                if (_dontShowSallerAmountInSaleForm == null)
                {
                    object value = Load(SaleSettingsFields.DontShowSallerAmountInSaleForm);
                    if (value != null)
                    {
                        bool v;
                        bool.TryParse(value.ToString(), out v);
                        _dontShowSallerAmountInSaleForm = v;
                    }
                    if (_dontShowSallerAmountInSaleForm == null)
                        _dontShowSallerAmountInSaleForm = false;
                }
                return (bool)_dontShowSallerAmountInSaleForm;
            }
            set
            {
                if (_dontShowSallerAmountInSaleForm != value)
                {
                    _dontShowSallerAmountInSaleForm = value;
                    Save(SaleSettingsFields.DontShowSallerAmountInSaleForm, value, true);
                }
            }
        }

        /// <summary>
        /// Defaults to true when no row exists, but a NULL or unparseable column gives false.
        /// </summary>
        private static bool? _calculatePersonnel;
        public static bool CalculatePersonnel
        {
            get
            {
                if (_calculatePersonnel == null)
                {
                    object value = Load(SaleSettingsFields.CalculatePersonnel);
                    if (value != null)
                    {
                        bool v;
                        bool.TryParse(value.ToString(), out v);
                        _calculatePersonnel = v;
                    }
                    if (_calculatePersonnel == null)
                        _calculatePersonnel = true;
                }
                return (bool)_calculatePersonnel;
            }
            set
            {
                if (_calculatePersonnel != value)
                {
                    _calculatePersonnel = value;
                    Save(SaleSettingsFields.CalculatePersonnel, value, true);
                }
            }
        }

        /// <summary>
        /// Template used by the first GenerateSMSText overload. null means not loaded, and a
        /// missing row becomes string.Empty. The empty string is cached, so the table is not
        /// queried again unless null is assigned.
        /// </summary>
        private static string _smsText = null;
        public static string SMSText
        {
            get
            {
                if (_smsText == null)
                {
                    object value = Load(SaleSettingsFields.SMSText);
                    if (value != null)
                    {
                        _smsText = value.ToString();
                    }
                }
                if (_smsText == null)
                    _smsText = string.Empty;
                return _smsText;
            }
            set
            {
                if (_smsText != value)
                {
                    _smsText = value;
                    Save(SaleSettingsFields.SMSText, value, true);
                }
            }
        }

        #region commission
        /// <summary>
        /// nl (0) is the not-loaded marker; None (1) is the stored value meaning the feature is
        /// off.
        /// </summary>
        public enum CommisionModeEnum
        {
            nl = 0,
            /// <summary>
            /// غیر فعال
            /// </summary>
            None = 1,
            /// <summary>
            /// از گروه کالا
            /// </summary>
            Group = 2,
            /// <summary>
            /// از فاکتور فروش
            /// </summary>
            Invoice = 3,
            /// <summary>
            /// ترکیبی از گروه و فاکتور
            /// </summary>
            MixMode = 4,
            /// <summary>
            /// از جدول ورودی و خروجی
            /// </summary>
            Good = 5
        }

        private static CommisionModeEnum _commisionMode = CommisionModeEnum.nl;

        public static CommisionModeEnum CommisionMode
        {
            get
            {
                if (_commisionMode == CommisionModeEnum.nl)
                {
                    object value = Load(SaleSettingsFields.CommissionMode);
                    if (value != null)
                    {
                        int iVal;
                        int.TryParse(value.ToString(), out iVal);
                        // The integer is cast as it is, so a stored number outside 0 to 5 becomes
                        // an unnamed enum value. 0, from a NULL column or unparseable text, is
                        // turned into None. A missing row leaves nl, which the getter returns, and
                        // every later read queries again.
                        _commisionMode = (CommisionModeEnum)iVal;
                        if (_commisionMode == CommisionModeEnum.nl)
                            _commisionMode = CommisionModeEnum.None;
                    }
                }
                return _commisionMode;
            }
            set
            {
                if (_commisionMode != value)
                {
                    _commisionMode = value;
                    Save(SaleSettingsFields.CommissionMode, (int)value, true);

                }
            }
        }
        #endregion

        #region DiscountModel
        /// <summary>
        /// Same pattern as CommisionModeEnum: nl marks not loaded and None means off.
        /// </summary>
        public enum DiscountModelEnum
        {
            nl = 0,
            /// <summary>
            /// غیر فعال
            /// </summary>
            None = 1,
            /// <summary>
            /// از گروه تفصیلی مشتری
            /// </summary>
            CustomerGroup = 2,
            /// <summary>
            /// از گروه کالا
            /// </summary>
            GoodGroup = 3,
            /// <summary>
            /// از فاکتور فروش
            /// </summary>
            SaleInvoice = 4,
            /// <summary>
            /// از مقادیر ویژگی های کالا
            /// </summary>
            GoodProperty = 5
        }

        private static DiscountModelEnum _discountModel = DiscountModelEnum.nl;

        public static DiscountModelEnum DiscountModel
        {
            get
            {
                if (_discountModel == DiscountModelEnum.nl)
                {
                    object value = Load(SaleSettingsFields.DiscountModel);
                    if (value != null)
                    {
                        int iVal;
                        int.TryParse(value.ToString(), out iVal);
                        // Cast without a range check, as in CommisionMode. 0 becomes None, and a
                        // missing row leaves nl, which is returned and queried again on the next
                        // read.
                        _discountModel = (DiscountModelEnum)iVal;
                        if (_discountModel == DiscountModelEnum.nl)
                            _discountModel = DiscountModelEnum.None;
                    }
                }

                return _discountModel;
            }
            set
            {
                if (_discountModel != value)
                {
                    _discountModel = value;
                    Save(SaleSettingsFields.DiscountModel, (int)value, true);
                }
            }
        }

        /// <summary>
        /// None is the not-loaded marker; the getter falls back to Percent, so it always resolves
        /// None away.
        /// </summary>
        public enum PropDiscountModelEnum
        {
            None = 0,
            Percent = 1,
            Rial = 2
        }

        private static PropDiscountModelEnum _propDiscountModel = PropDiscountModelEnum.None;

        public static PropDiscountModelEnum PropDiscountModel
        {
            get
            {
                if (_propDiscountModel == PropDiscountModelEnum.None)
                {
                    object value = Load(SaleSettingsFields.PropDiscountModel);
                    if (value != null)
                    {
                        int iVal;
                        int.TryParse(value.ToString(), out iVal);
                        // The raw integer is cast. 0 from a NULL column or bad text leaves None,
                        // which then becomes Percent below.
                        _propDiscountModel = (PropDiscountModelEnum)iVal;
                    }
                }
                if (_propDiscountModel == PropDiscountModelEnum.None)
                    _propDiscountModel = PropDiscountModelEnum.Percent;
                return _propDiscountModel;
            }
            set
            {
                if (_propDiscountModel != value)
                {
                    _propDiscountModel = value;
                    Save(SaleSettingsFields.PropDiscountModel, (int)value, true);
                }
            }
        }


        #endregion

        #region AUTO ACTIVE CustomerInSaleDoc.GroupBY

        /// <summary>
        /// Defaults to true when no row exists. Unlike the print flags, changes raise
        /// SaleSettingsChanged.
        /// </summary>
        private static bool? _csAutoGroupBySale = null;
        public static bool CSAutoGroupBySale
        {
            get
            {
                if (_csAutoGroupBySale == null)
                {
                    object value = Load(SaleSettingsFields.CSAutoGroupBySale);
                    {
                        if (value != null)
                        {
                            bool b;
                            bool.TryParse(value.ToString(), out b);
                            _csAutoGroupBySale = b;
                        }
                    }
                }

                if (_csAutoGroupBySale == null)
                    _csAutoGroupBySale = true;

                return (bool)_csAutoGroupBySale;
            }
            set
            {
                if (_csAutoGroupBySale != value)
                {
                    _csAutoGroupBySale = value;
                    Save(SaleSettingsFields.CSAutoGroupBySale, value, true);
                }
            }
        }

        #endregion

        public static bool PrintStyle3PrintDiscountPercent
        {
            get
            {
                return ValvoTo.Properties.Settings.Default.PrintStyle3PrintDiscountPercent;
            }
            set
            {
                ValvoTo.Properties.Settings.Default.PrintStyle3PrintDiscountPercent = value;
                ValvoTo.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Member names, not numbers, drive storage. Save sends the name as the Field parameter,
        /// and Load uses it as the column name in its SELECT. Each member must therefore match a
        /// tblSaleSettings column exactly, and renaming one changes which column is read. The
        /// number travels only with SaleSettingsChanged.
        /// </summary>
        public enum SaleSettingsFields
        {
            Round = 0,
            RoundType = 1,
            ResetSaleInvoiceNumber = 2,
            ResetDurationMode = 3,
            StoreBehavior = 4,
            ShowGetMoneyForm = 5,
            PrintAfterSave = 6,
            OpenGoodForm = 7,
            ShowGoodPhoto = 8,
            CashIsClosedUseForResetSaleDocNumber = 9,
            LastDocDate = 10,
            LastDocNumber = 11,
            FirstDayOfWeek = 12,
            SMSText = 13,
            CommissionMode = 14,
            CalculatePersonnel = 15,
            GridColumns = 16,
            A4GroupLevel = 17,
            A4Props = 18,
            PriceType = 19,
            TakeDiscountInDiscountAccount = 20,
            DiscountModel = 21,
            P8SalesroomName = 22,
            P8Logo = 23,
            P8GoodCount = 24,
            P8TotalPrice = 25,
            P8UserName = 26,
            AddNewRow = 27,
            A4PrintRowDiscount = 28,
            P8RemindOfInvoice = 29,
            Print8Style = 30,
            PrintA4Style = 31,
            P8ShowUnitPriceWithDiscount = 32,
            PropDiscountModel = 33,
            PrintPrice1 = 34,
            PrintPrice2Name = 35,
            Style3Message = 36,
            DontShowSallerAmountInSaleForm = 37,
            CSAutoGroupBySale = 38,
            Prop1ForStyle5 = 39,
            Prop2ForStyle5 = 40,
            Prop3ForStyle5 = 41,
            CustomerAddress = 42,
            ForceSelectCustomer = 43,
            A4TopMargin = 44,
            A4PrintLogo = 45,
            A4PrintName = 46,
            P8PrintRowDesc = 47
        }

        /// <summary>
        /// Writes one setting and returns whether it was written. The update permission is checked
        /// first, and a refusal returns false without touching the database. The setters ignore the
        /// result, so the cache they already changed keeps the new value either way.
        /// </summary>
        private static bool Save(SaleSettingsFields fields, object value, bool raiseEvent)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleSettings, UserAllowsEnum.AllowUpdate, _sectionName, false))
                    return false;

                // A null value is sent as an empty string, which Load later returns as text that
                // the getters treat as empty or unparseable.
                if (value == null)
                    value = string.Empty;

                SqlConnection connCRM = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = connCRM;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[SaveSaleSettings]";
                cmd.Parameters.Add(new SqlParameter("Field", fields.ToString()));
                // Every value travels as text. Ints, bools ("True"/"False"), enum integers and
                // Guids all go through ToString(), matching the TryParse calls in the getters.
                cmd.Parameters.Add(new SqlParameter("Value", value.ToString()));

                if (connCRM.State != ConnectionState.Open)
                    connCRM.Open();

                // The stored procedure decides how the row is updated; this method only passes the
                // field name and the text.
                cmd.ExecuteNonQuery();
                if (connCRM.State != ConnectionState.Closed)
                    connCRM.Close();

                // The event fires only after ExecuteNonQuery succeeds. An exception skips it and
                // goes to the log, and the method returns false.
                if (raiseEvent)
                    OnSaleSettingsChanged(fields);

                return true;

            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Save", ex, true);
                return false;
            }
        }

        /// <summary>
        /// Reads one column with ExecuteScalar, which returns the first column of the first row:
        /// null when the table has no rows and DBNull.Value when the column is NULL. Errors are
        /// logged and also return null. Callers therefore cannot tell a failure from a missing row
        /// and fall back to their defaults.
        /// </summary>
        private static object Load(SaleSettingsFields fields)
        {
            try
            {
                // In design mode the database is not reached; every getter sees null and returns
                // its default.
                if (ValvoToUtilityClass.DesighnMode)
                    return null;
                SqlConnection connCRM = new SqlConnection(DataBaseClass.ConnectionString);
                // The column name comes from an enum member name in brackets. With no WHERE
                // clause, ExecuteScalar takes the value from the first row returned.
                SqlCommand cmd = new SqlCommand("SELECT [" + fields.ToString() + "] FROM tblSaleSettings", connCRM);

                if (connCRM.State != ConnectionState.Open)
                    connCRM.Open();

                object obj = cmd.ExecuteScalar();

                if (connCRM.State != ConnectionState.Closed)
                    connCRM.Close();

                return obj;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Load", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the Persian label for each of the four reset periods; None or any other value
        /// gives an empty string.
        /// </summary>
        public static string GetResetDocNumberDurationPersianName(SaleSettingsClass.ResetDocNumberDuration resetDocNumberDuration)
        {
            switch (resetDocNumberDuration)
            {
                case ResetDocNumberDuration.EndOfDay :
                    return "پایان هر روز";

                case ResetDocNumberDuration.EndOfWeek :
                    return "پایان هر هفته";

                case ResetDocNumberDuration.EndOfMount :
                    return "پایان هر ماه";

                case ResetDocNumberDuration.EndOfYear :
                    return "پایان هر سال";
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the Persian weekday name for each of the seven members; any other value gives an
        /// empty string.
        /// </summary>
        public static string GetDayOfWeekPersianName(SaleSettingsClass.MyDayOfWeek myDays)
        {
            switch (myDays)
            {
                case SaleSettingsClass.MyDayOfWeek.SATURDAY :
                    return "شنبه";

                case SaleSettingsClass.MyDayOfWeek.SUNDAY :
                    return "یک شنبه";

                case SaleSettingsClass.MyDayOfWeek.MONDAY :
                    return "دوشنبه";

                case SaleSettingsClass.MyDayOfWeek.TUESDAY :
                    return "سه شنبه";

                case SaleSettingsClass.MyDayOfWeek.WEDNESDAY :
                    return "چهارشنبه";

                case SaleSettingsClass.MyDayOfWeek.THURSDAY :
                    return "پنج شنبه";

                case SaleSettingsClass.MyDayOfWeek.FRIDAY :
                    return "جمعه";
            }
            return string.Empty;
        }

        /// <summary>
        /// Clears the cached fields listed here so their next read queries the table again.
        /// Settings not listed, such as PriceType, the print flags and SMSText, keep their cached
        /// values. FirstDayOfWeek already reads on every call.
        /// </summary>
        public static void Reset()
        {
            _round = -1;
            _roundType = RoundTypeEnum.None;
            _resetSaleInvoiceNumber = -1;
            _resetDurationMode = ResetDocNumberDuration.None;
            _commisionMode = CommisionModeEnum.nl;
            _a4Props = null;
            _a4GroupLevel = -1;
            _dontShowSallerAmountInSaleForm = null;
            _prop1ForStyle5 = null; _prop2ForStyle5 = null; _prop3ForStyle5 = null;
        }

        /// <summary>
        /// Public, so other code can also raise the event for a field. The null check skips the
        /// call when nothing is subscribed.
        /// </summary>
        public static void OnSaleSettingsChanged(SaleSettingsFields saleSettingsFields)
        {
            if (SaleSettingsChanged != null)
                SaleSettingsChanged(saleSettingsFields);
        }

        /// <summary>
        /// Returns how many days of the week come before currentDay, counting from firstDay.
        /// Example: firstDay SATURDAY and currentDay DayOfWeek.Monday give the order SATURDAY,
        /// SUNDAY, MONDAY, so the match is at index 2 and 2 is returned. If nothing matches, 0 is
        /// returned.
        /// </summary>
        public static int GetPastDays(SaleSettingsClass.MyDayOfWeek firstDay, DayOfWeek currentDay)
        {
            MyDayOfWeek[] SortedMyDayOfWeek = GetSortedMyDayWeek(firstDay);

            for (int i = 0; i < SortedMyDayOfWeek.Length; i++)
            {
                // Matches by name: System.DayOfWeek's "Monday" uppercased equals the text of
                // MONDAY, so the two enums' different numbering does not matter.
                if (SortedMyDayOfWeek[i].ToString().ToUpper() == currentDay.ToString().ToUpper())
                    return i;
            }

            return 0;
        }

        /// <summary>
        /// Rotates the week so firstDay sits at index 0 and the following days wrap around; for
        /// THURSDAY the order is THURSDAY, FRIDAY, SATURDAY, SUNDAY and so on. A value outside the
        /// seven members hits no case and leaves seven entries holding the enum default 0, which
        /// matches no day name.
        /// </summary>
        private static SaleSettingsClass.MyDayOfWeek[] GetSortedMyDayWeek(SaleSettingsClass.MyDayOfWeek firstDay)
        {
            SaleSettingsClass.MyDayOfWeek[] SortedMyDayOfWeek = new SaleSettingsClass.MyDayOfWeek[7];

            switch (firstDay)
            {
                case SaleSettingsClass.MyDayOfWeek.SATURDAY:
                    SortedMyDayOfWeek[0] = SaleSettingsClass.MyDayOfWeek.SATURDAY;
                    SortedMyDayOfWeek[1] = SaleSettingsClass.MyDayOfWeek.SUNDAY;
                    SortedMyDayOfWeek[2] = SaleSettingsClass.MyDayOfWeek.MONDAY;
                    SortedMyDayOfWeek[3] = SaleSettingsClass.MyDayOfWeek.TUESDAY;
                    SortedMyDayOfWeek[4] = SaleSettingsClass.MyDayOfWeek.WEDNESDAY;
                    SortedMyDayOfWeek[5] = SaleSettingsClass.MyDayOfWeek.THURSDAY;
                    SortedMyDayOfWeek[6] = SaleSettingsClass.MyDayOfWeek.FRIDAY;
                    break;

                case SaleSettingsClass.MyDayOfWeek.SUNDAY:
                    SortedMyDayOfWeek[6] = SaleSettingsClass.MyDayOfWeek.SATURDAY;
                    SortedMyDayOfWeek[0] = SaleSettingsClass.MyDayOfWeek.SUNDAY;
                    SortedMyDayOfWeek[1] = SaleSettingsClass.MyDayOfWeek.MONDAY;
                    SortedMyDayOfWeek[2] = SaleSettingsClass.MyDayOfWeek.TUESDAY;
                    SortedMyDayOfWeek[3] = SaleSettingsClass.MyDayOfWeek.WEDNESDAY;
                    SortedMyDayOfWeek[4] = SaleSettingsClass.MyDayOfWeek.THURSDAY;
                    SortedMyDayOfWeek[5] = SaleSettingsClass.MyDayOfWeek.FRIDAY;
                    break;

                case SaleSettingsClass.MyDayOfWeek.MONDAY:
                    SortedMyDayOfWeek[5] = SaleSettingsClass.MyDayOfWeek.SATURDAY;
                    SortedMyDayOfWeek[6] = SaleSettingsClass.MyDayOfWeek.SUNDAY;
                    SortedMyDayOfWeek[0] = SaleSettingsClass.MyDayOfWeek.MONDAY;
                    SortedMyDayOfWeek[1] = SaleSettingsClass.MyDayOfWeek.TUESDAY;
                    SortedMyDayOfWeek[2] = SaleSettingsClass.MyDayOfWeek.WEDNESDAY;
                    SortedMyDayOfWeek[3] = SaleSettingsClass.MyDayOfWeek.THURSDAY;
                    SortedMyDayOfWeek[4] = SaleSettingsClass.MyDayOfWeek.FRIDAY;
                    break;

                case SaleSettingsClass.MyDayOfWeek.TUESDAY:
                    SortedMyDayOfWeek[4] = SaleSettingsClass.MyDayOfWeek.SATURDAY;
                    SortedMyDayOfWeek[5] = SaleSettingsClass.MyDayOfWeek.SUNDAY;
                    SortedMyDayOfWeek[6] = SaleSettingsClass.MyDayOfWeek.MONDAY;
                    SortedMyDayOfWeek[0] = SaleSettingsClass.MyDayOfWeek.TUESDAY;
                    SortedMyDayOfWeek[1] = SaleSettingsClass.MyDayOfWeek.WEDNESDAY;
                    SortedMyDayOfWeek[2] = SaleSettingsClass.MyDayOfWeek.THURSDAY;
                    SortedMyDayOfWeek[3] = SaleSettingsClass.MyDayOfWeek.FRIDAY;
                    break;

                case SaleSettingsClass.MyDayOfWeek.WEDNESDAY:
                    SortedMyDayOfWeek[3] = SaleSettingsClass.MyDayOfWeek.SATURDAY;
                    SortedMyDayOfWeek[4] = SaleSettingsClass.MyDayOfWeek.SUNDAY;
                    SortedMyDayOfWeek[5] = SaleSettingsClass.MyDayOfWeek.MONDAY;
                    SortedMyDayOfWeek[6] = SaleSettingsClass.MyDayOfWeek.TUESDAY;
                    SortedMyDayOfWeek[0] = SaleSettingsClass.MyDayOfWeek.WEDNESDAY;
                    SortedMyDayOfWeek[1] = SaleSettingsClass.MyDayOfWeek.THURSDAY;
                    SortedMyDayOfWeek[2] = SaleSettingsClass.MyDayOfWeek.FRIDAY;
                    break;

                case SaleSettingsClass.MyDayOfWeek.THURSDAY:
                    SortedMyDayOfWeek[2] = SaleSettingsClass.MyDayOfWeek.SATURDAY;
                    SortedMyDayOfWeek[3] = SaleSettingsClass.MyDayOfWeek.SUNDAY;
                    SortedMyDayOfWeek[4] = SaleSettingsClass.MyDayOfWeek.MONDAY;
                    SortedMyDayOfWeek[5] = SaleSettingsClass.MyDayOfWeek.TUESDAY;
                    SortedMyDayOfWeek[6] = SaleSettingsClass.MyDayOfWeek.WEDNESDAY;
                    SortedMyDayOfWeek[0] = SaleSettingsClass.MyDayOfWeek.THURSDAY;
                    SortedMyDayOfWeek[1] = SaleSettingsClass.MyDayOfWeek.FRIDAY;
                    break;

                case SaleSettingsClass.MyDayOfWeek.FRIDAY:
                    SortedMyDayOfWeek[1] = SaleSettingsClass.MyDayOfWeek.SATURDAY;
                    SortedMyDayOfWeek[2] = SaleSettingsClass.MyDayOfWeek.SUNDAY;
                    SortedMyDayOfWeek[3] = SaleSettingsClass.MyDayOfWeek.MONDAY;
                    SortedMyDayOfWeek[4] = SaleSettingsClass.MyDayOfWeek.TUESDAY;
                    SortedMyDayOfWeek[5] = SaleSettingsClass.MyDayOfWeek.WEDNESDAY;
                    SortedMyDayOfWeek[6] = SaleSettingsClass.MyDayOfWeek.THURSDAY;
                    SortedMyDayOfWeek[0] = SaleSettingsClass.MyDayOfWeek.FRIDAY;
                    break;
            }

            return SortedMyDayOfWeek;
        }

        /// <summary>
        /// Fills the stored SMSText template by delegating to the overload below.
        /// </summary>
        public static string GenerateSMSText(long payble, long reminderAccount, string state, string customerName, Guid csId, bool isTest)
        {
            return GenerateSMSText(SMSText, payble, reminderAccount, state, customerName, csId, isTest);
        }

        /// <summary>
        /// Replaces the numbered placeholders (1) to (11) in text and returns the result. They take
        /// the payable amount, the remaining balance with its state, the salesroom details, the
        /// customer name and the customer account balance.
        /// </summary>
        public static string GenerateSMSText(string text, long payble, long reminderAccount, string state, string customerName, Guid csId, bool isTest)
        {
            string paybleRial;
            string reminderAccountRial;
            string cusAccount = String.Empty;

            // The #,# format groups thousands with the current culture's separator, so 1250000
            // becomes "1,250,000". It yields an empty string for 0, hence the "0" fallback.
            paybleRial = string.Format("{0:#,#}", payble);
            if (paybleRial == string.Empty)
                paybleRial = "0";

            reminderAccountRial = string.Format("{0:#,#}", reminderAccount);
            if (reminderAccountRial == string.Empty)
                reminderAccountRial = "0";

            // Appends the rial word and the caller's state text in parentheses to the formatted
            // balance.
            reminderAccountRial = reminderAccountRial + " ریال (" + state + ")";

            if (isTest)
            {
                // Test mode skips the account lookup and uses a fixed sample figure.
                cusAccount = "10000";
            }
            else
            {
                // The lookup runs when the template contains "11" anywhere, which includes the
                // (11) placeholder. Otherwise cusAccount stays empty and becomes "0" below.
                // balanceValue is filled through the ref argument.
                if (text.Contains("11"))
                {
                    long balanceValue = 0;
                    string txt = string.Empty;
                    ValvoTo.Classes.Moein.MoeinClass.GetReminderAccount(DBTables.CSDiscount, csId, ref balanceValue, ref txt, true);
                    cusAccount = string.Format("{0:#,#}", balanceValue);
                }

            }

            if (cusAccount == string.Empty)
                cusAccount = "0";


            // Each placeholder keeps its parentheses, so "(1)" does not match inside "(10)" or
            // "(11)" and the order of these calls does not clash. Values already inserted are
            // still searched by the later Replace calls.
            text = text.Replace("(1)", paybleRial);
            text = text.Replace("(2)", reminderAccountRial);
            text = text.Replace("(3)", SalesroomInfoClass.Name);
            text = text.Replace("(4)", SalesroomInfoClass.Phone);
            text = text.Replace("(5)", SalesroomInfoClass.Phone2);
            text = text.Replace("(6)", SalesroomInfoClass.CellPhone);
            text = text.Replace("(7)", SalesroomInfoClass.Website);
            text = text.Replace("(8)", SalesroomInfoClass.Email);
            text = text.Replace("(9)", SalesroomInfoClass.Address);
            text = text.Replace("(10)", customerName);
            text = text.Replace("(11)", cusAccount);

            // Applied last, this swaps every rial word in the whole message for the toman word, in
            // both template text and inserted values.
            if (PriceType == PriceTypeEnum.Toman)
                text = text.Replace("ریال", "تومان");

            return text;
        }

        /// <summary>
        /// Returns true when tblCustomerGroupDiscountInSaleDoc has any row for the all-customers
        /// group. Fill opens and closes the connection itself. An error is logged and returns
        /// false, just as when no row exists.
        /// </summary>
        public static bool InvoiceDiscountIsSetForAllCustomer()
        {
            try
            {
                SqlConnection connCRM = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblCustomerGroupDiscountInSaleDoc WHERE GroupID = @GroupID", connCRM);
                da.SelectCommand.Parameters.AddWithValue("@GroupID", ValvoTo.Classes.Global.BaseObjects.AllCustomerGroup);

                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "InvoiceDiscountIsSetForAllCustomer", ex, false);
                return false;
            }
        }

        /// <summary>
        /// Builds the table used for the second monitor. The six text columns are added only when
        /// ActiveSecondMonitor is on; otherwise the table has no columns.
        /// </summary>
        public static DataTable GetSecoundMonitorDT()
        {
            DataTable dtSecSaleDoc = new DataTable();

            if (ActiveSecondMonitor)
            {
                dtSecSaleDoc.Columns.Add("GoodName");
                dtSecSaleDoc.Columns.Add("Count");
                dtSecSaleDoc.Columns.Add("SaleProp");
                dtSecSaleDoc.Columns.Add("Price");
                dtSecSaleDoc.Columns.Add("Discount");
                dtSecSaleDoc.Columns.Add("TotalPrice");
            }

            return dtSecSaleDoc;
        }
    }
}
