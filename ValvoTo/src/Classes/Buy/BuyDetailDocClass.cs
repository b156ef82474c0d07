/*
 * Reads and writes the line items of a buy document in the tblBuyDetailDocs table on SQL Server.
 * Insert checks the required IDs first, then calls the InsertBuyDetailDoc stored procedure. It
 * reads the new row's ID from an output parameter and detects failure through the procedure's
 * return value. DeleteAllDetails and GetDoc act on every line belonging to one header ID. Each
 * call opens its own connection from DataBaseClass.ConnectionString. Exceptions are logged under
 * this class's name and turned into a failed MethodReturn, or into null for GetDoc.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Buy
{
    public class BuyDetailDocClass
    {
        #region Fields
        private const string _sectionName = "دیتیل سند خرید";
        /// <summary>
        /// Passed as the class label to LogExceptions.LogThis in every catch block below.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.BuyDetailDoc.ToString();
        /// <summary>
        /// The member names double as SQL names through ToString(), for example Fields.HeaderDocID
        /// gives "HeaderDocID". Renaming a member therefore changes the stored-procedure parameter
        /// or column it binds to.
        /// </summary>
        public enum Fields
        {
            DetailID = 1,
            HeaderDocID = 2,
            GoodGroupID = 3,
            GoodID = 4,
            UnitPrice = 5,
            Count = 6,
            Discount = 7,
            Tax = 8,
            TotalPrice = 9,
            StoreHeaderID = 10,
            SuplierID = 11,
            StoreDetailID = 12,
            BuyDetailID = 13,
            IsOrder = 14,
            IsGift = 15,
            StoreID = 16,
            Row = 17,
        }
        #endregion

        #region Insert
        /// <summary>
        /// Succeeds only when every required ID is set and the procedure does not return -1. The
        /// BuyDetailID output must also come back as a Guid, which is then placed in InsertedRowID.
        /// </summary>
        public static MethodReturn Insert(int row, Guid storeHeaderID, Guid headerID, Guid goodGroupID, Guid goodID,
                                            long unitPrice, decimal count, long discount, int tax, long TotalPrice,
                                            Guid suplierID, bool isOrder, bool isGift, Guid storeID, string goodName,
                                            decimal invoiceTotalCount, long invoiceTotalDiscount, bool insertStoreDoc, Guid storeDetailIDAfterEdit)
        {
            var rslt = new MethodReturn();
            try
            {
                #region Check
                /// سفارشی ایجاد نشده)OrderRequest) بنابریی هدر استوری ایجاد نشده باشد
                if (isOrder == false && storeHeaderID == Guid.Empty)
                {
                    rslt.Message = "هدر سند انبار نامشخص است";
                    rslt.WorkProperly = false;
                    return rslt;
                }
                if (headerID == Guid.Empty)
                {
                    rslt.Message = "هدر سند نامشخص است";
                    rslt.WorkProperly = false;
                    return rslt;
                }
                if (goodGroupID == Guid.Empty)
                {
                    // goodName is appended on a new line so the caller can tell which good failed
                    // the check.
                    rslt.Message = "شناسه گروه کالا نامشخص است" + Environment.NewLine + goodName;
                    rslt.WorkProperly = false;
                    return rslt;
                }
                if (goodID == Guid.Empty)
                {
                    rslt.Message = "شناسه کالا نامشخص است" + Environment.NewLine + goodName;
                    rslt.WorkProperly = false;
                    return rslt;
                }
                if (suplierID == Guid.Empty)
                {
                    rslt.Message = "تامین کننده نامشخص است";
                    rslt.WorkProperly = false;
                    return rslt;
                }
                if (isOrder == false && storeID == Guid.Empty)
                {
                    rslt.Message = "انبار نامشخص است";
                    rslt.WorkProperly = false;
                    return rslt;
                }
                #endregion
                #region Insert
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var Cmd = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertBuyDetailDoc]",
                };
                // Each name must match a parameter of the stored procedure exactly; Fields.Row
                // yields "Row".
                Cmd.Parameters.Add(new SqlParameter(Fields.Row.ToString(), row));
                Cmd.Parameters.Add(new SqlParameter(Fields.StoreHeaderID.ToString(), storeHeaderID));
                Cmd.Parameters.Add(new SqlParameter(Fields.HeaderDocID.ToString(), headerID));
                Cmd.Parameters.Add(new SqlParameter(Fields.GoodGroupID.ToString(), goodGroupID));
                Cmd.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
                Cmd.Parameters.Add(new SqlParameter(Fields.UnitPrice.ToString(), unitPrice));
                Cmd.Parameters.Add(new SqlParameter(Fields.Count.ToString(), count));
                Cmd.Parameters.Add(new SqlParameter(Fields.Discount.ToString(), discount));
                Cmd.Parameters.Add(new SqlParameter(Fields.Tax.ToString(), tax));
                Cmd.Parameters.Add(new SqlParameter(Fields.TotalPrice.ToString(), TotalPrice));
                Cmd.Parameters.Add(new SqlParameter(Fields.IsGift.ToString(), isGift));
                Cmd.Parameters.Add(new SqlParameter(Fields.SuplierID.ToString(), suplierID));
                Cmd.Parameters.Add(new SqlParameter(Fields.IsOrder.ToString(), isOrder));
                Cmd.Parameters.Add(new SqlParameter(Fields.StoreID.ToString(), storeID));
                // These four parameters use literal names because they have no Fields member.
                Cmd.Parameters.Add(new SqlParameter("InvoiceTotalCount", invoiceTotalCount));
                Cmd.Parameters.Add(new SqlParameter("InvoiceTotalDiscount", invoiceTotalDiscount));
                Cmd.Parameters.Add(new SqlParameter("InsertStoreDoc", insertStoreDoc));
                Cmd.Parameters.Add(new SqlParameter("StoreDetailIDAfterEdit", storeDetailIDAfterEdit));
                // Both IDs are outputs the procedure fills in. Only BuyDetailID's value is copied
                // into the result.
                Cmd.Parameters.Add(Fields.StoreDetailID.ToString(), SqlDbType.UniqueIdentifier).Direction = ParameterDirection.Output;
                var buyDetailID = Cmd.Parameters.Add(Fields.BuyDetailID.ToString(), SqlDbType.UniqueIdentifier); buyDetailID.Direction = ParameterDirection.Output;
                // Carries the procedure's error text, up to 2000 characters, and is read only when
                // the return value is -1.
                var errorParameter = Cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000); errorParameter.Direction = ParameterDirection.Output;
                // The ReturnValue direction captures the integer the procedure returns, which
                // serves as its status code.
                var returnValParameter = Cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValParameter.Direction = ParameterDirection.ReturnValue;
                if (con.State != ConnectionState.Open) con.Open();
                Cmd.ExecuteNonQuery();
                // If this value is null, rslt goes back without WorkProperly being set here.
                if (returnValParameter.Value != null)
                {
                    // If parsing fails, error stays 0 and the call is treated as a non-error. A
                    // return of -1 copies the error text into Message and marks failure.
                    int.TryParse(returnValParameter.Value.ToString(), out int error);
                    if (error == -1)
                    {
                        if (errorParameter.Value != null)
                        {
                            rslt.Message = errorParameter.Value.ToString();
                        }
                        rslt.WorkProperly = false;
                    }
                    else
                        if (buyDetailID.Value != null && buyDetailID.Value is Guid)
                        {
                            rslt.InsertedRowID = (Guid)buyDetailID.Value;
                            rslt.WorkProperly = true;
                        }
                        else
                        {
                            rslt.WorkProperly = false;
                        }
                }
                if (con.State != ConnectionState.Closed) con.Close();
                return rslt;
                #endregion
            }
            catch (Exception er)
            {
                LogExceptions.LogThis(_className, "Insert", er, true);
                rslt.WorkProperly = false;
                rslt.Message = er.Message;
                return rslt;
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Removes every line whose HeaderDocID matches. It reports success even when no row
        /// matched, such as for an unknown header.
        /// </summary>
        public static MethodReturn DeleteAllDetails(Guid headerID)
        {
            var rslt = new MethodReturn();
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // The column name comes from the enum, giving "DELETE tblBuyDetailDocs WHERE
                // [HeaderDocID] = @HeaderDocID". The ID itself is passed as a parameter, not
                // joined into the text.
                var sql = @"DELETE tblBuyDetailDocs WHERE ["
                   + BuyDetailDocClass.Fields.HeaderDocID
                   + "] = @HeaderDocID";
                var Cmd = new SqlCommand(sql, con);
                Cmd.Parameters.Add(new SqlParameter("HeaderDocID", headerID));
                if (con.State != ConnectionState.Open) con.Open();
                // Runs the DELETE; the scalar result is discarded.
                Cmd.ExecuteScalar();
                if (con.State != ConnectionState.Closed) con.Close();
                rslt.WorkProperly = true;
                return rslt;
            }
            catch (Exception er)
            {
                // Logged under the method label "Delete", not the method's own name.
                LogExceptions.LogThis(_className, "Delete", er, true);
                rslt.Message = er.Message;
                rslt.WorkProperly = false;
                return rslt;
            }
        }
        #endregion

        /// <summary>
        /// Returns all columns of the header's lines, or an empty table when it has none. It
        /// returns null after an exception, so callers must tell null apart from empty.
        /// </summary>
        public static DataTable GetDoc(Guid headerID)
        {
            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var sql = @"SELECT * FROM tblBuyDetailDocs WHERE ["
                   + BuyDetailDocClass.Fields.HeaderDocID
                   + "] = @HeaderDocID";
                var da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.Add(new SqlParameter("HeaderDocID", headerID));
                var dt = new DataTable();
                // Fill opens and closes the connection itself when it is closed, so no explicit
                // Open is needed here.
                da.Fill(dt);
                return dt;
            }
            catch (Exception er)
            {
                LogExceptions.LogThis(_className, "GetDoc", er, true);
                return null;
            }
        }
    }
}
