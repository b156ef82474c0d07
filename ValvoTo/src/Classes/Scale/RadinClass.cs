/*
 * Keeps the scale IP addresses registered for the selected cash and opens a Workstation connection
 * to each. Every receipt line the scales send is written to tblRadinOnlineSaleGoods, where
 * GetSaleOnlineGoods reads lines and DeleteFID removes them by FID and workstation number.
 * ScaleInfo caches the IP table, and _workstations holds the live connections. Insert and Delete
 * of an IP clear the cache, stop and unsubscribe every connection, and set the list to null, so
 * the next Workstations read reconnects. Insert, Delete, GetIP and DeleteFID show caught errors in
 * message boxes; the other members let exceptions propagate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Arvin.Net;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.Scale
{
    public class RadinClass
    {
        private static DataTable _scaleInfo = null;

        /// <summary>
        /// Starts as an empty list, so the first Workstations read returns it without connecting;
        /// only a null value, set by Insert or Delete, makes the getter reconnect.
        /// </summary>
        private static List<Workstation> _workstations = new List<Workstation>();

        public static List<Workstation> Workstations
        {
            get
            {
                if (_workstations == null)
                {
                    // StartWorkStations then replaces this list with one of its own and fills it,
                    // so the getter returns the rebuilt list.
                    _workstations = new List<Workstation>();
                    StartWorkStations();
                }
                return _workstations;
            }
            set
            {
                _workstations = value;
            }
        }

        /// <summary>
        /// Loaded from the database on first read and kept until Insert or Delete clears it; a
        /// query error in GetCashIps reaches the caller.
        /// </summary>
        public static DataTable ScaleInfo
        {
            get
            {
                if (_scaleInfo == null)
                    _scaleInfo = GetCashIps();
                return _scaleInfo;
            }
        }

        public static DataTable GetCashIps()
        {
            SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
            // Besides the stored columns, each row gets two constant text columns, ConnectionTest
            // and Remove, with the same text on every row.
            SqlDataAdapter adp = new SqlDataAdapter("SELECT *, N'تست اتصال' AS ConnectionTest, N'حذف' AS Remove FROM tblCashRadinIPs WHERE CashID = '" + CashClass.SelectedCash.ToString() + "'", con);
            DataTable dt = new DataTable();
            adp.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Adds an IP for the selected cash, storing a null IP as an empty string. The cached table
        /// and open connections are dropped first, so both reflect the new row on their next use.
        /// Returns false, after showing the error, if anything throws.
        /// </summary>
        public static Boolean Insert(string scaleIP)
        {
            try
            {
                _scaleInfo = null;
                DetachWorkstations();
                _workstations = null;
                Boolean workProperly = true;

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("INSERT INTO tblCashRadinIPs ([CashID], [ScaleIP]) " +
                                                "VALUES ('" + CashClass.SelectedCash.ToString() + "', " +
                                                "@ScaleIP)", con);
                cmd.Parameters.AddWithValue("@ScaleIP", (object)scaleIP ?? string.Empty);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                return workProperly;
            }
            catch (Exception err)
            {
                MyMessageBox.Show(err.Message, "Radin", MyMessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Removes one IP row by ID after dropping the cache and connections as Insert does; a null
        /// id is sent as NULL, which matches no row.
        /// </summary>
        public static void Delete(string id)
        {
            try
            {
                _scaleInfo = null;
                DetachWorkstations();
                _workstations = null;
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("DELETE tblCashRadinIPs WHERE ID = @ID", con);
                cmd.Parameters.AddWithValue("@ID", (object)id ?? DBNull.Value);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception err)
            {
                MyMessageBox.Show(err.Message, "Radin", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unsubscribes the receipt handler and stops reading on each connection but leaves them in
        /// the list, which callers then replace or set to null. A null list returns at once.
        /// </summary>
        private static void DetachWorkstations()
        {
            if (_workstations == null)
                return;
            foreach (Workstation ws in _workstations)
            {
                ws.InvoiceReceived -= new Workstation.InvoiceReceivedDelegate(RadinClass_InvoiceReceived);
                ws.StopReadingInvoice();
            }
        }

        /// <summary>
        /// Returns the stored IP for the row ID, or an empty string when no row matches or the
        /// query throws.
        /// </summary>
        public static string GetIP(int id)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("SELECT ScaleIP FROM tblCashRadinIPs WHERE ID = " + id.ToString(), con);
                con.Open();
                object o = cmd.ExecuteScalar();
                con.Close();
                if (o != null)
                    return o.ToString();

                return string.Empty;
            }
            catch (Exception err)
            {
                MyMessageBox.Show(err.Message, "Radin", MyMessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Stops the old connections, then tries each IP on port 8899. Only connections that start
        /// successfully are kept, subscribed and set reading. Each failing IP shows its own
        /// warning, so two unreachable scales give two messages.
        /// </summary>
        public static void StartWorkStations()
        {
            if (ScaleInfo == null)
                return;

            DetachWorkstations();
            _workstations = new List<Workstation>();

            for (int i = 0; i < ScaleInfo.Rows.Count; i++)
            {
                string ip = ScaleInfo.Rows[i]["ScaleIP"].ToString();

                Workstation ws = new Workstation();
                CommandResult cmd = ws.Start(ip, 8899, false);
                if (cmd == CommandResult.Successful)
                {
                    Workstations.Add(ws);
                    Workstations[Workstations.Count - 1].InvoiceReceived += new Workstation.InvoiceReceivedDelegate(RadinClass_InvoiceReceived);
                    Workstations[Workstations.Count - 1].StartReadingInvoice();
                }
                else
                    MyMessageBox.Show("ترازوی رادین به شماره " + ip + " متصل نمیباشد", "ترازو", MyMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes each received receipt line as one row keyed by its serial number as FID and the
        /// header's workstation number. Nothing is caught here; the finally block only closes the
        /// connection. A failing insert therefore skips the remaining lines and throws back to
        /// whoever raised the event.
        /// </summary>
        private static void RadinClass_InvoiceReceived(Workstation ws, global::Arvin.Model.netReceiptHeader header,
                                                       IList<global::Arvin.Model.netReceiptDetail> receiptDetail,
                                                       int lastReceiptNo)
        {
            SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
            try
            {
                con.Open();
                for (int i = 0; i < receiptDetail.Count; i++)
                {
                    string fid = receiptDetail[i].Serial_no.ToString();
                    double amount;
                    double.TryParse(receiptDetail[i].Weight_quantity.ToString(), out amount);
                    string itemCode = receiptDetail[i].Product_id.ToString();
                    string workstationNumber = header.Workstation_number.ToString();
                    // Lines with unit code 87 have their quantity divided by 1000 before storing,
                    // so 1250 is stored as 1.25; other units keep the value as received.
                    if (receiptDetail[i].Unit == 87)
                        amount = amount / 1000;

                    SqlCommand cmd = new SqlCommand("INSERT INTO tblRadinOnlineSaleGoods ([FID], " +
                                                    "[ItemCode], [Amount], [WorkStationNumber]) VALUES " +
                                                    "(@FID, @ItemCode, @Amount, @WorkStationNumber)", con);
                    cmd.Parameters.AddWithValue("@FID", fid);
                    cmd.Parameters.AddWithValue("@ItemCode", itemCode);
                    cmd.Parameters.AddWithValue("@Amount", amount.ToString());
                    cmd.Parameters.AddWithValue("@WorkStationNumber", workstationNumber);
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns every stored line for one FID on one workstation; an empty table means nothing
        /// has arrived for that pair.
        /// </summary>
        public static DataTable GetSaleOnlineGoods(int fid, int workStationNumber)
        {
            SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
            SqlDataAdapter adp = new SqlDataAdapter("SELECT * FROM [tblRadinOnlineSaleGoods] WHERE " +
                                                    "FID = '" + fid.ToString() + "' AND " +
                                                    "WorkStationNumber = '" + workStationNumber.ToString() + "'", con);
            DataTable dt = new DataTable();
            adp.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Deletes the lines for each pair taken at the same index from fid and ws, so the two
        /// lists must line up. If ws is shorter than fid, the index error is caught, lines already
        /// deleted stay deleted, and false is returned.
        /// </summary>
        public static Boolean DeleteFID(ArrayList fid, ArrayList ws)
        {
            Boolean workProperly = true;

            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                con.Open();
                for (int i = 0; i < fid.Count; i++)
                {
                    SqlCommand cmd = new SqlCommand("DELETE tblRadinOnlineSaleGoods WHERE " +
                                                    "FID = @FID AND " +
                                                    "WorkStationNumber = @WorkStationNumber", con);
                    cmd.Parameters.AddWithValue("@FID", Convert.ToString(fid[i]));
                    cmd.Parameters.AddWithValue("@WorkStationNumber", Convert.ToString(ws[i]));
                    cmd.ExecuteNonQuery();
                }
                con.Close();
            }
            catch (Exception err)
            {
                MyMessageBox.Show(err.Message, "Dibal", MyMessageBoxIcon.Error);
                workProperly = false;
            }

            return workProperly;
        }
    }
}
