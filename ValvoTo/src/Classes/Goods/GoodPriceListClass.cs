/*
 * Manages the quantity-range price rows of a good. InsertItem adds a row through a stored
 * procedure, DeleteItem removes one row by its own ID, and GetList fetches a good's rows through
 * another stored procedure. InsertItem reports errors through MethodReturn, DeleteItem through a
 * bool, and GetList by returning null. Each call opens and closes its own connection.
 */
using System;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using System.Data;
using System.Windows.Forms;

namespace ValvoTo.Classes.Goods
{
    public class GoodPriceListClass
    {
        /// <summary>
        /// Member names become the stored-procedure parameter names in InsertItem; their numbers
        /// are not used.
        /// </summary>
        public enum Fields
        {
            ID = 1,
            SequenceRow = 2,
            GoodID = 3,
            Unit = 4,
            FromCount = 5,
            ToCount = 6,
            Price = 7,
        }


        /// <summary>
        /// Passes the good, the unit's ID, the quantity range and the price to the procedure as
        /// given; the counts and the price are 64-bit integers. Success sets WorkProperly true. An
        /// exception sets it false and puts the exception text in Message.
        /// </summary>
        public static MethodReturn InsertItem(Guid goodID, Guid unit, long fromCount, long toCount, long price)
        {
            MethodReturn mr = new MethodReturn();

            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand()
                {
                    CommandTimeout = 999999999,
                    Connection = sqlConnection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertPriceListItem]",
                };
                sqlCommand.Parameters.Add(new SqlParameter(GoodPriceListClass.Fields.GoodID.ToString(), goodID));
                sqlCommand.Parameters.Add(new SqlParameter(GoodPriceListClass.Fields.Unit.ToString(), unit));
                sqlCommand.Parameters.Add(new SqlParameter(GoodPriceListClass.Fields.FromCount.ToString(), fromCount));
                sqlCommand.Parameters.Add(new SqlParameter(GoodPriceListClass.Fields.ToCount.ToString(), toCount));
                sqlCommand.Parameters.Add(new SqlParameter(GoodPriceListClass.Fields.Price.ToString(), price));

                if (sqlConnection.State != System.Data.ConnectionState.Open)
                    sqlConnection.Open();
                sqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != System.Data.ConnectionState.Closed)
                    sqlConnection.Close();

                mr.WorkProperly = true;
                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("GoodPriceListClass", "InsertItem", ex, false);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }
        /// <summary>
        /// Deletes by the price row's own ID, not by the good's ID. Returns true even when no row
        /// matched, since the affected-row count is not examined.
        /// </summary>
        public static bool DeleteItem(Guid ID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand("DELETE tblGoodPriceList WHERE ID = @ID", sqlConnection);
                sqlCommand.Parameters.AddWithValue("@ID", ID);

                if (sqlConnection.State != System.Data.ConnectionState.Open)
                    sqlConnection.Open();
                sqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != System.Data.ConnectionState.Closed)
                    sqlConnection.Close();

                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("GoodPriceListClass", "DeleteItem", ex, true);
                return false;
            }
        }
        /// <summary>
        /// Runs GetGoodPriceList with the good's ID as a named parameter, and the table takes
        /// whatever columns the procedure returns. Null comes back on failure, so callers must
        /// check before using the table.
        /// </summary>
        public static DataTable GetList(Guid goodID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("EXEC GetGoodPriceList @GoodID = @GoodID", sqlConnection);
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@GoodID", goodID);
                DataTable tbl = new DataTable();
                sqlDataAdapter.Fill(tbl);

                return tbl;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("GoodPriceListClass", "GetList", ex, true);
                return null;
            }
        }
    }
}
