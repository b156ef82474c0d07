/*
 * Answers whether the current user may insert, delete, update or view data for a given class. It
 * reads a per-user permission table from the database through a stored procedure and caches it in
 * a static field. The table loads on first read, or again when ForceRefresh is set or after
 * ResetPermissions clears it. Admins, design mode, FromApplication and the customer admin user
 * skip the table and get every right. Lookups that fail or find no row give no rights, and the
 * boolean overloads can also warn the user with the section name.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.Global
{
    public class CheckUserPermission
    {
        private const string _className = "CheckUserPermission";
        /// <summary>
        /// Cached permission rows for the current user; null means not loaded yet or reset.
        /// </summary>
        private static DataTable _currentUserPermissions;
        /// <summary>
        /// When true, CheckPermission(classesName) grants all four rights without touching the
        /// permission table.
        /// </summary>
        public static Boolean FromApplication { get; set; }
        public static Boolean ForceRefresh { get; set; }
        public static DataTable CurrentUserPermissions
        {
            get
            {
                try
                {
                    if (_currentUserPermissions == null || ForceRefresh)
                    {
                        DataTable dtLoaded = new DataTable();
                        SqlConnection conn=new SqlConnection(DataBaseClass.ConnectionString);
                        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("EXEC [dbo].[GetUserPermissions] @UserID = @UserID", conn);
                        sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@UserID", ValvoToUtilityClass.CurrentUserID.ToString());
                        // The table is kept only after Fill succeeds; if Fill throws, the next
                        // read tries again.
                        sqlDataAdapter.Fill(dtLoaded);
                        _currentUserPermissions = dtLoaded;
                        // ForceRefresh is cleared only here, so a forced reload whose Fill throws
                        // stays pending and runs again on the next read.
                        ForceRefresh = false;
                    }

                    return _currentUserPermissions;
                }
                catch (Exception ex)
                {
                    // Any load error is logged and null is returned, which CheckPermission treats
                    // as no rights at all.
                    LogExceptions.LogThis(_className, "CurrentUserPermissions", ex, true);
                    return null;
                }
            }
        }
        public static Boolean CheckPermission(ClassesNameEnum classesName, UserAllowsEnum userAllows)
        {
            // With no section name, the warning is suppressed and only the result is returned.
            return CheckPermission(classesName, userAllows, string.Empty, false);
        }
        public static Boolean CheckPermission(ClassesNameEnum classesName, UserAllowsEnum userAllows, string sectionName)
        {
            // Supplying a section name turns the warning on, since the message quotes that name.
            return CheckPermission(classesName, userAllows, sectionName, true);
        }
        public static Boolean CheckPermission(ClassesNameEnum classesName, UserAllowsEnum userAllows, string sectionName, Boolean showMessage)
        {
            // All four rights are worked out once; the switch then returns the one asked for and
            // warns only when it is denied and showMessage is true.
            UserAllows useAllows = CheckPermission(classesName);
            switch (userAllows)
            {
                case UserAllowsEnum.AllowInsert:
                    if (useAllows.AllowInsert != true && showMessage)
                        MyMessageBox.Show("شما اجازه اضافه کردن آیتم در قسمت (" + sectionName + ") را ندارید", "محدودیت دسترسی", MyMessageBoxIcon.Warning);
                    return useAllows.AllowInsert;
                case UserAllowsEnum.AllowDelete:
                    if (useAllows.AllowDelete != true && showMessage)
                        MyMessageBox.Show("شما اجازه حذف کردن در قسمت (" + sectionName + ") را ندارید", "محدودیت دسترسی", MyMessageBoxIcon.Warning);
                    return useAllows.AllowDelete;
                case UserAllowsEnum.AllowUpdate:
                    if (useAllows.AllowUpdate != true && showMessage)
                        MyMessageBox.Show("شما اجازه ویرایش کردن در قسمت (" + sectionName + ") را ندارید", "محدودیت دسترسی", MyMessageBoxIcon.Warning);
                    return useAllows.AllowUpdate;
                case UserAllowsEnum.AllowSelect:
                    if (useAllows.AllowSelect != true && showMessage)
                        MyMessageBox.Show("شما اجازه مشاهده اطلاعات قسمت (" + sectionName + ") را ندارید", "محدودیت دسترسی", MyMessageBoxIcon.Warning);
                    return useAllows.AllowSelect;
                // An enum value outside the four handled cases is denied silently.
                default:
                    return false;

            }
        }
        public static UserAllows CheckPermission(ClassesNameEnum classesName)
        {
            try
            {
                if (ValvoToUtilityClass.CurrentUserIsAdmin || 
                    ValvoToUtilityClass.DesighnMode || 
                    FromApplication || 
                    ValvoToUtilityClass.CurrentUserID == BaseObjects.CustomerAdminUserID)
                    return new UserAllows(true, true, true, true);

                if (CurrentUserPermissions != null && CurrentUserPermissions.Rows.Count > 0 && classesName.ToString() != string.Empty)
                {
                    // The filter matches the ClassName column against the enum's numeric value;
                    // for example, a value of 5 gives ClassName = '5'. Only the first matching row
                    // is read.
                    DataRow[] currenUserAccess =
                        CurrentUserPermissions.Select(Users.Permissions.Fields.ClassName.ToString() + " = '" +
                                (int)classesName + "'");

                    Boolean allowInsert = false;
                    Boolean allowDelete = false;
                    Boolean allowUpdate = false;
                    Boolean allowSelect = false;
                    if (currenUserAccess.Length > 0)
                    {
                        // TryParse yields false for any cell text other than a boolean string, so
                        // a DBNull cell, which becomes an empty string, counts as denied.
                        Boolean.TryParse(currenUserAccess[0][Users.Permissions.Fields.AllowInsert.ToString()].ToString(), out allowInsert);
                        Boolean.TryParse(currenUserAccess[0][Users.Permissions.Fields.AllowDelete.ToString()].ToString(), out allowDelete);
                        Boolean.TryParse(currenUserAccess[0][Users.Permissions.Fields.AllowUpdate.ToString()].ToString(), out allowUpdate);
                        Boolean.TryParse(currenUserAccess[0][Users.Permissions.Fields.AllowSelect.ToString()].ToString(), out allowSelect);
                    }

                    // If no row matched, all four flags are still false here.
                    return new UserAllows(allowInsert, allowDelete, allowUpdate, allowSelect);

                }
                else
                    return new UserAllows(false, false, false, false);
            }
            catch (Exception ex)
            {
                // Any error during the check is logged and results in every right being denied.
                LogExceptions.LogThis(_className, "CheckPermission", ex, true);
                return new UserAllows(false, false, false, false);
            }
        }
        public static void ResetPermissions()
        {
            // The next read of CurrentUserPermissions sees null and reloads from the database.
            _currentUserPermissions = null;
        }
    }
}
