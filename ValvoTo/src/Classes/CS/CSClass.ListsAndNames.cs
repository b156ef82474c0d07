/*
 * Reads rows of the tblCS table, which holds customers, suppliers and cart entries, and hands them
 * to callers as DataTables or as single values such as a display name, a record ID or a duplicate
 * flag. Each method builds one SQL string, runs it through a SqlDataAdapter or SqlCommand on
 * DataBaseClass.ConnectionString, and reads only the first row where one value is wanted. Several
 * list methods first check the user's select permission and return null when it is refused. Every
 * method catches its own exceptions, logs them through LogExceptions and returns a neutral value
 * (null, empty string, false or Guid.Empty), so callers must test for these instead of expecting
 * an exception. The range overload of GetAllJustCustomers shares the class-level fields _start,
 * _end and _dtAllJustCustomers between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.CS;
using System.Windows.Forms;

namespace ValvoTo.Classes.CS
{
    public partial class CSClass
    {
        /// <summary>
        /// Returns rows flagged as customers, with a FullName column and three contact-label
        /// columns CL1 to CL3. The four flags combine into the WHERE clause: checkActivity adds
        /// Active = 'True', withPersonel = false adds IsPersonel = 'False', withNormalCustomer =
        /// false drops the regular and kiosk customer IDs, and withCartCustomer = false drops cart
        /// rows. For example, (true, false, false, false) keeps only active, non-staff, non-cart
        /// customers other than the two fixed IDs, sorted by FullName.
        /// </summary>
        public static DataTable GetAllJustCustomers(bool checkActivity, bool withNormalCustomer, bool withCartCustomer, bool withPersonel)
        {
            try
            {
                // A refused permission returns null before any SQL runs, so callers cannot tell it
                // apart from a failed query.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Customers, UserAllowsEnum.AllowSelect, "مشتریان"))
                    return null;
                // Optional exclusions are collected here, and each one starts with a space and
                // "AND", so they can be appended after any of the four base WHERE clauses below.
                string strAppend = string.Empty;
                if (!withNormalCustomer)
                {
                    // The regular and kiosk customers are two fixed IDs in BaseObjects, and both
                    // are removed only together, under the same flag.
                    strAppend += " AND  [" + Fields.CSID.ToString() + "] <> '" + BaseObjects.RegularCustomerID.ToString() + "'";
                    strAppend += " AND  [" + Fields.CSID.ToString() + "] <> '" + BaseObjects.KioskCustomerID.ToString() + "'";
                }
                if (!withCartCustomer)
                {
                    // The bit column is compared with the literal 'False', which SQL Server
                    // converts to 0.
                    strAppend += " AND  [" + Fields.IsCart.ToString() + "] = 'False'";
                }
                string sq;
                // The four branches differ only in the Active and IsPersonel filters; the SELECT
                // list and the ORDER BY are the same in all of them.
                if (checkActivity)
                {
                    // FullName is Name + ' ' + LName without ISNULL, so with SQL Server's default
                    // null handling it is NULL when either part is NULL. The CLn columns wrap both
                    // parts in ISNULL, so they are at least a single space.
                    if (!withPersonel)
                        sq = "SELECT *, [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "], " +
                            "ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, " +
                            "ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, " +
                            "ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, " +
                            "CP1, CP2, CP3, CPLN1, CPLN2, CPLN3 FROM tblCS WHERE [" + Fields.IsCustomer.ToString() + "] = 'True' " +
                            "AND [" + Fields.Active.ToString() + "] = 'True' AND [" + Fields.IsPersonel.ToString() + "] = 'False'" + strAppend + "ORDER BY " + Fields.FullName.ToString();
                    else
                        sq = "SELECT *, [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "], " +
                            "ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, " +
                            "ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, " +
                            "ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, " +
                            "CP1, CP2, CP3, CPLN1, CPLN2, CPLN3 FROM tblCS WHERE [" + Fields.IsCustomer.ToString() + "] = 'True' " +
                            "AND [" + Fields.Active.ToString() + "] = 'True' " + strAppend + "ORDER BY " + Fields.FullName.ToString();
                }
                else
                {
                    // Without checkActivity, inactive customers are returned as well, and only the
                    // staff filter and the optional exclusions apply.
                    if (!withPersonel)
                        sq = "SELECT *, [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "], " +
                            "ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, " +
                            "ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, " +
                            "ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, " +
                            "CP1, CP2, CP3, CPLN1, CPLN2, CPLN3 FROM tblCS WHERE [" + Fields.IsCustomer.ToString() + "] = 'True' AND [" + Fields.IsPersonel.ToString() + "] = 'False'" + strAppend + " ORDER BY " + Fields.FullName.ToString();
                    else
                        sq = "SELECT *, [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "], " +
                            "ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, " +
                            "ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, " +
                            "ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, " +
                            "CP1, CP2, CP3, CPLN1, CPLN2, CPLN3 FROM tblCS WHERE [" + Fields.IsCustomer.ToString() + "] = 'True' " + strAppend + " ORDER BY " + Fields.FullName.ToString();
                }

                // The adapter opens and closes the connection itself during Fill, so the method
                // never calls Open.
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dr = new SqlDataAdapter(sq, cn);
                DataTable dt = new DataTable();
                // Fill adds one DataTable column per selected column. An empty result gives a
                // table with zero rows, not null.
                dr.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Any SQL or conversion error is logged and turned into null, the same value a
                // refused permission returns.
                LogExceptions.LogThis(_className, "GetAllCustomers", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns all non-staff rows whose StoreID equals the current GlobalSettingsClass.StoreID,
        /// leaving out the regular and kiosk customer IDs. This method makes no permission check
        /// and adds no computed columns or ordering.
        /// </summary>
        public static DataTable GetAllJustCustomersOfThisStore()
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // A row with a NULL StoreID fails the equality test, so it never appears here. The
                // companion method for other stores picks such rows up instead.
                SqlDataAdapter dr = new SqlDataAdapter("SELECT * FROM tblCS WHERE CSID <> '" + BaseObjects.RegularCustomerID.ToString() +
                    "' AND CSID <> '" + BaseObjects.KioskCustomerID.ToString() + "' AND StoreID = '" + GlobalSettingsClass.StoreID.ToString() +
                    "' AND IsPersonel = 'False'", cn);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllJustCustomersOfThisStore", ex, true);
                return null;
            }
        }

        /// <summary>
        /// This is the complement of GetAllJustCustomersOfThisStore within non-staff rows. It
        /// returns rows whose StoreID differs from the current store or is NULL, minus the regular
        /// and kiosk IDs.
        /// </summary>
        public static DataTable GetAllJustCustomersOfAnotherStores()
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // The StoreID test is grouped in parentheses, so rows with a NULL StoreID are kept
                // while the regular, kiosk and staff exclusions still apply to every row.
                SqlDataAdapter dr = new SqlDataAdapter("SELECT * FROM tblCS WHERE CSID <> '" + BaseObjects.RegularCustomerID.ToString() +
                    "' AND CSID <> '" + BaseObjects.KioskCustomerID.ToString() + "' AND ([" + Fields.StoreID.ToString() + "] <> '" + GlobalSettingsClass.StoreID.ToString() +
                    "' OR [" + Fields.StoreID.ToString() + "] IS NULL) AND [" + Fields.IsPersonel.ToString() + "] = 'False'", cn);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllJustCustomersOfThisStore", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns a table with the one non-staff row whose CSID matches, or with zero rows when
        /// the ID is unknown or belongs to a staff row. It uses the same computed FullName and CL1
        /// to CL3 columns as the customer list.
        /// </summary>
        public static DataTable GetCS(System.Guid csID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Customers, UserAllowsEnum.AllowSelect, "مشتریان"))
                    return null;
                // The Guid is written into the SQL as a quoted string, and SQL Server converts it
                // for comparison with the uniqueidentifier column.
                string sq = "SELECT *, [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "], " +
                    "ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, " +
                    "ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, " +
                    "ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, " +
                    "CP1, CP2, CP3, CPLN1, CPLN2, CPLN3 FROM tblCS WHERE [" + Fields.CSID.ToString() + "] = '" + csID.ToString() + "' AND [" + Fields.IsPersonel.ToString() + "] = 'False'";
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dr = new SqlDataAdapter(sq, cn);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCS", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Fetches one range of customers through the stored procedure GetAllJustCustomerRange,
        /// using the class fields _start and _end to decide whether the cached table can be reused.
        /// </summary>
        public static DataTable GetAllJustCustomers(long start, long end, bool force)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Customers, UserAllowsEnum.AllowSelect, "مشتریان"))
                    return null;
                // A new query runs when the cached table is null, when either bound differs from
                // the previous call, or when force is true. For example, after a call with (1,
                // 50), a second call with (1, 50, false) returns _dtAllJustCustomers, while (1,
                // 100, false) queries again and records 1 and 100.
                if ((_dtAllJustCustomers == null || _start != start || _end != end) || force)
                {
                    _start = start;
                    _end = end;
                    // Both bounds are passed as quoted strings, and SQL Server converts them to
                    // the procedure's parameter types.
                    string sq = "EXEC GetAllJustCustomerRange @Start = '" + start.ToString() + "', @End = '" + end.ToString() + "'";
                    SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                    SqlDataAdapter dr = new SqlDataAdapter(sq, cn);
                    DataTable dt = new DataTable();
                    dr.Fill(dt);
                    // The freshly filled table is returned directly, so the cached-path result
                    // depends only on what _dtAllJustCustomers holds.
                    return dt;
                }
                else
                    return _dtAllJustCustomers;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllJustCustomers", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Returns supplier rows other than the fixed unknown-supplier ID, sorted by FullName. When
        /// checkActivity is true, only active rows are returned.
        /// </summary>
        public static DataTable GetAllJustSupplier(bool checkActivity)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowSelect, "تامین کنندگان"))
                    return null;
                string sq;
                if (checkActivity)
                {
                    // OurReminderCredit is derived per row as OurCredit minus OurUsageCredit. For
                    // example, 1000 and 300 give 700, and a NULL in either column gives NULL.
                    sq = "SELECT *, [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "], [" + Fields.OurCredit.ToString() +
                        "] - [" + Fields.OurUsageCredit.ToString() + "] AS [" + Fields.OurReminderCredit.ToString() + "] " +
                        "FROM tblCS WHERE [" + Fields.IsSupplier.ToString() + "] = 'True' AND  [" + Fields.CSID.ToString() + "] <> '" + BaseObjects.UnKnownSupplierID.ToString() + "' AND [" + Fields.Active.ToString() + "] = 'True'" +
                        "ORDER BY " + Fields.FullName.ToString();
                }
                else
                {
                    sq = "SELECT *, [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "], [" + Fields.OurCredit.ToString() +
                        "] - [" + Fields.OurUsageCredit.ToString() + "] AS [" + Fields.OurReminderCredit.ToString() + "] " +
                        "FROM tblCS WHERE [" + Fields.IsSupplier.ToString() + "] = 'True' AND  [" + Fields.CSID.ToString() + "] <> '" + BaseObjects.UnKnownSupplierID.ToString() + "'" +
                        "ORDER BY " + Fields.FullName.ToString();
                }

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dr = new SqlDataAdapter(sq, cn);
                // The table is named "Supplier", unlike the unnamed tables the other list methods
                // return, which matters to code that looks tables up by name.
                DataTable dt = new DataTable("Supplier");
                dr.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCustomers", ex, true);
                return null;
            }
        }

        public static DataTable GetAllJustAnoutherSupplier(bool checkActivity)
        {
            try
            {
                return null;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllJustAnoutherSupplier", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Lists customers and suppliers together when the user may see both; when only one is
        /// allowed, the call falls back to that one list.
        /// </summary>
        public static DataTable GetAllCS(bool checkActivity)
        {
            try
            {
                // The two permission checks pass false as a fourth argument and read the results
                // as booleans, so this method decides which of the four cases applies and shows
                // its own messages.
                var allowCustomer = CheckUserPermission.CheckPermission(ClassesNameEnum.Customers, UserAllowsEnum.AllowSelect, _sectionName, false);
                var allowSupplier = CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowSelect, _sectionName, false);
                // Neither permission shows an error message box and returns null.
                if (!allowCustomer && !allowSupplier)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("شما اجازه مشاهده اطلاعات قسمت (طرف حسابها) را ندارید", "محدودیت دسترسی", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return null;
                }
                else if (allowCustomer && allowSupplier)
                {
                    // With both permissions, the query leaves out the regular customer, the kiosk
                    // customer, the unknown supplier and staff rows. It does not filter on
                    // IsCustomer or IsSupplier, so every other kind of row in tblCS, including
                    // cart rows, is returned.
                    string sq;
                    if (checkActivity)
                    {
                        sq = "SELECT *, [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "], " +
                            "ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, " +
                            "ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, " +
                            "ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, " +
                            "CP1, CP2, CP3, CPLN1, CPLN2, CPLN3 FROM tblCS WHERE CSID <> '" + BaseObjects.RegularCustomerID.ToString() +
                            "' AND CSID <> '" + BaseObjects.KioskCustomerID.ToString() + "' " +
                            "AND [" + Fields.CSID.ToString() + "] <> '" + BaseObjects.UnKnownSupplierID.ToString() + "' AND [" + Fields.Active.ToString() + "] = 'True' " +
                            "AND [" + Fields.IsPersonel.ToString() + "] = 'False'" + "ORDER BY " + Fields.FullName.ToString();
                    }
                    else
                    {
                        sq = "SELECT *, [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "], " +
                            "ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, " +
                            "ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, " +
                            "ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, " +
                            "CP1, CP2, CP3, CPLN1, CPLN2, CPLN3 FROM tblCS WHERE CSID <> '" + BaseObjects.RegularCustomerID.ToString() +
                            "' AND CSID <> '" + BaseObjects.KioskCustomerID.ToString() + "' " +
                            "AND [" + Fields.CSID.ToString() + "] <> '" + BaseObjects.UnKnownSupplierID.ToString() + "' AND [" + Fields.IsPersonel.ToString() + "] = 'False'" +
                            "ORDER BY " + Fields.FullName.ToString();
                    }
                    SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                    SqlDataAdapter dr = new SqlDataAdapter(sq, cn);
                    DataTable dt = new DataTable();
                    dr.Fill(dt);
                    return dt;
                }
                else if (allowCustomer)
                {
                    // With only the customer permission, the user is told that the supplier part
                    // is hidden, and the customer-only list is returned instead of null.
                    MyMessageBoxNamespace.MyMessageBox.Show("شما اجازه مشاهده اطلاعات قسمت (تامین کنندگان) را ندارید", "محدودیت دسترسی", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return CSClass.GetAllJustCustomers(checkActivity);
                }
                else if (allowSupplier)
                {
                    // With only the supplier permission, the user is told that the customer part
                    // is hidden, and GetAllJustSupplier supplies the rows. That method runs its
                    // own permission check again.
                    MyMessageBoxNamespace.MyMessageBox.Show("شما اجازه مشاهده اطلاعات قسمت (مشتریان) را ندارید", "محدودیت دسترسی", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return CSClass.GetAllJustSupplier(checkActivity);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCS", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns every row flagged IsCart, with no permission check, no activity filter and no
        /// ordering.
        /// </summary>
        public static DataTable GetAllCart()
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dr = new SqlDataAdapter("SELECT * FROM tblCS WHERE [" + Fields.IsCart.ToString() + "] = 'True'", cn);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCart", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Reports whether any tblCS row already uses the given CSCode. It returns true for a count
        /// of one or more, and false for a count of zero, a null scalar or any error.
        /// </summary>
        public static bool CheckDuplicatCode(long csCode)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand("SELECT COUNT(*) FROM tblCS WHERE [" + Fields.CSCode.ToString() + "] = '" + csCode.ToString() + "'", cn);
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                object sqlResult = cm.ExecuteScalar();
                // COUNT(*) always yields a row, so the null test only guards against an unexpected
                // scalar. A value that int.TryParse rejects leaves totalRecords at 0 and falls
                // through to false.
                if (sqlResult != null)
                {
                    int totalRecords;
                    int.TryParse(sqlResult.ToString(), out totalRecords);
                    if (totalRecords > 0)
                        return true;
                }
                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                // A failed query is logged and reported as "not a duplicate", so callers treat
                // errors the same as a free code.
                return false;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "CheckDuplicatCode", ex, true);
                return false;
            }
        }

        /// <summary>
        /// Reports whether any stored CellPhone contains the given text. Unlike the code check,
        /// this is a substring match, not equality.
        /// </summary>
        public static bool CheckDuplicatCellPhone(string cellPhone)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // The value is passed as a parameter and wrapped in '%' on the server. For
                // example, "555" matches a stored number such as "0555123". An empty or null input
                // becomes '%%', which matches every row with a non-null CellPhone.
                SqlCommand cm = new SqlCommand("SELECT COUNT(*) FROM tblCS WHERE [" + Fields.CellPhone.ToString() + "] LIKE '%' + @CellPhone + '%'", cn);
                // A null argument is replaced with an empty string because AddWithValue would
                // otherwise send a parameter with no value.
                cm.Parameters.AddWithValue("@CellPhone", cellPhone ?? string.Empty);
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                object sqlResult = cm.ExecuteScalar();
                if (sqlResult != null)
                {
                    int totalRecords;
                    int.TryParse(sqlResult.ToString(), out totalRecords);
                    if (totalRecords > 0)
                        return true;
                }
                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                return false;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "CheckDuplicatCellPhone", ex, true);
                return false;
            }
        }

        /// <summary>
        /// Returns Name + ' ' + LName for the first row with the given CSCode, or an empty string
        /// when no row matches or the query fails.
        /// </summary>
        public static string GetCSName(long csCode)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dr = new SqlDataAdapter("SELECT [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() +
                    "] FROM tblCS WHERE [" + Fields.CSCode.ToString() + "] = '" + csCode.ToString() + "'", cn);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // A NULL FullName, which occurs when either name part is NULL, comes back as
                    // DBNull, and DBNull.ToString() gives an empty string. Callers therefore get
                    // "" both for a missing row and for a row with an incomplete name.
                    return dt.Rows[0][Fields.FullName.ToString()].ToString();
                }
                else
                {
                    // An empty string is the "not found" signal shared by all the name lookups
                    // here.
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSName By Code", ex, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Behaves like the code-based overload, but matches on CSID.
        /// </summary>
        public static string GetCSName(System.Guid csid)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dr = new SqlDataAdapter("SELECT [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() +
                    "] FROM tblCS WHERE [" + Fields.CSID.ToString() + "] = '" + csid.ToString() + "'", cn);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0][Fields.FullName.ToString()].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSName By ID", ex, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns only the Name column for the given CSID, or "" when no row matches, the value is
        /// NULL, or the query fails.
        /// </summary>
        public static string GetCSFName(System.Guid csid)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dr = new SqlDataAdapter("SELECT [" + Fields.Name.ToString() + "] FROM tblCS WHERE [" + Fields.CSID.ToString() + "] = '" + csid.ToString() + "'", cn);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0][Fields.Name.ToString()].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSName By ID", ex, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns only the LName column for the given CSID, with the same empty-string fallbacks
        /// as GetCSFName.
        /// </summary>
        public static string GetCSLName(System.Guid csid)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dr = new SqlDataAdapter("SELECT [" + Fields.LName.ToString() + "] FROM tblCS WHERE [" + Fields.CSID.ToString() + "] = '" + csid.ToString() + "'", cn);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0][Fields.LName.ToString()].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSName By ID", ex, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Finds a name by a partial phone match across CellPhone, Phone1 and Phone2, and returns
        /// the first matching row's FullName.
        /// </summary>
        public static string GetCSName(string phone)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // The N'%' literals keep the pattern in Unicode. Without ORDER BY, SQL Server does
                // not define which of several matching rows comes first, so a short input that
                // matches many rows can return any of them.
                SqlDataAdapter dr = new SqlDataAdapter("SELECT [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() +
                    "] FROM tblCS WHERE [" + Fields.CellPhone.ToString() + "] LIKE N'%' + @Phone + N'%' " +
                    "OR [" + Fields.Phone1.ToString() + "] LIKE N'%' + @Phone + N'%' " +
                    "OR [" + Fields.Phone2.ToString() + "] LIKE N'%' + @Phone + N'%'", cn);
                dr.SelectCommand.Parameters.AddWithValue("@Phone", phone ?? string.Empty);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Only the first matched row is used, and further matches are ignored.
                    return dt.Rows[0][Fields.FullName.ToString()].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSName By Phone", ex, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the CSID of the first row whose CellPhone, Phone1 or Phone2 exactly equals the
        /// input, or Guid.Empty when nothing matches or the query fails.
        /// </summary>
        public static Guid GetCSIDByPhone(string phone)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // This lookup uses equality, unlike GetCSName(string), so a partial number finds
                // nothing here.
                SqlDataAdapter dr = new SqlDataAdapter("SELECT [" + Fields.CSID.ToString() + "] FROM tblCS WHERE [" + Fields.CellPhone.ToString() + "] = @Phone " +
                    "OR [" + Fields.Phone1.ToString() + "] = @Phone OR [" + Fields.Phone2.ToString() + "] = @Phone", cn);
                dr.SelectCommand.Parameters.AddWithValue("@Phone", phone ?? string.Empty);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // The cast expects a uniqueidentifier value. A NULL CSID would throw, and the
                    // catch would turn it into Guid.Empty.
                    return (Guid)dt.Rows[0][Fields.CSID.ToString()];
                }
                else
                {
                    return Guid.Empty;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSIDByPhone", ex, true);
                return Guid.Empty;
            }

        }

        /// <summary>
        /// Maps a row's Type and Sex to one of four fixed prefix strings, compared against values
        /// from MyStrings.Default. It returns "" when the row is missing, the Type matches neither
        /// setting, or a person's Sex value is non-empty and unrecognised.
        /// </summary>
        public static string GetCSSex(Guid csID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dr = new SqlDataAdapter("SELECT [" + Fields.Sex.ToString() + "], [" + Fields.Type.ToString() + "] FROM tblCS WHERE [" + Fields.CSID.ToString() + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Both values are trimmed before comparison, so padded values in fixed-width
                    // columns still match the settings strings.
                    string itemCSSex = dt.Rows[0][Fields.Sex.ToString()].ToString().Trim();
                    string itemCSType = dt.Rows[0][Fields.Type.ToString()].ToString().Trim();
                    // The Type is checked first. For a legal entity, Sex is not consulted at all.
                    if (itemCSType == ValvoTo.Properties.MyStrings.Default.Person)
                    {
                        if (itemCSSex == ValvoTo.Properties.MyStrings.Default.Male)
                        {
                            return "جناب آقای";
                        }
                        else if (itemCSSex == ValvoTo.Properties.MyStrings.Default.Fmale)
                        {
                            return "سرکار خانم";
                        }
                        else if (itemCSSex == string.Empty)
                        {
                            return "آقای/خانم";
                        }
                    }
                    else if (itemCSType == ValvoTo.Properties.MyStrings.Default.Legalperson)
                    {
                        return "شرکت/فروشگاه";
                    }
                }
                else
                {
                    return string.Empty;
                }
                // This return is reached when the row exists but no branch above returned, for
                // example when Type is a person and Sex holds an unrecognised non-empty value.
                return string.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSName By ID", ex, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds a display string from the prefix word, Name and LName. The layout depends on
        /// whether Type is a person or a legal entity, and "" is returned for a missing row, an
        /// unmatched Type or an error.
        /// </summary>
        public static string GetCSNameWithSex(Guid csID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dr = new SqlDataAdapter("SELECT [" + Fields.Sex.ToString() + "], [" + Fields.Type.ToString() + "], [" + Fields.Name.ToString() +
                    "], [" + Fields.LName.ToString() + "] FROM tblCS WHERE [" + Fields.CSID.ToString() + "] = '" + csID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                dr.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    string itemCSSex = dt.Rows[0][Fields.Sex.ToString()].ToString().Trim();
                    string itemCSType = dt.Rows[0][Fields.Type.ToString()].ToString().Trim();
                    string itemCSName = dt.Rows[0][Fields.Name.ToString()].ToString().Trim();
                    string itemCSLName = dt.Rows[0][Fields.LName.ToString()].ToString().Trim();
                    // Unlike GetCSSex, an unrecognised non-empty Sex value is kept as it is and
                    // used as the prefix instead of being dropped.
                    if (itemCSSex == ValvoTo.Properties.MyStrings.Default.Male)
                    {
                        itemCSSex = "جناب آقای";
                    }
                    else if (itemCSSex == ValvoTo.Properties.MyStrings.Default.Fmale)
                    {
                        itemCSSex = "سرکار خانم";
                    }
                    else if (itemCSSex == string.Empty)
                    {
                        itemCSSex = "آقای/خانم";
                    }
                    // For a person, the result is prefix, Name and LName joined by single spaces.
                    // If Name is empty, the Trim on the next line collapses the double space, so
                    // prefix "P", Name "" and LName "L" give "P L".
                    if (itemCSType == ValvoTo.Properties.MyStrings.Default.Person)
                    {
                        itemCSSex = itemCSSex + " " + itemCSName;
                        itemCSSex = itemCSSex.Trim() + " " + itemCSLName;
                        return itemCSSex;
                    }
                    else if (itemCSType == ValvoTo.Properties.MyStrings.Default.Legalperson)
                    {
                        // For a legal entity, the fixed prefix is followed by Name. When LName is
                        // present, a separator, the Sex-derived word and LName are appended, so
                        // Name "N", LName "L" and prefix "P" give the fixed text, "N", then "، P
                        // L".
                        string res = "شرکت/فروشگاه ";
                        if (itemCSName != string.Empty)
                            res += itemCSName;
                        // LName is only added when it is non-empty, and the final Trim removes the
                        // trailing space left when Name and LName are both empty.
                        if (itemCSLName != string.Empty)
                            res += "، " + itemCSSex + " " + itemCSLName;
                        return res.Trim();
                    }
                }
                else
                {
                    return string.Empty;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSName By ID", ex, true);
                return string.Empty;
            }
        }
    }
}
