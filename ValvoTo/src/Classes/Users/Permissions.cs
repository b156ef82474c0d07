/*
 * Stores and reads the rights each user group has per module (a ClassesNameEnum value): insert,
 * delete, update and select, kept in tblPermissions. The whole table is cached in a static
 * DataTable. AllPermissions loads it on first read and reloads it when
 * ForceRefreshDTAllPermissions is set. Save and Delete set that flag, and
 * CheckUserPermission.ForceRefresh, after each write that runs without an exception.
 * GetAllPermissions reads only through that cache and merges several groups' rows into one row per
 * module. Every member except GetAllPermissions first calls CheckUserPermission for the Permission
 * module and gives back null or a failed MethodReturn when refused; caught exceptions are logged,
 * not rethrown.
 */
using ValvoTo.Classes.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ValvoTo.Classes.Users
{
    public class Permissions
    {
        /// <summary>
        /// Label passed to LogExceptions as the class name for every logged error in this class.
        /// </summary>
        static readonly string _className = ClassesNameEnum.Permission.ToString();
        /// <summary>
        /// Section name handed to every CheckPermission call below.
        /// </summary>
        const string _sectionName = "سطح دسترسی ها";
        /// <summary>
        /// ToString() of each member is used verbatim as a column name in tblPermissions and as a
        /// stored procedure parameter name, for example Fields.AllowSelect gives "AllowSelect", so
        /// renaming a member changes the SQL this class produces.
        /// </summary>
        public enum Fields
        {
            UserGroupID = 1, ClassName = 2, AllowInsert = 3, AllowDelete = 4, AllowUpdate = 5, AllowSelect = 6
        }
        /// <summary>
        /// Holds the last complete load of tblPermissions; it stays null until the first load
        /// succeeds.
        /// </summary>
        static DataTable _dtAllPermissions = null;
        /// <summary>
        /// When true, the next read of AllPermissions reloads from the database; it is cleared only
        /// after a reload succeeds.
        /// </summary>
        public static bool ForceRefreshDTAllPermissions { get; set; }
        /// <summary>
        /// Returns the cached table, reloading it when empty or flagged. It returns null when
        /// either permission check refuses or the load throws; in those cases the previous cache
        /// and the flag are left as they were.
        /// </summary>
        public static DataTable AllPermissions
        {
            get
            {
                try
                {
                    if (_dtAllPermissions == null || ForceRefreshDTAllPermissions)
                    {
                        // Both checks must pass; if either fails, null is returned before any
                        // database access.
                        if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Permission,UserAllowsEnum.AllowSelect,_sectionName))
                            return null;
                        if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Permission).AllowSelect)
                        { return null; }


                        SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                        SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM tblPermissions", sqlConnection);

                        // The table is filled into a local first and stored only after Fill
                        // succeeds, so an exception during Fill keeps the old cache.
                        DataTable dtLoaded = new DataTable();
                        sda.Fill(dtLoaded);
                        _dtAllPermissions = dtLoaded;
                        ForceRefreshDTAllPermissions = false;
                    }
                    return _dtAllPermissions;
                }
                catch (Exception ex)
                {
                    LogExceptions.LogThis(_className, "GetUsersGroupPermissions", ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Inserts or updates one group's rights for one module through InsertOrUpdatePermission;
        /// the module is sent as its enum's integer value. WorkProperly is set to false only on
        /// refusal, a -1 return or an exception; otherwise it keeps the value MethodReturn starts
        /// with.
        /// </summary>
        public static MethodReturn Save(Guid userGroupID, ClassesNameEnum className ,  bool allowInsert , bool allowDelete , bool allowUpdate , bool allowSelect)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Permission, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlConnection;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[InsertOrUpdatePermission]";
                cmd.Parameters.Add(new SqlParameter(Fields.UserGroupID.ToString(), userGroupID));
                cmd.Parameters.Add(new SqlParameter(Fields.ClassName.ToString(), (int)(className)));
                cmd.Parameters.Add(new SqlParameter(Fields.AllowInsert.ToString(),allowInsert));
                cmd.Parameters.Add(new SqlParameter(Fields.AllowDelete.ToString(), allowDelete));
                cmd.Parameters.Add(new SqlParameter(Fields.AllowUpdate.ToString(), allowUpdate));
                cmd.Parameters.Add(new SqlParameter(Fields.AllowSelect.ToString(), allowSelect));
                // The procedure reports failure by returning -1; its message comes back in this
                // output parameter of up to 2000 characters.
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
                    // If the return value is not an integer, TryParse leaves ret at 0, which is
                    // treated like any other non -1 result, so the call counts as a success.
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
                // Both flags are set after any executed call, including one where the procedure
                // returned -1. The next reads of AllPermissions and of CheckUserPermission
                // therefore see the database state.
                ForceRefreshDTAllPermissions = true;
                CheckUserPermission.ForceRefresh = true;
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
        /// Removes every permission row of the group across all modules. Both caches are
        /// invalidated afterwards, so the next read shows what the database holds.
        /// </summary>
        public static MethodReturn Delete(Guid userGroupID)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Permission, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The column name comes from Fields and the group id is bound as @UserGroupID.
                // Deleting zero rows is not an error and still reports WorkProperly = true.
                SqlCommand cmd = new SqlCommand("DELETE tblPermissions WHERE [" + Fields.UserGroupID.ToString() + "] = @UserGroupID", sqlConnection);
                cmd.Parameters.Add(new SqlParameter("@UserGroupID", userGroupID));
                if (sqlConnection.State != System.Data.ConnectionState.Open)
                    sqlConnection.Open();
                cmd.ExecuteScalar();
                if (sqlConnection.State != System.Data.ConnectionState.Closed)
                    sqlConnection.Close();
                ForceRefreshDTAllPermissions = true;
                CheckUserPermission.ForceRefresh = true;
                methodReturn.WorkProperly = true;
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
        /// Runs the GetUserPermissions procedure for one user and returns its rows unchanged. The
        /// result is not cached, so each call goes to the database; it returns null on refusal or
        /// error.
        /// </summary>
        public static DataTable GetUserPermissions(Guid userID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Permission, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sda = new SqlDataAdapter("EXEC [dbo].[GetUserPermissions] @UserID = @UserID", sqlConnection);
                sda.SelectCommand.Parameters.Add(new SqlParameter("@UserID", userID));
                DataTable dt = new DataTable();
                sda.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetUserPermissions", ex);
                return null;
            }
        }
        /// <summary>
        /// Reads one group's rows straight from tblPermissions, bypassing the cached table, so the
        /// result is current even while the cache is stale. It returns null when either check
        /// refuses or the query fails.
        /// </summary>
        public static DataTable GetUsersGroupPermissions(Guid groupID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Permission, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Permission).AllowSelect)
                {return null;}
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM tblPermissions WHERE [" + Fields.UserGroupID.ToString() + "] = @UserGroupID", sqlConnection);
                sda.SelectCommand.Parameters.Add(new SqlParameter("@UserGroupID", groupID));
                DataTable dt = new DataTable();
                sda.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetUsersGroupPermissions", ex);
                return null;
            }
        }

        /// <summary>
        /// Combines the rights of the given groups per module. It returns null when the cache
        /// cannot be loaded, holds no rows, or the array is empty. There is no try block here, so a
        /// null array throws.
        /// </summary>
        public static DataTable GetAllPermissions(Guid[] userGroupID)
        {
            if (AllPermissions == null || AllPermissions.Rows.Count == 0 || userGroupID.Length == 0)
            { return null; }
            // Clone copies only the schema, giving an empty table with the same columns to collect
            // the selected groups' rows.
            DataTable dtPermissions = AllPermissions.Clone();
            for (int i = 0; i < userGroupID.Length; i++)
            {
                // The filter compares the UserGroupID column with the Guid's text in quotes,
                // picking every cached row of that group.
                DataRow[] rows = AllPermissions.Select(Fields.UserGroupID.ToString() + " = '" + userGroupID[i].ToString() + "'");
                for (int j = 0; j < rows.Length; j++)
                {
                    DataRow row = dtPermissions.NewRow();
                    for (int k = 0; k < dtPermissions.Columns.Count; k++)
                    {
                        // Each value is copied through its string form. The target column has the
                        // source column's type, so DataRow converts the text back, for example
                        // "True" to a boolean.
                        row[dtPermissions.Columns[k].ColumnName] = rows[j][dtPermissions.Columns[k].ColumnName].ToString();
                    }
                    dtPermissions.Rows.Add(row);
                }
            }
            // The result has the cache's columns minus UserGroupID, plus the Header and
            // PersianName columns defined by ShowGroupsOfUserCHKLUserControl.
            DataTable dt = AllPermissions.Clone();
            if (dt.Columns[Fields.UserGroupID.ToString()] != null)
            {
                dt.Columns.Remove(Fields.UserGroupID.ToString());
            }
            dt.Columns.Add(UserControls.Users.ShowGroupsOfUserCHKLUserControl.Fields.Header.ToString());
            dt.Columns.Add(UserControls.Users.ShowGroupsOfUserCHKLUserControl.Fields.PersianName.ToString());
            // Each right is the logical OR over all selected groups. For example, if group A
            // allows select on a module and group B allows insert on it, that module's row gets
            // AllowInsert and AllowSelect true and AllowDelete and AllowUpdate false.
            foreach (ClassesNameEnum classesNameEnum in Enum.GetValues(typeof(ClassesNameEnum)))
            {
                bool allowInsert = false, allowDelete = false, allowUpdate = false, allowSelect = false;
                if (dtPermissions.Select(Fields.ClassName.ToString() + " = '" + ((int)classesNameEnum).ToString() + "' AND " + Fields.AllowInsert.ToString() + " = 'true'").Length != 0)
                {
                    allowInsert = true;
                }
                if (dtPermissions.Select(Fields.ClassName.ToString() + " = '" + ((int)classesNameEnum).ToString() + "' AND " + Fields.AllowDelete.ToString() + " = 'true'").Length != 0)
                {
                    allowDelete = true;
                }
                if (dtPermissions.Select(Fields.ClassName.ToString() + " = '" + ((int)classesNameEnum).ToString() + "' AND " + Fields.AllowUpdate.ToString() + " = 'true'").Length != 0)
                {
                    allowUpdate = true;
                }
                if (dtPermissions.Select(Fields.ClassName.ToString() + " = '" + ((int)classesNameEnum).ToString() + "' AND " + Fields.AllowSelect.ToString() + " = 'true'").Length != 0)
                {
                    allowSelect = true;
                }
                // Modules where none of the groups has any right get no row in the result.
                if (allowInsert || allowDelete || allowUpdate || allowSelect)
                {
                    DataRow row = dt.NewRow();
                    string persianName = string.Empty;
                    string tabPageText = string.Empty;
                    // Both strings are filled by reference. tabPageText goes into the Header
                    // column and persianName into the PersianName column.
                    ValvoToUtilityClass.GetPersianNameOfClassesName(classesNameEnum, ref persianName, ref tabPageText);
                    row[UserControls.Users.ShowGroupsOfUserCHKLUserControl.Fields.PersianName.ToString()] = persianName;
                    row[UserControls.Users.ShowGroupsOfUserCHKLUserControl.Fields.Header.ToString()] = tabPageText;

                    row[Fields.ClassName.ToString()] = (int)classesNameEnum;
                    row[Fields.AllowInsert.ToString()] = allowInsert;
                    row[Fields.AllowDelete.ToString()] = allowDelete;
                    row[Fields.AllowUpdate.ToString()] = allowUpdate;
                    row[Fields.AllowSelect.ToString()] = allowSelect;
                    dt.Rows.Add(row);
                }
            }
            // Rows appear in the order Enum.GetValues returns the ClassesNameEnum members.
            return dt;
        }
    }
}
