/*
 * Records when personnel clock in and out against the SQL Server database, reports those records
 * with per-row and total durations, and lists who is currently clocked in. Login and logout each
 * check the current user's insert permission, run a stored procedure, and then raise the static
 * PersonnelInOut event so that listeners can refresh. A tblPersonnelInOut row counts as open while
 * its LogOutDate is NULL or empty. Both PersonnelIsLogedIn and GetAllLoginPersonnel rely on that
 * rule.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;


namespace ValvoTo.Classes.Personnel
{
    public class PersonnelInOutClass
    {
        /// <summary>
        /// Class name passed to LogExceptions.LogThis so that logged errors show where they came
        /// from.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.PersonnelInOut.ToString();
        /// <summary>
        /// Section label passed to the permission check in GetAllLoginPersonnel.
        /// </summary>
        private const string _sectionName = "ورود و خروج پرسنل";

        /// <summary>
        /// Member names double as column names through ToString() when queries and row lookups are
        /// built. PersonnelID starts at 1, so the members run from 1 to 5.
        /// </summary>
        public enum Fields
        {
            PersonnelID = 1,
            LoginDate,
            LogOutDate,
            CashID,
            UserID
        }

        /// <summary>
        /// Raised with no arguments by OnPersonnelInOut after a login or logout procedure has run.
        /// </summary>
        public static event PersonnelInOutEventHandler PersonnelInOut;

        /// <summary>
        /// Returns true when the personnel has at least one open row. A database error is logged
        /// and also returns false, so false can mean either not logged in or a failed query.
        /// </summary>
        public static bool PersonnelIsLogedIn(Guid personnelID)
        {
            try
            {
                SqlConnection _conn = new SqlConnection(DataBaseClass.ConnectionString);

                string cmd = "SELECT * FROM tblPersonnelInOut WHERE [" + Fields.PersonnelID.ToString() + "] = @PersonnelID AND ([" + Fields.LogOutDate.ToString() + "] IS NULL OR [" + Fields.LogOutDate.ToString() + "] = '')";

                System.Data.SqlClient.SqlDataAdapter _adptr = new SqlDataAdapter(cmd, _conn);
                _adptr.SelectCommand.Parameters.AddWithValue("@PersonnelID", personnelID);

                DataTable _dt = new DataTable();
                // Fill opens and closes the connection itself, so no explicit Open or Close is
                // needed here.
                _adptr.Fill(_dt);
                if (_dt.Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception _er)
            {
                LogExceptions.LogThis(_className, "PersonnelIsLogedIn", _er, true);
                return false;
            }
        }

        public static void PersonnelLogout(Guid personnelID)
        {
            try
            {
                // Logout is gated by the same insert permission and label as login.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelInOut, UserAllowsEnum.AllowInsert, "ثبت ورود و خروج پرسنل"))
                {
                    return;
                }

                SqlConnection _conn = new SqlConnection(DataBaseClass.ConnectionString);

                // Both IDs are sent as strings and left to the procedure to convert.
                string cmd = "EXEC PersonnelLogOut @PersonnelID = @PersonnelID, @UserIDOut = @UserIDOut";

                SqlCommand _comm = new SqlCommand(cmd, _conn);
                _comm.Parameters.AddWithValue("@PersonnelID", personnelID.ToString());
                _comm.Parameters.AddWithValue("@UserIDOut", ValvoToUtilityClass.CurrentUserID.ToString());

                if (_conn.State != ConnectionState.Open)
                {
                    _conn.Open();
                }

                // The event below is raised only if this call returns normally. An exception jumps
                // to the catch, which logs and returns silently.
                _comm.ExecuteNonQuery();

                if (_conn.State != ConnectionState.Closed)
                {
                    _conn.Close();
                }

                OnPersonnelInOut();
            }
            catch (Exception _er)
            {
                LogExceptions.LogThis(_className, "PersonnelLogout", _er, false);
            }
        }

        /// <summary>
        /// Returns true only when the permission check passes and the PersonnelLogIn procedure runs
        /// without throwing. Otherwise it returns false, and errors are logged.
        /// </summary>
        public static bool PersonnelLogin(Guid personnelID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelInOut, UserAllowsEnum.AllowInsert, "ثبت ورود و خروج پرسنل"))
                {
                    return false;
                }

                SqlConnection _conn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand _comm = new SqlCommand();

                _comm.Connection = _conn;
                _comm.CommandType = CommandType.StoredProcedure;
                _comm.CommandText = "[dbo].[PersonnelLogIn]";

                // The parameter name comes from the Fields enum, so renaming that member changes
                // the name sent to the procedure.
                _comm.Parameters.Add(new SqlParameter(PersonnelInOutClass.Fields.PersonnelID.ToString(), personnelID));
                // The login is tied to the cash currently selected in CashClass and to the
                // signed-in user.
                _comm.Parameters.Add(new SqlParameter("CashID", CashClass.SelectedCash));
                _comm.Parameters.Add(new SqlParameter("UserID", ValvoToUtilityClass.CurrentUserID));

                if (_conn.State != ConnectionState.Open)
                {
                    _conn.Open();
                }

                _comm.ExecuteNonQuery();

                if (_conn.State != ConnectionState.Closed)
                {
                    _conn.Close();
                }

                OnPersonnelInOut();
                return true;
            }
            catch (Exception _er)
            {
                LogExceptions.LogThis(_className, "PersonnelLogin", _er, true);
                return false;
            }
        }

        /// <summary>
        /// Returns null in design mode, when permission is denied, or on error. In each of those
        /// cases totalTime keeps its incoming value.
        /// </summary>
        public static DataTable PersonnelInOutReport(Guid personnelID, DateTime dateFrom, DateTime dateTo, bool withDate, ref string totalTime)
        {
            try
            {
                if (ValvoToUtilityClass.DesighnMode)
                {
                    return null;
                }

                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelInOutReport, UserAllowsEnum.AllowSelect, "گزارش ورود و خروج پرسنل"))
                {
                    return null;
                }

                string _query = string.Empty;

                // Guid.Empty means all personnel, so no filter or parameter is added.
                if (personnelID != Guid.Empty)
                {
                    _query += " tblPersonnelInOut.PersonnelID = @PersonnelID AND ";
                }

                if (withDate)
                {
                    // The range covers dateFrom from its start up to dateTo at 23:59:59, compared
                    // against LoginDate only.
                    _query += " tblPersonnelInOut.LoginDate BETWEEN '" + dateFrom.ToString("yyyy/MM/dd 0:0:0") + "' AND '" + dateTo.ToString("yyyy/MM/dd 23:59:59") + "' AND "; ;
                }


                if (_query != string.Empty)
                {
                    // Each condition ends in "AND ", and the substring removes those last 4
                    // characters. For example, " a = @P AND " becomes " WHERE  a = @P ".
                    _query = " WHERE "+ _query.Substring(0,_query.Length -4);
                }

                SqlConnection _conn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter _adptr = new SqlDataAdapter("SELECT        dbo.tblPersonnelInOut.PersonnelID, dbo.tblPersonnelInOut.LoginDate, dbo.tblPersonnelInOut.LogOutDate, dbo.tblPersonnelInOut.CashID, dbo.tblPersonnelInOut.UserID, dbo.tblPersonnelInOut.UserIDOut, dbo.tblCash.CashName, dbo.tblUsers.UserName AS 'UserIn', tblUsers_1.UserName AS 'UserOut', ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') AS PersonelFullName FROM            dbo.tblPersonnelInOut INNER JOIN dbo.tblPersonnel ON dbo.tblPersonnelInOut.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN dbo.tblCash ON dbo.tblPersonnelInOut.CashID = dbo.tblCash.CashID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblPersonnelInOut.UserID = dbo.tblUsers.UserID LEFT OUTER JOIN dbo.tblUsers AS tblUsers_1 ON dbo.tblPersonnelInOut.UserIDOut = tblUsers_1.UserID  "+_query, _conn);

                if (personnelID != Guid.Empty)
                {
                    _adptr.SelectCommand.Parameters.AddWithValue("@PersonnelID", personnelID);
                }

                DataTable _dt = new DataTable();
                _adptr.Fill(_dt);

                // LongTime is added untyped, so it holds the duration as text.
                _dt.Columns.Add("LongTime");
                TimeSpan _allTime = new TimeSpan();

                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    // Rows still open (empty LogOutDate) get no LongTime and add nothing to the
                    // total.
                    if (_dt.Rows[i][Fields.LogOutDate.ToString()].ToString() != string.Empty)
                    {
                        DateTime _LoginDate;
                        DateTime.TryParse(_dt.Rows[i][Fields.LoginDate.ToString()].ToString(),out _LoginDate);

                        DateTime _LogOutDate;
                        DateTime.TryParse(_dt.Rows[i][Fields.LogOutDate.ToString()].ToString(), out _LogOutDate);

                        // For example, a login at 08:00 and a logout at 16:30 give 08:30:00. That
                        // span is stored in the row and added to _allTime.
                        TimeSpan _longTime = _LogOutDate - _LoginDate;

                        _allTime += _longTime;

                        _dt.Rows[i]["LongTime"] = _longTime.ToString();
                    }
                }

                // TimeSpan.ToString shows days once the total passes 24 hours. For example, 26
                // hours prints as 1.02:00:00.
                totalTime = _allTime.ToString();

                return _dt;
            }
            catch (Exception _er)
            {
                LogExceptions.LogThis(_className, "PersonnelInOutReport", _er, true);
                return null;
            }
        }

        /// <summary>
        /// Callers can pass false to skip the permission check. Design mode, a denied permission
        /// and errors all return null.
        /// </summary>
        public static DataTable GetAllLoginPersonnel(bool checkPermission)
        {
            try
            {
                if (ValvoToUtilityClass.DesighnMode)
                {
                    return null;
                }

                if (checkPermission)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Personnel, UserAllowsEnum.AllowSelect, _sectionName))
                    {
                        return null;
                    }
                }

                // The IN subquery returns each clocked-in personnel once, even when they have
                // several open rows.
                string _query = "SELECT * FROM tblPersonnel WHERE [" + Fields.PersonnelID.ToString() + "] IN (SELECT [PersonnelID] FROM tblPersonnelInOut WHERE LogOutDate IS NULL OR LogOutDate = '')";

                SqlConnection _conn = new SqlConnection(DataBaseClass.ConnectionString);


                SqlDataAdapter _adptr = new SqlDataAdapter(_query, _conn);

                DataTable _dt = new DataTable();
                _adptr.Fill(_dt);

                return _dt;
            }
            catch (Exception _er)
            {
                LogExceptions.LogThis(_className, "GetAllLoginPersonnel", _er, true);
                return null;
            }
        }

        /// <summary>
        /// Public, so callers outside this class can also trigger a refresh. With no subscribers it
        /// does nothing.
        /// </summary>
        public static void OnPersonnelInOut()
        {
            if (PersonnelInOut != null)
            {
                PersonnelInOut();
            }
        }
    }
}
