/*
 * Links users to user groups in the tblConUserGroups table. Insert adds a link through a stored
 * procedure, the two Delete overloads remove one link or every link of a user with parameterized
 * SQL, and GetAllUserGroups reads a user's links into a DataTable. Each method opens its own
 * connection from DataBaseClass.ConnectionString and shares no state with the others except the
 * class name used in log entries. The write methods report through a MethodReturn instead of
 * throwing: an exception is logged, its message is copied into Message and WorkProperly is set to
 * false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Users
{
    public class ConUserGroupsClass
    {
        #region Fields

        /// <summary>
        /// Member names double as column and stored procedure parameter names, because ToString
        /// gives the name, so renaming a member changes the SQL this class produces.
        /// </summary>
        public enum Fields
        {
            UserGroupID = 1,
            UserID = 2,
        }

        #endregion

        private static readonly string _className = ClassesNameEnum.ConUserGroups.ToString();

        #region Methods

        /// <summary>
        /// On success the MethodReturn is returned as constructed; only a procedure return value of
        /// -1 or an exception marks it as failed.
        /// </summary>
        public static MethodReturn Insert(Guid groupID, Guid userID)
        {
            var methodReturn = new MethodReturn();
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand
                              {
                                  Connection = conn,
                                  CommandType = CommandType.StoredProcedure,
                                  CommandText = "[dbo].[InsertConUserGroups]"
                              };
                cmd.Parameters.Add(new SqlParameter(Fields.UserGroupID.ToString(), groupID));
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), userID));
                // Output parameter of up to 2000 characters through which the procedure passes its
                // error text; it is read only when the return value is -1.
                var error = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;
                // Captures the procedure's RETURN status, which is available once ExecuteNonQuery
                // has finished.
                var returnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                cmd.ExecuteNonQuery();
                if (returnValue.Value != null)
                {
                    int b;
                    // A value that does not parse leaves b at 0, which counts as success; a return
                    // of -1 with Error set copies that text into Message.
                    int.TryParse(returnValue.Value.ToString(), out b);
                    if (b == -1)
                    {
                        if (error.Value != null)
                        {
                            methodReturn.Message = error.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                }
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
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
        public static MethodReturn Delete(Guid groupID, Guid userID)
        {
            var methodReturn = new MethodReturn();
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                // Builds DELETE tblConUserGroups WHERE [UserGroupID] = @groupID AND [UserID] =
                // @userID; the IDs go in as parameters and only the column names come from the
                // enum.
                var query = new SqlCommand("DELETE tblConUserGroups WHERE ["
                    + Fields.UserGroupID.ToString() + "] = @groupID AND ["
                    + Fields.UserID.ToString() + "] = @userID", conn);
                query.Parameters.AddWithValue("@groupID", groupID);
                query.Parameters.AddWithValue("@userID", userID);
                
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
               query.ExecuteScalar();
                    
               if (conn.State != ConnectionState.Closed)
               {
                    conn.Close();
               }
                // Success means only that the statement ran; deleting zero rows, when the pair was
                // not linked, still reports WorkProperly true.
                methodReturn.WorkProperly = true;          
                return methodReturn;
            }
            catch (Exception ex)
            {
                // The log label differs from the method name so entries tell the two Delete
                // overloads apart.
                LogExceptions.LogThis(_className, "DeleteByUserIDAndGroupID", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }
        public static MethodReturn Delete(Guid userID)
        {
            var methodReturn = new MethodReturn();
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                var query = new SqlCommand("DELETE tblConUserGroups WHERE ["
                    + Fields.UserID.ToString() + "] = @userID" , conn);
                query.Parameters.AddWithValue("@userID", userID);
                
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
               query.ExecuteScalar();
                    
               if (conn.State != ConnectionState.Closed)
               {
                    conn.Close();
               }
                methodReturn.WorkProperly = true;          
                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "DeleteByUserID", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }
        /// <summary>
        /// Returns all columns of the user's link rows, an empty table when the user has none, and
        /// null when the query fails, so callers must check for null.
        /// </summary>
        public static DataTable GetAllUserGroups(Guid userID)
        {
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                // SqlDataAdapter.Fill opens the closed connection itself and closes it again, so
                // no explicit Open or Close is needed here.
                var ada = new SqlDataAdapter("SELECT * FROM tblConUserGroups WHERE ["
                    + Fields.UserID.ToString() + "] = @userID", conn);
                ada.SelectCommand.Parameters.AddWithValue("@userID", userID);
                var tablB = new DataTable();
                ada.Fill(tablB);
                return tablB;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllUserGroups", ex, true);
                return null;
            }
        }

        #endregion
    }
}
