using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Scale
{
    /// <summary>
    /// The Vista Plus scales' online sale: each ticket's lines wait in tblVistaPlusOnlineSaleGoods
    /// under the ticket number (FID) and the scale number (TerziunNo) that the ticket's barcode
    /// carries, until an invoice takes them.
    /// </summary>
    public static class VistaPlusClass
    {
        private const string _className = "VistaPlusClass";

        /// <summary>
        /// Runs on its own thread when the program starts: lines left from earlier days, which no
        /// invoice took, are dropped so that only today's tickets are offered.
        /// </summary>
        public static void MakeOnlineVistaPlus()
        {
            try
            {
                using (SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("DELETE tblVistaPlusOnlineSaleGoods WHERE [Date] < @Date", con);
                    cmd.Parameters.AddWithValue("@Date", DateTime.Today);
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "MakeOnlineVistaPlus", ex, false);
            }
        }

        /// <summary>
        /// The lines of one ticket (GoodCode, GoodCount, Amount ...); empty when none arrived.
        /// </summary>
        public static DataTable GetSaleOnlineGoods(string goodNo, string terziunNo)
        {
            SqlDataAdapter adp = new SqlDataAdapter("SELECT * FROM tblVistaPlusOnlineSaleGoods WHERE FID = @FID AND TerziunNo = @TerziunNo", DataBaseClass.ConnectionString);
            adp.SelectCommand.Parameters.AddWithValue("@FID", goodNo ?? string.Empty);
            adp.SelectCommand.Parameters.AddWithValue("@TerziunNo", terziunNo ?? string.Empty);
            DataTable dt = new DataTable();
            adp.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Drops the tickets whose lines the invoice took.
        /// </summary>
        public static void DeleteFID(DataTable goods)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString))
                {
                    con.Open();
                    foreach (DataRow row in goods.Rows)
                    {
                        SqlCommand cmd = new SqlCommand("DELETE tblVistaPlusOnlineSaleGoods WHERE FID = @FID AND TerziunNo = @TerziunNo", con);
                        cmd.Parameters.AddWithValue("@FID", row["FID"].ToString());
                        cmd.Parameters.AddWithValue("@TerziunNo", row["TerziunNo"].ToString());
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "DeleteFID", ex, true);
            }
        }
    }
}
