/*
 * Saves, reads and shapes the detail lines of sale documents in a SQL Server database.
 * GetDetailTable builds the empty grid-shaped DataTable. Insert walks such a table row by row and
 * calls a stored procedure for each row, then writes each returned detail ID back into the row.
 * For a real sale it may first create store-to-store transfer documents that move goods from a
 * row's store into the current cash desk's store. The other methods each open their own connection
 * for one statement: delete a header's lines, regroup a good, or read a price, a summed count, a
 * header ID, a linked store-exit line or a joined detail row. Errors are logged with LogExceptions
 * and returned as a failed MethodReturn, Guid.Empty, zero or null instead of being thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Cash;
using ValvoTo.UserControls.Sale;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.OtherTables;

namespace ValvoTo.Classes.Sale
{
    public class SaleDetailDocClass
    {
        private const string _sectionName = "دیتیل سند فروش";
        /// <summary>
        /// Every catch block in this class passes _className as the class tag to
        /// LogExceptions.LogThis.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.SaleDetailDoc.ToString();
        /// <summary>
        /// The member names serve as DataTable column names, SQL column names and stored-procedure
        /// parameter names through ToString(). The numeric values are never read in this class, and
        /// 12 is not used.
        /// </summary>
        public enum Fields
        {
            DetailID = 1,
            HeaderDocID = 2,
            GoodGroupID = 3,
            GoodID = 4,
            UnitPrice = 5,
            Count = 6,
            ManualDiscount = 7,
            AutoDiscount = 8,
            TaxAndToll = 9,
            TotalPrice = 10,
            StoreHeaderID = 11,
            SaleDetailID = 13,
            IsOrder = 14,
            UserID = 15,
            AccountYearID = 16,
            ManualDiscountReal = 17,
            RowDescription = 18,
            StoreExitDetailID = 19,
            Row = 20,
            UnitID = 21,
            GoodSerial = 22,
            GiftCount = 23
        }
        /// <summary>
        /// Saves every grid row as one sale detail line under headerID and returns the outcome in a
        /// MethodReturn. On success, InsertedRowID holds the ID of the last row saved, and each
        /// row's DetailDocID column holds its own ID. saleHeaderDocNumber is used only in the
        /// description of the transfer headers. insertJustDetail skips the transfer step and is
        /// also passed to the procedure.
        /// </summary>
        public static MethodReturn Insert(Guid headerID, DataTable dtDetails , bool isOrder , Guid csID, long saleHeaderDocNumber, bool insertJustDetail)
        {
            var result = new MethodReturn();
            try
            {
                if (headerID == Guid.Empty)
                {
                    result.Message = "هدر سند نامشخص است";
                    result.WorkProperly = false;
                    return result;
                }
                // The type check covers row 0 only. Later rows are cast directly in the loop
                // below, so a non-Guid value there throws an exception, and the catch turns it
                // into a failed result.
                if (dtDetails == null || dtDetails.Rows.Count == 0 ||dtDetails.Rows[0]["GoodID"] == null || !(dtDetails.Rows[0]["GoodID"] is Guid))
                {
                    result.Message = "کالایی برای ثبت وجود ندارد";
                    return result;
                }
                // Every row's group and good are checked before anything is saved, so a row
                // without them leaves no transfer or sale line of this sale in the database.
                for (var i = 0; i < dtDetails.Rows.Count; i++)
                {
                    if ((Guid)dtDetails.Rows[i][Fields.GoodGroupID.ToString()] == Guid.Empty)
                    {
                        result.Message = "گروه کالا نامشخص است";
                        result.WorkProperly = false;
                        return result;
                    }
                    if ((Guid)dtDetails.Rows[i][Fields.GoodID.ToString()] == Guid.Empty)
                    {
                        result.Message = "کالا نامشخص است";
                        result.WorkProperly = false;
                        return result;
                    }
                }
                // One connection is opened here and shared by every stored-procedure call in the
                // loop. The transfer-document helpers are not given this connection.
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                // Caches the transfer headers created during this call, keyed by source store, so
                // all rows from the same store go into one transfer document. For example, rows
                // from stores A, A and B produce two transfer headers, not three.
                var docSTStore = new DataTable();
                docSTStore.Columns.Add("StoreID" , typeof(Guid));
                docSTStore.Columns.Add("HID", typeof(Guid));
                //با این روش تمامی اسناد در یک زمان واحد ثبت میشوند و مشکلی در همگام سازی پیش نمیاید
                var serverDateTime = ValvoToUtilityClass.GetServerDateTime();
                for (var i = 0; i < dtDetails.Rows.Count; i++)
                {
                    #region تعریف پارامتر های مربوط به دیتیل فروش


                    var goodID = (Guid)dtDetails.Rows[i][Fields.GoodID.ToString()];
                    var goodGroupID = (Guid)dtDetails.Rows[i][Fields.GoodGroupID.ToString()];
                    var stockRoomDetailDoc = Guid.Empty;
                    // The StoreExitDetailID column is optional. If the column is missing or its
                    // value is not a Guid, Guid.Empty is sent to the procedure.
                    if (dtDetails.Columns[Fields.StoreExitDetailID.ToString()] != null)
                    {
                        if (dtDetails.Rows[i][Fields.StoreExitDetailID.ToString()] is Guid)
                        {
                            stockRoomDetailDoc =
                                (Guid)dtDetails.Rows[i][Fields.StoreExitDetailID.ToString()];
                        }
                    }
                   
                    // MainCount, not Count, is the quantity that is saved and transferred. A value
                    // that fails to parse becomes 0.
                    decimal.TryParse(dtDetails.Rows[i][SaleUserControl.GridColumnsName.MainCount.ToString()].ToString(), out var mainCount);
                    // The store stays Guid.Empty unless the transfer branch below runs. That
                    // branch runs only for a sale that is not an order, is not a detail-only
                    // insert, and has StoreClass reporting more than two stores. Whatever value it
                    // holds is sent as SelectedStoreID.
                    var currnetCashStore = Guid.Empty;
                    #region ایجاد سند انتقال کالا به انبار در صورت نیاز

                    //نیاز به ایجاد سند انتقال کالا به انبار
                    if (!isOrder && !insertJustDetail && StoreClass.GetStoreCount() > 2)
                    {                                                
                        //انبار فعلی صندوق
                        currnetCashStore = CashClass.GetStoreOfCurrentCash();
                        // This check runs again for each row. A cash desk with no store stops the
                        // whole insert at the first row that reaches it.
                        if (currnetCashStore == Guid.Empty)
                        {
                            result.Message = "انبار مربوط به این صندوق مشخص نمیباشد";
                            result.WorkProperly = false;
                            return result;
                        }
                        // In this branch the row must carry a Guid in StoreID, or the cast throws.
                        var goodStore = (Guid)dtDetails.Rows[i]["StoreID"];
                        //نیاز به ریختن کالا به انبار مربوط به کالا
                        if (goodStore != currnetCashStore)
                        {

                            //در صورت داشتن سند هدر جهت افزودن دیتایل ها به آن میتوان سندش را پیدا کرد
                            var headerID2 = Guid.Empty;
                            // The filter compares the StoreID column with the Guid's default
                            // string form, so it finds a header cached for the same store by an
                            // earlier row.
                            var select = docSTStore.Select("StoreID = '" + goodStore + "'");
                            if (select.Length > 0)
                            {
                                headerID2 = (Guid) select[0]["HID"];
                            }
                            else
                            {
                                // Creates a transfer from the good's store to the cash desk's
                                // store, dated with the server time read once before the loop. If
                                // creation fails, InsertedRowID is expected to be Guid.Empty,
                                // which the check below catches.
                                headerID2 = StoreToStoreHeaderDoc.Insert(serverDateTime, goodStore, currnetCashStore,
                                    "بابت سند فروش به شماره (" + saleHeaderDocNumber + ")", false, null).InsertedRowID;
                                var rw = docSTStore.NewRow();
                                rw["StoreID"] = goodStore;
                                rw["HID"] = headerID2;
                                docSTStore.Rows.Add(rw);
                            }
                            if (headerID2 != Guid.Empty)
                            {
                                // The transfer quantity is capped at what the source store holds.
                                // For example, a MainCount of 10 with 4 in stock transfers 4;
                                // stock of 0 or less creates no transfer line. The sale line still
                                // records the full 10.
                                var detailCount = mainCount;
                                var countInStore = StoreClass.GetGoodCountOfAnStore(goodID, goodStore);
                                if (mainCount > countInStore)
                                {
                                    detailCount = countInStore;
                                }
                                if (detailCount > 0)
                                {
                                    var storeDetailResult = StoreToStoreDetailDoc.Insert(headerID2, goodGroupID, goodID,
                                        detailCount, goodStore, currnetCashStore);

                                    // A failed transfer line aborts the insert and adds the
                                    // helper's own message to the result message.
                                    if (storeDetailResult.WorkProperly == false)
                                    {
                                        result.Message = "سند انتقال کالا با خطا متوقف شد" + Environment.NewLine + storeDetailResult.Message;
                                        result.WorkProperly = false;
                                        return result;
                                    }
                                }
                                
                            }
                            else
                            {
                                // Reached when no transfer header ID could be found in the cache
                                // or created.
                                result.Message = "سند انتقال کالا با خطا متوقف شد";
                                result.WorkProperly = false;
                                return result;
                            }
                        }
                    }
                    #endregion



                    #region حساب کردن واحد مبنا در صورت ریزگذاشتن در واحد

                    // The grid's UnitPrice is used as is, unless the row's unit differs from the
                    // good's main unit.
                    long.TryParse(dtDetails.Rows[i][Fields.UnitPrice.ToString()].ToString(), out var unitPrice);
                    if (dtDetails.Rows[i][SaleUserControl.GridColumnsName.UnitID.ToString()] is Guid unitId)
                    {
                        var mainUnitId = Good.GetMainUnitValueID(goodID);
                        // For a different unit, the price is recomputed per MainCount unit as
                        // TotalPrice / mainCount, then truncated to long. For example, a
                        // TotalPrice of 120000 over a mainCount of 24 gives 5000. A mainCount of 0
                        // throws DivideByZeroException, which the catch reports.
                        if (mainUnitId != unitId)
                        {
                            long.TryParse(dtDetails.Rows[i][SaleUserControl.GridColumnsName.TotalPrice.ToString()].ToString(), out var totalPrice);
                            unitPrice = (long)(totalPrice / mainCount);
                        }
                    }
                    #endregion


                    // The ManualDiscount parameter is filled from the numeric ManualDiscountReal
                    // column, because the grid's ManualDiscount column is a string. Values that
                    // fail to parse become 0. TaxAndToll is parsed as int, so a value outside the
                    // Int32 range also becomes 0.
                    long.TryParse(dtDetails.Rows[i][Fields.ManualDiscountReal.ToString()].ToString(), out var manualDiscount);
                    long.TryParse(dtDetails.Rows[i][Fields.AutoDiscount.ToString()].ToString(), out var autoDiscount);
                    int.TryParse(dtDetails.Rows[i][Fields.TaxAndToll.ToString()].ToString(), out var taxAndToll);
                    long.TryParse(dtDetails.Rows[i][Fields.TotalPrice.ToString()].ToString(), out var totalPrice2);
                    var unitValueId = Guid.Empty;
                    if (dtDetails.Rows[i][Fields.UnitID.ToString()] is Guid)
                    {
                        unitValueId = (Guid)dtDetails.Rows[i][Fields.UnitID.ToString()];
                    }
                    // A DBNull serial or description becomes an empty string through ToString().
                    var goodSerial = dtDetails.Rows[i][Fields.GoodSerial.ToString()].ToString();

                    decimal.TryParse(dtDetails.Rows[i][SaleUserControl.GridColumnsName.GiftCount.ToString()].ToString(), out var giftCount);
                    var rowdesc = dtDetails.Rows[i][Fields.RowDescription.ToString()].ToString();
                    
                    #endregion
                  
                    // Each row gets its own command on the shared connection.
                    var cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandTimeout = 999999999;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "[dbo].[InsertSaleDetailDoc]";
                    // These names must match the parameters of InsertSaleDetailDoc. Row receives
                    // the zero-based loop index, not the grid's Row column.
                    cmd.Parameters.Add(new SqlParameter(Fields.HeaderDocID.ToString(), headerID));
                    cmd.Parameters.Add(new SqlParameter(Fields.GoodGroupID.ToString(), goodGroupID));
                    cmd.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
                    cmd.Parameters.Add(new SqlParameter(Fields.UnitPrice.ToString(), unitPrice));
                    cmd.Parameters.Add(new SqlParameter(Fields.Count.ToString(), mainCount));
                    cmd.Parameters.Add(new SqlParameter(Fields.ManualDiscount.ToString(), manualDiscount));
                    cmd.Parameters.Add(new SqlParameter(Fields.AutoDiscount.ToString(), autoDiscount));
                    cmd.Parameters.Add(new SqlParameter(Fields.TaxAndToll.ToString(), taxAndToll));
                    cmd.Parameters.Add(new SqlParameter(Fields.TotalPrice.ToString(), totalPrice2));
                    cmd.Parameters.Add(new SqlParameter(Fields.IsOrder.ToString(), isOrder));
                    // The user, the account year and the cash desk come from static application
                    // state, not from the table.
                    cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                    cmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                    cmd.Parameters.Add(new SqlParameter("CSID", csID));
                    cmd.Parameters.Add(new SqlParameter("SelectedStoreID", currnetCashStore));
                    cmd.Parameters.Add(new SqlParameter("CashID", CashClass.SelectedCash));
                    cmd.Parameters.Add(new SqlParameter("InsertJustDetail", insertJustDetail));
                    cmd.Parameters.Add(new SqlParameter(Fields.RowDescription.ToString(), rowdesc));
                    cmd.Parameters.Add(new SqlParameter("StoreExitDetailID", stockRoomDetailDoc));
                    cmd.Parameters.Add(new SqlParameter(Fields.Row.ToString(), i));
                    cmd.Parameters.Add(new SqlParameter(Fields.UnitID.ToString(), unitValueId));
                    cmd.Parameters.Add(new SqlParameter(Fields.GoodSerial.ToString(), goodSerial));
                    cmd.Parameters.Add(new SqlParameter(Fields.GiftCount.ToString(), giftCount));

                    // Three values come back from the procedure: the new detail ID as an output,
                    // an error text of up to 2000 characters, and the return value.
                    var detailDocIDParam = cmd.Parameters.Add(Fields.SaleDetailID.ToString(), SqlDbType.UniqueIdentifier);
                    detailDocIDParam.Direction = ParameterDirection.Output;
                    var spError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                    spError.Direction = ParameterDirection.Output;
                    var spReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                    spReturn.Direction = ParameterDirection.ReturnValue;
                    cmd.ExecuteNonQuery();
                    // A return value of -1 marks failure, and the procedure's Error output becomes
                    // the message. Any other value counts as success, provided a Guid detail ID
                    // came back.
                    if (spReturn.Value != null)
                    {
                        int.TryParse(spReturn.Value.ToString(), out var spReturnValue);
                        if (spReturnValue == -1)
                        {
                            if (spError.Value != null)
                            {
                                result.Message = spError.Value.ToString();
                            }
                            result.WorkProperly = false;
                            return result;
                        }                       
                        // The new ID is written into the row's DetailDocID column, so the caller's
                        // table ends up holding the saved IDs.
                        if (detailDocIDParam.Value is Guid)
                        {
                            result.InsertedRowID = (Guid)detailDocIDParam.Value;
                            dtDetails.Rows[i]["DetailDocID"] = result.InsertedRowID;
                        }
                        else
                        {
                            result.Message = "ثبت سند فروش با خطا متوقف شد";
                            result.WorkProperly = false;
                            return result;
                        }
                        // WorkProperly becomes true only through this path. If the return value
                        // were null, the row would pass without setting it.
                        result.WorkProperly = true;
                    }
                }
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                // Once all rows are saved, the sale is also sent to the central server, but only
                // when that is configured and the server answers. Its outcome is not checked, so
                // an unreachable server does not fail the local insert.
                if (GlobalSettingsClass.IsConnectToCenterServer)
                {
                    if (DataBaseClass.CheckConnectionToCenterServer())
                    {
                        CenterServerClass.InsertSaleDoc(headerID, true);
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                // Any exception, including invalid casts and division by zero above, is logged and
                // returned as a failed result with the exception's message.
                LogExceptions.LogThis(_className, "Insert", e , true);
                result.WorkProperly = false;
                result.Message = e.Message;
                return result;
            }
        }
        /// <summary>
        /// Removes the personnel-sale links of a header first, then all of its detail lines. Both
        /// statements run in turn on one connection.
        /// </summary>
        public static MethodReturn DeleteAllDetails(Guid headerID)
        {
            var result = new MethodReturn();
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd1 = new SqlCommand("DELETE tblPersonnelSaleDoc WHERE [SaleDocHeaderID] = @HeaderID" , conn);
                cmd1.Parameters.AddWithValue("@HeaderID", headerID);
                // Only the column name is concatenated, and it comes from the enum. The header ID
                // itself is passed as a parameter.
                var cmd = new SqlCommand("DELETE tblSaleDetailDocs WHERE [" + Fields.HeaderDocID + "] = @HeaderID" , conn);
                cmd.Parameters.AddWithValue("@HeaderID", headerID);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                cmd1.ExecuteNonQuery();
                // DELETE returns no result set, so ExecuteScalar's return is ignored, and success
                // does not depend on how many rows were removed.
                cmd.ExecuteScalar();

                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                result.WorkProperly = true;
                return result;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "Delete", e , true);
                result.Message = e.Message;
                result.WorkProperly = false;
                return result;
            }
        }
        /// <summary>
        /// Moves every sale detail line of a good into a new group, for example after the good's
        /// group is changed. It returns nothing, so callers cannot tell a logged failure from
        /// success.
        /// </summary>
        public static void ChangeGoodGroup(Guid goodID, Guid newGroup)
        {
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand("UPDATE tblSaleDetailDocs SET GoodGroupID = @NewGroup WHERE GoodID = @GoodID", conn);
                cmd.Parameters.AddWithValue("@NewGroup", newGroup);
                cmd.Parameters.AddWithValue("@GoodID", goodID);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                cmd.ExecuteNonQuery();
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "ChangeGoodGroup", e,true);
            }
        }
        /// <summary>
        /// Asks GetStoreExitDetailOfSale for the store-exit line tied to a sale line and good. A
        /// DBNull output, as when nothing matches, is not a Guid, so the method returns Guid.Empty.
        /// Guid.Empty also comes back on error.
        /// </summary>
        public static Guid GetStoreExitDetailDocID(Guid saleDetailDocID, Guid goodID)
        {
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = conn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetStoreExitDetailOfSale]",
                    Parameters =
                    {
                        new SqlParameter("SaleDetailDocID" , saleDetailDocID) ,
                        new SqlParameter("GoodID" , goodID) ,
                    }
                };
                var outP1 = cmd.Parameters.Add("StoreDetailDoc", SqlDbType.UniqueIdentifier);
                outP1.Direction = ParameterDirection.Output;
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                cmd.ExecuteNonQuery();
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }

                if (outP1.Value != null && outP1.Value is Guid)
                {
                    return ((Guid)outP1.Value);
                }
                return Guid.Empty;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "SetSaleDocsGoodGroup", e,true);
                return Guid.Empty;
            }
        }
        /// <summary>
        /// Returns the unit price from this customer's most recent non-order sale of the good,
        /// where the most recent sale is the one with the highest SequenceDocNumber. An empty
        /// customer or good ID returns 0 without querying the database.
        /// </summary>
        public static long GetLastPrice(Guid customerId, Guid goodID)
        {
            try
            {
                if (customerId == Guid.Empty || goodID == Guid.Empty)
                {
                    return 0;
                }
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand(@"SELECT  TOP 1  dbo.tblSaleDetailDocs.UnitPrice" +
                                       " FROM dbo.tblSaleHeaderDocs INNER JOIN dbo.tblSaleDetailDocs ON dbo.tblSaleHeaderDocs.HeaderID = dbo.tblSaleDetailDocs.HeaderDocID" +
                                       " WHERE dbo.tblSaleHeaderDocs.CustomerID = @CustomerID AND dbo.tblSaleHeaderDocs.IsOrder = 'False' AND tblSaleDetailDocs.GoodID = @GoodID ORDER BY dbo.tblSaleHeaderDocs.SequenceDocNumber DESC" ,conn);
                cmd.Parameters.AddWithValue("@CustomerID", customerId);
                cmd.Parameters.AddWithValue("@GoodID", goodID);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                var execScalar = cmd.ExecuteScalar();
                // The connection is closed before returning the found price.
                if (execScalar != null)
                {
                    long.TryParse(execScalar.ToString(), out var val);
                    conn.Close();
                    return val;
                }
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                return 0;
            }

            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetLastPrice", exception,true);
                return 0;
            }
        }
        /// <summary>
        /// The INNER JOIN returns rows only for a detail line that has return lines, one row per
        /// return line, each with its ReturnCount. A line with no returns yields an empty table,
        /// and an error yields null. SqlDataAdapter.Fill opens and closes the connection itself.
        /// </summary>
        public static DataTable GetRow(Guid detailDocID)
        {
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                var dAdapter =
                    new SqlDataAdapter("SELECT     dbo.tblSaleDetailDocs.*, dbo.tblSaleReturnDetailDocs.Count AS ReturnCount" +
                                       " FROM         dbo.tblSaleDetailDocs INNER JOIN dbo.tblSaleReturnDetailDocs ON dbo.tblSaleDetailDocs.DetailID = dbo.tblSaleReturnDetailDocs.SaleDetailID" +
                                       " WHERE dbo.tblSaleDetailDocs.[" + Fields.DetailID + "] = @DetailID",
                        conn);
                dAdapter.SelectCommand.Parameters.AddWithValue("@DetailID", detailDocID);
                var dt = new DataTable();
                dAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetTaxOfRow", ex,true);
                return null;
            }
        }
        /// <summary>
        /// Adds up Count over all lines of one header for one good. For example, lines of 2 and 3.5
        /// give 5.5. SUM over no rows yields DBNull, which fails to parse and returns 0.
        /// </summary>
        public static decimal GetTotalSaleCount(Guid headerDocID, Guid goodID)
        {
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand("SELECT SUM([Count]) FROM  dbo.tblSaleDetailDocs WHERE [" +
                                         Fields.HeaderDocID + "] = @HeaderDocID AND [" + Fields.GoodID + "] = @GoodID", conn);
                cmd.Parameters.AddWithValue("@HeaderDocID", headerDocID);
                cmd.Parameters.AddWithValue("@GoodID", goodID);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                var execScalar = cmd.ExecuteScalar();
                // As in GetLastPrice, the connection is closed before returning a result.
                if (execScalar != null)
                {
                    decimal.TryParse(execScalar.ToString(), out var val);
                    conn.Close();
                    return val;
                }
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetTotalSaleCount", ex,true);
                return 0;
            }

        }
        /// <summary>
        /// Finds the header of a detail line. It returns Guid.Empty when no line matches or on
        /// error.
        /// </summary>
        public static Guid GetDocHeaderID(Guid detailID)
        {
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                var dt = new DataTable();
                var dAdapter =
                    new SqlDataAdapter("SELECT [" + Fields.HeaderDocID + "] FROM tblSaleDetailDocs WHERE [" + Fields.DetailID +
                                       "] = @DetailID", conn);
                dAdapter.SelectCommand.Parameters.AddWithValue("@DetailID", detailID);
                dAdapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    return ((Guid)dt.Rows[0][0]);
                }
                return Guid.Empty;
            }

            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetDocHeaderID", ex,true);
                return Guid.Empty;
            }

        }
        /// <summary>
        /// Builds an empty table with the sale grid's columns. Insert reads this layout: GoodID,
        /// GoodGroupID, MainCount, StoreID, UnitPrice, ManualDiscountReal and the others.
        /// DetailDocID is typed as string and is the column Insert fills with saved IDs.
        /// </summary>
        public static DataTable GetDetailTable()
        {
            var dtDetails = new DataTable
            {
                Columns =
                {
                    {
                        SaleUserControl.GridColumnsName.TempID.ToString(),
                        typeof(Guid)
                    },
                    {
                        SaleUserControl.GridColumnsName.GoodID.ToString(),
                        typeof(Guid)
                    },
                    {
                        SaleUserControl.GridColumnsName.Row.ToString(),
                        typeof(int)
                    },
                    {
                        SaleUserControl.GridColumnsName.GoodName.ToString(),
                        typeof(string)
                    },
                    {
                        SaleUserControl.GridColumnsName.Count.ToString(),
                        typeof(decimal)
                    },
                    {
                        SaleUserControl.GridColumnsName.UnitPrice.ToString(),
                        typeof(long)
                    },
                    {
                        SaleUserControl.GridColumnsName.ShowPrice.ToString(),
                        typeof(long)
                    },
                    {
                        SaleUserControl.GridColumnsName.BaseUnitPrice.ToString(),
                        typeof(long)
                    },
                    {
                        SaleUserControl.GridColumnsName.Unit.ToString(),
                        typeof(string)
                    },
                    {
                        SaleUserControl.GridColumnsName.ManualDiscount.ToString(),
                        typeof(string)
                    },
                    {
                        SaleUserControl.GridColumnsName.ManualDiscountReal.ToString(),
                        typeof(long)
                    },
                    {
                        SaleUserControl.GridColumnsName.AutoDiscount.ToString(),
                        typeof(long)
                    },
                    {
                        SaleUserControl.GridColumnsName.HaseTax.ToString(),
                        typeof(bool)
                    },
                    {
                        SaleUserControl.GridColumnsName.HaseToll.ToString(),
                        typeof(bool)
                    },
                    {
                        SaleUserControl.GridColumnsName.TaxAndToll.ToString(),
                        typeof(long)
                    },
                    {
                        SaleUserControl.GridColumnsName.TotalPrice.ToString(),
                        typeof(long)
                    },
                    {
                        SaleUserControl.GridColumnsName.GoodGroupID.ToString(),
                        typeof(Guid)
                    },
                    {
                        SaleUserControl.GridColumnsName.MainCount.ToString(),
                        typeof(decimal)
                    },
                    {
                        SaleUserControl.GridColumnsName.GoodCode.ToString(),
                        typeof(string)
                    },
                    {
                        SaleUserControl.GridColumnsName.DetailDocID.ToString(),
                        typeof(string)
                    },
                    {
                        SaleUserControl.GridColumnsName.StoreID.ToString(),
                        typeof(Guid)
                    },
                    {
                        SaleUserControl.GridColumnsName.RowDescription.ToString(),
                        typeof(string)
                    },
                    {
                        SaleUserControl.GridColumnsName.StoreExitDetailID.ToString(),
                        typeof(Guid)
                    },
                    {
                        SaleUserControl.GridColumnsName.AVGBuyDependCount.ToString(),
                        typeof(long)
                    },
                    {
                        SaleUserControl.GridColumnsName.UnitID.ToString(),
                        typeof(Guid)
                    },
                    {
                        SaleUserControl.GridColumnsName.GoodSerial.ToString(),
                        typeof(string)
                    },
                    {
                        SaleUserControl.GridColumnsName.GiftCount.ToString(),
                        typeof(decimal)
                    }
                }
            };
            // A new table with no rows is built on each call, so callers never share one instance.
            return dtDetails;
        }
    }
}
