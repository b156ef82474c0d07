/*
 * Manages outlay records in tblOutlays: insert and update through stored procedures, delete,
 * listing, name search, name lookup and a key rewrite. Insert, Update, Delete and GetAllOutlay
 * first ask CheckUserPermission for the matching right under the section name and stop early when
 * it is refused. SearchOutlay, GetOutlayName and UpdateID run without that check. Both
 * stored-procedure calls share one convention: a RETURN value of -1 means failure, with the reason
 * in the Error output. Results come back as MethodReturn, a DataTable or a string, with null or
 * WorkProperly false in place of exceptions.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.DebtorCreditorNotic
{
    public class OutlaysClass
    {
        /// <summary>
        /// The instance constructor does nothing, since every member is static.
        /// </summary>
        public OutlaysClass()
        {
        }

        #region Security
        /// <summary>
        /// _className keys the log entries, and _sectionName is passed to the permission check
        /// along with the class and the requested right.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Outlays.ToString();
        private const string _sectionName = "هزینه ها";
        #endregion

        #region enums
        /// <summary>
        /// Member names double as column and parameter names through ToString(); their numbers are
        /// not used here.
        /// </summary>
        public enum Fields
        {
            ID = 1,
            OutlayName = 2,
            CalCulateInProfitAndLoss = 3
        }
        #endregion

        #region Insert
        /// <summary>
        /// Creates an outlay and returns its new ID in InsertedRowID. A return of -1 gives
        /// WorkProperly false plus the Error text. Any other return with a Guid in the ID output
        /// gives true. If that output holds anything else, such as DBNull when the procedure leaves
        /// it unset, the result is false with no message.
        /// </summary>
        public static MethodReturn Insert(string outlayName, bool calCulateInProfitAndLoss)
        {
            MethodReturn methodReturn = new MethodReturn();

            try
            {
                // A refused permission returns WorkProperly false without this method setting any
                // Message.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Outlays, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand sqlCommand = new SqlCommand()
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertOutlays]"
                };

                sqlCommand.Parameters.Add(new SqlParameter(Fields.OutlayName.ToString(), outlayName));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CalCulateInProfitAndLoss.ToString(), calCulateInProfitAndLoss));

                // Output parameter through which the procedure hands back the generated key.
                SqlParameter spInsertedid = sqlCommand.Parameters.Add(Fields.ID.ToString(), SqlDbType.UniqueIdentifier);
                spInsertedid.Direction = ParameterDirection.Output;

                SqlParameter spMessage = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                spMessage.Direction = ParameterDirection.Output;

                SqlParameter spReturnValue = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturnValue.Direction = ParameterDirection.ReturnValue;

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                sqlCommand.ExecuteNonQuery();

                // When the ReturnValue is null, none of the branches runs and methodReturn keeps
                // its initial state.
                if (spReturnValue.Value != null)
                {
                    int value;
                    int.TryParse(spReturnValue.Value.ToString(), out value);

                    if (value == -1)
                    {
                        if (spMessage.Value != null)
                        {
                            methodReturn.Message = spMessage.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else if (spInsertedid.Value != null)
                    {
                        // The type test rejects DBNull.Value, which is what an output parameter
                        // holds when the procedure does not set it.
                        if (spInsertedid.Value is Guid)
                        {
                            methodReturn.InsertedRowID = (Guid)spInsertedid.Value;
                            methodReturn.WorkProperly = true;
                        }
                        else
                        {
                            methodReturn.WorkProperly = false;
                        }
                    }
                    else
                    {
                        methodReturn.WorkProperly = false;
                    }
                }

                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Insert", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        #endregion

        #region Update
        /// <summary>
        /// Rewrites the name and the profit-and-loss flag of an existing outlay. On success the
        /// given id is echoed in InsertedRowID, so callers can read it from the same field as after
        /// Insert.
        /// </summary>
        public static MethodReturn Update(System.Guid id, string outlayName, bool calCulateInProfitAndLoss)
        {
            MethodReturn methodReturn = new MethodReturn();

            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Outlays, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand sqlCommand = new SqlCommand()
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateOutlays]"
                };

                sqlCommand.Parameters.Add(new SqlParameter(Fields.ID.ToString(), id));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.OutlayName.ToString(), outlayName));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CalCulateInProfitAndLoss.ToString(), calCulateInProfitAndLoss));

                SqlParameter spMessage = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                spMessage.Direction = ParameterDirection.Output;

                SqlParameter spReturnValue = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturnValue.Direction = ParameterDirection.ReturnValue;

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                sqlCommand.ExecuteNonQuery();

                if (spReturnValue.Value != null)
                {
                    int value;
                    // An unparsable return value leaves value at 0 and so falls into the success
                    // branch.
                    int.TryParse(spReturnValue.Value.ToString(), out value);

                    if (value == -1)
                    {
                        if (spMessage.Value != null)
                        {
                            methodReturn.Message = spMessage.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        methodReturn.InsertedRowID = id;
                        methodReturn.WorkProperly = true;
                    }
                }

                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Update", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes one outlay by ID. The connection is declared outside try so that finally can
        /// close it on every path. On an early permission refusal it is still null and is skipped.
        /// </summary>
        public static MethodReturn Delete(Guid id)
        {
            MethodReturn methodReturn = new MethodReturn();
            SqlConnection sqlConnection = null;

            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Outlays, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand sqlCommand = new SqlCommand("DELETE tblOutlays WHERE [" + Fields.ID.ToString() + "] = '" + id.ToString() + "'", sqlConnection);

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                sqlCommand.ExecuteScalar();

                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                methodReturn.WorkProperly = true;
                return methodReturn;
            }
            catch (Exception ex)
            {
                // When a DELETE is blocked by a reference constraint, SQL Server raises an error
                // whose text starts with this phrase. That case returns a fixed user-facing
                // message and is not logged. Other errors are logged and returned verbatim.
                if (ex.Message.StartsWith("The DELETE statement conflicted"))
                {
                    methodReturn.Message = "اسنادی به نام این هزینه وجود دارد و شما مجاز به حذف آن نیستید";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                else
                {
                    LogExceptions.LogThis(_className, "Delete", ex, true);
                    methodReturn.Message = ex.Message;
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
            }
            finally
            {
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                }
            }
        }

        #endregion

        #region select

        /// <summary>
        /// Returns all outlays ordered by name. It returns null both when the select right is
        /// refused and when an error occurs, so a null result alone does not say which happened.
        /// </summary>
        public static DataTable GetAllOutlay()
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Outlays, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT * FROM tblOutlays ORDER BY [" + OutlaysClass.Fields.OutlayName.ToString() + "]", sqlConnection);
                DataTable dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllOutlay", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Finds outlays whose name contains the given text anywhere. The text is passed as a
        /// parameter and null becomes an empty string, so the pattern becomes N'%%' and every row
        /// with a non-null name comes back.
        /// </summary>
        public static DataTable SearchOutlay(string name)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT * FROM tblOutlays WHERE [" + OutlaysClass.Fields.OutlayName.ToString() + "] LIKE N'%' + @Name + N'%'", sqlConnection);
                sqlDataAdapter.SelectCommand.Parameters.Add(new SqlParameter("@Name", (object)name ?? string.Empty));
                DataTable dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "SearchOutlay", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the name of one outlay: an empty string when no row matches, and null when the
        /// query throws.
        /// </summary>
        public static string GetOutlayName(Guid id)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT [" + OutlaysClass.Fields.OutlayName.ToString() + "] FROM tblOutlays WHERE [" + OutlaysClass.Fields.ID.ToString() + "] = '" + id.ToString() + "'", sqlConnection);
                DataTable dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);

                sqlDataAdapter.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    // Only the first column of the first row is read, and the query selects just
                    // OutlayName.
                    return dataTable.Rows[0][0].ToString();
                }
                else
                {
                    return string.Empty;

                }

            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetOutlayName", ex, true);
                return null;
            }
        }
        #endregion

        #region Sub

        /// <summary>
        /// Changes an outlay's primary key from id1 to id2 with a plain UPDATE and no permission
        /// check. Errors are logged and swallowed, and the method returns nothing, so callers learn
        /// neither of a failure nor whether any row matched.
        /// </summary>
        public static void UpdateID(Guid id1, Guid id2)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand sqlCommand = new SqlCommand("UPDATE tblOutlays SET [" + Fields.ID.ToString() + "] = '" + id2.ToString() + "' WHERE [" + Fields.ID.ToString() + "] = '" + id1.ToString() + "'", sqlConnection);
                // Opens the connection without the state check the other methods use, because it
                // was created just above.
                sqlConnection.Open();
                sqlCommand.ExecuteNonQuery();
                sqlConnection.Close();

            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdateID", ex, true);
            }
        }

        #endregion
    }
}
