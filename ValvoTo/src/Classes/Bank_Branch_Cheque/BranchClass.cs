/*
 * Provides static data-access helpers for bank branch rows in tblBankBranch and the stored
 * procedures around it. Insert, Update and Delete first ask CheckUserPermission for the matching
 * right, then run a stored procedure or SQL text and report the outcome in a MethodReturn. Insert
 * can also create an opening ledger entry through MoeinClass and write that entry's ID back with
 * InsertFirstAccountMoeinID. The read helpers return a DataTable, a single value, or a fallback
 * (null, empty string, Guid.Empty or 0) when permission is denied, no row matches or an exception
 * is logged. IncreaseAmount and DecreaseAmount change the Account column and then raise the static
 * BankAmountChanged event, which is the only state shared between calls. Each method opens its own
 * SqlConnection, so the methods can be called in any order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;

namespace ValvoTo.Classes.Bank_Branch_Cheque
{
    public class BranchClass
    {
        // Fields
        #region Fields
        public enum Fields
        {
            /// <summary>
            /// Member names double as tblBankBranch column names and as stored-procedure parameter
            /// names, because every query and parameter name is built from ToString() of these
            /// members. Renaming a member therefore changes the SQL. The numeric values are not
            /// used by the code here.
            /// </summary>
            BranchID = 1,
            BankID = 2,
            BranchName = 3,
            Code = 4,
            Phone = 5,
            Fax = 6,
            BossName = 7,
            Address = 8,
            AccountNumber = 9,
            PersonName = 10,
            CartNumber = 11,
            Account = 12,
            Description = 13,
            LinkToDevice = 14,
            Active = 15,
            FirstAccountMoeinID = 16
        }
        
        /// <summary>
        /// Section label passed to every CheckPermission call in this class.
        /// </summary>
        private const string _sectionName = "شعبات";
        /// <summary>
        /// Class name recorded with each exception passed to LogExceptions.LogThis.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Bank_Branch.ToString();

        #endregion

        // Event Handlers
        #region Event Handlers

        public static event BankAmountChangedEventHandler BankAmountChanged;

        #endregion

        // Public Methods
        #region Public Methods
        public static MethodReturn Insert(string branchName, Guid bankID, long code, string phone, string fax,
            string bossName, string address, string accountNumber, string personName, string cartNumber, long account,
            string description, bool linkToDevice, bool active)
        {
            // Insert checks AllowInsert before any database work. A denied user gets WorkProperly
            // false with no Message set here.
            var result = new MethodReturn();
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowInsert, _sectionName))
            {
                result.WorkProperly = false;
                return result;
            }

            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);

                var cmd = new SqlCommand
                              {
                                  Connection = con,
                                  CommandType = CommandType.StoredProcedure,
                                  CommandText = "[dbo].[InsertBranch]",
                              };

                // Parameters are matched by name, so these names must equal the InsertBranch
                // procedure's parameter names. BranchID is not sent as input because it comes back
                // as an output.
                cmd.Parameters.Add(new SqlParameter(Fields.BranchName.ToString(), branchName));
                cmd.Parameters.Add(new SqlParameter(Fields.BankID.ToString(), bankID));
                cmd.Parameters.Add(new SqlParameter(Fields.Code.ToString(), code));
                cmd.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                cmd.Parameters.Add(new SqlParameter(Fields.Fax.ToString(), fax));
                cmd.Parameters.Add(new SqlParameter(Fields.BossName.ToString(), bossName));
                cmd.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                cmd.Parameters.Add(new SqlParameter(Fields.AccountNumber.ToString(), accountNumber));
                cmd.Parameters.Add(new SqlParameter(Fields.PersonName.ToString(), personName));
                cmd.Parameters.Add(new SqlParameter(Fields.CartNumber.ToString(), cartNumber));
                cmd.Parameters.Add(new SqlParameter(Fields.Account.ToString(), account));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                cmd.Parameters.Add(new SqlParameter(Fields.LinkToDevice.ToString(), linkToDevice));
                cmd.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));


                // The new branch's GUID is returned through this output parameter.
                var branchIDParameter = cmd.Parameters.Add(Fields.BranchID.ToString(), SqlDbType.UniqueIdentifier);
                branchIDParameter.Direction = ParameterDirection.Output;

                // On failure the procedure writes its message here, up to 2000 characters. It is
                // read only when the return value is -1.
                var errorParameter = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                errorParameter.Direction = ParameterDirection.Output;

                // Captures the procedure's RETURN value. -1 signals failure, and any other value
                // is treated as success.
                var spReturnValueParameter = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturnValueParameter.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }

                cmd.ExecuteNonQuery();

                if (spReturnValueParameter.Value != null)
                {
                    int returnValue;
                    // If the value cannot be parsed, returnValue stays 0, which counts as success.
                    // Example: a return of 0 goes to the else branch, and -1 goes to the error
                    // branch.
                    int.TryParse(spReturnValueParameter.Value.ToString(), out returnValue);
                    if (returnValue == -1)
                    {
                        if (errorParameter.Value != null)
                        {
                            result.Message = errorParameter.Value.ToString();
                        }
                        result.WorkProperly = false;

                    }
                    else
                    {
                        // The ID is copied only when it is a Guid. A DBNull output leaves
                        // InsertedRowID unset, while the insert is still reported as successful
                        // below.
                        if (branchIDParameter.Value != null && branchIDParameter.Value is Guid)
                        {
                            result.InsertedRowID = (Guid)branchIDParameter.Value;
                            #region حساب معین شعبه
                            // An opening balance is recorded only for a positive account amount,
                            // so 0 or a negative amount skips the ledger entry. Example: account
                            // 5000 creates a MoeinClass entry for 5000 tied to the new branch ID
                            // and to DBTables.BankBranch.
                            if (account > 0)
                            {
                                var moeinResult = MoeinClass.Insert("موجودی ابتدای دوره", 0, account, (int)DBTables.BankBranch,
                                   result.InsertedRowID, 0,
                                   Guid.Empty, 0, Guid.Empty, Guid.Empty, false);
                                // The ledger ID is written back to the branch only if the entry
                                // succeeded and returned a non-empty ID. A failed ledger entry
                                // does not change the overall result to failure.
                                if (moeinResult.WorkProperly &&
                                    moeinResult.InsertedRowID != Guid.Empty)
                                {
                                    InsertFirstAccountMoeinID(result.InsertedRowID, moeinResult.InsertedRowID);
                                }
                            }
                            #endregion
                        }
                        result.WorkProperly = true;
                    }
                }
                // Reached on both success and the -1 failure path, so the connection is closed
                // before either result is returned.
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                return result;
            }
            catch (Exception exception)
            {
                // Any exception, including a failed Open or an error from the procedure raised as
                // SqlException, is logged, and its message is returned with WorkProperly false.
                LogExceptions.LogThis(_className, "Insert", exception, true);
                result.Message = exception.Message;
                result.WorkProperly = false;
                return result;
            }
        }
        public static MethodReturn Update(Guid branchID, Guid bankID, string branchName, long code, string phone, string fax, string bossName,
            string address, string accountNumber, string personName, string cartNumber, long account, string description,bool linkToDevice, bool active)
        {
            // Follows the same pattern as Insert, but uses UpdateBranch and requires AllowUpdate.
            // It sends BranchID as input instead of reading it back, and it makes no MoeinClass
            // call, so changing account here does not touch a ledger entry from this code.
            var result = new MethodReturn();
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowUpdate, _sectionName))
            {
                result.WorkProperly = false;
                return result;
            }
            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);

                var cmd = new SqlCommand
                              {
                                  Connection = con,
                                  CommandType = CommandType.StoredProcedure,
                                  CommandText = "[dbo].[UpdateBranch]",
                              };
                // Parameters are matched by name, so the order they are added in does not matter
                // to the procedure.
                cmd.Parameters.Add(new SqlParameter(Fields.BranchID.ToString(), branchID));
                cmd.Parameters.Add(new SqlParameter(Fields.BankID.ToString(), bankID));
                cmd.Parameters.Add(new SqlParameter(Fields.BranchName.ToString(), branchName));
                cmd.Parameters.Add(new SqlParameter(Fields.Code.ToString(), code));
                cmd.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                cmd.Parameters.Add(new SqlParameter(Fields.Fax.ToString(), fax));
                cmd.Parameters.Add(new SqlParameter(Fields.BossName.ToString(), bossName));
                cmd.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                cmd.Parameters.Add(new SqlParameter(Fields.AccountNumber.ToString(), accountNumber));
                cmd.Parameters.Add(new SqlParameter(Fields.PersonName.ToString(), personName));
                cmd.Parameters.Add(new SqlParameter(Fields.CartNumber.ToString(), cartNumber));
                cmd.Parameters.Add(new SqlParameter(Fields.Account.ToString(), account));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                cmd.Parameters.Add(new SqlParameter(Fields.LinkToDevice.ToString(), linkToDevice));
                cmd.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));

                var errorParameter = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                errorParameter.Direction = ParameterDirection.Output;

                var spReturnValueParameter = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturnValueParameter.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }

                cmd.ExecuteNonQuery();

                // If the return value is null, neither branch runs, and WorkProperly keeps the
                // value MethodReturn starts with.
                if (spReturnValueParameter.Value != null)
                {
                    int returnValue;
                    int.TryParse(spReturnValueParameter.Value.ToString(), out returnValue);
                    // Uses the same convention as Insert: -1 means failure, with the message in
                    // the Error output. Any other value, including an unparsable one read as 0,
                    // means success.
                    if (returnValue == -1)
                    {
                        if (errorParameter.Value != null)
                        {
                            result.Message = errorParameter.Value.ToString();
                        }
                        result.WorkProperly = false;

                    }
                    else
                    {
                        // On success, InsertedRowID is filled with the unchanged branch ID.
                        result.InsertedRowID = branchID;
                        result.WorkProperly = true;
                    }
                }
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                return result;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "Update", exception, true);
                result.Message = exception.Message;
                result.WorkProperly = false;
                return result;
            }
        }
        public static MethodReturn Delete(Guid BranchsID)
        {
            // Deletes a branch row with SQL text instead of a stored procedure, after an
            // AllowDelete check.
            var result = new MethodReturn();
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowDelete, _sectionName))
            {
                result.WorkProperly = false;
                return result;
            }
            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                // The column name comes from the enum, and the ID is passed as a parameter. The
                // statement returns no rows, so the ExecuteScalar result is ignored. Zero matched
                // rows still counts as success.
                var cmd = new SqlCommand("DELETE tblBankBranch WHERE [" + Fields.BranchID + "] = @BranchID", con);
                cmd.Parameters.Add(new SqlParameter("@BranchID", BranchsID));
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                cmd.ExecuteScalar();
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                result.WorkProperly = true;
                return result;
            }
            catch (Exception exception)
            {
                // SQL Server raises a message starting with this text when a foreign key in
                // another table still references the row. That case returns a fixed user-facing
                // message and is not logged. Any other exception is logged, and its own message is
                // returned.
                if (exception.Message.StartsWith("The DELETE statement conflicted"))
                {
                    result.Message = "از این شعبه در اسناد استفاده شده و شما مجاز به حذف آن نیستید";
                    result.WorkProperly = false;
                    return result;
                }
                LogExceptions.LogThis(_className, "Delete", exception, true);
                result.Message = exception.Message;
                result.WorkProperly = false;
                return result;
            }
        }
        public static long GetFirstAccount(Guid branchID,ref MoeinState state,ref Guid moeinID)
        {
            // Asks GetBranchFirstAccount for the branch's ledger ID and its debtor and creditor
            // amounts, then reduces them to one positive amount plus a MoeinState. state and
            // moeinID are ref parameters so the caller receives all three values. On exception, 0
            // is returned and both ref values keep whatever the caller passed in.
            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                // The command timeout is set to a very large number of seconds, so this call waits
                // as long as the procedure runs.
                var cmd = new SqlCommand
                              {
                                  CommandTimeout = 999999999,
                                  Connection = con,
                                  CommandType = CommandType.StoredProcedure,
                                  CommandText = "[dbo].[GetBranchFirstAccount]",
                                  Parameters = { new SqlParameter("BranchID", branchID) }
                              };
                var moeinIDReturn = cmd.Parameters.Add("MoeinID", SqlDbType.UniqueIdentifier);
                moeinIDReturn.Direction = ParameterDirection.Output;

                var debtorReturn = cmd.Parameters.Add("Debtor", SqlDbType.BigInt);
                debtorReturn.Direction = ParameterDirection.Output;

                var creditorReturn = cmd.Parameters.Add("Creditor", SqlDbType.BigInt);
                creditorReturn.Direction = ParameterDirection.Output;

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                cmd.ExecuteNonQuery();
                // A DBNull output is not a Guid, so the caller's moeinID is left unchanged when
                // the procedure returns no ledger ID.
                if (moeinIDReturn.Value != null && moeinIDReturn.Value is Guid)
                {
                    moeinID = (Guid)moeinIDReturn.Value;
                }
                // Debtor is checked first, so if both amounts are positive the debtor side wins.
                // Example: Debtor 500 and Creditor 0 gives state Debtor and returns 500, while
                // Debtor 0 and Creditor 300 gives state Creditor and returns 300.
                if (debtorReturn.Value != null)
                {
                    long returnValue;
                    long.TryParse(debtorReturn.Value.ToString(), out returnValue);
                    if (returnValue > 0)
                    {
                        state = MoeinState.Debtor;
                        // Returning here skips the close below, so the connection is closed first.
                        con.Close();
                        return returnValue;
                    }
                }
                // Reached only when Debtor is null, cannot be parsed, or is not above zero.
                if (creditorReturn.Value != null)
                {
                    long returnValue;
                    long.TryParse(creditorReturn.Value.ToString(), out returnValue);
                    if (returnValue > 0)
                    {
                        state = MoeinState.Creditor;
                        con.Close();
                        return returnValue;
                    }
                }

                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                // Both sides are zero, null or non-positive, so there is no opening balance. This
                // is reported as MoeinState.None with amount 0.
                state = MoeinState.None;
                return 0;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetFirstAccount", exception, true);
                return 0;
            }
        }
        public static void InsertFirstAccountMoeinID(Guid branchID, Guid moeinID)
        {
            // Stores the ledger entry ID on the branch row, and is called by Insert after the
            // opening balance entry is created. It checks no permission and returns nothing. A
            // missing branch updates zero rows without notice, and errors are only logged.
            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd =
                    new SqlCommand(
                        "UPDATE tblBankBranch SET [" + Fields.FirstAccountMoeinID + "] = @MoeinID" +
                        " WHERE [" + Fields.BranchID + "] = @BranchID", con);
                cmd.Parameters.Add(new SqlParameter("@MoeinID", moeinID));
                cmd.Parameters.Add(new SqlParameter("@BranchID", branchID));
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                cmd.ExecuteNonQuery();
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "InsertFirstAccountMoeinID", exception, true);
            }
        }
        public static DataTable GetAllBranchs(bool checkActivity)
        {
            // Returns every branch row, or only the active ones, as a DataTable named Branch. Null
            // means either that select permission was denied or that an error was logged, and the
            // caller cannot tell which.
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowSelect,
                    _sectionName))
                {
                    return null;
                }
                string query;
                if (checkActivity)
                {
                    // The bit column is compared with the string 'True', which SQL Server converts
                    // to 1.
                    query = "SELECT * FROM tblBankBranch WHERE [" + Fields.Active + "] = 'True'";
                }
                else
                {
                    query = "SELECT * FROM tblBankBranch";
                }
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                // Fill opens and closes the connection itself, so no explicit Open or Close is
                // needed here or in the other adapter-based readers.
                var da = new SqlDataAdapter(query, con);
                DataTable table = new DataTable("Branch");
                da.Fill(table);
                return table;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetAllBranchs", exception, true);
                return null;
            }
        }
        public static string GetBranchName(Guid branchID)
        {
            // Looks up one branch's name without a permission check. An unknown ID yields an empty
            // string, and a NULL name also becomes empty through DBNull.ToString().
            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlDataAdapter("SELECT [" + Fields.BranchName + "] FROM tblBankBranch WHERE [" + Fields.BranchID + "] = @BranchID", con);
                cmd.SelectCommand.Parameters.Add(new SqlParameter("@BranchID", branchID));
                DataTable table = new DataTable();
                cmd.Fill(table);
                if (table.Rows.Count> 0)
                {
                    return table.Rows[0][0].ToString();
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetBranchName", exception, true);
                return string.Empty;
            }
        }
        public static Guid GetBank(Guid branchID)
        {
            // Returns the branch's BankID, or Guid.Empty when select permission is denied, no row
            // matches, or an error is logged.
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowSelect,
                    _sectionName))
                {
                    return Guid.Empty;
                }
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlDataAdapter("SELECT [" + Fields.BankID + "] FROM tblBankBranch WHERE [" + Fields.BranchID + "] = @BranchID", con);
                cmd.SelectCommand.Parameters.Add(new SqlParameter("@BranchID", branchID));
                DataTable table = new DataTable();
                cmd.Fill(table);
                if (table.Rows.Count> 0)
                {
                    // This is a direct cast, so a NULL BankID throws InvalidCastException, which
                    // the catch turns into Guid.Empty.
                    return (Guid)table.Rows[0][0];
                }
                return Guid.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetBank", exception, true);
                return Guid.Empty;
            }
        }

        public static void IncreaseAmount(long amount, Guid branchID)
        {
            // Adds amount to the stored Account value in a single UPDATE, so the current balance
            // is never read into the client first. Example: Account 1000 and amount 250 leaves
            // 1250.
            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand("UPDATE tblBankBranch SET [" + Fields.Account + "] = [" + Fields.Account + "] + @Amount WHERE [" + Fields.BranchID + "] = @BranchID", con);
                cmd.Parameters.Add(new SqlParameter("@Amount", amount));
                cmd.Parameters.Add(new SqlParameter("@BranchID", branchID));
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                cmd.ExecuteNonQuery();
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                // The event fires only after the update ran without an exception, even if no row
                // matched the ID.
                OnBankAmountChanged();
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "IncreaseAmount", exception, true);
            }
        }
        public static void DecreaseAmount(long amount, Guid branchID)
        {
            // Works like IncreaseAmount but subtracts. No range check is made here, so Account 100
            // and amount 250 leaves -150.
            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand("UPDATE tblBankBranch SET [" + Fields.Account + "] = [" + Fields.Account + "] - @Amount WHERE [" + Fields.BranchID + "] = @BranchID", con);
                cmd.Parameters.Add(new SqlParameter("@Amount", amount));
                cmd.Parameters.Add(new SqlParameter("@BranchID", branchID));
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                cmd.ExecuteNonQuery();
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                OnBankAmountChanged();
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "DecreaseAmount", exception, true);
            }
        }
        public static string GetAccountNumber(Guid branchID)
        {
            // Returns the branch's AccountNumber text. Denied permission or no matching row gives
            // an empty string, while a logged exception gives null, so callers must handle both.
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowSelect,
                    _sectionName))
                {
                    return string.Empty;
                }
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlDataAdapter("SELECT [" + Fields.AccountNumber + "] FROM tblBankBranch WHERE [" + Fields.BranchID + "] = @BranchID", con);
                cmd.SelectCommand.Parameters.Add(new SqlParameter("@BranchID", branchID));
                DataTable table = new DataTable();
                cmd.Fill(table);
                if (table.Rows.Count> 0)
                {
                    return table.Rows[0][0].ToString();
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetAccountNumber", exception, true);
                return null;
            }
        }
        public static string GetBankName(Guid branchID)
        {
            // Joins the branch to tblBank to fetch the bank's name in one query, without a
            // permission check. An unknown branch gives an empty string, and a logged error gives
            // null.
            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlDataAdapter("SELECT  dbo.tblBank.BankName " +
                                             "FROM    dbo.tblBankBranch INNER JOIN " +
                                             "dbo.tblBank ON dbo.tblBankBranch.BankID = dbo.tblBank.BankID " +
                                             "WHERE tblBankBranch.[" + Fields.BranchID + "] = @BranchID", con);
                cmd.SelectCommand.Parameters.Add(new SqlParameter("@BranchID", branchID));
                DataTable table = new DataTable();
                cmd.Fill(table);
                if (table.Rows.Count > 0)
                {
                    return table.Rows[0][0].ToString();
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetBankName", exception, true);
                return null;
            }
        }
        public static long GetBranchAmount(Guid branchID)
        {
            // Reads the current Account balance of one branch, without a permission check.
            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlDataAdapter("SELECT [" + Fields.Account + "] FROM tblBankBranch WHERE [" + Fields.BranchID + "] = @BranchID", con);
                cmd.SelectCommand.Parameters.Add(new SqlParameter("@BranchID", branchID));
                DataTable table = new DataTable();
                cmd.Fill(table);
                if (table.Rows.Count > 0)
                {
                    long amount;
                    // The column is read by name and parsed from text, so a NULL value (empty
                    // text) gives 0, the same result as an unknown branch.
                    long.TryParse(table.Rows[0][Fields.Account.ToString()].ToString(), out amount);
                    return amount;
                }
                return 0;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetBranchAmount", exception, true);
                return 0;
            }
        }
        public static void OnBankAmountChanged()
        {
            // The null test covers the case of no subscribers. Handlers run synchronously on the
            // calling thread, after the database change has been made. The method is public, so
            // other code can raise the event too.
            if(BankAmountChanged != null)
            {
                BankAmountChanged();
            }
        }
        public static void SetBranchAmount(long amount, Guid branchID)
        {
            // Overwrites Account with an absolute value rather than adjusting it. Unlike
            // IncreaseAmount and DecreaseAmount, it does not call OnBankAmountChanged, so
            // subscribers are not notified by this method.
            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand("UPDATE tblBankBranch SET [" + Fields.Account + "] = @Amount WHERE [" + Fields.BranchID + "] = @BranchID", con);
                cmd.Parameters.Add(new SqlParameter("@Amount", amount));
                cmd.Parameters.Add(new SqlParameter("@BranchID", branchID));
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                cmd.ExecuteNonQuery();
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "SetBranchAmount", exception, true);
            }
        }
        
        #endregion
        



    }
}
