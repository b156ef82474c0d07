/*
 * Maintains a table of reusable SMS message texts, each row keyed by a GUID. Insert, Update and
 * Delete each check the matching user permission before touching the database. Each returns a
 * MethodReturn whose WorkProperly is false when permission is refused or the command throws, with
 * the exception text in Message only in the latter case. GetAllMessages returns every stored text
 * with no permission check, or null if loading fails.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.SMS
{
    public class SMSMessagesClass
    {
        private const string _sectionName = "پیام ها";
        private static readonly string _className = ClassesNameEnum.SMSMessages.ToString();
        /// <summary>
        /// Member names are used as the column names in the SQL built below.
        /// </summary>
        public enum Fields
        {
            ID = 1,
            Message = 2
        }

        public static MethodReturn Insert(string message)
        {
            var methodReturn = new MethodReturn();
            // A refused permission returns before any connection is opened and leaves Message
            // unset.
            if (
                !CheckUserPermission.CheckPermission(ClassesNameEnum.SMSMessages, UserAllowsEnum.AllowInsert,
                    _sectionName))
            {
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                // The ID is a new GUID generated here on each call, so inserting the same text
                // twice creates two separate rows.
                var sqlCommand = new SqlCommand("INSERT INTO tblSMSMessage ([" + Fields.ID + "], [" + Fields.Message + "]) VALUES ('" + Guid.NewGuid() + "', @Message)", connection);
                // A null message is stored as an empty string rather than as a database null.
                sqlCommand.Parameters.AddWithValue("@Message", message ?? string.Empty);
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                sqlCommand.ExecuteNonQuery();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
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

        public static MethodReturn Update(Guid id, string message)
        {
            var methodReturn = new MethodReturn();
            if (
                !CheckUserPermission.CheckPermission(ClassesNameEnum.SMSMessages, UserAllowsEnum.AllowUpdate,
                    _sectionName))
            {
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);

                // Only the Message column changes; the row is found by the GUID written into the
                // query text.
                var query = "UPDATE tblSMSMessage SET [" + Fields.Message + "] = @Message WHERE [" + Fields.ID +
                            "] = '" + id + "'";

                var sqlCommand = new SqlCommand(query, connection);
                sqlCommand.Parameters.AddWithValue("@Message", message ?? string.Empty);
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                // The affected row count is ignored, so an id that matches no row still returns a
                // successful result.
                sqlCommand.ExecuteNonQuery();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                return methodReturn;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "Update", e, true);
                methodReturn.Message = e.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        public static MethodReturn Delete(Guid id)
        {
            var methodReturn = new MethodReturn();
            if (
                !CheckUserPermission.CheckPermission(ClassesNameEnum.SMSMessages, UserAllowsEnum.AllowDelete,
                    _sectionName))
            {
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand =
                    new SqlCommand(
                        "DELETE tblSMSMessage WHERE [" + Fields.ID + "] = '" + id + "'",
                        connection);
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                // ExecuteScalar runs the delete and its result is discarded; as with Update,
                // deleting an id that does not exist is not reported as a failure.
                sqlCommand.ExecuteScalar();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                // Unlike Insert and Update, the success path sets WorkProperly explicitly.
                methodReturn.WorkProperly = true;
                return methodReturn;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "Delete", e, true);
                methodReturn.Message = e.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        public static DataTable GetAllMessages()
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                // All columns and rows are returned, unfiltered and unordered; the adapter opens
                // and closes the connection itself during Fill.
                var sqlAdapter = new SqlDataAdapter("SELECT * FROM tblSMSMessage", connection);
                var dataTable = new DataTable();
                sqlAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetAllMessages", e, true);
                return null;
            }
        }
    }
}
