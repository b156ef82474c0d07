/*
 * Saves and removes the detail lines of debtor notices and posts matching entries through
 * MoeinClass.Insert. Insert writes every row of a caller-supplied DataTable through a stored
 * procedure inside one transaction and rolls back on the first failure. Only after the commit does
 * it post one entry per row with the row amount, plus one entry with the summed total for each of
 * the CS, personnel and courier IDs that is not Guid.Empty. Delete removes all detail rows of a
 * header, and GetAllDebtorNotice returns the whole detail table; each method checks permission
 * first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.DebtorCreditorNotic;
namespace ValvoTo.Classes.DebtorCreditorNotic
{
    public class DebtorNoticeDetailClass
    {
        private static readonly string _className = ClassesNameEnum.DebtorNotice.ToString();
        private const string _sectionName = "آگهی بدهکار";
        /// <summary>
        /// Member names become stored-procedure parameter names and column names through
        /// ToString().
        /// </summary>
        public enum Fields
        {
            ID = 1,
            HeaderID,
            Row,
            Amount,
            RevenueID,
            Description
        }

        //INSERT
        public static MethodReturn Insert(DateTime date, Guid headerID, DataTable dtDetails, Guid csID, Guid personnelID, Guid courierID, long docNumber)
        {
            // InsertedRowID ends up holding the ID of the last detail row inserted; with an empty
            // dtDetails the loop is skipped, and WorkProperly keeps whatever value MethodReturn
            // starts with.
            MethodReturn MReturn = new MethodReturn();
            // Declared before try so that the catch block can roll it back.
            SqlTransaction tran = null;
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DebtorNotice, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    MReturn.WorkProperly = false;
                    return MReturn;
                }

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                if (con.State != ConnectionState.Open) con.Open();
                // The transaction covers only the detail inserts; the MoeinClass.Insert calls run
                // after the commit and are outside it.
                tran = con.BeginTransaction();

                // Running sum of the row amounts, used later for the party entries; rows of 1,000
                // and 2,500 give 3,500.
                long totalAmount = 0;
                for (int i = 0; i < dtDetails.Rows.Count; i++)
                {
                    // The direct casts need the columns to hold exactly int, long and Guid; a
                    // DBNull or any other type throws, and the catch rolls back.
                    int row = (int)dtDetails.Rows[i][DebtorCreditorNoticUserControl.TableColumns.Row.ToString()];
                    long amount = (long)dtDetails.Rows[i][DebtorCreditorNoticUserControl.TableColumns.Amount.ToString()];
                    Guid revenueID = (Guid)dtDetails.Rows[i][DebtorCreditorNoticUserControl.TableColumns.ReventOutlayID.ToString()];
                    string description = dtDetails.Rows[i][DebtorCreditorNoticUserControl.TableColumns.Description.ToString()].ToString();
                    totalAmount = totalAmount + amount;

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = con;
                    // Each command must be enlisted in tran, because SqlClient rejects a command
                    // that does not set it while its connection has a pending transaction.
                    cmd.Transaction = tran;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "[dbo].[InsertDebtorNoticeDetail]";
                    cmd.Parameters.Add(new SqlParameter(Fields.HeaderID.ToString(), headerID));
                    cmd.Parameters.Add(new SqlParameter(Fields.Row.ToString(), row));
                    cmd.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                    cmd.Parameters.Add(new SqlParameter(Fields.RevenueID.ToString(), revenueID));
                    cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));

                    SqlParameter Para1 = cmd.Parameters.Add(Fields.ID.ToString(), SqlDbType.UniqueIdentifier);
                    Para1.Direction = ParameterDirection.Output;

                    SqlParameter Para2 = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                    Para2.Direction = ParameterDirection.Output;
                    SqlParameter Para3 = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                    Para3.Direction = ParameterDirection.ReturnValue;

                    cmd.ExecuteNonQuery();
                    if (Para3.Value != null)
                    {
                        int Return;
                        int.TryParse(Para3.Value.ToString(), out Return);
                        // A -1 code undoes every row inserted so far and returns before any
                        // posting.
                        if (Return == -1)
                        {
                            if (Para2.Value != null)
                                MReturn.Message = Para2.Value.ToString();
                            tran.Rollback();
                            MReturn.WorkProperly = false; return MReturn;
                        }
                        else
                        {
                            // A missing output ID also rolls back the whole batch.
                            if ((Para1.Value != null) && Para1.Value is Guid)
                            {
                                MReturn.InsertedRowID = (Guid)Para1.Value;
                                MReturn.WorkProperly = true;
                            }
                            else
                            {
                                tran.Rollback();
                                MReturn.WorkProperly = false; return MReturn;
                            }
                        }
                    }
                }
                tran.Commit();
                if (con.State != ConnectionState.Closed) con.Close();

                // Posting runs only when the last processed row reported success.
                if (MReturn.WorkProperly)
                {
                    // The second pass reads each row again and posts its amount in the first
                    // amount argument, linked to the row's ReventOutlayID value under the Revenue
                    // table code; the description includes docNumber.
                    for (int i = 0; i < dtDetails.Rows.Count; i++)
                    {
                        long amount = (long)dtDetails.Rows[i][DebtorCreditorNoticUserControl.TableColumns.Amount.ToString()];
                        Guid revenueID = (Guid)dtDetails.Rows[i][DebtorCreditorNoticUserControl.TableColumns.ReventOutlayID.ToString()];
                        Moein.MoeinClass.Insert(date, "آگهی بدهکار به شماره سند (" + docNumber.ToString() + ")", amount, 0, (int)DBTables.Revenue, revenueID, (int)DocTypes.DebtorNotice, headerID, 0, Guid.Empty, Guid.Empty, false);
                    }
                    // Each party ID that is not Guid.Empty gets its own entry for the full
                    // totalAmount in the second amount argument, so the total is posted once for
                    // each party set.
                    if (csID != System.Guid.Empty)
                    {
                        Moein.MoeinClass.Insert(date, "آگهی بدهکار به شماره سند (" + docNumber.ToString() + ")", 0, totalAmount, (int)DBTables.CS, csID, (int)DocTypes.DebtorNotice, headerID, 0, Guid.Empty, Guid.Empty, false);
                    }
                    if (personnelID != System.Guid.Empty)
                    {
                        Moein.MoeinClass.Insert(date, "آگهی بدهکار به شماره سند (" + docNumber.ToString() + ")", 0, totalAmount, (int)DBTables.Personnel, personnelID, (int)DocTypes.DebtorNotice, headerID, 0, Guid.Empty, Guid.Empty, false);
                    }
                    if (courierID != System.Guid.Empty)
                    {
                        Moein.MoeinClass.Insert(date, "آگهی بدهکار به شماره سند (" + docNumber.ToString() + ")", 0, totalAmount, (int)DBTables.Courier, courierID, (int)DocTypes.DebtorNotice, headerID, 0, Guid.Empty, Guid.Empty, false);
                    }
                }

                return MReturn;
            }
            catch (Exception ex)
            {
                // tran.Connection is null once the transaction is committed or rolled back, so
                // this guard skips a second rollback; an exception during posting lands here after
                // the commit, and the detail rows stay saved while failure is returned.
                if (tran != null && tran.Connection != null) tran.Rollback();
                LogExceptions.LogThis(_className, "Insert", ex, true);
                MReturn.Message = ex.Message; MReturn.WorkProperly = false; return MReturn;
            }
        }
        //DELETE
        public static MethodReturn Delete(Guid headerID)
        {
            // Removes every detail row with the given header ID in one statement; deleting zero
            // rows still counts as success.
            MethodReturn MReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DebtorNotice, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    MReturn.WorkProperly = false;
                    return MReturn;
                }

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // The column name comes from Fields, while the header ID is passed as a parameter.
                SqlCommand cmd = new SqlCommand("DELETE tblDebtorNoticeDetail WHERE [" + Fields.HeaderID.ToString() + "] = @HeaderID", con);
                cmd.Parameters.Add(new SqlParameter("@HeaderID", headerID));
                if (con.State != ConnectionState.Open) con.Open();
                cmd.ExecuteScalar();
                if (con.State != ConnectionState.Closed) con.Close();
                MReturn.WorkProperly = true;
                return MReturn;
            }
            catch (Exception ex)
            {
                // A foreign-key conflict is turned into a fixed user-facing message without
                // logging; other exceptions are logged.
                if (ex.Message.StartsWith("The DELETE statement conflicted"))
                {
                    MReturn.Message = "امکان حذف این سند وجود ندارد";
                    MReturn.WorkProperly = false;
                    return MReturn;
                }
                LogExceptions.LogThis(_className, "Delete", ex, true);
                MReturn.Message = ex.Message; MReturn.WorkProperly = false; return MReturn;
            }
        }
        //SELECT
        public static DataTable GetAllDebtorNotice()
        {
            // Returns every detail row without filtering, or null when permission is denied or the
            // query fails.
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DebtorNotice, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adp = new SqlDataAdapter("SELECT * FROM tblDebtorNoticeDetail", con);
                DataTable dt = new DataTable();
                adp.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllDebtorNotice", ex, true);
                return null;
            }
        }
    }
}
