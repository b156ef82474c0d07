/*
 * Stores, deletes, reads and displays sale-return documents for a Windows Forms screen. It talks
 * to SQL Server through stored procedures and inline SQL whose parameter and column names come
 * from enum member names. Insert and Delete check the user's permission first. Insert sends all
 * amounts, plus the current user, cash and account year, to InsertSaleReturnH and reads back the
 * new ID and document number. Delete undoes a return in a fixed order: accounting rows, a
 * store-exit document for the returned goods, then link, detail and header rows, and finally a
 * central-server call. The GetDocWithDetails readers return a header/detail DataSet; SetGrid
 * relates the two tables and lays them out in a Janus grid after SetReturnMethodText adds computed
 * text columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Users;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.OtherTables;

namespace ValvoTo.Classes.Sale
{
    #region Fields Enum
    /// <summary>
    /// Static-only helper: every member is static, and it keeps no state between calls apart from
    /// the two constants below.
    /// </summary>
    public class SaleReturnHeaderClass
    {
        /// <summary>
        /// Class name passed to LogExceptions, so logged errors show which class raised them.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.SaleReturnHeader.ToString();
        /// <summary>
        /// Passed to each CheckPermission call in this class, together with the class and the
        /// requested action.
        /// </summary>
        private const string _sectionName = "مرجوع کردن فروش";

        /// <summary>
        /// Member names matter here, not their numbers. A member's ToString() is used as a
        /// stored-procedure parameter name and as a DataTable or grid column key, so renaming a
        /// member changes the SQL and column names it matches.
        /// </summary>
        public enum Fields
        {
            SaleReturnHID = 1,
            SaleReturnDocNumber = 2,
            SaleHeaderID = 3,
            Date = 4,
            TotalAmount = 5,
            ReturnFromCashID = 6,
            ReturnFromBranchID = 7,
            ReturnAmountFromCash = 8,
            ReturnAmountFromBranch = 9,
            UserID = 10,
            CashID = 11,
            AccountYearID = 12,
            /// <summary>
            /// ReturnMethodText, ShowSaleDoc and ShowCheque are columns that SetReturnMethodText
            /// adds to the header table for display; Insert does not send them to the database.
            /// </summary>
            ReturnMethodText = 13,
            ShowSaleDoc = 14,
            Description = 15,
            ReturnByCredit = 16,
            ReturnByCheque = 17,
            CSID = 18,
            ShowCheque = 19,
            ReturnByDiscount = 20
            
        }

        /// <summary>
        /// Parameter names for InsertConChequeAndSaleReturnDoc; GetCheques also uses
        /// SaleReturnDocID as the column it filters tblConChequeAndSaleReturnDoc on.
        /// </summary>
        public enum ConChequeAndSaleReturnDocFields
        {
            SaleReturnDocID = 1,
            PayChequeID = 2,
            GetChequeID = 3
        };

        /// <summary>
        /// Implicit numbering continues from the last explicit value. GoodID is 1, SaleDetailDocID
        /// 2, StoreID 3 and Count 4. StoreCount then jumps to 6, so no member has 5, and GoodName 7
        /// through Row 15 follow.
        /// </summary>
        public enum DetailDataTableFields
        {
            GoodID =  1,
            SaleDetailDocID,
            StoreID,
            Count,
            StoreCount = 6,
            GoodName,
            StoreName,
            ReturnCashID,
            ReturnBranchID,
            CashAmount,
            BranchAmount,
            UnitPrice,
            RowTotalPrice,
            Row
        };

        #endregion

        #region Insert

        /// <summary>
        /// ثبت سند مرجوعی از فروش
        /// </summary>
        public static MethodReturn Insert(Guid SaleHeaderID, long totalAmount,
            Guid returnFromCashID, Guid returnFromBranchID,
            long returnAmountFromCash, long returnAmountFromBranch, long returnByCredit, long returnByCheque, long returnByDiscount, Guid customerID,
            string description,
            DataTable dtDetails, ref string docNumber)
        {
            // Result object filled in below; each failing branch sets WorkProperly to false before
            // returning.
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // Permission is checked before anything else, so a user without insert rights
                // never reaches the customer check or the database, and the result carries no
                // Message.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleReturnHeader, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                // The customer check comes after the permission check. It shows a message and
                // returns the result marked as failed.
                if (customerID == Guid.Empty)
                {
                    MyMessageBox.Show("مشتری نامشخص است", "خطا",
                    MyMessageBoxIcon.Error);
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                // A new connection is created for each call; it is opened just before execution
                // and closed after the outputs are read.
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                // Calls InsertSaleReturnH, which hands back the new header ID and document number
                // through output parameters.
                SqlCommand sqlCommand = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertSaleReturnH]"
                };

                #region Parameters

                #region Input

                // Each input parameter is named after a Fields member, so the procedure's
                // parameter names must match those member names exactly.
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.SaleHeaderID.ToString(), SaleHeaderID));
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.TotalAmount.ToString(), totalAmount));
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.ReturnFromCashID.ToString(), returnFromCashID));
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.ReturnFromBranchID.ToString(), returnFromBranchID));
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.ReturnAmountFromCash.ToString(), returnAmountFromCash));
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.ReturnAmountFromBranch.ToString(), returnAmountFromBranch));
                // The amounts split the total across cash, bank branch, cheque, credit and
                // discount; they are passed as given, and nothing here checks that they add up to
                // totalAmount.
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.ReturnByCheque.ToString(), returnByCheque));
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.ReturnByCredit.ToString(), returnByCredit));
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.ReturnByDiscount.ToString(), returnByDiscount));
                // User, cash and account year come from the current session-wide selections, not
                // from the arguments.
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.CashID.ToString(), CashClass.SelectedCash));
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.AccountYearID.ToString(),
                        AccountYearClass.SelectedAccountYear));
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.Description.ToString(), description));
                // customerID is already known to be non-empty at this point.
                sqlCommand.Parameters.Add(
                    new SqlParameter(Fields.CSID.ToString(), customerID));
                #endregion

                #region Output
                // Receives the new header's GUID, which is copied to InsertedRowID on success.
                SqlParameter outputRowIdParam =
                    sqlCommand.Parameters.Add(Fields.SaleReturnHID.ToString(), SqlDbType.UniqueIdentifier);
                outputRowIdParam.Direction = ParameterDirection.Output;

                // Receives the generated document number, which goes back to the caller as text
                // through the docNumber ref argument.
                SqlParameter returnNumberParam =
                    sqlCommand.Parameters.Add(Fields.SaleReturnDocNumber.ToString(), SqlDbType.BigInt);
                returnNumberParam.Direction = ParameterDirection.Output;

                // Error text of up to 2000 characters; it is read only when the procedure returns
                // -1.
                SqlParameter errorParam = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar,
                    2000);
                errorParam.Direction = ParameterDirection.Output;
                //return value
                SqlParameter sqlParameterReturnValue = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(),
                    SqlDbType.Int);
                // The procedure's RETURN value, where -1 marks failure.
                sqlParameterReturnValue.Direction = ParameterDirection.ReturnValue;
                #endregion

                #endregion

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                // The output and return parameters hold their values only after this call
                // completes.
                sqlCommand.ExecuteNonQuery();

                //بررسی نتیجه
                if (sqlParameterReturnValue.Value != null)
                {
                    int SPReturnValue;
                    // A value that cannot be parsed leaves SPReturnValue at 0, so the
                    // output-parameter branch then decides the result.
                    int.TryParse(sqlParameterReturnValue.Value.ToString(), out SPReturnValue);
                    if (SPReturnValue == -1)
                    {
                        if (errorParam.Value != null)
                        {
                            methodReturn.Message = errorParam.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else if (outputRowIdParam.Value is Guid && returnNumberParam.Value != null)
                    {
                        // Success needs both outputs: the ID must be a GUID and the number
                        // non-null. For example, a return value of 0 with number 1052 gives
                        // InsertedRowID set and docNumber "1052".
                        methodReturn.InsertedRowID = (Guid)outputRowIdParam.Value;
                        docNumber = returnNumberParam.Value.ToString();
                        methodReturn.WorkProperly = true;
                    }
                    else
                    {
                        // The procedure did not fail explicitly, but the ID is not a GUID (such as
                        // DBNull) or the number is missing, so the insert is reported as failed.
                        methodReturn.WorkProperly = false;
                    }
                }
                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();

                return methodReturn;
            }
            catch (Exception e)
            {
                // Any exception, including connection and procedure errors, is logged and turned
                // into a failed result whose Message is the exception text.
                LogExceptions.LogThis(_className, "Insert", e, true);
                methodReturn.WorkProperly = false;
                methodReturn.Message = e.Message;
                return methodReturn;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Removes one sale-return document and its effects. The steps run in this order:
        /// accounting rows via DeleteSaleReturnDocAccount, re-reading the document, a store-exit
        /// document for its goods, the link, detail and header rows, and last the central-server
        /// delete. The accounting step runs first in every case; the row deletions are skipped once
        /// a store step has set WorkProperly to false.
        /// </summary>
        public static MethodReturn Delete(Guid returnHeaderId)

        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // Without delete permission nothing is touched and the result is a failure with no
                // Message.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleReturnHeader, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                #region Delete Cheques

                // Runs DeleteSaleReturnDocAccount with the document's GUID written into the
                // command text. This happens before the document is read back below.
                SqlCommand sqlCommand = new SqlCommand("EXEC DeleteSaleReturnDocAccount " +
                                                       "@SaleReturnDocID = '" + returnHeaderId + "'", sqlConnection);
                sqlCommand.CommandTimeout = 999999999;
                // The connection is opened and closed around this single command; it is reopened
                // later for the row deletions.
                if (sqlConnection.State != ConnectionState.Open) sqlConnection.Open();
                sqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != ConnectionState.Closed) sqlConnection.Close();

                #endregion

                #region Get Return Doc With Details

                // Reads the header and its details through the same procedure the grid uses. The
                // enum member concatenates as its name, so the filter becomes SaleReturnHID =
                // '<guid>'.
                DataSet ds = GetDocWithDetails(Fields.SaleReturnHID + " = '" + returnHeaderId + "'", false);

                // Fewer than two tables means the header/detail pair is missing. This includes a
                // null from GetDocWithDetails after a failed permission check or query.
                if (ds == null || ds.Tables.Count < 2)
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                // Table 0 holds the header rows and table 1 the detail rows, the same order
                // SetGrid relies on.
                DataTable dtMaster = ds.Tables[0];
                DataTable dtDetail = ds.Tables[1];

                #endregion

                #region Delete StoreDoc

                // A null detail table skips the store step entirely. An empty one still creates
                // the store-exit header, with no detail rows.
                if (dtDetail != null)
                {
                    //ثبت سند خروج کالا
                    MethodReturn storeHeaderReturn = StoreExitGoodHeaderDoc.Insert(BaseObjects.SaleStoreID,
                      "حذف سند مرجوعی از فروش", false, Guid.Empty);
                    // One store-exit header in the sale store covers all goods of the document,
                    // and each detail row below is attached to its InsertedRowID. If the header
                    // cannot be created, its message is shown and the row deletions are skipped.
                    if (storeHeaderReturn.WorkProperly)
                    {
                        // The customer comes from the first header row; the filter above selects a
                        // single header ID.
                        Guid customerId = (Guid)dtMaster.Rows[0][Fields.CSID.ToString()];

                        for (int i = 0; i < dtDetail.Rows.Count; i++)
                        {
                            // Each detail row names the good to be taken out of the sale store.
                            Guid goodId = (Guid)dtDetail.Rows[i][SaleReturnDetailClass.Fields.GoodID.ToString()];

                            // A good that fails to load is skipped without a message and gets no
                            // exit row.
                            Goods.Good good = Goods.Good.Load(goodId);
                            if (good != null)
                            {
                                #region Set Negative Count If Needed

                                // gnc keeps the good's current negative-count setting so it can be
                                // put back. It stays true when the property value is null, but a
                                // present value that is not valid bool text makes TryParse set it
                                // to false.
                                bool gnc = true;
                                if (good.Properties[BaseObjects.GoodNegativeCountPropertyID].Value != null)
                                {
                                    bool.TryParse(good.Properties[BaseObjects.GoodNegativeCountPropertyID].Value.ToString(),
                                        out gnc);
                                }
                                // The negative-count property is switched on and saved for as long
                                // as this good's exit row is written, then set back to gnc below.
                                good.Properties[BaseObjects.GoodNegativeCountPropertyID].Value = true;
                                good.Properties[BaseObjects.GoodNegativeCountPropertyID].SaveValue(true);

                                #endregion

                                #region Get Details

                                decimal count;
                                // Count and Amount are parsed from their text; a value that does
                                // not parse becomes 0.
                                decimal.TryParse(dtDetail.Rows[i][SaleReturnDetailClass.Fields.Count.ToString()].ToString(),
                                    out count);
                                long amount;
                                long.TryParse(dtDetail.Rows[i][SaleReturnDetailClass.Fields.Amount.ToString()].ToString(),
                                    out amount);

                                #endregion

                                // The unit price is the row amount divided by its count, truncated
                                // by the cast. For example, amount 100000 with count 3 gives
                                // 33333.33, which is passed as 33333.
                                MethodReturn storeDetailReturn =
                                    StoreExitGoodDetailDocs.Insert
                                     (storeHeaderReturn.InsertedRowID,
                                    good.GroupID, goodId, customerId, count,
                                    (long)(amount / count), BaseObjects.SaleStoreID, "حذف سند مرجوعی از فروش", good.GoodName, false);
                                // A failed row shows its message and marks the whole result
                                // failed, but the loop goes on with the remaining goods.
                                if (!storeDetailReturn.WorkProperly)
                                {
                                    MyMessageBox.Show(storeDetailReturn.Message, "خطا",
                                       MyMessageBoxIcon.Error);
                                    methodReturn.WorkProperly = false;
                                }
                                //set negative count to last value
                                good.Properties[BaseObjects.GoodNegativeCountPropertyID].Value = gnc;
                                // Restores and saves the saved setting after each row, whether or
                                // not its exit row succeeded.
                                good.Properties[BaseObjects.GoodNegativeCountPropertyID].SaveValue(true);
                            }
                        }
                    }
                    else
                    {
                        // Header creation failed, so no exit rows are written and the deletions
                        // below are skipped.
                        MyMessageBox.Show(storeHeaderReturn.Message, "خطا",
                           MyMessageBoxIcon.Error);
                        methodReturn.WorkProperly = false;
                    }
                }

                #endregion

                #region Delete Rows

                // The deletions happen only while WorkProperly is still true after the store step.
                if (methodReturn.WorkProperly)
                {

                    #region Delete By Sale Return DocID

                    // Link rows in tblPersonnelReturnSaleDoc go first, then the detail rows, and
                    // last the header row, so rows referring to the header are removed before the
                    // header itself.
                    SqlCommand sqlCommandDelPerson = new SqlCommand
                        ("DELETE tblPersonnelReturnSaleDoc WHERE RSaleDocHeaderID = '"
                        + returnHeaderId + "'", sqlConnection);

                    #endregion

                    #region Delete By Sale Return DocID

                    SqlCommand sqlCommandDetail = new SqlCommand("DELETE tblSaleReturnDetailDocs WHERE HeaderID = '"
                                                                 + returnHeaderId + "'", sqlConnection);

                    #endregion

                    #region Delete By Sale DocID

                    SqlCommand sqlCommand2 = new SqlCommand("DELETE tblSaleReturnHeaderDocs WHERE SaleReturnHID = '"
                                                            + returnHeaderId + "'", sqlConnection);

                    #endregion

                    #region Exec Sql

                    // The three commands run in the order they were created, on one connection
                    // opened here.
                    if (sqlConnection.State != ConnectionState.Open) sqlConnection.Open();
                    sqlCommandDelPerson.ExecuteNonQuery();
                    sqlCommandDetail.ExecuteNonQuery();
                    sqlCommand2.ExecuteNonQuery();
                    if (sqlConnection.State != ConnectionState.Closed) sqlConnection.Close();

                    #endregion

                    // The central server is told to delete the document only after the local rows
                    // are gone.
                    CenterServerClass.DeleteSaleReturnDoc(returnHeaderId);
                }

                #endregion

                return methodReturn;

            }
            catch (Exception e)
            {
                // Exceptions are logged and reported as failure; unlike Insert, no Message is set.
                LogExceptions.LogThis(_className, "Delete", e, true);
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }
        #endregion


        #region GetDocWithDetails
        /// <summary>
        /// Convenience overload that filters on one header ID, with isGood false.
        /// </summary>
        public static DataSet GetDocWithDetails(Guid headerID)
        {
            return GetDocWithDetails(" [" + Fields.SaleReturnHID + "] = '" + headerID + "'", false);
        }

        /// <summary>
        /// Returns null when the user lacks select permission or the query fails. Otherwise it
        /// returns whatever tables GetSaleReturnDocWithDetails produces; callers expect headers in
        /// Tables[0] and details in Tables[1].
        /// </summary>
        public static DataSet GetDocWithDetails(string where, bool isGood)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleReturnHeader, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                // The where text is passed whole to the procedure inside a string literal, so each
                // single quote is doubled: [SaleReturnHID] = 'x' arrives as [SaleReturnHID] =
                // ''x'' in the command text. isGood is written as True or False.
                SqlDataAdapter dataAdapter = new SqlDataAdapter("EXEC GetSaleReturnDocWithDetails @WhereClose = '" + where.Replace("'", "''") + "', @IsGood = '" + isGood + "'", sqlConnection);

                DataSet dataSet = new DataSet();
                // Fill opens and closes the connection itself. It names the tables Table, Table1
                // and so on, which are the names SetGrid uses for its relation.
                dataAdapter.Fill(dataSet);
                return dataSet;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetDocByDateWithDetails", e, true);
                return null;
            }
        }

        /// <summary>
        /// Reads the raw detail rows of one return document straight from tblSaleReturnDetailDocs,
        /// with no permission check; returns null on error.
        /// </summary>
        public static DataTable GetDetails(Guid returnHeaderId)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM tblSaleReturnDetailDocs WHERE HeaderID = '" + returnHeaderId + "'", sqlConnection);

                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetDetails", e, true);
                return null;
            }
        }

        /// <summary>
        /// Follows the same pattern as GetDocWithDetails, but calls
        /// GetDistribuationSaleReturnDocWithDetails and has no isGood flag.
        /// </summary>
        public static DataSet GetDocWithDetailsDistribuation(string where)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleReturnHeader, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                // Quotes are doubled so the where text survives inside the @WhereClose literal.
                SqlDataAdapter dataAdapter = new SqlDataAdapter("EXEC GetDistribuationSaleReturnDocWithDetails @WhereClose = '" + where.Replace("'", "''") + "'", sqlConnection);

                DataSet dataSet = new DataSet();
                dataAdapter.Fill(dataSet);
                return dataSet;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetDocWithDetailsDistribuation", e, true);
                return null;
            }
        }

        #endregion

        #region GetBeforReturnCount

        /// <summary>
        /// Returns the total quantity of one good already returned against one sale, summed over
        /// every return document of that sale.
        /// </summary>
        public static decimal GetBeforReturnCount(Guid saleHeaderID, Guid goodID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                // Return headers are joined to their sale header and to their detail rows. The
                // filter is on the sale header ID and the good ID.
                SqlDataAdapter dataAdapter =
                    new SqlDataAdapter("SELECT   SUM(dbo.tblSaleReturnDetailDocs.[Count]) AS TC " +
                                       "FROM     dbo.tblSaleReturnHeaderDocs " +
                                       "INNER JOIN dbo.tblSaleHeaderDocs ON dbo.tblSaleReturnHeaderDocs.SaleHeaderID = dbo.tblSaleHeaderDocs.HeaderID " +
                                       "INNER JOIN dbo.tblSaleReturnDetailDocs ON dbo.tblSaleReturnHeaderDocs.SaleReturnHID = dbo.tblSaleReturnDetailDocs.HeaderID " +
                                       "WHERE dbo.tblSaleHeaderDocs.HeaderID = '" + saleHeaderID + "' AND  dbo.tblSaleReturnDetailDocs.GoodID = '" + goodID + "'",
                    sqlConnection);

                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                // SUM over no matching rows yields one row holding DBNull, which is not null, so
                // this branch still runs; its text is empty, TryParse fails and 0 is returned.
                // With returns of 2 and 1.5 of the good, the result is 3.5.
                if (dataTable.Rows.Count > 0 && dataTable.Rows[0]["TC"] != null)
                {
                    decimal cnt;
                    decimal.TryParse(dataTable.Rows[0]["TC"].ToString(), out cnt);

                    return cnt;
                }
                else
                    return decimal.Zero;
            }
            catch (Exception e)
            {
                // On error the result is zero, the same value as when nothing has been returned.
                LogExceptions.LogThis(_className, "GetDocByDateWithDetails", e, true);
                return decimal.Zero;
            }
        }

        #endregion

        #region ConCheque And SaleReturnDoc

        /// <summary>
        /// Links a return document to a paid cheque and a received cheque through
        /// InsertConChequeAndSaleReturnDoc. Nothing is returned: errors are logged and not
        /// rethrown, so the caller cannot tell whether the link was written.
        /// </summary>
        public static void InsertConChequeAndSaleReturnDoc(Guid saleReturnHeaderID, Guid payChequeID, Guid getChequeID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand sqlCommand = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertConChequeAndSaleReturnDoc]"
                };

                #region Parameters

                #region Input

                sqlCommand.Parameters.Add(
                    new SqlParameter(ConChequeAndSaleReturnDocFields.SaleReturnDocID.ToString(), saleReturnHeaderID));
                sqlCommand.Parameters.Add(
                    new SqlParameter(ConChequeAndSaleReturnDocFields.PayChequeID.ToString(), payChequeID));
                sqlCommand.Parameters.Add(
                    new SqlParameter(ConChequeAndSaleReturnDocFields.GetChequeID.ToString(), getChequeID));

                #endregion

                #endregion

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                // The scalar result is not read; only the insert performed by the procedure
                // matters.
                sqlCommand.ExecuteScalar();
                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "InsertConChequeAndSaleReturnDoc", e, true);
            }
        }

        /// <summary>
        /// Returns true when at least one return header refers to the sale. Returns false on a zero
        /// count, on unparsable output or on any error.
        /// </summary>
        public static bool IsReturn(Guid saleHeaderID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter dataAdapter =
                    new SqlDataAdapter("SELECT COUNT(*) FROM tblSaleReturnHeaderDocs WHERE SaleHeaderID = '" + saleHeaderID + "'", sqlConnection);

                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    int cnt;
                    // The single COUNT(*) cell is parsed from its text; a failed parse leaves cnt
                    // at 0.
                    int.TryParse(dataTable.Rows[0][0].ToString(), out cnt);
                    if (cnt > 0)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "SaleInvoiceIsReturned", e, true);
                return false;
            }
        }

        /// <summary>
        /// Returns all cheque link rows for one return document, or null on error.
        /// </summary>
        public static DataTable GetCheques(Guid headerID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM tblConChequeAndSaleReturnDoc WHERE [" + ConChequeAndSaleReturnDocFields.SaleReturnDocID + "] = '" + headerID + "'", sqlConnection);

                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetCheques", e, true);
                return null;
            }
        }

        #endregion

        #region SetGrid

        /// <summary>
        /// Shows header rows with their detail rows nested under them. When the user lacks select
        /// permission, the grid is hidden and the label shown instead. The two flags decide whether
        /// the sale-invoice and cheque link columns appear. ds is changed here: columns are added
        /// to its first table and a relation named dr1 is added to the set.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataSet ds, bool showSaleInvoiceColumn, bool showChequeColumn)
        {
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleReturnHeader, UserAllowsEnum.AllowSelect, _sectionName))
            {
                lblNotPermissionForUsers.Visible = true;
                extendedGridEXView1.Visible = false;
                return;
            }

            lblNotPermissionForUsers.Visible = false;
            extendedGridEXView1.Visible = true;

            // Missing data empties the grid rather than failing later on the table lookups.
            if (ds == null || ds.Tables.Count < 2)
            {
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                return;
            }

            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

            DataTable dtMaster = ds.Tables[0];
            // Adds the text and link columns before binding, so the grid sees them when it builds
            // its structure.
            SetReturnMethodText(ref dtMaster);

            DataTable dtDetail = ds.Tables[1];
            // Decimal detail columns are converted to double before binding.
            ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dtDetail);


            // Links header SaleReturnHID to detail HeaderID, addressing the tables by the default
            // names Fill gives them.
            DataRelation relation = new DataRelation("dr1", ds.Tables["Table"].Columns[Fields.SaleReturnHID.ToString()],
                                    ds.Tables["Table1"].Columns[SaleReturnDetailClass.Fields.HeaderID.ToString()]);

            ds.Relations.Add(relation);

            //First
            extendedGridEXView1.MainGridEX.DataSource = null;
            // Clearing the source and retrieving the structure first drops the previous binding
            // before the new data is attached.
            extendedGridEXView1.MainGridEX.RetrieveStructure(true);

            // Binds Table as the root and uses dr1 for the nested detail rows.
            extendedGridEXView1.SetDataSource(ds, "Table", "dr1",true);

            //SetColumns
            if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
            {
                //Set All Hidden
                foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    // Column setup runs only when no saved layout is set. Every root column is
                    // hidden first. Integer and long columns are right-aligned and, except the
                    // document number, get thousands separators: 1250000 shows as 1,250,000, while
                    // document number 1250 stays 1250.
                    if (column.Type == typeof(long) || column.Type == typeof(int))
                    {
                        column.TextAlignment = TextAlignment.Far;
                        if (column.Key != Fields.SaleReturnDocNumber.ToString())
                        {
                            column.FormatMode = Janus.Windows.GridEX.FormatMode.UseIFormattable;
                            column.FormatString = "{0:#,#}";
                        }
                    }
                    column.Visible = false;
                }


                // colPosition advances only for columns that exist, so visible columns are packed
                // without gaps. The order is number, date, customer, total, return method,
                // description, cash, user, then the optional links.
                int colPosition = 0;

                // Each block below is skipped when the procedure's result lacks that column.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SaleReturnDocNumber.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SaleReturnDocNumber.ToString()].Caption = "شماره سند";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SaleReturnDocNumber.ToString()].Position = colPosition;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SaleReturnDocNumber.ToString()].Visible = true;
                    colPosition++;
                }


                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Caption = "تاریخ";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Position = colPosition;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Visible = true;
                    colPosition++;
                }

                // The customer, cash and user name columns are looked up by other classes' field
                // enums, so those names must match the procedure's header columns.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Caption = "مشتری";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Position = colPosition;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Visible = true;
                    colPosition++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()].Caption = "جمع کل";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()].Position = colPosition;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()].Visible = true;
                    colPosition++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ReturnMethodText.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ReturnMethodText.ToString()].Caption = "نحوه بازگشت مبلغ";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ReturnMethodText.ToString()].Position = colPosition;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ReturnMethodText.ToString()].Visible = true;
                    colPosition++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = colPosition;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                    colPosition++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Caption = "صندوق";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Position = colPosition;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Visible = true;
                    colPosition++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Position = colPosition;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Visible = true;
                    colPosition++;
                }

                // Shown only when the caller asks for it, and rendered as a link;
                // SetReturnMethodText fills its text in every row.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowSaleDoc.ToString()] != null
                    && showSaleInvoiceColumn)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowSaleDoc.ToString()].Caption = "مشاهده فاکتور فروش";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowSaleDoc.ToString()].Position = colPosition;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowSaleDoc.ToString()].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowSaleDoc.ToString()].ColumnType = ColumnType.Link;
                    colPosition++;
                }

                // Also caller-controlled; only rows with a cheque amount above zero carry link
                // text.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()] != null
                    && showChequeColumn)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Caption = "مشاهده چک (ها)";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Position = colPosition;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].ColumnType = ColumnType.Link;
                    colPosition++;
                }

                // Detail columns are set up only if the relation produced a child table; positions
                // restart at 0 for them.
                if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                {

                    //Set All Hidden
                    foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                    {
                        if ((column.Type == typeof(long) || column.Type == typeof(int)))
                        {
                            column.FormatMode = FormatMode.UseIFormattable;
                            column.TextAlignment = TextAlignment.Far;
                            column.FormatString = "{0:#,#}";
                        }
                        column.Visible = false;
                    }

                    colPosition = 0;
                    //code
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodCode.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodCode.ToString()].Caption = "کد کالا";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodCode.ToString()].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodCode.ToString()].Width = 100;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodCode.ToString()].Visible = true;
                        colPosition++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()].Width = 200;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()].Visible = true;
                        colPosition++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreClass.Fields.StoreName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreClass.Fields.StoreName.ToString()].Caption = "انبار";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreClass.Fields.StoreName.ToString()].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreClass.Fields.StoreName.ToString()].Visible = true;
                        colPosition++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleReturnDetailClass.Fields.Count.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleReturnDetailClass.Fields.Count.ToString()].Caption = "تعداد";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleReturnDetailClass.Fields.Count.ToString()].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleReturnDetailClass.Fields.Count.ToString()].Visible = true;
                        colPosition++;
                    }

                    // Price is looked up by a literal name rather than an enum member.
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Price"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Price"].Caption = "فی";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Price"].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Price"].Visible = true;
                        colPosition++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleReturnDetailClass.Fields.Amount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleReturnDetailClass.Fields.Amount.ToString()].Caption = "جمع";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleReturnDetailClass.Fields.Amount.ToString()].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleReturnDetailClass.Fields.Amount.ToString()].Visible = true;
                        colPosition++;
                    }
                }

                // Automatic resizing is turned off and columns are sized once to their headers.
                // The document number width is set to 120 afterwards, so it overrides that sizing.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SaleReturnDocNumber.ToString()] != null)
                {
                    // Header rows are sorted by document number.
                    extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SaleReturnDocNumber.ToString()]);
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SaleReturnDocNumber.ToString()].Width = 120;
                }
            }
        }

        /// <summary>
        /// Adds and fills three display columns on the header table: the return-method text, a link
        /// text for the sale invoice and, where a cheque amount exists, a link text for cheques.
        /// Columns that already exist are reused, so it can run on a table that already has them.
        /// </summary>
        private static void SetReturnMethodText(ref DataTable dt)
        {
            try
            {
                if (dt == null)
                    return;
                // FromApplication is true only while this method runs; the finally block sets it
                // back to false even when a row throws.
                CheckUserPermission.FromApplication = true;
                if (dt.Columns[Fields.ReturnMethodText.ToString()] == null)
                    dt.Columns.Add(Fields.ReturnMethodText.ToString(), typeof(string));
                if (dt.Columns[Fields.ShowSaleDoc.ToString()] == null)
                    dt.Columns.Add(Fields.ShowSaleDoc.ToString(), typeof(string));
                if (dt.Columns[Fields.ShowCheque.ToString()] == null)
                    dt.Columns.Add(Fields.ShowCheque.ToString(), typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The cash name and branch account number texts feed the method text; a DBNull
                    // becomes an empty string.
                    string returnFromCash = dt.Rows[i]["ReturnFromCash"].ToString();
                    string returnFromBranch = dt.Rows[i][BranchClass.Fields.AccountNumber.ToString()].ToString();

                    long returnCash;
                    // Each amount that is missing or not a whole number parses to 0.
                    long.TryParse(dt.Rows[i][Fields.ReturnAmountFromCash.ToString()].ToString(), out returnCash);

                    long returnBranch;
                    long.TryParse(dt.Rows[i][Fields.ReturnAmountFromBranch.ToString()].ToString(), out returnBranch);

                    long returnByCheque;
                    long.TryParse(dt.Rows[i][Fields.ReturnByCheque.ToString()].ToString(), out returnByCheque);

                    long returnByCredit;
                    long.TryParse(dt.Rows[i][Fields.ReturnByCredit.ToString()].ToString(), out returnByCredit);

                    long returnByDiscount;
                    long.TryParse(dt.Rows[i][Fields.ReturnByDiscount.ToString()].ToString(), out returnByDiscount);

                    // Rows with no cheque amount keep ShowCheque empty, so they show no cheque
                    // link.
                    if (returnByCheque > 0)
                    {
                        dt.Rows[i][Fields.ShowCheque.ToString()] = "مشاهده چک (ها)";
                    }

                    dt.Rows[i][Fields.ShowSaleDoc.ToString()] = "مشاهده فاکتور فروش";

                    // GetPayMethodText builds the text from the five amounts and the two source
                    // names.
                    string payMethod = ValvoToUtilityClass.GetPayMethodText(returnCash, returnBranch, returnByCheque, returnByCredit,
                            returnFromCash, returnFromBranch, returnByDiscount);

                    dt.Rows[i][Fields.ReturnMethodText.ToString()] = payMethod;
                }


            }
            catch (Exception ex)
            {
                // Errors are only logged: rows after the failing one stay without text, and
                // SetGrid still binds the table.
                LogExceptions.LogThis(_className, "SetReturnMethodText", ex, true);
            }
            finally
            {
                CheckUserPermission.FromApplication = false;
            }
        }

        #endregion
    }
}
