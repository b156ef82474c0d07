/*
 * Manages LSG scales registered in tblCashLSGIPs and collects the invoices they send into
 * tblLSGOnlineSaleGoods. The table methods add, edit and remove scale rows, and Insert and Update
 * refuse a scale number that another row already uses. ConnectToScale opens a ScaleConnector,
 * keeps it in the shared Scales list, hooks its disconnect and invoice events and sends name,
 * store and barcode settings. Incoming invoices go line by line through InsertSaleOnlineGood and
 * are deleted on the scale only when every line was saved; a disconnect unhooks and drops the
 * connector. GetSaleOnlineGoods and DeleteFID later read and clear the stored lines by invoice and
 * scale number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Goods;
using CyveVel;
using System.Net;
using ValvoTo.Classes.OtherTables;
using System.Linq;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.Scale
{
    public static class LSGClass
    {
        /// <summary>
        /// Returns the rows of CashClass.SelectedCash with five constant text columns (Connect,
        /// Disconect, Remove, Edit, State) added, each holding the same text in every row.
        /// </summary>
        public static DataTable GetCashIps()
        {
            var sql = new SqlConnection(DataBaseClass.ConnectionString);

            var AdabterSQL = new SqlDataAdapter("SELECT *, " +
                "N'اتصال' AS Connect, N'قطع ارتباط' AS Disconect, N'حذف' AS Remove , N'ویرایش' AS Edit, N'آفلاین' AS State " +
                "FROM tblCashLSGIPs WHERE CashID = @CashID", sql);
            AdabterSQL.SelectCommand.Parameters.AddWithValue("@CashID", CashClass.SelectedCash.ToString());
            var dt = new DataTable();
            AdabterSQL.Fill(dt);
            return dt;
        }

        public static bool CheckExist(string ip)
        {
            var sql = new SqlConnection(DataBaseClass.ConnectionString);

            var adabterSql = new SqlDataAdapter("SELECT * FROM tblCashLSGIPs WHERE CashID = @CashID AND IP = @IP", sql);
            adabterSql.SelectCommand.Parameters.AddWithValue("@CashID", CashClass.SelectedCash.ToString());
            adabterSql.SelectCommand.Parameters.AddWithValue("@IP", ip ?? string.Empty);
            var dt = new DataTable();
            adabterSql.Fill(dt);

            return false;
        }

        /// <summary>
        /// اینزرت آی پی ترازوها
        /// </summary>
        public static bool Insert(string ip, int scaleNumber, string scaleName, int keysNumber, bool isOnline)
        {
            try
            {
                var result = true;
                var sql = new SqlConnection(DataBaseClass.ConnectionString);
                // The duplicate count looks at every row in the table, not only the selected cash,
                // so a scale number can be taken only once across all cashes.
                var commandSelect = new SqlCommand("SELECT COUNT(*) FROM tblCashLSGIPs WHERE [ScaleNumber] = @ScaleNumber", sql);
                commandSelect.Parameters.AddWithValue("@ScaleNumber", scaleNumber.ToString());
                var sqlCommand = new SqlCommand("INSERT INTO tblCashLSGIPs ([CashID], [IPs], [ScaleNumber], [ScaleName], [KeysNumber], [IsOnline]) VALUES (@CashID, @IPs, @ScaleNumber, @ScaleName, @KeysNumber, @IsOnline)", sql);
                sqlCommand.Parameters.AddWithValue("@CashID", CashClass.SelectedCash.ToString());
                sqlCommand.Parameters.AddWithValue("@IPs", ip ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@ScaleNumber", scaleNumber.ToString());
                sqlCommand.Parameters.AddWithValue("@ScaleName", scaleName ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@KeysNumber", keysNumber.ToString());
                // The flag is passed as its string form, True or False, and the numbers as their
                // decimal strings.
                sqlCommand.Parameters.AddWithValue("@IsOnline", isOnline.ToString());
                sql.Open();
                // The count runs on the same open connection before the insert; a count above zero
                // shows a warning and returns false without inserting anything.
                var obj = commandSelect.ExecuteScalar();
                if (obj != null)
                {
                    int.TryParse(obj.ToString(), out int count);

                    if (count > 0)
                    {
                        MyMessageBox.Show("شماره ترازو تکراری میباشد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                        result = false;
                    }
                    else
                    {
                        sqlCommand.ExecuteNonQuery();
                    }

                }

                sql.Close();
                return result;
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "LSG");
                return false;
            }
        }

        /// <summary>
        /// Removes the scale's rows in tblPLUGoodsList first and then the scale row itself, both by
        /// the same ID over one connection. If the first delete throws, the second never runs and
        /// the scale row stays; the error is shown, not rethrown.
        /// </summary>
        public static void Delete(string id)
        {
            try
            {
                var sql = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand = new SqlCommand("DELETE tblPLUGoodsList WHERE CashLSGIPsID = @ID", sql);
                sqlCommand.Parameters.AddWithValue("@ID", id);
                var sqlCommand1 = new SqlCommand("DELETE tblCashLSGIPs WHERE ID = @ID", sql);
                sqlCommand1.Parameters.AddWithValue("@ID", id);
                sql.Open();
                sqlCommand.ExecuteNonQuery();
                sqlCommand1.ExecuteNonQuery();
                sql.Close();
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "LSG");
            }
        }

        /// <summary>
        /// Uses the same duplicate rule as Insert but leaves out the row being edited, so saving a
        /// scale with its own unchanged number passes. CashID and KeysNumber are not changed here.
        /// </summary>
        public static bool Update(string id, string ip, int scaleNumber, string scaleName, bool isOnline)
        {
            try
            {
                var result = true;
                var sql = new SqlConnection(DataBaseClass.ConnectionString);
                var commandSelect = new SqlCommand("SELECT COUNT(*) FROM tblCashLSGIPs WHERE [ScaleNumber] = @ScaleNumber AND ID <> @ID", sql);
                commandSelect.Parameters.AddWithValue("@ScaleNumber", scaleNumber.ToString());
                commandSelect.Parameters.AddWithValue("@ID", id);
                var sqlCommand = new SqlCommand("UPDATE tblCashLSGIPs SET IPs = @IPs, ScaleNumber = @ScaleNumber, ScaleName = @ScaleName, IsOnline = @IsOnline WHERE ID = @ID", sql);
                sqlCommand.Parameters.AddWithValue("@IPs", ip ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@ScaleNumber", scaleNumber.ToString());
                sqlCommand.Parameters.AddWithValue("@ScaleName", scaleName ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@IsOnline", isOnline.ToString());
                sqlCommand.Parameters.AddWithValue("@ID", id);
                sql.Open();
                var obj = commandSelect.ExecuteScalar();
                if (obj != null)
                {
                    int.TryParse(obj.ToString(), out int count);

                    if (count > 0)
                    {
                        MyMessageBox.Show("شماره ترازو تکراری میباشد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                        result = false;
                    }
                    else
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                }
                sql.Close();
                return result;
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "Update");
                return false;
            }
        }

        /// <summary>
        /// Returns every scale row of every cash, without the cash filter the other reads use.
        /// </summary>
        public static DataTable GetAllScaleNumbers()
        {
            var sql = new SqlConnection(DataBaseClass.ConnectionString);

            var AdabterSQL = new SqlDataAdapter("SELECT * FROM tblCashLSGIPs", sql);
            var dt = new DataTable();
            AdabterSQL.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns the rows whose ScaleNumber equals scaleNumber, across every cash.
        /// </summary>
        public static DataTable GetScaleInfo(int scaleNumber)
        {
            var sql = new SqlConnection(DataBaseClass.ConnectionString);

            var AdabterSQL = new SqlDataAdapter("SELECT * FROM tblCashLSGIPs WHERE [ScaleNumber] = " + scaleNumber, sql);
            var dt = new DataTable();
            AdabterSQL.Fill(dt);
            return dt;
        }

        #region  اتصال به ترازو

        /// <summary>
        /// Connectors that connected successfully. ConnectToScale adds to it and
        /// SC_DeviceDisconected removes from it, both while holding a lock on the list.
        /// </summary>
        public static List<ScaleConnector> Scales = new List<ScaleConnector>();

        /// <summary>
        /// اتصال به ترازو
        /// </summary>
        public static bool ConnectToScale(string ip, int scaleNumber, string scaleName, bool isOnline)
        {
            try
            {
                // An earlier connector with the same address is disconnected first, without a
                // message; it is not removed from Scales here. When none matches, FirstOrDefault
                // gives null, which DisConnectFromScale ignores. An ip that does not parse throws,
                // so the catch shows the error and returns false.
                DisConnectFromScale(Scales.Where(x => x.IP.Equals(IPAddress.Parse(ip))).FirstOrDefault(), false);

                var SC = new ScaleConnector(ip, 33581, false);

                if (SC == null)
                {
                    return false;
                }

                var scaleConnectorResult = SC.ConnectToScale();
                // Only a Result of 0 takes the connected path; any other value is turned into text
                // by ErrorStrings.GetError, shown, and false is returned.
                if (scaleConnectorResult.Result == 0)
                {
                    lock (Scales)
                    {
                        Scales.Add(SC);
                    }

                    // Handlers are attached before StartGetInvoice, so they are in place when
                    // invoices start arriving.
                    SC.DeviceDisconected += SC_DeviceDisconected;
                    SC.InvoiceReceived += SC_InvoiceReceived;
                    SC.StartGetInvoice();

                    // The progress form is closed before the first message box appears.
                    ValvoToUtilityClass.CloseProgressBarForm();
                    MyMessageBox.Show(ip + " آنلاین میباشد ", "LSG", MyMessageBoxNamespace.MyMessageBoxIcon.Information);

                    var setting = new Setting();
                    setting.DeviceName = scaleName;
                    setting.DeviceNumber = scaleNumber;
                    setting.StoreName = SalesroomInfoClass.Name;
                    // Sends the scale name, number and store name; the outcome is only shown, and
                    // the method still returns true whatever it is.
                    var resultSetting = SC.SendSetting(setting);
                    MyMessageBox.Show("اعمال تنظیمات" + Environment.NewLine + ErrorStrings.GetError(resultSetting), "LSG", MyMessageBoxNamespace.MyMessageBoxIcon.Information);

                    // Online scales get the F4 barcode format for both arguments, others Normal;
                    // the send result is not checked.
                    if (isOnline)
                    {
                        SC.SendBarcodeFormat(BarcodeFormat.F4, BarcodeFormat.F4);
                    }
                    else
                    {
                        SC.SendBarcodeFormat(BarcodeFormat.Normal, BarcodeFormat.Normal);
                    }

                    return true;
                }
                else
                {
                    MyMessageBox.Show(ErrorStrings.GetError(scaleConnectorResult.Result), "LSG");
                    return false;
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "خطا");
                return false;
            }
        }

        /// <summary>
        /// قطع ارتباط با ترازو
        /// </summary>
        public static void DisConnectFromScale(ScaleConnector SC, bool showMessage)
        {
            // A null connector does nothing. A non-zero disconnect result is shown only when
            // showMessage is true; exceptions are always shown.
            try
            {
                if (SC != null)
                {
                    var result = SC.DisconnectFromScale();
                    if (result != 0 & showMessage)
                    {
                        MyMessageBox.Show(ErrorStrings.GetError(result), "LSG");
                    }
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "خطا");
            }
        }

        #endregion

        #region رویداد های دستگاه

        /// <summary>
        /// Runs for the connector that raised the event: both handlers are detached from it and it
        /// is removed from Scales under the same lock used when adding.
        /// </summary>
        private static void SC_DeviceDisconected(object sender, EventArgs e)
        {
            var SC = (ScaleConnector)sender;
            SC.InvoiceReceived -= SC_InvoiceReceived;
            SC.DeviceDisconected -= SC_DeviceDisconected;
            lock (Scales)
            {
                Scales.Remove(SC);
            }
        }

        private static void SC_InvoiceReceived(object sender, InvoiceReceivedEventArgs e)
        {
            // The sender is the connector that raised the event, so DeleteInvoice goes back to the
            // same scale the invoice came from.
            var SC = (ScaleConnector)sender;
            // Every detail line is stored before the invoice is deleted on the scale.
            // InsertSaleOnlineGood catches its own errors and returns false; when any line fails
            // to save, the invoice is kept on the scale.
            foreach (var invoice in e.NewInvoice)
            {
                var allSaved = true;
                foreach (var plu in invoice.Details)
                {
                    // Each line goes in as strings: invoice FID, the device number as scale
                    // number, PLU, amount and unit price. The price is only used for items 1000
                    // and 2000.
                    if (!InsertSaleOnlineGood(invoice.FID.ToString(), invoice.DeviceNo.ToString(), plu.PLU.ToString(), plu.Amount.ToString(), plu.UnitPrice.ToString()))
                    {
                        allSaved = false;
                    }
                }
                if (allSaved)
                {
                    SC.DeleteInvoice(invoice.FID);
                }
            }
        }

        #endregion

        #region دریافت فاکتور های آنلاین

        /// <summary>
        /// Stores one sale line and, for two catch-all codes, keeps a matching good in the goods
        /// list. PLU 9999998 is stored as 1000 and 9999999 as 2000, so both the sale row and the
        /// good lookup use the short code. Returns false after showing the error when any step
        /// throws.
        /// </summary>
        public static bool InsertSaleOnlineGood(string fid, string sn, string plu, string amount, string unitPrice)
        {
            try
            {
                if (plu == "9999998")
                {
                    plu = "1000";
                }

                if (plu == "9999999")
                {
                    plu = "2000";
                }

                var sql = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand = new SqlCommand("INSERT INTO tblLSGOnlineSaleGoods ([FID], [PLU], [Amount], [ScaleNumber]) VALUES (@FID, @PLU, @Amount, @ScaleNumber)", sql);
                sqlCommand.Parameters.AddWithValue("@FID", fid ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@PLU", plu ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@Amount", amount ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@ScaleNumber", sn ?? string.Empty);

                sql.Open();
                sqlCommand.ExecuteNonQuery();
                sql.Close();



                // For item 1000, the good is created on first use with the kilo unit and
                // GoodNegativeCountPropertyID set to true; when it already exists, only its unit
                // price is set from this line and saved, so it holds the latest price received.
                if (plu == "1000")
                {
                    var exist = false;
                    var get = Good.GetGoodsByCode(plu, ref exist);
                    if (get == Guid.Empty)
                    {
                        var newKiloPLU = BaseObjects.GoodsGroup.NewGood(true, false, false);
                        newKiloPLU.GoodName = "کالای وزنی ترازو";
                        newKiloPLU.Properties[BaseObjects.GoodCodePropertyID].Value = plu;
                        var gooodOfficalUnit = Good.Load(BaseObjects.KiloClassID);
                        newKiloPLU.Properties[BaseObjects.GoodMainUnitPropertyID].Value = gooodOfficalUnit;
                        newKiloPLU.Properties[BaseObjects.GoodNegativeCountPropertyID].Value = true;


                        newKiloPLU.GoodCode = plu;
                        newKiloPLU.Save();
                    }
                    else
                    {
                        var good = Good.Load(get);
                        // unitPrice is stored as the string it arrived as.
                        good.Properties[BaseObjects.GoodUnitPricePropertyID].Value = unitPrice;
                        good.Properties[BaseObjects.GoodUnitPricePropertyID].Save();
                    }
                }

                // Item 2000 follows the same pattern as item 1000 but uses the number unit.
                if (plu == "2000")
                {
                    var exist = false;
                    var get = Good.GetGoodsByCode(plu, ref exist);
                    if (get == Guid.Empty)
                    {
                        var newKiloPLU = BaseObjects.GoodsGroup.NewGood(true, false, false);
                        newKiloPLU.GoodName = "کالای تعدادی ترازو";
                        newKiloPLU.Properties[BaseObjects.GoodCodePropertyID].Value = plu;
                        var gooodOfficalUnit = Good.Load(BaseObjects.NumberClassID);
                        newKiloPLU.Properties[BaseObjects.GoodMainUnitPropertyID].Value = gooodOfficalUnit;
                        newKiloPLU.Properties[BaseObjects.GoodNegativeCountPropertyID].Value = true;


                        newKiloPLU.GoodCode = plu;
                        newKiloPLU.Save();
                    }
                    else
                    {
                        var good = Good.Load(get);
                        good.Properties[BaseObjects.GoodUnitPricePropertyID].Value = unitPrice;
                        good.Properties[BaseObjects.GoodUnitPricePropertyID].Save();
                    }
                }


                // The sale row is written before the goods step, so a failure there still leaves
                // the row stored but returns false, and the caller then keeps the invoice on the
                // scale.
                return true;
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "LSG");
                return false;
            }
        }

        /// <summary>
        /// Returns the stored lines of one invoice on one scale, both compared as the strings
        /// passed in; null is treated as an empty string.
        /// </summary>
        public static DataTable GetSaleOnlineGoods(string fid, string sc)
        {
            var sql = new SqlConnection(DataBaseClass.ConnectionString);

            var AdabterSQL = new SqlDataAdapter("SELECT * FROM [tblLSGOnlineSaleGoods] WHERE FID = @FID AND ScaleNumber = @ScaleNumber", sql);
            AdabterSQL.SelectCommand.Parameters.AddWithValue("@FID", fid ?? string.Empty);
            AdabterSQL.SelectCommand.Parameters.AddWithValue("@ScaleNumber", sc ?? string.Empty);
            var dt = new DataTable();
            AdabterSQL.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Deletes stored lines for each index i using fid[i] and scaleNumber[i] over one
        /// connection, so scaleNumber needs at least as many items as fid. An error stops the loop,
        /// keeps earlier deletions and returns false.
        /// </summary>
        public static bool DeleteFID(System.Collections.ArrayList fid, System.Collections.ArrayList scaleNumber)
        {
            try
            {
                var sql = new SqlConnection(DataBaseClass.ConnectionString);
                sql.Open();
                for (int i = 0; i < fid.Count; i++)
                {
                    var sqlCommand = new SqlCommand("DELETE tblLSGOnlineSaleGoods WHERE FID = @FID AND [ScaleNumber] = @ScaleNumber", sql);
                    sqlCommand.Parameters.AddWithValue("@FID", Convert.ToString(fid[i]));
                    sqlCommand.Parameters.AddWithValue("@ScaleNumber", Convert.ToString(scaleNumber[i]));
                    sqlCommand.ExecuteNonQuery();
                }
                sql.Close();
                return true;
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "LSG");
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Returns the name from the first row with this scale number, across every cash, or an
        /// empty string when no row matches.
        /// </summary>
        public static string GetAllScaleName(string scaleNumber)
        {
            var sql = new SqlConnection(DataBaseClass.ConnectionString);

            var AdabterSQL = new SqlDataAdapter("SELECT ScaleName FROM tblCashLSGIPs WHERE ScaleNumber = @ScaleNumber ", sql);
            AdabterSQL.SelectCommand.Parameters.AddWithValue("@ScaleNumber", scaleNumber ?? string.Empty);
            var dt = new DataTable();
            AdabterSQL.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return string.Empty;
        }
    }
}
