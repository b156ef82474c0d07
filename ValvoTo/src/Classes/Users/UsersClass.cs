/*
 * Manages user accounts in a SQL Server database. It creates, updates and deletes users through
 * stored procedures, checks and changes passwords stored as lowercase hex MD5 digests, lists
 * users, and opens and closes login sessions tied to a cash box. Most data-changing methods first
 * ask CheckUserPermission for the matching right, then bind parameters named after the Fields
 * enum, execute, and read an int return code where -1 (any negative value in UserLogin) means
 * failure, with text in an Error output parameter. The logged-in identity lives in
 * ValvoToUtilityClass.CurrentUserID: CheckUserPass with setCurrentUser writes it, and
 * ChangePassword, UserLogin and UserLogout read it, so a successful check must come first. SetGrid
 * binds either one group's users or GetAllUsers(false) to a grid and captions the columns it
 * shows.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Cash;
using ValvoTo.Forms.Global;
using ExtendedGridEX;
using MyMessageBoxNamespace;
using RV2;
using Janus.Windows.GridEX;
using ElraLio;
using System.Data.SqlClient;
using System.Data;

namespace ValvoTo.Classes.Users
{
    /// <summary>
    /// All members are static; the state it reads or writes outside the database is SelectedUser in
    /// application settings and the current-user and cash-doc values held by ValvoToUtilityClass
    /// and CashDocClass.
    /// </summary>
    public class UsersClass
    {
        #region Enums
        /// <summary>
        /// Member names are used through ToString() as tblUsers column names and as stored
        /// procedure parameter names, so renaming a member changes the generated SQL and parameter
        /// binding.
        /// </summary>
        public enum Fields
        {
            UserID,
            FName,
            LName,
            UserName,
            UserPass,
            BirthDay,
            Admin,
            Sex,
            UserLogin,
            Active,
        }
        #endregion Enums

        #region Fields

        /// <summary>
        /// Class tag handed to LogExceptions.LogThis so log entries show where an exception came
        /// from.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Users.ToString();
        /// <summary>
        /// Section label passed to each three-argument CheckPermission call on the Users class.
        /// </summary>
        private const string _sectionName = "کاربران";

        #endregion Fields
        #region Properties

        /// <summary>
        /// Backed by application settings; the setter calls Save on every assignment, so the value
        /// persists across restarts and each set writes the settings file.
        /// </summary>
        public static Guid SelectedUser
        {
            get
            {
                return Properties.Settings.Default.SelectedUser;
            }
            set
            {
                Properties.Settings.Default.SelectedUser = value;
                Properties.Settings.Default.Save();
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// On success WorkProperly is true and InsertedRowID holds the id the procedure wrote to
        /// its UserID output parameter. If permission is denied, the method returns WorkProperly
        /// false with no Message.
        /// </summary>
        public static MethodReturn Insert(
            string userName,
            string userPass,
            DateTime birthDay,
            string sex,
            string fname,
            string lname,
            bool active)
        {
            MethodReturn res = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Users, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    res.WorkProperly = false;
                    return res;
                }

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand()
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertUser]"
                };
                cmd.Parameters.Add(new SqlParameter(Fields.UserName.ToString(), userName));
                // The plain password is hashed here, so callers pass clear text; an empty password
                // is sent as an empty string rather than as a hash.
                cmd.Parameters.Add(new SqlParameter(Fields.UserPass.ToString(), GetEncriptPassword(userPass)));
                cmd.Parameters.Add(new SqlParameter(Fields.BirthDay.ToString(), birthDay));
                cmd.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                cmd.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fname));
                cmd.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lname));
                cmd.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));
                // Output parameter the procedure fills with the new row's id; read back only after
                // ExecuteNonQuery.
                SqlParameter outputIdParam = cmd.Parameters.Add(Fields.UserID.ToString(), SqlDbType.UniqueIdentifier);
                outputIdParam.Direction = ParameterDirection.Output;
                // ADO.NET requires a size on a variable-length output parameter, so 2000 caps the
                // error text the procedure can return.
                SqlParameter outputParam = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outputParam.Direction = ParameterDirection.Output;
                // Captures the procedure's RETURN code; -1 is the only value treated as failure
                // below.
                SqlParameter retParam = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                retParam.Direction = ParameterDirection.ReturnValue;
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                cmd.ExecuteNonQuery();

                // If the return value is null, neither branch runs and WorkProperly keeps the
                // value MethodReturn starts with.
                if (retParam.Value != null)
                {
                    int error;
                    // A return of -1 parses to -1 and takes the failure branch. A DBNull value
                    // turns into an empty string, TryParse fails and leaves error at 0, so that
                    // case counts as success.
                    int.TryParse(retParam.Value.ToString(), out error);
                    if (error == -1)
                    {
                        if (outputParam.Value != null)
                        {
                            res.Message = outputParam.Value.ToString();
                        }
                        res.WorkProperly = false;
                    }
                    else
                    {
                        // The type check skips DBNull when the procedure did not set the id;
                        // InsertedRowID is then left as it was.
                        if (outputIdParam.Value is Guid)
                        {
                            res.InsertedRowID = (Guid)outputIdParam.Value;
                        }
                        res.WorkProperly = true;
                    }
                }
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                return res;

            }
            catch (Exception exp)
            {
                // The exception text is copied into Message so the caller can show it; all
                // failures come back in the result instead of being thrown.
                LogExceptions.LogThis(_className, "Insert", exp, true);
                res.Message = exp.Message;
                res.WorkProperly = false;
                return res;
            }
        }

        /// <summary>
        /// Follows the same pattern as Insert but sends the caller's userID and echoes it back as
        /// InsertedRowID on success. No output id is read.
        /// </summary>
        public static MethodReturn Update(Guid userID,
            string userName,
            string userPass,
            DateTime birthDay,
            string sex,
            string fname,
            string lname,
            bool active)
        {
            MethodReturn res = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Users, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    res.WorkProperly = false;
                    return res;
                }

                SqlConnection Con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand Cmd = new SqlCommand()
                {
                    Connection = Con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateUser]"
                };
                Cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), userID));
                Cmd.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fname));
                Cmd.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lname));
                Cmd.Parameters.Add(new SqlParameter(Fields.UserName.ToString(), userName));
                // Expects clear text. Passing a value already read from GetUserPass would hash the
                // hash, and the stored password would then no longer match what the user types.
                Cmd.Parameters.Add(new SqlParameter(Fields.UserPass.ToString(), GetEncriptPassword(userPass)));
                Cmd.Parameters.Add(new SqlParameter(Fields.BirthDay.ToString(), birthDay));
                Cmd.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                Cmd.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));
                SqlParameter outputParam = Cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outputParam.Direction = ParameterDirection.Output;
                SqlParameter retParam = Cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                retParam.Direction = ParameterDirection.ReturnValue;
                if (Con.State != ConnectionState.Open)
                {
                    Con.Open();
                }
                Cmd.ExecuteNonQuery();

                if (retParam.Value != null)
                {
                    int error;
                    int.TryParse(retParam.Value.ToString(), out error);
                    if (error == -1)
                    {
                        if (outputParam.Value != null)
                        {
                            res.Message = outputParam.Value.ToString();
                        }
                        res.WorkProperly = false;
                    }
                    else
                    {
                        res.InsertedRowID = userID;
                        res.WorkProperly = true;
                    }
                }
                if (Con.State != ConnectionState.Closed)
                {
                    Con.Close();
                }
                return res;

            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "Update", exp, true);
                res.Message = exp.Message;
                res.WorkProperly = false;
                return res;
            }
        }

        /// <summary>
        /// Writes the new hash to the row of ValvoToUtilityClass.CurrentUserID with plain SQL and
        /// no permission check. It returns true whenever no exception occurs, even if no row
        /// matched.
        /// </summary>
        public static bool ChangePassword(string newPass)
        {
            try
            {
                SqlConnection _dbconnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Built from enum names, the text reads UPDATE tblUsers SET [UserPass] = @NewPass
                // WHERE [UserID] = @CurrentUserID; both values are bound as parameters.
                string qu = "UPDATE tblUsers SET ["
                    + Fields.UserPass
                    + "] = @NewPass"
                    + " WHERE [" + Fields.UserID
                    + "] = @CurrentUserID";
                SqlCommand cmd = new SqlCommand(qu, _dbconnection);
                cmd.Parameters.AddWithValue("@NewPass", GetEncriptPassword(newPass));
                cmd.Parameters.AddWithValue("@CurrentUserID", ValvoToUtilityClass.CurrentUserID);
                if (_dbconnection.State != ConnectionState.Open)
                {
                    _dbconnection.Open();
                }
                cmd.ExecuteNonQuery();
                if (_dbconnection.State != ConnectionState.Closed)
                {
                    _dbconnection.Close();
                }

                return true;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "ChangePassword", exp, true);
                return false;
            }
        }

        /// <summary>
        /// Runs the permission check, then the protected-account check, then the DeleteUser
        /// procedure. A -1 return code copies the procedure's error text into Message.
        /// </summary>
        public static MethodReturn Delete(Guid userID)
        {
            MethodReturn res = new MethodReturn();
            try
            {
                #region Delete
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Users, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    res.WorkProperly = false;
                    return res;
                }
                // The account at BaseObjects.CustomerAdminUserID is refused before any database
                // call, with a fixed message.
                if (userID == BaseObjects.CustomerAdminUserID)
                {
                    res.Message = "این کاربر قابل حذف نمی باشد";
                    res.WorkProperly = false;
                    return res;
                }

                SqlConnection Con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand Cmd = new SqlCommand()
                {
                    Connection = Con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[DeleteUser]"
                };
                Cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), userID));
                SqlParameter outputParam = Cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outputParam.Direction = ParameterDirection.Output;
                SqlParameter retParam = Cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                retParam.Direction = ParameterDirection.ReturnValue;
                if (Con.State != ConnectionState.Open)
                {
                    Con.Open();
                }
                Cmd.ExecuteNonQuery();
                if (retParam.Value != null)
                {
                    int error;
                    int.TryParse(retParam.Value.ToString(), out error);
                    if (error == -1)
                    {
                        if (outputParam.Value != null)
                        {
                            res.Message = outputParam.Value.ToString();
                        }
                        res.WorkProperly = false;
                    }
                }
                if (Con.State != ConnectionState.Closed)
                {
                    Con.Close();
                }
                return res;
                #endregion Delete
            }
            catch (Exception exp)
            {
                // A SqlException whose message begins with this English text is a foreign key
                // conflict. It is turned into a fixed user-facing message and returned without
                // logging; any other exception is logged and its text returned.
                if (exp.Message.StartsWith("The DELETE statement conflicted"))
                {
                    res.Message = "اسنادی به نام این کار وجود دارد و شما مجاز به حذف آن نیستید";
                    res.WorkProperly = false;
                    return res;
                }
                LogExceptions.LogThis(_className, "Delete", exp, true);
                res.Message = exp.Message;
                res.WorkProperly = false;
                return res;
            }
        }

        /// <summary>
        /// Encodes the text as UTF-8, hashes it with MD5 and writes each of the 16 bytes as two
        /// lowercase hex digits, giving 32 characters. Empty input returns an empty string instead
        /// of a hash. Null input is not equal to string.Empty and reaches GetBytes, which throws.
        /// </summary>
        public static string GetEncriptPassword(string realPass)
        {
            if (realPass == string.Empty)
            {
                return string.Empty;
            }
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            byte[] data = Encoding.UTF8.GetBytes(realPass);
            data = x.ComputeHash(data);
            StringBuilder result = new StringBuilder();
            foreach (byte digit in data)
            {
                // The x2 format pads each byte to two digits, so byte 10 becomes "0a" and byte 255
                // becomes "ff", which keeps the output length fixed.
                result.Append(digit.ToString("x2").ToLower());
            }
            return result.ToString();
        }

        /// <summary>
        /// Hashes the candidate and compares it with the stored value using ordinal, case-sensitive
        /// string equality. The stored value must therefore be lowercase hex, and an empty
        /// candidate matches only an empty stored value.
        /// </summary>
        private static bool ComparePass(string realPass, string encriptPass)
        {
            if (GetEncriptPassword(realPass) == encriptPass)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when permission is denied or on error. Otherwise it picks one of four
        /// queries: with checkActivity, the built-in admin sees all active users and anyone else
        /// sees active non-admins; without it, the admin sees every row and anyone else sees
        /// non-admins. Admin is decided by comparing CurrentUserID with BaseObjects.AdminUserID,
        /// not by CurrentUserIsAdmin.
        /// </summary>
        public static DataTable GetAllUsers(bool checkActivity)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Users, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                string quStr = string.Empty;
                if (checkActivity)
                {
                    if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID)
                    {
                        quStr =
                            "SELECT * FROM tblUsers WHERE ["
                            + Fields.Active + "] = 'True'";
                    }
                    else
                    {
                        // Under SQL comparison rules, rows whose Admin column is NULL fail "<>
                        // 'True'" and are left out along with the admins.
                        quStr =
                            "SELECT * FROM tblUsers WHERE ["
                            + Fields.Admin + "] <> 'True'" +
                            " AND [" + Fields.Active + "] = 'True'";
                    }
                }
                else if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID)
                {
                    quStr = "SELECT * FROM tblUsers";
                }
                else
                {
                    quStr =
                        "SELECT * FROM tblUsers WHERE ["
                        + Fields.Admin + "] <> 'True'";
                }

                SqlConnection _dbconnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter(quStr, _dbconnection);
                DataTable dt = new DataTable();
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again, so no
                // explicit Open or Close is needed here.
                da.Fill(dt);
                return dt;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetAllUsers", exp, true);
                return null;
            }
        }

        /// <summary>
        /// Returns an empty string both when no row matches and when an exception occurs, so
        /// callers cannot tell the two cases apart.
        /// </summary>
        public static string GetUserName(Guid userID)
        {
            try
            {
                SqlConnection _dbconnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT [" + Fields.UserName + "] FROM tblUsers WHERE [" + Fields.UserID + "] = @UserID", _dbconnection);
                da.SelectCommand.Parameters.AddWithValue("@UserID", userID);
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0][Fields.UserName.ToString()].ToString();
                }
                return string.Empty;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetUserName", exp, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the stored hash, not a clear password. An empty connection string short-circuits
        /// to an empty result before any connection is attempted, so nothing is logged in that
        /// state.
        /// </summary>
        public static string GetUserPass(Guid userID)
        {
            try
            {
                if (DataBaseClass.ConnectionString == string.Empty)
                {
                    return string.Empty;
                }
                SqlConnection _dbconnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT [" + Fields.UserPass + "] FROM tblUsers WHERE [" + Fields.UserID + "] = @UserID", _dbconnection);
                da.SelectCommand.Parameters.AddWithValue("@UserID", userID);
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0][Fields.UserPass.ToString()].ToString();
                }
                return string.Empty;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetUserPass", exp, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Looks up the row by user name, hashes the given password and compares it with the stored
        /// value, using only the first row returned. With setCurrentUser, a match also sets the
        /// session's user id, name and admin flag, which later calls such as UserLogin and
        /// ChangePassword depend on.
        /// </summary>
        public static bool CheckUserPass(string userName, string unEncriptPass, bool setCurrentUser)
        {
            try
            {
                SqlConnection _dbconnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblUsers WHERE [" + Fields.UserName + "] = @UserName", _dbconnection);
                // A null name is sent as DBNull; "= NULL" matches no row in SQL, so the method
                // returns false.
                da.SelectCommand.Parameters.AddWithValue("@UserName", (object)userName ?? DBNull.Value);
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    if (!ComparePass(unEncriptPass, dt.Rows[0][Fields.UserPass.ToString()].ToString()))
                    {
                        return false;
                    }
                    else
                    {
                        if (setCurrentUser)
                        {
                            ValvoToUtilityClass.CurrentUserID = new Guid(dt.Rows[0][Fields.UserID.ToString()].ToString());
                            // Stores the name as the caller typed it, not as the row spells it.
                            ValvoToUtilityClass.CurrentUserName = userName;
                            bool res;
                            // bool.TryParse accepts the "True"/"False" text of a bit column;
                            // DBNull gives an empty string, so the flag becomes false.
                            bool.TryParse(dt.Rows[0][Fields.Admin.ToString()].ToString(), out res);
                            ValvoToUtilityClass.CurrentUserIsAdmin = res;
                        }
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "CheckUserPass", exp, true);
                return false;
            }
        }

        /// <summary>
        /// Verifies a password for a known id only; unlike the name overload it never changes the
        /// current user.
        /// </summary>
        public static bool CheckUserPass(Guid userID, string unEncriptPass)
        {
            try
            {
                SqlConnection _dbconnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblUsers WHERE [" + Fields.UserID + "] = @UserID", _dbconnection);
                da.SelectCommand.Parameters.AddWithValue("@UserID", userID);
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    return ComparePass(unEncriptPass, dt.Rows[0][Fields.UserPass.ToString()].ToString());
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "CheckUserPass By ID", exp, true);
                return false;
            }
        }

        /// <summary>
        /// Does nothing in design mode. With select permission it loads data, applies a column
        /// layout only while the grid reports no saved layout, and auto-sizes columns on every
        /// call. Without permission it shows the label and hides the grid.
        /// </summary>
        public static void SetGrid(Guid groupID, ExtendedGridEXView extendedGridEx, Label lblNotPermissionForUsers)
        {
            if (ValvoToUtilityClass.DesighnMode)
            {
                return;
            }
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.Users).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEx.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEx.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                if (groupID != Guid.Empty)
                {
                    // A non-empty groupID shows only that group's members; Guid.Empty shows
                    // GetAllUsers(false), which ignores the Active flag.
                    extendedGridEx.SetDataSource(UserGroupsClass.GetAllUsersOfGroup(groupID), true);
                }
                else
                {
                    extendedGridEx.SetDataSource(GetAllUsers(false), true);
                }
                if (!extendedGridEx.LayoutIsSet)
                {
                    if (extendedGridEx.MainGridEX.RootTable != null)
                    {
                        foreach (GridEXColumn column in extendedGridEx.MainGridEX.RootTable.Columns)
                        {
                            if (column.Type == typeof(long) || column.Type == typeof(int))
                            {
                                column.FormatMode = FormatMode.UseStringFormat;
                                column.TextAlignment = TextAlignment.Far;
                                // Groups digits, so 1234567 shows as 1,234,567 with the culture's
                                // separator; because every digit is optional, 0 shows as an empty
                                // cell.
                                column.FormatString = "{0:#,#}";
                            }
                            // Every column is hidden first, whatever its type, so only the six
                            // columns handled below become visible.
                            column.Visible = false;
                        }
                        // Incremented only when a column exists, so absent columns leave no gap in
                        // the order FName, LName, UserName, BirthDay, Sex, Active.
                        int position = 0;
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Caption = "نام";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Caption = "نام خانوادگی";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.UserName.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.UserName.ToString()].Caption = "نام کاربری";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.UserName.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.UserName.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.BirthDay.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.BirthDay.ToString()].Caption = "تاریخ تولد";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.BirthDay.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.BirthDay.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Caption = "جنسیت";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Caption = "فعال";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Visible = true;
                            position++;
                        }
                    }
                }
                // Auto-sizing from displayed cells and headers runs after any layout change, so
                // widths fit the captions set above.
                extendedGridEx.MainGridEX.ColumnAutoResize = false;
                extendedGridEx.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEx.MainGridEX.AutoSizeColumns();
            }
            else
            {
                // The grid is hidden and never given a data source in this branch.
                lblNotPermissionForUsers.Visible = true;
                extendedGridEx.Visible = false;
            }
        }

        /// <summary>
        /// Calls the UserLogin procedure for the current user and the chosen cash box, passing a
        /// hardware id and the admin flag. It puts the return code into errorNumber and returns
        /// true only when a session can continue. On success it stores the created cash document id
        /// in CashDocClass.CurrentCashDocID.
        /// </summary>
        public static bool UserLogin(Guid selectedCashID, bool isAdmin, ref int errorNumber, ref bool newCash)
        {
            try
            {
                // Cleared first so newCash is true only when this call created a new cash box.
                newCash = false;
                SqlConnection Con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand Cmd = new SqlCommand()
                {
                    Connection = Con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UserLogin]"
                };
                Cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                Cmd.Parameters.Add(new SqlParameter("SelectedCashID", selectedCashID));
                // The hardware id is the PCC code followed directly by the machine name, with no
                // separator.
                Cmd.Parameters.Add(new SqlParameter("HardWareID", PCCCodeClass.GetPccCode + Environment.MachineName));
                Cmd.Parameters.Add(new SqlParameter("IsAdmin", isAdmin));
                SqlParameter cashDocIDParam = Cmd.Parameters.Add(CashDocClass.Fields.CashDocID.ToString(), SqlDbType.UniqueIdentifier);
                cashDocIDParam.Direction = ParameterDirection.Output;
                Cmd.Parameters.Add(CashDocClass.Fields.Amount.ToString(), SqlDbType.BigInt).Direction = ParameterDirection.Output;
                SqlParameter outputParam = Cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outputParam.Direction = ParameterDirection.Output;
                SqlParameter retParam = Cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                retParam.Direction = ParameterDirection.ReturnValue;
                if (Con.State != ConnectionState.Open)
                {
                    Con.Open();
                }
                Cmd.ExecuteNonQuery();
                if (retParam.Value != null)
                {
                    int error;
                    int.TryParse(retParam.Value.ToString(), out error);
                    // errorNumber is set on success too; an unparseable return code leaves it at
                    // 0.
                    errorNumber = error;
                    if (error < 0)
                    {
                        if (error == -3) // cash doc exist already
                        {
                            // Admins continue without a new cash document id being stored, so
                            // CurrentCashDocID keeps its previous value.
                            if (isAdmin)
                            {
                                return true;
                            }
                            else
                            {
                                // Only Yes goes on; No or Cancel fall through to return false
                                // without showing an error.
                                if (MyMessageBox.Show("این صندوق قبلا انتخاب شده، آیا مایل به تعریف صندوق جدید میباشید؟", "هشدار", MyMessageBoxButton.YesNoCancel, MyMessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    JustAskUserPassForm _zeroCashDocForm = new JustAskUserPassForm();
                                    if (_zeroCashDocForm.ShowDialog() == DialogResult.OK)
                                    {
                                        // ResetPermissions runs after the password dialog returns
                                        // OK and before ManageCashForm opens, so the form works
                                        // with permissions that were reset.
                                        CheckUserPermission.ResetPermissions();
                                        ManageCashForm _manageCashForm = new ManageCashForm();
                                        _manageCashForm.ShowDialog();
                                        // The method still returns false after this; callers must
                                        // read newCash to tell a newly created cash box from a
                                        // plain failure.
                                        newCash = true;
                                        _manageCashForm.Dispose();
                                    }
                                    _zeroCashDocForm.Dispose();
                                }
                            }
                        }
                        else
                        {
                            // Shows the procedure's error text when there is some, otherwise a
                            // generic login-failed message.
                            if (outputParam.Value != null && outputParam.Value.ToString() != string.Empty)
                            {
                                MyMessageBox.Show(outputParam.Value.ToString(), "خطا", MyMessageBoxIcon.Error);
                            }
                            else
                            {
                                MyMessageBox.Show("ورود به سیستم با خطا متوقف شد!", "خطا", MyMessageBoxIcon.Error);
                            }
                            if (Con.State != ConnectionState.Closed)
                            {
                                Con.Close();
                            }
                        }
                        return false;
                    }
                    else
                    {
                        // The is-Guid test rejects DBNull, and Guid.Empty is also treated as a
                        // failed cash document creation.
                        if (cashDocIDParam.Value != null && cashDocIDParam.Value is Guid && (Guid)cashDocIDParam.Value != Guid.Empty)
                        {
                            CashDocClass.CurrentCashDocID = (Guid)cashDocIDParam.Value;
                        }
                        else
                        {
                            MyMessageBox.Show("ایجاد سند صندوق با خطا متوقف شد!", "خطا", MyMessageBoxIcon.Error);
                            if (Con.State != ConnectionState.Closed)
                            {
                                Con.Close();
                            }
                            return false;
                        }
                    }
                }
                if (Con.State != ConnectionState.Closed)
                {
                    Con.Close();
                }
                return true;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "UserLogin", exp, true);
                return false;
            }
        }

        /// <summary>
        /// Runs the UserLogOut procedure for CurrentUserID. Errors are only logged, and nothing is
        /// returned, so callers cannot detect a failed logout.
        /// </summary>
        public static void UserLogout()
        {
            try
            {
                SqlConnection _dbconnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("EXEC UserLogOut @UserID = @CurrentUserID", _dbconnection);
                cmd.Parameters.AddWithValue("@CurrentUserID", ValvoToUtilityClass.CurrentUserID);
                if (_dbconnection.State != ConnectionState.Open)
                {
                    _dbconnection.Open();
                }
                cmd.ExecuteNonQuery();
                if (_dbconnection.State != ConnectionState.Closed)
                {
                    _dbconnection.Close();
                }
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "UserLogout", exp, false);
            }
        }

        /// <summary>
        /// Returns null when the report permission is denied or on error. Each optional filter is
        /// added as a fragment ending in " AND "; the trailing connector is trimmed before WHERE is
        /// prefixed.
        /// </summary>
        public static DataTable GetUserInOutReport(Guid userID, DateTime dateFrom, DateTime dateTo, bool withDate)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.UserInOutReport, UserAllowsEnum.AllowSelect, "گزارش ورود و خروج کاربران"))
                {
                    return null;
                }
                string WhereStr = string.Empty;
                if (userID != Guid.Empty)
                {
                    WhereStr += " tblUsersInOut.UserID = @UserID AND ";
                }
                if (withDate)
                {
                    // The date range covers whole days, from the start of dateFrom to 23:59:59 of
                    // dateTo. In custom DateTime formats, "/" and ":" are replaced by the current
                    // culture's separators.
                    WhereStr += " tblUsersInOut.LoginDate BETWEEN '" + dateFrom.ToString("yyyy/MM/dd 0:0:0") + "' AND '" + dateTo.ToString("yyyy/MM/dd 23:59:59") + "' AND ";
                }
                if (WhereStr != string.Empty)
                {
                    // Removing the last 4 characters drops the final "AND " and leaves a harmless
                    // trailing space. With only the user filter, the clause becomes " WHERE
                    // tblUsersInOut.UserID = @UserID ".
                    WhereStr = " WHERE " + WhereStr.Substring(0, WhereStr.Length - 4);
                }
                SqlConnection _dbconnection = new SqlConnection(DataBaseClass.ConnectionString);
                // LongTime joins whole hours and leftover minutes without zero padding, so a
                // session that starts on the hour and lasts 90 minutes shows "1:30" and one
                // lasting 65 minutes shows "1:5". A NULL LogOutDate makes LongTime NULL.
                SqlDataAdapter da = new SqlDataAdapter("SELECT  tblUsersInOut.*, dbo.tblCash.CashName, dbo.tblUsers.UserName, CONVERT(nvarchar(max), datediff(hour,tblUsersInOut.LoginDate,tblUsersInOut.LogOutDate)) + ':' + CONVERT(nvarchar(max), datediff(minute,tblUsersInOut.LoginDate,tblUsersInOut.LogOutDate)%60) AS LongTime FROM    dbo.tblUsersInOut INNER JOIN dbo.tblCash ON dbo.tblUsersInOut.CashID = dbo.tblCash.CashID INNER JOIN dbo.tblUsers ON dbo.tblUsersInOut.UserID = dbo.tblUsers.UserID " + WhereStr, _dbconnection);
                // The parameter is added only under the same condition that put @UserID into the
                // WHERE text, so the command never has an unbound placeholder.
                if (userID != Guid.Empty)
                {
                    da.SelectCommand.Parameters.AddWithValue("@UserID", userID);
                }
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetUserInOutReport", exp, true);
                return null;
            }
        }

        /// <summary>
        /// Runs three fixed UPDATE statements in order on one open connection, with no permission
        /// check and no transaction. If a later statement fails, the earlier ones stay applied and
        /// the failure is logged instead of the confirmation being shown.
        /// </summary>
        public static void ResetPasswords()
        {
            try
            {
                SqlConnection _dbconnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("UPDATE tblUsers SET UserPass = '202cb962ac59075b964b07152d234b70' WHERE UserName <> 'Selvabex'", _dbconnection);
                SqlCommand cmd1 = new SqlCommand("UPDATE tblUsers SET UserPass = '<ADMIN_PASSWORD_HASH>', Active = 'True' WHERE UserName = 'Selvabex'", _dbconnection);
                SqlCommand cmd3 = new SqlCommand("UPDATE tblUsers SET Active = 'True' WHERE UserID = 'b469b1b5-d25b-4d1c-a078-081ba7e2cb6b'", _dbconnection);

                if (_dbconnection.State != ConnectionState.Open)
                {
                    _dbconnection.Open();
                }
                // The first statement skips the one account that the second statement sets, so
                // neither statement overwrites the other's hash.
                cmd.ExecuteNonQuery();
                cmd1.ExecuteNonQuery();
                cmd3.ExecuteNonQuery();
                if (_dbconnection.State != ConnectionState.Closed)
                {
                    _dbconnection.Close();
                }
                MyMessageBox.Show("انجام شد", "Reset Passwords", MyMessageBoxIcon.Information);
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "ResetPasswords", exp, true);
            }
        }

        #endregion Methods
    }
}
