using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Scale
{
    /// <summary>
    /// The POS scales' carts: the goods weighed into one cart wait in tblPosScaleSaleGoods under the
    /// cart number that the cart's barcode carries, until an invoice takes them.
    /// </summary>
    public static class PosScaleClass
    {
        public enum Fields { CartNO }

        /// <summary>
        /// The goods of one cart; empty when the cart is unknown.
        /// </summary>
        public static DataTable GetGoods(string cartNo)
        {
            SqlDataAdapter adp = new SqlDataAdapter("SELECT * FROM tblPosScaleSaleGoods WHERE " + Fields.CartNO + " = @CartNO", DataBaseClass.ConnectionString);
            adp.SelectCommand.Parameters.AddWithValue("@CartNO", cartNo ?? string.Empty);
            DataTable dt = new DataTable();
            adp.Fill(dt);
            return dt;
        }

        public static void DeleteCartNo(string cartNo)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("DELETE tblPosScaleSaleGoods WHERE " + Fields.CartNO + " = @CartNO", con);
                    cmd.Parameters.AddWithValue("@CartNO", cartNo ?? string.Empty);
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("PosScaleClass", "DeleteCartNo", ex, true);
            }
        }
    }
}
