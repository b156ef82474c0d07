/*
 * Reads single columns and small result sets from tblCS and tblMarketers for the rest of CSClass.
 * Each method is a standalone static call that shares no state beyond the global connection string
 * and settings. Most lookups build SQL text from Fields column names, fill a DataTable through a
 * SqlDataAdapter (which opens and closes the connection itself) and read only the first row. A
 * missing row, NULL or unparsable value becomes a neutral result: empty string, false, 0 or
 * Guid.Empty. Each catch block hands the exception to LogExceptions.LogThis and returns a
 * fallback, so callers mostly cannot tell a failure from an absent row.
 */
#region using

using System;
using System.Collections.Generic;
using static ValvoTo.Classes.Global.GlobalSettingsClass;
using ValvoTo.Classes.Global;
using System.Data;
using System.Data.SqlClient;
using static ValvoTo.Classes.Global.DataBaseClass;

using ValvoTo.Properties;
using ElraLio;
using System.Windows.Forms;

#endregion

namespace ValvoTo.Classes.CS
{
    /// <summary>
    /// <para><strong>Class Name: </strong>CSClass.</para>
    /// <para><strong>Description: </strong>Client management class.</para>
    /// </summary>
    public partial class CSClass
    {
        #region Open(Select) Methods

        #region GetCSCellPhone

        /// <summary>
        /// <para>Get CS Cell Phone.</para>
        /// </summary>
        /// <returns>CS Cell Phone.</returns>
        public static string GetCSCellPhone(Guid csID)
        {
            // Selects only the cell phone column of the row whose key equals csID. The Guid is
            // embedded as quoted text, which SQL Server converts for the comparison against the
            // key column.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.CellPhone + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Only the first row is read. A NULL column becomes empty text through
                    // DBNull.ToString, and leading and trailing spaces are trimmed.
                    return dt.Rows[0][Fields.CellPhone.ToString()].ToString().Trim();
                }
                else
                {
                    // No matching row gives the same empty string as a NULL or blank phone, so
                    // callers cannot distinguish the two cases.
                    return string.Empty;
                }

            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, and the caller gets the same empty string as
                // for a missing row.
                LogExceptions.LogThis(_className, "GetCSCellPhone", ex, true);
                return string.Empty;
            }
        }
        #endregion

        #region GetCSPhones

        /// <summary>
        /// <para>Get CS Phones.</para>
        /// </summary>
        /// <returns>CS Phones.</returns>
        public static string GetCSPhones(Guid csID)
        {
            // Joins cell phone, Phone1 and Phone2 on the server with ' - ' separators into one
            // unnamed column, read back by index 0. Example: '0912', '021', '044' give '0912 - 021
            // - 044'. Under SQL Server's default null handling, a NULL in any part makes the whole
            // value NULL, and the method returns empty. Empty parts keep their separators: '0912',
            // '', '' give '0912 -  - ', trimmed to '0912 -  -'.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.CellPhone + "] + ' - ' + [" + Fields.Phone1 + @"] + ' - ' + [" + Fields.Phone2 + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0][0].ToString().Trim();
                }
                else
                {
                    return string.Empty;
                }

            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSCellPhone", ex, true);
                return string.Empty;
            }
        }
        #endregion

        #region GetCSAddress

        /// <summary>
        /// <para>Get CS Address.</para>
        /// </summary>
        /// <returns>CS Address.</returns>
        public static string GetCSAddress(Guid csID)
        {
            // Same single-column pattern as the cell phone lookup, applied to the address column.
            // Returns the trimmed text, or empty for no row, NULL or an error.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.Address + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0][Fields.Address.ToString()].ToString().Trim();
                }
                else
                {
                    return string.Empty;
                }

            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSCellPhone", ex, true);
                return string.Empty;
            }
        }
        #endregion

        #region GetCSNameAndAddressAndPhone

        /// <summary>
        /// <para>Get CS Name, Address and Phones.</para>
        /// </summary>
        public static void GetCSNameAndAddressAndPhone(Guid csID, ref string fName, ref string lName, ref string address, ref string phone)
        {
            // Fills four ref values from one query. When no row matches or an error occurs, the
            // ref variables keep whatever the caller passed in, so callers should initialise them
            // before the call.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                // Phones joins only Phone1 and Phone2 and is aliased so it can be read by name
                // below. The cell phone is not part of this combined value.
                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.Name + "], [" + Fields.LName + "], [" + Fields.Address + "], [" + Fields.Phone1 + @"] + ' - ' + [" + Fields.Phone2 + "] AS Phones FROM tblCS WHERE [" + Fields.CSID + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    fName = dt.Rows[0][Fields.Name.ToString()].ToString().Trim();
                    lName = dt.Rows[0][Fields.LName.ToString()].ToString().Trim();
                    address = dt.Rows[0][Fields.Address.ToString()].ToString().Trim();
                    // Trim runs before the separator cleanup, so a trailing ' - ' has already lost
                    // its final space and shows up as ' -'.
                    phone = dt.Rows[0][@"Phones"].ToString().Trim();

                    try
                    {
                        // Strips dangling separators left by an empty second phone, two characters
                        // per pass. Example: Phone1 '021' and Phone2 '' give '021 - ', trimmed to
                        // '021 -'; one pass removes ' -', leaving '021'. If both phones are empty,
                        // the trimmed text is '-', which matches neither suffix and is kept.
                        while (phone.EndsWith(@" -") || phone.EndsWith(@" - "))
                        {
                            phone = phone.Substring(0, phone.Length - 2);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSNameAndAddressAndPhone", ex, true);
                return;
            }
        }
        #endregion

        #region IsLegalCustomer

        /// <summary>
        /// <para>Is legal Customer?.</para>
        /// </summary>
        /// <returns>Is legal Customer or not.</returns>
        public static bool IsLegalCustomer(Guid csID)
        {
            // Returns true only when the stored Type text equals MyStrings.Default.Legalperson
            // exactly. The comparison is ordinal and case-sensitive, with no trimming. A missing
            // row, NULL type or any other text gives false.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.Type + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][Fields.Type.ToString()].ToString() == MyStrings.Default.Legalperson)
                    {
                        return true;
                    }
                }
                return false;

            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "IsLegalCustomer", ex, true);
                return false;
            }
        }
        #endregion

        #region IsCustomer

        /// <summary>
        /// <para>Is Customer?.</para>
        /// </summary>
        /// <returns>Is Customer or not.</returns>
        public static bool IsCustomer(Guid csID)
        {
            // Reads the IsCustomer flag through a text round trip. A bit column arrives as a bool
            // whose text is 'True' or 'False', which bool.TryParse accepts. NULL yields empty
            // text, a failed parse and the default false.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.IsCustomer + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    bool isCustomer;
                    bool.TryParse(dt.Rows[0][Fields.IsCustomer.ToString()].ToString(), out isCustomer);
                    return isCustomer;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "IsCustomer", ex, true);
                return false;
            }
        }
        #endregion

        #region IsSupplier

        /// <summary>
        /// <para>Is Supplier?.</para>
        /// </summary>
        /// <returns>Is Supplier or not.</returns>
        public static bool IsSupplier(Guid csID)
        {
            // Same flag pattern as IsCustomer, for the IsSupplier column. No row, NULL or
            // unparsable text all read as false, as does an error.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.IsSupplier + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    bool isSupplier;
                    bool.TryParse(dt.Rows[0][Fields.IsSupplier.ToString()].ToString(), out isSupplier);
                    return isSupplier;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "IsSupplier", ex, true);
                return false;
            }
        }
        #endregion

        #region IsPersonel

        /// <summary>
        /// <para>Is Personel?.</para>
        /// </summary>
        /// <returns>Is Personel or not.</returns>
        public static bool IsPersonel(Guid csID)
        {
            // Same flag pattern for the IsPersonel column. Missing, NULL or failed reads give
            // false.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.IsPersonel + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    bool isPersonel;
                    bool.TryParse(dt.Rows[0][Fields.IsPersonel.ToString()].ToString(), out isPersonel);
                    return isPersonel;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "IsCustomer", ex, true);
                return false;
            }
        }
        #endregion

        #region IsCart

        /// <summary>
        /// <para>Is Cart?.</para>
        /// </summary>
        /// <returns>Is Cart or not.</returns>
        public static bool IsCart(Guid csID)
        {
            // Same flag pattern for the IsCart column. Missing, NULL or failed reads give false.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.IsCart + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    bool isCart;
                    bool.TryParse(dt.Rows[0][Fields.IsCart.ToString()].ToString(), out isCart);
                    return isCart;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "IsCart", ex, true);
                return false;
            }
        }
        #endregion

        #region GetCartDiscount

        /// <summary>
        /// <para>Get Cart Discount.</para>
        /// </summary>
        /// <returns>Cart Discount.</returns>
        public static decimal GetCartDiscount(Guid csID)
        {
            // Reads CartDiscount as text and parses it with decimal.TryParse, which uses the
            // current culture, as does the DataRow value's ToString. A NULL value, a missing row,
            // unparsable text or an error all give 0.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.CartDiscount + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    decimal isCart;
                    decimal.TryParse(dt.Rows[0][Fields.CartDiscount.ToString()].ToString(), out isCart);
                    return isCart;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCartDiscount", ex, true);
                return decimal.Zero;
            }
        }
        #endregion

        #region GetAllCustomersCount

        /// <summary>
        /// <para>Get All Customers Count.</para>
        /// </summary>
        /// <returns>All customers count.</returns>
        public static long GetAllCustomersCount()
        {
            // Counts rows flagged as customer but not as personnel, excluding the two fixed rows
            // BaseObjects.RegularCustomerID and BaseObjects.KioskCustomerID. The flags are
            // compared with the text 'True' and 'False', which SQL Server converts when comparing
            // against bit columns.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter oda = new SqlDataAdapter("SELECT COUNT(*) FROM tblCS WHERE [" + Fields.IsCustomer + "] = 'True'" + " AND [" + Fields.CSID + "] <> '" + BaseObjects.RegularCustomerID + "' AND CSID <> '" + BaseObjects.KioskCustomerID + "' AND [" + Fields.IsPersonel + "] = 'False'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                // COUNT(*) returns one row even when nothing matches, so an empty result arrives
                // here as 0 rather than through the fallback below.
                if (dt.Rows.Count > 0)
                {
                    long cscode;
                    long.TryParse(dt.Rows[0][0].ToString(), out cscode);
                    return cscode;
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCustomersCount", ex, true);
                return 0;
            }
        }
        #endregion

        #region GetCustomerID

        /// <summary>
        /// <para>Get Customer ID.</para>
        /// </summary>
        /// <returns>Customer ID.</returns>
        public static Guid GetCustomerID(long customerCode)
        {
            // Accepts either the bare code or the code preceded by CustomerPreCode, so both
            // unprefixed and prefixed stored codes resolve. Example: code 25 with prefix text P
            // matches CSCode '25' or 'P25'. Rows not flagged as customers are ignored.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.CSID + "] FROM tblCS WHERE ([" + Fields.CSCode + "] = '" + customerCode.ToString() + "' OR [" + Fields.CSCode + "] = '" + CustomerPreCode + customerCode.ToString() + "') AND IsCustomer = 'True'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                // Only the first matching row is used. If no row matches, or its CSID is NULL
                // (DBNull, not a Guid), Guid.Empty is returned, the same value as on error.
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][Fields.CSID.ToString()] is Guid)
                    {
                        return (Guid)dt.Rows[0][Fields.CSID.ToString()];
                    }
                }
                return Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCustomerID", ex, true);
                return Guid.Empty;
            }
        }
        #endregion

        #region GetSupplierID

        /// <summary>
        /// <para>Get Supplier ID.</para>
        /// </summary>
        /// <returns>Supplier ID.</returns>
        public static Guid GetSupplierID(long supplierCode)
        {
            // Unlike the customer lookup, suppliers match on the bare code only, with no prefixed
            // form. Only rows flagged IsSupplier count.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                string query = "SELECT [" + Fields.CSID + "] FROM tblCS WHERE [" + Fields.CSCode + "] = '" + supplierCode.ToString() + "'" + " AND IsSupplier = 'True'";

                SqlDataAdapter oda = new SqlDataAdapter(query, cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][Fields.CSID.ToString()] is Guid)
                    {
                        return (Guid)dt.Rows[0][Fields.CSID.ToString()];
                    }
                }
                return Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetSupplierID", ex, true);
                return Guid.Empty;
            }
        }
        #endregion

        #region GetCSLastCode

        /// <summary>
        /// <para>Get CS Last Code.</para>
        /// </summary>
        /// <returns>Client code.</returns>
        public static long GetCSLastCode()
        {
            // Returns the top CSCode as a long. The result is 0 when the table is empty, the value
            // is NULL, the text is not a plain integer, or an error occurs.
            try
            {
                SqlConnection cn = new SqlConnection(ConnectionString);

                string query = "SELECT TOP 1 CSCode FROM tblCS  ORDER BY [" + Fields.CSCode + "] DESC";

                if (GlobalSettingsClass.IsConnectToCenterServer)
                {
                    // With the center-server setting, the query keeps only this store's rows and
                    // cuts a prefix of CustomerPreCodeCount characters. SQL SUBSTRING counts from
                    // 1, so it starts at count + 1. Example: count 2 and CSCode 10025 give '025',
                    // parsed as 25. Sorting still uses the whole CSCode, before the prefix is cut.
                    query = "SELECT TOP 1 substring(CAST(CSCode AS varchar(50))," + (GlobalSettingsClass.CustomerPreCodeCount + 1).ToString() + @",1000) FROM tblCS WHERE [" + Fields.StoreID + "] = '" + ValvoTo.Classes.Global.GlobalSettingsClass.StoreID.ToString() + "' " +
                    " ORDER BY [" + Fields.CSCode + "] DESC";
                }
                SqlDataAdapter oda = new SqlDataAdapter(query, cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    long cscode;
                    long.TryParse(dt.Rows[0][0].ToString(), out cscode);
                    return cscode;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSLastCode", ex, true);
                return 0;
            }
        }
        #endregion

        #region GetCSEmptyCode

        /// <summary>
        /// <para>Get Empty CS Code.</para>
        /// </summary>
        /// <returns>Client code.</returns>
        public static long GetCSEmptyCode()
        {
            // Asks the stored procedure GetFirstCSEmptyCode for a free code. It passes the
            // center-server flag, prefix length and store, and reads the answer from the
            // nvarchar(50) output parameter Code.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand selectCMD = new SqlCommand()
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetFirstCSEmptyCode]",
                    Parameters = {new SqlParameter("IsConnectToCenter", GlobalSettingsClass.IsConnectToCenterServer),
                                    new SqlParameter("PreCodeCount", GlobalSettingsClass.CustomerPreCodeCount),
                                    new SqlParameter("StoreID", GlobalSettingsClass.StoreID)}
                };
                SqlParameter outputValueCrewID = selectCMD.Parameters.Add("Code", SqlDbType.NVarChar, 50);
                outputValueCrewID.Direction = ParameterDirection.Output;
                // ExecuteNonQuery, unlike SqlDataAdapter.Fill, needs an open connection. It is
                // opened here, and the finally block closes it even when the procedure throws.
                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                }
                try
                {
                    selectCMD.ExecuteNonQuery();
                }
                finally
                {
                    cn.Close();
                }
                // An output the procedure leaves unset comes back as DBNull, not null, so this
                // branch still runs; its empty text fails TryParse and the code becomes 1. A
                // returned 0 or non-numeric text is also turned into 1.
                if (outputValueCrewID.Value != null)
                {
                    long cscode;
                    long.TryParse(outputValueCrewID.Value.ToString(), out cscode);
                    if (cscode == 0)
                    {
                        cscode = 1;
                    }
                    return cscode;
                }
                if(cn.State != ConnectionState.Closed)
                {
                    cn.Close();
                }
                // 1 is also the result when the output parameter holds no value object at all.
                return 1;
            }
            catch (Exception ex)
            {
                // An exception gives 0, which differs from the 1 returned for an empty or unset
                // answer.
                LogExceptions.LogThis(_className, "GetCSEmptyCode", ex, true);
                return 0;
            }
        }
        #endregion
        /// <summary>
        /// <para>Get Anotyher Supplier Last Code.</para>
        /// </summary>
        /// <returns>Anotyher Supplier code.</returns>
        public static long GetAnotherSupplierLastCode()
        {
            // Returns the highest AnotherSupplierCode across the whole table, with no store
            // filter. SQL Server sorts NULLs last in descending order, so a NULL is read only when
            // every row is NULL, and that gives 0.
            try
            {
                SqlConnection cn = new SqlConnection(ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT TOP 1 [" + Fields.AnotherSupplierCode + "] FROM tblCS" + " ORDER BY [" + Fields.AnotherSupplierCode + "] DESC", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    long cscode;
                    long.TryParse(dt.Rows[0][Fields.AnotherSupplierCode.ToString()].ToString(), out cscode);
                    return cscode;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAnotherSupplierLastCode", ex, true);
                return 0;
            }
        }
        #region GetAnotherSupplierCode

        /// <summary>
        /// <para>Get Another Supplier Code.</para>
        /// </summary>
        /// <returns>Anotyher Supplier code.</returns>
        public static long GetAnotherSupplierCode(Guid id)
        {
            // Reads AnotherSupplierCode for the row with key id. No row, NULL or text that does
            // not parse as a long gives 0, the same as an error.
            try
            {
                SqlConnection cn = new SqlConnection(ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.AnotherSupplierCode + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + id.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    long cscode;
                    long.TryParse(dt.Rows[0][Fields.AnotherSupplierCode.ToString()].ToString(), out cscode);
                    return cscode;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAnotherSupplierCode By ID", ex, true);
                return 0;
            }
        }
        #endregion

        #region GetAnotherSupplierID

        /// <summary>
        /// <para>Get Another Supplier ID.</para>
        /// </summary>
        /// <returns>Supplier ID.</returns>
        public static Guid GetAnotherSupplierID(long supplierCode)
        {
            // Reverse of the lookup above: finds the key of the first row with the given
            // AnotherSupplierCode. There is no IsSupplier filter here. Returns Guid.Empty when
            // nothing matches, the key is NULL or an error occurs.
            try
            {
                SqlConnection cn = new SqlConnection(ConnectionString);
                string query = "SELECT [" + Fields.CSID.ToString() + "] FROM tblCS WHERE [" + Fields.AnotherSupplierCode.ToString() + "] = '" + supplierCode.ToString() + "'";
                SqlDataAdapter oda = new SqlDataAdapter(query, cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][Fields.CSID.ToString()] is Guid)
                    {
                        return (Guid)dt.Rows[0][Fields.CSID.ToString()];
                    }
                }
                return Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetSupplierID", ex, true);
                return Guid.Empty;
            }
        }
        #endregion

        #region GetCSCode

        /// <summary>
        /// <para>Get CS Code.</para>
        /// </summary>
        /// <returns>CS code.</returns>
        public static long GetCSCode(Guid id)
        {
            // Returns the stored CSCode of row id as a long. long.TryParse must consume the whole
            // text, so a value whose text is not a plain integer gives 0, as do no row and errors.
            try
            {
                SqlConnection cn = new SqlConnection(ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.CSCode + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + id.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    long cscode;
                    long.TryParse(dt.Rows[0][Fields.CSCode.ToString()].ToString(), out cscode);
                    return cscode;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSCode By ID", ex, true);
                return 0;
            }
        }
        #endregion

        #region GetCSEconomyCode

        /// <summary>
        /// <para>Get CS Economy Code By ID.</para>
        /// </summary>
        /// <returns>CS economy code.</returns>
        public static string GetCSEconomyCode(Guid id)
        {
            // Returns the economy code text as stored, without the Trim used by the phone and
            // address lookups. NULL, no row and errors all give empty.
            try
            {
                SqlConnection cn = new SqlConnection(ConnectionString);

                SqlDataAdapter oda = new SqlDataAdapter("SELECT [" + Fields.EconomyCode + "] FROM tblCS WHERE [" + Fields.CSID + "] = '" + id.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0][Fields.EconomyCode.ToString()].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSEconomyCode", ex, true);
                return string.Empty;
            }
        }
        #endregion

        #region GetAllMarketer

        /// <summary>
        /// <para>Get All Marketers of a Supplier.</para>
        /// </summary>
        /// <returns>All Marketers of the Supplier.</returns>
        public static DataTable GetAllMarketer(Guid supplierID)
        {
            // The permission check runs before the try, so a denial returns null without logging.
            // An error also returns null. A supplier with no marketers gives an empty table that
            // still has its columns.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowSelect, _sectionName))
            {
                return null;
            }

            try
            {
                SqlConnection cn = new SqlConnection(ConnectionString);
                // Adds a computed full-name column after all marketer columns, joining first and
                // last name with one space. Under default null handling, a NULL in either name
                // makes the full name NULL.
                SqlDataAdapter oda = new SqlDataAdapter("SELECT *, [" + MarketerClass.Fields.FName + "] + ' ' + [" + MarketerClass.Fields.LName + @"] AS [" + MarketerClass.Fields.FullName + "] FROM tblMarketers WHERE [" + MarketerClass.Fields.SupplierID + "] = '" + supplierID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllMarketer", ex, true);
                return null;
            }
        }
        #endregion

        #region GetAllSupplierWithMarketer

        /// <summary>
        /// <para>Get All SupplierID With Marketer Data.</para>
        /// </summary>
        /// <returns>All SupplierID With Marketer Data.</returns>
        public static DataSet GetAllSupplierWithMarketer(bool checkActivity)
        {
            // Builds a two-table DataSet of suppliers and marketers, joined by relation dr1 from
            // supplier CSID to marketer SupplierID. Denied permission or any error gives null.
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                DataSet ods = new DataSet();

                if (ods.Relations["dr1"] != null)
                {
                    ods.Relations.Remove("dr1");
                }
                // checkActivity is passed unchanged to GetAllJustSupplier, which supplies the
                // supplier rows.
                DataTable dtSupplier = GetAllJustSupplier(checkActivity);
                // Any constraint or parent relation named dr1 still attached to a returned table
                // is removed first. This keeps a leftover of that name from clashing with the
                // relation of the same name added below.
                if (dtSupplier != null && dtSupplier.Constraints["dr1"] != null)
                {
                    dtSupplier.Constraints.Remove("dr1");
                }
                DataTable dtMarketers = MarketerClass.GetAllMarketer();
                if (dtMarketers != null && dtMarketers.Constraints["dr1"] != null)
                {
                    dtMarketers.Constraints.Remove("dr1");
                }
                if (dtMarketers != null && dtMarketers.ParentRelations["dr1"] != null)
                {
                    dtMarketers.ParentRelations.Remove("dr1");
                }

                ods.Tables.Clear();
                ods.Dispose();
                ods = new DataSet();
                // A DataTable can belong to only one DataSet at a time, so adding a table still
                // held by another set throws. That failure is logged and gives null.
                if (dtSupplier != null)
                {
                    ods.Tables.Add(dtSupplier);
                }
                if (dtMarketers != null)
                {
                    ods.Tables.Add(dtMarketers);
                }
                // The relation is built only when both tables exist, and finds them by the names
                // BaseObjects.TableName.Supplier and Marketer, so the loaded tables must carry
                // those names. Relations.Add creates constraints by default. Supplier CSIDs must
                // therefore be unique, and each non-null marketer SupplierID must have a supplier
                // row, or Add throws and the method returns null.
                if (dtSupplier != null && dtMarketers != null)
                {
                    DataRelation dr1 = new DataRelation(
                        "dr1",
                        ods.Tables[BaseObjects.TableName.Supplier.ToString()].Columns[CSClass.Fields.CSID.ToString()],
                        ods.Tables[BaseObjects.TableName.Marketer.ToString()].Columns[MarketerClass.Fields.SupplierID.ToString()]);

                    ods.Relations.Add(dr1);
                }
                // If only one table could be loaded, the set holds just that table and no
                // relation.
                return ods;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllSupplierWithMarketer", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Same DataSet shape for one supplier: the supplier row comes from GetCS and the marketers
        /// from MarketerClass.GetAllMarketer(supplierID). Denied permission or an error gives null.
        /// </summary>
        public static DataSet GetAllSupplierWithMarketer(Guid supplierID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                DataSet ods = new DataSet();

                if (ods.Relations["dr1"] != null)
                {
                    ods.Relations.Remove("dr1");
                }
                DataTable dtSupplier = GetCS(supplierID);
                if (dtSupplier != null)
                {
                    // Renamed so the relation lookup by BaseObjects.TableName.Supplier finds this
                    // table, whatever name GetCS gave it.
                    dtSupplier.TableName = @"Supplier";
                }
                if (dtSupplier != null && dtSupplier.Constraints["dr1"] != null)
                {
                    dtSupplier.Constraints.Remove("dr1");
                }
                DataTable dtMarketers = MarketerClass.GetAllMarketer(supplierID);
                if (dtMarketers != null && dtMarketers.Constraints["dr1"] != null)
                {
                    dtMarketers.Constraints.Remove("dr1");
                }
                if (dtMarketers != null && dtMarketers.ParentRelations["dr1"] != null)
                {
                    dtMarketers.ParentRelations.Remove("dr1");
                }

                ods.Tables.Clear();
                ods.Dispose();
                ods = null;
                ods = new DataSet();
                if (dtSupplier != null)
                {
                    ods.Tables.Add(dtSupplier);
                }
                if (dtMarketers != null)
                {
                    ods.Tables.Add(dtMarketers);
                }
                // With a single supplier row, every non-null marketer SupplierID must equal that
                // supplier's CSID for the foreign-key check in Relations.Add to pass. Otherwise
                // the add throws, the error is logged and null is returned.
                if (dtSupplier != null && dtMarketers != null)
                {
                    DataRelation dr1 = new DataRelation(
                        "dr1",
                        ods.Tables[BaseObjects.TableName.Supplier.ToString()].Columns[CSClass.Fields.CSID.ToString()],
                        ods.Tables[BaseObjects.TableName.Marketer.ToString()].Columns[MarketerClass.Fields.SupplierID.ToString()]);

                    ods.Relations.Add(dr1);
                }
                return ods;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllSupplierWithMarketer", ex, true);
                return null;
            }
        }
        #endregion
        #endregion
    }
}
