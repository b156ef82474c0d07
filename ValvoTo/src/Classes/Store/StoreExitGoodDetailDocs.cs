/*
 * Validates and writes detail lines of a store-exit document through a stored procedure, changes
 * one line's unit price, and looks up which header a detail line belongs to. Insert needs an
 * existing header ID passed in. The other two methods key on the DetailID that Insert gets back
 * from the procedure's output parameter. Parameter and column names come from the Fields enum
 * member names, so those names have to match the procedure parameters and table columns.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Store
{
    public class StoreExitGoodDetailDocs
    {
        private const string _sectionName = "دیتیل سند خروج از انبار";
        private static readonly string _className = ClassesNameEnum.StoreExitGoodDetailDoc.ToString();

        /// <summary>
        /// Only the member names matter here: ToString() gives the SQL parameter or column name, so
        /// renaming a member changes the name sent to the database.
        /// </summary>
        public enum Fields
        {
            DetailID = 1,
            HeaderDocID,
            GoodGroupID,
            GoodID,
            Count,
            SaleUnitPrice,
            StoreID,
        }

        /// <summary>
        /// Reports every outcome through the returned MethodReturn instead of throwing. A guard
        /// failure or exception sets WorkProperly to false with a message, and success carries the
        /// new DetailID in InsertedRowID.
        /// </summary>
        public static MethodReturn Insert(Guid headerID,
                                          Guid goodGroupID,
                                          Guid goodID,
                                          Guid customerID,
                                          decimal count,
                                          Int64 saleUnitPrice,
                                          Guid storeID,
                                          string headerDescription,
                                          string goodName,
                                          bool callByStockTaking)
        {
            var methodReturn = new MethodReturn();
            try
            {
                // The required IDs are checked in order: header, good group, good, customer,
                // store. The first Guid.Empty found ends the call before any connection is made.
                // Count, price and callByStockTaking are not checked here.
                if (headerID == Guid.Empty)
                {
                    methodReturn.Message = "هدر سند نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                if (goodGroupID == Guid.Empty)
                {
                    methodReturn.Message = "گروه کالا نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                if (goodID == Guid.Empty)
                {
                    methodReturn.Message = "کالا نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                if (customerID == Guid.Empty)
                {
                    methodReturn.Message = "مشتری نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                if (storeID == Guid.Empty)
                {
                    methodReturn.Message = "انبار نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }


                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertStoreExitGoodDetailDocs]",
                };
                sqlCommand.Parameters.Add(new SqlParameter(Fields.HeaderDocID.ToString(), headerID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.GoodGroupID.ToString(), goodGroupID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Count.ToString(), count));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.SaleUnitPrice.ToString(), saleUnitPrice));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.StoreID.ToString(), storeID));
                // DoRemoveCount is sent as true on every call from this method. CustomerID and
                // CallByStockTaking are passed under literal names because Fields has no member
                // for them.
                sqlCommand.Parameters.Add(new SqlParameter("DoRemoveCount", true));
                sqlCommand.Parameters.Add(new SqlParameter("CustomerID", customerID));
                sqlCommand.Parameters.Add(new SqlParameter("CallByStockTaking", callByStockTaking));
                SqlParameter insertedID = sqlCommand.Parameters.Add(Fields.DetailID.ToString(), SqlDbType.UniqueIdentifier);
                insertedID.Direction = ParameterDirection.Output;

                SqlParameter errorParam = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                errorParam.Direction = ParameterDirection.Output;

                // This parameter receives the procedure's RETURN code. A value of -1 is read as
                // failure, with the reason taken from the Error output (up to 2000 characters);
                // any other value is read as success.
                SqlParameter returnValueParam = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValueParam.Direction = ParameterDirection.ReturnValue;


                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                sqlCommand.ExecuteNonQuery();
                if (returnValueParam.Value != null)
                {
                    int.TryParse(returnValueParam.Value.ToString(), out int returnValue);
                    if (returnValue == -1)
                    {
                        if (errorParam.Value != null)
                        {
                            methodReturn.Message = errorParam.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // The ID is copied only when the output holds a Guid. A DBNull output
                        // still leads to WorkProperly = true, with InsertedRowID left at its prior
                        // value.
                        if (insertedID.Value != null && insertedID.Value is Guid)
                        {
                            methodReturn.InsertedRowID = (Guid)insertedID.Value;
                        }
                        methodReturn.WorkProperly = true;
                    }
                }
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }
                return methodReturn;
            }
            catch (Exception exception)
            {
                // The exception is logged through LogExceptions and its message is handed back to
                // the caller in Message.
                LogExceptions.LogThis(_className, "Insert", exception, true);

                methodReturn.WorkProperly = false;
                methodReturn.Message = exception.Message;
                return methodReturn;
            }
        }

        /// <summary>
        /// Sets SaleUnitPrice on the one row with this DetailID. The column name is built from the
        /// enum member, and both values are sent as parameters. Nothing is returned and an
        /// exception is only logged, so the caller cannot tell whether a row was updated.
        /// </summary>
        public static void UpdatePrice(Guid storeExitDetailId, Int64 price)
        {
            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand = new SqlCommand("UPDATE tblStoreExitGoodDetailDocs SET [" + Fields.SaleUnitPrice + "] = @Price"
                                                + " WHERE DetailID = @DetailID", sqlConnection);
                sqlCommand.Parameters.AddWithValue("@Price", price);
                sqlCommand.Parameters.AddWithValue("@DetailID", storeExitDetailId);
                sqlConnection.Open();
                sqlCommand.ExecuteNonQuery();
                sqlConnection.Close();
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "UpdatePrice", exception, true);
            }
        }

        /// <summary>
        /// Returns the HeaderDocID of a detail row. It returns Guid.Empty when no row matches, when
        /// the stored value is not a Guid, or when the query throws.
        /// </summary>
        public static Guid GetHeaderID(object id)
        {
            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter = new SqlDataAdapter("SELECT HeaderDocID FROM tblStoreExitGoodDetailDocs WHERE DetailID = @DetailID", sqlConnection);
                // id is sent as its string form, and SQL Server converts it for the comparison. A
                // null id becomes DBNull, and DetailID = NULL matches no row, so the result is
                // Guid.Empty. A string the server cannot convert throws, and the catch also turns
                // that into Guid.Empty.
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@DetailID", (object)id?.ToString() ?? DBNull.Value);
                var sqlDataTable = new DataTable();
                sqlDataAdapter.Fill(sqlDataTable);
                // Only the first row's first column is read; any further rows are ignored.
                if (sqlDataTable.Rows.Count > 0 && sqlDataTable.Rows[0][0] is Guid)
                {
                    return (Guid)sqlDataTable.Rows[0][0];
                }
                return Guid.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetHeaderID", exception, true);
                return Guid.Empty;
            }
        }
    }
}
