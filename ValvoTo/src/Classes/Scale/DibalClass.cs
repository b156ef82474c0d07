/*
 * Keeps a per-cash list of Dibal scale addresses in tblCashDibalIPs and turns sale messages pushed
 * by those scales into rows of tblDibalOnlineSaleGoods. ScaleInfo caches the address rows for the
 * currently selected cash, and Insert and Delete clear that cache so the next read reloads it.
 * ReceiveRegisters reads the cached rows, creates one shared Actions object on first use, hooks
 * FactReceve to its FactRecevied event and starts each scale. FactReceve cuts fields out of each
 * message at fixed character positions and stores up to two sale lines. GetSaleOnlineGoods and
 * DeleteFID then read and remove those lines by invoice number, scale number and date.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Dibal.S500;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Cash;

namespace ValvoTo.Classes.Scale
{
    public class DibalClass
    {
        /// <summary>
        /// Created on the first ReceiveRegisters call and reused by every later call, so all scales
        /// share one object and one event subscription.
        /// </summary>
        private static Actions _action;

        /// <summary>
        /// Cached address rows for the selected cash; null means they must be loaded again on the
        /// next read.
        /// </summary>
        private static DataTable _scaleInfo;
        /// <summary>
        /// Reading loads the rows on first use or after a clear. Any assigned value, even a table,
        /// is thrown away: assignment only clears the cache.
        /// </summary>
        public static DataTable ScaleInfo
        {
            get
            {
                if (_scaleInfo == null)
                {
                    _scaleInfo = GetCashIps();
                }
                return _scaleInfo;
            }
            set
            {
                _scaleInfo = null;
            }
        }

        /// <summary>
        /// Returns every address row for CashClass.SelectedCash, plus two constant text columns
        /// named ConnectionTest and Remove that hold the same text in every row. Fill opens and
        /// closes the connection itself.
        /// </summary>
        private static DataTable GetCashIps()
        {
            var sql = new SqlConnection(DataBaseClass.ConnectionString);

            var AdabterSQL = new SqlDataAdapter("SELECT *, " +
                "N'تست اتصال' AS ConnectionTest, N'حذف' AS Remove " +
                "FROM tblCashDibalIPs WHERE CashID = @CashID", sql);
            AdabterSQL.SelectCommand.Parameters.AddWithValue("@CashID", CashClass.SelectedCash.ToString());
            var dt = new DataTable();
            AdabterSQL.Fill(dt);
            return dt;
        }

        /// <summary>
        /// اینزرت آی پی ترازوها
        /// </summary>
        public static bool Insert(string scaleIP, string pcIP, string rxPort, string txPort)
        {
            try
            {
                // The cache is cleared before writing, so the next ScaleInfo read reloads from the
                // table even when the insert fails.
                ScaleInfo = null;
                var result = true;
                var sql = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand = new SqlCommand("INSERT INTO tblCashDibalIPs ([CashID], [ScaleIP], [PCIP], [RXPOrt], [TXPort]) VALUES (@CashID, @ScaleIP, @PCIP, @RXPort, @TXPort)", sql);
                sqlCommand.Parameters.AddWithValue("@CashID", CashClass.SelectedCash.ToString());
                // Null arguments are stored as empty strings rather than database nulls.
                sqlCommand.Parameters.AddWithValue("@ScaleIP", scaleIP ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@PCIP", pcIP ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@RXPort", rxPort ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@TXPort", txPort ?? string.Empty);
                sql.Open();
                sqlCommand.ExecuteNonQuery();
                sql.Close();

                // Any failure while opening or inserting lands in the catch, which shows the error
                // and returns false; reaching this line means the row was written.
                return result;
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "Dibal");
                return false;
            }
        }

        public static void Delete(string id)
        {
            try
            {
                // Clears the cache first, as in Insert, so the grid reloads after the delete.
                ScaleInfo = null;
                var sql = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand = new SqlCommand("DELETE tblCashDibalIPs WHERE ID = @ID", sql);
                sqlCommand.Parameters.AddWithValue("@ID", id);
                sql.Open();
                sqlCommand.ExecuteNonQuery();
                sql.Close();
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "Dibal");
            }
        }

        /// <summary>
        /// Starts receiving sales from every stored scale of the selected cash, one Start call per
        /// row, each with a one-element array. Errors are shown and not rethrown.
        /// </summary>
        public static void ReceiveRegisters()
        {
            try
            {
                var allScaleInfo = ScaleInfo;

                if (allScaleInfo == null)
                {
                    return;
                }

                if (_action == null)
                {
                    // Removing the handler before adding it keeps it attached exactly once to this
                    // new object.
                    _action = new Actions();
                    _action.FactRecevied -= FactReceve;
                    _action.FactRecevied += FactReceve;
                }

                for (int i = 0; i < allScaleInfo.Rows.Count; i++)
                {
                    var scaleIp = allScaleInfo.Rows[i]["ScaleIP"].ToString();
                    var pcIp = allScaleInfo.Rows[i]["PCIP"].ToString();
                    var rxPort = allScaleInfo.Rows[i]["RXPort"].ToString();
                    var txPort = allScaleInfo.Rows[i]["TXPort"].ToString();

                    // Only the address, ports and PC address come from the row; every other
                    // setting is fixed. int.Parse throws on a non-numeric port, which stops the
                    // loop at that row, so scales in later rows are not started.
                    var dibalScale = new Actions.DibalScale
                    {
                        IpAddress = scaleIp,
                        MasterAddress = 1,
                        RxPort = int.Parse(rxPort),
                        TxPort = int.Parse(txPort),
                        Display = string.Empty,
                        Group = 0,
                        LogsPath = string.Empty,
                        Model = "500RANGE",
                        Section = string.Empty,
                        PcIpAddrress = pcIp
                    };

                    // Start takes an array, so the single scale is wrapped in a typed one-element
                    // array.
                    Actions.DibalScale[] locaScales = (Actions.DibalScale[])new ArrayList { dibalScale }.ToArray(typeof(Actions.DibalScale));
                    _action.Start(locaScales,true);
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "دیبال");
            }
        }

        /// <summary>
        /// Reads one message by fixed positions: scale number at 0-1, invoice number at 7-12, first
        /// item code and amount at 44-49 and 50-55, second at 82-87 and 88-93, date at 120-129. A
        /// message shorter than 130 characters makes Substring throw, so nothing is stored and the
        /// error is shown.
        /// </summary>
        private static void FactReceve(object myobject, FactArgs myargs)
        {
            try
            {
                // TryParse leaves a field at zero when its text is not a number, which the check
                // below then treats as missing.
                int.TryParse(myargs.Message.Substring(7, 6), out var fid);
                int.TryParse(myargs.Message.Substring(0, 2), out var sn);

                int.TryParse(myargs.Message.Substring(44, 6), out var plu1);
                double.TryParse(myargs.Message.Substring(50, 6), out var amount1);
                // A 0 in the flag character at 73 scales the amount down by 1000, so "001500"
                // becomes 1.5; any other flag keeps 1500.
                if (myargs.Message.Substring(73, 1) == "0")
                {
                    amount1 = amount1 / 1000;
                }

                int.TryParse(myargs.Message.Substring(82, 6), out var plu2);
                double.TryParse(myargs.Message.Substring(88, 6), out var amount2);
                // Same scaling for the second line, using the flag at 111.
                if (myargs.Message.Substring(111, 1) == "0")
                {
                    amount2 = amount2 / 1000;
                }

                var date = myargs.Message.Substring(120, 10);
                // Takes characters 8-9, 6-7 and 4-5 of the 10-character date field, so
                // "0020251231" becomes "312520". A missing date, all zeros, becomes "000000".
                date = date.Substring(8, 2) + date.Substring(6, 2) + date.Substring(4, 2);

                // The first line is saved only when it has an invoice number, an item code, a
                // non-zero amount and a date. The second line is saved only along with the first.
                if (fid > 0 && plu1 > 0 && amount1 != 0 && date != "000000")
                {

                    var sql = new SqlConnection(DataBaseClass.ConnectionString);
                    var sqlCommand = new SqlCommand("INSERT INTO tblDibalOnlineSaleGoods ([FID], [ItemCode], [Amount], [Date], [ScaleNumber]) VALUES (@FID, @ItemCode, @Amount, @Date, @ScaleNumber)", sql);
                    sqlCommand.Parameters.AddWithValue("@FID", fid.ToString());
                    sqlCommand.Parameters.AddWithValue("@ItemCode", plu1.ToString());
                    sqlCommand.Parameters.AddWithValue("@Amount", amount1.ToString());
                    sqlCommand.Parameters.AddWithValue("@Date", date);
                    sqlCommand.Parameters.AddWithValue("@ScaleNumber", sn.ToString());

                    // Both inserts share this one open connection.
                    sql.Open();
                    sqlCommand.ExecuteNonQuery();

                    // The second line reuses the invoice number, date and scale number of the
                    // first and needs its own code and non-zero amount.
                    if (plu2 > 0 && amount2 != 0)
                    {
                        var sqlCommand1 = new SqlCommand("INSERT INTO tblDibalOnlineSaleGoods ([FID], [ItemCode], [Amount], [Date], [ScaleNumber]) VALUES (@FID, @ItemCode, @Amount, @Date, @ScaleNumber)", sql);
                        sqlCommand1.Parameters.AddWithValue("@FID", fid.ToString());
                        sqlCommand1.Parameters.AddWithValue("@ItemCode", plu2.ToString());
                        sqlCommand1.Parameters.AddWithValue("@Amount", amount2.ToString());
                        sqlCommand1.Parameters.AddWithValue("@Date", date);
                        sqlCommand1.Parameters.AddWithValue("@ScaleNumber", sn.ToString());
                        sqlCommand1.ExecuteNonQuery();
                    }

                    sql.Close();
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show("خطا در خواندن فروش از ترازوی دیبال" + Environment.NewLine + ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Returns the stored lines of one invoice from one scale; date must be in the
        /// six-character form FactReceve stores, such as "312520".
        /// </summary>
        public static DataTable GetSaleOnlineGoods(int fid, int sn, string date)
        {
            var sql = new SqlConnection(DataBaseClass.ConnectionString);

            var AdabterSQL = new SqlDataAdapter("SELECT * FROM [tblDibalOnlineSaleGoods] WHERE FID = @FID" +
                " AND ScaleNumber = @ScaleNumber AND [Date] = @Date", sql);
            AdabterSQL.SelectCommand.Parameters.AddWithValue("@FID", fid.ToString());
            AdabterSQL.SelectCommand.Parameters.AddWithValue("@ScaleNumber", sn.ToString());
            AdabterSQL.SelectCommand.Parameters.AddWithValue("@Date", date ?? string.Empty);
            var dt = new DataTable();
            AdabterSQL.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Deletes stored lines for each index i using fid[i], scaleNumber[i] and date[i] over one
        /// connection, so the other two lists need at least as many items as fid. An error at any
        /// index stops the loop, keeps the earlier deletions and returns false.
        /// </summary>
        public static bool DeleteFID(ArrayList fid,ArrayList scaleNumber,ArrayList date)
        {
            try
            {
                var sql = new SqlConnection(DataBaseClass.ConnectionString);
                sql.Open();
                for (int i = 0; i < fid.Count; i++)
                {
                    var sqlCommand = new SqlCommand("DELETE tblDibalOnlineSaleGoods WHERE FID = @FID AND ScaleNumber = @ScaleNumber AND [Date] = @Date", sql);
                    sqlCommand.Parameters.AddWithValue("@FID", Convert.ToString(fid[i]));
                    sqlCommand.Parameters.AddWithValue("@ScaleNumber", Convert.ToString(scaleNumber[i]));
                    sqlCommand.Parameters.AddWithValue("@Date", Convert.ToString(date[i]));
                    sqlCommand.ExecuteNonQuery();
                }
                sql.Close();
                return true;
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "Dibal");
                return false;
            }
        }
    }
}
