/*
 * Stores and reads notes and their links to users in SQL Server. Insert runs a stored procedure to
 * create a note, then InsertCon writes one unread link row per recipient, and MarkAsRead flags the
 * current user's own link as read. Update is a Delete followed by an Insert, so an edited note
 * comes back under a new ID. Read methods filter on the link table's Readed column to return notes
 * or unread counts per user. Column and parameter names come from the enum member names, so
 * renaming a member changes the SQL it produces.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Notes
{
    public class NotesClass
    {
        /// <summary>
        /// Passed to LogExceptions as the source name for every logged failure in this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Notes.ToString();
        private const string _sectionName = "یادداشت ها";

        public static MethodReturn Insert(string title, string text, ArrayList usersIDs)
        {
            var returnVal = new MethodReturn();

            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);

                var command = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertNote]"
                };



                // The parameter names are the enum member names as text, so they must match the
                // stored procedure's parameter names.
                command.Parameters.Add(new SqlParameter(NoteFields.Title.ToString(), title));

                command.Parameters.Add(new SqlParameter(NoteFields.Text.ToString(), text));

                command.Parameters.Add(new SqlParameter(NoteFields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));

                // The stored procedure writes the new note's Guid into this output parameter,
                // which is read back after execution.
                SqlParameter parameterRowID = command.Parameters.Add(NoteFields.ID.ToString(), SqlDbType.UniqueIdentifier);

                parameterRowID.Direction = ParameterDirection.Output;

                SqlParameter returnValue = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);

                returnValue.Direction = ParameterDirection.ReturnValue;

                if (connection.State != ConnectionState.Open) connection.Open();

                command.ExecuteNonQuery();

                // A return of -1 means failure, and any other value is treated as success. If the
                // text does not parse, TryParse leaves 0, which counts as success. If Value is
                // null, WorkProperly is not set here and keeps whatever MethodReturn starts with.
                if (returnValue.Value != null)
                {
                    int returnNum;
                    int.TryParse(returnValue.Value.ToString(), out returnNum);

                    if (returnNum == -1)
                    {
                        returnVal.WorkProperly = false;
                    }
                    else
                    {
                        // InsertCon must run before MarkAsRead, because MarkAsRead only updates an
                        // existing link row. InsertCon catches and logs its own errors, so a
                        // failed link insert still leaves WorkProperly true.
                        if (parameterRowID.Value != null && parameterRowID.Value is Guid)
                        {
                            returnVal.InsertedRowID = (Guid)parameterRowID.Value;
                            returnVal.WorkProperly = true;

                            InsertCon(returnVal.InsertedRowID, usersIDs);
                            MarkAsRead(returnVal.InsertedRowID);
                        }
                        else
                        {
                            returnVal.WorkProperly = false;
                        }
                    }
                }

                if (connection.State != ConnectionState.Closed) connection.Close();
                return returnVal;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Insert", ex, true);
                // On any exception, the exception text is returned to the caller in place of a
                // result.
                returnVal.Message = ex.Message;
                returnVal.WorkProperly = false;
                return returnVal;
            }
        }

        /// <summary>
        /// Deletes the note and then inserts a fresh one, so the result's InsertedRowID is a new
        /// Guid, not id. If the delete fails, nothing is inserted. If the insert then fails, the
        /// original note is already gone.
        /// </summary>
        public static MethodReturn Update(Guid id, string title, string text, ArrayList usersID)
        {
            MethodReturn returnVal = Delete(id);
            if (!returnVal.WorkProperly) return returnVal;

            returnVal = Insert(title, text, usersID);
            return returnVal;
        }

        public static MethodReturn Delete(Guid noteID)
        {
            var returnVal = new MethodReturn();
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                // ExecuteScalar runs the DELETE and its return value is ignored. Deleting an ID
                // that does not exist still reports success.
                var cmd = new SqlCommand("DELETE tblNotes WHERE [" + NoteFields.ID + "] = @NoteID", connection);
                cmd.Parameters.AddWithValue("@NoteID", noteID);
                if (connection.State != ConnectionState.Open) connection.Open();
                cmd.ExecuteScalar();
                if (connection.State != ConnectionState.Closed) connection.Close();

                returnVal.WorkProperly = true;

                return returnVal;
            }
            catch (Exception ex)
            {
                // A message starting this way comes from SQL Server when a constraint blocks the
                // DELETE. That case returns a fixed user-facing message and is not logged.
                if (ex.Message.StartsWith("The DELETE statement conflicted"))
                {
                    returnVal.Message = "این یادداشت قابل حذف نیست";
                    returnVal.WorkProperly = false;
                    return returnVal;
                }

                LogExceptions.LogThis(_className, "Delete", ex, true);
                returnVal.Message = ex.Message;
                returnVal.WorkProperly = false;
                return returnVal;
            }
        }

        /// <summary>
        /// Writes one row per user with Readed set to 'False', all over one open connection. A null
        /// or empty list does nothing. A null element is stored as DBNull. A failure stops the
        /// loop, so rows already inserted stay.
        /// </summary>
        private static void InsertCon(Guid noteID, ArrayList userIDs)
        {
            try
            {
                if (userIDs == null || userIDs.Count <= 0) return;

                var connection = new SqlConnection(DataBaseClass.ConnectionString);

                if (connection.State != ConnectionState.Open) connection.Open();

                for (int i = 0; i < userIDs.Count; i++)
                {
                    // A new command is built for each user, so parameters are never added twice to
                    // the same command.
                    var cmd =
                        new SqlCommand(
                            "INSERT INTO tblConNoteAndUser ([" + ConNoteAndUserFields.NoteID + "], [" +
                            ConNoteAndUserFields.UserID + "], [" + ConNoteAndUserFields.Readed + "]) VALUES (@NoteID, @UserID, 'False')", connection);
                    cmd.Parameters.AddWithValue("@NoteID", noteID);
                    cmd.Parameters.AddWithValue("@UserID", userIDs[i] ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }

                if (connection.State != ConnectionState.Closed) connection.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "InsertCon", ex, true);
            }
        }

        /// <summary>
        /// With all set to true, every note linked to userID is returned. With false, only notes
        /// whose link is still unread are returned. On error, the failure is logged and null is
        /// returned, so callers must check for null.
        /// </summary>
        public static DataTable GetAllNotesOfUser(Guid userID, bool all)
        {
            try
            {
                var strNonReaded = "";
                if (!all) strNonReaded = " AND dbo.tblConNoteAndUser.Readed = 'False'";

                string query =
                    "SELECT  dbo.tblNotes.* FROM    dbo.tblNotes INNER JOIN dbo.tblConNoteAndUser ON dbo.tblNotes.ID = dbo.tblConNoteAndUser.NoteID WHERE dbo.tblConNoteAndUser.UserID = @UserID" + strNonReaded;

                var connection = new SqlConnection(DataBaseClass.ConnectionString);

                // SqlDataAdapter.Fill opens and closes the connection itself, so no explicit Open
                // is needed here.
                var adapter = new SqlDataAdapter(query, connection);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", userID);

                var returnTable = new DataTable();
                adapter.Fill(returnTable);

                return returnTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllNotesOfUser", ex, true);
                return null;
            }
        }

        public static int GetNotReadNoteCount(Guid userID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);

                // Counts only this user's link rows whose Readed value is 'False'. Each unread
                // note therefore counts once per link row.
                string query = "SELECT COUNT(*) FROM tblConNoteAndUser WHERE [" + ConNoteAndUserFields.UserID + "] = @UserID AND [" + ConNoteAndUserFields.Readed + "] = 'False'";

                DataTable returnTabl = new DataTable();

                var adapter = new SqlDataAdapter(query, connection);
                adapter.SelectCommand.Parameters.AddWithValue("@UserID", userID);

                adapter.Fill(returnTabl);

                // COUNT(*) always gives exactly one row. TryParse leaves 0 if the value cannot be
                // parsed, and errors also return 0, so the caller cannot tell 0 from a failure.
                if (returnTabl.Rows.Count > 0)
                {
                    int count;
                    int.TryParse(returnTabl.Rows[0][0].ToString(), out count);

                    return count;
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetNotReadNoteCount", ex, true);
                return 0;
            }
        }

        /// <summary>
        /// Fills the two caller-supplied tables: note gets the note row, users gets the linked
        /// UserID values. Both tables must already exist. An exception after the first Fill leaves
        /// note filled and users empty, with only a log entry.
        /// </summary>
        public static void GetNote(Guid noteID, ref DataTable note, ref DataTable users)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);

                var query = "SELECT * FROM tblNotes WHERE [" + NoteFields.ID + "] = @NoteID";

                var adapter = new SqlDataAdapter(query, connection);
                adapter.SelectCommand.Parameters.AddWithValue("@NoteID", noteID);

                adapter.Fill(note);

                query = "SELECT " + ConNoteAndUserFields.UserID + " FROM tblConNoteAndUser WHERE [" + ConNoteAndUserFields.NoteID + "] = @NoteID";

                var adapter2 = new SqlDataAdapter(query, connection);
                adapter2.SelectCommand.Parameters.AddWithValue("@NoteID", noteID);

                adapter2.Fill(users);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetNote", ex, true);
            }
        }

        public static void MarkAsRead(Guid noteID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);

                // Only the current user's link row is updated. If that user was not among the
                // recipients, no row matches and nothing changes.
                var query = "UPDATE tblConNoteAndUser SET [" + ConNoteAndUserFields.Readed + "] = 'True' WHERE [" + ConNoteAndUserFields.NoteID + "] = @NoteID AND [" + ConNoteAndUserFields.UserID + "] = @UserID";

                var cmd = new SqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@NoteID", noteID);
                cmd.Parameters.AddWithValue("@UserID", ValvoToUtilityClass.CurrentUserID);

                if (connection.State != ConnectionState.Open) connection.Open();
                cmd.ExecuteScalar();
                if (connection.State != ConnectionState.Closed) connection.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "MarkAsRead", ex, true);
            }
        }

        /// <summary>
        /// Only the member names are used, as column and parameter names. The numeric values are
        /// not read anywhere in this class.
        /// </summary>
        public enum NoteFields
        {
            ID = 1,
            Title = 2,
            Text = 3,
            Date = 4,
            UserID = 5
        }

        /// <summary>
        /// Names of the columns in tblConNoteAndUser, which links notes to users with a read flag.
        /// </summary>
        public enum ConNoteAndUserFields
        {
            NoteID = 1,
            UserID = 2,
            Readed = 3
        }
    }
}
