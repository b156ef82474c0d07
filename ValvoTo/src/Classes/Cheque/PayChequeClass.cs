/*
 * Stores and reads pay-cheque rows in tblPayCheque on SQL Server, and lays them out in a grid for
 * the Windows Forms UI. Insert, Update and Delete run stored procedures and report through a
 * MethodReturn. Its WorkProperly and Message come from the procedure's return code and its Error
 * output parameter. After a successful insert, Insert may also write a cheque history entry and
 * Moein rows. The smaller setters and readers send ad hoc SQL on a new connection each time, log
 * any exception through LogExceptions and return null, empty, zero, false or nothing instead of
 * throwing. Rows usually travel from GetPayCheque into SetGrid, and an instance only carries
 * values until Save hands them to Insert.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Cheque
{
    public class PayChequeClass
    {
        /// <summary>
        /// Source tag given to LogExceptions by every method here except PayCheque, which passes
        /// its own literal.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.PayCheque.ToString();
        /// <summary>
        /// Section caption passed to each three-argument CheckPermission call; SetGrid uses a
        /// different CheckPermission overload that does not take it.
        /// </summary>
        private const string _sectionName = "پرداخت چک";
        /// <summary>
        /// Member names double as SQL column names and stored procedure parameter names through
        /// ToString(), so renaming a member changes the SQL text sent to the server. Selection is
        /// also used by SetGrid as the name of a bool column it adds to the DataTable itself.
        /// </summary>
        public enum Fields
        {
            PayChequeID,
            CSID,
            ChequeNumber,
            Amount,
            BankID,
            BranchID,
            City,
            DarVajh,
            Babate,
            Getter,
            DateSodor,
            DateVosol,
            DateSarresid,
            State,
            Description,
            UserID,
            AccountYear,
            ChequeDocNumber,
            AllowDelete,
            LastOperation,
            Selection,
            CourierID,
            TempID,
            PersonnelID,
            ChequeManualNumber
        }

        #region Public Properties
        /// <summary>
        /// Filled with a fresh Guid by the constructor and not passed on by Save, so it never
        /// reaches Insert or the database.
        /// </summary>
        public Guid TempID { get; set; }
        public Guid CSID { get; set; }
        public Guid CourierID { get; set; }
        public Guid PersonnelID { get; set; }
        public string ChequeNumber { get; set; }
        /// <summary>
        /// Passed unchanged to the stored procedure and, when ledger rows are written, to both
        /// sides of the Moein entries.
        /// </summary>
        public long Amount { get; set; }
        public Guid BankID { get; set; }
        public Guid BranchID { get; set; }
        public string City { get; set; }
        public string DarVajh { get; set; }
        public string Babate { get; set; }
        public string Getter { get; set; }
        public DateTime DateSodor { get; set; }
        public DateTime DateSarresid { get; set; }
        /// <summary>
        /// Sent as the State parameter on insert and also written into the history entry Insert
        /// records.
        /// </summary>
        public Guid State { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Insert stores ChequeOperation.All as PardakhteCheck instead. Only PardakhteCheck and
        /// PardakhteCheckeZemanat make Insert write history and Moein rows.
        /// </summary>
        public ChequeUtilityClass.ChequeOperation LastOperation { get; set; }
        public bool AllowDelete { get; set; }
        /// <summary>
        /// Not a column and not sent to the stored procedure; it only decides whether Insert writes
        /// the history entry and the Moein rows after the row is stored.
        /// </summary>
        public bool InsertMoein { get; set; }
        public string ChequeManualNumber { get; set; }
        #endregion

        /// <summary>
        /// Copies every argument into its property without checks and generates a new TempID, so
        /// two instances built from the same arguments still differ in TempID.
        /// </summary>
        public PayChequeClass(Guid csID, Guid courierID, Guid personnelID, string chequeNumber, long amount, Guid bankID, Guid branchID, string city, string darVajh
                            , string babate, string getter, DateTime dateSodor, DateTime dateSarresid, Guid state, string description, ChequeUtilityClass.ChequeOperation lastOperation
                            , bool allowDelete, bool insertMoein, string chequeManualNumber)
        {
            this.TempID = Guid.NewGuid();
            this.CSID = csID;
            this.CourierID = courierID;
            this.PersonnelID = personnelID;
            this.ChequeNumber = chequeNumber;
            this.Amount = amount;
            this.BankID = bankID;
            this.BranchID = branchID;
            this.City = city;
            this.DarVajh = darVajh;
            this.Babate = babate;
            this.Getter = getter;
            this.DateSodor = dateSodor;
            this.DateSarresid = dateSarresid;
            this.State = state;
            this.Description = description;
            this.LastOperation = lastOperation;
            this.AllowDelete = allowDelete;
            this.InsertMoein = insertMoein;
            this.ChequeManualNumber = chequeManualNumber;
        }

        #region Static CRUD Methods
        /// <summary>
        /// Runs InsertPayCheque and, on success, returns the new PayChequeID in InsertedRowID and
        /// the server-assigned ChequeDocNumber through docNumber. docNumber is assigned only on the
        /// success branch, so after a failure it still holds whatever the caller passed in.
        /// </summary>
        public static MethodReturn Insert(Guid csID, Guid courierID, Guid personnelID, string chequeNumber, long amount, Guid bankID, Guid branchID, string city, string darVajh
                                        , string babate, string getter, DateTime dateSodor, DateTime dateSarresid, Guid state, string description, ChequeUtilityClass.ChequeOperation lastOperation
                                        , bool allowDelete, bool insertMoein, string chequeManualNumber, ref string docNumber)
        {
            MethodReturn res = new MethodReturn();
            try
            {
                // A denied permission returns at once with WorkProperly false; no Message is set
                // here and nothing is sent to the server.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayCheque, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    res.WorkProperly = false;
                    return res;
                }

                // A caller passing All gets a row stored as PardakhteCheck, and the ledger branch
                // further down then runs for it, because the check there compares against the
                // replaced value.
                if (lastOperation == ChequeUtilityClass.ChequeOperation.All)
                    lastOperation = ChequeUtilityClass.ChequeOperation.PardakhteCheck;

                // ExecuteNonQuery, unlike a DataAdapter's Fill, needs the connection opened
                // explicitly, which happens just before execution.
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[InsertPayCheque]";

                cmd.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                cmd.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                cmd.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), personnelID));
                cmd.Parameters.Add(new SqlParameter(Fields.ChequeNumber.ToString(), chequeNumber));
                cmd.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                cmd.Parameters.Add(new SqlParameter(Fields.BankID.ToString(), bankID));
                cmd.Parameters.Add(new SqlParameter(Fields.BranchID.ToString(), branchID));
                cmd.Parameters.Add(new SqlParameter(Fields.City.ToString(), city));
                cmd.Parameters.Add(new SqlParameter(Fields.DarVajh.ToString(), darVajh));
                cmd.Parameters.Add(new SqlParameter(Fields.Babate.ToString(), babate));
                cmd.Parameters.Add(new SqlParameter(Fields.Getter.ToString(), getter));
                cmd.Parameters.Add(new SqlParameter(Fields.DateSodor.ToString(), dateSodor));
                cmd.Parameters.Add(new SqlParameter(Fields.DateSarresid.ToString(), dateSarresid));
                cmd.Parameters.Add(new SqlParameter(Fields.State.ToString(), state));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // UserID and AccountYear come from global state rather than from arguments, so the
                // row is stamped with the logged-in user and the account year currently selected
                // in the application.
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.AccountYear.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                cmd.Parameters.Add(new SqlParameter(Fields.AllowDelete.ToString(), allowDelete));
                // The enum is sent as its integer value, so the stored column holds numbers and
                // reordering or renumbering ChequeOperation changes what existing rows mean.
                cmd.Parameters.Add(new SqlParameter(Fields.LastOperation.ToString(), (int)lastOperation));
                cmd.Parameters.Add(new SqlParameter(Fields.ChequeManualNumber.ToString(), chequeManualNumber));


                // The three output parameters and the return value must be added before execution;
                // their Value properties are only filled in after ExecuteNonQuery returns.
                SqlParameter prmPayChequeID = cmd.Parameters.Add(Fields.PayChequeID.ToString(), SqlDbType.UniqueIdentifier);
                prmPayChequeID.Direction = ParameterDirection.Output;

                SqlParameter prmChequeDocNumber = cmd.Parameters.Add(Fields.ChequeDocNumber.ToString(), SqlDbType.BigInt);
                prmChequeDocNumber.Direction = ParameterDirection.Output;

                // Size 2000 limits how many characters of the procedure's message are returned
                // into prmError.
                SqlParameter prmError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                prmError.Direction = ParameterDirection.Output;
                // Receives the procedure's RETURN code; -1 is the only value this method treats as
                // a failure reported by the procedure itself.
                SqlParameter prmReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                prmReturn.Direction = ParameterDirection.ReturnValue;

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                // Errors raised inside the procedure surface here as SqlException and are handled
                // by the catch block, not by the return-code check below.
                cmd.ExecuteNonQuery();

                //Begin Check SP Sent Value
                if (prmReturn.Value != null)
                {
                    int result;
                    // If the return value does not parse, result stays 0, which is not -1, so the
                    // code falls through to the output-parameter check instead of reporting an
                    // error.
                    int.TryParse(prmReturn.Value.ToString(), out result);

                    // With -1 the procedure's Error text becomes the message; a NULL Error comes
                    // back as DBNull, whose ToString() is an empty string.
                    if (result == -1)
                    {
                        if (prmError.Value != null)
                            res.Message = prmError.Value.ToString();
                        res.WorkProperly = false;
                    }
                    else if (prmPayChequeID.Value != null && prmPayChequeID.Value is Guid && prmChequeDocNumber.Value != null)
                    {
                        // The bigint doc number is handed back as text, for example 1042 becomes
                        // "1042", and the same value is embedded in the ledger descriptions below.
                        docNumber = prmChequeDocNumber.Value.ToString();

                        res.InsertedRowID = (Guid)prmPayChequeID.Value;
                        res.WorkProperly = true;

                        // Ledger branch for an ordinary payment. With amount 5,000,000, csID set
                        // and courierID empty, it writes one history entry and two Moein rows: the
                        // party row gets 0 and 5,000,000 as its second and third arguments, and
                        // the PayDoc row gets 5,000,000 and 0. The results of these calls are not
                        // read, so WorkProperly reflects only the stored procedure.
                        if (insertMoein && lastOperation == ChequeUtilityClass.ChequeOperation.PardakhteCheck)
                        {
                            // The history note wraps the result of GetCSName(csID) in parentheses;
                            // the call is made even when csID is empty.
                            ChequeUtilityClass.InsertChequeHistory(res.InsertedRowID, state, lastOperation, "پرداخت چک به طرف حساب (" + CS.CSClass.GetCSName(csID) + ")");

                            // Built from the cheque number and the new doc number, with babate
                            // appended in parentheses only when it is not blank. A null babate
                            // makes Trim throw after the row is already stored, and the catch
                            // block then reports failure for an inserted cheque.
                            string desc = " بابت (پرداخت چک) به شماره چک " + chequeNumber + "، شماره ثبت " + prmChequeDocNumber.Value.ToString();
                            if (babate.Trim() != string.Empty)
                                desc = desc + " بابت (" + babate + ")";

                            // Party rows are written only for a non-empty ID, so a cheque tied
                            // only to PersonnelID gets no party row here. If both csID and
                            // courierID are set, each gets its own row for the full amount.
                            if (csID != Guid.Empty)
                            {
                                Moein.MoeinClass.Insert(desc, 0, amount, Moein.TypeCode.TarafHesabha, csID, Moein.DocTypes.Cheque
                                    , res.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                            }

                            if (courierID != Guid.Empty)
                            {
                                Moein.MoeinClass.Insert(desc, 0, amount, Moein.TypeCode.Courier, courierID, Moein.DocTypes.Cheque
                                    , res.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                            }

                            // Written in every ordinary-payment case, against the fixed
                            // PayDocCheque object, with the amount in the second argument, the
                            // side opposite to the party rows.
                            Moein.MoeinClass.Insert(desc, amount, 0, Moein.TypeCode.PayDoc, Global.BaseObjects.PayDocCheque
                                        , Moein.DocTypes.Cheque, res.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                        }

                        // Guarantee branch: one history entry and exactly two Moein rows, and the
                        // PayDocZemanati row uses csID even when it is Guid.Empty, unlike the
                        // ordinary branch.
                        if (insertMoein && lastOperation == ChequeUtilityClass.ChequeOperation.PardakhteCheckeZemanat)
                        {
                            ChequeUtilityClass.InsertChequeHistory(res.InsertedRowID, state, lastOperation, "پرداخت چک ضمانتی به طرف حساب (" + CS.CSClass.GetCSName(csID) + ")");

                            string desc = " پرداخت چک ضمانتی به شماره چک " + chequeNumber + "، شماره ثبت " + prmChequeDocNumber.Value.ToString();
                            if (babate.Trim() != string.Empty)
                                desc = desc + " بابت (" + babate + ")";

                            Moein.MoeinClass.Insert(desc, 0, amount, Moein.TypeCode.PayDocZemanati, csID, Moein.DocTypes.Cheque, res.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                            Moein.MoeinClass.Insert(desc, amount, 0, Moein.TypeCode.PayDoc, Global.BaseObjects.PayDocZemanati, Moein.DocTypes.Cheque, res.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                        }

                    }
                    else
                        res.WorkProperly = false;
                }
                //End Check SP Sent Value

                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                return res;
            }
            catch (Exception ex)
            {
                // Any exception, from the connection, the procedure or the ledger calls, is logged
                // with its stack and returned as Message with WorkProperly false, so callers never
                // see it thrown.
                LogExceptions.LogThis(PayChequeClass._className, "Insert", ex, true);
                res.Message = ex.Message;
                res.WorkProperly = false;
                return res;
            }
        }
        /// <summary>
        /// Runs UpdatePayCheque with the editable cheque fields, the current user and year, and
        /// oldCSID under the name OldCSID. It writes no history and no Moein rows, and it does not
        /// send State, LastOperation or AllowDelete, so those columns are left to the procedure.
        /// </summary>
        public static MethodReturn Update(Guid payChequeID, Guid csID, Guid courierID, Guid personnelID, string chequeNumber, long amount, Guid bankID, Guid branchID, string city, string darVajh
                                        , string babate, string getter, DateTime dateSodor, DateTime dateSarresid, string description, Guid oldCSID, string chequeManualNumber, ref string docNumber)
        {
            MethodReturn res = new MethodReturn();
            try
            {
                // Denied permission returns WorkProperly false before anything is sent to the
                // server.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayCheque, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    res.WorkProperly = false;
                    return res;
                }

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[UpdatePayCheque]";

                cmd.Parameters.Add(new SqlParameter(Fields.PayChequeID.ToString(), payChequeID));
                cmd.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                cmd.Parameters.Add(new SqlParameter(Fields.ChequeNumber.ToString(), chequeNumber));
                cmd.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                cmd.Parameters.Add(new SqlParameter(Fields.BankID.ToString(), bankID));
                cmd.Parameters.Add(new SqlParameter(Fields.BranchID.ToString(), branchID));
                cmd.Parameters.Add(new SqlParameter(Fields.City.ToString(), city));
                cmd.Parameters.Add(new SqlParameter(Fields.DarVajh.ToString(), darVajh));
                cmd.Parameters.Add(new SqlParameter(Fields.Babate.ToString(), babate));
                cmd.Parameters.Add(new SqlParameter(Fields.Getter.ToString(), getter));
                cmd.Parameters.Add(new SqlParameter(Fields.DateSodor.ToString(), dateSodor));
                cmd.Parameters.Add(new SqlParameter(Fields.DateSarresid.ToString(), dateSarresid));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));

                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.AccountYear.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                // Named by a literal rather than through Fields, so renaming enum members does not
                // affect this parameter name.
                cmd.Parameters.Add(new SqlParameter("OldCSID", oldCSID));
                cmd.Parameters.Add(new SqlParameter(Fields.ChequeManualNumber.ToString(), chequeManualNumber));


                // Only ChequeDocNumber is read back, since the row already has its ID.
                SqlParameter prmChequeDocNumber = cmd.Parameters.Add(Fields.ChequeDocNumber.ToString(), SqlDbType.BigInt);
                prmChequeDocNumber.Direction = ParameterDirection.Output;

                SqlParameter prmError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                prmError.Direction = ParameterDirection.Output;
                SqlParameter prmReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                prmReturn.Direction = ParameterDirection.ReturnValue;

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();




                //Begin Check SP Sent Value
                if (prmReturn.Value != null)
                {
                    // docNumber is assigned before the return code is checked, so it is set even
                    // when the procedure reports -1; a NULL value arrives as DBNull and becomes an
                    // empty string.
                    if (prmChequeDocNumber.Value != null)
                        docNumber = prmChequeDocNumber.Value.ToString();

                    int result;
                    int.TryParse(prmReturn.Value.ToString(), out result);

                    if (result == -1)
                    {
                        if (prmError.Value != null)
                            res.Message = prmError.Value.ToString();
                        res.WorkProperly = false;
                    }
                    else
                    {
                        // Update creates no row, so InsertedRowID just repeats the ID that was
                        // passed in.
                        res.InsertedRowID = payChequeID;
                        res.WorkProperly = true;
                    }
                }
                //End Check SP Sent Value



                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                return res;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(PayChequeClass._className, "Update", ex, true);
                res.Message = ex.Message;
                res.WorkProperly = false;
                return res;
            }
        }
        /// <summary>
        /// Runs DeletePayCheque with the ID and forceDelete under the name ForceDelete. Only a -1
        /// return code changes res; on the other path res is returned as constructed, so
        /// WorkProperly keeps whatever value MethodReturn starts with.
        /// </summary>
        public static MethodReturn Delete(Guid PayChequeID, bool forceDelete)
        {
            MethodReturn res = new MethodReturn();
            try
            {
                // Denied permission returns WorkProperly false without contacting the server.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayCheque, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    res.WorkProperly = false;
                    return res;
                }


                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[DeletePayCheque]";

                cmd.Parameters.Add(new SqlParameter(Fields.PayChequeID.ToString(), PayChequeID));
                cmd.Parameters.Add(new SqlParameter("ForceDelete", forceDelete));

                SqlParameter prmError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                prmError.Direction = ParameterDirection.Output;
                SqlParameter prmReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                prmReturn.Direction = ParameterDirection.ReturnValue;

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();

                //Begin Check SP Sent Value
                if (prmReturn.Value != null)
                {
                    int result;
                    int.TryParse(prmReturn.Value.ToString(), out result);

                    // A -1 return copies the procedure's Error text into Message, or an empty
                    // string when Error is NULL.
                    if (result == -1)
                    {
                        if (prmError.Value != null)
                            res.Message = prmError.Value.ToString();
                        res.WorkProperly = false;
                    }
                }
                //End Check SP Sent Value

                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                return res;
            }
            catch (Exception ex)
            {
                // SQL Server raises a reference-constraint error whose text starts this way when
                // other rows still point at the cheque. That case gets a fixed Persian message and
                // is not logged. The match depends on the server returning its messages in
                // English; any other text falls through to logging.
                if (ex.Message.StartsWith("The DELETE statement conflicted"))
                {
                    res.Message = "اسنادی به نام این چک وجود دارد و شما مجاز به حذف آن نیستید";
                    res.WorkProperly = false;
                    return res;
                }
                else
                {
                    LogExceptions.LogThis(PayChequeClass._className, "Delete", ex, true);
                    res.Message = ex.Message;
                    res.WorkProperly = false;
                    return res;
                }
            }
        }

        /// <summary>
        /// Writes Amount directly with a plain UPDATE, with no permission check, no stored
        /// procedure and no Moein adjustment. Nothing is returned and a failure is only logged. For
        /// 1250000 the statement is SET [Amount] = '1250000' WHERE [PayChequeID] = '&lt;id&gt;',
        /// and the server converts the quoted text to the column type.
        /// </summary>
        public static void UpdateAmount(Guid payChequeID, long amount)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("UPDATE tblPayCheque SET [" + Fields.Amount.ToString() +
                                                "] = '" + amount.ToString() + "' WHERE [" + Fields.PayChequeID.ToString() +
                                                "] = '" + payChequeID.ToString() + "'", cn);

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();

                if (cn.State != ConnectionState.Closed)
                    cn.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(PayChequeClass._className, "UpdateAmount", ex, true);
            }
        }

        /// <summary>
        /// Sets State, LastOperation and UserID on one row directly, without a permission check or
        /// history entry. The operation is stored as its integer value and UserID as the current
        /// user. Errors are logged and not reported to the caller.
        /// </summary>
        public static void UpdateStateAndOperation(Guid payChequeID, Guid state, ChequeUtilityClass.ChequeOperation operation)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                string query = "UPDATE tblPayCheque SET [" + Fields.State.ToString() +
                                                "] = '" + state.ToString() + "', [" + Fields.LastOperation.ToString() +
                                                "] = '" + ((int)operation).ToString() + "', [" + Fields.UserID.ToString() +
                                                "] = '" + ValvoToUtilityClass.CurrentUserID.ToString() + "' WHERE [" + Fields.PayChequeID.ToString() +
                                                "] = '" + payChequeID.ToString() + "'";

                // This one operation also stamps DateVosol with the server's current time. Within
                // this class, only this branch and Update(field, value) write that column.
                if (operation == ChequeUtilityClass.ChequeOperation.ElameVosolChekhayePardakhti)
                {
                    query = "UPDATE tblPayCheque SET [" + Fields.State.ToString() +
                                                "] = '" + state.ToString() + "', [" + Fields.LastOperation.ToString() +
                                                "] = '" + ((int)operation).ToString() + "', [" + Fields.DateVosol.ToString() +
                                                "] = '" + ValvoToUtilityClass.GetServerDateTime().ToString("yyyy/MM/dd HH:mm:ss") + "', [" + Fields.UserID.ToString() +
                                                "] = '" + ValvoToUtilityClass.CurrentUserID.ToString() + "' WHERE [" + Fields.PayChequeID.ToString() +
                                                "] = '" + payChequeID.ToString() + "'";
                }


                SqlCommand cmd = new SqlCommand(query, cn);

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();

                if (cn.State != ConnectionState.Closed)
                    cn.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(PayChequeClass._className, "UpdateStateAndOperation", ex, true);
            }
        }

        /// <summary>
        /// Sets a single column, chosen by a Fields member, to value, or to NULL when value is
        /// null. There is no permission check and no return value. A member with no matching column
        /// makes the statement fail, and that failure is only logged.
        /// </summary>
        public static void Update(Guid payChequeID, Fields field, object value)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                string query;
                if (value != null)
                {
                    // Date fields are normalised to "yyyy/MM/dd HH:mm:ss" text. TryParse uses the
                    // current culture, and when parsing fails, temp keeps DateTime's default
                    // value, which is what gets written.
                    if (field == Fields.DateSarresid || field == Fields.DateSodor || field == Fields.DateVosol)
                    {
                        DateTime temp;
                        DateTime.TryParse(value.ToString(), out temp);
                        value = temp.ToString("yyyy/MM/dd HH:mm:ss");
                    }

                    // The column name comes from the enum inside brackets, and only the value
                    // travels as the @Value parameter.
                    query = "UPDATE tblPayCheque SET [" + field.ToString() +
                                                "] = @Value WHERE [" + Fields.PayChequeID.ToString() +
                                                "] = '" + payChequeID.ToString() + "'";
                }
                else
                {
                    // NULL is written as a literal, so no parameter is added on this path.
                    query = "UPDATE tblPayCheque SET [" + field.ToString() +
                                                "] = NULL WHERE [" + Fields.PayChequeID.ToString() +
                                                "] = '" + payChequeID.ToString() + "'";
                }

                SqlCommand cmd = new SqlCommand(query, cn);
                // Every value is sent as a string and converted by the server to the column type;
                // for example, a long 750000 is sent as "750000".
                if (value != null)
                    cmd.Parameters.AddWithValue("@Value", value.ToString());

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();

                if (cn.State != ConnectionState.Closed)
                    cn.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(PayChequeClass._className, "Update Fields", ex, true);
            }
        }
        #endregion

        #region Static Select Methods
        /// <summary>
        /// Returns the cheque rows joined with bank, branch, state, party names and user name.
        /// where is appended as it stands after a trailing space, so it must be empty or start with
        /// a complete clause such as WHERE or ORDER BY. A null where is concatenated as empty and
        /// returns every row. The result is null when permission is denied or the query fails.
        /// </summary>
        public static DataTable GetPayCheque(string where)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayCheque, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }


                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // FullName joins all three name sources with ISNULL, so missing parts drop out but
                // the separating spaces stay. A row with only a courier named F L yields " F L "
                // with a leading and a trailing space.
                SqlDataAdapter da = new SqlDataAdapter("SELECT dbo.tblPayCheque.*, dbo.tblBank.BankName, dbo.tblBankBranch.AccountNumber, dbo.tblChequeState.StateName, " +
                                         "ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') + ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') AS FullName, " +
                                         "dbo.tblUsers.UserName " +
                                         "FROM       dbo.tblPayCheque LEFT OUTER JOIN dbo.tblCourier ON dbo.tblPayCheque.CourierID = dbo.tblCourier.CourierID " +
                                         "LEFT OUTER JOIN dbo.tblPersonnel ON dbo.tblPayCheque.PersonnelID = dbo.tblPersonnel.PersonnelID " +
                                         "LEFT OUTER JOIN dbo.tblCS ON dbo.tblPayCheque.CSID = dbo.tblCS.CSID " +
                                         "LEFT OUTER JOIN dbo.tblBank ON dbo.tblPayCheque.BankID = dbo.tblBank.BankID " +
                                         "LEFT OUTER JOIN dbo.tblBankBranch ON dbo.tblPayCheque.BranchID = dbo.tblBankBranch.BranchID " +
                                         "LEFT OUTER JOIN dbo.tblChequeState ON dbo.tblPayCheque.State = dbo.tblChequeState.StateID " +
                                         "LEFT OUTER JOIN dbo.tblUsers ON dbo.tblPayCheque.UserID = dbo.tblUsers.UserID " + where, cn);

                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself when it is closed, which is why no
                // Open call appears in the readers.
                da.Fill(dt);

                return dt;
            }
            catch (Exception ex)
            {
                // Failures here, including those caused by a malformed where from the overloads
                // below, are logged once and returned as null.
                LogExceptions.LogThis(PayChequeClass._className, "GetAllPayCheque", ex, true);
                return null;
            }

        }

        /// <summary>
        /// The string overload catches its own exceptions, so this method gets null, not an
        /// exception, on failure or denied permission. An unknown ID gives an empty table.
        /// </summary>
        public static DataTable GetPayCheque(Guid payChequeID)
        {
            try
            {
                return GetPayCheque(" WHERE tblPayCheque.PayChequeID = '" + payChequeID.ToString() + "'");
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(PayChequeClass._className, "GetPayCheque", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Selects rows whose LastOperation equals any of the given operations by building an OR
        /// chain for the string overload.
        /// </summary>
        public static DataTable GetPayCheque(ChequeUtilityClass.ChequeOperation[] chequeOperation)
        {
            try
            {
                string whr = string.Empty;
                // For two operations whose values are, say, 2 and 4, the loop builds "
                // ...LastOperation = '2' OR  ...LastOperation = '4' OR ".
                for (int i = 0; i < chequeOperation.Length; i++)
                {
                    whr += " dbo.tblPayCheque.LastOperation = '" + ((int)chequeOperation[i]).ToString() + "' OR ";
                }

                // Removes the final " OR ", which is exactly four characters, so the chain ends
                // with a complete comparison.
                if (whr.EndsWith(" OR "))
                    whr = whr.Substring(0, whr.Length - 4);

                // An empty array leaves whr empty, so the query ends in a bare WHERE, fails on the
                // server and comes back as null. A null array throws at Length and is caught
                // below.
                return GetPayCheque(" WHERE " + whr);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(PayChequeClass._className, "GetPayCheque", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Reads one cheque's number with no permission check. The result is an empty string when
        /// the row is missing, the value is NULL or the query fails, so callers cannot tell these
        /// cases apart.
        /// </summary>
        public static string GetPayCheque_ChequeNumber(Guid payChequeID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT [" + Fields.ChequeNumber.ToString() +
                            "] FROM tblPayCheque WHERE [" + Fields.PayChequeID.ToString() +
                            "] = '" + payChequeID.ToString() + "'", cn);

                DataTable dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                    return dt.Rows[0][0].ToString();

                return string.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(PayChequeClass._className, "GetPayCheque_ChequeNumber", ex, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Same pattern for ChequeDocNumber: the bigint comes back as text, or as an empty string
        /// when the row is missing, the value is NULL or the query fails.
        /// </summary>
        public static string GetPayCheque_ChequeDocNumber(Guid payChequeID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT [" + Fields.ChequeDocNumber.ToString() +
                            "] FROM tblPayCheque WHERE [" + Fields.PayChequeID.ToString() +
                            "] = '" + payChequeID.ToString() + "'", cn);

                DataTable dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                    return dt.Rows[0][0].ToString();

                return string.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(PayChequeClass._className, "GetPayCheque_ChequeNumber", ex, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the stored Amount as a long. A missing row, a NULL value and an error all give
        /// 0, the same as a genuine zero amount.
        /// </summary>
        public static long GetPayCheque_ChequeAmount(Guid payChequeID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT [" + Fields.Amount.ToString() +
                            "] FROM tblPayCheque WHERE [" + Fields.PayChequeID.ToString() +
                            "] = '" + payChequeID.ToString() + "'", cn);

                DataTable dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    long result;
                    long.TryParse(dt.Rows[0][0].ToString(), out result);

                    return result;
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(PayChequeClass._className, "GetPayCheque_ChequeNumber", ex, true);
                return 0;
            }
        }

        /// <summary>
        /// Returns the bare tblPayCheque row with no joins and no permission check. Handing this
        /// table to SetGrid shows only the cheque's own columns, since the joined columns are
        /// absent. An unknown ID gives an empty table, and an error gives null.
        /// </summary>
        public static DataTable PayCheque(Guid chequeID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblPayCheque WHERE [" + Fields.PayChequeID.ToString() +
                                                        "] = '" + chequeID.ToString() + "'", cn);
                DataTable dt = new DataTable();

                da.Fill(dt);

                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("PayChequeClass", "PayCheque", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Lists each distinct value of one column across all cheques, including NULL as one row if
        /// present. A Fields member with no matching column makes the query fail, and null is
        /// returned.
        /// </summary>
        public static DataTable GetDistinct(Fields field)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT DISTINCT [" + field.ToString() + "] FROM tblPayCheque", cn);
                DataTable dt = new DataTable();
                da.Fill(dt);

                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(PayChequeClass._className, "GetDistinct", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Returns true when no pay cheque already has this number and false when one does. An
        /// error also returns false, so a failed lookup reads as "already used". A null number is
        /// sent as DBNull, and with the default ANSI_NULLS setting "= NULL" matches nothing, so the
        /// result is true. Only tblPayCheque is searched.
        /// </summary>
        public static bool CheckChequeNumber(string chequeNumber)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT [" + Fields.ChequeNumber.ToString() + "] FROM tblPayCheque WHERE [" + Fields.ChequeNumber.ToString() + "] = @ChequeNumber", cn);
                da.SelectCommand.Parameters.AddWithValue("@ChequeNumber", (object)chequeNumber ?? DBNull.Value);
                DataTable dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(PayChequeClass._className, "CheckChequeNumber", ex, true);
                return false;
            }
        }
        #endregion

        //This method is sort of a graphical method because it sets the grid for the UI
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, System.Windows.Forms.Label lblNotPermissionForUsers, DataTable dt, bool showCheckedBox)
        {
            // Uses the CheckPermission overload that returns a permissions object; with
            // AllowSelect false, only the else branch at the end runs.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.PayCheque).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;

                // Every call resets all checkboxes to false, even when the Selection column
                // already existed from an earlier call.
                if (showCheckedBox)
                {
                    if (dt.Columns[Fields.Selection.ToString()] == null)
                        dt.Columns.Add(Fields.Selection.ToString(), typeof(bool));

                    for (int i = 0; i < dt.Rows.Count; i++)
                        dt.Rows[i][Fields.Selection.ToString()] = false;
                }

                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                extendedGridEXView1.SetDataSource(dt, true);

                // Editing is switched on only in checkbox mode; the layout block below makes every
                // other column non-selectable in that mode, leaving Selection as the one usable
                // cell.
                if (showCheckedBox)
                    extendedGridEXView1.MainGridEX.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
                else
                    extendedGridEXView1.MainGridEX.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;

                // When LayoutIsSet reports true, the whole block is skipped, and later calls only
                // rebind the data and reset the checks. Formatting, captions, visibility and
                // sorting are therefore not reapplied.
                if (!extendedGridEXView1.LayoutIsSet)
                {
                    if (extendedGridEXView1.MainGridEX.RootTable != null)
                    {

                        foreach (Janus.Windows.GridEX.GridEXColumn fo in extendedGridEXView1.MainGridEX.RootTable.Columns)
                        {
                            // Integer columns use a thousands separator: 1234567 shows as
                            // "1,234,567", while 0 shows as an empty cell, because the "#" digit
                            // placeholder prints nothing for zero.
                            if (fo.Type == typeof(long) || fo.Type == typeof(int))
                            {
                                fo.FormatMode = Janus.Windows.GridEX.FormatMode.Always;
                                fo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                                fo.FormatString = "{0:#,#}";
                            }


                            // Every column is hidden first. The blocks below then show only the
                            // named ones, so ID columns such as PayChequeID, CSID and BankID stay
                            // hidden.
                            fo.Visible = false;

                            if (showCheckedBox)
                            {
                                fo.SelectableCells = Janus.Windows.GridEX.SelectableCells.None;
                                // Set once per column with the same value, so the effect is a
                                // single frozen first column, which is Selection once it takes
                                // position 0.
                                extendedGridEXView1.MainGridEX.FrozenColumns = 1;
                            }
                            else
                            {
                                fo.SelectableCells = Janus.Windows.GridEX.SelectableCells.SingleCell | Janus.Windows.GridEX.SelectableCells.SingleRow | Janus.Windows.GridEX.SelectableCells.EntireColumn;
                                extendedGridEXView1.MainGridEX.FrozenColumns = 0;
                            }
                        }

                        // position advances only when a column exists, so positions stay gapless.
                        // Without a Selection column, for example, ChequeDocNumber takes 0 and
                        // ChequeNumber takes 1.
                        int position = 0;

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Selection.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Selection.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Selection.ToString()].Caption = "انتخاب";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Selection.ToString()].Visible = true;
                            // Selection keeps its cells selectable, unlike the other columns in
                            // checkbox mode, so its checkboxes can still be clicked.
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Selection.ToString()].SelectableCells = Janus.Windows.GridEX.SelectableCells.SingleCell
                                                                                                                            | Janus.Windows.GridEX.SelectableCells.SingleRow
                                                                                                                            | Janus.Windows.GridEX.SelectableCells.EntireColumn;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()].Caption = "شماره ثبت";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeNumber.ToString()].Caption = "شماره چک";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeNumber.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Caption = "مبلغ";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Visible = true;
                            position++;
                        }



                        // StateName, FullName, BankName, AccountNumber and UserName exist only
                        // when dt came from the joined query in GetPayCheque; for other tables
                        // these blocks are skipped.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChequeUtilityClass.StateFields.StateName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChequeUtilityClass.StateFields.StateName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChequeUtilityClass.StateFields.StateName.ToString()].Caption = "وضعیت";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChequeUtilityClass.StateFields.StateName.ToString()].Visible = true;
                            position++;
                        }

                        // The column name matches the FullName alias built in GetPayCheque's
                        // query.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].Caption = "طرف حساب";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BankClass.Fields.BankName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BankClass.Fields.BankName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BankClass.Fields.BankName.ToString()].Caption = "بانک";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BankClass.Fields.BankName.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()].Caption = "شماره حساب";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()].Visible = true;
                            position++;
                        }


                        // When ShowJustMainColumnsInCheque is true, City, DarVajh, Babate, Getter,
                        // Description and UserName stay hidden and later columns move up. With the
                        // setting on and every other column present, Selection takes 0,
                        // ChequeDocNumber 1 and so on through AccountNumber 7, ChequeManualNumber
                        // 8, DateSodor 9, DateSarresid 10 and DateVosol 11.
                        if (!ValvoTo.Properties.Settings.Default.ShowJustMainColumnsInCheque)
                        {
                            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.City.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.City.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.City.ToString()].Caption = "شهر";
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.City.ToString()].Visible = true;
                                position++;
                            }
                        }

                        if (!ValvoTo.Properties.Settings.Default.ShowJustMainColumnsInCheque)
                        {
                            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DarVajh.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DarVajh.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DarVajh.ToString()].Caption = "دروجه";
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DarVajh.ToString()].Visible = true;
                                position++;
                            }
                        }

                        if (!ValvoTo.Properties.Settings.Default.ShowJustMainColumnsInCheque)
                        {
                            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()].Caption = "بابت";
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()].Visible = true;
                                position++;
                            }
                        }

                        if (!ValvoTo.Properties.Settings.Default.ShowJustMainColumnsInCheque)
                        {
                            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Getter.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Getter.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Getter.ToString()].Caption = "گیرنده چک";
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Getter.ToString()].Visible = true;
                                position++;
                            }
                        }

                        // Shown regardless of ShowJustMainColumnsInCheque, unlike the text columns
                        // above.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeManualNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeManualNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeManualNumber.ToString()].Caption = "شماره دفتر جک";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeManualNumber.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSodor.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSodor.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSodor.ToString()].Caption = "تاریخ صدور";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSodor.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSarresid.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSarresid.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSarresid.ToString()].Caption = "تاریخ سررسید";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSarresid.ToString()].Visible = true;
                            position++;
                        }
                        // Often empty; within this class only UpdateStateAndOperation's special
                        // branch and Update(field, value) fill this column.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateVosol.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateVosol.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateVosol.ToString()].Caption = "تاریخ وصول";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateVosol.ToString()].Visible = true;
                            position++;
                        }
                        if (!ValvoTo.Properties.Settings.Default.ShowJustMainColumnsInCheque)
                        {
                            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                                position++;
                            }
                        }
                        if (!ValvoTo.Properties.Settings.Default.ShowJustMainColumnsInCheque)
                        {
                            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Users.UsersClass.Fields.UserName.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Users.UsersClass.Fields.UserName.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                                extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                                position++;
                            }
                        }

                        // Widths are fitted to the data first, so the fixed width set below
                        // overrides the automatic one for ChequeDocNumber.
                        extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                        extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
                        extendedGridEXView1.MainGridEX.AutoSizeColumns();

                        // Adds ChequeDocNumber as the sort key and fixes its width at 90 after
                        // auto-sizing; without that column, the rows keep the order of the
                        // DataTable.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()]);
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()].Width = 90;
                        }
                    }
                }
            }
            else
            {
                // Without select permission, dt is left untouched and the grid is hidden behind
                // the label.
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }
        }

        #region Instace Methods
        /// <summary>
        /// Passes the instance's values to the static Insert, so the same permission check,
        /// procedure call and ledger rules apply. The doc number Insert returns is thrown away, and
        /// TempID is not sent, so callers needing the doc number must call Insert directly.
        /// </summary>
        public MethodReturn Save()
        {
            string _docNumber = string.Empty;
            return PayChequeClass.Insert(this.CSID, this.CourierID, this.PersonnelID, this.ChequeNumber, this.Amount, this.BankID, this.BranchID, this.City, this.DarVajh,
                                        this.Babate, this.Getter, this.DateSodor, this.DateSarresid, this.State, this.Description, this.LastOperation, this.AllowDelete, this.InsertMoein, this.ChequeManualNumber, ref _docNumber);
        }
        #endregion


    }
}
