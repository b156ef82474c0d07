/*
 * Saves and reads the line items of a store-entry document, each tied to a header row by
 * HeaderDocID. Insert checks the required keys and then calls a stored procedure. It reads back
 * the new row ID, an error text and the procedure's return value into a MethodReturn.
 * UpdatePriceAndSupplier and GetHeaderID run plain SQL against tblStoreEnterGoodDetailDocs. Every
 * method catches exceptions and logs them under this class name; callers get a failed result,
 * Guid.Empty, or nothing at all.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ExtendedGridEX;

namespace ValvoTo.Classes.Store
{
    public class StoreEnterGoodDetailDoc
    {
        private static readonly string _className = ClassesNameEnum.StoreEnterGoodDetailDoc.ToString();
        private const string _sectionName = "دیتیل سند ورود به انبار";

        /// <summary>
        /// Insert uses the member names as stored-procedure parameter names, and
        /// UpdatePriceAndSupplier uses them as column names, so renaming a member changes the SQL
        /// names it binds to.
        /// </summary>
        public enum Fields
        {
            DetailID = 1,
            HeaderDocID = 2,
            GoodGroupID = 3,
            GoodID = 4,
            SuplierID = 5,
            Count = 6,
            BuyUnitPrice = 7,
            StoreID = 8,
            First = 9
        }

        #region Methods

        /// <summary>
        /// The result is a success only when the procedure's return value is not -1; then
        /// InsertedRowID holds the new DetailID when the procedure returns a Guid.
        /// </summary>
        public static MethodReturn Insert(
            Guid headerID,
            Guid goodGroupID,
            Guid goodID,
            Guid supplierID,
            decimal count,
            long buyUnitPrice,
            Guid storeID,
            bool first,
            string headerDescription,
            string goodName,
            bool callByStockTaking,
            Guid storeExitGoodDetail
        )
        {
            var mr = new MethodReturn();

            try
            {
                // The checks run in order and the first empty key returns its message, so if both
                // headerID and storeID are empty only the header message is reported;
                // storeExitGoodDetail is not checked and may be Guid.Empty.
                if (headerID == Guid.Empty)
                {
                    mr.Message = "هدر سند نامشخص است";
                    mr.WorkProperly = false;
                    return mr;
                }

                if (goodGroupID == Guid.Empty)
                {
                    mr.Message = "گروه کالا نامشخص است";
                    mr.WorkProperly = false;
                    return mr;
                }

                if (goodID == Guid.Empty)
                {
                    mr.Message = "کالا نامشخص است";
                    mr.WorkProperly = false;
                    return mr;
                }

                if (supplierID == Guid.Empty)
                {
                    mr.Message = "تامین کننده نامشخص است";
                    mr.WorkProperly = false;
                    return mr;
                }

                if (storeID == Guid.Empty)
                {
                    mr.Message = "انبار نامشخص است";
                    mr.WorkProperly = false;
                    return mr;
                }
                var conn = new SqlConnection(DataBaseClass.ConnectionString);

                var command = new SqlCommand()
                {
                    Connection = conn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = @"[dbo].[InsertStoreEnterGoodDetailDocs]"
                };

                command.Parameters.Add(new SqlParameter(Fields.HeaderDocID.ToString(), headerID));
                command.Parameters.Add(new SqlParameter(Fields.GoodGroupID.ToString(), goodGroupID));
                command.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
                command.Parameters.Add(new SqlParameter(Fields.SuplierID.ToString(), supplierID));
                command.Parameters.Add(new SqlParameter(Fields.Count.ToString(), count));
                command.Parameters.Add(new SqlParameter(Fields.BuyUnitPrice.ToString(), buyUnitPrice));
                command.Parameters.Add(new SqlParameter(Fields.StoreID.ToString(), storeID));
                command.Parameters.Add(new SqlParameter(Fields.First.ToString(), first));

                // These two parameters use literal names because the Fields enum has no member for
                // them.
                command.Parameters.Add(new SqlParameter("StoreExitGoodDetail", storeExitGoodDetail));

                command.Parameters.Add(new SqlParameter("CallByStockTaking", callByStockTaking));


                // Output parameter that the procedure fills with the new DetailID.
                var parId = command.Parameters.Add(Fields.DetailID.ToString(), SqlDbType.UniqueIdentifier);
                parId.Direction = ParameterDirection.Output;

                // Output parameter for the procedure's error text, up to 2000 characters.
                var parError = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                parError.Direction = ParameterDirection.Output;

                // The procedure's return value; -1 is the only value this method treats as
                // failure.
                var parRowIndex = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                parRowIndex.Direction = ParameterDirection.ReturnValue;

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                command.ExecuteNonQuery();

                if (parRowIndex.Value != null)
                {
                    int rowIndex;
                    // If the value is not a whole number, TryParse leaves rowIndex at 0, which
                    // takes the success branch.
                    int.TryParse(parRowIndex.Value.ToString(), out rowIndex);
                    if (rowIndex == -1)
                    {
                        // A SQL NULL arrives as DBNull, whose ToString gives an empty message.
                        if (parError.Value != null)
                        {
                            mr.Message = parError.Value.ToString();
                        }

                        mr.WorkProperly = false;
                    }
                    else
                    {
                        if (parId.Value != null)
                        {
                            // A DBNull output leaves InsertedRowID unset while WorkProperly still
                            // becomes true.
                            if (parId.Value is Guid)
                            {
                                mr.InsertedRowID = (Guid)parId.Value;
                            }
                        }

                        mr.WorkProperly = true;
                    }
                }

                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Insert", ex, true);
                mr.WorkProperly = false;
                // The exception text becomes the caller's message after it has been logged.
                mr.Message = ex.Message;
                return mr;
            }
        }

        /// <summary>
        /// Overwrites the unit price and supplier of the row whose DetailID matches. Nothing is
        /// returned: an exception is only logged, and an ID that matches no row changes nothing
        /// without any error.
        /// </summary>
        public static void UpdatePriceAndSupplier(Guid storeEnterDetailId, long price, Guid newSupplier)
        {
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                // The column names come from the Fields member names inside brackets, while all
                // values go in as parameters.
                var command = new SqlCommand("UPDATE tblStoreEnterGoodDetailDocs SET " +
                                             "[" + StoreEnterGoodDetailDoc.Fields.BuyUnitPrice + "] = @Price, " +
                                             "[" + StoreEnterGoodDetailDoc.Fields.SuplierID + "] = @Supplier " +
                                             "WHERE DetailID = @DetailID", conn);
                command.Parameters.AddWithValue("@Price", price);
                command.Parameters.AddWithValue("@Supplier", newSupplier);
                command.Parameters.AddWithValue("@DetailID", storeEnterDetailId);
                conn.Open();
                command.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdatePriceAndSupplier", ex, true);
            }
        }

        /// <summary>
        /// Returns the HeaderDocID of the given detail row. Guid.Empty covers no matching row, a
        /// non-Guid value and an exception; SqlDataAdapter.Fill opens and closes the connection
        /// itself.
        /// </summary>
        public static Guid GetHeaderID(Guid id)
        {
            try
            {
                var dt = new SqlConnection(DataBaseClass.ConnectionString);
                var da = new SqlDataAdapter("SELECT HeaderDocID FROM tblStoreEnterGoodDetailDocs WHERE DetailID = @DetailID", dt);
                da.SelectCommand.Parameters.AddWithValue("@DetailID", id);
                var table = new DataTable();
                da.Fill(table);
                return table.Rows.Count > 0 && table.Rows[0][0] is Guid ? (Guid)table.Rows[0][0] : Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetHeaderID", ex, true);
                return Guid.Empty;
            }
        }

        #endregion
    }
}
