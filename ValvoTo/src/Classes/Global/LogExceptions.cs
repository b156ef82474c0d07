/*
 * Reports an exception to the user and records it as a row in the tblLogExceptions table. LogThis
 * may show a message box, then inserts the row. It swallows any failure of its own, so callers can
 * use it inside their catch blocks without raising a second exception.
 */
using System;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Global
{
    public class LogExceptions
    {
        public static void LogThis(string formName, string methodeName, Exception ex, bool showMessage = true)
        {
            try
            {
                // The box is skipped when showMessage is false, or when the message contains
                // thread or disposed in any casing; the row is still written.
                if (showMessage && ex.Message.ToLower().IndexOf("thread") == -1 && ex.Message.ToLower().IndexOf("disposed") == -1)
                {
                    // These two overflow texts are replaced by a fixed localized string, shown
                    // after the form and method names.
                    if (ex.Message.IndexOf("converting data type numeric to decimal") != -1 || ex.Message.IndexOf("too large or too small") != -1)
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show(formName + "  " + methodeName + Environment.NewLine + Properties.MyStrings.Default.InputNumberIsTooLarg,
                        "خطا", MyMessageBoxNamespace.MyMessageBoxButton.Button_OK, MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        // The word password in three casings is removed from the displayed text
                        // only, not from the stored message.
                        MyMessageBoxNamespace.MyMessageBox.Show(
                             formName + "  " + methodeName + Environment.NewLine + ex.Message.Replace("Password", "").Replace("PASSWORD", "").Replace("password", ""),
                             "خطا", MyMessageBoxNamespace.MyMessageBoxButton.Button_OK, MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                }
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand(
                    "INSERT INTO tblLogExceptions ([FormName], [MethodeName], [ExMessage], [StackTrace], [UserName], [Date]) " +
                    " VALUES (@FormName, @MethodeName, @ExMessage, @StackTrace, @UserName, @Date)", cn);
                cm.Parameters.AddWithValue("@FormName", (object)formName ?? string.Empty);
                cm.Parameters.AddWithValue("@MethodeName", (object)methodeName ?? string.Empty);
                // Apostrophes are stripped from the stored message. Null form, method, stack trace
                // and user names are stored as empty strings.
                cm.Parameters.AddWithValue("@ExMessage", ex.Message.Replace("'", ""));
                cm.Parameters.AddWithValue("@StackTrace", (object)ex.StackTrace ?? string.Empty);
                cm.Parameters.AddWithValue("@UserName", (object)ValvoToUtilityClass.CurrentUserName ?? string.Empty);
                // The time is stored as text in yyyy/MM/dd HH:mm:ss form, not as a date value.
                cm.Parameters.AddWithValue("@Date", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                if (cn.State != System.Data.ConnectionState.Open)
                    cn.Open();
                cm.ExecuteNonQuery();
                if (cn.State != System.Data.ConnectionState.Closed)
                    cn.Close();

            }
            catch (Exception) { }
        }

    }
}
