/*
 * Keeps the tblDibalPLUGoodsList table, where each row ties a good to a cashDibalID at a numbered
 * Row. Insert adds one row through a stored procedure and reports the outcome in a MethodReturn,
 * Delete and DeleteAll remove rows with parameterised SQL, and GetAllGoods reads one list back
 * joined to goods and groups. Each method builds its own connection from
 * DataBaseClass.ConnectionString, so calls share no state and need no set order. Errors are logged
 * through LogExceptions, not thrown.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Scale
{
    public class CreateDibalPLUGoodsListClass
    {
        /// <summary>
        /// Insert sends each member's name as a stored procedure parameter name through ToString,
        /// so Fields.Row goes out as "Row"; renaming a member renames the parameter.
        /// </summary>
        public enum Fields
        {
            Row,
            GoodID,
            CashDibalID
        }

        /// <summary>
        /// The result starts with WorkProperly true and is set to false only when a step throws,
        /// with the exception text copied into Message; callers check WorkProperly instead of
        /// catching.
        /// </summary>
        public static MethodReturn Insert(int row, Guid goodID, int cashDibalID)
        {
            MethodReturn result = new MethodReturn();
            result.WorkProperly = true;

            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand();
                command.Connection = connection;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "[dbo].[InsertDibalPLUGoodsList]";

                // Row is stored as given, and GetAllGoods sorts by it, so it sets where the good
                // appears when the list is read back: rows 3, 1, 2 come back as 1, 2, 3.
                command.Parameters.Add(new SqlParameter(Fields.Row.ToString(), row));
                command.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
                command.Parameters.Add(new SqlParameter(Fields.CashDibalID.ToString(), cashDibalID));

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                command.ExecuteNonQuery();

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                return result;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("CreateDibalPLUGoodsListClass", "Insert", exc, true);
                result.Message = exc.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Removes every row pairing this good with this cashDibalID, so a good entered at two
        /// positions goes from both. Errors are logged and swallowed, so a failure looks the same
        /// to the caller as a delete that matched nothing.
        /// </summary>
        public static void Delete(Guid goodID, int cashDibalID)
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand("DELETE tblDibalPLUGoodsList WHERE GoodID = @GoodID AND CashDibalID = @CashDibalID", connection);
                command.Parameters.AddWithValue("@GoodID", goodID);
                command.Parameters.AddWithValue("@CashDibalID", cashDibalID);
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("CreateDibalPLUGoodsListClass", "Delete", exc, true);
            }
        }

        /// <summary>
        /// Clears the whole list for one cashDibalID, whatever goods it holds.
        /// </summary>
        public static void DeleteAll(int cashDibalID)
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand("DELETE tblDibalPLUGoodsList WHERE CashDibalID = @CashDibalID", connection);
                command.Parameters.AddWithValue("@CashDibalID", cashDibalID);
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("CreateDibalPLUGoodsListClass", "DeleteAll", exc, true);
            }
        }

        /// <summary>
        /// Returns null for an ID of zero and after any error, but an empty table for a valid ID
        /// with no rows, so callers must test for null before reading Rows.
        /// </summary>
        public static DataTable GetAllGoods(int cashDibalID)
        {
            try
            {
                if (cashDibalID == 0)
                    return null;

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT dbo.tblDibalPLUGoodsList.Row, dbo.tblDibalPLUGoodsList.GoodID, dbo.tblGoods.GoodName, dbo.tblGoods.GoodCode, dbo.tblGroups.GroupName FROM   dbo.tblDibalPLUGoodsList INNER JOIN dbo.tblGoods ON dbo.tblDibalPLUGoodsList.GoodID = dbo.tblGoods.GoodID INNER JOIN dbo.tblGroups ON dbo.tblGoods.GroupID = dbo.tblGroups.GroupID WHERE dbo.tblDibalPLUGoodsList.CashDibalID = @CashDibalID ORDER BY Row", connection);
                adapter.SelectCommand.Parameters.AddWithValue("@CashDibalID", cashDibalID);
                DataTable table = new DataTable();

                // Fill opens the closed connection and closes it again itself, which is why no
                // Open call appears here.
                adapter.Fill(table);
                return table;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("CreateDibalPLUGoodsListClass", "GetAllGoods", exc, true);
                return null;
            }
        }


    }
}
