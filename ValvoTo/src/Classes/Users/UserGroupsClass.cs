/*
 * Creates, renames, deletes and lists user groups. Writes go through the InsertUserGroups,
 * UpdateUserGroups and DeleteUserGroups stored procedures; reads fill DataTables from
 * tblUserGroups or the GetAllUsersOfGroup procedure. Each method first calls CheckUserPermission
 * for the UserGroups module with the right it needs, and returns a failed MethodReturn or null
 * when refused. For writes, a procedure return value of -1 means failure, and the Error output
 * parameter carries the message. Caught exceptions are logged and their message is put into
 * MethodReturn instead of being rethrown. The class keeps no state between calls.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static ValvoTo.Classes.Users.UserGroupsClass;

namespace ValvoTo.Classes.Users
{
    public class UserGroupsClass
    {
        /// <summary>
        /// Label used as the class name in LogExceptions entries from this class.
        /// </summary>
        static readonly string _className = ClassesNameEnum.UserGroups.ToString();
        /// <summary>
        /// Section name handed to every CheckPermission call below.
        /// </summary>
        const string _sectionName = "گروه بندی کاربران";
        /// <summary>
        /// Member names are used verbatim as stored procedure parameter names, so renaming one
        /// changes the parameters sent.
        /// </summary>
        public enum Fields
        {
            UserGroupID = 1, GroupName = 2
        }
        /// <summary>
        /// Adds a group with the given name. On success it sets WorkProperly to true and, when the
        /// procedure supplies one, puts the new group's id in InsertedRowID.
        /// </summary>
        public static MethodReturn Insert( string groupName)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.UserGroups, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlConnection;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[InsertUserGroups]";
                cmd.Parameters.Add(new SqlParameter(Fields.GroupName.ToString(), groupName));
                // The new group's id comes back in this UniqueIdentifier output parameter.
                SqlParameter pOut = cmd.Parameters.Add(Fields.UserGroupID.ToString(), System.Data.SqlDbType.UniqueIdentifier);
                pOut.Direction = System.Data.ParameterDirection.Output;
                SqlParameter pEr = cmd.Parameters.Add(GlobalEnum.Error.ToString(), System.Data.SqlDbType.NVarChar, 2000);
                pEr.Direction = System.Data.ParameterDirection.Output;
                SqlParameter pReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), System.Data.SqlDbType.Int);
                // The procedure's RETURN value is read from this parameter after execution; -1 is
                // the failure signal checked below.
                pReturn.Direction = ParameterDirection.ReturnValue;
                if (sqlConnection.State != System.Data.ConnectionState.Open)
                    sqlConnection.Open();
                cmd.ExecuteNonQuery();
                if (pReturn.Value != null)
                {
                    int ret;
                    // A return value that is not an integer leaves ret at 0, which goes to the
                    // success branch.
                    int.TryParse(pReturn.Value.ToString(), out ret);
                    if (ret == -1)
                    {
                        if (pEr.Value != null)
                            methodReturn.Message = pEr.Value.ToString();
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // The type test also skips DBNull, so when the procedure returns no id,
                        // InsertedRowID keeps its initial value while WorkProperly is still set to
                        // true.
                        if (pOut.Value != null && pOut.Value is Guid)
                        {
                            methodReturn.InsertedRowID = (Guid)pOut.Value;
                        }
                        methodReturn.WorkProperly = true;
                    }
                }
                if (sqlConnection.State != System.Data.ConnectionState.Closed)
                    sqlConnection.Close();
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
        /// Renames a group. On success InsertedRowID is set to the groupID passed in, so callers
        /// can read the affected id the same way as after Insert.
        /// </summary>
        public static MethodReturn Update(Guid groupID , string groupName )
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.UserGroups, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlConnection;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[UpdateUserGroups]";
                cmd.Parameters.Add(new SqlParameter(Fields.UserGroupID.ToString(), groupID));
                cmd.Parameters.Add(new SqlParameter(Fields.GroupName.ToString(), groupName));

                SqlParameter pEr = cmd.Parameters.Add(GlobalEnum.Error.ToString(), System.Data.SqlDbType.NVarChar, 2000);
                pEr.Direction = System.Data.ParameterDirection.Output;
                SqlParameter pReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), System.Data.SqlDbType.Int);
                pReturn.Direction = ParameterDirection.ReturnValue;
                if (sqlConnection.State != System.Data.ConnectionState.Open)
                    sqlConnection.Open();
                cmd.ExecuteNonQuery();
                if (pReturn.Value != null)
                {
                    int ret;
                    int.TryParse(pReturn.Value.ToString(), out ret);
                    if (ret == -1)
                    {
                        if (pEr.Value != null)
                            methodReturn.Message = pEr.Value.ToString();
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        methodReturn.InsertedRowID = groupID;
                        methodReturn.WorkProperly = true;
                    }
                }
                if (sqlConnection.State != System.Data.ConnectionState.Closed)
                    sqlConnection.Close();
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
        /// Deletes a group through the DeleteUserGroups procedure. Only refusal, a -1 return or an
        /// exception set WorkProperly to false; other results leave it at MethodReturn's initial
        /// value, since this method does not set it to true.
        /// </summary>
        public static MethodReturn Delete(Guid groupID)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.UserGroups, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlConnection;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[DeleteUserGroups]";
                cmd.Parameters.Add(new SqlParameter(Fields.UserGroupID.ToString(), groupID));
                SqlParameter pEr = cmd.Parameters.Add(GlobalEnum.Error.ToString(), System.Data.SqlDbType.NVarChar, 2000);
                pEr.Direction = System.Data.ParameterDirection.Output;
                SqlParameter pReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), System.Data.SqlDbType.Int);
                pReturn.Direction = ParameterDirection.ReturnValue;
                if (sqlConnection.State != System.Data.ConnectionState.Open)
                    sqlConnection.Open();
                cmd.ExecuteNonQuery();
                if (pReturn.Value != null)
                {
                    int ret;
                    int.TryParse(pReturn.Value.ToString(), out ret);
                    if (ret == -1)
                    {
                        if (pEr.Value != null)
                            methodReturn.Message = pEr.Value.ToString();
                        methodReturn.WorkProperly = false;
                    }

                }
                if (sqlConnection.State != System.Data.ConnectionState.Closed)
                    sqlConnection.Close();
                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }
        /// <summary>
        /// Returns every row and column of tblUserGroups without caching, so each call queries the
        /// database; it returns null on refusal or error.
        /// </summary>
        public static DataTable GetAllGroups( )
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.UserGroups, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM tblUserGroups", sqlConnection);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllGroups", ex);
                return null;
            }
        }
        public static DataTable GetAllUsersOfGroup(Guid groupID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.UserGroups, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sda = new SqlDataAdapter("EXEC [dbo].[GetAllUsersOfGroup] @UserGroupID = @UserGroupID", sqlConnection);
                sda.SelectCommand.Parameters.Add(new SqlParameter("@UserGroupID", groupID));
                DataTable dt = new DataTable();
                sda.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllUsersOfGroup", ex);
                return null;
            }
        }
    }
}
