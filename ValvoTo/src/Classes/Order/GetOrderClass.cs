/*
 * Reads and writes rows of tblGetOrder for a desktop UI. Each write method checks the current
 * user's permission, then calls a stored procedure. The procedure parameter names come from the
 * Fields names, plus session values for account year, user and cash. A return code of -1 is read
 * as failure, and the procedure's error text is copied into the MethodReturn. Insert can also post
 * a MoeinClass entry and raise a CS record's credit. Read methods fill a DataTable from a shared
 * join query, or return null when permission is denied or an exception occurs. SetGrid chooses one
 * of these tables and lays out its columns once per grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Users;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Cash;

namespace ValvoTo.Classes.Order
{
    /// <summary>
    /// All members are static, so the range fields below are shared by every caller in the process.
    /// </summary>
    public class GetOrderClass
    {
        /// <summary>
        /// Passed as the class label to LogExceptions.LogThis in each catch block, together with
        /// the method's name.
        /// </summary>
        readonly static string _className = ClassesNameEnum.GetOrder.ToString();
        /// <summary>
        /// The section label handed to CheckPermission by most methods here. GetOrderDocs passes
        /// its own Persian label instead.
        /// </summary>
        const string _sectionName = "دریافت حواله";
        /// <summary>
        /// Together with _end, records the start of the last range GetOrderDocs queried. Both start
        /// at 0.
        /// </summary>
        static long _start;
        static long _end;
        /// <summary>
        /// Read by GetOrderDocs, both in its refresh test and as its return value when no refresh
        /// is needed.
        /// </summary>
        static DataTable _dtGetOrderDocs;
        /// <summary>
        /// The names of these members are used as stored procedure parameter names and as grid
        /// column keys, via ToString(). The numeric values are not read anywhere in this class, so
        /// gaps in the numbering have no effect here.
        /// </summary>
        public enum Fields
        {
            GetOrderID = 1,
            OrderNumber = 2,
            CSID = 4,
            Amount = 5,
            DestinationBranch = 7,
            Date = 8,
            Description = 9,
            AccountYearID = 10,
            UserID = 11,
            CourierID = 13,
            PersonnelID = 14,
            CashID = 15
        }
        /// <summary>
        /// Inserts one row through InsertGetOrder and returns the new GetOrderID in InsertedRowID.
        /// The generated order number is written to strDocNumber. When insertMoein is true and the
        /// order number is positive, it also posts a ledger entry and may update the CS credit. A
        /// denied permission returns WorkProperly false with no message and never opens a
        /// connection.
        /// </summary>
        public static MethodReturn Insert(Guid csID, Guid courierID, Guid personnelID, long amount, Guid destinationBranch, DateTime date, string description, bool insertMoein, long salePrice, ref string strDocNumber)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                // A new connection per call. It is closed on the normal path at the end of the try
                // block.
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertGetOrder]"
                };
                // Each parameter name must match the stored procedure's parameter exactly.
                // Renaming a Fields member therefore changes the SQL call as well.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), personnelID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.DestinationBranch.ToString(), destinationBranch));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // Account year, user and cash are taken from session-wide static state, not from
                // the arguments. They must be selected before calling.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), CashClass.SelectedCash));
                // GetOrderID and OrderNumber are produced by the procedure and read back after
                // ExecuteNonQuery.
                SqlParameter paramGetOrderID = sqlCommand.Parameters.Add(Fields.GetOrderID.ToString(), SqlDbType.UniqueIdentifier);
                paramGetOrderID.Direction = ParameterDirection.Output;
                SqlParameter paramOrderNumber = sqlCommand.Parameters.Add(Fields.OrderNumber.ToString(), SqlDbType.BigInt);
                paramOrderNumber.Direction = ParameterDirection.Output;
                // Error text is capped at 2000 characters. It is only read when the return code is
                // -1.
                SqlParameter paramError = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                paramError.Direction = ParameterDirection.Output;
                // ReturnValue carries the procedure's RETURN code. -1 is treated as failure.
                SqlParameter paramReturn = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                paramReturn.Direction = ParameterDirection.ReturnValue;
                // The connection was just created, so this check always opens it. The same guard
                // appears in every write method.
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                sqlCommand.ExecuteNonQuery();
                // If the return value is null, WorkProperly keeps whatever default MethodReturn
                // gives it.
                if (paramReturn.Value != null)
                {
                    int intRetunValue;
                    // If TryParse fails, intRetunValue becomes 0. That is not -1, so the success
                    // branch is taken.
                    int.TryParse(paramReturn.Value.ToString(), out intRetunValue);
                    //-1 - SP error -----> Insert Error
                    if (intRetunValue == -1)
                    {
                        // The message is only set when the procedure supplied one. Otherwise
                        // Message stays as MethodReturn left it.
                        if (paramError.Value != null)
                        {
                            methodReturn.Message = paramError.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else if (paramGetOrderID.Value != null && paramGetOrderID.Value is Guid)
                    {
                        // Success requires the output ID to be a real Guid. A DBNull output falls
                        // through to the final else and is reported as failure.
                        methodReturn.InsertedRowID = (Guid)paramGetOrderID.Value;
                        methodReturn.WorkProperly = true;
                        // Set before the insertMoein test, so the caller receives the order number
                        // even when no ledger entry is posted.
                        strDocNumber = paramOrderNumber.Value.ToString();
                        //Insert Moein
                        if (insertMoein)
                        {
                            // Stays 0 unless the output parses to a number. A zero or unparsed
                            // order number skips the ledger entry and the credit update.
                            long orderNumber = 0;
                            if (paramOrderNumber.Value != null)
                            {
                                long.TryParse(paramOrderNumber.Value.ToString(), out orderNumber);
                            }
                            if (orderNumber > 0)
                            {
                                // new Guid() equals Guid.Empty. If all three party IDs are empty,
                                // InsertMoein receives DBTables.None and an empty table ID.
                                Guid tableID = new Guid();
                                DBTables sentDBTable = DBTables.None;
                                // The three checks run in order, and each non-empty ID overwrites
                                // the previous choice. Personnel therefore beats Courier, and
                                // Courier beats CS. For example, passing both csID and personnelID
                                // posts against Personnel.
                                if (csID != Guid.Empty)
                                {
                                    sentDBTable = DBTables.CS;
                                    tableID = csID;
                                }
                                if (courierID != Guid.Empty)
                                {
                                    sentDBTable = DBTables.Courier;
                                    tableID = courierID;
                                }
                                if (personnelID != Guid.Empty)
                                {
                                    sentDBTable = DBTables.Personnel;
                                    tableID = personnelID;
                                }
                                // The ledger entry uses the new row's ID and order number, so it
                                // can be linked back to this order.
                                InsertMoein(sentDBTable, tableID, methodReturn.InsertedRowID, orderNumber, amount, destinationBranch);
                                // The credit update runs only when CS was the chosen party, which
                                // means courierID and personnelID were both empty. Its result is
                                // not checked, and it does not change methodReturn.
                                if (sentDBTable == DBTables.CS)
                                {
                                    // With no sale price, the whole amount is credited.
                                    if (salePrice == 0)
                                    {
                                        CSClass.UpdateCustomerCreditAfterGetMoney(csID, amount);
                                    }
                                    else
                                    {
                                        // Only the part above salePrice is credited. For example,
                                        // amount 1,000,000 with salePrice 400,000 credits 600,000.
                                        // With salePrice 1,200,000 the difference is negative and
                                        // nothing is credited.
                                        if (amount - salePrice > 0)
                                        {
                                            CSClass.UpdateCustomerCreditAfterGetMoney(csID, amount - salePrice);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Covers a non-(-1) return code when the procedure produced no Guid ID.
                        methodReturn.WorkProperly = false;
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
                // The caller receives the exception text in Message. The exception is not
                // rethrown.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }
        /// <summary>
        /// Updates the row named by getOrderID through UpdateGetOrder. It takes the same fields as
        /// Insert but does not touch MoeinClass or CS credit. The courierD argument is sent as the
        /// CourierID parameter.
        /// </summary>
        public static MethodReturn Update(Guid getOrderID, Guid csID, Guid courierD, Guid personnelID, long amount, Guid destinationBranch, DateTime date, string description)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // Permission is checked against AllowUpdate. A denial returns WorkProperly false
                // with no message.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateGetOrder]"
                };
                // The row ID comes first here. In Insert, the procedure generates it as an output
                // instead.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.GetOrderID.ToString(), getOrderID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierD));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), personnelID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.DestinationBranch.ToString(), destinationBranch));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // As in Insert, account year, user and cash come from current session state, so an
                // update also stamps the row with the user and cash selected now.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), CashClass.SelectedCash));
                SqlParameter paramError = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                paramError.Direction = ParameterDirection.Output;
                SqlParameter paramReturn = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                paramReturn.Direction = ParameterDirection.ReturnValue;
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                sqlCommand.ExecuteNonQuery();
                // The logic matches Insert: -1 means failure with the procedure's error text. Any
                // other value, including an unparsable one read as 0, counts as success.
                if (paramReturn.Value != null)
                {
                    int intRetunValue;
                    int.TryParse(paramReturn.Value.ToString(), out intRetunValue);
                    //-1 - SP error -----> Update Error
                    if (intRetunValue == -1)
                    {
                        if (paramError.Value != null)
                        {
                            methodReturn.Message = paramError.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // The same ID is echoed back in InsertedRowID, so callers can treat Insert
                        // and Update results alike.
                        methodReturn.InsertedRowID = getOrderID;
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
                LogExceptions.LogThis(_className, "Update", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }
        /// <summary>
        /// Calls UpdateCSGetOrder with a row ID and a new CS ID. Unlike the other write methods, it
        /// performs no permission check and reads no return code.
        /// </summary>
        public static MethodReturn UpdateCS(Guid csID, Guid getOrderDocID)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateCSGetOrder]"
                };
                // Note the argument order. csID comes first in the method signature but is added
                // second here.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.GetOrderID.ToString(), getOrderDocID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                sqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }
                // Success here means only that ExecuteNonQuery did not throw.
                methodReturn.WorkProperly = true;
                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdateCS", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }
        /// <summary>
        /// Deletes one row through DeleteGetOrder. Passing checkPermission false skips the
        /// AllowDelete check entirely, so the row is deleted for any user.
        /// </summary>
        public static MethodReturn Delete(Guid getOrderID, bool checkPermission)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // Short-circuit evaluation means CheckPermission is called only when
                // checkPermission is true.
                if (checkPermission && !CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[DeleteGetOrder]",
                    Parameters = 
                    {
                        new SqlParameter("GetOrderID", getOrderID)
                    }
                };
                // The ReturnValue and Error parameters are added after the row ID. The output
                // logic matches Insert and Update.
                SqlParameter paramReturn = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                paramReturn.Direction = ParameterDirection.ReturnValue;
                SqlParameter paramError = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                paramError.Direction = ParameterDirection.Output;
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                sqlCommand.ExecuteNonQuery();
                // A null return value leaves WorkProperly at its MethodReturn default.
                if (paramReturn.Value != null)
                {
                    int intRetunValue;
                    int.TryParse(paramReturn.Value.ToString(), out intRetunValue);
                    //-1 - SP error -----> Delete Error
                    if (intRetunValue == -1)
                    {
                        if (paramError.Value != null)
                        {
                            methodReturn.Message = paramError.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // Any code other than -1 counts as a successful delete, even if no row
                        // matched.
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
                LogExceptions.LogThis(_className, "Delete", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Posts one MoeinClass entry for a new order. The label ends with the order number, so
        /// order 57 produces a label ending in " 57". The amount, table kind, table ID, document
        /// type and destination branch are passed by position, with the fixed values 0, 0,
        /// Guid.Empty and true filled in.
        /// </summary>
        static void InsertMoein(DBTables dbTable, Guid tableID, Guid orderDocID, long orderDocNumber, long amount, Guid destinationBranch)
        {
            // dbTable is cast to int, so DBTables.None is sent as its numeric value when no party
            // ID was given.
            MoeinClass.Insert("بابت (دریافت حواله) به شماره ثبت " + orderDocNumber.ToString(), amount, 0, (int)dbTable, tableID, (int)DocTypes.GetOrderDocID, orderDocID, 0, Guid.Empty, destinationBranch, true);
        }
        /// <summary>
        /// Counts every row in tblGetOrder with no permission check and no filter on account year.
        /// </summary>
        public static long GetAllOrderCount()
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // COUNT(*) always yields exactly one row, so the else branch below is only a
                // guard.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT COUNT(*) FROM tblGetOrder", sqlConnection);
                DataTable dtbl = new DataTable();
                sqlDataAdapter.Fill(dtbl);
                if (dtbl.Rows.Count > 0)
                {
                    long longCount;
                    // If the value does not parse, longCount stays 0.
                    long.TryParse(dtbl.Rows[0][0].ToString(), out longCount);
                    return longCount;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // An error also returns 0, so callers cannot tell a failure from an empty table.
                LogExceptions.LogThis(_className, "GetAllOrderCount", ex, true);
                return 0;
            }
        }
        /// <summary>
        /// Returns every row joined with bank, branch, user and party names. It returns null when
        /// select permission is denied or the query throws.
        /// </summary>
        public static DataTable GetAllGetOrder()
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The bank is joined through the branch: a RIGHT JOIN of tblBank to tblBankBranch
                // is nested inside the LEFT JOIN on DestinationBranch. A row with no matching
                // branch gets null AccountNumber and BankName. FullName joins the CS, courier and
                // personnel name pairs, with ISNULL turning each missing part into ''. A CS-only
                // row with Name A and LName B therefore yields "A B" followed by two single spaces
                // from the empty pairs.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT    dbo.tblGetOrder.*, dbo.tblBankBranch.AccountNumber, dbo.tblBank.BankName, dbo.tblUsers.UserName, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') + ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') AS FullName FROM      dbo.tblGetOrder LEFT OUTER JOIN dbo.tblCourier ON dbo.tblGetOrder.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN dbo.tblPersonnel ON dbo.tblGetOrder.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN dbo.tblBank RIGHT OUTER JOIN dbo.tblBankBranch ON dbo.tblBank.BankID = dbo.tblBankBranch.BankID ON dbo.tblGetOrder.DestinationBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN dbo.tblCS ON dbo.tblGetOrder.CSID = dbo.tblCS.CSID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblGetOrder.UserID = dbo.tblUsers.UserID", sqlConnection);
                DataTable dtbl = new DataTable();
                sqlDataAdapter.Fill(dtbl);
                return dtbl;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllGetOrder", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Same query as the parameterless overload, with the where text appended after a space.
        /// </summary>
        public static DataTable GetAllGetOrder(string where)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The where argument is appended verbatim, so it must include its own WHERE or
                // ORDER BY keyword. It must also qualify any column name shared by the joined
                // tables.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT    dbo.tblGetOrder.*, dbo.tblBankBranch.AccountNumber, dbo.tblBank.BankName, dbo.tblUsers.UserName, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') + ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') AS FullName FROM      dbo.tblGetOrder LEFT OUTER JOIN dbo.tblCourier ON dbo.tblGetOrder.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN dbo.tblPersonnel ON dbo.tblGetOrder.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN dbo.tblBank RIGHT OUTER JOIN dbo.tblBankBranch ON dbo.tblBank.BankID = dbo.tblBankBranch.BankID ON dbo.tblGetOrder.DestinationBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN dbo.tblCS ON dbo.tblGetOrder.CSID = dbo.tblCS.CSID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblGetOrder.UserID = dbo.tblUsers.UserID " + where, sqlConnection);
                DataTable dtbl = new DataTable();
                sqlDataAdapter.Fill(dtbl);
                return dtbl;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllGetOrder", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Returns order rows for the start..end range by executing the stored procedure
        /// GetOrderDocsRange. Null is returned on denied permission or error.
        /// </summary>
        public static DataTable GetOrderDocs(long start, long end, bool force)
        {
            try
            {
                // This check uses its own Persian section label, not _sectionName.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder, UserAllowsEnum.AllowSelect, "اسناد دریافت حواله"))
                {
                    return null;
                }
                // The procedure runs when the stored table is null, when either bound differs from
                // the last request, or when force is true. Otherwise _dtGetOrderDocs is returned.
                if (_dtGetOrderDocs == null || _start != start || _end != end || force)
                {
                    _start = start;
                    _end = end;
                    // Both bounds are written as quoted text into the EXEC statement. For example,
                    // start 10 and end 20 give @Start = '10' and @End = '20'.
                    string q = @"EXEC GetOrderDocsRange @Start = '" + start.ToString() + "', @End = '" + end.ToString() + "'";
                    SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(q, sqlConnection);
                    DataTable dtbl = new DataTable();
                    sqlDataAdapter.Fill(dtbl);
                    // The filled table is returned directly. Only _start and _end are updated on
                    // this path.
                    return dtbl;
                }
                // Reached only when a table is already held, the range matches the last call, and
                // force is false.
                return _dtGetOrderDocs;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetOrderDocs", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Returns the joined row or rows whose GetOrderID equals the given ID. Null is returned on
        /// denied permission or error.
        /// </summary>
        public static DataTable GetGetOrder(Guid getOrderID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The Guid is formatted with its default hyphenated text form inside quotes, and
                // SQL Server converts it for the comparison.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT    dbo.tblGetOrder.*, dbo.tblBankBranch.AccountNumber, dbo.tblBank.BankName, dbo.tblUsers.UserName, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') + ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') AS FullName FROM      dbo.tblGetOrder LEFT OUTER JOIN dbo.tblCourier ON dbo.tblGetOrder.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN dbo.tblPersonnel ON dbo.tblGetOrder.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN dbo.tblBank RIGHT OUTER JOIN dbo.tblBankBranch ON dbo.tblBank.BankID = dbo.tblBankBranch.BankID ON dbo.tblGetOrder.DestinationBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN dbo.tblCS ON dbo.tblGetOrder.CSID = dbo.tblCS.CSID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblGetOrder.UserID = dbo.tblUsers.UserID WHERE tblGetOrder.GetOrderID = '" + getOrderID + "'", sqlConnection);
                DataTable dtbl = new DataTable();
                sqlDataAdapter.Fill(dtbl);
                return dtbl;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetGetOrder", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Same join with caller-supplied trailing SQL. This matches GetAllGetOrder(string) but is
        /// kept as a separate entry point.
        /// </summary>
        public static DataTable GetGetOrder(string where)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // As in GetAllGetOrder(string), the where text is appended after a space and must
                // carry its own keyword.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT    dbo.tblGetOrder.*, dbo.tblBankBranch.AccountNumber, dbo.tblBank.BankName, dbo.tblUsers.UserName, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') + ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') AS FullName FROM      dbo.tblGetOrder LEFT OUTER JOIN dbo.tblCourier ON dbo.tblGetOrder.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN dbo.tblPersonnel ON dbo.tblGetOrder.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN dbo.tblBank RIGHT OUTER JOIN dbo.tblBankBranch ON dbo.tblBank.BankID = dbo.tblBankBranch.BankID ON dbo.tblGetOrder.DestinationBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN dbo.tblCS ON dbo.tblGetOrder.CSID = dbo.tblCS.CSID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblGetOrder.UserID = dbo.tblUsers.UserID " + where, sqlConnection);
                DataTable dtbl = new DataTable();
                sqlDataAdapter.Fill(dtbl);
                return dtbl;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetGetOrder", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Lists the distinct values of one tblGetOrder column, with no permission check.
        /// </summary>
        public static DataTable GetDistinct(Fields field)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The enum name is placed in square brackets as the column name, so the chosen
                // Fields member must name a real tblGetOrder column.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT DISTINCT [" + field.ToString() + "] FROM tblGetOrder", sqlConnection);
                DataTable dtbl = new DataTable();
                sqlDataAdapter.Fill(dtbl);
                return dtbl;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetDistinct", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Fills the grid and shows it when the user has select permission. Otherwise it hides the
        /// grid and shows the permission label. Column layout is applied only once, while
        /// LayoutIsSet is false.
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, System.Windows.Forms.Label lblNotPermissionForUsers,
            long start, long end, bool selectAll, bool forceRefresh, bool useSentDT, DataTable sentDT)
        {
            // This uses the CheckPermission overload that returns a permissions object. The data
            // methods called below still run their own AllowSelect checks.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                DataTable dataSourceDT;
                // The data source is chosen in this order: sentDT when useSentDT is true,
                // otherwise all rows when selectAll is true, otherwise the start..end range.
                // forceRefresh matters only in the last case.
                if (useSentDT)
                {
                    dataSourceDT = sentDT;
                }
                else
                {
                    // If the chosen loader returns null, that null is passed straight to
                    // SetDataSource.
                    if (selectAll)
                    {
                        dataSourceDT = GetAllGetOrder();
                    }
                    else
                    {
                        dataSourceDT = GetOrderDocs(start, end, forceRefresh);
                    }
                }
                // Binding happens on every call. The column setup below runs only on the first
                // binding that leaves LayoutIsSet false.
                extendedGridEXView1.SetDataSource(dataSourceDT, true);
                // RootTable can be null, for example when no table was bound. In that case the
                // layout is skipped.
                if (!extendedGridEXView1.LayoutIsSet)
                {
                    if (extendedGridEXView1.MainGridEX.RootTable != null)
                    {
                        // Every column is hidden first. Only the columns named below are shown
                        // again, so any other column returned by the join stays hidden.
                        foreach (Janus.Windows.GridEX.GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                        {
                            // Integer columns are centred and shown with thousand separators, so
                            // 1234567 displays as 1,234,567. With the "#,#" format, a value of 0
                            // displays as an empty cell.
                            if (column.Type == typeof(long) || column.Type == typeof(int))
                            {
                                column.FormatMode = Janus.Windows.GridEX.FormatMode.Custom;
                                column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                                // OrderNumber keeps its plain digits, so order 1234 displays as
                                // 1234 rather than 1,234.
                                if (column.Key != Fields.OrderNumber.ToString())
                                {
                                    column.FormatString = "{0:#,#}";
                                }
                            }
                            // This runs for every column, not just integer ones.
                            column.Visible = false;
                        }
                        // position counts only the columns actually found. For example, if
                        // BankName is absent, AccountNumber takes position 3 instead of 4.
                        int position = 0;
                        // Each block sets a Persian caption, puts the column in the next position
                        // and shows it. A missing column is skipped without shifting the others.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()].Caption = "شماره ثبت";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()].Visible = true;
                            position++;
                        }
                        // FullName is looked up through CSClass.Fields, so the join query's alias
                        // must match that enum name.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Caption = "طرف حساب";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Caption = "مبلغ";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()].Caption = "بانک";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.AccountNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.AccountNumber.ToString()].Caption = "شماره حساب";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.AccountNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.AccountNumber.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Caption = "تاریخ";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Visible = true;
                            position++;
                        }
                        // Auto-sizing runs after captions are set, so widths fit both the data and
                        // the new caption text.
                        extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                        extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithCaption;
                        extendedGridEXView1.MainGridEX.AutoSizeColumns();
                        // The default sort by OrderNumber and the fixed width are applied after
                        // auto-sizing. The 90 therefore overrides the computed width for that
                        // column only.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()]);
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()].Width = 90;
                        }
                    }
                }
            }
            else
            {
                // Without permission, no data is loaded and the grid keeps whatever it showed
                // before.
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }
        }
    }
}
