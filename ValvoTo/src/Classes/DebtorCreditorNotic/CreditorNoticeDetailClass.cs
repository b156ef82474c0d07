/*
 * Stores the detail lines of a creditor notice and posts the matching ledger entries, and also
 * deletes and lists those lines. Insert sends each row of the supplied table to a stored procedure
 * inside one transaction and keeps a running total. After the commit it hands each line, and then
 * that total, to Moein.MoeinClass.Insert. Delete removes every line of one header, and
 * GetAllCreditorNotice reads the whole detail table. Each public method first checks the user's
 * permission for the creditor notice section, and catches and logs exceptions, reporting failure
 * through a MethodReturn or a null table.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.DebtorCreditorNotic
{
    public class CreditorNoticeDetailClass
    {
        /// <summary>
        /// Tag passed to LogExceptions.LogThis so that errors logged from this class are grouped
        /// under the creditor notice entry.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.CreditorNotice.ToString();
        /// <summary>
        /// Section text handed to every CheckPermission call in this class, alongside the class
        /// entry and the right being checked.
        /// </summary>
        private const string _sectionName = "آگهی بستانکار";

        /// <summary>
        /// Only the member names are used, as stored procedure parameter names and as a column name
        /// in the DELETE text; the numeric values play no part in the shown code.
        /// </summary>
        public enum Fields
        {
            ID=1,
            HeaderID,
            Row,
            Amount,
            OutlayID,
            Description
        }

        /// <summary>
        /// Inserts every row of dtDetails under headerID and, once all rows are committed, writes
        /// the ledger postings dated date with docNumber in their description. csID, personnelID
        /// and courierID choose the parties to debit, and Guid.Empty skips a party. dtDetails must
        /// hold the user control's Row column as int, Amount as long and ReventOutlayID as Guid, or
        /// the casts throw and the catch undoes every line. On success InsertedRowID holds the ID
        /// of the last line inserted.
        /// </summary>
        public static MethodReturn Insert(DateTime date, Guid headerID, DataTable dtDetails,
            Guid csID, Guid personnelID, Guid courierID, long docNumber)
        {
            MethodReturn methodReturn = new MethodReturn();
            // Declared outside the try so that the catch can reach the transaction's connection
            // and close it.
            SqlTransaction tran = null;
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CreditorNotice,
                    UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                // Sum of all line amounts; it later becomes the single debit posted to each chosen
                // party.
                long amount = 0;
                // The lines share one transaction, and their ledger credits are posted only after
                // it commits. If a later line fails, no line or posting stays stored.
                tran = con.BeginTransaction();
                for (int i = 0; i < dtDetails.Rows.Count; i++)
                {
                    int rowNumber = (int) dtDetails.Rows[i][UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl.TableColumns.Row.ToString()];
                    long amountRow = (long) dtDetails.Rows[i][UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl.TableColumns.Amount.ToString()];
                    Guid ReventOutlayID = (Guid) dtDetails.Rows[i][UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl.TableColumns.ReventOutlayID.ToString()];
                    // ToString turns a DBNull description into an empty string instead of failing.
                    string description = dtDetails.Rows[i][UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl.TableColumns.Description.ToString()].ToString();
                    amount += amountRow;
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = con;
                    cmd.Transaction = tran;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "[dbo].[InsertCreditorNoticeDetail]";
                    cmd.Parameters.Add(new SqlParameter(Fields.HeaderID.ToString(), headerID));
                    cmd.Parameters.Add(new SqlParameter(Fields.Row.ToString(), rowNumber));
                    cmd.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amountRow));
                    cmd.Parameters.Add(new SqlParameter(Fields.OutlayID.ToString(), ReventOutlayID));
                    cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                    // The procedure returns the new line's ID through this output; failure text
                    // arrives in the Error output (up to 2000 characters) and a status in the
                    // return value.
                    SqlParameter idSqlRet = cmd.Parameters.Add(Fields.ID.ToString(), SqlDbType.UniqueIdentifier);
                    idSqlRet.Direction = ParameterDirection.Output;
                    SqlParameter errSqlRet = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                    errSqlRet.Direction = ParameterDirection.Output;
                    SqlParameter procedureRetVal = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                    procedureRetVal.Direction = ParameterDirection.ReturnValue;
                    cmd.ExecuteNonQuery();
                    // A return of -1 marks a failure reported by the procedure. Any other value,
                    // including one that does not parse and so leaves 0, goes down the success
                    // path.
                    if (procedureRetVal.Value != null)
                    {
                        int.TryParse(procedureRetVal.Value.ToString(), out int returnValue);
                        if (returnValue == -1)
                        {
                            if (errSqlRet.Value != null)
                            {
                                methodReturn.Message = errSqlRet.Value.ToString();
                            }
                            methodReturn.WorkProperly = false;
                            // Closing the connection rolls back the pending transaction.
                            con.Close();
                            return methodReturn;
                        }
                        else
                        {
                            // Each line is posted after the commit on the credit side to the
                            // outlay account with code 14, followed by the matching debit totals.
                            if (idSqlRet.Value is Guid)
                            {
                                // Overwritten for each line, so after the loop it holds the last
                                // line's ID.
                                methodReturn.InsertedRowID = (Guid)idSqlRet.Value;
                                methodReturn.WorkProperly = true;
                            }
                            else
                            {
                                // A non-failure status without a Guid ID is still treated as a
                                // failure, and closing the connection undoes every line inserted
                                // so far.
                                methodReturn.WorkProperly = false;
                                con.Close();
                                return methodReturn;
                            }
                        }
                    }
                }
                // Reached only when no line failed; with an empty table it commits an empty
                // transaction.
                tran.Commit();
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                // The postings depend on WorkProperly, which the loop sets to true only when a
                // line's ID comes back as a Guid.
                if (methodReturn.WorkProperly)
                {
                    // For example, lines of 300 and 200 post credits of 300 and 200, and then one
                    // debit of 500 for each party set.
                    for (int i = 0; i < dtDetails.Rows.Count; i++)
                    {
                        // The second pass reads the amount and the outlay ID again from the same
                        // table rows used for the inserts.
                        long amountRow = (long) dtDetails.Rows[i][UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl.TableColumns.Amount.ToString()];
                        Guid ReventOutlayID = (Guid) dtDetails.Rows[i][UserControls.DebtorCreditorNotic.DebtorCreditorNoticUserControl.TableColumns.ReventOutlayID.ToString()];
                        Moein.MoeinClass.Insert(date, "آگهی بستانکار به شماره سند (" + docNumber + ")", 0, amountRow, (int)DBTables.Outlays, ReventOutlayID, (int)DocTypes.CreditorNotice, headerID, 0, Guid.Empty, Guid.Empty, false);
                    }
                    // Each non-empty party ID gets its own debit of the full total, so setting two
                    // parties posts the total twice.
                    if (csID != Guid.Empty)
                    {
                        Moein.MoeinClass.Insert(date, "آگهی بستانکار به شماره سند (" + docNumber + ")", amount, 0, (int)DBTables.CS, csID, (int)DocTypes.CreditorNotice, headerID, 0, Guid.Empty, Guid.Empty, false);
                    }
                    if (personnelID != Guid.Empty)
                    {
                        Moein.MoeinClass.Insert(date, "آگهی بستانکار به شماره سند (" + docNumber + ")", amount, 0, (int)DBTables.Personnel, personnelID, (int)DocTypes.CreditorNotice, headerID, 0, Guid.Empty, Guid.Empty, false);
                    }
                    if (courierID != Guid.Empty)
                    {
                        Moein.MoeinClass.Insert(date, "آگهی بستانکار به شماره سند (" + docNumber + ")", amount, 0, (int)DBTables.Courier, courierID, (int)DocTypes.CreditorNotice, headerID, 0, Guid.Empty, Guid.Empty, false);
                    }
                }
                return methodReturn;

            }
            catch (Exception e1)
            {
                // Closing the connection rolls back lines that are not yet committed. After
                // Commit, tran.Connection is null, so an exception thrown while posting closes
                // nothing here, and if the error came before BeginTransaction, tran is null.
                tran?.Connection?.Close();
                LogExceptions.LogThis(_className, "Insert", e1, true);
                methodReturn.Message = e1.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Deletes every detail line of headerID in one statement, after a delete permission check.
        /// </summary>
        public static MethodReturn Delete(Guid headerID)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CreditorNotice,
                    UserAllowsEnum.AllowDelete, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("DELETE tblCreditorNoticeDetail WHERE [" + Fields.HeaderID + "] = @HeaderID", con);
                cmd.Parameters.AddWithValue("@HeaderID", headerID);
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                // ExecuteScalar runs the DELETE, and its result is ignored.
                cmd.ExecuteScalar();
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                methodReturn.WorkProperly = true;
                return methodReturn;
            }
            catch (Exception e1)
            {
                // A server message starting with this text, a constraint conflict, yields a fixed
                // user message and is not logged; any other error is logged and its text returned.
                if (e1.Message.StartsWith("The DELETE statement conflicted"))
                {
                    methodReturn.Message = "امکان حذف این سند وجود ندارد";
                    methodReturn.WorkProperly = false;
                    return methodReturn;

                }
                LogExceptions.LogThis(_className, "Delete", e1, true);
                methodReturn.Message = e1.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Returns every detail line of every notice, or null when permission is denied or the
        /// query fails.
        /// </summary>
        public static DataTable GetAllCreditorNotice()
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CreditorNotice,
                    UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM tblCreditorNoticeDetail", con);
                DataTable dt = new DataTable();
                // Fill opens the closed connection itself and closes it again afterwards.
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "GetAllCreditorNotice", e1, true);
                return null;
            }
        }
    }
}
