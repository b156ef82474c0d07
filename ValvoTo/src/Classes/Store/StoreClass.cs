/*
 * Static methods create, edit, delete and read rows of the warehouse table, and each one builds
 * its own connection from the shared connection string. Writes go through stored procedures whose
 * parameter names come from the Fields enum, and a return value of -1 means the procedure refused
 * the write. Reads build SELECT text with the Guid written in as a quoted literal, then fill a
 * DataTable. Insert and Delete clear the cached count in _storeCount, so GetStoreCount queries the
 * table again on its next call. The first five methods check the user's permission for the store
 * section before any database work. All methods catch exceptions, log them and return a failure
 * value instead of throwing.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Store
{
    /// <summary>
    /// Warehouse create, edit, delete and list operations, along with stock count and name lookups.
    /// </summary>
    public class StoreClass
    {
        #region Fields
        /// <summary>
        /// Member names are used as stored procedure parameter names and as column names in
        /// tblStores.
        /// </summary>
        public enum Fields
        {
            /// <summary>
            /// Only the member names reach SQL, through ToString. The numeric values are not used
            /// in this class.
            /// </summary>
            StoreID = 1,
            StoreName = 2,
            Address = 3,
            Description = 4,
            Phone = 5,
            Fax = 6,
            Active = 7
        }
        #endregion Fields

        /// <summary>
        /// Identifies this class in the exception log entries written below.
        /// </summary>
        private static readonly String _className = ClassesNameEnum.Store.ToString();
        /// <summary>
        /// Section label passed to every permission check in this class.
        /// </summary>
        private const String _sectionName = "انبارها";
        /// <summary>
        /// Caches the result of GetStoreCount, with 0 meaning it has not been loaded. Insert and
        /// Delete reset it so the next call counts again.
        /// </summary>
        private static Int32 _storeCount = 0;

        /// <summary>
        /// Adds a warehouse through the InsertStore procedure and returns the new Guid in
        /// InsertedRowID. Without permission it returns WorkProperly false, and this method sets no
        /// message.
        /// </summary>
        public static MethodReturn Insert(String storeName, String phone, String fax, String address, String description, Boolean active)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // The cache is reset before the permission check, so even a refused insert forces
                // a recount.
                _storeCount = 0;
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Store, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                // The connection is created for this call alone and is opened only just before the
                // command runs.
                SqlConnection con = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlCommand cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertStore]"
                };

                // StoreID is not sent as an input. It comes back through the output parameter
                // added below.
                cmd.Parameters.Add(new SqlParameter(Fields.StoreName.ToString(), storeName));
                cmd.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                cmd.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                cmd.Parameters.Add(new SqlParameter(Fields.Fax.ToString(), fax));
                cmd.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));

                // The procedure fills this output with the new row's Guid, and the value is read
                // after the command runs.
                SqlParameter param1 = cmd.Parameters.Add(Fields.StoreID.ToString(), System.Data.SqlDbType.UniqueIdentifier);
                param1.Direction = ParameterDirection.Output;

                // The procedure's error text comes back here, with up to 2000 characters.
                SqlParameter param2 = cmd.Parameters.Add(GlobalEnum.Error.ToString(), System.Data.SqlDbType.NVarChar, 2000);
                param2.Direction = ParameterDirection.Output;

                // Receives the procedure's RETURN value, which decides between the failure branch
                // and the success branch below.
                SqlParameter param3 = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), System.Data.SqlDbType.Int);
                param3.Direction = ParameterDirection.ReturnValue;

                // The connection was just created, so it is still closed here and this check
                // always opens it.
                if (con.State != System.Data.ConnectionState.Open)
                    con.Open();

                // The output and return parameters hold their values only after this call has
                // completed.
                cmd.ExecuteNonQuery();

                if (param3.Value != null)
                {
                    // If the value does not parse, for example a DBNull that becomes an empty
                    // string, returnValue stays 0. That case then falls into the success branch.
                    Int32.TryParse(param3.Value.ToString(), out Int32 returnValue);
                    // -1 marks a refused insert. Any other return value counts as success only if
                    // a Guid ID came back.
                    if (returnValue == -1)
                    {
                        if (param2.Value != null)
                        {
                            methodReturn.Message = param2.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // DBNull is not a Guid, so a NULL ID output fails this test. For example,
                        // a return value of 0 with no ID gives WorkProperly false and no message.
                        if (param1.Value != null && param1.Value is Guid)
                        {
                            methodReturn.InsertedRowID = (Guid)param1.Value;
                            methodReturn.WorkProperly = true;
                        }
                        else
                        {
                            methodReturn.WorkProperly = false;
                        }
                    }
                }

                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }

                // When the return value is null, neither branch runs and methodReturn is returned
                // exactly as it was built.
                return methodReturn;
            }
            catch (Exception exp)
            {
                // Callers learn of the failure only through WorkProperly and the exception text,
                // because nothing is rethrown.
                LogExceptions.LogThis(_className, "Insert", exp, true);
                methodReturn.Message = exp.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;

            }
        }

        /// <summary>
        /// Update does not reset the store count, because the number of rows does not change.
        /// </summary>
        public static MethodReturn Update(Guid storeID, String storeName, String phone, String fax, String address, String description, Boolean active)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Store, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection con = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlCommand cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateStore]"
                };

                // Unlike Insert, StoreID is passed in as an input, and the procedure returns no ID
                // output.
                cmd.Parameters.Add(new SqlParameter(Fields.StoreID.ToString(), storeID));
                cmd.Parameters.Add(new SqlParameter(Fields.StoreName.ToString(), storeName));
                cmd.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                cmd.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                cmd.Parameters.Add(new SqlParameter(Fields.Fax.ToString(), fax));
                cmd.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));

                // This uses the same error-text output and -1 return convention as Insert, so the
                // procedure must return -1 to refuse an update.
                SqlParameter param2 = cmd.Parameters.Add(GlobalEnum.Error.ToString(), System.Data.SqlDbType.NVarChar, 2000);
                param2.Direction = ParameterDirection.Output;

                SqlParameter param3 = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), System.Data.SqlDbType.Int);
                param3.Direction = ParameterDirection.ReturnValue;

                if (con.State != System.Data.ConnectionState.Open)
                    con.Open();

                cmd.ExecuteNonQuery();

                if (param3.Value != null)
                {
                    Int32.TryParse(param3.Value.ToString(), out Int32 returnValue);
                    // Any other return value counts as success, including one that fails to parse
                    // and is read as 0.
                    if (returnValue == -1)
                    {
                        if (param2.Value != null)
                        {
                            methodReturn.Message = param2.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // On success, InsertedRowID is set to the updated store's ID, so callers
                        // can use the same field as after Insert.
                        methodReturn.InsertedRowID = storeID;
                        methodReturn.WorkProperly = true;
                    }
                }

                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }

                return methodReturn;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "Update", exp, true);
                methodReturn.Message = exp.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;

            }
        }

        /// <summary>
        /// Removes a warehouse row by ID with a direct DELETE statement instead of a procedure. The
        /// two system warehouses are turned away before any database work.
        /// </summary>
        public static MethodReturn Delete(Guid storeID)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // As in Insert, the reset comes before the permission and system-warehouse checks,
                // so a refused delete still forces a recount.
                _storeCount = 0;
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Store, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                // The sale and waste warehouses are required by the system and can never be
                // deleted.
                if (storeID == BaseObjects.SaleStoreID || storeID == BaseObjects.WasteStoreID)
                {
                    methodReturn.Message = "این انبار قابل حذف نیست";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection conn = new SqlConnection(Global.DataBaseClass.ConnectionString);
                // The Guid is written into the SQL as a quoted literal and compared with the
                // StoreID column.
                SqlCommand cmd = new SqlCommand("DELETE tblStores WHERE [" + Fields.StoreID + "] = '" + storeID + "'", conn);

                if (conn.State != System.Data.ConnectionState.Open)
                    conn.Open();

                // The command returns no rows, so it only runs the DELETE. A missing ID still
                // reports success.
                try
                {
                    cmd.ExecuteScalar();
                }
                finally
                {
                    // The finally block closes the connection even when the DELETE throws, and it
                    // does so before the outer catch reads the error message.
                    if (conn.State != ConnectionState.Closed)
                    {
                        conn.Close();
                    }
                }

                methodReturn.WorkProperly = true;
                return methodReturn;
            }
            catch (Exception exp)
            {
                // A foreign key conflict means the warehouse is in use. The check matches on the
                // English text of the server's message.
                if (exp.Message.StartsWith("The DELETE statement conflicted"))
                {
                    methodReturn.Message = "از این انبار استفاده شده و شما مجاز به حذف آن نیستید";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                // Errors other than the foreign key conflict are logged, and their text is
                // returned.
                LogExceptions.LogThis(_className, "Delete", exp, true);
                methodReturn.Message = exp.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// loadWasteStore includes the waste warehouse in the results, and checkActivity keeps only
        /// active warehouses. Returns null without permission or on error.
        /// </summary>
        public static DataTable GetAllStores(Boolean loadWasteStore, Boolean checkActivity)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Store, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection conn = new SqlConnection(Global.DataBaseClass.ConnectionString);
                String sqlText;
                // The two flags select one of four query shapes. For example, loadWasteStore false
                // with checkActivity true leaves out the waste warehouse's ID and keeps only rows
                // whose Active value is 'True'.
                if (loadWasteStore)
                {
                    if (checkActivity)
                        sqlText = "SELECT * FROM tblStores WHERE [" + Fields.Active + "] = 'True'";
                    else
                        sqlText = "SELECT * FROM tblStores";
                }
                else
                {
                    if (checkActivity)
                        sqlText = "SELECT * FROM tblStores WHERE [" + Fields.StoreID + "] <> '" + BaseObjects.WasteStoreID + "' AND [" + Fields.Active + "] = 'True'";
                    else
                        sqlText = "SELECT * FROM tblStores WHERE [" + Fields.StoreID + "] <> '" + BaseObjects.WasteStoreID + "'";
                }

                // Fill opens and closes the connection itself, so this method needs no explicit
                // Open or Close.
                SqlDataAdapter dr = new SqlDataAdapter(sqlText, conn);
                DataTable dataTable = new DataTable();
                dr.Fill(dataTable);

                return dataTable;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetAllStores", exp, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the rows that match the ID. An empty table means no match, and null means there
        /// was no permission or an error occurred.
        /// </summary>
        public static DataTable GetStore(Guid storeID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Store, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection conn = new SqlConnection(Global.DataBaseClass.ConnectionString);
                // The Guid is embedded as a quoted literal, in the same way as in Delete.
                SqlDataAdapter dr = new SqlDataAdapter("SELECT * FROM tblStores WHERE [" + Fields.StoreID + "] = '" + storeID + "'", conn);
                DataTable dataTable = new DataTable();
                dr.Fill(dataTable);

                return dataTable;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetStoreByID", exp, true);
                return null;
            }
        }

        /// <summary>
        /// Has no permission check. A missing row, a null count, or an error all return zero.
        /// </summary>
        public static Decimal GetGoodCountOfAnStore(Guid goodId, Guid selectedStoreId)
        {
            try
            {
                SqlConnection conn = new SqlConnection(Global.DataBaseClass.ConnectionString);
                // Selects the Count column for the given warehouse and good. Only the first row
                // returned is used.
                SqlDataAdapter dr = new SqlDataAdapter("SELECT [Count] FROM tblGoodPosition WHERE [" + Fields.StoreID + "] = '" + selectedStoreId + "' AND [GoodID] = '" + goodId + "'", conn);
                DataTable dataTable = new DataTable();
                dr.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    // The value is turned into text and parsed back with the same current culture,
                    // so a decimal count keeps its value. A DBNull becomes an empty string, which
                    // fails to parse and leaves count at 0.
                    Decimal.TryParse(dataTable.Rows[0][0].ToString(), out decimal count);
                    return count;
                }

                return Decimal.Zero;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetGoodCountOfAnStore", exp, true);
                return Decimal.Zero;
            }
        }

        /// <summary>
        /// A table with zero warehouses is never cached, so every call queries the database again.
        /// On error this returns 1, not 0.
        /// </summary>
        public static Int32 GetStoreCount()
        {
            try
            {
                // The table is counted only when the cached value is 0. For example, after one
                // query returns 5, later calls return 5 with no database work until Insert or
                // Delete clears the cache.
                if (_storeCount == 0)
                {
                    SqlConnection conn = new SqlConnection(Global.DataBaseClass.ConnectionString);
                    SqlDataAdapter dr = new SqlDataAdapter("SELECT COUNT(*) FROM tblStores", conn);
                    DataTable dataTable = new DataTable();
                    dr.Fill(dataTable);

                    if (dataTable.Rows.Count > 0)
                    {
                        // TryParse writes straight into the shared cache, and a failed parse
                        // stores 0, which leaves the count marked as not loaded.
                        Int32.TryParse(dataTable.Rows[0][0].ToString(), out _storeCount);
                    }
                }

                return _storeCount;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetStoreByID", exp, true);
                // The cache is not changed on this path, so if it is still 0 the next call queries
                // again.
                return 1;
            }
        }

        /// <summary>
        /// Returns an empty string when the warehouse is not found or when there is an error.
        /// </summary>
        public static String GetStoreName(Guid storeID)
        {
            try
            {
                SqlConnection conn = new SqlConnection(Global.DataBaseClass.ConnectionString);
                // Reads only the name column for the given ID.
                SqlDataAdapter dr = new SqlDataAdapter("SELECT [" + Fields.StoreName + "] FROM tblStores WHERE [" + Fields.StoreID + "] = '" + storeID + "'", conn);
                DataTable dataTable = new DataTable();
                dr.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    // Only the first row is used. A NULL name becomes an empty string through
                    // DBNull's ToString.
                    return dataTable.Rows[0][0].ToString();
                }

                return String.Empty;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetStoreName", exp, true);
                return String.Empty;
            }
        }
    }
}
