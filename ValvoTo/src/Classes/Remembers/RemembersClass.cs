/*
 * Stores reminders in SQL Server and reads them back. Each reminder is a row in tblRemembers, and
 * each recipient has a link row in tblConRememberAndUser that carries a read flag. Insert runs a
 * stored procedure that hands back the new GUID through an output parameter, and only then writes
 * the link rows through InsertCon; Update is built by chaining Insert and Delete. The per-user
 * queries join the two tables on the reminder ID. ShowRemembers uses the same join to find the
 * current user's past-due unread reminders and show them in a modal form.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Remembers
{
    public class RemembersClass
    {
        /// <summary>
        /// Only the member names matter here, because ToString() turns them into stored-procedure
        /// parameter names and SQL column names. Renaming a member changes the SQL text the class
        /// sends.
        /// </summary>
        public enum RememberFields
        {
            ID = 1,Title , Text , Date , UserID , MultiUser
        }

        /// <summary>
        /// Like RememberFields, these names go straight into SQL text as columns of
        /// tblConRememberAndUser, so they must match the table exactly.
        /// </summary>
        public enum ConRememberAndUserFields
        {
            RememberID = 1,UserID , Readed 
        }

        private const string _sectionName = "یادآوری ها";
        /// <summary>
        /// Passed as the source name to every LogExceptions.LogThis call in this class, together
        /// with the method name.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Remembers.ToString();

        /// <summary>
        /// Calls [dbo].[InsertRemember] and treats a return value of -1 as failure. On success it
        /// copies the new reminder GUID into InsertedRowID and adds one link row per entry in
        /// usersIDs. A null usersIDs throws on Count, and the catch logs it and returns
        /// WorkProperly false. An empty list still inserts the reminder but no link rows, because
        /// InsertCon skips empty lists.
        /// </summary>
        public static MethodReturn Insert(string title, string text, DateTime date, ArrayList usersIDs)
        {
            MethodReturn mr = new MethodReturn();
          
            try
            {
                // The flag depends only on the recipient count: one user gives false and three
                // users give true. The current user is not counted unless they are in the list.
                bool multiUser = (usersIDs.Count > 1);
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[InsertRemember]";

                //add parameters
                cmd.Parameters.Add(new SqlParameter(RememberFields.Title.ToString() , title));
                cmd.Parameters.Add(new SqlParameter(RememberFields.Text.ToString() , text));
                cmd.Parameters.Add(new SqlParameter(RememberFields.Date.ToString() , date));
                // The creating user is always the logged-in user, whoever the recipients are.
                cmd.Parameters.Add(new SqlParameter(RememberFields.UserID.ToString() , ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(RememberFields.MultiUser.ToString() , multiUser));
                // The procedure fills this parameter with the new row's GUID. Its value can only
                // be read after ExecuteNonQuery has run.
                SqlParameter pMRememberID = cmd.Parameters.Add(RememberFields.ID.ToString(),SqlDbType.UniqueIdentifier);
                pMRememberID.Direction = ParameterDirection.Output;
                // Captures the procedure's RETURN value. That value, not an exception, signals the
                // -1 failure case.
                SqlParameter pReturnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(),SqlDbType.Int);
                pReturnValue.Direction = ParameterDirection.ReturnValue;

                if(conn.State != ConnectionState.Open)
                    conn.Open();

                cmd.ExecuteNonQuery();
                if(pReturnValue.Value != null)
                {
                    int returnValue;
                    // If the value does not parse, returnValue stays 0 and the result counts as
                    // success.
                    int.TryParse(pReturnValue.Value.ToString() , out returnValue);
                    if(returnValue == -1)//error
                        mr.WorkProperly = false;//eo error
                    else//no error
                    {
                        // The type check also rejects DBNull, which is what an output parameter
                        // the procedure never set comes back as.
                        if (pMRememberID.Value != null && pMRememberID.Value is Guid)
                        {
                            mr.InsertedRowID = (Guid)pMRememberID.Value;
                            mr.WorkProperly = true;
                            // InsertCon logs and swallows its own errors. WorkProperly therefore
                            // stays true even if some or all of the recipient links failed to
                            // insert.
                            InsertCon(mr.InsertedRowID, usersIDs);
                        }
                        else
                            mr.WorkProperly = false;
                    }//eo no error
                }

                if(conn.State != ConnectionState.Closed)
                    conn.Close();
            }
            catch(Exception exceptions)
            {
                LogExceptions.LogThis(_className , "Insert" , exceptions , true);
                // The exception text goes back to the caller in Message, so the UI can show why
                // the insert failed.
                mr.Message = exceptions.Message;
                mr.WorkProperly = false;
            }
            
            return mr;
        }

        /// <summary>
        /// Done as an insert followed by a delete of the old row, so the reminder gets a new ID and every read
        /// flag resets to unread. If the insert fails, the old reminder is kept; if the delete fails, the new one is removed.
        /// </summary>
        public static MethodReturn Update(Guid id, string title, string text, DateTime date, ArrayList usersID)
        {
            MethodReturn mr = Insert(title , text , date , usersID);
           
            if(mr.WorkProperly)
            {
                MethodReturn mrDelete = Delete(id);
                if(!mrDelete.WorkProperly)
                {
                    // The result of this cleanup delete is not checked. The caller receives the
                    // failed delete's MethodReturn (WorkProperly false and its Message) instead of
                    // the new reminder's ID.
                    Delete(mr.InsertedRowID);
                    mr = mrDelete;
                }
            }

            return mr;
        }

        /// <summary>
        /// Deletes by ID with a parameterized statement. No row count is checked, so a GUID that
        /// matches nothing still returns WorkProperly true.
        /// </summary>
        public static MethodReturn Delete(Guid rememberID)
        {
            MethodReturn mr = new MethodReturn();
          
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("DELETE tblRemembers WHERE [" +RememberFields.ID + "] = @RememberID" , conn);
                cmd.Parameters.AddWithValue("@RememberID", rememberID);
                if(conn.State != ConnectionState.Open)
                    conn.Open();
                cmd.ExecuteScalar();
                if(conn.State != ConnectionState.Closed)
                    conn.Close();
                mr.WorkProperly = true;
            }
            catch(Exception exceptions)
            {
                // SQL Server starts constraint-violation messages for DELETE with this text. That
                // case returns a fixed user-facing message and skips logging; every other failure
                // is logged and returns the raw exception text.
                if(exceptions.Message.StartsWith("The DELETE statement conflicted"))
                {
                    mr.Message = "این یادداشت قابل حذف نیست";
                    mr.WorkProperly = false;
                    return mr;
                }
                LogExceptions.LogThis(_className , "Delete" , exceptions , true);
                mr.Message = exceptions.Message;
                mr.WorkProperly = false;
            }

            return mr;
        }

        /// <summary>
        /// Inserts one link row per user ID on a single connection, each marked unread ('False'). A
        /// null or empty list does nothing. The inserts do not run in a transaction, so if one
        /// fails, the earlier rows stay and the error is only logged.
        /// </summary>
        private static void InsertCon(Guid rememberID , ArrayList userIDs)
        {
            try
            {
            	if(userIDs != null && userIDs.Count>0)
            	{
	                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
	                if(conn.State != ConnectionState.Open)
	                    conn.Open();
	                for (int i=0;i<userIDs.Count;i++)
	                {
	                    string query ="INSERT INTO tblConRememberAndUser ([" +
	                        ConRememberAndUserFields.RememberID + "], [" + ConRememberAndUserFields.UserID + "], [" +
	                        ConRememberAndUserFields.Readed + "]) VALUES (@RememberID, @UserID, 'False')";
	                    SqlCommand cmd = new SqlCommand(query , conn);
	                    cmd.Parameters.AddWithValue("@RememberID", rememberID);
	                    // Each entry is converted to a string whatever its type, and SQL Server
	                    // converts it to the column type when the row is inserted.
	                    cmd.Parameters.AddWithValue("@UserID", Convert.ToString(userIDs[i]));
	                    cmd.ExecuteNonQuery();
	                }
	                if(conn.State != ConnectionState.Closed)
	                    conn.Close();
	            }
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className , "InsertCon" , exceptions , true);
            }
        }

        /// <summary>
        /// Returns every reminder linked to the user, with only the tblRemembers columns. Fill
        /// opens and closes the connection itself. The result is an empty table when the user has
        /// no reminders and null on error.
        /// </summary>
        public static DataTable GetAllRemembersOfUser(Guid userID)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                string sql ="SELECT  dbo.tblRemembers.* FROM    dbo.tblRemembers INNER JOIN " +
                     "dbo.tblConRememberAndUser ON dbo.tblRemembers.ID = dbo.tblConRememberAndUser.RememberID " +
                     "WHERE dbo.tblConRememberAndUser.UserID = @UserID";
                SqlDataAdapter sda = new SqlDataAdapter(sql , conn);
                sda.SelectCommand.Parameters.AddWithValue("@UserID", userID);
                DataTable dtResult = new DataTable();
                sda.Fill(dtResult);
                return dtResult;
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className , "GetAllRemembersOfUser" , exceptions ,true);
                return null;
            }
        }

        /// <summary>
        /// Counts the user's unread link rows. COUNT(*) always yields one row, so Rows.Count &gt; 0
        /// normally holds. Errors also return 0, so the caller cannot tell a failure from "no
        /// unread reminders".
        /// </summary>
        public static int GetNotReadRememberCount(Guid userID)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sda = new SqlDataAdapter("SELECT COUNT(*) FROM tblConRememberAndUser WHERE [" +
                                ConRememberAndUserFields.UserID + "] = @UserID AND [" + 
                                ConRememberAndUserFields.Readed + "] = 'False'" , conn);
                sda.SelectCommand.Parameters.AddWithValue("@UserID", userID);
                DataTable dt = new DataTable();
                sda.Fill(dt);

                if(dt.Rows.Count> 0)
                {
                    int count;
                    int.TryParse(dt.Rows[0][0].ToString() , out count);
                    return count;
                }
                return 0;
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className , "GetNotReadRememberCount" , exceptions , true);
                return 0;
            }
        }

        /// <summary>
        /// Returns the user's reminders whose Date falls on the calendar day of the date argument;
        /// the time of day passed in is ignored.
        /// </summary>
        public static DataTable GetRememberOfADay(Guid userID , DateTime date)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                string sql ="SELECT  dbo.tblRemembers.* FROM    dbo.tblRemembers INNER JOIN " +
                     "dbo.tblConRememberAndUser ON dbo.tblRemembers.ID = dbo.tblConRememberAndUser.RememberID " +
                     "WHERE dbo.tblConRememberAndUser.UserID = @UserID AND dbo.tblRemembers.Date BETWEEN " +
                     "@DateFrom AND @DateTo";
                SqlDataAdapter sda = new SqlDataAdapter(sql , conn);
                sda.SelectCommand.Parameters.AddWithValue("@UserID", userID);
                sda.SelectCommand.Parameters.AddWithValue("@DateFrom", date.Date);
                // The inclusive BETWEEN range runs from midnight to 23:59:59 of the same day. For
                // example, an argument at 15:30 searches 00:00:00 through 23:59:59 of that date.
                sda.SelectCommand.Parameters.AddWithValue("@DateTo", date.Date.AddDays(1).AddSeconds(-1));
                DataTable dtResult = new DataTable();
                sda.Fill(dtResult);
                return dtResult;
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className , "GetRememberOfADate" , exceptions , true);
                return null;
            }
        }

        /// <summary>
        /// Widens both ends to whole days, from midnight of dateFrom to 23:59:59 of dateTo, so any
        /// span works, not just a month. If dateFrom is later than dateTo, BETWEEN matches no rows.
        /// </summary>
        public static DataTable GetRememberOfAMonth(Guid userID , DateTime dateFrom , DateTime dateTo)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                string sql = "SELECT  dbo.tblRemembers.* FROM    dbo.tblRemembers INNER JOIN " +
                     "dbo.tblConRememberAndUser ON dbo.tblRemembers.ID = dbo.tblConRememberAndUser.RememberID " +
                     "WHERE dbo.tblConRememberAndUser.UserID = @UserID AND dbo.tblRemembers.Date BETWEEN " +
                     "@DateFrom AND @DateTo";
                SqlDataAdapter sda = new SqlDataAdapter(sql , conn);
                sda.SelectCommand.Parameters.AddWithValue("@UserID", userID);
                sda.SelectCommand.Parameters.AddWithValue("@DateFrom", dateFrom.Date);
                sda.SelectCommand.Parameters.AddWithValue("@DateTo", dateTo.Date.AddDays(1).AddSeconds(-1));
                DataTable dtResult = new DataTable();
                sda.Fill(dtResult);
                return dtResult;
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className, "GetRememberOfADate", exceptions, true);
                return null;
            }

        }

        /// <summary>
        /// Fills two tables that the caller supplies: Remember gets the reminder row and users gets
        /// one row per recipient with only the UserID column. Fill adds to whatever the tables
        /// already hold. If the second query fails, Remember stays filled and the error is only
        /// logged.
        /// </summary>
        public static void GetRemember(Guid rememberID , ref DataTable Remember , ref DataTable users)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM tblRemembers WHERE [" +
                                    RememberFields.ID + "] = @RememberID" , conn);
                sda.SelectCommand.Parameters.AddWithValue("@RememberID", rememberID);
                sda.Fill(Remember);

                SqlDataAdapter sda2 = new SqlDataAdapter("SELECT " + ConRememberAndUserFields.UserID + " FROM " + 
                    "tblConRememberAndUser WHERE [" + ConRememberAndUserFields.RememberID + "] = @RememberID",
                    conn);
                sda2.SelectCommand.Parameters.AddWithValue("@RememberID", rememberID);
                sda2.Fill(users);
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className , "GetRemember" , exceptions , true);
            }
        }

        /// <summary>
        /// Sets the read flag only on the current user's link row for this reminder. Other
        /// recipients of a multi-user reminder keep their own flags.
        /// </summary>
        public static void MarkAsRead(Guid rememberID)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("UPDATE tblConRememberAndUser SET [" +
                        ConRememberAndUserFields.Readed + "] = 'True' WHERE [" + ConRememberAndUserFields.RememberID +
                        "] = @RememberID AND [" + ConRememberAndUserFields.UserID + "] = @UserID", conn);
                cmd.Parameters.AddWithValue("@RememberID", rememberID);
                cmd.Parameters.AddWithValue("@UserID", ValvoToUtilityClass.CurrentUserID.ToString());
                if(conn.State != ConnectionState.Open)
                    conn.Open();
                cmd.ExecuteScalar();
                if(conn.State != ConnectionState.Closed)
                    conn.Close();
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className, "MarkAsRead", exceptions, true);
            }
        }

        /// <summary>
        /// Changes only the reminder's date, through [dbo].[UpdateRememberDate]. Nothing is
        /// returned, so a failure is visible only in the log.
        /// </summary>
        public static void UpdateTime(Guid _rememberID , DateTime dateTime)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[UpdateRememberDate]";
                cmd.Parameters.Add(new SqlParameter("RememberID" , _rememberID));
                cmd.Parameters.Add(new SqlParameter("Date" , dateTime));
                if(conn.State != ConnectionState.Open)
                    conn.Open();
                cmd.ExecuteScalar();
                if(conn.State != ConnectionState.Closed)
                    conn.Close();
            }
            catch (Exception exceptions)
            {
                LogExceptions.LogThis(_className , "UpdateTime" , exceptions , true); 
            }
        }

        public static void ShowRemembers()
        {
            try
            {
                // If the form's static instance already exists, the method returns at once, so a
                // second reminder dialog is never opened on top of the first.
                if (Forms.Remembers.ShowRemembersForm._showRemembersFormInstance != null) return;

                //check new remember
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // Selects reminders due before the database server's current time (GETDATE()), not
                // the client clock, that this user has not yet marked as read.
                SqlDataAdapter sda = new SqlDataAdapter("SELECT  dbo.tblRemembers.* FROM    dbo.tblRemembers INNER JOIN " +
                     "dbo.tblConRememberAndUser ON dbo.tblRemembers.ID = dbo.tblConRememberAndUser.RememberID " +
                     "WHERE dbo.tblConRememberAndUser.UserID = @UserID AND " +
                     "dbo.tblRemembers.Date < GETDATE() AND dbo.tblConRememberAndUser.Readed = 'false' ", conn);
                sda.SelectCommand.Parameters.AddWithValue("@UserID", ValvoToUtilityClass.CurrentUserID.ToString());
                DataTable dtResult = new DataTable();
                sda.Fill(dtResult);
                // The dialog opens only when at least one reminder is due. ShowDialog blocks until
                // the user closes it, and the form is then disposed.
                if (dtResult.Rows.Count > 0)
                {
                    Forms.Remembers.ShowRemembersForm frmShowRemembers =
                                                        Forms.Remembers.ShowRemembersForm.Constructor(dtResult);
                    frmShowRemembers.ShowDialog();
                    frmShowRemembers.Dispose();
                }
            }
            catch(Exception exceptions)
            {
                LogExceptions.LogThis(_className, "ShowRemembers", exceptions, true);
            }
        }

    }
}
