/*
 * Records money transfers between cash boxes and bank branches, reads them back, and lays them out
 * in a Janus grid. Insert checks the user's insert permission and runs the InsertTransferMoneyDoc
 * stored procedure. On success it writes two matching ledger rows through MoeinClass.Insert and
 * raises the cash-change notification when a cash box is involved. The read methods return a
 * DataTable, or null when permission is denied or an exception occurs. SetGrid expects a table
 * carrying the joined source and destination name columns, such as the one the where-clause query
 * builds, and turns them into readable Source and Destination columns before binding.
 */
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Users;
using Janus.Windows.GridEX;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValvoTo.Classes.TransferMoneyDoc
{
    /// <summary>
    /// Holds only static members and constants, so no state is shared between calls except the
    /// application-wide settings each method reads.
    /// </summary>
    public class TransferMoneyDocClass
    {
        /// <summary>
        /// Section label passed with the class enum to every permission check in this class.
        /// </summary>
        private const string _sectionName = "اسناد انتقال وجه";
        /// <summary>
        /// Class label that every LogExceptions call here reports.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.TransferMoneyDoc.ToString();

        /// <summary>
        /// Member names double as stored-procedure parameter names and result column names through
        /// ToString(), so renaming a member changes what is sent to or read from the database. The
        /// F and T members match the column aliases in the where-clause query, and Source and
        /// Destination name the columns SetGrid adds.
        /// </summary>
        public enum Fields
        {
            TransferMoneyDocID = 1,
            TransferMoneyDocNumber,
            FromCash,
            FromBranch,
            ToCash,
            ToBranch,
            Amount,
            Date,
            Description,
            UserID,
            AccountYearID,
            FCash,
            FBankName,
            FBranchName,
            FAccountNumber,
            TCash,
            TBankName,
            TBranchName,
            TAccountNumber,
            Source,
            Destination
        }

        /// <summary>
        /// Each side of the transfer is given as either a cash ID or a branch ID, with Guid.Empty
        /// meaning that slot is unused. fromName and toName are used only to build the ledger
        /// message text. On denied permission or a -1 return value, WorkProperly is false. An
        /// exception also sets Message to the exception text.
        /// </summary>
        public static MethodReturn Insert(Guid fromCash, Guid fromBranch, Guid toCash, Guid toBranch, long amount, DateTime date,
            string description ,string fromName , string toName)
        {
            MethodReturn methodReturn = new MethodReturn();
            // Permission is checked before any database work, so a denied call leaves Message at
            // its default and touches nothing.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.TransferMoneyDoc, UserAllowsEnum.AllowInsert, _sectionName))
            {
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
            try
            {
                SqlConnection dbCon = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand dbcmd = new SqlCommand
                {
                    Connection = dbCon,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = @"[dbo].[InsertTransferMoneyDoc]"
                };
                // Parameter names come from the Fields enum, so they must match the stored
                // procedure's parameter names exactly.
                dbcmd.Parameters.Add(new SqlParameter(Fields.FromCash.ToString(), fromCash));
                dbcmd.Parameters.Add(new SqlParameter(Fields.FromBranch.ToString(), fromBranch));
                dbcmd.Parameters.Add(new SqlParameter(Fields.ToCash.ToString(), toCash));
                dbcmd.Parameters.Add(new SqlParameter(Fields.ToBranch.ToString(), toBranch));
                dbcmd.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                dbcmd.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                dbcmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // User and account year come from application-wide state rather than from the
                // caller, so both must be set before Insert runs.
                dbcmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                dbcmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));

                // Outputs for the new row's ID and its document number are read after execution to
                // build the ledger entries.
                SqlParameter outInsertedRowId = dbcmd.Parameters.Add(Fields.TransferMoneyDocID.ToString(), SqlDbType.UniqueIdentifier);
                outInsertedRowId.Direction = ParameterDirection.Output;
                SqlParameter outTransferMoneyDocNumberInserted = dbcmd.Parameters.Add(Fields.TransferMoneyDocNumber.ToString(), SqlDbType.BigInt);
                outTransferMoneyDocNumberInserted.Direction = ParameterDirection.Output;

                //////////////////Error
                SqlParameter outParam = dbcmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                // Holds the procedure's error text, up to 2000 characters, which is copied to
                // Message when the return value is -1.
                outParam.Direction = ParameterDirection.Output;
                SqlParameter returnValueParameter = dbcmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValueParameter.Direction = ParameterDirection.ReturnValue;
                if (dbCon.State != ConnectionState.Open)
                {
                    dbCon.Open();
                }
                dbcmd.ExecuteNonQuery();
                if (returnValueParameter.Value != null)
                {
                    int returnValue;
                    // If the value does not parse, returnValue stays 0 and the call is treated as
                    // a success.
                    int.TryParse(returnValueParameter.Value.ToString(), out returnValue);
                    // Only -1 is treated as failure. Any other return value, for example 0, takes
                    // the success branch.
                    if (returnValue == -1)
                    {
                        if (outParam.Value != null)
                        {
                            methodReturn.Message = outParam.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // The ledger rows are written only when both outputs came back and the ID
                        // is a Guid, which rules out DBNull. Otherwise WorkProperly is still set
                        // true below, but InsertedRowID is left unset and no ledger rows are
                        // written.
                        if (outInsertedRowId.Value != null && outInsertedRowId.Value is Guid && outTransferMoneyDocNumberInserted.Value != null)
                        {
                            methodReturn.InsertedRowID = (Guid)outInsertedRowId.Value;
                            // For example, names "A" and "B" with document number 15 give a
                            // message that contains "(A)", "(B)" and 15.
                            string message = "انتقال وجه از (" + fromName + ") به (" + toName + ") به شماره سند "+ outTransferMoneyDocNumberInserted.Value?.ToString();
                            // If neither slot on a side is set, that side stays DBTables.None with
                            // Guid.Empty.
                            DBTables from = DBTables.None;
                            DBTables to = DBTables.None;
                            Guid fromGuid = Guid.Empty;
                            Guid toGuid = Guid.Empty;
                            if (fromCash != Guid.Empty)
                            {
                                fromGuid = fromCash;
                                from = DBTables.Cash;
                            }

                            // The branch check runs after the cash check, so if both a cash and a
                            // branch ID are given, the branch wins.
                            if (fromBranch != Guid.Empty)
                            {
                                fromGuid = fromBranch;
                                from = DBTables.BankBranch;
                            }

                            if (toCash != Guid.Empty)
                            {
                                toGuid = toCash;
                                to = DBTables.Cash;
                            }

                            if (toBranch != Guid.Empty)
                            {
                                toGuid = toBranch;
                                to = DBTables.BankBranch;
                            }

                            // The two calls put the same amount into opposite amount arguments.
                            // With amount 500000, the source row gets (500000, 0) and the
                            // destination row gets (0, 500000). Both rows link back to the new
                            // document through its ID and the TransferMoneyDocID doc type.
                            Moein.MoeinClass.Insert(message, amount, 0, (int)from, fromGuid, (int)DocTypes.TransferMoneyDocID,
                                    methodReturn.InsertedRowID, 0, Guid.Empty, Guid.Empty , false);

                            Moein.MoeinClass.Insert(message, 0, amount, (int)to, toGuid, (int)DocTypes.TransferMoneyDocID,
                                    methodReturn.InsertedRowID, 0, Guid.Empty, Guid.Empty , false);
                            // A bank-to-bank transfer raises no cash notification. Any transfer
                            // that touches a cash box on either side does.
                            if (fromCash != Guid.Empty || toCash != Guid.Empty)
                            {
                                Cash.CashDocClass.OnCashAmountChanged();
                            }
                        }
                        // Reached for any return value other than -1, whether or not the ledger
                        // rows were written.
                        methodReturn.WorkProperly = true;
                    }
                }

                if (dbCon.State != ConnectionState.Closed)
                {
                    dbCon.Close();
                }
                return methodReturn;
            }
            catch (Exception e)
            {
                // The final argument is passed as true. The caller receives the exception text in
                // Message.
                LogExceptions.LogThis(_className, "Insert", e, true);
                methodReturn.Message = e.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Passes Guid.Empty as the document ID to the same procedure that GetTransferMoneyDoc
        /// uses. Returns null on denied permission or an exception, so callers must tell null apart
        /// from an empty table.
        /// </summary>
        public static DataTable GetAllTransferMoneyDocs()
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.TransferMoneyDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection dbCon = new SqlConnection(DataBaseClass.ConnectionString);
                // Fill opens and closes the connection itself when it is closed, which is why no
                // explicit Open or Close appears here.
                SqlDataAdapter dbda = new SqlDataAdapter("EXEC GetTransferMoneyDoc @TransferMoneyDocID = @TransferMoneyDocID", dbCon);
                dbda.SelectCommand.Parameters.Add(new SqlParameter(Fields.TransferMoneyDocID.ToString(), Guid.Empty));
                DataTable dt = new DataTable();
                dbda.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetAllTransferMoneyDocs", e, true);
                return null;

            }
        }
        /// <summary>
        /// The where text is appended verbatim after the last join. It must therefore be empty or
        /// valid trailing SQL such as a WHERE or ORDER BY clause, starting with whitespace or
        /// relying on the space already ending the query. This query produces the F and T alias
        /// columns and UserName that SetGrid reads.
        /// </summary>
        public static DataTable GetAllTransferMoneyDocs(string where)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.TransferMoneyDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection dbCon = new SqlConnection(DataBaseClass.ConnectionString);
                // The RIGHT JOIN to users keeps every transfer row even without a matching user.
                // Each cash and branch join is a LEFT join, so the side that is not a cash box
                // yields NULL cash names, and the side that is not a branch yields NULL bank
                // columns. The _1 aliases are the destination side. The nested INNER JOIN makes a
                // branch with no matching bank count as no match.
                SqlDataAdapter dbda = new SqlDataAdapter(@"SELECT	
dbo.tblTransferMoneyDoc.*,
dbo.tblCash.CashName AS FCash,
dbo.tblBank.BankName AS FBankName,
dbo.tblBankBranch.BranchName AS FBranchName,
dbo.tblBankBranch.AccountNumber AS FAccountNumber,
tblCash_1.CashName AS TCash, 
tblBank_1.BankName AS TBankName,
tblBankBranch_1.BranchName AS TBranchName,
tblBankBranch_1.AccountNumber AS TAccountNumber,
dbo.tblUsers.UserName
FROM            
dbo.tblUsers RIGHT OUTER JOIN dbo.tblTransferMoneyDoc 
ON dbo.tblUsers.UserID = dbo.tblTransferMoneyDoc.UserID
LEFT OUTER JOIN dbo.tblCash AS tblCash_1 ON dbo.tblTransferMoneyDoc.ToCash = tblCash_1.CashID 
LEFT OUTER JOIN dbo.tblCash ON dbo.tblTransferMoneyDoc.FromCash = dbo.tblCash.CashID 
LEFT OUTER JOIN dbo.tblBank AS tblBank_1 INNER JOIN dbo.tblBankBranch AS tblBankBranch_1 
ON tblBank_1.BankID = tblBankBranch_1.BankID 
ON dbo.tblTransferMoneyDoc.ToBranch = tblBankBranch_1.BranchID 
LEFT OUTER JOIN dbo.tblBank INNER JOIN dbo.tblBankBranch 
ON dbo.tblBank.BankID = dbo.tblBankBranch.BankID 
ON dbo.tblTransferMoneyDoc.FromBranch = dbo.tblBankBranch.BranchID " + where, dbCon);

                DataTable dt = new DataTable();
                dbda.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetAllTransferMoneyDocs", e, true);
                return null;

            }
        }

        /// <summary>
        /// Looks up one document by ID through the same stored procedure. It returns null on denied
        /// permission or an exception.
        /// </summary>
        public static DataTable GetTransferMoneyDoc(Guid transferMoneyDocID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.TransferMoneyDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection dbCon = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dbda = new SqlDataAdapter("EXEC GetTransferMoneyDoc @TransferMoneyDocID = @TransferMoneyDocID", dbCon);
                dbda.SelectCommand.Parameters.Add(new SqlParameter(Fields.TransferMoneyDocID.ToString(), transferMoneyDocID));
                DataTable dt = new DataTable();
                dbda.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetAllTransferMoneyDoc", e, true);
                return null;

            }
        }

        /// <summary>
        /// Shows the grid or the no-permission label depending on select permission. It adds Source
        /// and Destination text to dt in place, then binds the table. Column captions, order and
        /// sizing are applied only while the grid reports no layout set.
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers,DataTable dt)
        {
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.TransferMoneyDoc).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;
                // Global Setting
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                /*Check to add source and destination  columns*/
                if (dt.Columns[Fields.Source.ToString()] == null)
                {
                    // Both columns are added and filled only when neither exists yet. A table
                    // passed in again keeps its earlier text, and a table with only one of the two
                    // gets no computed values.
                    if (dt.Columns[Fields.Destination.ToString()] == null)
                    {
                        /*Add Columns */
                        dt.Columns.Add(Fields.Source.ToString());
                        dt.Columns.Add(Fields.Destination.ToString());

                        // The row indexer throws if a named column is missing, so dt must contain
                        // all eight F and T columns. Such an exception is not caught here.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string fcash = string.Empty;
                            // A database NULL arrives as DBNull.Value. It passes this check and
                            // turns into an empty string through ToString(), so absent names
                            // become empty.
                            if (dt.Rows[i][Fields.FCash.ToString()] != null)
                            {
                                fcash = dt.Rows[i][Fields.FCash.ToString()].ToString();
                            }

                            string fbankName = string.Empty;
                            if (dt.Rows[i][Fields.FBankName.ToString()] != null)
                            {
                                fbankName = dt.Rows[i][Fields.FBankName.ToString()].ToString();
                            }

                            string fbranchName = string.Empty;
                            if (dt.Rows[i][Fields.FBranchName.ToString()] != null)
                            {
                                fbranchName = dt.Rows[i][Fields.FBranchName.ToString()].ToString();
                            }

                            string faccountNumber = string.Empty;
                            if (dt.Rows[i][Fields.FAccountNumber.ToString()] != null)
                            {
                                faccountNumber = dt.Rows[i][Fields.FAccountNumber.ToString()].ToString();
                            }

                            string tcash = string.Empty;
                            if (dt.Rows[i][Fields.TCash.ToString()] != null)
                            {
                                tcash = dt.Rows[i][Fields.TCash.ToString()].ToString();
                            }

                            string tbankName = string.Empty;
                            if (dt.Rows[i][Fields.TBankName.ToString()] != null)
                            {
                                tbankName = dt.Rows[i][Fields.TBankName.ToString()].ToString();
                            }

                            string tbranchName = string.Empty;
                            if (dt.Rows[i][Fields.TBranchName.ToString()] != null)
                            {
                                tbranchName = dt.Rows[i][Fields.TBranchName.ToString()].ToString();
                            }

                            string taccountNumber = string.Empty;
                            if (dt.Rows[i][Fields.TAccountNumber.ToString()] != null)
                            {
                                taccountNumber = dt.Rows[i][Fields.TAccountNumber.ToString()].ToString();
                            }

                            // A non-empty cash name means the source is a cash box. Otherwise the
                            // bank, branch and account number are joined into one label. If the
                            // source is neither, that label is built from empty parts.
                            if (fcash != string.Empty)
                            {
                                dt.Rows[i][Fields.Source.ToString()] = "صندوق: " + fcash;
                            }
                            else
                            {
                                dt.Rows[i][Fields.Source.ToString()] = "بانک: " + fbankName + "، شعبه: " + fbranchName + "، شماره حساب: " + faccountNumber;
                            }

                            if (tcash != string.Empty)
                            {
                                dt.Rows[i][Fields.Destination.ToString()] = "صندوق: " + tcash;
                            }
                            else
                            {
                                dt.Rows[i][Fields.Destination.ToString()] = "بانک: " + tbankName + "، شعبه: " + tbranchName + "، شماره حساب: " + taccountNumber;
                            }
                        }
                    }
                }




                // The layout block below runs only once a RootTable exists and no layout has been
                // set.
                extendedGridEXView1.SetDataSource(dt, true);
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    int position;
                    foreach (GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns get thousands grouping, so 1500000 shows as 1,500,000.
                        // With the "#,#" pattern, a value of 0 formats as an empty string.
                        if (col.Type == typeof(long) || col.Type == typeof(int))
                        {
                            col.FormatMode = FormatMode.UseIndex;
                            col.TextAlignment = TextAlignment.Center;
                            col.FormatString = "{0:#,#}";
                        }
                        // Every column is hidden first. Only the columns named below are shown
                        // again, in the order their blocks run.
                        col.Visible = false;
                    }
                    // position advances only when a column exists, so the visible columns stay
                    // contiguous. If Source were absent, Destination would take position 1.
                    position = 0;

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TransferMoneyDocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TransferMoneyDocNumber.ToString()].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TransferMoneyDocNumber.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TransferMoneyDocNumber.ToString()].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Source.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Source.ToString()].Caption = "مبدا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Source.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Source.ToString()].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Destination.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Destination.ToString()].Caption = "مقصد";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Destination.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Destination.ToString()].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Caption = "مبلغ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Visible = true;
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
                    // UserName is keyed by the users class's field enum and comes from the join to
                    // the users table.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Visible = true;
                        position++;
                    }

                    // Columns are auto-sized to their data and headers once. The document number
                    // width set below is applied after this, so it overrides the auto size.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWithHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TransferMoneyDocNumber.ToString()] != null)
                    {
                        // Adds a sort key on the document number each time this block runs.
                        extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TransferMoneyDocNumber.ToString()]);
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TransferMoneyDocNumber.ToString()].Width = 90;
                    }
                }
            }
            else
            {
                // Without select permission, dt is neither modified nor bound.
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }
        }
    }
}
