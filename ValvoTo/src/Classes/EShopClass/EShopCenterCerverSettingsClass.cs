/*
 * Holds the e-shop central server address, server password, store name and store address as static
 * cached values. Each value is read lazily from the single-row table tblEShopServerSettings
 * through Load, and a built-in default or the salesroom info fills in when nothing usable is
 * stored. Save writes all four values back through a stored procedure, after turning the password
 * into digit groups separated by letters. Reading the password getter reverses that form. Setters
 * only change the cache; nothing is persisted until Save is called.
 */
using System;
using System.Data.SqlClient;
using System.Data;
namespace ValvoTo.Classes.EShopClass
{
    public class EShopCenterCerverSettingsClass
    {
        public enum EShopSettingsFields { ServerAddress, ServerPass, StoreName, StoreAddress }
        /// <summary>
        /// Exceptions from this class are logged under the GlobalSettings class name.
        /// </summary>
        static readonly string _className = ClassesNameEnum.GlobalSettings.ToString();

        private static string _EShopCenterServerAddress = null;
        public static string EShopCenterServerAddress
        {
            get
            {
                // A cached non-blank value returns at once. A value that is not null but blank
                // skips both the load and the default and is returned as it is.
                if (_EShopCenterServerAddress != null && _EShopCenterServerAddress.Trim() != string.Empty)
                    return _EShopCenterServerAddress;
                if (_EShopCenterServerAddress == null)
                {
                    object obj = Load(EShopSettingsFields.ServerAddress);
                    if (obj != null)
                        _EShopCenterServerAddress = obj.ToString();
                }

                // The default applies only when Load returned null, for example in design mode,
                // with no rows, or after an error. A database NULL comes back as DBNull, whose
                // ToString is empty, so an empty address is cached instead.
                if (_EShopCenterServerAddress == null) _EShopCenterServerAddress = "203.0.113.10" + '\\' + "ShopServer";
                return _EShopCenterServerAddress;
            }
            set { _EShopCenterServerAddress = value; }
        }

        private static string _EShopCenterServerPass = null;
        public static string EShopCenterServerPass
        {
            get
            {
                // The stored form is decoded only on the first read. After that the cached plain
                // value is used until the setter replaces it.
                if (_EShopCenterServerPass == null)
                {
                    object obj = Load(EShopSettingsFields.ServerPass);
                    if (obj != null && obj.ToString().Trim() != string.Empty)
                    {
                        string input = obj.ToString();
                        string output = string.Empty;
                        string digit = string.Empty;
                        for (int i = 0; i < input.Length; i++)
                        {                            
                            // Digits collect into a group. Each non-digit closes the group, and
                            // the character code is d/2 - 1. For example, "132K" gives 132/2 - 1 =
                            // 65, which is 'A'. Digits after the last letter are dropped.
                            if (char.IsDigit(input[i]))                            
                                digit += input[i].ToString();
                            else
                            {
                                int d;
                                int.TryParse(digit, out d);
                                output += ((char)((d / 2) - 1)).ToString();
                                digit = string.Empty;
                            }
                        }
                        _EShopCenterServerPass = output;
                    }
                }
                // This default is used when no password is stored or the stored text is blank.
                if (_EShopCenterServerPass == null) _EShopCenterServerPass = "ESHOP_SERVER_PASSWORD";
                return _EShopCenterServerPass;
            }
            set { _EShopCenterServerPass = value; }
        }

        private static string _storeName = null;
        public static string StoreName
        {
            get
            {
                if (_storeName != null && _storeName.Trim() != string.Empty)
                    return _storeName;
                if (_storeName == null)
                {
                    object obj = Load(EShopSettingsFields.StoreName);
                    if (obj != null && obj.ToString().Trim() != string.Empty)
                    {
                        _storeName = obj.ToString();
                        return _storeName;
                    }
                }
                
                // A blank value, whether loaded or set, falls back to the salesroom name, and a
                // null from there becomes an empty string, so the getter never returns null.
                if (_storeName == null || _storeName.Trim() == string.Empty)                
                    _storeName = ValvoTo.Classes.OtherTables.SalesroomInfoClass.Name;
                

                
                if (_storeName == null)
                    _storeName = string.Empty;
                return _storeName;
            }
            set { _storeName = value; }
        }

        private static string _storeAddress = null;
        public static string StoreAddress
        {
            get
            {
                if (_storeAddress != null && _storeAddress.Trim() != string.Empty)
                    return _storeAddress;
                if (_storeAddress == null)
                {
                    object obj = Load(EShopSettingsFields.StoreAddress);
                    if (obj != null && obj.ToString().Trim() != string.Empty)
                    {
                        _storeAddress = obj.ToString();
                        return _storeAddress;
                    }
                }

                // This follows the same fallback as StoreName, using the salesroom address, and
                // ends with an empty string instead of null.
                if (_storeAddress == null || _storeAddress.Trim() == string.Empty)
                    _storeAddress = ValvoTo.Classes.OtherTables.SalesroomInfoClass.Address;



                if (_storeAddress == null)
                    _storeAddress = string.Empty;
                return _storeAddress;
            }
            set { _storeAddress = value; }
        }

        /// <summary>
        /// Reading the four properties here triggers their lazy load and defaults, so Save stores
        /// the fallback values when nothing was set. It returns true after the procedure runs and
        /// false when an exception is logged.
        /// </summary>
        public static bool Save()
        {
            try
            {
                string output = string.Empty;
                string str = EShopCenterServerPass;
                for (int i = 0; i < str.Length; i++)
                {
                    // Each character becomes the decimal text of (code + 1) * 2 followed by one
                    // separator letter. For example, 'A' (65) gives "132" and then a letter, which
                    // is the form the password getter decodes.
                    int c = (int)str[i];
                    output += ((c + 1) * 2).ToString();
                    Random r = new Random();
                    // Next(65, 90) picks codes 65 to 89, which are 'A' to 'Y'. The loop redraws
                    // until the letter does not already appear in the output.
                    int random = r.Next(65, 90);
                    while (output.IndexOf((char)random) > -1)
                        random = r.Next(65, 90);                    
                    output += ((char)random).ToString();
                }


                SqlConnection conn =
                    new SqlConnection(Classes.Global.DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand()
                {
                    Connection = conn,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertEShopServerSettings]"
                };
                // The parameter names are the bare enum member names, so they must match the
                // stored procedure's parameter names.
                cmd.Parameters.Add(new SqlParameter(
                    EShopSettingsFields.ServerAddress.ToString(), EShopCenterServerAddress));
                cmd.Parameters.Add(new SqlParameter(
                    EShopSettingsFields.ServerPass.ToString(), output));
                cmd.Parameters.Add(new SqlParameter(
                    EShopSettingsFields.StoreName.ToString(), StoreName));
                cmd.Parameters.Add(new SqlParameter(
                   EShopSettingsFields.StoreAddress.ToString(), StoreAddress));

                if (conn.State != ConnectionState.Open) conn.Open();

                cmd.ExecuteNonQuery();

                if (conn.State != ConnectionState.Closed) conn.Close();

                return true;
            }
            catch (Exception exp)
            {
                Classes.Global.LogExceptions.LogThis(_className, "Save", exp, true);
                return false;
            }
        }

        /// <summary>
        /// Reads one settings column by its enum name. ExecuteScalar gives the first row's value,
        /// or null when the table is empty. In design mode it returns null without touching the
        /// database, and on any error it logs and returns null.
        /// </summary>
        private static object Load(EShopSettingsFields fields)
        {
            try
            {
                if (Classes.Global.ValvoToUtilityClass.DesighnMode) return null;
                SqlConnection conn = new
                    SqlConnection(Classes.Global.DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("SELECT [" + fields.ToString() +
                    "] FROM tblEShopServerSettings", conn);                
                if (conn.State != ConnectionState.Open) conn.Open();
                object obj = cmd.ExecuteScalar();
                if (conn.State != ConnectionState.Closed) conn.Close();
                return obj;

            }
            catch (Exception exp)
            {
                Classes.Global.LogExceptions.LogThis(_className, "Load", exp, true);
                return null;
            }
        }
    }
}
