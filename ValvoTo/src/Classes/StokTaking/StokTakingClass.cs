/*
 * Manages stock-taking records in tblStokTaking. It creates a record through a stored procedure,
 * edits single columns, closes and reopens records, and queries open or specific ones. It can also
 * undo a finished count by posting opposite store documents. Several entry points first check the
 * current user's permission for the stock-taking section and return a failure value without
 * touching the database when it is refused. Most database methods open their own SqlConnection
 * from DataBaseClass.ConnectionString, and they catch and log exceptions and return the same
 * failure values. Undo depends on store enter and exit headers carrying a StockTackingID, which
 * CheckStoreDocs fills in by matching document dates to record end dates. SetGrid shows any of the
 * returned tables in an ExtendedGridEXView with a fixed, ordered set of visible columns.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Store;
using ExtendedGridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.StokTaking
{
    /// <summary>
    /// Static helpers only; there is no instance state, and each call works from its arguments plus
    /// global selections such as the current cash, account year and user.
    /// </summary>
    public class StokTakingClass
    {
        /// <summary>
        /// Members are turned into text with ToString() and used both as tblStokTaking column names
        /// and as stored-procedure parameter names, so renaming a member changes the SQL it
        /// produces. The numeric values are not read anywhere in this class.
        /// </summary>
        public enum Fields
        {
            StokTakingID = 1,
            DocNumber = 2,
            StoreID = 3,
            GoodGroupID = 4,
            OpenUser = 5,
            CounterUser = 6,
            RegisterUser = 7,
            CloseUser = 8,
            StartDate = 9,
            EndDate = 10,
            CashID = 11,
            CurrentLevel = 12,
            Action = 14,
            AccountYearID = 15,
            OpenUserName = 16,
            CounterUserName = 17,
            RegisterUserName = 18,
            CloseUserName = 19,
            EnterDoc = 20,
            ExitDoc = 21,
            IsBack = 22
        }

        /// <summary>
        /// Passed as the first argument to every LogExceptions.LogThis call here, so logged errors
        /// are grouped under the stock-taking class name.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.StokTaking.ToString();
        /// <summary>
        /// Passed to every CheckPermission call as the section label. The same text is also the
        /// Description value that CheckStoreDocs filters store headers on.
        /// </summary>
        private const string _sectionName = "انبار گردانی";

        public static MethodReturn Insert(Guid storeID, Guid goodGroupID, Guid openUser, Guid counterUser,
            Guid registerUser)
        {
            var ret = new MethodReturn();
            try
            {
                // A refused permission returns WorkProperly false with no message, so callers
                // cannot tell it apart from a silent procedure failure by the message alone.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StokTaking, UserAllowsEnum.AllowInsert,
                    _sectionName))
                {
                    ret.WorkProperly = false;
                    return ret;
                }

                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertStokTakingDoc]"
                };
                command.Parameters.Add(new SqlParameter(Fields.StoreID.ToString(), storeID));
                command.Parameters.Add(new SqlParameter(Fields.GoodGroupID.ToString(), goodGroupID));
                command.Parameters.Add(new SqlParameter(Fields.OpenUser.ToString(), openUser));
                command.Parameters.Add(new SqlParameter(Fields.CounterUser.ToString(), counterUser));
                command.Parameters.Add(new SqlParameter(Fields.RegisterUser.ToString(), registerUser));
                // CashID and AccountYearID come from global selections, not from the arguments, so
                // a cash and an account year must be chosen before Insert is called.
                command.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), CashClass.SelectedCash));
                command.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(),
                    AccountYearClass.SelectedAccountYear));
                // Output parameter that the procedure fills with the key of the new row; it is
                // read back after ExecuteNonQuery.
                var outPutId = command.Parameters.Add(Fields.StokTakingID.ToString(), SqlDbType.UniqueIdentifier);
                outPutId.Direction = ParameterDirection.Output;
                // Output text the procedure sets when it refuses the insert. It is capped at 2000
                // characters, and longer text is truncated by SqlClient.
                var error = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;
                // Captures the procedure's RETURN status; -1 is the only value treated as failure.
                var retValue = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                retValue.Direction = ParameterDirection.ReturnValue;
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                command.ExecuteNonQuery();

                if (retValue.Value != null)
                {
                    // If the value does not parse, returnValue stays 0 and the call counts as a
                    // success. For example, a RETURN of 0 or 1 gives success, and -1 gives
                    // failure.
                    int.TryParse(retValue.Value.ToString(), out var returnValue);

                    if (returnValue == -1)
                    {
                        if (error.Value != null)
                            ret.Message = error.Value.ToString();
                        ret.WorkProperly = false;
                    }
                    else
                    {
                        // The key is copied only when the output really is a Guid. A DBNull output
                        // leaves InsertedRowID unset even though WorkProperly becomes true.
                        if (outPutId.Value != null && outPutId.Value is Guid)
                        ret.InsertedRowID = (Guid)outPutId.Value;
                        ret.WorkProperly = true;
                    }
                }

                // The connection is closed only on the normal path; the catch block does not close
                // it.
                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                return ret;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "Insert", exception);
                // The exception text is placed in Message so the caller can show it to the user,
                // in addition to the log entry.
                ret.Message = exception.Message;
                ret.WorkProperly = false;
                return ret;
            }
        }

        /// <summary>
        /// Sets one column of one record. The Fields member becomes the column name in the SET
        /// clause, and stokID is written into the WHERE clause as a quoted literal. The value is
        /// sent as text: null becomes an empty string and true becomes "True", which SQL Server
        /// converts when the column is typed, as with IsBack in Undo.
        /// </summary>
        public static MethodReturn Update(Guid stokID, Fields field, object value)
        {
            var ret = new MethodReturn();
            try
            {
                // Update is gated by the same insert permission that Insert uses, not by a
                // separate update permission.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StokTaking, UserAllowsEnum.AllowInsert,
                    _sectionName))
                {
                    ret.WorkProperly = false;
                    return ret;
                }

                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var command =
                    new SqlCommand(
                        "UPDATE tblStokTaking SET [" + field + "] = @Value WHERE [" +
                        Fields.StokTakingID + "] = '" + stokID + "'",
                        cn);
                // The parameter is added without an @ prefix, which SqlClient accepts. Because the
                // value is always a string, its SQL type is nvarchar and the server converts it to
                // the column type.
                command.Parameters.AddWithValue("Value", value != null ? value.ToString() : string.Empty);
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                command.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                return ret;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "Update", exception);
                ret.Message = exception.Message;
                ret.WorkProperly = false;
                return ret;
            }
        }

        /// <summary>
        /// Closes a record through FinishStokTaking. The current user is recorded as CloseUser, and
        /// the caller's action text is stored in the Action column. It returns true whenever the
        /// procedure runs without an exception; the procedure's return status is not read.
        /// </summary>
        public static bool FinishStokTaking(Guid stokID, string action)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StokTaking, UserAllowsEnum.AllowInsert,
                    _sectionName))
                {
                    return false;
                }

                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[FinishStokTaking]"
                };
                command.Parameters.Add(new SqlParameter(Fields.StokTakingID.ToString(), stokID));
                // CloseUser is taken from ValvoToUtilityClass.CurrentUserID, so the signed-in user
                // is recorded as the one who closed the count.
                command.Parameters.Add(new SqlParameter(Fields.CloseUser.ToString(),
                    ValvoToUtilityClass.CurrentUserID));
                command.Parameters.Add(new SqlParameter(Fields.Action.ToString(), action));
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                command.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                return true;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "FinishStokTaking", exception);
                return false;
            }
        }

        /// <summary>
        /// Reopens a closed record through OpenStokTakingDocAgain. There is no permission check
        /// here, and the result is true whenever the procedure runs without an exception.
        /// </summary>
        public static bool OpenStokTakingDocAgain(Guid stokID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[OpenStokTakingDocAgain]"
                };
                command.Parameters.Add(new SqlParameter(Fields.StokTakingID.ToString(), stokID));
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                command.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                return true;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "OpenStokTakingDocAgain", exception);
                return false;
            }
        }

        /// <summary>
        /// Returns every column of the record with this key. The table is empty when no row
        /// matches; null means either a refused permission or a failure, so callers must test for
        /// null before reading Rows.
        /// </summary>
        public static DataTable GetStokTaking(Guid stokID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StokTaking, UserAllowsEnum.AllowSelect,
                    _sectionName))
                {
                    return null;
                }

                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var sql = new SqlDataAdapter("SELECT * FROM tblStokTaking WHERE [" + Fields.StokTakingID +
                                             "] = '" + stokID + "'", cn);
                var dt = new DataTable();
                sql.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetStokTaking", exception);
                return null;
            }
        }

        /// <summary>
        /// Returns the open records of one cash. A record counts as open when EndDate is NULL or an
        /// empty string. The parentheses keep the cash filter applied to both open-state tests;
        /// without them, every record with an empty EndDate would match regardless of cash.
        /// </summary>
        public static DataTable GetOpenStokTaking(Guid cashID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var sql = new SqlDataAdapter("SELECT * FROM tblStokTaking WHERE [" + Fields.CashID +
                                             "] = '" + cashID + "' AND ([" + Fields.EndDate + "] IS NULL OR [" + Fields.EndDate + "] = '')", cn);
                var dt = new DataTable();
                sql.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetOpenStokTaking", exception);
                return null;
            }
        }

        /// <summary>
        /// Same open-state test as the cash overload but across all cashes. Unlike
        /// GetStokTaking(Guid), no permission check is made.
        /// </summary>
        public static DataTable GetOpenStokTaking()
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var sql = new SqlDataAdapter("SELECT * FROM tblStokTaking WHERE [" + Fields.EndDate + "] IS NULL OR [" + Fields.EndDate + "] = ''", cn);
                var dt = new DataTable();
                sql.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetOpenStokTaking", exception);
                return null;
            }
        }

        /// <summary>
        /// Returns only the ExitDoc and EnterDoc columns of one record, as a single row or an empty
        /// table. Errors are logged under the GetOpenStokTaking name.
        /// </summary>
        public static DataTable GetRegisteredDocs(Guid stokID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var sql = new SqlDataAdapter("SELECT [" + Fields.ExitDoc + "], [" + Fields.EnterDoc +
                                             "] FROM tblStokTaking WHERE [" + Fields.StokTakingID + "] = '" + stokID + "'", cn);
                var dt = new DataTable();
                sql.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetOpenStokTaking", exception);
                return null;
            }
        }

        /// <summary>
        /// Builds a WHERE clause with tblStokTaking-qualified column names and hands it to the
        /// string overload. The permission check and the procedure call therefore happen there, and
        /// a refusal comes back as null.
        /// </summary>
        public static DataTable GetStokTaking(Guid goodGroup, Guid storeID)
        {
            try
            {
                return GetStokTaking(" WHERE dbo.tblStokTaking.[" + Fields.GoodGroupID + "] = '" +
                                     goodGroup + "' AND dbo.tblStokTaking.[" + Fields.StoreID + "]  = '" + storeID +"'");
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetOpenStokTaking By GoodGroup AND Store", exception);
                return null;
            }
        }

        /// <summary>
        /// Runs the GetStokTaking procedure, passing the whole WHERE text as one string literal.
        /// Callers in this class pass text that starts with " WHERE". The method returns null on a
        /// refused permission or on failure.
        /// </summary>
        public static DataTable GetStokTaking(string where)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StokTaking, UserAllowsEnum.AllowSelect,
                    _sectionName))
                {
                    return null;
                }

                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                // Single quotes are doubled so that the quotes inside the clause survive inside
                // the literal. For example, " WHERE [A] = 'x'" is sent as @WHERE = ' WHERE [A] =
                // ''x''', and the procedure receives the original text.
                var sql = new SqlDataAdapter("EXEC GetStokTaking @WHERE = '" + where.Replace("'", "''") + "'", cn);
                // CommandTimeout is in seconds, so this value lets the procedure run for a very
                // long time before the adapter stops waiting.
                sql.SelectCommand.CommandTimeout = 999999999;
                var dt = new DataTable();
                sql.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetOpenStokTaking By GoodGroup AND Store", exception);
                return null;
            }
        }

        /// <summary>
        /// Lists goods of a group in a store through GetGoodGroupsWithCount, passing extra group
        /// conditions as text. A null groups argument throws at StartsWith and ends in the catch,
        /// which returns null.
        /// </summary>
        public static DataTable GetGoodsForCount(Guid groupID, Guid storeID, string groups)
        {
            try
            {
                // Removes a leading " OR" that the caller's concatenation leaves behind, so the
                // condition list starts with a term. For example, " OR A OR B" becomes " A OR B"
                // (Substring(3) keeps the space that follows " OR").
                if (groups.StartsWith(" OR "))
                    groups = groups.Substring(3, groups.Length - 3);
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter();

                command.SelectCommand = new SqlCommand();
                command.SelectCommand.Connection = cn;
                command.SelectCommand.CommandTimeout = 999999999;
                command.SelectCommand.CommandType = CommandType.StoredProcedure;
                command.SelectCommand.CommandText = "[dbo].[GetGoodGroupsWithCount]";
                // The parameter names have no @ prefix, which SqlClient accepts for
                // stored-procedure calls.
                command.SelectCommand.Parameters.AddWithValue("GroupID", groupID);
                command.SelectCommand.Parameters.AddWithValue("StoreID", storeID);
                command.SelectCommand.Parameters.AddWithValue("Where", groups);

                var dt = new DataTable();
                command.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetGoodsForCount", exception);
                return null;
            }
        }

        /// <summary>
        /// Collects the child group keys of every group that is in an open stock-taking (EndDate
        /// NULL or empty). The list is not deduplicated, so overlapping group trees add the same
        /// key more than once. On failure an empty list is returned instead of null.
        /// </summary>
        public static ArrayList GetAllGoodGroupsInStokTaking()
        {
            try
            {
                var goodGroups = new ArrayList();
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                // DISTINCT keeps each group from being expanded more than once when several open
                // records share it.
                var sql = new SqlDataAdapter(new SqlCommand("SELECT DISTINCT GoodGroupID FROM tblStokTaking WHERE EndDate IS NULL OR EndDate = ''", cn));
                var dt = new DataTable();
                sql.Fill(dt);
                if (dt.Rows.Count > 0)
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        // The cast fails on a DBNull GoodGroupID. That sends control to the catch,
                        // which discards any keys already gathered and returns an empty list.
                        var childGroups = Group.GetChildsID((Guid)dt.Rows[i]["GoodGroupID"]);
                        if (childGroups != null && childGroups.Count > 0)
                            for (var k = 0; k < childGroups.Count; k++)
                                goodGroups.Add((Guid)childGroups[k]);
                    }

                return goodGroups;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetAllGoodGroupsInStokTaking", exception);
                return new ArrayList();
            }
        }

        /// <summary>
        /// Asks the CheckStokTaking procedure, with an empty Operation, whether work may go on. It
        /// returns false when the procedure returns -1 or when an exception occurs, and true
        /// otherwise, including when the return value is missing or does not parse.
        /// </summary>
        public static bool CheckStokeTaking()
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[CheckStokTaking]",
                    Parameters =
                    {
                        new SqlParameter("Operation", "")
                    }
                };
                var error = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;
                var retValue = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                retValue.Direction = ParameterDirection.ReturnValue;
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                command.ExecuteNonQuery();

                if (retValue.Value != null)
                {
                    // A value that does not parse leaves returnValue at 0, which falls through to
                    // the true result.
                    int.TryParse(retValue.Value.ToString(), out var returnValue);

                    // On this early return the connection is closed before leaving.
                    if (returnValue == -1)
                    {
                        cn.Close();
                        return false;
                    }
                }

                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                return true;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "CheckStokeTaking", exception);
                return false;
            }
        }

        /// <summary>
        /// Links store enter and exit headers to a stock-taking. It looks at headers whose
        /// Description is the section text and whose StockTackingID is NULL or the empty Guid. Each
        /// such header is matched to a record whose EndDate lies within about two minutes of the
        /// header's date, and that record's key is written onto the header. Errors are only logged,
        /// and the first error stops all remaining headers.
        /// </summary>
        public static void CheckStoreDocs()
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                // Both header queries run before any update, so headers linked during this call
                // are not read again.
                var sqlEnter =
                    new SqlDataAdapter(
                        "SELECT * FROM tblStoreEnterGoodHeaderDocs WHERE [Description] = N'انبار گردانی' AND (StockTackingID IS NULL OR StockTackingID = '" +
                        Guid.Empty + "')", cn);
                var dtEnter = new DataTable();
                sqlEnter.Fill(dtEnter);
                var sqlExit =
                    new SqlDataAdapter(
                        "SELECT * FROM tblStoreExitGoodHeaderDocs WHERE [Description] = N'انبار گردانی' AND (StockTackingID IS NULL OR StockTackingID = '" +
                        Guid.Empty + "')", cn);
                var dtExit = new DataTable();
                sqlExit.Fill(dtExit);
                if (dtEnter.Rows.Count > 0)
                {
                    for (var i = 0; i < dtEnter.Rows.Count; i++)
                    {
                        // If the date text does not parse, create becomes DateTime.MinValue.
                        // AddMinutes(-2) then throws, which ends the method in the catch.
                        DateTime.TryParse(
                            dtEnter.Rows[i][StoreEnterGoodHeaderDoc.Fields.EnterDate.ToString()].ToString(),
                            out var create);
                        // The window is widened to whole minutes. For example, an EnterDate of
                        // 10:15:30 gives the range 10:13:00 to 10:17:59. The '/' in the format is
                        // replaced by the current culture's date separator.
                        var stokTakingDt = GetStokTaking(" WHERE [EndDate] BETWEEN '" +
                                                         create.AddMinutes(-2).ToString("yyyy/MM/dd HH:mm:00") +
                                                         "' AND '" +
                                                         create.AddMinutes(2).ToString("yyyy/MM/dd HH:mm:59") +
                                                         "'");
                        // A null table from a refused permission throws here and ends the method
                        // in the catch. When several records fall in the window, the first row
                        // returned is used.
                        if (stokTakingDt.Rows.Count > 0)
                            StoreEnterGoodHeaderDoc.UpdateAField(
                                (Guid)dtEnter.Rows[i][StoreEnterGoodHeaderDoc.Fields.HeaderID.ToString()],
                                StoreEnterGoodHeaderDoc.Fields.StockTackingID,
                                stokTakingDt.Rows[0][Fields.StokTakingID.ToString()]);
                    }
                }
                // Same matching as for enter headers, using ExitDate and the exit header table.
                if (dtExit.Rows.Count > 0)
                {
                    for (var i = 0; i < dtExit.Rows.Count; i++)
                    {
                        DateTime.TryParse(
                            dtExit.Rows[i][StoreExitGoodHeaderDoc.Fields.ExitDate.ToString()].ToString(),
                            out var create);
                        var stokTakingDt = GetStokTaking(" WHERE [EndDate] BETWEEN '" +
                                                         create.AddMinutes(-2).ToString("yyyy/MM/dd HH:mm:00") +
                                                         "' AND '" +
                                                         create.AddMinutes(2).ToString("yyyy/MM/dd HH:mm:59") +
                                                         "'");
                        if (stokTakingDt.Rows.Count > 0)
                            StoreExitGoodHeaderDoc.UpdateAField(
                                (Guid)dtExit.Rows[i][StoreExitGoodHeaderDoc.Fields.HeaderID.ToString()],
                                StoreExitGoodHeaderDoc.Fields.StockTackingID,
                                stokTakingDt.Rows[0][Fields.StokTakingID.ToString()]);
                    }
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "CheckStoreDocs", exception);
            }
        }

        /// <summary>
        /// Runs DeleteStockTakingUndoDocs for the given record. Failures are only logged; the
        /// caller gets no result to check.
        /// </summary>
        public static void DeleteStockTakingUndoDocs(Guid stockTakingID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var command =
                    new SqlCommand("EXEC DeleteStockTakingUndoDocs @StockTackingID = '" +
                                   stockTakingID + "'", cn);
                // CommandTimeout is in seconds, so the delete procedure may run for a very long
                // time before the command stops waiting.
                command.CommandTimeout = 2000000000;
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                command.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed)
                    cn.Close();
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "DeleteStockTakingUndoDocs", exception);
            }
        }

        /// <summary>
        /// Reverses a stock-taking by posting opposite store documents. The goods that entered
        /// become lines of a new exit document to the regular customer, and the goods that left
        /// become lines of a new enter document from the unknown supplier. After that, IsBack is
        /// set. Messages are shown to the user for every outcome. A failure midway leaves the lines
        /// already posted in place and IsBack unset.
        /// </summary>
        public static bool Undo(Guid stockTakingID, long docNumber)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                // IsBack is read first so that a record already undone is refused before any
                // document is created.
                var isBack =
                    new SqlDataAdapter(
                        "SELECT [" + Fields.IsBack + "] FROM tblStokTaking WHERE [" + Fields.StokTakingID +
                        "] = '" + stockTakingID + "'",
                        cn);
                var dtIsBack = new DataTable();
                isBack.Fill(dtIsBack);
                if (dtIsBack.Rows.Count > 0)
                {
                    // bool.TryParse accepts "True" and "False". A NULL column gives an empty
                    // string, which parses as false, so the undo proceeds.
                    bool.TryParse(dtIsBack.Rows[0][0].ToString(), out var backed);
                    if (backed)
                    {
                        MyMessageBox.Show("این انبار گردانی قبلا لغو شده است", "لغو انبار گردانی", MyMessageBoxIcon.Warning);
                        return false;
                    }
                }

                // Only the first enter header linked to this record is reversed (Rows[0]); any
                // further linked headers are ignored.
                var enterHeaderDoc =
                    new SqlDataAdapter(
                        "SELECT * FROM tblStoreEnterGoodHeaderDocs WHERE [" +
                        StoreEnterGoodHeaderDoc.Fields.StockTackingID + "] = '" + stockTakingID +
                        "'", cn);
                var dtEnterHeaderDoc = new DataTable();
                enterHeaderDoc.Fill(dtEnterHeaderDoc);
                if (dtEnterHeaderDoc.Rows.Count > 0)
                {
                    var enterDt =
                        new SqlDataAdapter(
                            "SELECT * FROM tblStoreEnterGoodDetailDocs WHERE [" +
                            StoreEnterGoodDetailDoc.Fields.HeaderDocID + "] = '" + dtEnterHeaderDoc.Rows[0][
                                StoreEnterGoodHeaderDoc.Fields.HeaderID.ToString()] +
                            "'", cn);
                    var dtEnter = new DataTable();
                    enterDt.Fill(dtEnter);
                    if (dtEnter.Rows.Count > 0)
                    {
                        // One exit header is created for all reversed lines. Its description
                        // carries the record's document number so the reversal can be traced back
                        // to it.
                        var headerSaleDoc = StoreExitGoodHeaderDoc.Insert(
                            (Guid)dtEnterHeaderDoc.Rows[0][StoreEnterGoodHeaderDoc.Fields.StoreID.ToString()],
                            "لغو عملیات انبار گردانی، به شماره سند (" + docNumber + ")", false,
                            Guid.Empty);
                        if (headerSaleDoc.WorkProperly)
                        {
                            for (var i = 0; i < dtEnter.Rows.Count; i++)
                            {
                                // Int64.TryParse accepts only whole-number text, so a price
                                // written with a decimal part, such as "1500.00", yields 0.
                                decimal.TryParse(dtEnter.Rows[i][StoreEnterGoodDetailDoc.Fields.Count.ToString()].ToString(), out var count);
                                Int64.TryParse(dtEnter.Rows[i][StoreEnterGoodDetailDoc.Fields.BuyUnitPrice.ToString()].ToString(), out var saleUnitPrice);

                                // GoodGroupID and GoodID are read from the enter-detail rows using
                                // the exit-detail field names, so this depends on both detail
                                // tables using the same column names.
                                var saleDoc =
                                    StoreExitGoodDetailDocs.Insert(
                                        headerSaleDoc.InsertedRowID,
                                        (Guid)dtEnter.Rows[i][StoreExitGoodDetailDocs.Fields.GoodGroupID.ToString()],
                                        (Guid)dtEnter.Rows[i][StoreExitGoodDetailDocs.Fields.GoodID.ToString()],
                                        BaseObjects.RegularCustomerID, count, saleUnitPrice,
                                        (Guid)dtEnterHeaderDoc.Rows[0][
                                            StoreEnterGoodHeaderDoc.Fields.StoreID
                                                .ToString()],
                                        "لغو عملیات انبار گردانی، به شماره سند (" + docNumber + ")",
                                        Good.GetGoodName((Guid)dtEnter.Rows[i][StoreExitGoodDetailDocs.Fields.GoodID.ToString()]),
                                        true);
                                // The first failing line stops the loop and shows its message. The
                                // header and the lines inserted before it are left as they are.
                                if (!saleDoc.WorkProperly)
                                {
                                    MyMessageBox.Show(saleDoc.Message, "خطا", MyMessageBoxIcon.Error);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            MyMessageBox.Show(headerSaleDoc.Message, "خطا", MyMessageBoxIcon.Error);
                            return false;
                        }
                    }
                }

                // Mirror of the enter half: the first exit header linked to the record has its
                // lines turned into a new enter document.
                var saleHeaderDoc =
                    new SqlDataAdapter(
                        "SELECT * FROM tblStoreExitGoodHeaderDocs WHERE [" +
                        StoreExitGoodHeaderDoc.Fields.StockTackingID + "] = '" + stockTakingID +
                        "'", cn);
                var dtSaleHeaderDoc = new DataTable();
                saleHeaderDoc.Fill(dtSaleHeaderDoc);
                if (dtSaleHeaderDoc.Rows.Count > 0)
                {
                    var saleDt =
                        new SqlDataAdapter(
                            "SELECT * FROM tblStoreExitGoodDetailDocs WHERE [" +
                            StoreExitGoodDetailDocs.Fields.HeaderDocID + "] = '" + dtSaleHeaderDoc.Rows[0][
                                StoreExitGoodHeaderDoc.Fields.HeaderID.ToString()] +
                            "'", cn);
                    var dtSaleDt = new DataTable();
                    saleDt.Fill(dtSaleDt);
                    if (dtSaleDt.Rows.Count > 0)
                    {
                        var headerEnterDoc = StoreEnterGoodHeaderDoc.Insert(
                            (Guid)dtSaleHeaderDoc.Rows[0][StoreExitGoodHeaderDoc.Fields.StoreID.ToString()],
                            "لغو عملیات انبار گردانی، به شماره سند (" + docNumber + ")", false,
                            Guid.Empty);
                        if (headerEnterDoc.WorkProperly)
                        {
                            for (var i = 0; i < dtSaleDt.Rows.Count; i++)
                            {
                                decimal.TryParse(dtSaleDt.Rows[i][StoreExitGoodDetailDocs.Fields.Count.ToString()].ToString(), out var count);
                                // The exit line's SaleUnitPrice becomes the price of the new enter
                                // line, with the same whole-number parsing as above.
                                Int64.TryParse(dtSaleDt.Rows[i][StoreExitGoodDetailDocs.Fields.SaleUnitPrice.ToString()].ToString(), out var saleUnitPrice);

                                var enterDoc =
                                    StoreEnterGoodDetailDoc.Insert(
                                        headerEnterDoc.InsertedRowID,
                                        (Guid)dtSaleDt.Rows[i][StoreExitGoodDetailDocs.Fields.GoodGroupID.ToString()],
                                        (Guid)dtSaleDt.Rows[i][StoreExitGoodDetailDocs.Fields.GoodID.ToString()],
                                        BaseObjects.UnKnownSupplierID, count, saleUnitPrice,
                                        (Guid)dtSaleHeaderDoc.Rows[0][
                                            StoreExitGoodHeaderDoc.Fields.StoreID
                                                .ToString()],
                                        false, "لغو عملیات انبار گردانی، به شماره سند (" + docNumber + ")",
                                        Good.GetGoodName((Guid)dtSaleDt.Rows[i][StoreExitGoodDetailDocs.Fields.GoodID.ToString()]),
                                        true, Guid.Empty);
                                if (!enterDoc.WorkProperly)
                                {
                                    MyMessageBox.Show(enterDoc.Message, "خطا", MyMessageBoxIcon.Error);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            MyMessageBox.Show(headerEnterDoc.Message, "خطا", MyMessageBoxIcon.Error);
                            return false;
                        }
                    }
                }

                // Setting IsBack makes a second call stop at the check at the top. The result of
                // Update is not checked before the success message is shown.
                Update(stockTakingID, Fields.IsBack, true);
                MyMessageBox.Show("عملیات لغو انبار گردانی با موفقیت انجام شد", "اتمام عملیات",
                    MyMessageBoxIcon.Information);
                return true;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "Undo", exception);
                return false;
            }
        }

        /// <summary>
        /// Runs StokingGoodsReport for one record and store and returns its rows, or null on
        /// failure. No permission check is made.
        /// </summary>
        public static DataTable StockTakingReport(Guid stockingID, Guid storeID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter(new SqlCommand {CommandTimeout = 999999999,
                    Connection = cn,CommandType = CommandType.StoredProcedure, CommandText= "[dbo].[StokingGoodsReport]",
                    Parameters =
                    {
                        new SqlParameter("StockingID", stockingID),
                        new SqlParameter("StoreID", storeID)
                    }
                });
                var dt = new DataTable();
                command.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "StockTakingReport", exception);
                return null;
            }
        }

        /// <summary>
        /// Deletes the rows in tblOnlineStockTacking for one device number. A null number is sent
        /// as an empty string, so only rows with an empty DeviceNumber are removed. Errors are only
        /// logged.
        /// </summary>
        public static void DeleteOnlineGoods(string deviceNumber)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand("DELETE tblOnlineStockTacking WHERE DeviceNumber = @DeviceNumber", cn);
                command.Parameters.AddWithValue("DeviceNumber", (object)deviceNumber ?? string.Empty);
                command.CommandTimeout = 2000000000;
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                command.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed)
                    cn.Close();
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "DeleteOnlineGoods", exception);
            }
            
        }

        /// <summary>
        /// Deletes records that are still open (EndDate NULL) and have no rows in
        /// tblStokTakingLevel, meaning documents that were created but never advanced. It has no
        /// try/catch of its own, so error handling is whatever RunAnScript does.
        /// </summary>
        public static void DeleteIncroptedDoc()
        {
            DataBaseClass.RunAnScript("DELETE tblStokTaking WHERE StokTakingID NOT IN (SELECT StokTakingID FROM tblStokTakingLevel) AND EndDate IS NULL");
        }

        /// <summary>
        /// Binds a stock-taking table to the grid. Without select permission, the grid is hidden
        /// and the no-permission label is shown instead. A null table clears the grid.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers,
            DataTable dt, bool showCancelColumn)
        {
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StokTaking, UserAllowsEnum.AllowSelect,
                _sectionName))
            {
                lblNotPermissionForUsers.Visible = true;
                extendedGridEXView1.Visible = false;
                return;
            }

            lblNotPermissionForUsers.Visible = false;
            extendedGridEXView1.Visible = true;

            if (dt == null)
            {
                extendedGridEXView1.MainGridEX.DataSource = null;
                // RetrieveStructure(true) rebuilds the grid's columns from the now-empty source,
                // so no stale columns stay visible.
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                return;
            }

            if (showCancelColumn)
            {
                // Adds a text column filled with the cancel label on every row. Calling SetGrid
                // again with the same table throws, because the Cancel column already exists and
                // SetGrid does not catch exceptions.
                dt.Columns.Add("Cancel");
                for (var i = 0; i < dt.Rows.Count; i++)
                    dt.Rows[i]["Cancel"] = "لغو عملیات";
            }

            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            // The data source is cleared before SetDataSource so the grid rebinds to the new table
            // even if it is the same object.
            extendedGridEXView1.MainGridEX.DataSource = null;
            extendedGridEXView1.SetDataSource(dt, true);
            // Columns are laid out only when no layout has been set yet, so a layout already in
            // place is left untouched. Every column is hidden first, and only the listed ones are
            // made visible.
            if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
            {
                foreach (Janus.Windows.GridEX.GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    column.Visible = false;

                // Each column found takes the next position, and missing ones are skipped without
                // leaving gaps. For example, if StoreName is absent, GroupName takes position 1,
                // right after DocNumber.
                var position = 0;

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Caption = "شماره سند";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Visible = true;
                    position++;
                }

                // Store, group and cash names come from columns named by StoreClass, Group and
                // CashClass fields. They appear only when the bound table contains them.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Caption = "انبار";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Caption = "گروه کالا";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.StartDate.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.StartDate.ToString()].Caption = "تاریخ شروع";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.StartDate.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.StartDate.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.EndDate.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.EndDate.ToString()].Caption = "تاریخ پایان";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.EndDate.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.EndDate.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OpenUserName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OpenUserName.ToString()].Caption = "کاربر باز کننده سند";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OpenUserName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OpenUserName.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CounterUserName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CounterUserName.ToString()].Caption = "کاربر شمارنده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CounterUserName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CounterUserName.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.RegisterUserName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.RegisterUserName.ToString()].Caption = "کاربر ثبت کننده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.RegisterUserName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.RegisterUserName.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CloseUserName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CloseUserName.ToString()].Caption = "کاربر تایید کننده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CloseUserName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CloseUserName.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Caption = "صندوق";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Action.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Action.ToString()].Caption = "نتیجه انبار گردانی";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Action.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Action.ToString()].Visible = true;
                    position++;
                }

                // The Cancel column is shown as buttons whose text is the label written into each
                // row when showCancelColumn is true.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["Cancel"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Cancel"].Caption = "لغو عملیات";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Cancel"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Cancel"].ColumnType = Janus.Windows.GridEX.ColumnType.Button;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Cancel"].Visible = true;
                    position++;
                }

                // Columns are sized to their displayed cells and header after all positions and
                // visibility are set, so hidden columns do not affect the sizing.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
                // Rows are sorted by document number, and that column gets a fixed width of 90,
                // which overrides the automatic size just applied.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()]);
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Width = 90;
                }
            }
        }
    }
}
