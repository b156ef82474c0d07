/*
 * Records which courier carries which sale invoice, and settles the courier's pay when the invoice
 * is delivered. Each write goes through a stored procedure whose integer return value of -1
 * signals failure, with text in an NVarChar(2000) Error output. Insert links a courier to an
 * invoice. DeliverDoc marks the link delivered and then posts the courier's pay through
 * MoeinClass.Insert, using a rate read from CourierClass. DeleteAndGetBackCredit removes the link.
 * Every method builds its own connection from DataBaseClass.ConnectionString, and errors are
 * logged under _className and handed back (as a MethodReturn, or as null from the two DataTable
 * readers) instead of being thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;

namespace ValvoTo.Classes.Courier
{
    /// <summary>
    /// Every member that does work is static; the public constructor does nothing.
    /// </summary>
    public class CourierDocsClass

    {
        const string _sectionName = "پیک - تحویل فاکتور";
        /// <summary>
        /// Taken from the enum name, so log entries for this class carry the same label as
        /// ClassesNameEnum.CourierDocs.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.CourierDocs.ToString();


        /// <summary>
        /// Member names become stored procedure parameter names through ToString(), so
        /// Fields.CourierID is sent as "CourierID". Renaming a member renames the parameter the
        /// procedure receives. The numeric values are not read in this class.
        /// </summary>
        public enum Fields
        {
            CourierID = 1,
            SaleHeaderDocID = 2,
            TotalDocAmount = 3,
            Date = 4,
            Delivered = 5,
        }

        public CourierDocsClass()
        {
        }


        /// <summary>
        /// Links a courier to a sale invoice together with the invoice total. On a -1 return it
        /// gives WorkProperly false with the procedure's message; any other return value gives
        /// true, and a thrown error gives false with the exception message.
        /// </summary>
        public static MethodReturn Insert(Guid courierID, Guid saleHeaderDocID, long totalDocAmount)
        {
            var methodReturn = new MethodReturn();

            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                var sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertCourierDocs]"
                };

                sqlCommand.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.SaleHeaderDocID.ToString(), saleHeaderDocID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.TotalDocAmount.ToString(), totalDocAmount));
                

                // Output slot the procedure fills with its error text; 2000 is the largest
                // NVarChar length read back.
                var outputMessage = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outputMessage.Direction = ParameterDirection.Output;

                // The ReturnValue direction picks up the procedure's RETURN code, which is the
                // only success signal checked below.
                var outputPara = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                outputPara.Direction = ParameterDirection.ReturnValue;

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                sqlCommand.ExecuteNonQuery();

                if (outputPara.Value != null)
                {
                    int i;
                    // A value that doesn't parse leaves i at 0, which counts as success; only
                    // exactly -1 is treated as failure.
                    int.TryParse(outputPara.Value.ToString(), out i);
                    if (i == -1)
                    {
                        if (outputMessage.Value != null)
                        {
                            methodReturn.Message = outputMessage.Value.ToString();
                        }

                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        methodReturn.WorkProperly = true;
                    }
                }

                // Closed here on the normal path, after the return code and output message have
                // been read.
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                return methodReturn;
            }
            catch (Exception ex)
            {
                // The exception is logged and its message is handed back, so the caller sees the
                // failure without a throw.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }


        /// <summary>
        /// Marks the courier's invoice as delivered through DeliverCourierDoc and, if that
        /// succeeds, posts the courier's pay for it as a ledger entry. docNumber is used only in
        /// that entry's description text. On a -1 return no pay is posted and the procedure's
        /// message is returned.
        /// </summary>
        public static MethodReturn DeliverDoc(Guid courierID, Guid saleHeaderDocID, long totalDocAmount,long docNumber)
        {
            var methodReturn = new MethodReturn();

            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                var sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[DeliverCourierDoc]"
                };

                sqlCommand.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.SaleHeaderDocID.ToString(), saleHeaderDocID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.TotalDocAmount.ToString(), totalDocAmount));


                var outputMessage = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outputMessage.Direction = ParameterDirection.Output;

                var outputPara = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                outputPara.Direction = ParameterDirection.ReturnValue;

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                sqlCommand.ExecuteNonQuery();

                if (outputPara.Value != null)
                {
                    int i;
                    int.TryParse(outputPara.Value.ToString(), out i);
                    if (i == -1)
                    {
                        if (outputMessage.Value != null)
                        {
                            methodReturn.Message = outputMessage.Value.ToString();
                        }

                        methodReturn.WorkProperly = false;
                    }
                    else
                    {


                        // The courier's pay is set either as a percent of the invoice total or as
                        // a fixed rial amount per invoice. Both are read afresh for each delivery,
                        // after the procedure has already run.
                        var percent = CourierClass.GetCourierPercent(courierID);
                        var rial = CourierClass.GetCourierRial(courierID);
                        // When both rates are above zero it is unclear which one applies, so the
                        // call reports failure with a fixed message and posts nothing. The
                        // delivery marking done by the procedure above stays in place.
                        if (percent > 0 && rial > 0)
                        {
                            methodReturn.Message = "نحوه پرداخت حقوق پیک نامشخص است";
                            methodReturn.WorkProperly = false;
                        }
                        else if (percent > 0)
                        {
                            // For example, totalDocAmount 1,250,000 at percent 3 gives 3,750,000 /
                            // 100 = 37,500.
                            var docSalary = (totalDocAmount * percent) / 100;
                            // A zero result, from a zero total or a very small product, posts no
                            // entry and leaves methodReturn as it was first created.
                            if (docSalary != 0)
                            {
                                // The pay goes in as the first amount, with 0 as the second. It is
                                // tied to the courier record (DBTables.Courier) and to the sale
                                // invoice (DocTypes.SaleDocID). The returned MethodReturn replaces
                                // the current one, so its WorkProperly and Message become this
                                // method's result.
                                methodReturn = MoeinClass.Insert("بابت تحویل فاکتور فروش به شماره سند " + docNumber, docSalary, 0,(int)DBTables.Courier,courierID, (int)DocTypes.SaleDocID, saleHeaderDocID,0, Guid.Empty, Guid.Empty, false);
                            }
                        }
                        else if (rial > 0)
                        {
                            // A fixed rate is posted as-is whatever the invoice total; rial 50,000
                            // posts 50,000 for a small invoice or a large one.
                            methodReturn = MoeinClass.Insert("بابت تحویل فاکتور فروش به شماره سند " + docNumber, rial, 0, (int)DBTables.Courier, courierID, (int)DocTypes.SaleDocID, saleHeaderDocID,0, Guid.Empty, Guid.Empty, false);
                        }


                        // When neither rate is above zero, no entry is posted and methodReturn is
                        // returned as it was first created.
                        if (methodReturn.WorkProperly)
                        {
                            methodReturn.WorkProperly = true;
                        }
                    }
                }

                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Insert", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Removes the courier link for a sale invoice through DeleteCourierDocAndGetBackCredit,
        /// passing the invoice total. The result follows the same rules as Insert: -1 means failure
        /// with the procedure's message, and any other return value means success.
        /// </summary>
        public static MethodReturn DeleteAndGetBackCredit(Guid courierID, Guid saleHeaderDocID, long totalDocAmount)
        {
            var methodReturn = new MethodReturn();

            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                var sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[DeleteCourierDocAndGetBackCredit]"
                };

                sqlCommand.Parameters.Add(new SqlParameter(Fields.SaleHeaderDocID.ToString(), saleHeaderDocID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.TotalDocAmount.ToString(), totalDocAmount));

                var outputMessage = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outputMessage.Direction = ParameterDirection.Output;

                var outputPara = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                outputPara.Direction = ParameterDirection.ReturnValue;

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                sqlCommand.ExecuteNonQuery();

                if (outputPara.Value != null)
                {
                    int i;
                    int.TryParse(outputPara.Value.ToString(), out i);
                    if (i == -1)
                    {
                        if (outputMessage.Value != null)
                        {
                            methodReturn.Message = outputMessage.Value.ToString();
                        }

                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        methodReturn.WorkProperly = true;
                    }
                }

                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllDocs", ex, true);
                methodReturn.WorkProperly = false;
                methodReturn.Message = ex.Message;
                return methodReturn;
            }
        }
        /// <summary>
        /// Lists the courier's invoices not yet delivered. Each row carries all tblCourierDocs
        /// columns plus the invoice's SequenceDocNumber. Returns an empty table when there are none
        /// and null on error, so callers must tell the two apart.
        /// </summary>
        public static DataTable GetAllDocsNoDelivered(Guid courierID)
        {
            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                // The inner join drops any courier row whose SaleHeaderDocID has no matching
                // tblSaleHeaderDocs.HeaderID.
                var dataAdapter =
                    new SqlDataAdapter(
                        "SELECT dbo.tblCourierDocs.*, dbo.tblSaleHeaderDocs.SequenceDocNumber FROM dbo.tblCourierDocs INNER JOIN dbo.tblSaleHeaderDocs ON dbo.tblCourierDocs.SaleHeaderDocID = dbo.tblSaleHeaderDocs.HeaderID WHERE tblCourierDocs.CourierID = @CourierID AND tblCourierDocs.Delivered = 'False'", sqlConnection);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@CourierID", courierID);
                var dataTable = new DataTable();
                // Fill opens the closed connection itself and closes it again when done.
                dataAdapter.Fill(dataTable);
                return dataTable;

            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllDocs", ex, true);
                // Null, not an empty table, marks a failed query.
                return null;
            }
        }

        /// <summary>
        /// Fetches the courier rows for one sale invoice, each with its SequenceDocNumber. An empty
        /// table means no courier is linked, and null means the query failed. Several rows come
        /// back if several courier rows point at the same invoice.
        /// </summary>
        public static DataTable GetDocBySaleHeaderID(Guid headerID)
        {
            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                var dataAdapter =
                    new SqlDataAdapter(
                        "SELECT dbo.tblCourierDocs.*, dbo.tblSaleHeaderDocs.SequenceDocNumber FROM dbo.tblCourierDocs INNER JOIN dbo.tblSaleHeaderDocs ON dbo.tblCourierDocs.SaleHeaderDocID = dbo.tblSaleHeaderDocs.HeaderID WHERE tblSaleHeaderDocs.HeaderID = @HeaderID", sqlConnection);
                // The invoice id is bound as a parameter rather than written into the SQL text.
                dataAdapter.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
                var dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                return dataTable;

            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllDocs", ex, true);
                return null;
            }
        }
    }
}
