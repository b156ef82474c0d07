/*
 * Exposes the program's shared settings as static properties backed by two stores. The first is
 * the first row of table tblGlobalSettings in SQL Server: Load reads one column at a time, and
 * Save writes through the SaveGlobalSettings stored procedure. The second is the per-user
 * application settings in Settings.Default. Most database-backed properties cache their value in a
 * private static field, where null, -1 or 0 means not loaded yet. Several of them also mirror the
 * value into Settings.Default, and when the database has nothing they push that local copy back.
 * Each successful Save, and three local-only setters, raise OnGlobalSettingsChanged. Reset clears
 * part of the cache.
 */
using ValvoTo.Properties;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValvoTo.Classes.Global
{
    /// <summary>
    /// All members are static, so every form in the process shares one cache. A value read once
    /// stays in memory until a setter or Reset replaces it, even if another machine changes the
    /// database row meanwhile.
    /// </summary>
    public class GlobalSettingsClass
    {
        /// <summary>
        /// Load builds a column name and Save builds the stored procedure's Field argument from
        /// each member name via ToString(), so renaming a member that is read or written through
        /// them breaks its storage. ToolBarBigSize, CustomerRFIDActive and CallerIDActive are
        /// passed only to OnGlobalSettingsChanged as event identifiers, because their properties
        /// live in Settings.Default.
        /// </summary>
        public enum GlobalSettingsFields
        {
            PVCLableWidth,
            Tax,
            Toll,
            ShowCashAccount,
            ShowDateAndTime,
            Mute,
            ToolBarBigSize,
            ShowTotalSale,
            ShowPriceWithGoodName,
            CustomerRFIDActive,
            ShowTotalGetPay,
            CenterServerAddress,
            IsConnectToCenterServer,
            CenterServerPass,
            StoreID,
            StoreName,
            GlobalLabels,
            NotCalculateTaxInBuy,
            NotCalculateTaxInSale,
            CustomerPreCode,
            StoreAddress,
            RegCSSMS,
            CallerIDActive,
            LastBKF,
            AdminCanSelectCash,
            UseDefaultGoods,
            UseEmptyCodesForCS,
            LSGScaleFlag,
            LSGReadPrice,
            DefaultCustomerGroup,
            PropGoodNameForPrint,
            KioskServer
        }
        private const string _sectionName = "تنظیمات کلی";
        /// <summary>
        /// Passed to LogExceptions.LogThis as the source name when Save or Load catches an
        /// exception.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.GlobalSettings.ToString();
        /// <summary>
        /// The cache fields below use a sentinel for "not loaded yet": null for nullable types, -1
        /// for Tax and Toll, and 0 for PVCLableWidth. LSGScaleFlag and LastBKF are reread on every
        /// get, so their fields only keep the last value read or set.
        /// </summary>
        private static Guid? _storeID = null;
        private static string _centerServerAddress = null;
        private static string _centerServerPass = null;
        private static bool? _isConnectToCenterServer = null;
        private static string _storeName = null;
        private static string _storeAddress = null;
        private static long? _customerPreCode = null;
        private static bool? _lsgReadPrice = null;
        private static int _lsgScaleFlag = 0;
        private static decimal _tax = -1;
        private static decimal _toll = -1;
        private static int _lastBKF = 0;
        private static int _pVCLableWidth = 0;
        private static bool? _showCashAccount = null;
        private static bool? _showTotalSale = null;
        private static bool? _showTotalGetPay = null;
        private static bool? _notCalculateTaxInBuy = null;
        private static bool? _notCalculateTaxInSale = null;
        private static bool? _useDefaultGoods = null;
        private static string _regCSSMS = null;
        private static bool? _useEmptyCodesForCS = null;
        private static Guid? _defaultCustomerGroup = null;
        private static Guid? _propGoodNameForPrint = null;
        private static string _kioskServer = null;

        /// <summary>
        /// Store identifier that the getter guarantees is non-empty, or else it throws. Lookup
        /// order: the cache, then the database, then the local Settings copy pushed up to the
        /// database, and finally a freshly generated Guid saved to both stores.
        /// </summary>
        public static Guid StoreID
        {
            get
            {
                // An empty Guid counts as missing, so a cached Guid.Empty never short-circuits the
                // lookup.
                if (_storeID != null && _storeID != Guid.Empty)
                    return _storeID.Value;

                // Load returns the raw scalar, so a NULL column arrives as DBNull. That value
                // fails the "is Guid" test and falls through to the local copy.
                object value = GlobalSettingsClass.Load(GlobalSettingsFields.StoreID);
                if (value != null && value is Guid && (Guid)value != Guid.Empty)
                {
                    // Mirror the database value locally so it is still available when the database
                    // column is empty later.
                    Settings.Default.StoreID = (Guid)value;
                    Settings.Default.Save();
                    _storeID = (Guid)value;
                    return _storeID.Value;
                }

                // The database has no id, but this machine does. Writing it back keeps the id
                // stable instead of minting a new one. The && means Save is only attempted when
                // the local value is non-empty.
                if (Settings.Default.StoreID != Guid.Empty && GlobalSettingsClass.Save(GlobalSettingsFields.StoreID, Settings.Default.StoreID))
                {
                    _storeID = Settings.Default.StoreID;
                    return Settings.Default.StoreID;
                }

                // Reached when neither store holds an id, or when writing the local id to the
                // database failed. The new Guid is only written locally after the database accepts
                // it.
                _storeID = Guid.NewGuid();

                if (GlobalSettingsClass.Save(GlobalSettingsFields.StoreID, _storeID))
                {
                    Settings.Default.StoreID = _storeID.Value;
                    Settings.Default.Save();
                    return _storeID.Value;
                }
                else
                {
                    // Both database writes failed, so no id has been persisted anywhere; the
                    // caller gets an exception instead of an unsaved id.
                    throw new Exception("شناسه فروشگاه نامشخص است");
                }
            }
        }
        /// <summary>
        /// Getter tries the cache, then the database, then the local Settings copy, and returns an
        /// empty string rather than null when nothing is found. The setter always updates the cache
        /// but touches Settings.Default only when the database write succeeds.
        /// </summary>
        public static string CenterServerAddress
        {
            get
            {
                // A non-empty cached value returns without any database access.
                if (_centerServerAddress != null && _centerServerAddress.Trim() != String.Empty)
                    return _centerServerAddress;

                // The database is queried only while the cache is null. Once an empty string has
                // been cached, later calls skip Load and retry only the local fallback below.
                if (_centerServerAddress == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.CenterServerAddress);
                    if (value != null)
                    {
                        // A NULL column arrives as DBNull, whose ToString() is empty. The cache
                        // then becomes "" and the code continues to the local fallback.
                        _centerServerAddress = value.ToString();
                        if (_centerServerAddress.Trim() != String.Empty)
                        {
                            Settings.Default.CenterServerAddress = _centerServerAddress;
                            Settings.Default.Save();
                            return _centerServerAddress;
                        }
                    }
                }

                if (_centerServerAddress == null || _centerServerAddress.Trim() == String.Empty)
                {
                    // The local copy is used only if it is non-empty and can be written back to
                    // the database. If that write fails the cache stays empty.
                    if (Settings.Default.CenterServerAddress != String.Empty &&
                    GlobalSettingsClass.Save(GlobalSettingsFields.CenterServerAddress, Settings.Default.CenterServerAddress))
                    {
                        _centerServerAddress = Settings.Default.CenterServerAddress;
                    }
                }
                // Guarantees callers never receive null, for example when both stores are empty.
                if (_centerServerAddress == null)
                    _centerServerAddress = String.Empty;

                return _centerServerAddress;
            }
            set
            {
                _centerServerAddress = value;

                if (GlobalSettingsClass.Save(GlobalSettingsFields.CenterServerAddress, value))
                {
                    Settings.Default.CenterServerAddress = value;
                    Settings.Default.Save();
                }
            }
        }
        /// <summary>
        /// Both stores hold the password in an encoded form produced by the setter. The getter
        /// decodes it once, while the cache is null, and caches the plain text. The setter caches
        /// the plain text and saves the encoded text.
        /// </summary>
        public static string CenterServerPass
        {
            get
            {
                if (_centerServerPass == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.CenterServerPass);
                    // The database copy wins; the local Settings copy is only consulted when the
                    // database value is missing or blank.
                    if (value == null || value.ToString().Trim() == String.Empty)
                        value = Settings.Default.CenterServerPass;
                    if (value != null && value.ToString().Trim() != String.Empty)
                    {
                        string pass = value.ToString();
                        string result = String.Empty;
                        string code = String.Empty;
                        // Decoding scans the encoded text and collects digits until a non-digit
                        // separator appears. Each digit run n becomes the character with code n /
                        // 2 - 1. Example: "132Q134R" gives 132/2-1 = 65 ('A') and 134/2-1 = 66
                        // ('B'), so the result is "AB". Digits after the last separator are never
                        // turned into a character.
                        for (int i = 0; i < pass.Length; i++)
                        {
                            if (Char.IsDigit(pass[i]))
                            {
                                code += pass[i].ToString();
                            }
                            else
                            {
                                int nCode;
                                // An empty digit run, such as two separators in a row, parses as 0
                                // and yields the character with code -1 cast to char.
                                Int32.TryParse(code, out nCode);
                                result += (char)(((nCode / 2) - 1));
                                code = String.Empty;
                            }
                        }
                        _centerServerPass = result;
                    }
                }
                if (_centerServerPass == null || _centerServerPass.Trim() == String.Empty)
                {
                    _centerServerPass = Settings.Default.CenterServerPass;
                }
                if (_centerServerPass == null)
                    _centerServerPass = String.Empty;

                return _centerServerPass;
            }
            set
            {
                // Encoding writes each character code c as the decimal number (c+1)*2, followed by
                // one random letter used as a separator. Example: 'A' (65) becomes "132" plus a
                // letter such as "Q". The getter reverses this exactly.
                string s = String.Empty;

                for (int i = 0; i < value.Length; i++)
                {
                    int ss = value[i];
                    s += ((ss + 1) * 2).ToString();
                    // Random.Next(65, 90) returns 65 to 89, so separators are the letters 'A' to
                    // 'Y'.
                    Random r = new Random();
                    int ints = r.Next(65, 90);
                    // Rerolls until the letter is not already anywhere in the encoded string, so
                    // each separator letter appears at most once.
                    while (s.IndexOf((char)ints) > -1)
                    {
                        ints = r.Next(65, 90);
                    }

                    s += ((char)ints).ToString();
                }
                // The plain value is cached even when the save fails, so this process keeps using
                // it until Reset.
                _centerServerPass = value;
                if (GlobalSettingsClass.Save(GlobalSettingsFields.CenterServerPass, s))
                {
                    Settings.Default.CenterServerPass = s;
                    Settings.Default.Save();
                }
            }
        }
        /// <summary>
        /// Getter tries the cache, then the database text parsed as a Boolean, then the local
        /// Settings value pushed to the database, and finally false. The setter caches first, then
        /// mirrors to Settings.Default only when the database write succeeds.
        /// </summary>
        public static bool IsConnectToCenterServer
        {
            get
            {
                if (_isConnectToCenterServer != null)
                    return _isConnectToCenterServer.Value;

                if (_isConnectToCenterServer == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.IsConnectToCenterServer);
                    // An empty string, including a NULL column read as DBNull, counts as missing.
                    // Any other text that Boolean.TryParse rejects yields false, and that false is
                    // cached and mirrored locally.
                    if (value != null && value.ToString() != String.Empty)
                    {
                        bool val;
                        Boolean.TryParse(value.ToString(), out val);
                        _isConnectToCenterServer = val;
                        Settings.Default.IsConnectToCenterServer = val;
                        Settings.Default.Save();
                    }
                }
                // Runs only when the database had no value. The local flag is adopted only if it
                // can be written back; Save also raises the change event from inside this getter.
                if (_isConnectToCenterServer == null &&
                    GlobalSettingsClass.Save(GlobalSettingsFields.IsConnectToCenterServer, Settings.Default.IsConnectToCenterServer))
                {
                    _isConnectToCenterServer = Settings.Default.IsConnectToCenterServer;
                }

                if (_isConnectToCenterServer == null)
                    _isConnectToCenterServer = false;

                return _isConnectToCenterServer.Value;
            }
            set
            {
                _isConnectToCenterServer = value;
                if (GlobalSettingsClass.Save(GlobalSettingsFields.IsConnectToCenterServer, value))
                {
                    Settings.Default.IsConnectToCenterServer = value;
                    Settings.Default.Save();
                }
            }
        }
        /// <summary>
        /// Follows the same cache, database, then local-copy order as CenterServerAddress. Here a
        /// blank database value is rejected before it reaches the cache, so the cache stays null
        /// and the database is queried again on the next call.
        /// </summary>
        public static string StoreName
        {
            get
            {
                if (_storeName != null && _storeName.Trim() != String.Empty)
                    return _storeName;

                if (_storeName == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.StoreName);
                    if (value != null && value.ToString().Trim() != String.Empty)
                    {
                        _storeName = value.ToString();
                        Settings.Default.StoreName = _storeName;
                        Settings.Default.Save();
                        return _storeName;
                    }
                }
                if (_storeName == null || _storeName.Trim() == String.Empty)
                {
                    // The local name is adopted only when it is non-empty and the write-back to
                    // the database succeeds; otherwise the getter returns an empty string.
                    if (Settings.Default.StoreName != String.Empty &&
                        GlobalSettingsClass.Save(GlobalSettingsFields.StoreName, Settings.Default.StoreName))
                    {
                        _storeName = Settings.Default.StoreName;
                    }
                }

                if (_storeName == null)
                    _storeName = String.Empty;

                return _storeName;
            }
            set
            {
                // The cache is set before Save, so change-event handlers that read StoreName
                // already see the new value.
                _storeName = value;

                if (GlobalSettingsClass.Save(GlobalSettingsFields.StoreName, value))
                {
                    Settings.Default.StoreName = value;
                    Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Same cache, database, then local-copy lookup as StoreName. The local fallback compares
        /// the trimmed local value, so a whitespace-only local address is not pushed to the
        /// database.
        /// </summary>
        public static string StoreAddress
        {
            get
            {
                if (_storeAddress != null && _storeAddress.Trim() != string.Empty)
                    return _storeAddress;

                if (_storeAddress == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.StoreAddress);
                    // Only the untrimmed text is checked here, so a whitespace-only database value
                    // is cached and returned as is.
                    if (value != null && value.ToString() != String.Empty)
                    {
                        _storeAddress = value.ToString();
                        Settings.Default.StoreAddress = _storeAddress;
                        Settings.Default.Save();
                        return _storeAddress;
                    }
                }
                if (_storeAddress == null || _storeAddress.Trim() == String.Empty)
                {
                    if (Settings.Default.StoreAddress.Trim() != String.Empty &&
                        GlobalSettingsClass.Save(GlobalSettingsFields.StoreAddress, Settings.Default.StoreAddress))
                    {
                        _storeAddress = Settings.Default.StoreAddress;
                    }
                }
                else
                {
                    return _storeAddress;
                }

                if (_storeAddress == null)
                    _storeAddress = String.Empty;

                return _storeAddress;
            }
            set
            {
                _storeAddress = value;

                if (GlobalSettingsClass.Save(GlobalSettingsFields.StoreAddress, value))
                {
                    Settings.Default.StoreAddress = value;
                    Settings.Default.Save();
                }
            }
        }
        /// <summary>
        /// Only a positive prefix counts as configured. Zero, a non-numeric database value or a
        /// missing one falls back to the local Settings copy when that copy is positive, and
        /// otherwise the getter returns 0.
        /// </summary>
        public static long CustomerPreCode
        {
            get
            {
                if (_customerPreCode != null && _customerPreCode > 0)
                    return _customerPreCode.Value;

                if (_customerPreCode == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.CustomerPreCode);
                    if (value != null)
                    {
                        long res;
                        // TryParse leaves 0 on failure. For example, "abc" caches 0, which fails
                        // the > 0 test and moves on to the local fallback.
                        Int64.TryParse(value.ToString(), out res);
                        _customerPreCode = res;
                        if (_customerPreCode > 0)
                        {
                            Settings.Default.CustomerPreCode = _customerPreCode.Value;
                            Settings.Default.Save();
                            return _customerPreCode.Value;
                        }
                    }
                }
                // The nested if has no braces, so the whole following if statement is its body.
                // The local value is adopted only when it is positive and saved to the database.
                if (_customerPreCode == null || _customerPreCode == 0)
                    if (Settings.Default.CustomerPreCode > 0 &&
                        GlobalSettingsClass.Save(GlobalSettingsFields.CustomerPreCode, Settings.Default.CustomerPreCode))
                    {
                        _customerPreCode = Settings.Default.CustomerPreCode;
                    }

                if (_customerPreCode == null)
                    _customerPreCode = 0;

                return _customerPreCode.Value;
            }
            set
            {
                _customerPreCode = value;
                if (GlobalSettingsClass.Save(GlobalSettingsFields.CustomerPreCode, value))
                {
                    Settings.Default.CustomerPreCode = value;
                    Settings.Default.Save();
                }
            }
        }
        /// <summary>
        /// Number of decimal digits in CustomerPreCode: for example 123 gives 3, and an unset
        /// prefix of 0 gives 1. Reading it can trigger the database lookup of CustomerPreCode.
        /// </summary>
        public static int CustomerPreCodeCount
        {
            get
            {
                return CustomerPreCode.ToString().Length;
            }
        }

        /// <summary>
        /// Read from the database on every get, with no caching, and forced into the two-digit
        /// range 10 to 99. For example, 5 or 150 both become 10.
        /// </summary>
        public static int LSGScaleFlag
        {
            get
            {
                object value = GlobalSettingsClass.Load(GlobalSettingsFields.LSGScaleFlag);
                if (value != null)
                {
                    // TryParse writes straight into the field and stores 0 when parsing fails; the
                    // range check below then turns that 0 into 10.
                    Int32.TryParse(value.ToString(), out _lsgScaleFlag);
                }
                if (_lsgScaleFlag < 10 || _lsgScaleFlag > 99)
                {
                    _lsgScaleFlag = 10;
                }
                return _lsgScaleFlag;
            }
            set
            {
                // The comparison is against the last value read or set, so assigning the value
                // currently held does not call Save.
                if (_lsgScaleFlag != value)
                {
                    _lsgScaleFlag = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.LSGScaleFlag, value);
                }
            }
        }
        /// <summary>
        /// A missing value, or text Boolean.TryParse rejects, reads as false. The setter compares
        /// with the cache, and since a null cache never equals a bool, the first assignment always
        /// saves.
        /// </summary>
        public static bool LSGReadPrice
        {
            get
            {
                if (_lsgReadPrice == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.LSGReadPrice);
                    if (value != null)
                    {
                        bool val;
                        Boolean.TryParse(value.ToString(), out val);
                        _lsgReadPrice = val;
                    }
                }
                if (_lsgReadPrice == null)
                    _lsgReadPrice = false;

                return _lsgReadPrice.Value;
            }
            set
            {
                if (_lsgReadPrice != value)
                {
                    _lsgReadPrice = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.LSGReadPrice, value);
                }
            }
        }
        /// <summary>
        /// Reread from the database on every get. On a NULL or unparsable value TryParse sets the
        /// field to 0, so 0 is returned.
        /// </summary>
        public static int LastBKF
        {
            get
            {
                object value = GlobalSettingsClass.Load(GlobalSettingsFields.LastBKF);
                if (value != null)
                {
                    Int32.TryParse(value.ToString(), out _lastBKF);
                }
                return _lastBKF;
            }
            set
            {
                if (_lastBKF != value)
                {
                    // Values above 5 wrap back to 1; for example setting 6 stores 1. The wrap
                    // happens after the change check, so it compares against the unwrapped value.
                    if (value > 5)
                    {
                        value = 1;
                    }
                    _lastBKF = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.LastBKF, value);
                }
            }
        }
        /// <summary>
        /// 0 doubles as "not loaded", so a stored width of 0 or an unreadable one makes every get
        /// query the database again.
        /// </summary>
        public static int PVCLableWidth
        {
            get
            {
                if (_pVCLableWidth == 0)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.PVCLableWidth);
                    if (value != null)
                    {
                        Int32.TryParse(value.ToString(), out _pVCLableWidth);
                    }
                }
                return _pVCLableWidth;
            }
            set
            {
                if (_pVCLableWidth != value)
                {
                    _pVCLableWidth = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.PVCLableWidth, value);
                }
            }
        }
        /// <summary>
        /// -1 is the not-loaded sentinel. After the first read the value is cached, and a missing
        /// database value becomes 0, so later gets skip the database until Reset sets it back to
        /// -1.
        /// </summary>
        public static decimal Tax
        {
            get
            {
                if (_tax == -1)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.Tax);
                    if (value != null)
                    {
                        // TryParse writes 0 into the field on failure, so unparsable text reads as
                        // a rate of 0.
                        decimal.TryParse(value.ToString(), out _tax);
                    }
                }
                if (_tax == -1)
                    _tax = 0;

                return _tax;
            }
            set
            {
                if (_tax != value)
                {
                    _tax = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.Tax, value);
                }
            }
        }
        /// <summary>
        /// Same loading rules as Tax: a -1 sentinel, TryParse failure giving 0, and a missing value
        /// cached as 0.
        /// </summary>
        public static decimal Toll
        {
            get
            {
                if (_toll == -1)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.Toll);
                    if (value != null)
                    {
                        decimal.TryParse(value.ToString(), out _toll);
                    }
                }

                if (_toll == -1)
                    _toll = 0;

                return _toll;
            }
            set
            {
                if (_toll != value)
                {
                    _toll = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.Toll, value);
                }
            }
        }
        /// <summary>
        /// Defaults to true only when the database returned nothing; a present but unparsable value
        /// gives false. The first set always saves, because a null cache never equals a bool.
        /// </summary>
        public static bool ShowCashAccount
        {
            get
            {
                if (_showCashAccount == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.ShowCashAccount);
                    if (value != null)
                    {
                        bool val;
                        Boolean.TryParse(value.ToString(), out val);
                        _showCashAccount = val;
                    }
                }
                if (_showCashAccount == null)
                    _showCashAccount = true;

                return _showCashAccount.Value;
            }
            set
            {
                if (_showCashAccount != value)
                {
                    _showCashAccount = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.ShowCashAccount, value);
                }
            }
        }
        /// <summary>
        /// Same pattern as ShowCashAccount, with true when the database has no value.
        /// </summary>
        public static bool ShowTotalSale
        {
            get
            {
                if (_showTotalSale == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.ShowTotalSale);
                    if (value != null)
                    {
                        bool val;
                        Boolean.TryParse(value.ToString(), out val);
                        _showTotalSale = val;
                    }
                }
                if (_showTotalSale == null)
                    _showTotalSale = true;

                return _showTotalSale.Value;
            }
            set
            {
                if (_showTotalSale != value)
                {
                    _showTotalSale = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.ShowTotalSale, value);
                }
            }
        }
        /// <summary>
        /// Same pattern as ShowCashAccount, with true when the database has no value. Reset does
        /// not clear this cache.
        /// </summary>
        public static bool ShowTotalGetPay
        {
            get
            {
                if (_showTotalGetPay == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.ShowTotalGetPay);
                    if (value != null)
                    {
                        bool val;
                        Boolean.TryParse(value.ToString(), out val);
                        _showTotalGetPay = val;
                    }
                }
                if (_showTotalGetPay == null)
                    _showTotalGetPay = true;

                return _showTotalGetPay.Value;
            }
            set
            {
                if (_showTotalGetPay != value)
                {
                    _showTotalGetPay = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.ShowTotalGetPay, value);
                }
            }
        }
        /// <summary>
        /// Defaults to false when the database has no value or the text is not a Boolean. Reset
        /// does not clear this cache.
        /// </summary>
        public static bool NotCalculateTaxInBuy
        {
            get
            {
                if (_notCalculateTaxInBuy == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.NotCalculateTaxInBuy);
                    if (value != null)
                    {
                        bool val;
                        Boolean.TryParse(value.ToString(), out val);
                        _notCalculateTaxInBuy = val;
                    }
                }
                if (_notCalculateTaxInBuy == null)
                    _notCalculateTaxInBuy = false;

                return _notCalculateTaxInBuy.Value;
            }
            set
            {
                if (_notCalculateTaxInBuy != value)
                {
                    _notCalculateTaxInBuy = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.NotCalculateTaxInBuy, value);
                }
            }
        }
        /// <summary>
        /// Same pattern as NotCalculateTaxInBuy, with false as the default.
        /// </summary>
        public static bool NotCalculateTaxInSale
        {
            get
            {
                if (_notCalculateTaxInSale == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.NotCalculateTaxInSale);
                    if (value != null)
                    {
                        bool val;
                        Boolean.TryParse(value.ToString(), out val);
                        _notCalculateTaxInSale = val;
                    }
                }
                if (_notCalculateTaxInSale == null)
                    _notCalculateTaxInSale = false;

                return _notCalculateTaxInSale.Value;
            }
            set
            {
                if (_notCalculateTaxInSale != value)
                {
                    _notCalculateTaxInSale = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.NotCalculateTaxInSale, value);
                }
            }
        }
        /// <summary>
        /// Defaults to true when the database has no value; unparsable text gives false.
        /// </summary>
        public static bool UseDefaultGoods
        {
            get
            {
                if (_useDefaultGoods == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.UseDefaultGoods);
                    if (value != null)
                    {
                        bool val;
                        Boolean.TryParse(value.ToString(), out val);
                        _useDefaultGoods = val;
                    }
                }
                if (_useDefaultGoods == null)
                    _useDefaultGoods = true;

                return _useDefaultGoods.Value;
            }
            set
            {
                if (_useDefaultGoods != value)
                {
                    _useDefaultGoods = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.UseDefaultGoods, value);
                }
            }
        }
        /// <summary>
        /// Kept only in the local Settings.Default store: the value is never written to the
        /// database and setting it raises no change event.
        /// </summary>
        public static bool AdminCanSelectCash
        {
            get
            {
                return Settings.Default.AdminCanSelectCash;
            }
            set
            {
                Settings.Default.AdminCanSelectCash = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Cached as the raw database text; a NULL column reads as an empty string through
        /// DBNull.ToString().
        /// </summary>
        public static string RegCSSMS
        {
            get
            {
                if (_regCSSMS == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.RegCSSMS);
                    if (value != null)
                    {
                        _regCSSMS = value.ToString();
                    }
                }
                if (_regCSSMS == null)
                    _regCSSMS = String.Empty;

                return _regCSSMS;
            }
            set
            {
                if (_regCSSMS != value)
                {
                    _regCSSMS = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.RegCSSMS, value);
                }
            }
        }
        /// <summary>
        /// Defaults to false when the database has no value or the text is not a Boolean.
        /// </summary>
        public static bool UseEmptyCodesForCS
        {
            get
            {
                if (_useEmptyCodesForCS == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.UseEmptyCodesForCS);
                    if (value != null)
                    {
                        bool val;
                        Boolean.TryParse(value.ToString(), out val);
                        _useEmptyCodesForCS = val;
                    }
                }
                if (_useEmptyCodesForCS == null)
                    _useEmptyCodesForCS = false;

                return _useEmptyCodesForCS.Value;
            }
            set
            {
                if (_useEmptyCodesForCS != value)
                {
                    _useEmptyCodesForCS = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.UseEmptyCodesForCS, value);
                }
            }
        }
        /// <summary>
        /// An unparsable database value becomes Guid.Empty through TryParse, which is also the
        /// result when there is no value.
        /// </summary>
        public static Guid DefaultCustomerGroup
        {
            get
            {
                if (_defaultCustomerGroup == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.DefaultCustomerGroup);
                    if (value != null)
                    {
                        Guid val;
                        Guid.TryParse(value.ToString(), out val);
                        _defaultCustomerGroup = val;
                    }
                }
                if (_defaultCustomerGroup == null)
                    _defaultCustomerGroup = Guid.Empty;

                return _defaultCustomerGroup.Value;
            }
            set
            {
                if (_defaultCustomerGroup != value)
                {
                    _defaultCustomerGroup = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.DefaultCustomerGroup, value);
                }
            }
        }
        /// <summary>
        /// Same loading rules as DefaultCustomerGroup: a missing or unparsable value reads as
        /// Guid.Empty.
        /// </summary>
        public static Guid PropGoodNameForPrint
        {
            get
            {
                if (_propGoodNameForPrint == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.PropGoodNameForPrint);
                    if (value != null)
                    {
                        Guid val;
                        Guid.TryParse(value.ToString(), out val);
                        _propGoodNameForPrint = val;
                    }
                }
                if (_propGoodNameForPrint == null)
                    _propGoodNameForPrint = Guid.Empty;

                return _propGoodNameForPrint.Value;
            }
            set
            {
                if (_propGoodNameForPrint != value)
                {
                    _propGoodNameForPrint = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.PropGoodNameForPrint, value);
                }
            }
        }
        /// <summary>
        /// A missing or empty database value, including a NULL column read as empty text, is
        /// replaced by a fixed local host-and-port default.
        /// </summary>
        public static string KioskServer
        {
            get
            {
                if (_kioskServer == null)
                {
                    object value = GlobalSettingsClass.Load(GlobalSettingsFields.KioskServer);
                    if (value != null)
                    {
                        _kioskServer = value.ToString();
                    }
                }
                if (_kioskServer == null || _kioskServer == string.Empty)
                    _kioskServer = "127.0.0.1:5000";

                return _kioskServer;
            }
            set
            {
                // Comparison is against the cache, so the first set after startup saves even if
                // the value equals the built-in default.
                if (_kioskServer != value)
                {
                    _kioskServer = value;
                    GlobalSettingsClass.Save(GlobalSettingsFields.KioskServer, value);
                }
            }
        }
        /// <summary>
        /// به صورت خودکار لود شدن راهنما
        /// </summary>
        public static bool RunAutoHelp
        {
            // Kept only in the local Settings.Default store; like the other local-only properties
            // below, each set persists immediately with Settings.Default.Save().
            get
            {
                return Settings.Default.RunAutoHelp;
            }
            set
            {
                Settings.Default.RunAutoHelp = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Local-only timestamp; it is never written to the database.
        /// </summary>
        public static DateTime LastDeliverCashPrintTime
        {
            get
            {
                return Settings.Default.LastDeliverCashPrintTime;
            }
            set
            {
                Settings.Default.LastDeliverCashPrintTime = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Local-only Guid selection, remembered per user in Settings.Default rather than in the
        /// shared database.
        /// </summary>
        public static Guid LastSelectedBankGive
        {
            get
            {
                return Settings.Default.LastSelectedBankGive;
            }
            set
            {
                Settings.Default.LastSelectedBankGive = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Local-only Guid kept in Settings.Default.
        /// </summary>
        public static Guid LastExtraBank
        {
            get
            {
                return Settings.Default.LastExtraBank;
            }
            set
            {
                Settings.Default.LastExtraBank = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Local-only Guid kept in Settings.Default.
        /// </summary>
        public static Guid LastExtraBranch
        {
            get
            {
                return Settings.Default.LastExtraBranch;
            }
            set
            {
                Settings.Default.LastExtraBranch = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// نگهداری از بانک مورد استفاده در پرداخت
        /// </summary>
        public static Guid LastSelectedBankPay
        {
            // Local-only Guid kept in Settings.Default.
            get
            {
                return Settings.Default.LastSelectedBankPay;
            }
            set
            {
                Settings.Default.LastSelectedBankPay = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Local-only flag kept in Settings.Default.
        /// </summary>
        public static bool DouplicateOpenProgram
        {
            get
            {
                return Settings.Default.DouplicateOpenProgram;
            }
            set
            {
                Settings.Default.DouplicateOpenProgram = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Local-only flag kept in Settings.Default.
        /// </summary>
        public static bool AskExitPersonel
        {
            get
            {
                return Settings.Default.AskExitPersonel;
            }
            set
            {
                Settings.Default.AskExitPersonel = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// فعال و غیر فعال سازی ابزار بارکد خوان
        /// </summary>
        public static bool ActiveWireLessBarCode
        {
            // Local-only flag kept in Settings.Default.
            get
            {
                return Settings.Default.ActiveWireLessBarCode;
            }
            set
            {
                Settings.Default.ActiveWireLessBarCode = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// دریافت اجازه نمایش تاریخ و ساعت در کنار روی صفحه اصلی فروش
        /// </summary>
        public static bool ShowDateAndTime
        {
            // Local-only flag; the matching enum member is not used with the database anywhere in
            // the shown code.
            get
            {
                return Settings.Default.ShowDateAndTime;
            }
            set
            {
                Settings.Default.ShowDateAndTime = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// قطع و وصل کردن صدا ها در سیستم
        /// </summary>
        public static bool Mute
        {
            // Local-only flag; unlike ToolBarBigSize, setting it raises no change event.
            get
            {
                return Settings.Default.Mute;
            }
            set
            {
                Settings.Default.Mute = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// When no printer has been chosen, a new PrinterSettings instance supplies the system
        /// default printer name. That name is stored in memory only, because this getter does not
        /// call Settings.Default.Save().
        /// </summary>
        public static string SelectedPrinter
        {
            get
            {
                if (Settings.Default.SelectedPrinter == null)
                {
                    PrinterSettings ps = new PrinterSettings();
                    Settings.Default.SelectedPrinter = ps.PrinterName;
                }
                return Settings.Default.SelectedPrinter;
            }
            set
            {
                Settings.Default.SelectedPrinter = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Local-only, but because it bypasses Save the setter raises the change event itself,
        /// after persisting, so handlers can react.
        /// </summary>
        public static bool ToolBarBigSize
        {
            get
            {
                return Settings.Default.ToolBarBigSize;
            }
            set
            {
                Settings.Default.ToolBarBigSize = value;
                Settings.Default.Save();
                // Handlers are notified only after Settings.Default has been saved, so they read
                // the new value.
                OnGlobalSettingsChanged(GlobalSettingsFields.ToolBarBigSize);
            }
        }
        /// <summary>
        /// Local-only flag kept in Settings.Default.
        /// </summary>
        public static bool ShowUserNameInMainForm
        {
            get
            {
                return Settings.Default.ShowUserNameInMainForm;
            }
            set
            {
                Settings.Default.ShowUserNameInMainForm = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Local-only flag kept in Settings.Default.
        /// </summary>
        public static bool ShowCashNameInMainForm
        {
            get
            {
                return Settings.Default.ShowCashNameInMainForm;
            }
            set
            {
                Settings.Default.ShowCashNameInMainForm = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Local-only flag kept in Settings.Default.
        /// </summary>
        public static bool ShowDateAndTimeInMainForm
        {
            get
            {
                return Settings.Default.ShowDateAndTimeInMainForm;
            }
            set
            {
                Settings.Default.ShowDateAndTimeInMainForm = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Local-only switch that, like ToolBarBigSize, raises the change event itself after
        /// saving.
        /// </summary>
        public static bool CustomerRFIDActive
        {
            get
            {
                return Settings.Default.CustomerRFIDActive;
            }
            set
            {
                Settings.Default.CustomerRFIDActive = value;
                Settings.Default.Save();
                OnGlobalSettingsChanged(GlobalSettingsFields.CustomerRFIDActive);
            }
        }
        /// <summary>
        /// Local-only port name kept in Settings.Default.
        /// </summary>
        public static string RFIDPort
        {
            get
            {
                return Settings.Default.RFIDPort;
            }
            set
            {
                Settings.Default.RFIDPort = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Local-only switch that raises the change event itself after saving.
        /// </summary>
        public static bool CallerIDActive
        {
            get
            {
                return Settings.Default.CallerIDActive;
            }
            set
            {
                Settings.Default.CallerIDActive = value;
                Settings.Default.Save();
                OnGlobalSettingsChanged(GlobalSettingsFields.CallerIDActive);
            }
        }
        /// <summary>
        /// Local-only port name kept in Settings.Default.
        /// </summary>
        public static string CallerIDPort
        {
            get
            {
                return Settings.Default.CallerIDPort;
            }
            set
            {
                Settings.Default.CallerIDPort = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// A stored 0 is read as 9600. Assigning 0 therefore makes the getter return 9600 again.
        /// </summary>
        public static int CallerIDBaudRate
        {
            get
            {
                return (Settings.Default.CallerIDBaudRate == 0 ? 9600 : Settings.Default.CallerIDBaudRate);
            }
            set
            {
                Settings.Default.CallerIDBaudRate = value;
                Settings.Default.Save();
            }
        }

        #region Methodes

        /// <summary>
        /// Writes one field through the SaveGlobalSettings stored procedure and returns true on
        /// success. Any exception is logged and reported as false, and callers use that to decide
        /// whether to mirror a value locally.
        /// </summary>
        private static bool Save(GlobalSettingsFields fields, object value)
        {
            try
            {
                // A null value is sent as an empty string. Every value reaches the procedure as
                // text via ToString(), so Guids, decimals and bools are stored in their default
                // string form.
                if (value == null)
                    value = string.Empty;

                SqlConnection sqlConnection1 = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand1 = new SqlCommand();
                sqlCommand1.Connection = sqlConnection1;
                sqlCommand1.CommandType = CommandType.StoredProcedure;
                sqlCommand1.CommandText = "[dbo].[SaveGlobalSettings]";
                sqlCommand1.Parameters.Add(new SqlParameter("Field", fields.ToString()));
                sqlCommand1.Parameters.Add(new SqlParameter("Value", value.ToString()));

                if ((sqlConnection1.State) != ConnectionState.Open)
                    sqlConnection1.Open();

                sqlCommand1.ExecuteNonQuery();
                if ((sqlConnection1.State) != ConnectionState.Closed)
                    sqlConnection1.Close();

                // The change event is raised only after the write succeeded. It fires for getters
                // that push a local value back as well as for setters.
                OnGlobalSettingsChanged(fields);
                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Save", ex, true);
                return false;
            }
        }

        /// <summary>
        /// Reads one column of tblGlobalSettings with ExecuteScalar, which returns the first row's
        /// value, null when the table has no rows, or DBNull when the column is NULL. Errors are
        /// logged and returned as null, so callers treat a failed read like a missing value.
        /// </summary>
        private static object Load(GlobalSettingsFields fields)
        {
            try
            {
                // Returns null while ValvoToUtilityClass.DesighnMode is true. Every getter then
                // falls back to its local or built-in default, and the write-back steps may still
                // attempt Save.
                if (ValvoToUtilityClass.DesighnMode)
                    return null;

                SqlConnection sqlConnection1 = new SqlConnection(DataBaseClass.ConnectionString);
                // The column name comes from the enum member, so only names defined in
                // GlobalSettingsFields can reach the query.
                SqlCommand sqlCommand1 = new SqlCommand("SELECT [" + fields.ToString() + "] FROM tblGlobalSettings", sqlConnection1);

                if ((sqlConnection1.State) != ConnectionState.Open)
                    sqlConnection1.Open();

                object result = sqlCommand1.ExecuteScalar();
                if ((sqlConnection1.State) != ConnectionState.Closed)
                    sqlConnection1.Close();

                return result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Load", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Three separate static events are raised, in the order Buy, Sale and ToolBar, and each
        /// receives only the changed field. Subscribers read the new value from the properties
        /// themselves.
        /// </summary>
        public static event GlobalSettingsChangedEventHandler GlobalSettingsChangedForBuy;

        public static event GlobalSettingsChangedEventHandler GlobalSettingsChangedForSale;

        public static event GlobalSettingsChangedEventHandler GlobalSettingsChangedForToolBar;

        /// <summary>
        /// Public so that callers outside this class can announce a change too. Each event is
        /// null-checked first, so an event with no subscribers is skipped.
        /// </summary>
        public static void OnGlobalSettingsChanged(GlobalSettingsFields globalSettingsField)
        {
            if (GlobalSettingsChangedForBuy != null)
            {
                GlobalSettingsChangedForBuy(globalSettingsField);
            }
            if (GlobalSettingsChangedForSale != null)
            {
                GlobalSettingsChangedForSale(globalSettingsField);
            }
            if (GlobalSettingsChangedForToolBar != null)
            {
                GlobalSettingsChangedForToolBar(globalSettingsField);
            }
        }

        /// <summary>
        /// Returns the listed caches to their not-loaded sentinels so the next get reads the
        /// database again. StoreAddress, LSGReadPrice, ShowTotalGetPay, both NotCalculateTax flags,
        /// UseDefaultGoods, RegCSSMS, UseEmptyCodesForCS, DefaultCustomerGroup,
        /// PropGoodNameForPrint and KioskServer keep their cached values.
        /// </summary>
        public static void Reset()
        {
            _storeID = null;
            _pVCLableWidth = 0;
            // -1, not 0, is the sentinel for Tax and Toll; setting them to 0 would be read as an
            // already loaded rate of zero.
            _tax = -1;
            _toll = -1;
            _showTotalSale = null;
            _showCashAccount = null;
            _centerServerPass = null;
            _centerServerAddress = null;
            _isConnectToCenterServer = null;
            _storeName = null;
            _customerPreCode = null;
        }
        #endregion
    }
}
