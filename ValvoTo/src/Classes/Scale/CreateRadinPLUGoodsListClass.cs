/*
 * Keeps the tblRadinPLUGoodsList table, where each row links a good to a cashRadinID at a numbered
 * Row. Goods are added one at a time through a stored procedure, removed singly or per ID with
 * parameterised SQL, and read back in Row order joined to their good and group details. Every
 * method opens and closes its own connection, so the methods share no state. Failures are logged
 * through LogExceptions and turned into a false WorkProperly, a null table or a silent return.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Scale
{
    public class CreateRadinPLUGoodsListClass
    {
        /// <summary>
        /// Each member's name becomes a stored procedure parameter name in Insert, so these must
        /// match the parameters that the procedure expects.
        /// </summary>
        public enum Fields
        {
            Row,
            GoodID,
            CashRadinID
        }

        /// <summary>
        /// Returns a MethodReturn that is still WorkProperly true unless a step throws. In that
        /// case WorkProperly is false and Message holds the exception text.
        /// </summary>
        public static MethodReturn Insert(int row, Guid goodID, int cashRadinID)
        {
            MethodReturn result = new MethodReturn();
            result.WorkProperly = true;

            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand();
                command.Connection = connection;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "[dbo].[InsertRadinPLUGoodsList]";

                // GetAllGoods orders the list by this Row value, so the number passed here fixes
                // the good's place in that list.
                command.Parameters.Add(new SqlParameter(Fields.Row.ToString(), row));
                command.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
                command.Parameters.Add(new SqlParameter(Fields.CashRadinID.ToString(), cashRadinID));

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                command.ExecuteNonQuery();

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                return result;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("CreateRadinPLUGoodsListClass", "Insert", exc, true);
                result.Message = exc.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Deletes every row for this good under this cashRadinID, duplicates included. A failure
        /// is only logged, so the caller receives no signal.
        /// </summary>
        public static void Delete(Guid goodID, int cashRadinID)
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand("DELETE tblRadinPLUGoodsList WHERE GoodID = @GoodID AND CashRadinID = @CashRadinID", connection);
                command.Parameters.AddWithValue("@GoodID", goodID);
                command.Parameters.AddWithValue("@CashRadinID", cashRadinID);
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("CreateRadinPLUGoodsListClass", "Delete", exc, true);
            }
        }

        /// <summary>
        /// Drops all rows for the cashRadinID, whatever goods they hold.
        /// </summary>
        public static void DeleteAll(int cashRadinID)
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand("DELETE tblRadinPLUGoodsList WHERE CashRadinID = @CashRadinID", connection);
                command.Parameters.AddWithValue("@CashRadinID", cashRadinID);
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("CreateRadinPLUGoodsListClass", "DeleteAll", exc, true);
            }
        }

        /// <summary>
        /// An ID of zero returns null without a query, and so does any error. A valid ID with no
        /// rows yields an empty table instead.
        /// </summary>
        public static DataTable GetAllGoods(int cashRadinID)
        {
            try
            {
                if (cashRadinID == 0)
                    return null;

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                // The inner joins leave out any list row whose good, or whose good's group, is
                // missing, so the table can hold fewer rows than tblRadinPLUGoodsList has for this
                // ID.
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT dbo.tblRadinPLUGoodsList.Row, dbo.tblRadinPLUGoodsList.GoodID, dbo.tblGoods.GoodName, dbo.tblGoods.GoodCode, dbo.tblGroups.GroupName FROM   dbo.tblRadinPLUGoodsList INNER JOIN dbo.tblGoods ON dbo.tblRadinPLUGoodsList.GoodID = dbo.tblGoods.GoodID INNER JOIN dbo.tblGroups ON dbo.tblGoods.GroupID = dbo.tblGroups.GroupID WHERE dbo.tblRadinPLUGoodsList.CashRadinID = @CashRadinID ORDER BY Row", connection);
                adapter.SelectCommand.Parameters.AddWithValue("@CashRadinID", cashRadinID);
                DataTable table = new DataTable();

                adapter.Fill(table);
                return table;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("CreateRadinPLUGoodsListClass", "GetAllGoods", exc, true);
                return null;
            }
        }


    }
}
