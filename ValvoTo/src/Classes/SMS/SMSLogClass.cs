/*
 * Records each outgoing SMS attempt in the log table and reads the log back for display. Insert
 * runs the InsertSMSLog stored procedure with the message, the recipient, a result description and
 * the current user's ID. It does no permission check and reports failure through MethodReturn
 * rather than throwing. GetAllLogs checks select permission, then loads log rows joined to their
 * user names, optionally limited to a date range.
 */
using System;
using ValvoTo.Classes.Global;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.SMS
{
    public class SMSLogClass
    {
        private const string _sectionName = "پیام های ارسال شده";
        private static readonly string _className = "SMSLog";

        /// <summary>
        /// The member names are also the stored procedure's parameter names and, for Date, the
        /// column name in the log query, so renaming a member changes the SQL.
        /// </summary>
        public enum Fields
        {
            Date = 1,
            Message = 2,
            Description = 3,
            Getter = 4,
            UserID = 5
        }

        public static MethodReturn Insert(string message, string getter, string description)
        {
            var methodReturn = new MethodReturn();
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertSMSLog]"
                };
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Message.ToString(), message));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Getter.ToString(), getter));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.UserID.ToString(),
                    ValvoToUtilityClass.CurrentUserID));
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                sqlCommand.ExecuteNonQuery();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                // Success returns the MethodReturn untouched; only the failure path below sets
                // WorkProperly to false and copies the exception text into Message.
                return methodReturn;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "Insert", e, true);
                methodReturn.Message = e.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        public static DataTable GetAllLogs(DateTime from, DateTime to, bool withDate)
        {
            try
            {
                if (
                    !CheckUserPermission.CheckPermission(ClassesNameEnum.SMSLog, UserAllowsEnum.AllowSelect,
                        _sectionName))
                {
                    // Null is returned both when permission is refused and when the query fails,
                    // so a caller cannot tell the two apart from the result.
                    return null;
                }

                var fromto = string.Empty;
                // When withDate is false the filter stays empty and every log row is returned.
                // Otherwise the range starts at 00:00 of from and ends at 23:59 of to, so passing
                // the same day for both selects that day.
                if (withDate)
                    fromto = "WHERE dbo.tblSMSLog.[" + Fields.Date + "] BETWEEN '" + from.ToString("yyyy/MM/dd 00:00") +
                             "' AND '" + to.ToString("yyyy/MM/dd 23:59") + "'";
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                // The inner join drops log rows whose UserID has no matching user, and rows come
                // back in ascending date order.
                var sqlAdapter = new SqlDataAdapter(
                    "SELECT  dbo.tblSMSLog.*, dbo.tblUsers.UserName FROM    dbo.tblSMSLog INNER JOIN dbo.tblUsers ON dbo.tblSMSLog.UserID = dbo.tblUsers.UserID " +
                    fromto + " ORDER BY tblSMSLog.Date", connection);
                var dataTable = new DataTable();
                sqlAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetAllLogs", e, true);
                return null;
            }
        }
    }
}
