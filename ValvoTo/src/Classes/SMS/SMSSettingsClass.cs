/*
 * Keeps the SMS account settings and message templates in static properties that mirror the first
 * row of tblSMSSettings. Update writes the account fields through a stored procedure after a
 * permission check. Each of the three template updaters writes one column with a plain UPDATE
 * statement. Every successful write then calls RefreshSettings, so the static values match the
 * table again. Failures are logged and, except in Update, swallowed, so those callers get no error
 * signal.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.SMS
{
    public class SMSSettingsClass
    {
        #region Properties
        /// <summary>
        /// Passed as the class name to each LogExceptions call below.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.SMSSettings.ToString();
        /// <summary>
        /// Passed to the permission check as the section name.
        /// </summary>
        private const string _sectionName = "تنظیمات پیام کوتاه";
        public static string UserName { get; set; }
        public static string Password { get; set; }
        public static string SenderNumber { get; set; }
        public static bool DontSend { get; set; }
        public static string ComercialMessage { get; set; }
        public static string BirthdayMessage { get; set; }
        public static string MoeinMessage { get; set; }

        /// <summary>
        /// Member names double as stored procedure parameter names and as column names through
        /// ToString; for example, Fields.UserName yields "UserName". Renaming a member therefore
        /// changes the SQL name it binds to. The numeric values are not used in this code.
        /// </summary>
        public enum Fields
        {
            UserName = 1,
            Password = 2,
            DontSend = 3,
            SenderNumber = 4,
            ComercialMessage = 5,
            BirthdayMessage = 6,
            MoeinMessage = 7
        };
        #endregion

        /// <summary>
        /// Returns the MethodReturn as constructed on success. It sets WorkProperly to false when
        /// permission is denied, and on an exception it also copies the exception text into
        /// Message.
        /// </summary>
        public static MethodReturn Update(string userName, string password, string sendNumber, bool dontSend)
        {
            var methodReturn = new MethodReturn();
            // A denied permission returns before any database work, so the stored values and the
            // static properties stay as they were.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SMSSettings, UserAllowsEnum.AllowUpdate, _sectionName))
            {
                methodReturn.WorkProperly = false;
                return methodReturn;
            }

            try
            {
                var cnnn = new SqlConnection(DataBaseClass.ConnectionString);
                var insCmd = new SqlCommand
                {
                    Connection = cnnn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = @"[dbo].[InsertSMSSettings]"
                };
                // Only the four account fields are sent; the template columns are not passed to
                // the procedure.
                insCmd.Parameters.Add(new SqlParameter { ParameterName = Fields.UserName.ToString(), Value = userName });
                insCmd.Parameters.Add(new SqlParameter { ParameterName = Fields.Password.ToString(), Value = password });
                insCmd.Parameters.Add(new SqlParameter { ParameterName = Fields.SenderNumber.ToString(), Value = sendNumber });
                insCmd.Parameters.Add(new SqlParameter { ParameterName = Fields.DontSend.ToString(), Value = dontSend });

                if (cnnn.State != ConnectionState.Open) cnnn.Open();
                insCmd.ExecuteNonQuery();
                if (cnnn.State != ConnectionState.Closed) cnnn.Close();
                // Reloads the statics so readers see what the table now holds rather than the
                // arguments just passed in.
                RefreshSettings();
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

        public static void UpdateComercialMessage(string comercialMessage)
        {
            try
            {
                var cnnn = new SqlConnection(DataBaseClass.ConnectionString);
                // The UPDATE has no WHERE clause, so every row of tblSMSSettings gets the new
                // text, while RefreshSettings reads only the first row.
                var insCmd = new SqlCommand("UPDATE tblSMSSettings SET [ComercialMessage] = @ComercialMessage", cnnn);
                // A null argument is stored as an empty string.
                insCmd.Parameters.AddWithValue("@ComercialMessage", comercialMessage ?? string.Empty);
                if (cnnn.State != ConnectionState.Open) cnnn.Open();
                insCmd.ExecuteNonQuery();
                if (cnnn.State != ConnectionState.Closed) cnnn.Close();
                RefreshSettings();
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown, so the caller cannot tell whether the
                // write happened. If the failure occurs before RefreshSettings runs, the cached
                // value keeps its old text.
                LogExceptions.LogThis(_className, "UpdateComercialMessage", ex, true);
            }
        }

        public static void UpdateBirthdayMessage(string birthdayMessage)
        {
            try
            {
                var cnnn = new SqlConnection(DataBaseClass.ConnectionString);
                var insCmd = new SqlCommand("UPDATE tblSMSSettings SET [BirthdayMessage] = @BirthdayMessage", cnnn);
                insCmd.Parameters.AddWithValue("@BirthdayMessage", birthdayMessage ?? string.Empty);
                if (cnnn.State != ConnectionState.Open) cnnn.Open();
                insCmd.ExecuteNonQuery();
                if (cnnn.State != ConnectionState.Closed) cnnn.Close();
                RefreshSettings();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdateBirthdayMessage", ex, true);
            }
        }

        public static void UpdateMoeinMessage(string moeinMessage)
        {
            try
            {
                var cnnn = new SqlConnection(DataBaseClass.ConnectionString);
                var insCmd = new SqlCommand("UPDATE tblSMSSettings SET [MoeinMessage] = @MoeinMessage", cnnn);
                insCmd.Parameters.AddWithValue("@MoeinMessage", moeinMessage ?? string.Empty);
                if (cnnn.State != ConnectionState.Open) cnnn.Open();
                insCmd.ExecuteNonQuery();
                if (cnnn.State != ConnectionState.Closed) cnnn.Close();
                RefreshSettings();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdateMoeinMessage", ex, true);
            }
        }

        public static void RefreshSettings()
        {
            try
            {
                // Resetting before the query means an empty table or a failed query leaves
                // defaults rather than stale values. DontSend is left true in those cases.
                UserName = string.Empty;
                Password = string.Empty;
                SenderNumber = string.Empty;
                DontSend = true;
                ComercialMessage = string.Empty;
                BirthdayMessage = string.Empty;
                MoeinMessage = string.Empty;

                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var adapter = new SqlDataAdapter("SELECT * FROM tblSMSSettings", cn);
                var dataTable = new DataTable();
                adapter.Fill(dataTable);
                // Only row 0 is read and any further rows are ignored. Each cell goes through
                // ToString, so a database null becomes an empty string.
                if (dataTable.Rows.Count > 0)
                {
                    UserName = dataTable.Rows[0][Fields.UserName.ToString()].ToString();
                    Password = dataTable.Rows[0][Fields.Password.ToString()].ToString();
                    SenderNumber = dataTable.Rows[0][Fields.SenderNumber.ToString()].ToString();
                    ComercialMessage = dataTable.Rows[0][Fields.ComercialMessage.ToString()].ToString();
                    BirthdayMessage = dataTable.Rows[0][Fields.BirthdayMessage.ToString()].ToString();
                    MoeinMessage = dataTable.Rows[0][Fields.MoeinMessage.ToString()].ToString();

                    bool tmpBool;
                    // TryParse accepts "True" or "False" in any case, which is the text a bit
                    // column gives through ToString. A null cell gives "", the parse fails, and
                    // tmpBool ends up false, so a null DontSend yields false rather than the true
                    // default.
                    bool.TryParse(dataTable.Rows[0][Fields.DontSend.ToString()].ToString(), out tmpBool);
                    DontSend = tmpBool;
                }
            }
            catch (Exception ex)
            {
                // A failure partway through copying the row, such as a missing column, leaves the
                // properties already copied set and the rest at their reset defaults.
                LogExceptions.LogThis(_className, "RefreshSettings", ex, true);
            }
        }
    }
}
