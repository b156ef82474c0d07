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
        /// The selected till's Vista Plus scale addresses (tblCashVistaPlusIPs), with the remove
        /// caption for the grid.
        /// </summary>
        public static DataTable GetCashIps()
        {
            SqlDataAdapter adp = new SqlDataAdapter("SELECT *, N'حذف' AS Remove FROM tblCashVistaPlusIPs WHERE CashID = @CashID", DataBaseClass.ConnectionString);
            adp.SelectCommand.Parameters.AddWithValue("@CashID", Cash.CashClass.SelectedCash);
            DataTable dt = new DataTable();
            adp.Fill(dt);
            return dt;
        }

        public static bool Insert(string scaleIP) => Execute("INSERT INTO tblCashVistaPlusIPs ([CashID], [ScaleIP]) VALUES (@CashID, @Value)", scaleIP, "Insert");

        public static void Delete(string id) => Execute("DELETE tblCashVistaPlusIPs WHERE ID = @Value AND CashID = @CashID", id, "Delete");

        private static bool Execute(string sql, string value, string method)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand(sql, con);
                    cmd.Parameters.AddWithValue("@CashID", Cash.CashClass.SelectedCash);
                    cmd.Parameters.AddWithValue("@Value", value ?? string.Empty);
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, method, ex, true);
                return false;
            }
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
