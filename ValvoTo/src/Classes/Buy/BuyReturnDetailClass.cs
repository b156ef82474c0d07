/*
 * Saves and reads the detail rows of purchase returns in SQL Server. Insert first checks the
 * insert permission, then opens one connection and calls a stored procedure once for each row of a
 * caller-built DataTable whose GoodID holds a Guid, and stops at the first row the procedure
 * rejects. GetDocDetail and GetBeforReturn query tblBuyReturnDetailDocs by a buy detail document
 * id. The input table's column names come from BuyReturnHeaderClass.DetailDataTableFields, while
 * the SQL parameter names come from this class's Fields enum.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Buy
{
    public class BuyReturnDetailClass
    {
        /// <summary>
        /// Member names are used through ToString as stored-procedure parameter names, and Count
        /// also as a column name in GetBeforReturn, so renaming a member changes the SQL that is
        /// sent; the numeric values are not read here.
        /// </summary>
        public enum Fields
        {
            /// <summary>
            /// GUID
            /// Primary Key - Not Null
            /// </summary>
            BuyReturnDID = 1,
            /// <summary>
            /// GUID
            /// Foreign Key - Not Null
            /// </summary>
            HeaderID = 2,
            /// <summary>
            /// GUID
            /// Foreign Key - Not Null
            /// </summary>
            GoodID = 3,
            /// <summary>
            /// Decimal
            /// Not Null
            /// </summary>
            Count = 4,
            /// <summary>
            /// Guid
            /// Foreign Key - Not Null
            /// </summary>
            StoreID = 5,
            /// <summary>
            /// GUID
            /// Foreign Key - Not Null
            /// </summary>
            UserID = 6,
            /// <summary>
            /// Bigint
            /// Foreign Key - Not Null
            /// </summary>
            AccountYearID = 7,
            /// <summary>
            /// GUID
            /// Foreign Key - Null
            /// </summary>
            BuyDetailDocID = 8,
            /// <summary>
            /// Not Null
            /// </summary>
            Amount = 9
        }

        /// <summary>
        /// Passed to LogExceptions as the class name on every logged exception.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.BuyReturnDetail.ToString();
        /// <summary>
        /// Section label handed to the permission check, which can use it to tell the user what was
        /// denied.
        /// </summary>
        private const string _sectionName = "مرجوع کردن خرید";

        /// <summary>
        /// Returns a MethodReturn whose InsertedRowID is the id of the last row saved; if the table
        /// has no rows, or no row has a Guid GoodID, mr comes back exactly as its constructor left
        /// it.
        /// </summary>
        public static MethodReturn Insert(Guid headerID, DataTable dtDetails, Guid csID)
        {
            MethodReturn mr = new MethodReturn();
            try
            {
                // Permission is checked against the BuyReturnHeader class, not the detail class;
                // on refusal WorkProperly is false and Message is left unset.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyReturnHeader, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    mr.WorkProperly = false;
                    return mr;
                }

                // A single connection serves every row of the loop and is closed once after it.
                SqlConnection scon = new SqlConnection(DataBaseClass.ConnectionString);
                if (scon.State != System.Data.ConnectionState.Open)
                {
                    scon.Open();
                }

                for (int i = 0; i < dtDetails.Rows.Count; i++)
                {
                    // A DBNull GoodID is not a Guid, so such rows are skipped without any error.
                    if (dtDetails.Rows[i]["GoodID"] != null && dtDetails.Rows[i]["GoodID"] is Guid)
                    {
                        long totalpric;
                        // If the text does not parse as a long, totalpric stays 0; for example
                        // "1500.5" is sent as Amount 0.
                        long.TryParse(dtDetails.Rows[i][BuyReturnHeaderClass.DetailDataTableFields.RowTotalPrice.ToString()].ToString(), out totalpric);
                        Guid buyDetailDocID = Guid.Empty;
                        // The BuyDetailDocID column is optional; when it is absent or not a Guid,
                        // Guid.Empty is sent instead.
                        if (dtDetails.Columns[BuyReturnHeaderClass.DetailDataTableFields.BuyDetailDocID.ToString()] != null)
                        {
                            if (dtDetails.Rows[i][BuyReturnHeaderClass.DetailDataTableFields.BuyDetailDocID.ToString()] is Guid)
                            {
                                buyDetailDocID = (Guid)dtDetails.Rows[i][BuyReturnHeaderClass.DetailDataTableFields.BuyDetailDocID.ToString()];
                            }
                        }
                        SqlCommand cmd = new SqlCommand();
                        cmd.Connection = scon;
                        // CommandTimeout is in seconds, so this value effectively removes the time
                        // limit.
                        cmd.CommandTimeout = 999999999;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "[dbo].[InsertBuyReturnD]";
                        cmd.Parameters.Add(new SqlParameter(BuyReturnDetailClass.Fields.HeaderID.ToString(), headerID));
                        // These direct casts throw if StoreID or GoodID is not a Guid; the catch
                        // then logs the error and returns its message, and rows saved in earlier
                        // iterations stay, since no transaction wraps the loop.
                        cmd.Parameters.Add(new SqlParameter(BuyReturnDetailClass.Fields.GoodID.ToString(), (Guid)dtDetails.Rows[i][BuyReturnHeaderClass.DetailDataTableFields.GoodID.ToString()]));
                        cmd.Parameters.Add(new SqlParameter(BuyReturnDetailClass.Fields.Count.ToString(), dtDetails.Rows[i][BuyReturnHeaderClass.DetailDataTableFields.StoreCount.ToString()]));
                        cmd.Parameters.Add(new SqlParameter(BuyReturnDetailClass.Fields.StoreID.ToString(), (Guid)dtDetails.Rows[i][BuyReturnHeaderClass.DetailDataTableFields.StoreID.ToString()]));
                        cmd.Parameters.Add(new SqlParameter(BuyReturnDetailClass.Fields.Amount.ToString(), totalpric));
                        // This parameter name comes from the header's DetailDataTableFields,
                        // because Fields has no UnitPrice member.
                        cmd.Parameters.Add(new SqlParameter(BuyReturnHeaderClass.DetailDataTableFields.UnitPrice.ToString(), dtDetails.Rows[i][BuyReturnHeaderClass.DetailDataTableFields.UnitPrice.ToString()]));
                        cmd.Parameters.Add(new SqlParameter(BuyReturnDetailClass.Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                        cmd.Parameters.Add(new SqlParameter(BuyReturnDetailClass.Fields.AccountYearID.ToString(), Classes.OtherTables.AccountYearClass.SelectedAccountYear));
                        cmd.Parameters.Add(new SqlParameter(BuyReturnDetailClass.Fields.BuyDetailDocID.ToString(), buyDetailDocID));
                        cmd.Parameters.Add(new SqlParameter("CSID", csID));

                        // Output parameter through which the procedure hands back the new detail
                        // row's id.
                        SqlParameter resultParam = cmd.Parameters.Add(BuyReturnDetailClass.Fields.BuyReturnDID.ToString(), System.Data.SqlDbType.UniqueIdentifier);
                        resultParam.Direction = ParameterDirection.Output;

                        SqlParameter ErrorParam = cmd.Parameters.Add(GlobalEnum.Error.ToString(), System.Data.SqlDbType.NVarChar, 2000);
                        ErrorParam.Direction = ParameterDirection.Output;

                        // A return value of -1 marks a rejected row, and its reason comes back in
                        // the Error parameter.
                        SqlParameter returnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                        returnValue.Direction = ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();

                        // mr is overwritten by every saved row; the loop stops at the first failed
                        // row, so the result reflects the last row processed.
                        if (returnValue.Value != null)
                        {
                            int tmpReturnValue;
                            // A value that does not parse leaves 0, which is not -1, so the code
                            // falls through to the Guid check below.
                            int.TryParse(returnValue.Value.ToString(), out tmpReturnValue);
                            if (tmpReturnValue == -1)
                            {
                                if (ErrorParam.Value != null)
                                {
                                    mr.Message = ErrorParam.Value.ToString();
                                }
                                mr.WorkProperly = false;
                                break;
                            }
                            else if (resultParam.Value is Guid)
                            {
                                mr.InsertedRowID = (Guid)resultParam.Value;
                                mr.WorkProperly = true;
                            }
                            else
                            {
                                mr.WorkProperly = false;
                                break;
                            }
                        }
                    }
                }
                if (scon.State != System.Data.ConnectionState.Closed)
                {
                    scon.Close();
                }

                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Insert", ex, true);
                mr.WorkProperly = false;
                mr.Message = ex.Message;
                return mr;
            }
        }

        /// <summary>
        /// Returns every column of the matching rows, an empty table when none match, and null when
        /// an exception occurs; Fill opens and closes the closed connection by itself.
        /// </summary>
        public static DataTable GetDocDetail(Guid detailID)
        {
            try
            {
                SqlConnection scon = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM tblBuyReturnDetailDocs WHERE BuyDetailDocID = @BuyDetailDocID", scon);
                sda.SelectCommand.Parameters.AddWithValue("@BuyDetailDocID", detailID);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetDocDetail", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the total Count already returned against one buy detail document, so callers can
        /// compare it with the quantity that was bought.
        /// </summary>
        public static decimal GetBeforReturn(Guid buyDetailDocID)
        {
            try
            {
                SqlConnection scon = new SqlConnection(DataBaseClass.ConnectionString);
                // The column name is built from Fields.Count, so the query reads SUM([Count]).
                SqlDataAdapter sda = new SqlDataAdapter("SELECT SUM([" + BuyReturnDetailClass.Fields.Count.ToString() + "])" +
                    " FROM tblBuyReturnDetailDocs WHERE BuyDetailDocID = @BuyDetailDocID", scon);
                sda.SelectCommand.Parameters.AddWithValue("@BuyDetailDocID", buyDetailDocID);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    decimal value;
                    // With no matching rows, SUM yields NULL, which becomes an empty string that
                    // fails to parse, so the result is 0; for example, rows of 2 and 3.5 give 5.5.
                    decimal.TryParse(dt.Rows[0][0].ToString(), out value);
                    return value;
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetDocDetail", ex, true);
                // An exception also returns 0, so a caller cannot tell a failed query from a
                // document with nothing returned yet.
                return 0;
            }
        }
    }
}
