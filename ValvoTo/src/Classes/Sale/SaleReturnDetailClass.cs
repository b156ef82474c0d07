/*
 * Writes and reads the per-line records of sale returns. Insert checks the insert permission, then
 * calls the InsertSaleReturnD stored procedure for each returned good over one open connection.
 * For each salesperson linked to the original sale line, it records their share of the return and
 * posts a ledger entry through MoeinClass. GetDocDetail reads all return records of one sale line,
 * and the invoice printing code sums their Count and Amount columns. RepairSaleReturnDocs runs a
 * database-side repair procedure and can tell the user when it has finished.
 */
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Personnel;
using MyMessageBoxNamespace;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Sale
{
    public class SaleReturnDetailClass
    {
        #region Fields
        /// <summary>
        /// Used as the class name in log entries.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.SaleReturnDetail.ToString();
        /// <summary>
        /// Passed to the permission check as the section label.
        /// </summary>
        private const string _sectionName = "مرجوع کردن فروش";
        /// <summary>
        /// The member names double as stored-procedure parameter names in Insert and as column
        /// names read elsewhere, so renaming a member changes what is sent to or read from the
        /// database. The numeric values are not used in those places.
        /// </summary>
        public enum Fields
        {
            SaleReturnDID = 1,
            HeaderID,
            GoodID,
            Count,
            StoreID,
            UserID,
            AccountYearID,
            SaleDetailID,
            Amount
        }
        #endregion

        #region Methods
        /// <summary>
        /// Inserts one return detail per grid row that has a Guid GoodID and returns the outcome of
        /// the last processed row. The first failed row stops the loop, so a later row cannot
        /// overwrite its failure; a grid with no Guid rows returns a default MethodReturn.
        /// </summary>
        public static MethodReturn Insert(Guid headerID, DataTable dtDetails, Guid csID)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                // The check uses the SaleReturnHeader permission, and a refusal returns before any
                // connection is opened.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleReturnHeader, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }
                // One connection serves all rows and is closed after the loop.
                SqlConnection db = new SqlConnection(DataBaseClass.ConnectionString);
                if (db.State != ConnectionState.Open)
                {
                    db.Open();
                }
                for (int i = 0; i < dtDetails.Rows.Count; i++)
                {
                    // Rows whose GoodID is not a Guid, such as a row holding DBNull, are skipped.
                    if (dtDetails.Rows[i]["GoodID"] is Guid)
                    {
                        decimal count = 0;
                        // The returned quantity comes from StoreCount and the returned value from
                        // RowTotalPrice; unparsable values become 0.
                        decimal.TryParse(dtDetails.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()].ToString(), out count);
                        long rowTotalPrice = 0;
                        long.TryParse(dtDetails.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.RowTotalPrice.ToString()].ToString(), out rowTotalPrice);

                        Guid detailID = Guid.Empty;
                        // SaleDetailDocID is optional. Without that column, or with a non-Guid
                        // value, Guid.Empty is sent as SaleDetailID and is also used for the
                        // personnel and sale-row lookups below.
                        if (dtDetails.Columns[SaleReturnHeaderClass.DetailDataTableFields.SaleDetailDocID.ToString()] != null)
                        {
                            if (dtDetails.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.SaleDetailDocID.ToString()] is Guid)
                            {
                                detailID = (Guid)dtDetails.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.SaleDetailDocID.ToString()];
                            }
                        }


                        // CommandTimeout is in seconds, so this value leaves the command
                        // practically without a limit.
                        SqlCommand command = new SqlCommand
                        {
                            CommandTimeout = 999999999,
                            Connection = db,
                            CommandType = CommandType.StoredProcedure,
                            CommandText = "[dbo].[InsertSaleReturnD]"
                        };
                        command.Parameters.Add(new SqlParameter(Fields.HeaderID.ToString(), headerID));
                        command.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), (Guid)dtDetails.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.GoodID.ToString()]));
                        command.Parameters.Add(new SqlParameter(Fields.Count.ToString(), count));
                        command.Parameters.Add(new SqlParameter(Fields.StoreID.ToString(), (Guid)dtDetails.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.StoreID.ToString()]));
                        command.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), rowTotalPrice));
                        command.Parameters.Add(new SqlParameter(SaleReturnHeaderClass.DetailDataTableFields.UnitPrice.ToString(), dtDetails.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.UnitPrice.ToString()]));
                        command.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                        command.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                        command.Parameters.Add(new SqlParameter(Fields.SaleDetailID.ToString(), detailID));
                        command.Parameters.Add(new SqlParameter("CSID", csID));
                        // Three results come back: the new record's ID as an output parameter, an
                        // error text of up to 2000 characters, and the procedure's return value.
                        SqlParameter paramDocID = command.Parameters.Add(Fields.SaleReturnDID.ToString(), SqlDbType.UniqueIdentifier);
                        paramDocID.Direction = ParameterDirection.Output;
                        SqlParameter paramError = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                        paramError.Direction = ParameterDirection.Output;
                        SqlParameter parReturn = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                        parReturn.Direction = ParameterDirection.ReturnValue;
                        command.ExecuteNonQuery();

                        // A return value of -1 marks failure: the error text becomes the message
                        // and the loop stops, while rows inserted before stay in place. A null
                        // return value leaves the result unchanged and moves on to the next row.
                        if (parReturn.Value != null)
                        {
                            int returnValue = 0;
                            int.TryParse(parReturn.Value.ToString(), out returnValue);
                            if (returnValue == -1)
                            {
                                if (paramError.Value != null)
                                {
                                    result.Message = paramError.Value.ToString();
                                }
                                result.WorkProperly = false;
                                break;
                            }
                            else
                            {
                                // Any other return value counts as success only when a Guid ID
                                // came back; otherwise the loop stops with a failure.
                                if (paramDocID.Value is Guid)
                                {
                                    result.InsertedRowID = (Guid)paramDocID.Value;
                                    result.WorkProperly = true;
                                    string goodName = dtDetails.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.GoodName.ToString()].ToString();
                                    // Salespeople credited on the original sale line, each with a
                                    // Percent share.
                                    DataTable dtPersonnels = PersonnelClass.GetPersonnelOfDetailDoc(detailID);
                                    if (dtPersonnels != null && dtPersonnels.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < dtPersonnels.Rows.Count; j++)
                                        {
                                            Guid personnelID = new Guid(dtPersonnels.Rows[j]["PersonnelID"].ToString());
                                            decimal percent = 0;
                                            decimal.TryParse(dtPersonnels.Rows[j]["Percent"].ToString(), out percent);
                                            // One return record per salesperson links them to the
                                            // return header and to the new detail ID.
                                            PersonnelClass.InsertReturnSaleDoc(personnelID, headerID, result.InsertedRowID, percent);
                                            // The original sale row is reloaded inside the
                                            // personnel loop; the tax is taken off a copy of
                                            // rowTotalPrice, so each salesperson's share is on the
                                            // returned amount less the tax once.
                                            long netTotalPrice = rowTotalPrice;
                                            DataTable dtSale = SaleDetailDocClass.GetRow(detailID);
                                            if (dtSale != null && dtSale.Rows.Count > 0)
                                            {
                                                long tax = 0;
                                                long.TryParse(dtSale.Rows[0][SaleDetailDocClass.Fields.TaxAndToll.ToString()].ToString(), out tax);
                                                decimal originalCount = 0;
                                                decimal.TryParse(dtSale.Rows[0][SaleDetailDocClass.Fields.Count.ToString()].ToString(), out originalCount);
                                                decimal returnCount = 0;
                                                decimal.TryParse(dtSale.Rows[0]["ReturnCount"].ToString(), out returnCount);
                                                // Per-unit tax is truncated to a whole number and
                                                // then scaled by the returned count. For example, a
                                                // tax of 300 on 3 units gives 100 per unit, so 2
                                                // returned units give 200, and a returned value of
                                                // 5000 nets 4800. An original count of 0 throws
                                                // here, and the catch reports failure.
                                                tax = (long)((decimal)tax / originalCount);
                                                tax = (long)((decimal)tax * count);
                                                netTotalPrice -= tax;
                                            }
                                            // No entry is posted for a zero share or a
                                            // non-positive net amount. With a net of 4800 and 5
                                            // percent, 240 is posted, truncated to a whole number.
                                            if (percent > 0 && netTotalPrice > 0)
                                            {
                                                long taxAmount = (long)((decimal)netTotalPrice * percent / 100);
                                                MoeinClass.Insert("بابت مرجوع شدن کالای (" + goodName + ")", 0, taxAmount,
                                                                  (int)DBTables.Personnel,
                                                                  personnelID,
                                                                  (int)DocTypes.SaleReturnDocID,
                                                                  headerID, 0, Guid.Empty, Guid.Empty, false);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    result.WorkProperly = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                // This is also reached after a break, so the connection is closed both after a
                // full loop and after an early stop.
                if (db.State != ConnectionState.Closed)
                {
                    db.Close();
                }
                return result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Insert", ex, true);
                result.WorkProperly = false;
                result.Message = ex.Message;
                return result;
            }
        }
        /// <summary>
        /// Executes the RepairSaleReturnDocs procedure on a new connection with practically no
        /// timeout. showMessage only controls the completion box, and errors are logged without
        /// being returned.
        /// </summary>
        public static void RepairSaleReturnDocs(bool showMessage)
        {
            try
            {
                SqlConnection db = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand("EXEC RepairSaleReturnDocs", db)
                {
                    CommandTimeout = 999999999
                };
                if (db.State != ConnectionState.Open)
                {
                    db.Open();
                }
                command.ExecuteNonQuery();
                if (db.State != ConnectionState.Closed)
                {
                    db.Close();
                }
                if (showMessage)
                {
                    MyMessageBox.Show("انجام شد", "", MyMessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "RepairBuyUnitReturnDocs", ex, true);
            }
        }
        /// <summary>
        /// Returns every return record stored for one sale line: an empty table when there are
        /// none, and null when the query fails. Fill opens and closes the connection itself.
        /// </summary>
        public static DataTable GetDocDetail(Guid detailID)
        {
            try
            {
                SqlConnection db = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM tblSaleReturnDetailDocs WHERE SaleDetailID = @SaleDetailID", db);
                // The ID goes in as a parameter rather than into the SQL text.
                adapter.SelectCommand.Parameters.AddWithValue("@SaleDetailID", detailID);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetDocDetail", ex, true);
                return null;
            }
        }
        #endregion
    }
}
