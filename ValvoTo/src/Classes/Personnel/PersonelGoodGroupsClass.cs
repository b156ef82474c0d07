/*
 * Reads and writes two kinds of link with a percent: person to good group (tblPersonnelGoodGroups)
 * and person to single good (tblPersonnelGood). Inserts go through stored procedures after a user
 * permission check. Deletes and lookups run parameterized SQL text on a new SqlConnection built
 * per call from DataBaseClass.ConnectionString. Column and parameter names come from the nested
 * Fields enum. Every method catches its own exceptions, logs them through LogExceptions.LogThis
 * and returns false, null, a MethodReturn with WorkProperly false, or nothing.
 */
namespace ValvoTo.Classes.Personnel
{
    using ValvoTo.Classes.Global;
    using ValvoTo.Classes.Goods;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class PersonelGoodGroupsClass
    {
        /// <summary>
        /// Class name string passed to LogExceptions.LogThis in the catch blocks, so log entries
        /// can be traced to this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.PersonnelGoodGroups.ToString();
        private const string _sectionName = "گروه های مربوط به پرسنل";
        /// <summary>
        /// Fixed sentinel ID: when GetPersonnelGroup receives it, the method runs the
        /// GetUnityPersonnelGroups procedure instead of filtering rows by one person.
        /// </summary>
        public static readonly Guid AllPersonnelID = new Guid("48F69FCB-E629-4BBE-A97A-623D26F38078");

        /// <summary>
        /// Adds one person-to-group link with its percent through the InsertPersonnelGoodGroup
        /// stored procedure. If the user lacks update permission on PersonnelGoodGroups, it returns
        /// WorkProperly false before any database work.
        /// </summary>
        public static MethodReturn InsertGroups(Guid personnelID, Guid GroupID, decimal percent)
        {
            MethodReturn return2 = new MethodReturn();
            try
            {
                // A failed permission check leaves Message unset, so the caller gets false with no
                // text.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelGoodGroups, UserAllowsEnum.AllowUpdate, "گروه های مربوط به پرسنل"))
                {
                    return2.WorkProperly = false;
                    return return2;
                }
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand selectCommand = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertPersonnelGoodGroup]"
                };
                // Parameter names are the bare enum names, with no @ prefix: "PersonnelID",
                // "GroupID" and "Percent".
                selectCommand.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), personnelID));
                selectCommand.Parameters.Add(new SqlParameter(Fields.GroupID.ToString(), GroupID));
                selectCommand.Parameters.Add(new SqlParameter(Fields.Percent.ToString(), percent));
                // Output parameter of up to 2000 characters (0x7d0). The message it carries is
                // read below only when the return code is -1.
                selectCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 0x7d0).Direction = ParameterDirection.Output;
                // Captures the procedure's RETURN value. -1 means failure and every other code
                // means success.
                SqlParameter parameter = selectCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                parameter.Direction = ParameterDirection.ReturnValue;
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                selectCommand.ExecuteNonQuery();
                if (parameter.Value != null)
                {
                    int num2;
                    // The TryParse result is ignored. A DBNull return value becomes "", parsing
                    // fails, num2 stays 0, and the call counts as success.
                    int.TryParse(parameter.Value.ToString(), out num2);
                    if (num2 == -1)
                    {
                        if (selectCommand.Parameters[GlobalEnum.Error.ToString()].Value != null)
                        {
                            return2.Message = selectCommand.Parameters[GlobalEnum.Error.ToString()].Value.ToString();
                        }
                        return2.WorkProperly = false;
                    }
                    else
                    {
                        return2.WorkProperly = true;
                    }
                }
                if (connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }
                return return2;
            }
            catch (Exception exception)
            {
                // Any connection or SQL exception becomes WorkProperly false with the exception's
                // message.
                LogExceptions.LogThis(_className, "InsertGroups", exception, true);
                return2.Message = exception.Message;
                return2.WorkProperly = false;
                return return2;
            }
        }

        /// <summary>
        /// Removes every group link of one person. Errors are only logged, so the caller gets no
        /// failure signal.
        /// </summary>
        public static void DeleteGroups(Guid personnelID)
        {
            try
            {
                // Column and parameter names are built from the same enum member, giving "DELETE
                // tblPersonnelGoodGroups WHERE [PersonnelID] = @PersonnelID".
                SqlCommand command = new SqlCommand("DELETE tblPersonnelGoodGroups WHERE [" + Fields.PersonnelID.ToString() + "] = @" + Fields.PersonnelID.ToString(), new SqlConnection(DataBaseClass.ConnectionString));
                command.Parameters.AddWithValue("@" + Fields.PersonnelID.ToString(), personnelID);
                if (command.Connection.State != ConnectionState.Open)
                {
                    command.Connection.Open();
                }
                command.ExecuteNonQuery();
                if (command.Connection.State != ConnectionState.Closed)
                {
                    command.Connection.Close();
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "DeleteGroups", exception, true);
            }
        }

        /// <summary>
        /// Returns one person's group rows, an empty table when there are none, or null on error.
        /// </summary>
        public static DataTable GetPersonnelGroup(Guid personnelID)
        {
            try
            {
                string selectCommand = "SELECT * FROM tblPersonnelGoodGroups WHERE [" + Fields.PersonnelID.ToString() + "] = @" + Fields.PersonnelID.ToString();
                if (personnelID == AllPersonnelID)
                {
                    selectCommand = "EXEC GetUnityPersonnelGroups";
                }
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adapter = new SqlDataAdapter(selectCommand, connection);
                // The parameter is added only for the filtered query. The EXEC text chosen for the
                // sentinel takes no parameter.
                if (personnelID != AllPersonnelID)
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@" + Fields.PersonnelID.ToString(), personnelID);
                }
                DataTable dataTable = new DataTable();
                // SqlDataAdapter.Fill opens a closed connection and closes it again, which is why
                // no Open or Close call appears here.
                adapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelGroup", exception, true);
                return null;
            }
        }

        /// <summary>
        /// The reverse lookup: every person link stored for one group, or null on error.
        /// </summary>
        public static DataTable GetGroupPersonnel(Guid groupID)
        {
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM tblPersonnelGoodGroups WHERE [" + Fields.GroupID.ToString() + "] = @" + Fields.GroupID.ToString(), new SqlConnection(DataBaseClass.ConnectionString));
                adapter.SelectCommand.Parameters.AddWithValue("@" + Fields.GroupID.ToString(), groupID);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetGroupPersonnel", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Same as GetGroupPersonnel, but it keeps only persons with at least one tblPersonnelInOut
        /// row whose LogOutDate is NULL or an empty string. Other closed rows for the same person
        /// do not exclude them.
        /// </summary>
        public static DataTable GetGroupOfLoginPersonnel(Guid groupID)
        {
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM tblPersonnelGoodGroups WHERE [" + Fields.GroupID.ToString() + "] = @" + Fields.GroupID.ToString() + " AND [" + Fields.PersonnelID.ToString() + "] IN (SELECT [PersonnelID] FROM tblPersonnelInOut WHERE LogOutDate IS NULL OR LogOutDate = '')", new SqlConnection(DataBaseClass.ConnectionString));
                adapter.SelectCommand.Parameters.AddWithValue("@" + Fields.GroupID.ToString(), groupID);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetGroupOfLoginPersonnel", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Inserts one person-to-good link per row of dt through InsertPersonnelGood, using one
        /// connection opened before the loop. The permission check targets PersonnelGoods, not
        /// PersonnelGoodGroups.
        /// </summary>
        public static MethodReturn InsertGoods(Guid personnelID, DataTable dt)
        {
            MethodReturn return2 = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelGoods, UserAllowsEnum.AllowUpdate, "گروه های مربوط به پرسنل"))
                {
                    return2.WorkProperly = false;
                    return return2;
                }
                // A null table is rejected with a message. An empty table runs no command and goes
                // straight to the return.
                if (dt == null)
                {
                    return2.WorkProperly = false;
                    return2.Message = "DT is Null!";
                    return return2;
                }
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                // Each row must have a column named by Good.Fields.GoodID and a Percent column,
                // otherwise the lookup throws into the catch. Each command runs on its own, so
                // rows inserted before a failing row stay in the database.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    new SqlCommand
                    {
                        // Unlike InsertGroups, no Error output or return value is declared here,
                        // so any status code the procedure returns is not examined.
                        Connection = connection,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "[dbo].[InsertPersonnelGood]",
                        Parameters = { 
                    new SqlParameter(Fields.PersonnelID.ToString(), personnelID), 
                    new SqlParameter(Fields.GoodID.ToString(), dt.Rows[i][Good.Fields.GoodID.ToString()]), 
                    new SqlParameter(Fields.Percent.ToString(), dt.Rows[i][Fields.Percent.ToString()])
                }
                    }.ExecuteNonQuery();
                }
                if (connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }
                return return2;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "InsertGoods", exception, true);
                return2.Message = exception.Message;
                return2.WorkProperly = false;
                return return2;
            }
        }

        /// <summary>
        /// Removes every good link of one person. Errors are only logged and not reported to the
        /// caller.
        /// </summary>
        public static void DeleteGoods(Guid personnelID)
        {
            try
            {
                SqlCommand command = new SqlCommand("DELETE tblPersonnelGood WHERE [" + Fields.PersonnelID.ToString() + "] = @" + Fields.PersonnelID.ToString(), new SqlConnection(DataBaseClass.ConnectionString));
                command.Parameters.AddWithValue("@" + Fields.PersonnelID.ToString(), personnelID);
                if (command.Connection.State != ConnectionState.Open)
                {
                    command.Connection.Open();
                }
                command.ExecuteNonQuery();
                if (command.Connection.State != ConnectionState.Closed)
                {
                    command.Connection.Close();
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "DeleteGoods", exception, true);
            }
        }

        /// <summary>
        /// Removes one person-good link. It returns true whenever the statement ran, including when
        /// no row matched, and false only on an exception.
        /// </summary>
        public static bool DeleteGood(Guid personnelID, Guid goodID)
        {
            try
            {
                SqlCommand command = new SqlCommand("DELETE tblPersonnelGood WHERE [" + Fields.PersonnelID.ToString() + "] = @" + Fields.PersonnelID.ToString() + " AND [" + Fields.GoodID.ToString() + "] = @" + Fields.GoodID.ToString(), new SqlConnection(DataBaseClass.ConnectionString));
                command.Parameters.AddWithValue("@" + Fields.PersonnelID.ToString(), personnelID);
                command.Parameters.AddWithValue("@" + Fields.GoodID.ToString(), goodID);
                if (command.Connection.State != ConnectionState.Open)
                {
                    command.Connection.Open();
                }
                command.ExecuteNonQuery();
                if (command.Connection.State != ConnectionState.Closed)
                {
                    command.Connection.Close();
                }
                return true;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "DeleteGood", exception, true);
                return false;
            }
        }

        /// <summary>
        /// Returns GoodID, Percent, GoodName and GoodCode for one person's goods. The inner join
        /// drops links whose GoodID has no tblGoods row.
        /// </summary>
        public static DataTable GetPersonnelGood(Guid personnelID)
        {
            try
            {
                // Percent is bracketed because PERCENT is a reserved word in T-SQL.
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT  dbo.tblPersonnelGood.GoodID, dbo.tblPersonnelGood.[Percent], dbo.tblGoods.GoodName, dbo.tblGoods.GoodCode FROM    dbo.tblPersonnelGood INNER JOIN dbo.tblGoods ON dbo.tblPersonnelGood.GoodID = dbo.tblGoods.GoodID WHERE [" + Fields.PersonnelID.ToString() + "] = @" + Fields.PersonnelID.ToString(), new SqlConnection(DataBaseClass.ConnectionString));
                adapter.SelectCommand.Parameters.AddWithValue("@" + Fields.PersonnelID.ToString(), personnelID);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelGood", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Finds a link for the good and writes its person and percent into the ref arguments. If
        /// no row matches, both arguments keep the caller's values. The query has no ORDER BY, so
        /// with several links the row taken is whichever comes first.
        /// </summary>
        public static void GetDefaultGoodPercent(Guid goodId, ref Guid personnelID, ref decimal percent)
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM tblPersonnelGood WHERE [" + Fields.GoodID.ToString() + "] = @" + Fields.GoodID.ToString(), connection);
                adapter.SelectCommand.Parameters.AddWithValue("@" + Fields.GoodID.ToString(), goodId);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    // TryParse writes through the ref variables even when it fails, so an
                    // unparsable value overwrites the caller's value with Guid.Empty or 0.
                    Guid.TryParse(dataTable.Rows[0][Fields.PersonnelID.ToString()].ToString(), out personnelID);
                    decimal.TryParse(dataTable.Rows[0][Fields.Percent.ToString()].ToString(), out percent);
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetDefaultGoodPercent", exception, true);
            }
        }

        /// <summary>
        /// Looks up the full name of a person linked to the good. It sets personel and returns true
        /// on a match. It returns false and leaves personel untouched when there is no match or an
        /// error.
        /// </summary>
        public static bool GetChequeAssignGood(Guid goodID, ref string personel)
        {
            try
            {
                // ISNULL turns a missing name part into "", so a person with only LName "X" yields
                // " X" with a leading space.
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT  ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') AS FullName FROM    dbo.tblPersonnelGood INNER JOIN dbo.tblPersonnel ON dbo.tblPersonnelGood.PersonnelID = dbo.tblPersonnel.PersonnelID WHERE dbo.tblPersonnelGood.[" + Fields.GoodID.ToString() + "] = @" + Fields.GoodID.ToString(), new SqlConnection(DataBaseClass.ConnectionString));
                adapter.SelectCommand.Parameters.AddWithValue("@" + Fields.GoodID.ToString(), goodID);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    personel = dataTable.Rows[0]["FullName"].ToString();
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelGood", exception, true);
                return false;
            }
        }

        /// <summary>
        /// Member names double as column names and procedure parameter names through ToString.
        /// Renaming a member changes the generated SQL. The numeric values are not read anywhere in
        /// this class.
        /// </summary>
        public enum Fields
        {
            PersonnelID = 1,
            GroupID = 2,
            GoodID = 3,
            Percent = 4
        }
    }
}
