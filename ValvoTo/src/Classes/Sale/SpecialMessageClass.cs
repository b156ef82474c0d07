/*
 * Manages reusable special message texts in tblSpecialMessage and stores the ID of the selected
 * message in the application's user settings. Insert, Update and Delete first check the current
 * user's permission through CheckUserPermission and return WorkProperly false if it is denied.
 * Insert and Update call stored procedures that report failure through a return value of -1 plus
 * an Error output text, which is copied into MethodReturn.Message. SelectedMessage resolves the
 * saved ID to its text by loading the whole table and filtering it in memory.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Sale
{
    public class SpecialMessageClass
    {
        /// <summary>
        /// Member names become column and parameter names through ToString(), so they must match
        /// tblSpecialMessage and the stored procedures' parameters.
        /// </summary>
        public enum Fields
        {
            MessageID = 1,Message
        }

        private const string _sectionName = "پیام های خاص";
        /// <summary>
        /// Passed as the source name to every LogExceptions.LogThis call in this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.SpecialMessage.ToString();

        /// <summary>
        /// Kept in Properties.Settings. The setter calls Save() immediately, so the selection
        /// survives an application restart.
        /// </summary>
        public static Guid SelectedMessageID
        {
            get{ return Properties.Settings.Default.SelectedSpecialMessageID;}
            set
            {
                Properties.Settings.Default.SelectedSpecialMessageID = value;
                Properties.Settings.Default.Save();
            }
        }

        private static string _selectedMessage = null;
        /// <summary>
        /// Each read runs GetAllSpecialMessages and filters the table in memory. It returns an
        /// empty string when the load fails, when no row matches the saved ID, or when the saved ID
        /// was never set.
        /// </summary>
        public static string SelectedMessage
        {
            get
            {
                if (_selectedMessage == null)
                {
                    DataTable dt = GetAllSpecialMessages();
                    if (dt != null)
                    {
                        // The GUID's text form is quoted as a string literal in the filter
                        // expression, giving "MessageID = '<guid>'", which DataTable.Select
                        // compares against the MessageID column.
                        DataRow[] row = dt.Select(Fields.MessageID.ToString() + " = '" + SelectedMessageID + "'");
                        if (row.Length > 0)
                            return row[0][Fields.Message.ToString()].ToString();
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs [dbo].[InsertSpecialMessage] once the AllowInsert permission check passes. If
        /// permission is denied, the result has WorkProperly false and no Message set here.
        /// </summary>
        public static MethodReturn Insert(string message)
        {
            MethodReturn mr = new MethodReturn();
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SpecialMessage , UserAllowsEnum.AllowInsert , _sectionName))
            {
                mr.WorkProperly = false;
                return mr;
            }

            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[InsertSpecialMessage]";

                //add parameters
                cmd.Parameters.Add(new SqlParameter(Fields.Message.ToString(),message));
                SqlParameter pMessageID = cmd.Parameters.Add(Fields.MessageID.ToString(),SqlDbType.UniqueIdentifier);
                pMessageID.Direction = ParameterDirection.Output;
                // The procedure writes its error text here on failure. Text longer than 2000
                // characters is cut to the parameter size.
                SqlParameter pError = cmd.Parameters.Add(GlobalEnum.Error.ToString(),SqlDbType.NVarChar , 2000);
                pError.Direction = ParameterDirection.Output;
                SqlParameter pReturnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(),SqlDbType.Int);
                pReturnValue.Direction = ParameterDirection.ReturnValue;

                if(conn.State != ConnectionState.Open)
                    conn.Open();

                cmd.ExecuteNonQuery();
                if(pReturnValue.Value != null)
                {
                    int returnValue;
                    int.TryParse(pReturnValue.Value.ToString() , out returnValue);
                    // Only -1 counts as an error. A return value that cannot be parsed becomes 0
                    // and is treated as success.
                    if(returnValue == -1)//error
                    {
                        if(pError.Value != null)
                            mr.Message = pError.Value.ToString();
                        mr.WorkProperly = false;
                    }//eo error
                    else//no error
                    {
                        // WorkProperly is set to true even when the output ID is missing or not a
                        // GUID; InsertedRowID then keeps its default value.
                        if(pMessageID.Value != null && pMessageID.Value is Guid)
                            mr.InsertedRowID = (Guid) pMessageID.Value;
                        mr.WorkProperly = true;
                    }//eo no error
                }

                if(conn.State != ConnectionState.Closed)
                    conn.Close();

                return mr;
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className, "Insert", exceptions, true);
                mr.Message = exceptions.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        /// <summary>
        /// Runs [dbo].[UpdateSpecialMessage] under the AllowUpdate permission and reports errors
        /// the same way Insert does.
        /// </summary>
        public static MethodReturn Update(Guid messageID, string message)
        {
            MethodReturn mr = new MethodReturn();
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SpecialMessage, UserAllowsEnum.AllowUpdate, _sectionName))
            {
                mr.WorkProperly = false;
                return mr;
            }



            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[UpdateSpecialMessage]";
                //add parameters
                cmd.Parameters.Add(new SqlParameter(Fields.MessageID.ToString(), messageID));
                cmd.Parameters.Add(new SqlParameter(Fields.Message.ToString(), message));
                SqlParameter pError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                pError.Direction = ParameterDirection.Output;
                SqlParameter pReturnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                pReturnValue.Direction = ParameterDirection.ReturnValue;

                if (conn.State != ConnectionState.Open)
                    conn.Open();

                cmd.ExecuteNonQuery();
                if (pReturnValue.Value != null)
                {
                    int returnValue;
                    int.TryParse(pReturnValue.Value.ToString(), out returnValue);
                    if (returnValue == -1)//error
                    {
                        if (pError.Value != null)
                            mr.Message = pError.Value.ToString();
                        mr.WorkProperly = false;
                    }//eo error
                    else//no error
                    {
                        // Returns the same ID the caller passed in InsertedRowID, so the result
                        // looks like an Insert result.
                        mr.InsertedRowID = messageID;
                        mr.WorkProperly = true;
                    }//eo no error
                }

                if (conn.State != ConnectionState.Closed)
                    conn.Close();

                return mr;
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className, "Update", exceptions, true);
                mr.Message = exceptions.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        /// <summary>
        /// Requires AllowDelete and deletes with a parameterized statement. The affected row count
        /// is not checked, so an unknown ID still reports success.
        /// </summary>
        public static MethodReturn Delete(Guid messagesID)
        {
            MethodReturn mr = new MethodReturn();
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SpecialMessage, UserAllowsEnum.AllowDelete, _sectionName))
            {
                mr.WorkProperly = false;
                return mr;
            }

            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand cmd = new SqlCommand("DELETE tblSpecialMessage WHERE [" + Fields.MessageID + "] = @MessageID", conn);
                cmd.Parameters.AddWithValue("@MessageID", messagesID);

                if (conn.State != ConnectionState.Open)
                    conn.Open();
                cmd.ExecuteScalar();

                if (conn.State != ConnectionState.Closed)
                    conn.Close();

                mr.WorkProperly = true;
                return mr;
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className, "Delete", exceptions, true);
                mr.Message = exceptions.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        /// <summary>
        /// Loads every message with all columns. Fill opens and closes the connection itself.
        /// Returns null on error, which SelectedMessage checks for.
        /// </summary>
        public static DataTable GetAllSpecialMessages()
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM tblSpecialMessage" , conn);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                return dt;
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className, "GetAllSpecialMessage", exceptions, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the first column of the first matching row, which is the Message column because
        /// only that column is selected. Both "not found" and "error" return string.Empty, so the
        /// caller cannot tell them apart.
        /// </summary>
        public static string GetMessage(Guid messageID)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sda = new SqlDataAdapter("SELECT [" + Fields.Message + "] FROM tblSpecialMessage WHERE [" +
                                Fields.MessageID + "] = @MessageID", conn);
                sda.SelectCommand.Parameters.AddWithValue("@MessageID", messageID);
                DataTable dt = new DataTable();
                sda.Fill(dt);

                if (dt.Rows.Count > 0)
                    return dt.Rows[0][0].ToString();
                return string.Empty;
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className, "GetMessage", exceptions, true);
                return string.Empty;
            }
        }


    }
}
