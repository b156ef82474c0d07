/*
 * Keeps tblPLUGoodsList, where each row places a good at a Row and PageNo under a CashLSGIPsID.
 * Insert writes one row through a stored procedure and returns a MethodReturn, and DeleteAll
 * clears one CashLSGIPsID. Delete and GetAllGoods take a scale number instead and reach the list
 * through tblCashLSGIPs, so they act on every ID that carries that number. Each call builds its
 * own connection, and errors are logged through LogExceptions rather than thrown.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Scale
{
    public class CreateLSGPLUGoodsListClass
    {
        /// <summary>
        /// Insert sends these names as the stored procedure's parameter names, so each member,
        /// PageNo included, has to match a parameter the procedure accepts.
        /// </summary>
        public enum Fields
        {
            Row,
            GoodID,
            CashLSGIPsID,
            PageNo
        }

        /// <summary>
        /// A successful run leaves WorkProperly true. Any exception sets it to false and puts the
        /// exception text in Message.
        /// </summary>
        public static MethodReturn Insert(int row, Guid goodID, int CashLSGIPsID, int pageNo)
        {
            MethodReturn result = new MethodReturn();
            result.WorkProperly = true;

            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand();
                command.Connection = connection;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "[dbo].[InsertPLUGoodsList]";

                command.Parameters.Add(new SqlParameter(Fields.Row.ToString(), row));
                command.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
                command.Parameters.Add(new SqlParameter(Fields.CashLSGIPsID.ToString(), CashLSGIPsID));
                // PageNo is stored with the row, but GetAllGoods neither returns it nor sorts by
                // it; the order read back uses Row alone.
                command.Parameters.Add(new SqlParameter(Fields.PageNo.ToString(), pageNo));

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                command.ExecuteNonQuery();

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                return result;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("CreatePLUGoodsListForm", "Insert", exc, true);
                result.Message = exc.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        public static void Delete(Guid goodID, string scaleNumber)
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                // The subquery can match several tblCashLSGIPs rows with the same ScaleNumber, and
                // the good is removed from all their lists: if IDs 4 and 9 both carry scale number
                // "2", this good's rows under both are deleted.
                SqlCommand command = new SqlCommand("DELETE tblPLUGoodsList WHERE GoodID = @GoodID AND CashLSGIPsID IN (SELECT ID FROM dbo.tblCashLSGIPs WHERE ScaleNumber = @ScaleNumber)", connection);
                command.Parameters.AddWithValue("@GoodID", goodID);
                // A null scaleNumber is sent as an empty string, so it matches only rows whose
                // ScaleNumber is empty instead of being sent with no value.
                command.Parameters.AddWithValue("@ScaleNumber", scaleNumber ?? string.Empty);
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("CreatePLUGoodsListForm", "Delete", exc, true);
            }
        }

        /// <summary>
        /// Unlike Delete, this clears by a single CashLSGIPsID, so other IDs that share its scale
        /// number keep their rows.
        /// </summary>
        public static void DeleteAll(int cashLSGIPsID)
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand("DELETE tblPLUGoodsList WHERE CashLSGIPsID = @CashLSGIPsID", connection);
                command.Parameters.AddWithValue("@CashLSGIPsID", cashLSGIPsID);
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("DeleteAll", "Delete", exc, true);
            }
        }

        public static DataTable GetAllGoods(string scaleNumber)
        {
            try
            {
                // Only the empty string returns null here. A null scaleNumber passes this test and
                // is queried as an empty string below, which returns a table of rows whose
                // ScaleNumber is empty, possibly with no rows at all.
                if (scaleNumber == string.Empty)
                    return null;

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT     dbo.tblPLUGoodsList.Row, dbo.tblGoods.GoodID, dbo.tblGoods.GoodCode, dbo.tblGoods.GoodName, dbo.tblGroups.GroupName FROM         dbo.tblGoods INNER JOIN dbo.tblPLUGoodsList ON dbo.tblGoods.GoodID = dbo.tblPLUGoodsList.GoodID INNER JOIN dbo.tblGroups ON dbo.tblGoods.GroupID = dbo.tblGroups.GroupID INNER JOIN dbo.tblCashLSGIPs ON dbo.tblPLUGoodsList.CashLSGIPsID = dbo.tblCashLSGIPs.ID WHERE dbo.tblCashLSGIPs.ScaleNumber = @ScaleNumber ORDER BY Row", connection);
                adapter.SelectCommand.Parameters.AddWithValue("@ScaleNumber", scaleNumber ?? string.Empty);
                DataTable table = new DataTable();

                adapter.Fill(table);
                return table;
            }
            catch (Exception exc)
            {
                // On an error the caller also gets null, the same as for an empty scale number, so
                // null alone does not show which case happened.
                LogExceptions.LogThis("CreatePLUGoodsListForm", "GetAllGoods", exc, true);
                return null;
            }
        }


    }
}
