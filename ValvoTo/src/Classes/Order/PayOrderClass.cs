/*
 * Records payments made against pay orders in SQL Server through stored procedures, reads them
 * back with bank, user and party names joined in, and lays them out in a Janus grid. Each write
 * first checks the current user's right for the pay-order section. It then sends its values
 * together with the account year, user and cash box taken from shared session classes, and reads
 * the procedure's return code, where -1 means failure with text in the error output. Only Insert
 * goes on after a successful row, posting a ledger entry through InsertMoein and adjusting a
 * customer's credit. SetGrid ties the reads to the screen by choosing between a table passed in,
 * every row, or a numbered range from PayOrderDocs, which records the last range in static fields
 * shared by all callers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Users;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using ExtendedGridEX;

namespace ValvoTo.Classes.Order
{
    /// <summary>
    /// این کلاس برای واریز سند نقد شدن حواله می باشد
    /// در واقع شخص در حواله واریزی خود مشخص می کند که به چه شکل می خواهد حواله را وصول نماید .
    /// پس از این که این عمل نقد می شود ، دیگر امکان تغییر آن وجود ندارد زیرا به کسر موجودی تنخواه و غیره 
    /// از همان حالت حواله عمل می شود و اگر از کسر تنخواه انجام دهیم یا واریز نقدی یا چکی در هر حالت باید امکان تغییر را حذف نماییم 
    /// و یا آنرا سندی مجزا مثل واریز ، برداشت از بانک یا نقد تنخواه در نظر بگیریم که در آن صورت آن عملی که درخواست پرداخت کرده
    /// می تواند با صدور حواله و واریز نقدی ، اسناد را ثبت نماید و یا شخص دیگری اقدام به این عمل نماید
    /// </summary>
    public class PayOrderClass
    {
        /// <summary>
        /// Section title handed to CheckPermission by most methods here; PayOrderDocs passes its
        /// own title instead.
        /// </summary>
        private const String _sectionName = "پرداخت حواله";
        #region Enums

        /// <summary>
        /// Class name used as the source label whenever an exception is logged.
        /// </summary>
        private static readonly String _className = ClassesNameEnum.PayOrder.ToString();

        /// <summary>
        /// Member names, through ToString(), serve both as stored-procedure parameter names and as
        /// column keys in the returned tables and the grid. Renaming a member therefore changes
        /// what is sent to the database and which grid column is found. GetDistinct also reads the
        /// member name as a column of tblPayOrder.
        /// </summary>
        public enum Fields
        {
            PayOrderID = 0,
            OrderNumber = 1,
            CSID = 2,
            Amount = 3,
            SourceBranch = 4,
            Date = 5,
            Description = 6,
            AccountYearID = 7,
            UserID = 8,
            CourierID = 9,
            PersonnelID = 10,
            CashID = 11,
            AllowBeCreditor = 12
        }

        #endregion

        #region Variables
        // for run OrderDocs function
        static long _start, _end;
        /// <summary>
        /// Last range requested from PayOrderDocs and a held result table. These are static, so
        /// every screen in the process shares them. PayOrderDocs returns the held table only when
        /// it is non-null, the requested start and end equal _start and _end, and force is false.
        /// </summary>
        static DataTable _dtGetOrderDocs = null;

        #endregion

        #region Insert / Update / Delete

        /// <summary>
        /// درج پرداخت حواله ایجاد شده
        /// </summary>
        /// <param name="csID">شخص مورد نظر از جدول شخص</param>
        /// <param name="courierID">شخص پیک که رکورد آن از جدول پیک ها</param>
        /// <param name="personnelID">پرسنل مورد نظر که رکورد آن از جدول پرسنل</param>
        /// <param name="amount">مبلغ بستانکاری و پرداخت از نوع حواله</param>
        /// <param name="sourceBranch">مشخص کننده روش وصول حواله</param>
        /// <param name="date">تاریخ پرداخت</param>
        /// <param name="description">توضیحات</param>
        /// <param name="insertMoein">برای درج اسناد حسابداری</param>
        /// <param name="buyPrice">این پارامتر برای درج سند خرید است</param>
        /// <param name="strDocNumber">شماره سند را برمی گرداند</param>
        /// <returns>کلاس متد رترن</returns>
        public static MethodReturn Insert(Guid csID, Guid courierID, Guid personnelID, long amount, Guid sourceBranch,
            DateTime date, string description, bool insertMoein, long buyPrice, bool allowBeCreditor,ref String strDocNumber)
        {
            MethodReturn methodReturn = new MethodReturn();

            try
            {
                #region چک کردن دسترسی کاربر

                // Without the insert right the method returns at once with WorkProperly false and
                // no message, before any connection is made.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayOrder, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                #endregion

                // A new connection is made per call; it is opened just before execution and closed
                // after the outputs are read.
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertPayOrder]"
                };

                // All three party ids are sent even when they are Guid.Empty; the code after
                // execution treats whichever one is non-empty as the party that was paid.
                cmd.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                cmd.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                cmd.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), personnelID));
                cmd.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                cmd.Parameters.Add(new SqlParameter(Fields.SourceBranch.ToString(), sourceBranch));
                cmd.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // Account year, user and cash box are not arguments but the session's current
                // selections, so the same call records different values depending on what the user
                // has selected at the time.
                cmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), CashClass.SelectedCash));
                cmd.Parameters.Add(new SqlParameter(Fields.AllowBeCreditor.ToString(), allowBeCreditor));

                // Output parameters receive the new row's id and the order number the procedure
                // assigns; both are read after ExecuteNonQuery.
                SqlParameter prmGetInsertedRowID = cmd.Parameters.Add(Fields.PayOrderID.ToString(), SqlDbType.UniqueIdentifier);
                prmGetInsertedRowID.Direction = ParameterDirection.Output;

                SqlParameter prmGetInsertedOrderNumber = cmd.Parameters.Add(Fields.OrderNumber.ToString(), SqlDbType.BigInt);
                prmGetInsertedOrderNumber.Direction = ParameterDirection.Output;

                // Error text from the procedure, read only when the return code is -1.
                SqlParameter prmError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                prmError.Direction = ParameterDirection.Output;

                // Receives the procedure's RETURN code, which decides success or failure below.
                SqlParameter prmReturnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                prmReturnValue.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }

                cmd.ExecuteNonQuery();

                // -1 is the only code treated as failure. Any other code counts as success only if
                // the id output holds a Guid, so a DBNull id fails the is Guid test and the call
                // reports failure.
                if (prmReturnValue.Value != null)
                {
                    int res;
                    int.TryParse(prmReturnValue.Value.ToString(), out res);

                    if (res == -1)
                    {
                        if (prmError.Value != null) methodReturn.Message = prmError.Value.ToString();
                        methodReturn.WorkProperly = false;
                    }
                    else if (prmGetInsertedRowID.Value != null && prmGetInsertedRowID.Value is Guid)
                    {
                        methodReturn.InsertedRowID = (Guid)prmGetInsertedRowID.Value;
                        methodReturn.WorkProperly = true; 
                        // The order number goes back to the caller as text; a DBNull value becomes
                        // an empty string here.
                        strDocNumber = prmGetInsertedOrderNumber.Value.ToString();
                        // The number is parsed separately for the ledger step. If it is DBNull,
                        // the text is empty, parsing fails and the value stays 0, which skips the
                        // ledger entry below.
                        long insertedOrderNumber = 0;
                        if(prmGetInsertedOrderNumber.Value != null)
                            long.TryParse(prmGetInsertedOrderNumber.Value.ToString(), out insertedOrderNumber);
                        // A ledger entry is made only when the caller asks for one and the
                        // procedure produced a positive order number.
                        if (insertMoein && insertedOrderNumber > 0)
                        {
                            // Picks the party the entry is booked to. The checks run in the order
                            // CS, courier, personnel, and each one overwrites the last, so the
                            // last non-empty id wins. For example, with both a customer id and a
                            // personnel id set, the entry goes to Personnel. With all three empty,
                            // the kind stays None and the id stays empty.
                            Guid tableID = new Guid();
                            DBTables dbTable = DBTables.None;
                            if (csID != Guid.Empty)
                            {
                                dbTable = DBTables.CS;
                                tableID = csID;
                            }
                            if (courierID != Guid.Empty)
                            {
                                dbTable = DBTables.Courier;
                                tableID = courierID;
                            }
                            if (personnelID != Guid.Empty)
                            {
                                dbTable = DBTables.Personnel;
                                tableID = personnelID;
                            }
                            // Passes the new pay-order row id and its number, so the ledger entry
                            // refers back to this row.
                            InsertMoein(dbTable, tableID, methodReturn.InsertedRowID, insertedOrderNumber, amount,
                                sourceBranch);
                            // The credit is adjusted only when the party resolved to a customer,
                            // which requires the courier and personnel ids to both be empty.
                            if (dbTable == DBTables.CS)
                            {
                                // With buyPrice 0 the whole amount is applied. Otherwise only the
                                // part above the purchase price is applied: an amount of 1,000,000
                                // with buyPrice 400,000 applies 600,000, and a buyPrice of
                                // 1,000,000 or more applies nothing.
                                if (buyPrice == 0)
                                {
                                    CSClass.UpdateOurCreditAfterPayoney(csID, amount);
                                }
                                else
                                {
                                    if((amount - buyPrice) > 0)
                                        CSClass.UpdateOurCreditAfterPayoney(csID, amount - buyPrice);
                                }
                            }
                        }
                    }
                    else methodReturn.WorkProperly = false;
                }
                // Closes the connection on the normal path, whatever the result was.
                if (con.State != ConnectionState.Closed) con.Close();

                return methodReturn;
            }
            catch (Exception ex)
            {
                // Any exception from opening, executing or the follow-up ledger and credit calls
                // is logged and turned into a false result carrying the exception text, so callers
                // never see the exception itself.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Rewrites an existing pay order through UpdatePayOrder with the same permission check and
        /// session values as Insert, plus a surplus amount and a bank-changed flag. This method
        /// posts no ledger entry and changes no credit itself. Only the procedure's return code
        /// decides the result, and on success InsertedRowID echoes the given id.
        /// </summary>
        public static MethodReturn Update(Guid payOrderID, Guid csID, Guid courierID, Guid personnelID, long amount, Guid sourceBranch,
            DateTime date, string description,long surplusAmount,bool bankIsChange)
        {
            MethodReturn methodReturn = new MethodReturn();

            try
            {
                #region چک کردن دسترسی کاربر

                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayOrder, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                #endregion

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdatePayOrder]"
                };

                cmd.Parameters.Add(new SqlParameter(Fields.PayOrderID.ToString(), payOrderID));
                cmd.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                cmd.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                cmd.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), personnelID));
                cmd.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                cmd.Parameters.Add(new SqlParameter(Fields.SourceBranch.ToString(), sourceBranch));
                cmd.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                cmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), CashClass.SelectedCash));
                // These two parameter names are written as literals because Fields has no members
                // for them.
                cmd.Parameters.Add(new SqlParameter("SurplusAmount",surplusAmount));
                cmd.Parameters.Add(new SqlParameter("BankIsChange", bankIsChange));

                SqlParameter prmError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                prmError.Direction = ParameterDirection.Output;

                SqlParameter prmReturnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                prmReturnValue.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }

                cmd.ExecuteNonQuery();

                if (prmReturnValue.Value != null)
                {
                    Int32 res;
                    Int32.TryParse(prmReturnValue.Value.ToString(), out res);

                    // Any code other than -1 counts as success; the number of rows affected is not
                    // looked at.
                    if (res == -1)
                    {
                        if (prmError.Value != null) methodReturn.Message = prmError.Value.ToString();
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // Echoes the updated id so callers can read the row id from the result the
                        // same way they do after Insert.
                        methodReturn.InsertedRowID = payOrderID;
                        methodReturn.WorkProperly = true;
                    }
                }
                if (con.State != ConnectionState.Closed) con.Close();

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
        /// When checkPermission is false the delete right is not checked at all. When it is true, a
        /// user without the right gets false with no message and nothing is sent to the database.
        /// </summary>
        public static MethodReturn Delete(Guid payOrderID, bool checkPermission)
        {
            MethodReturn methodReturn = new MethodReturn();

            try
            {
                #region چک کردن دسترسی کاربر

                if (checkPermission && !CheckUserPermission.CheckPermission(ClassesNameEnum.PayOrder, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                #endregion

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // The literal parameter name matches the name of Fields.PayOrderID.
                SqlCommand cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[DeletePayOrder]",
                    Parameters =
                    {
                        new SqlParameter("PayOrderID", payOrderID)
                    }
                };

                // Parameters are matched by name, so adding the return value before the error
                // output does not matter to the procedure.
                SqlParameter prmReturnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                prmReturnValue.Direction = ParameterDirection.ReturnValue;

                SqlParameter prmError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                prmError.Direction = ParameterDirection.Output;

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }

                cmd.ExecuteNonQuery();

                if (prmReturnValue.Value != null)
                {
                    Int32 res;
                    Int32.TryParse(prmReturnValue.Value.ToString(), out res);

                    // As in Update, any code other than -1 is success.
                    if (res == -1)
                    {
                        if (prmError.Value != null) methodReturn.Message = prmError.Value.ToString();
                        methodReturn.WorkProperly = false;
                    }
                    else methodReturn.WorkProperly = true;
                }
                if (con.State != ConnectionState.Closed) con.Close();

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

        #region InsertMoein
        /// <summary>
        /// Builds the ledger description from fixed text followed by the order number; order 1052,
        /// for example, gives the text ending in 1052. It hands MoeinClass.Insert the party kind as
        /// its integer value, the party id, the PayOrder form type, the pay-order row id and the
        /// source branch, so the entry can be traced back to this payment and its party.
        /// </summary>
        private static void InsertMoein(DBTables dbTable, Guid tableID, Guid moneyDocID, long moneyDocNumber, long amount, Guid sourceBranch)
        {
            MoeinClass.Insert("بابت (پرداخت حواله) به شماره ثبت " + moneyDocNumber.ToString(), 0, amount, (int)dbTable,
                tableID, (int)MoeinFormsType.PayOrder, moneyDocID, 0, Guid.Empty, sourceBranch, true);
        } 
        #endregion

        #endregion

        #region Select

        /// <summary>
        /// Counts every row in tblPayOrder, with no permission check and no account-year filter. It
        /// returns 0 both for an empty table and on any error.
        /// </summary>
        public static long PayAllOrderCount()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT COUNT(*) FROM tblPayOrder", con);
                DataTable dtTemp = new DataTable();
                adapter.Fill(dtTemp);
                if (dtTemp.Rows.Count > 0)
                {
                    long result;
                    long.TryParse(dtTemp.Rows[0][0].ToString(), out result);
                    return result;
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "PayAllOrderCount", ex, true);
                return 0;
            }
        }

        /// <summary>
        /// برای دریافت همه پرداخت های حواله
        /// </summary>
        /// <returns>جدولی حاوی همه پرداخت حواله ها</returns>
        public static DataTable GetAllPayOrder()
        {
            try
            {
                #region چک کردن دسترسی کاربر

                // Without the select right this returns null rather than an empty table; SetGrid
                // passes that straight to the grid.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayOrder, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                #endregion

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // FullName joins the customer, courier and personnel names; missing parts become
                // empty strings through ISNULL. A row that only has a customer gets "Name LName"
                // followed by two spaces from the empty courier and personnel parts. Branches are
                // right-joined to banks and then left-joined on SourceBranch, so a pay order with
                // no matching branch still appears, with null AccountNumber and BankName.
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT dbo.tblPayOrder.*, dbo.tblBankBranch.AccountNumber, dbo.tblBank.BankName, dbo.tblUsers.UserName, " +
                    "ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + " +
                    "ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') + " +
                    "ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') AS FullName " +
                    "FROM   dbo.tblPayOrder LEFT OUTER JOIN " +
                     " dbo.tblCourier ON dbo.tblPayOrder.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN " +
                     "dbo.tblPersonnel ON dbo.tblPayOrder.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN " +
                     "dbo.tblUsers ON dbo.tblUsers.UserID = dbo.tblPayOrder.UserID LEFT OUTER JOIN " +
                     " dbo.tblBank RIGHT OUTER JOIN " +
                     " dbo.tblBankBranch ON dbo.tblBank.BankID = dbo.tblBankBranch.BankID ON dbo.tblPayOrder.SourceBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN " +
                     " dbo.tblCS ON dbo.tblPayOrder.CSID = dbo.tblCS.CSID", con);
                DataTable dt = new DataTable();
                // Fill opens the closed connection itself and closes it again when done.
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllPayOrder", ex, true);
                return null;
            }
        }

        /// <summary>
        /// برای دریافت همه حواله ها به شرط خاص مثلا بین یک تاریخ خاص
        /// </summary>
        /// <param name="where">شرط مورد</param>
        /// <returns>جدولی حاوی همه پرداخت حواله ها با یک شرط مشخص</returns>
        public static DataTable GetAllPayOrder(string where)
        {
            try
            {
                #region چک کردن دسترسی کاربر

                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayOrder, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                #endregion

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // The where text is appended directly after the last join, so it must begin with
                // its own keyword such as WHERE or ORDER BY. An empty string gives the same rows
                // as the overload without arguments.
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT dbo.tblPayOrder.*, dbo.tblBankBranch.AccountNumber, dbo.tblBank.BankName, dbo.tblUsers.UserName, " +
                    "ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + " +
                    "ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') + " +
                    "ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') AS FullName " +
                    "FROM   dbo.tblPayOrder LEFT OUTER JOIN " +
                     " dbo.tblCourier ON dbo.tblPayOrder.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN " +
                     "dbo.tblPersonnel ON dbo.tblPayOrder.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN " +
                     "dbo.tblUsers ON dbo.tblUsers.UserID = dbo.tblPayOrder.UserID LEFT OUTER JOIN " +
                     " dbo.tblBank RIGHT OUTER JOIN " +
                     " dbo.tblBankBranch ON dbo.tblBank.BankID = dbo.tblBankBranch.BankID ON dbo.tblPayOrder.SourceBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN " +
                     " dbo.tblCS ON dbo.tblPayOrder.CSID = dbo.tblCS.CSID " + where, con);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllPayOrder", ex, true);
                return null;
            }
        }  
        /// <summary>
        ///  برای دریافت اسناد پرداخت حواله
        /// </summary>
        /// <param name="start">اسناد از کجا شروع شود</param>
        /// <param name="end">اسناد تا کجا داده شود</param>
        /// <param name="force">اجبار به دستور جدید</param>
        /// <returns>جدولی حاوی پرداخت حواله ها بین دو شماره</returns>
        public static DataTable PayOrderDocs(long start, long end, bool force)
        {
            try
            {
                #region چک کردن دسترسی کاربر

                // Uses its own section title rather than _sectionName.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayOrder, UserAllowsEnum.AllowSelect, "اسناد پرداخت حواله"))
                {
                    return null;
                }

                #endregion

                // A new query runs whenever no table is held, the range differs from the last
                // call, or force is true. For example, calling with 1..100 and then 1..200 queries
                // again. The range is written to the shared fields before the query runs.
                if (_dtGetOrderDocs == null || _start != start || _end != end || force)
                {
                    _start = start;
                    _end = end;

                    string cmdStr = "EXEC PayOrderDocsRange @Start = '" + start.ToString() + "', @End = '" + end.ToString() + "'";
                    SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                    SqlDataAdapter adapter = new SqlDataAdapter(cmdStr, con);
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                    return dt;
                }
                // Reached only when a table is held, the range matches and force is false.
                return _dtGetOrderDocs;
            }
            catch (Exception ex)
            {
                // Logged under the name GetOrderDocs, not PayOrderDocs, so search the log under
                // that label.
                LogExceptions.LogThis(_className, "GetOrderDocs", ex, true);
                return null;
            }
        }

        /// <summary>
        /// برای دریافت پرداخت حواله بر اساس شناسه
        /// </summary>
        /// <param name="payOrderID">شناسه پرداخت حواله</param>
        /// <returns>جدولی حاوی اطلاعات پرداخت حواله مورد نظر</returns>
        public static DataTable GetPayOrder(Guid payOrderID)
        {
            try
            {
                #region چک کردن دسترسی کاربر

                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayOrder, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                #endregion

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // Filters by the id written as quoted text. An unknown id yields an empty table,
                // not null.
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT dbo.tblPayOrder.*, dbo.tblBankBranch.AccountNumber, dbo.tblBank.BankName, dbo.tblUsers.UserName, " +
                    "ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + " +
                    "ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') + " +
                    "ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') AS FullName " +
                    "FROM   dbo.tblPayOrder LEFT OUTER JOIN " +
                     " dbo.tblCourier ON dbo.tblPayOrder.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN " +
                     "dbo.tblPersonnel ON dbo.tblPayOrder.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN " +
                     "dbo.tblUsers ON dbo.tblUsers.UserID = dbo.tblPayOrder.UserID LEFT OUTER JOIN " +
                     " dbo.tblBank RIGHT OUTER JOIN " +
                     " dbo.tblBankBranch ON dbo.tblBank.BankID = dbo.tblBankBranch.BankID ON dbo.tblPayOrder.SourceBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN " +
                     " dbo.tblCS ON dbo.tblPayOrder.CSID = dbo.tblCS.CSID WHERE tblPayOrder.PayOrderID = '" + payOrderID + "'", con);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetPayOrder", ex, true);
                return null;
            }
        }

        /// <summary>
        /// برای دریافت پرداخت حواله بر اساس شرط همراه با نام پیک و شخص و پرسنل
        /// </summary>
        /// <param name="where">شرط</param>
        /// <returns>جدولی حاوی نتیجه شرط مورد نظر در خود تابع</returns>
        public static DataTable GetPayOrder(string where)
        {
            try
            {
                #region چک کردن دسترسی کاربر

                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayOrder, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                #endregion

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // The same query as GetAllPayOrder(string); the where text is appended after the
                // joins in the same way.
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT dbo.tblPayOrder.*, dbo.tblBankBranch.AccountNumber, dbo.tblBank.BankName, dbo.tblUsers.UserName, " +
                    "ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + " +
                    "ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') + " +
                    "ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') AS FullName " +
                    "FROM   dbo.tblPayOrder LEFT OUTER JOIN " +
                     " dbo.tblCourier ON dbo.tblPayOrder.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN " +
                     "dbo.tblPersonnel ON dbo.tblPayOrder.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN " +
                     "dbo.tblUsers ON dbo.tblUsers.UserID = dbo.tblPayOrder.UserID LEFT OUTER JOIN " +
                     " dbo.tblBank RIGHT OUTER JOIN " +
                     " dbo.tblBankBranch ON dbo.tblBank.BankID = dbo.tblBankBranch.BankID ON dbo.tblPayOrder.SourceBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN " +
                     " dbo.tblCS ON dbo.tblPayOrder.CSID = dbo.tblCS.CSID " + where, con);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetPayOrder", ex, true);
                return null;
            }
        }

        #endregion

        #region GeneralUse

        /// <summary>
        /// Only Fields members can be passed, and the member name is placed in brackets as the
        /// column name. This read has no permission check, unlike the other reads. SQL DISTINCT
        /// returns each value once, and a stored NULL appears as one row.
        /// </summary>
        public static DataTable GetDistinct(Fields field)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT DISTINCT [" + field.ToString() + "] FROM tblPayOrder", con);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetDistinct", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Fills and lays out the pay-order grid, or shows the no-permission label instead. The
        /// start, end and forceRefresh arguments matter only when neither useSentDT nor selectAll
        /// is true.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, long start, long end, bool selectAll, bool forceRefresh,
            bool useSentDT, DataTable sentDT)
        {
            // Reads AllowSelect from the permission object directly instead of using the overload
            // that takes a section title. The grid and the label are switched so that exactly one
            // of them is visible.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.PayOrder).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;

                // Date display and printer come from global settings and are applied on every
                // call, even when the layout below is skipped.
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;

                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                DataTable dt;

                // The data source is chosen in priority order: the table passed in, then all rows,
                // then the numbered range. A denied or failed read gives null.
                if (useSentDT)
                {
                    dt = sentDT;
                }
                else if (selectAll)
                {
                    dt = GetAllPayOrder();
                }
                else
                {
                    dt = PayOrderDocs(start, end, forceRefresh);
                }
                extendedGridEXView1.SetDataSource(dt, true);

                // Column set-up runs only when the view reports that no layout is set yet and the
                // grid has a root table; otherwise the existing layout is left as it is.
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns are right-aligned, and all of them except OrderNumber
                        // get a thousands separator. An amount of 1500000 shows as 1,500,000,
                        // while order 12345 stays 12345. With this format, a value of zero shows
                        // as an empty cell.
                        if (column.Type == typeof(long) || column.Type == typeof(int))
                        {
                            column.FormatMode = FormatMode.UseStringFormat;
                            column.TextAlignment = TextAlignment.Far;
                            if(column.Key != Fields.OrderNumber.ToString())
                                column.FormatString = "{0:#,#}";
                        }
                        // Every column is hidden first; only the columns listed below are shown
                        // again.
                        column.Visible = false;
                    }
                    // Position advances only for columns that exist, so a missing column leaves no
                    // gap. For example, without BankName, AccountNumber takes position 1.
                    int position = 0;

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()].Caption = "شماره ثبت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()].Visible = true;
                        position++;
                    }
                    // The names of BankName, AccountNumber, FullName and UserName in the other
                    // classes' Fields enums match the column names and aliases in the SELECT
                    // queries above, which is how these lookups find them.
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

                    // Auto-resize is turned off and widths are fitted to the data once, after
                    // visibility is final, so hidden columns do not take up width.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();

                    // The sort key and the fixed width of 90 are set after AutoSizeColumns, so the
                    // autosize step does not override OrderNumber's width.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()]);
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OrderNumber.ToString()].Width = 90;
                    }
                }
            }
            else
            {
                // On a denied select no data is loaded; the grid is hidden and the label is shown.
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }
        }
        #endregion

    }
}
