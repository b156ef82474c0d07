/*
 * Reads and writes cash records in the tblCash table and related tables through static methods.
 * Each method opens its own SqlConnection, and most check the current user's permission first.
 * Insert and Update call stored procedures that report failure by returning -1 together with an
 * Error output text. Insert can also create an opening ledger entry through MoeinClass and then
 * write that entry's id back to the new row. Two static caches are kept across calls: the cash
 * chosen for this machine, cleared by RefreshSelectedCash, and the store of that cash, cleared by
 * ResetStore.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using RV2;

namespace ValvoTo.Classes.Cash
{
    public class CashClass
    {
        /// <summary>
        /// Section label passed to every CheckPermission call in this class.
        /// </summary>
        private const string _sectionName = "صندوق ها";
        /// <summary>
        /// Source name given to LogExceptions.LogThis by every catch block here.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Cash.ToString();


        #region Fields

        /// <summary>
        /// Each member's name, through ToString, is used as a stored procedure parameter name and
        /// as a column name in the inline SQL. Renaming a member changes the SQL that is sent.
        /// </summary>
        public enum Fields
        {
            CashID,
            CashName,
            CreateDate,
            UserID,
            FirstAccount,
            Active,
            FirstAccountMoeinID,
            OpenJustQuickSale,
            DontNewAndExit
        }

        #endregion



        #region Properties

        /// <summary>
        /// Guid.Empty means "not loaded yet". The getter below fills the value on first read, and
        /// RefreshSelectedCash sets it back to Guid.Empty.
        /// </summary>
        private static Guid _selectedCash = Guid.Empty;
        public static Guid SelectedCash
        {
            set { _selectedCash = value; }
            // Lazy lookup: the database is only queried while the cached value is Guid.Empty. If
            // GetSelectedCash finds no row it returns Guid.Empty, so every later read queries
            // again until a row exists or a value is set.
            get { return _selectedCash != Guid.Empty ? _selectedCash : (_selectedCash = GetSelectedCash()); }
        }

        /// <summary>
        /// Process-wide value; nothing in this class reads or writes it.
        /// </summary>
        public static string CurrentCashName { get; set; }

        public static bool OpenJustQuickSale { get; set; }

        public static bool DontNewAndExit { get; set; }

        #endregion

        #region Methods

        #region Public methods

        /// <summary>
        /// Insert cash record
        /// </summary>
        /// <param name="cashName">Cash name</param>
        /// <param name="account">first account</param>
        /// <param name="active">activity state</param>
        public static MethodReturn Insert(string cashName, long account, bool active, bool openJustQuickSale, bool dontNewAndExit)
        {
            var methodReturn = new MethodReturn();

            try
            {
                // A denied permission returns WorkProperly false, and this method sets no Message
                // for it.
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.Cash, UserAllowsEnum.AllowInsert, _sectionName) == false)
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertCash]"
                };

                cmd.Parameters.Add(new SqlParameter(Fields.CashName.ToString(), cashName));
                cmd.Parameters.Add(new SqlParameter(Fields.FirstAccount.ToString(), account));
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));
                cmd.Parameters.Add(new SqlParameter(Fields.OpenJustQuickSale.ToString(), openJustQuickSale));
                cmd.Parameters.Add(new SqlParameter(Fields.DontNewAndExit.ToString(), dontNewAndExit));


                var prm = cmd.Parameters.Add(Fields.CashID.ToString(), SqlDbType.UniqueIdentifier);
                prm.Direction = ParameterDirection.Output;

                prm = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                prm.Direction = ParameterDirection.Output;

                prm = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                prm.Direction = ParameterDirection.ReturnValue;

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();

                if (prm.Value != null)
                {
                    // If the value is not an integer, TryParse leaves 0. 0 is not -1, so it goes
                    // to the success branch below.
                    int.TryParse(prm.Value.ToString(), out var spReturnValue);
                    if (spReturnValue == -1)
                    {
                        if (cmd.Parameters[GlobalEnum.Error.ToString()].Value != null)
                            methodReturn.Message = cmd.Parameters[GlobalEnum.Error.ToString()].Value
                                .ToString();
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // Success also needs a real Guid in the output. A DBNull there falls to
                        // the else branch and WorkProperly stays false.
                        if (cmd.Parameters[Fields.CashID.ToString()].Value is Guid)
                        {
                            methodReturn.InsertedRowID = (Guid) cmd.Parameters[Fields.CashID.ToString()].Value;
                            methodReturn.WorkProperly = true;

                            // A positive opening amount, for example 500000, posts a ledger entry
                            // for this cash with that amount. An amount of 0 or less posts
                            // nothing.
                            if (account > 0)
                            {
                                var insertMoeinResult = Moein.MoeinClass.Insert("موجودی ابتدای دوره", 0, account, (int)DBTables.Cash, methodReturn.InsertedRowID, 0, Guid.Empty,
                                    0, Guid.Empty, Guid.Empty, false);
                                // The ledger result only decides whether its id is linked to the
                                // cash row. The Insert result stays successful either way.
                                if (insertMoeinResult.WorkProperly && insertMoeinResult.InsertedRowID != Guid.Empty)
                                {
                                    InsertFirstAccountMoeinID(methodReturn.InsertedRowID, insertMoeinResult.InsertedRowID);
                                }
                            }
                        }
                        else
                        {
                            methodReturn.WorkProperly = false;
                        }
                    }
                }

                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Insert", ex);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Update cash record
        /// </summary>
        /// <param name="cashID">Target cash</param>
        /// <param name="cashName">Cash name</param>
        /// <param name="active">activity state</param>
        public static MethodReturn Update(Guid cashID, string cashName, bool active, bool openJustQuickSale, bool dontNewAndExit)
        {
            var methodReturn = new MethodReturn();

            try
            {
                // Same permission rule as Insert, checked against the update right.
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.Cash, UserAllowsEnum.AllowUpdate, _sectionName) == false)
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateCash]"
                };

                cmd.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), cashID));
                cmd.Parameters.Add(new SqlParameter(Fields.CashName.ToString(), cashName));
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));
                cmd.Parameters.Add(new SqlParameter(Fields.OpenJustQuickSale.ToString(), openJustQuickSale));
                cmd.Parameters.Add(new SqlParameter(Fields.DontNewAndExit.ToString(), dontNewAndExit));


                var prm = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                prm.Direction = ParameterDirection.Output;

                prm = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                prm.Direction = ParameterDirection.ReturnValue;

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();

                // prm is the return-value parameter here as well. A return of -1 copies the Error
                // output into Message.
                if (prm.Value != null)
                {
                    int.TryParse(prm.Value.ToString(), out var spReturnValue);
                    if (spReturnValue == -1)
                    {
                        if (cmd.Parameters[GlobalEnum.Error.ToString()].Value != null)
                            methodReturn.Message = cmd.Parameters[GlobalEnum.Error.ToString()].Value
                                .ToString();
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // The update's own id is placed in InsertedRowID so callers can treat
                        // Insert and Update results the same way.
                        methodReturn.InsertedRowID = cashID;
                        methodReturn.WorkProperly = true;
                    }
                }

                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Update", ex);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Delete a cash record
        /// </summary>
        /// <param name="cashID">Target cash</param>
        public static MethodReturn Delete(Guid cashID)
        {
            var methodReturn = new MethodReturn();

            try
            {
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.Cash, UserAllowsEnum.AllowDelete, _sectionName) == false)
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                // callByLogin true skips the select-permission check, and checkActivity true
                // counts only active cashes. If the query fails it returns null, and the guard
                // below is then skipped.
                var cashTable = GetAllCash(true,true);
                // With exactly one active cash, every delete is refused, whether or not cashID is
                // that cash. With two or more active cashes, the delete goes ahead.
                if (cashTable != null && cashTable.Rows.Count == 1)
                {
                    methodReturn.Message = "وجود حداقل یک صندوق فعال الزامیست";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                // The Guid is written into the SQL as a quoted string literal. If no row matches,
                // nothing is deleted and the method still reports success.
                var command = new SqlCommand("DELETE tblCash WHERE [" + Fields.CashID + "] = " + "'" + cashID + "'", cn);

                if (cn.State != ConnectionState.Open)
                    cn.Open();
                command.ExecuteScalar();

                if (cashTable != null) cashTable.Dispose(); cashTable = null;

                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                methodReturn.WorkProperly = true;
                return methodReturn;
            }
            catch (Exception ex)
            {
                // SQL Server uses this message text when a delete breaks a constraint, for example
                // when rows in other tables still refer to this cash. That case returns a fixed
                // user message and is not logged.
                if (ex.Message.StartsWith("The DELETE statement conflicted"))
                {
                    methodReturn.Message = "اسنادی به نام این صندوق وجود دارد و شما مجاز به حذف آن نیستید";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                LogExceptions.LogThis(_className, "Delete", ex);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }
        /// <summary>
        /// Inserts the first account moein id.
        /// </summary>
        /// <param name="cashID">The cash ID.</param>
        /// <param name="moeinID">The moein ID.</param>
        public static void InsertFirstAccountMoeinID(Guid cashID, Guid moeinID)
        {
            // Errors are logged and swallowed, so the caller cannot tell whether the link was
            // written.
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                // Stores the ledger entry id in the FirstAccountMoeinID column of the matching
                // cash row.
                var command = new SqlCommand("UPDATE tblCash SET [" + Fields.FirstAccountMoeinID + "] = '" + moeinID + "' WHERE [" + Fields.CashID + "] = '" + cashID + "'", cn);

                if (cn.State != ConnectionState.Open)
                    cn.Open();
                command.ExecuteNonQuery();

                if (cn.State != ConnectionState.Closed)
                    cn.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "InsertFirstAccountMoeinID", ex);
            }
        }
        /// <summary>
        /// Get list of all cashs
        /// </summary>
        public static DataTable GetAllCash(bool callByLogin, bool checkActivity)
        {
            try
            {
                // With callByLogin true the permission check is skipped, so this can run before
                // any user's rights apply. A denied check returns null, the same as a query error.
                if (!callByLogin && CheckUserPermission.CheckPermission(ClassesNameEnum.Cash, UserAllowsEnum.AllowSelect, _sectionName) == false)
                    return null;

                string query;

                // SQL Server converts the string 'True' to bit 1 for this comparison, so only
                // active rows are returned.
                if (checkActivity)
                    query = "SELECT dbo.tblCash.*, dbo.tblUsers.UserName FROM dbo.tblCash INNER JOIN dbo.tblUsers ON dbo.tblCash.UserID = dbo.tblUsers.UserID " +
                            " WHERE tblCash.[" + Fields.Active + "] = 'True'";
                else
                    query = "SELECT dbo.tblCash.*, dbo.tblUsers.UserName FROM dbo.tblCash INNER JOIN dbo.tblUsers ON dbo.tblCash.UserID = dbo.tblUsers.UserID";

                // SqlDataAdapter.Fill opens the closed connection itself and closes it again
                // afterwards, so no explicit Open or Close is needed.
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var da = new SqlDataAdapter(query, cn);
                var dt = new DataTable();
                da.Fill(dt);

                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCash", ex);
                return null;
            }
        }

        /// <summary>
        /// Get cash values
        /// </summary>
        /// <param name="cashID">Target cash</param>
        public static DataTable GetCash(Guid cashID)
        {
            try
            {
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.Cash, UserAllowsEnum.AllowSelect, _sectionName) == false)
                    return null;

                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                // Returns a table with zero rows or one row for the given id, plus the creating
                // user's name from tblUsers.
                var da = new SqlDataAdapter("SELECT dbo.tblCash.*, dbo.tblUsers.UserName FROM dbo.tblCash INNER JOIN dbo.tblUsers ON dbo.tblCash.UserID = dbo.tblUsers.UserID " +
                    "WHERE [" + Fields.CashID + "] = " + "'" + cashID + "'", cn);
                var dt = new DataTable();
                da.Fill(dt);

                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCash", ex);
                return null;
            }
        }

        /// <summary>
        /// Get cash activity
        /// </summary>
        /// <param name="cashID">Target cash</param>
        public static bool GetCashActivity(Guid cashID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var da = new SqlDataAdapter("SELECT [" + Fields.Active + "] FROM dbo.tblCash WHERE [" + Fields.CashID + "] = " + "'" + cashID + "'", cn);
                var dt = new DataTable();
                da.Fill(dt);

                // A missing row returns false, the same as an inactive cash or an error.
                if (dt.Rows.Count > 0)
                {
                    // A bit column gives "True" or "False" through ToString. DBNull gives an empty
                    // string, which fails to parse and leaves false.
                    bool.TryParse(dt.Rows[0][0].ToString(), out var active);
                    return active;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCashActivity", ex);
                return false;
            }
        }

        /// <summary>
        /// Get cash Name
        /// </summary>
        /// <param name="cashID">Target cash</param>
        public static string GetCashName(Guid cashID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var da = new SqlDataAdapter("SELECT [" + Fields.CashName + "] FROM tblCash WHERE [" + Fields.CashID + "] = " + "'" + cashID + "'", cn);
                var d = new DataTable();
                da.Fill(d);

                // An unknown id and a failed query both give string.Empty, so callers cannot tell
                // the two apart.
                return d.Rows.Count > 0 ? d.Rows[0][0].ToString() : string.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCashName", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Get Cash Amount
        /// </summary>
        /// <param name="cashID">Target cash</param>
        public static long GetCashAmount(Guid cashID)
        {
            // This method has no try block, so database errors reach the caller instead of being
            // logged here.
            var cn = new SqlConnection(DataBaseClass.ConnectionString);
            // Only cash documents that are still open count: CloseDate is NULL or an empty string.
            var da = new SqlDataAdapter("SELECT [" + CashDocClass.Fields.Amount + "] FROM tblCashDocs WHERE [" + CashDocClass.Fields.CashID + "] = '" + cashID + "' AND" +
                                        " ([" + CashDocClass.Fields.CloseDate + "] IS NULL OR [" + CashDocClass.Fields.CloseDate + "] = '')", cn);
            var d = new DataTable();
            da.Fill(d);

            // Only the first returned row is read. There is no ORDER BY, so when several open
            // documents match, the server decides which amount is used.
            if (d.Rows.Count > 0)
            {
                long.TryParse(d.Rows[0][CashDocClass.Fields.Amount.ToString()].ToString(), out var amount);
                return amount;
            }
            return 0;
        }

        /// <summary>
        /// Finds which cash this machine uses from tblCashsUsage, where rows are keyed by a
        /// hardware id string.
        /// </summary>
        private static Guid GetSelectedCash()
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                // Moves older rows keyed only by the PCC code onto the key that adds the machine
                // name. For example, with code ABC and machine POS1, a row keyed "ABC" becomes
                // "ABCPOS1". It must run before the select below so those rows are found.
                var cmd = new SqlCommand("UPDATE tblCashsUsage SET [HardWareID] = @NewHardWareID WHERE [HardWareID] = @OldHardWareID", cn);
                cmd.Parameters.AddWithValue("@NewHardWareID", PCCCodeClass.GetPccCode + Environment.MachineName);
                cmd.Parameters.AddWithValue("@OldHardWareID", PCCCodeClass.GetPccCode + string.Empty);

                if (cn.State != ConnectionState.Open)
                    cn.Open();
                cmd.ExecuteNonQuery();

                if (cn.State != ConnectionState.Closed)
                    cn.Close();


                // The connection was closed above; Fill opens it again for this query.
                var da = new SqlDataAdapter("SELECT [CashID] FROM tblCashsUsage WHERE [HardWareID] = @HardWareID", cn);
                da.SelectCommand.Parameters.AddWithValue("@HardWareID", PCCCodeClass.GetPccCode + Environment.MachineName);
                var dt = new DataTable();
                da.Fill(dt);

                // A DBNull CashID makes the cast throw. The catch then returns Guid.Empty.
                return dt.Rows.Count > 0 ? (Guid) dt.Rows[0][0] : Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetSelectedCash", ex);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Only the cache is cleared. The next read of SelectedCash queries tblCashsUsage again.
        /// </summary>
        public static void RefreshSelectedCash()
        {
            _selectedCash = Guid.Empty;
        }

        /// <summary>
        /// COUNT(*) always returns one row, so the zero-row branch below is reached only if no row
        /// comes back.
        /// </summary>
        public static int GetActiveCashCount()
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                // Counts active cashes with the same 'True' bit comparison that GetAllCash uses.
                var da = new SqlDataAdapter("SELECT COUNT(*) FROM dbo.tblCash WHERE [" + Fields.Active + "] = 'True'", cn);
                var dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    int.TryParse(dt.Rows[0][0].ToString(), out var count);
                    return count;
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetActiveCashCount", ex);
                return 0;
            }
        }

        /// <summary>
        /// Cache for GetStoreOfCurrentCash only. Changing SelectedCash does not clear it;
        /// ResetStore does.
        /// </summary>
        private static Guid _store = Guid.Empty;

        /// <summary>
        /// Reads tblCashStore directly each time and does not touch the _store cache.
        /// </summary>
        public static Guid GetStoreOfACash(Guid cashID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var da = new SqlDataAdapter("SELECT StoreID FROM tblCashStore WHERE CashID = '" + cashID + "'", cn);
                var dt = new DataTable();
                da.Fill(dt);

                // Returns Guid.Empty when there is no mapping row or when StoreID is DBNull.
                return dt.Rows.Count > 0 && dt.Rows[0][0] is Guid ? (Guid) dt.Rows[0][0] : Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetStore GET", ex);
                return Guid.Empty;
            }
        }

        public static Guid GetStoreOfCurrentCash()
        {
            try
            {
                // A Guid.Empty result is not kept as an answer, so a cash with no store is looked
                // up again on every call.
                if (_store == Guid.Empty)
                {
                    // When GetStoreCount returns exactly 2, BaseObjects.SaleStoreID is used and
                    // tblCashStore is not read.
                    if (Store.StoreClass.GetStoreCount() == 2)
                    {
                        _store = BaseObjects.SaleStoreID;
                    }
                    else
                    {
                        var cn = new SqlConnection(DataBaseClass.ConnectionString);
                        // Reading SelectedCash here can start GetSelectedCash's database lookup if
                        // that value is not cached yet.
                        var da = new SqlDataAdapter("SELECT StoreID FROM tblCashStore WHERE CashID = '" + SelectedCash + "'", cn);
                        var dt = new DataTable();
                        da.Fill(dt);

                        _store = dt.Rows.Count > 0 && dt.Rows[0][0] is Guid ? (Guid) dt.Rows[0][0] : Guid.Empty;
                    }
                }

                return _store;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetStore GET", ex);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Call this after the selected cash changes so the next GetStoreOfCurrentCash looks the
        /// store up again.
        /// </summary>
        public static void ResetStore()
        {
            _store = Guid.Empty;
        }

        /// <summary>
        /// Removes every machine's saved cash choice from tblCashsUsage. The in-memory
        /// _selectedCash is left as it is, so RefreshSelectedCash is needed for this process to
        /// query again.
        /// </summary>
        public static void ClearCashs(bool showMessage)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand("DELETE tblCashsUsage", cn);

                if (cn.State != ConnectionState.Open)
                    cn.Open();
                command.ExecuteNonQuery();

                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                // The confirmation is shown only when the delete did not throw.
                if (showMessage)
                    MyMessageBoxNamespace.MyMessageBox.Show("انجام شد", "Clear Cash", MyMessageBoxNamespace.MyMessageBoxIcon.Info);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "ClearCashs", ex, false);
            }
        }

        #endregion
        #endregion
    }
}
