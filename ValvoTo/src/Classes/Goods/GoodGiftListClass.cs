/*
 * Stores, reads and removes per-good gift entries in tblGoodGiftList, each keyed by GoodID with a
 * count and a gift amount. Save goes through a stored procedure and reports errors in a
 * MethodReturn. Delete also sets the good's InGiftList flag in tblGoods to false. GetList joins
 * the entries with goods and groups, and GetCountAndList reads one good's values into ref
 * arguments. Each method opens its own connection per call.
 */
using System;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using System.Data;
using System.Windows.Forms;

namespace ValvoTo.Classes.Goods
{
    public class GoodGiftListClass
    {
        /// <summary>
        /// Member names serve as the stored-procedure parameter names in Save and as the column
        /// names read in GetCountAndList; the numbers are not used.
        /// </summary>
        public enum Fields
        {
            GoodID = 0,
            GoodCount = 1,
            GoodGift = 2,
        }


        /// <summary>
        /// On success WorkProperly is set true and Message is left as MethodReturn creates it. On
        /// any exception the exception's message is copied in and WorkProperly is false.
        /// </summary>
        public static MethodReturn Save(Guid goodID, decimal goodCount, decimal goodGift)
        {
            MethodReturn mr = new MethodReturn();

            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // CommandTimeout is measured in seconds, so this value lets the call wait
                // effectively without limit.
                SqlCommand sqlCommand = new SqlCommand()
                {
                    CommandTimeout = 999999999,
                    Connection = sqlConnection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = "[dbo].[SaveGoodGiftList]",
                };
                sqlCommand.Parameters.Add(new SqlParameter(GoodGiftListClass.Fields.GoodID.ToString(), goodID));
                sqlCommand.Parameters.Add(new SqlParameter(GoodGiftListClass.Fields.GoodCount.ToString(), goodCount));
                sqlCommand.Parameters.Add(new SqlParameter(GoodGiftListClass.Fields.GoodGift.ToString(), goodGift));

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
                LogExceptions.LogThis("GoodGiftListClass", "Save", ex, false);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }
        public static bool Delete(Guid goodID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand1 = new SqlCommand("DELETE tblGoodGiftList WHERE GoodID = @GoodID", sqlConnection);
                sqlCommand1.Parameters.AddWithValue("@GoodID", goodID);
                SqlCommand sqlCommand2 = new SqlCommand("UPDATE tblGoods SET InGiftList = 'False' WHERE GoodID = @GoodID", sqlConnection);
                sqlCommand2.Parameters.AddWithValue("@GoodID", goodID);

                if (sqlConnection.State != System.Data.ConnectionState.Open)
                    sqlConnection.Open();
                // The entry row is deleted first, then the good's InGiftList flag is set to
                // 'False'. Both statements run on the same open connection.
                sqlCommand1.ExecuteNonQuery();
                sqlCommand2.ExecuteNonQuery();
                if (sqlConnection.State != System.Data.ConnectionState.Closed)
                    sqlConnection.Close();

                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("GoodGiftListClass", "Delete", ex, true);
                return false;
            }
        }
        /// <summary>
        /// The inner joins leave out any gift entry whose good, or whose good's group, has no
        /// matching row. Returns null, not an empty table, on failure.
        /// </summary>
        public static DataTable GetList()
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT     dbo.tblGoodGiftList.*, dbo.tblGoods.GoodName, " +
                                                                            "dbo.tblGoods.GoodCode, dbo.tblGroups.GroupName " +
                                                                    "FROM       dbo.tblGoodGiftList INNER JOIN " +
                                                                            "dbo.tblGoods ON dbo.tblGoodGiftList.GoodID = dbo.tblGoods.GoodID INNER JOIN " +
                                                                            "dbo.tblGroups ON dbo.tblGoods.GroupID = dbo.tblGroups.GroupID", sqlConnection);
                DataTable tbl = new DataTable();
                sqlDataAdapter.Fill(tbl);

                return tbl;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("GoodGiftListClass", "GetList", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Leaves goodCount and goodGift unchanged when no row exists or the query fails. When a
        /// row exists, TryParse overwrites both, and a NULL or non-numeric column sets that value
        /// to 0. GoodCount NULL with GoodGift 2 yields 0 and 2.
        /// </summary>
        public static void GetCountAndList(Guid goodID, ref decimal goodCount, ref decimal goodGift)
        {
            try
                {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT * FROM tblGoodGiftList WHERE GoodID = @GoodID", sqlConnection);
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@GoodID", goodID);
                DataTable tbl = new DataTable();
                sqlDataAdapter.Fill(tbl);

                // Only the first row is read if several rows share the GoodID.
                if (tbl.Rows.Count > 0)
                {
                    decimal.TryParse(tbl.Rows[0][GoodGiftListClass.Fields.GoodCount.ToString()].ToString(), out goodCount);
                    decimal.TryParse(tbl.Rows[0][GoodGiftListClass.Fields.GoodGift.ToString()].ToString(), out goodGift);
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("GoodGiftListClass", "GetCountAndList", ex, true);
            }
        }
    }
}
