/*
 * Reads and writes customer groups and their discount bands in SQL Server through ADO.NET. Insert,
 * Update and Delete first run a permission check, then call a stored procedure and turn its return
 * code of -1 and its Error output into a MethodReturn. The read methods build SQL text, fill a
 * DataTable, and return null or a fallback value when an exception occurs. Each method opens its
 * own connection from DataBaseClass.ConnectionString, except SyncCustomerGroupTable. That method
 * reads groups over the center server connection and replays each row into the local database
 * through Save. Member names of the Fields and DiscountTableFields enums, via ToString, give both
 * column names and procedure parameter names.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.CS
{
    public class CustomerGroupsClass
    {
        /// <summary>
        /// Class name written to the log with each caught exception, except in
        /// SaveCustomerGroupDiscountInSaleDoc, which passes its own literal.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.CustomerGroups.ToString();
        /// <summary>
        /// Section label passed to each permission check alongside ClassesNameEnum.CustomerGroups.
        /// </summary>
        private const string _sectionName = "گروه بندی مشتریان";

        /// <summary>
        /// Member names serve as tblCustomerGroups column names and as stored-procedure parameter
        /// names, so renaming a member changes the SQL that is produced. The numeric values are
        /// never used here.
        /// </summary>
        public enum Fields
        {
            CustomerGroupID, CustomerGroupName, CreateDate, Description, GroupLevel
            ,OneTimeAmount,Month,MonthAmount,TotalAmount,DefaultPrice
        };

        /// <summary>
        /// ID starts at 1, which shifts the rest to 2 through 5. Only the names are used, as
        /// columns of tblCustomerGroupDiscountInSaleDoc and as DataTable column keys.
        /// </summary>
        public enum DiscountTableFields
        {
            ID = 1, GroupID, FromAmount, ToAmount, Percent
        };


        /// <summary>
        /// Creates a group through InsertCustomerGroups and returns the generated ID in
        /// InsertedRowID. CreateDate is not sent, so the procedure decides it. A denied permission
        /// gives WorkProperly false with no Message. A return of -1 copies the Error output into
        /// Message. An exception is logged and its text is copied into Message.
        /// </summary>
        public static MethodReturn Insert(string groupName, string description, int groupLevel, long oneTimeAmount, int month, long monthAmount, long totalAmount, Guid defaultPrice)
        {
            MethodReturn mr = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CustomerGroups, UserAllowsEnum.AllowInsert,
                    _sectionName))
                {
                    mr.WorkProperly = false;
                    return mr;
                }


                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertCustomerGroups]"
                };

                // The parameter names are the bare enum member names, so each must match a
                // parameter name declared by the procedure.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CustomerGroupName.ToString(), groupName));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.GroupLevel.ToString(), groupLevel));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.OneTimeAmount.ToString(), oneTimeAmount));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Month.ToString(), month));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.MonthAmount.ToString(), monthAmount));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.TotalAmount.ToString(), totalAmount));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.DefaultPrice.ToString(), defaultPrice));


                // Output parameter that the procedure fills with the new group ID; it is read only
                // after execution.
                SqlParameter sqlParameterResultID =
                  sqlCommand.Parameters.Add(Fields.CustomerGroupID.ToString(),
                      SqlDbType.UniqueIdentifier);
                sqlParameterResultID.Direction = ParameterDirection.Output;

                // Error text of up to 2000 characters, read only when the return code is -1.
                SqlParameter sqlParameterError =
                   sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(),
                       SqlDbType.NVarChar, 2000);
                sqlParameterError.Direction = ParameterDirection.Output;

                // The ReturnValue direction captures the procedure's RETURN code rather than a
                // result set. Here -1 means failure and any other value means success.
                SqlParameter sqlParameterResult =
                    sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                sqlParameterResult.Direction = ParameterDirection.ReturnValue;

                if (sqlConnection.State != ConnectionState.Open)
                    sqlConnection.Open();

                sqlCommand.ExecuteNonQuery();

                if (sqlParameterResult.Value != null)
                {
                    {
                        // A value that does not parse leaves result at 0, and DBNull turns into an
                        // empty string that also gives 0. Either case falls into the success
                        // branch.
                        int.TryParse(sqlParameterResult.Value.ToString(), out int result);
                        if (result == -1)
                        {
                            if (sqlParameterError.Value != null)
                                mr.Message = sqlParameterError.Value.ToString();

                            mr.WorkProperly = false;
                        }
                        else
                        {
                            // The type test skips DBNull when the procedure leaves the output
                            // unset; InsertedRowID is then not assigned here.
                            if (sqlParameterResultID.Value != null && sqlParameterResultID.Value is Guid)
                                mr.InsertedRowID = (Guid)sqlParameterResultID.Value;
                            mr.WorkProperly = true;
                        }
                    }
                }

                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();

                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Insert", ex);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        /// <summary>
        /// Follows the same flow as Insert, against UpdateCustomerGroups. The group ID is passed in
        /// instead of returned. On success, InsertedRowID is set to groupID, so the result has the
        /// same shape as an Insert result.
        /// </summary>
        public static MethodReturn Update(Guid groupID, string groupName, string description, int groupLevel, long oneTimeAmount, int month, long monthAmount, long totalAmount, Guid defaultPrice)
        {
            MethodReturn mr = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CustomerGroups, UserAllowsEnum.AllowUpdate,
                    _sectionName))
                {
                    mr.WorkProperly = false;
                    return mr;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateCustomerGroups]"
                };

                sqlCommand.Parameters.Add(new SqlParameter(Fields.CustomerGroupID.ToString(), groupID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CustomerGroupName.ToString(), groupName));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.GroupLevel.ToString(), groupLevel));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.OneTimeAmount.ToString(), oneTimeAmount));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Month.ToString(), month));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.MonthAmount.ToString(), monthAmount));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.TotalAmount.ToString(), totalAmount));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.DefaultPrice.ToString(), defaultPrice));


                SqlParameter sqlParameterError =
                   sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(),
                       SqlDbType.NVarChar, 2000);
                sqlParameterError.Direction = ParameterDirection.Output;

                SqlParameter sqlParameterResult =
                    sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                sqlParameterResult.Direction = ParameterDirection.ReturnValue;

                if (sqlConnection.State != ConnectionState.Open)
                    sqlConnection.Open();

                sqlCommand.ExecuteNonQuery();

                if (sqlParameterResult.Value != null)
                {
                    {
                        // As in Insert, a return code that does not parse becomes 0 and counts as
                        // success.
                        int.TryParse(sqlParameterResult.Value.ToString(), out int result);
                        if (result == -1)
                        {
                            if (sqlParameterError.Value != null)
                                mr.Message = sqlParameterError.Value.ToString();

                            mr.WorkProperly = false;
                        }
                        else
                        {
                            mr.InsertedRowID = groupID;
                            mr.WorkProperly = true;
                        }
                    }
                }

                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();

                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Update", ex);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        /// <summary>
        /// Writes a complete group row, including its ID and creation date, through
        /// SaveCustomerGroups. There is no permission check and no return value.
        /// SyncCustomerGroupTable uses it to copy rows from the center server. DefaultPrice is not
        /// sent. Exceptions are only logged, so the caller cannot tell whether the write happened.
        /// </summary>
        public static void Save(Guid groupID, string groupName, DateTime createDate, string description, int groupLevel, long oneTimeAmount, int month, long monthAmount, long totalAmount)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[SaveCustomerGroups]"
                };

                sqlCommand.Parameters.Add(new SqlParameter(Fields.CustomerGroupID.ToString(), groupID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CustomerGroupName.ToString(), groupName));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CreateDate.ToString(), createDate));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.GroupLevel.ToString(), groupLevel));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.OneTimeAmount.ToString(), oneTimeAmount));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Month.ToString(), month));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.MonthAmount.ToString(), monthAmount));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.TotalAmount.ToString(), totalAmount));


                if (sqlConnection.State != ConnectionState.Open)
                    sqlConnection.Open();

                sqlCommand.ExecuteNonQuery();

                
                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Save", ex);
            }
        }

        /// <summary>
        /// Removes a group through DeleteCustomerGroups. WorkProperly is set to false only on a
        /// denied permission, a -1 return or an exception. Any other return leaves mr as
        /// constructed, with Message unset.
        /// </summary>
        public static MethodReturn Delete(Guid groupID)
        {
            MethodReturn mr = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CustomerGroups, UserAllowsEnum.AllowDelete,
                    _sectionName))
                {
                    mr.WorkProperly = false;
                    return mr;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[DeleteCustomerGroups]"
                };

                sqlCommand.Parameters.Add(new SqlParameter(Fields.CustomerGroupID.ToString(), groupID));


                SqlParameter sqlParameterError =
                   sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(),
                       SqlDbType.NVarChar, 2000);
                sqlParameterError.Direction = ParameterDirection.Output;

                SqlParameter sqlParameterResult =
                    sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                sqlParameterResult.Direction = ParameterDirection.ReturnValue;

                if (sqlConnection.State != ConnectionState.Open)
                    sqlConnection.Open();

                sqlCommand.ExecuteNonQuery();

                if (sqlParameterResult.Value != null)
                {
                    {
                        // Only an exact -1 is treated as failure; other codes, including an
                        // unparsable value read as 0, take no action.
                        int.TryParse(sqlParameterResult.Value.ToString(), out int result);
                        if (result == -1)
                        {
                            if (sqlParameterError.Value != null)
                                mr.Message = sqlParameterError.Value.ToString();
                            mr.WorkProperly = false;
                        }
                    }
                }

                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();

                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        /// <summary>
        /// Returns every group together with its default price's PropertyName, ordered by
        /// GroupLevel ascending. The LEFT JOIN keeps groups whose DefaultPrice matches no
        /// tblProperties row; their PropertyName is null. When loadAllCustomer is false, the group
        /// whose ID equals BaseObjects.AllCustomerGroup is left out. Returns null on a denied
        /// permission or an exception.
        /// </summary>
        public static DataTable GetAllGroups(bool loadAllCustomer)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CustomerGroups, UserAllowsEnum.AllowSelect,
                   _sectionName))
                {
                    return null;
                }

                string sql;
                if (loadAllCustomer)
                {
                    sql = $@"SELECT    dbo.tblCustomerGroups.*, tblProperties.PropertyName 
FROM         dbo.tblCustomerGroups LEFT JOIN dbo.tblProperties ON dbo.tblProperties.PropertyID = dbo.tblCustomerGroups.DefaultPrice
ORDER BY dbo.tblCustomerGroups.GroupLevel";
                }
                else
                {
                    sql = $@"SELECT    dbo.tblCustomerGroups.*, tblProperties.PropertyName 
FROM         dbo.tblCustomerGroups LEFT JOIN dbo.tblProperties ON dbo.tblProperties.PropertyID = dbo.tblCustomerGroups.DefaultPrice

WHERE [{Fields.CustomerGroupID.ToString()}] <> '{BaseObjects.AllCustomerGroup.ToString()}'

ORDER BY dbo.tblCustomerGroups.GroupLevel";
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // SqlDataAdapter.Fill opens the closed connection itself and closes it again
                // afterwards, so no explicit Open is needed.
                SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, sqlConnection);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllGroups", ex);
                return null;
            }
        }

        /// <summary>
        /// Lists the customers of one group through the tblConCustomerGroup link table. It returns
        /// every tblCS column plus a full-name column built as Name, a space, then LName. Under SQL
        /// Server's default null handling, a NULL in either part makes the full name NULL. Returns
        /// null on a denied permission or an exception.
        /// </summary>
        public static DataTable GetAllCustomersOfGroup(Guid groupID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CustomerGroups, UserAllowsEnum.AllowSelect,
                    _sectionName))
                {
                    return null;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Column names come from CSClass.Fields member names, and the group ID is placed
                // inline as a quoted literal.
                string sql = "SELECT dbo.tblCS.*, [" + CSClass.Fields.Name + "] + ' ' + [" + CSClass.Fields.LName +
                             "] AS [" + CSClass.Fields.FullName + "] FROM dbo.tblConCustomerGroup " +
                             $"INNER JOIN dbo.tblCS ON dbo.tblConCustomerGroup.CustomerID = dbo.tblCS.CSID WHERE dbo.tblConCustomerGroup.CustomerGroupID = '{groupID}'";
                SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, sqlConnection);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCustomersOfGroup", ex);
                return null;
            }
        }

        /// <summary>
        /// Runs the GetTopLevelGroupsOfCustomer procedure as a text EXEC with the customer ID
        /// inlined in quotes. It returns whatever result set the procedure produces. There is no
        /// permission check, and an exception gives null.
        /// </summary>
        public static DataTable GetTopLevelGroupsOfCustomer(Guid customerID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                string sql = "EXEC GetTopLevelGroupsOfCustomer @CustomerID = '" + customerID + "'";
                SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, sqlConnection);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetTopLevelGroupsOfCustomer", ex);
                return null;
            }
        }
        /// <summary>
        /// Reads the DefaultPrice of one group. Returns Guid.Empty in three cases: the group does
        /// not exist, the column is NULL (DBNull becomes an empty string that fails to parse), or
        /// an exception occurs. A caller therefore cannot tell these cases apart.
        /// </summary>
        public static Guid GetDefaultPrice(Guid groupid)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                string sql = $"SELECT [{Fields.DefaultPrice}] FROM tblCustomerGroups WHERE [{Fields.CustomerGroupID}] = '{groupid}'";
                SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, sqlConnection);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    Guid.TryParse(dt.Rows[0][0].ToString(), out Guid result);
                    return result;
                }
                return Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetDefaultPrice", ex);
                return Guid.Empty;
            }
        }
        /// <summary>
        /// Returns the highest GroupLevel in the table; for example, levels 1, 2 and 5 give 5. An
        /// empty table or an exception gives 1. SQL Server sorts NULLs last in DESC order, so the
        /// top value is NULL only when every level is NULL, and that parses to 0.
        /// </summary>
        public static int GetLastLevel()
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                string sql = "SELECT TOP 1 GroupLevel FROM tblCustomerGroups ORDER BY GroupLevel DESC";
                SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, sqlConnection);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    int.TryParse(dt.Rows[0][0].ToString(), out int result);
                    return result;
                }
                else
                    return 1;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetGroupsCount", ex);
                return 1;
            }
        }
        /// <summary>
        /// Returns true when groupLevel is free. It counts the groups at that level and returns
        /// false if the count is above zero. When groupID is not Guid.Empty, that group itself is
        /// excluded, so an edited group can keep its current level. Example: with levels 1 and 2
        /// stored, checking level 2 for a new group gives false, but checking it for the group that
        /// holds level 2 gives true. An exception also gives true.
        /// </summary>
        public static bool CheckGroupLevel(int groupLevel, Guid groupID)
        {
            try
            {
                // The two queries differ only in the ID exclusion. Both the level and the ID are
                // inlined as quoted literals.
                string sql = $@"SELECT COUNT(*) FROM tblCustomerGroups WHERE [{Fields.GroupLevel}] = '{groupLevel}'";
                if (groupID != Guid.Empty)
                    sql = $@"SELECT COUNT(*) FROM tblCustomerGroups WHERE [{Fields.GroupLevel}] = '{groupLevel}' AND [{Fields.CustomerGroupID}] <> '{groupID}'";
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, sqlConnection);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    int.TryParse(dt.Rows[0][0].ToString(), out int result);
                    if (result > 0)
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "CheckGroupLevel", ex);
                return true;
            }
        }
        /// <summary>
        /// Replaces the discount bands of a group. It first deletes every band row for groupID,
        /// then inserts one row for each DataTable row. Each statement commits on its own, so an
        /// exception after the delete leaves the table holding only the rows inserted before the
        /// failure.
        /// </summary>
        public static MethodReturn SaveCustomerGroupDiscountInSaleDoc(DataTable dt, Guid groupID)
        {
            MethodReturn mr = new MethodReturn();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                string sql = $@"DELETE tblCustomerGroupDiscountInSaleDoc WHERE [{DiscountTableFields.GroupID}] = '{groupID}'";
                SqlCommand delSqlCommand = new SqlCommand(sql, sqlConnection);
                if (sqlConnection.State != ConnectionState.Open)
                    sqlConnection.Open();
                delSqlCommand.ExecuteNonQuery();

                // This check runs only after the delete, so a null or empty table clears the
                // stored bands and reports WorkProperly true.
                if (dt == null || dt.Rows.Count == 0)
                {
                    if (sqlConnection.State != ConnectionState.Closed)
                        sqlConnection.Close();

                    mr.WorkProperly = true;
                    return mr;
                }

               
                // One command is reused for every row. Its parameters are cleared on each pass so
                // that each row gets a fresh set with the same names.
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Connection = sqlConnection;

                // Rows are inserted in DataTable order. ID is taken from the input rather than
                // generated, so the IDs reach the database exactly as given.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sqlCommand.CommandText = @"INSERT INTO [dbo].[tblCustomerGroupDiscountInSaleDoc] ([ID] ,[GroupID] ,[FromAmount] ,[ToAmount] ,[Percent]) VALUES (@ID, @GroupID, @FromAmount, @ToAmount, @Percent)";
                    sqlCommand.Parameters.Clear();
                    // The input table must have columns named ID, FromAmount, ToAmount and
                    // Percent, or the indexer throws and the method reports failure. Every value
                    // is sent as NVarChar text, and DBNull becomes an empty string. Any GroupID
                    // column in the input is ignored in favor of the groupID argument.
                    sqlCommand.Parameters.Add("@ID", SqlDbType.NVarChar).Value = dt.Rows[i][DiscountTableFields.ID.ToString()]?.ToString() ?? string.Empty;
                    sqlCommand.Parameters.Add("@GroupID", SqlDbType.NVarChar).Value = groupID.ToString();
                    sqlCommand.Parameters.Add("@FromAmount", SqlDbType.NVarChar).Value = dt.Rows[i][DiscountTableFields.FromAmount.ToString()]?.ToString() ?? string.Empty;
                    sqlCommand.Parameters.Add("@ToAmount", SqlDbType.NVarChar).Value = dt.Rows[i][DiscountTableFields.ToAmount.ToString()]?.ToString() ?? string.Empty;
                    sqlCommand.Parameters.Add("@Percent", SqlDbType.NVarChar).Value = dt.Rows[i][DiscountTableFields.Percent.ToString()]?.ToString() ?? string.Empty;
                    sqlCommand.ExecuteNonQuery();
                }

             
                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();

                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("CustomerGroupsClass", "SaveCustomerGroupDiscountInSaleDoc", ex);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }
        /// <summary>
        /// Returns every stored band column for one group, including GroupID. The result can
        /// therefore be passed back to SaveCustomerGroupDiscountInSaleDoc unchanged. A group with
        /// no bands gives an empty table, and an exception gives null.
        /// </summary>
        public static DataTable GetCustomerGroupDiscountInSaleDoc(Guid groupID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                string sql = $@"SELECT * FROM tblCustomerGroupDiscountInSaleDoc WHERE [{DiscountTableFields.GroupID}] = '{groupID}'";
                SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, sqlConnection);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCustomerGroupDiscountInSaleDoc", ex);
                return null;
            }
        }
        /// <summary>
        /// Returns true when a group row with groupID exists, based on a COUNT read through
        /// ExecuteScalar. There is no permission check, and an exception gives false, the same
        /// result as a missing group.
        /// </summary>
        public static bool CheckExist(Guid groupID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                string sql = $@"SELECT COUNT(*) FROM tblCustomerGroups WHERE [{Fields.CustomerGroupID}] = '{groupID}'";
                SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection);

                // Unlike the adapter-based reads, ExecuteScalar needs the connection to be opened
                // explicitly.
                sqlConnection.Open();
                object objCount = sqlCommand.ExecuteScalar();
                sqlConnection.Close();
                if (objCount != null)
                {
                    int.TryParse(objCount.ToString(), out var result);
                    if (result > 0)
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "CheckExist", ex);
                return false;
            }
        }

        /// <summary>
        /// Copies every group from the center server into the local database, but only under three
        /// conditions. The settings must enable a center server, the server must answer the
        /// connection check, and CenterServerClass.GroupCustomerInCenterServer must be true.
        /// Otherwise the method returns without doing anything. Each row goes through Save, which
        /// keeps the center's IDs and creation dates; DefaultPrice and discount bands are not
        /// copied. This method issues no deletes.
        /// </summary>
        public static void SyncCustomerGroupTable()
        {
            try
            {
                if (!GlobalSettingsClass.IsConnectToCenterServer)
                    return;

                if (!DataBaseClass.CheckConnectionToCenterServer(GlobalSettingsClass.CenterServerAddress, GlobalSettingsClass.CenterServerPass))
                    return;

                // Reads use the center server's connection string, while the writes inside Save
                // use the local connection string.
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);
                if (CenterServerClass.GroupCustomerInCenterServer)
                {
                    string sql = @"SELECT * FROM tblCustomerGroups";
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, sqlConnection);
                    DataTable dt = new DataTable();
                    dataAdapter.Fill(dt);

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A CreateDate that is NULL or does not parse becomes DateTime.MinValue,
                        // and that value is passed to Save.
                        DateTime.TryParse(dt.Rows[i][Fields.CreateDate.ToString()].ToString(), out DateTime createDate);
                        // The cast requires CustomerGroupID to be a non-null Guid. Convert.ToInt32
                        // and Convert.ToInt64 throw on NULL numeric columns, because DBNull
                        // becomes an empty string. Either exception ends the loop: earlier rows
                        // stay saved and later rows are skipped.
                        Save((Guid)dt.Rows[i][Fields.CustomerGroupID.ToString()],
                            dt.Rows[i][Fields.CustomerGroupName.ToString()].ToString(), createDate,
                            dt.Rows[i][Fields.Description.ToString()].ToString(),
                            Convert.ToInt32(dt.Rows[i][Fields.GroupLevel.ToString()].ToString()),
                            Convert.ToInt64(dt.Rows[i][Fields.OneTimeAmount.ToString()].ToString()),
                            Convert.ToInt32(dt.Rows[i][Fields.Month.ToString()].ToString()),
                            Convert.ToInt64(dt.Rows[i][Fields.MonthAmount.ToString()].ToString()),
                            Convert.ToInt64(dt.Rows[i][Fields.TotalAmount.ToString()].ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "SyncCustomerGroupTable", ex, false);
            }
        }
    }
}
