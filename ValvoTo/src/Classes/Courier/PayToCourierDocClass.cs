/*
 * Records salary payments to a courier and reads them back for display. Insert runs a stored
 * procedure that writes the payment header and returns its ID, document number and date.
 * InsertMoein then posts the payment's parts: listed cheques, new cheques, cash and bank order. It
 * writes ledger rows through Moein.MoeinClass and links each cheque to the header with
 * InsertConChequeAndPayToCourier. GetAllPayDocs and GetPayDoc load headers joined to cash, branch
 * and user names. SetPayMethodText fills two computed columns that SetGrid then shows in a Janus
 * grid, while the shared Global.CheckUserPermission.FromApplication flag is raised during reads
 * and lowered in finally blocks.
 */
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace ValvoTo.Classes.Courier
{
    /// <summary>
    /// Every member is static, so no instance state is kept between calls; only global settings,
    /// the permission flag and the selected cash box are shared.
    /// </summary>
    public class PayToCourierDocClass
    {
        #region Properties

        /// <summary>
        /// Member names double as stored procedure parameter names in Insert and as DataTable
        /// column names in the read and grid methods, through ToString(). The numeric values are
        /// never read in this class, so renaming a member changes the parameter or column it maps
        /// to.
        /// </summary>
        public enum Fields
        {
            PayID = 1,
            DocNumber = 2,
            CourierID = 3,
            Amount = 4,
            FromCash = 5,
            FromBranch = 6,
            PayByCash = 8,
            PayByBranch = 9,
            PayByCheque = 10,
            Description = 11,
            Date = 12,
            UserID = 13,
            AccountYearID = 14,
            /// <summary>
            /// PayMethodText and ShowCheque are not selected from the database; the read methods
            /// and SetPayMethodText add them to the loaded table.
            /// </summary>
            PayMethodText = 15,
            ShowCheque = 16
        }

        /// <summary>
        /// Column names of the payment-to-cheque link table, used as parameter names by
        /// InsertConChequeAndPayToCourier and as the filter column in GetCheques.
        /// </summary>
        public enum ConChequeAndPayToCourierFields
        {
            PayToCourierID = 1,
            PayChequeID = 2,
            GetChequeID = 3
        }

        #endregion
        
        #region Constants 

        /// <summary>
        /// Class name given to every LogExceptions.LogThis call in this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.PayToCourier.ToString();
        /// <summary>
        /// Section text passed with each three-argument CheckPermission call.
        /// </summary>
        private const string _sectionName = "پرداخت حقوق پیک";

        #endregion

        #region Insert

        /// <summary>
        /// Saves one payment header, then its side postings. It returns WorkProperly false on
        /// missing insert permission, on a procedure return of -1 (Message then holds the Error
        /// output) or on any exception. Otherwise it returns true with InsertedRowID set to the new
        /// PayID. Amount is sent as given and is not compared here with PayByCash + PayByBranch +
        /// PayByCheque. Failures in the cash, bank-order and new-cheque parts of InsertMoein are
        /// shown in a message box, not returned.
        /// </summary>
        public static Global.MethodReturn Insert(Guid courierID, long amount, Guid fromCash, Guid fromBranch
            , long PayByCash, long PayByBranch, long PayByCheque, string description, string courierFullName, DataTable withCheques, DataTable bestankarGetOrPayDoc, Cheque.PayChequeCollection payChequeCollection)
        {
            var methodReturn = new Global.MethodReturn();
            try
            {
                // A denied permission returns before any connection is made; Message is not set
                // here.
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.PayToCourier, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                var coonection = new SqlConnection(Global.DataBaseClass.ConnectionString);
                var command = new SqlCommand { Connection = coonection, CommandType = CommandType.StoredProcedure, CommandText = "[dbo].[InsertPayToCourier]" };

                command.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                command.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                command.Parameters.Add(new SqlParameter(Fields.FromCash.ToString(), fromCash));
                command.Parameters.Add(new SqlParameter(Fields.FromBranch.ToString(), fromBranch));
                command.Parameters.Add(new SqlParameter(Fields.PayByCash.ToString(), PayByCash));
                command.Parameters.Add(new SqlParameter(Fields.PayByBranch.ToString(), PayByBranch));
                command.Parameters.Add(new SqlParameter(Fields.PayByCheque.ToString(), PayByCheque));
                command.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // The user and account year come from global state, not from the caller.
                command.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), Global.ValvoToUtilityClass.CurrentUserID));
                command.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));

                // PayID, DocNumber and Date are produced by the procedure and read back after
                // execution; they feed InsertedRowID and the ledger description text.
                SqlParameter sqlParameterPayID = command.Parameters.Add(Fields.PayID.ToString(), SqlDbType.UniqueIdentifier);
                sqlParameterPayID.Direction = ParameterDirection.Output;
                SqlParameter sqlParameterDocNumber = command.Parameters.Add(Fields.DocNumber.ToString(), SqlDbType.BigInt);
                sqlParameterDocNumber.Direction = ParameterDirection.Output;
                SqlParameter sqlParameterDate = command.Parameters.Add(Fields.Date.ToString(), SqlDbType.DateTime);
                sqlParameterDate.Direction = ParameterDirection.Output;

                // Error text of up to 2000 characters, read only when the return code is -1.
                SqlParameter sqlParameterError = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                sqlParameterError.Direction = ParameterDirection.Output;

                // The ReturnValue direction captures the procedure's RETURN code, which is how
                // failure is signalled.
                SqlParameter sqlParameterReturnValue = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                sqlParameterReturnValue.Direction = ParameterDirection.ReturnValue;

                if (coonection.State != ConnectionState.Open)
                    coonection.Open();

                command.ExecuteNonQuery();

                if (sqlParameterReturnValue.Value != null)
                {
                    int intReturnValue;
                    int.TryParse(sqlParameterReturnValue.Value.ToString(), out intReturnValue);

                    // Only -1 means failure; any other code, including the 0 left by a failed
                    // parse, takes the success branch.
                    if (intReturnValue == -1)
                    {
                        if (sqlParameterError.Value != null)
                            methodReturn.Message = sqlParameterError.Value.ToString();

                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // Ledger posting needs all three outputs. If PayID is not a Guid or
                        // another output is null, InsertMoein is skipped, yet WorkProperly is
                        // still set true below. A DBNull DocNumber passes the null test and
                        // becomes an empty string.
                        if (sqlParameterPayID.Value != null && sqlParameterPayID.Value is Guid && sqlParameterDocNumber.Value != null && sqlParameterDate.Value != null)
                        {
                            methodReturn.InsertedRowID = (Guid)sqlParameterPayID.Value;
                            var persianDate = System.String.Empty;
                            DateTime datetime;
                            // A date that fails to parse leaves DateTime.MinValue, which is then
                            // converted as is.
                            DateTime.TryParse(sqlParameterDate.Value.ToString(), out datetime);
                            UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref persianDate, datetime);
                            // The converted text is cut to its first 10 characters, so a
                            // 16-character result keeps only characters 0 to 9.
                            if (persianDate.Length > 10) persianDate = persianDate.Substring(0, 10);

                            // The header row is already written when this runs. An exception from
                            // InsertMoein reaches the catch below, so the call reports failure
                            // while that header row and any postings made so far remain.
                            InsertMoein(courierID, PayByCash, PayByBranch, fromBranch, methodReturn.InsertedRowID, withCheques
                                , bestankarGetOrPayDoc, payChequeCollection, courierFullName, sqlParameterDocNumber.Value.ToString(), persianDate);
                        }

                        methodReturn.WorkProperly = true;
                    }
                }

                if (coonection.State != ConnectionState.Closed)
                    coonection.Close();

                return methodReturn;
            }
            catch (Exception exception)
            {
                // Logged under the name InsertPay; Message carries the exception text back to the
                // caller.
                Global.LogExceptions.LogThis(_className, "InsertPay", exception, true);
                methodReturn.Message = exception.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Posts the parts of one payment in a fixed order: cheques listed in chequeIDs, new
        /// cheques in payChequeCollection, cash, then bank order. A part is skipped when its input
        /// is null or its amount is not above zero. Each cheque gets a pair of ledger rows: one (0,
        /// amount) against the پیک account and courierID, and one (amount, 0) against a counter
        /// account, so the pair balances. Cash and bank order each get a single row.
        /// </summary>
        private static void InsertMoein(Guid courierID, long PayByCash, long PayByBranch, Guid fromBranch, Guid payToCourierDoc, DataTable chequeIDs, DataTable bestankarPayOrGetDoc, Cheque.PayChequeCollection payChequeCollection, string courierFullName, string savedDocNumber, string persianDate)
        {
            // Base description built once and reused below, alone or after a cheque prefix, in the
            // ledger and history text.
            string description = " بابت (پرداخت حقوق) به پیک (" + courierFullName + ") به شماره سند " + savedDocNumber + " در تاریخ " + persianDate;

            #region با چک

            // Each row may carry a GetChequeID, a PayChequeID or both; the two columns are read
            // independently and each non-empty ID gets its own postings.
            if (chequeIDs != null)
            {
                for (int i = 0; i < chequeIDs.Rows.Count; i++)
                {
                    var payChequeID = Guid.Empty;
                    var getChequeID = Guid.Empty;

                    // DBNull, a non-Guid value and Guid.Empty all leave the ID empty, which skips
                    // that branch; a DataRow cell holds DBNull rather than null, so the type test
                    // is the check that filters missing values.
                    if (chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()] != null)
                    {
                        if (chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()] is Guid)
                        {
                            if ((Guid)chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()] != Guid.Empty)
                                payChequeID = (Guid)chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()];
                        }
                    }
                    if (chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()] != null)
                    {
                        if (chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()] is Guid)
                        {
                            if ((Guid)chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()] != Guid.Empty)
                                getChequeID = (Guid)chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()];
                        }
                    }

                    var chequeNumber = string.Empty;
                    var chequeDocNumber = string.Empty;
                    long chequeAmount = 0;

                    // The cheque's number, registration number and amount are read first because
                    // they are needed for the ledger text and amounts.
                    if (getChequeID != Guid.Empty)
                    {
                        chequeNumber = Cheque.GetChequeClass.GetGetCheque_ChequeNumber(getChequeID);
                        chequeDocNumber = Cheque.GetChequeClass.GetGetCheque_ChequeDocNumber(getChequeID);
                        chequeAmount = Cheque.GetChequeClass.GetGetCheque_ChequeAmount(getChequeID);
                        var description2 = " پرداخت چک مشتری به شماره چک " + chequeNumber + "، شماره ثبت " + chequeDocNumber + "، " + description;

                        // The cheque is assigned to this courier and its PayToCSID is set to null
                        // in the same step.
                        Cheque.GetChequeClass.Update(getChequeID, Cheque.GetChequeClass.Fields.PayToCourier, courierID);
                        Cheque.GetChequeClass.Update(getChequeID, Cheque.GetChequeClass.Fields.PayToCSID, null);
                        // The state is looked up once and used for both the history row and the
                        // cheque's own state, so the two agree.
                        var stateID = Cheque.ChequeUtilityClass.GetStateOfOperation(Cheque.ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);

                        // Courier side of the pair: both rows carry the cheque as object and
                        // payToCourierDoc as the document of the پرداخت_حقوق operation.
                        Moein.MoeinClass.Insert(description2, 0, chequeAmount, (int)Moein.MoeinClass.AccountsEnum.پیک, courierID, (int)Moein.MoeinClass.OperationObjectEnum.GetCheque, getChequeID, (int)Moein.MoeinClass.OperationEnum.پرداخت_حقوق, payToCourierDoc, Guid.Empty, false);
                        // The counter row's target ID comes from bestankarPayOrGetDoc, from the
                        // row whose ChequeID matches this cheque. That row must exist and its
                        // BestankarDoc must hold a Guid. Otherwise the [0] index or the cast
                        // throws, and the exception goes up to Insert's catch, stopping all later
                        // postings. This row uses the base description without the cheque prefix.
                        Moein.MoeinClass.Insert(description, chequeAmount, 0, (int)Moein.MoeinClass.AccountsEnum.بستانکاران_پرداخت, (Guid)bestankarPayOrGetDoc.Select("ChequeID = '" + getChequeID + "'")[0]["BestankarDoc"], (int)Moein.MoeinClass.OperationObjectEnum.GetCheque, getChequeID, (int)Moein.MoeinClass.OperationEnum.پرداخت_حقوق, payToCourierDoc, Guid.Empty, false);

                        var description3 = "پرداخت چک به پیک (" + Courier.CourierClass.GetCourierName(courierID) + ")";
                        Cheque.ChequeUtilityClass.InsertChequeHistory(getChequeID
                            , stateID
                            , Cheque.ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari
                            , description3);
                        Cheque.GetChequeClass.UpdateStateAndOperation(getChequeID
                            , stateID
                            , Cheque.ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);

                        // Guid.Empty in the PayChequeID slot makes this a GetCheque link row.
                        InsertConChequeAndPayToCourier(payToCourierDoc, Guid.Empty, getChequeID);
                    }
                    // This is not an else, so a row holding both IDs gets both sets of postings.
                    if (payChequeID != Guid.Empty)
                    {
                        chequeNumber = Cheque.PayChequeClass.GetPayCheque_ChequeNumber(payChequeID);
                        chequeDocNumber = Cheque.PayChequeClass.GetPayCheque_ChequeDocNumber(payChequeID);
                        chequeAmount = Cheque.PayChequeClass.GetPayCheque_ChequeAmount(payChequeID);
                        var description2 = " پرداخت چک استرداد شده خودمان به شماره چک " + chequeNumber + "، شماره ثبت " + chequeDocNumber + "، " + description;

                        // Mirrors the GetCheque branch using the CourierID and CSID fields. Its
                        // counter row goes to بدهکاران_دریافت instead of بستانکاران_پرداخت, still
                        // keyed by the matching bestankarPayOrGetDoc row.
                        Cheque.PayChequeClass.Update(payChequeID, Cheque.PayChequeClass.Fields.CourierID, courierID);
                        Cheque.PayChequeClass.Update(payChequeID, Cheque.PayChequeClass.Fields.CSID, null);

                        Moein.MoeinClass.Insert(description2, 0, chequeAmount, (int)Moein.MoeinClass.AccountsEnum.پیک, courierID, (int)Moein.MoeinClass.OperationObjectEnum.PayCheque, payChequeID, (int)Moein.MoeinClass.OperationEnum.پرداخت_حقوق, payToCourierDoc, Guid.Empty, false);
                        Moein.MoeinClass.Insert(description2, chequeAmount, 0, (int)Moein.MoeinClass.AccountsEnum.بدهکاران_دریافت, (Guid)bestankarPayOrGetDoc.Select("ChequeID = '" + payChequeID + "'")[0]["BestankarDoc"], (int)Moein.MoeinClass.OperationObjectEnum.PayCheque, payChequeID, (int)Moein.MoeinClass.OperationEnum.پرداخت_حقوق, payToCourierDoc, Guid.Empty, false);

                        var description3 = "پرداخت دوباره چک پس از استرداد به پیک (" + Courier.CourierClass.GetCourierName(courierID) + ")";
                        var stateID = Cheque.ChequeUtilityClass.GetStateOfOperation(Cheque.ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);
                        Cheque.ChequeUtilityClass.InsertChequeHistory(payChequeID
                            , stateID
                            , Cheque.ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman
                            , description3);
                        Cheque.PayChequeClass.UpdateStateAndOperation(payChequeID
                            , stateID
                            , Cheque.ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);

                        InsertConChequeAndPayToCourier(payToCourierDoc, payChequeID, Guid.Empty);
                    }
                }
            }

            #endregion

            #region چک جدید

            // New cheques are saved first; only a successful Save yields the InsertedRowID that
            // the history, ledger rows and link row all use.
            if (payChequeCollection != null)
            {
                foreach (Cheque.PayChequeClass payCheque in payChequeCollection)
                {
                    var methodReturnSaved = payCheque.Save();
                    // A failed Save shows its message and the loop moves to the next cheque;
                    // earlier postings stay and Insert still reports success.
                    if (methodReturnSaved.WorkProperly)
                    {
                        var chequeNumber = payCheque.ChequeNumber;
                        long chequeAmount = payCheque.Amount;
                        var chequeDocNumber = Cheque.PayChequeClass.GetPayCheque_ChequeDocNumber(methodReturnSaved.InsertedRowID);
                        Cheque.ChequeUtilityClass.InsertChequeHistory(methodReturnSaved.InsertedRowID,
                            Cheque.ChequeUtilityClass.GetStateOfOperation(Cheque.ChequeUtilityClass.ChequeOperation.PardakhteCheck),
                            Cheque.ChequeUtilityClass.ChequeOperation.PardakhteCheck,
                            "پرداخت چک " + description);

                        var description2 = " پرداخت چک به شماره چک " + chequeNumber + "، شماره ثبت " + chequeDocNumber + "، " + description;
                        Moein.MoeinClass.Insert(description2, 0, chequeAmount, (int)Moein.MoeinClass.AccountsEnum.پیک, courierID, (int)Moein.MoeinClass.OperationObjectEnum.PayCheque, methodReturnSaved.InsertedRowID, (int)Moein.MoeinClass.OperationEnum.پرداخت_حقوق, payToCourierDoc, Guid.Empty, false);
                        // The counter row targets the fixed Global.BaseObjects.PayDocCheque ID, so
                        // new cheques need no row in bestankarPayOrGetDoc.
                        Moein.MoeinClass.Insert(description2, chequeAmount, 0, (int)Moein.MoeinClass.AccountsEnum.بدهکاران_دریافت, Global.BaseObjects.PayDocCheque, (int)Moein.MoeinClass.OperationObjectEnum.PayCheque, methodReturnSaved.InsertedRowID, (int)Moein.MoeinClass.OperationEnum.پرداخت_حقوق, payToCourierDoc, Guid.Empty, false);

                        InsertConChequeAndPayToCourier(payToCourierDoc, methodReturnSaved.InsertedRowID, Guid.Empty);
                    }
                    else
                        MyMessageBox.Show(methodReturnSaved.Message, "خطا", MyMessageBoxIcon.Error);
                }
            }

            #endregion

            #region با نقد

            // The cash part uses the box held in Cash.CashClass.SelectedCash; the fromCash value
            // given to Insert reaches only the header row.
            if (PayByCash > 0)
            {
                var msg = string.Empty;
                // PayByCash is passed both as the amount and in a later slot; msg is filled by
                // reference but not read here.
                var methodReturn = Money.PayMoneyClass.Insert(Guid.Empty, courierID, Guid.Empty, PayByCash, Cash.CashClass.SelectedCash
                    , DateTime.Now, description, false, PayByCash, ref msg);

                // A single ledger row is written, with the money record's ID as its object; a
                // failed insert shows its message and writes no ledger row.
                if (methodReturn.WorkProperly)
                    Moein.MoeinClass.Insert("پرداخت نقدی " + description, 0, PayByCash, (int)Moein.MoeinClass.AccountsEnum.پیک, courierID, (int)Moein.MoeinClass.OperationEnum.پرداخت_حقوق, payToCourierDoc, (int)Moein.MoeinClass.OperationObjectEnum.Pay, methodReturn.InsertedRowID, Guid.Empty, true);
                else
                    MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
            }

            #endregion

            #region با حواله

            // The bank-order part works like the cash part but takes fromBranch as the source and
            // also passes it to the ledger row.
            if (PayByBranch > 0)
            {
                var msg = string.Empty;
                var methodReturn = Order.PayOrderClass.Insert(Guid.Empty, courierID, Guid.Empty, PayByBranch, fromBranch
                    , DateTime.Now, description, false, PayByBranch, false, ref msg);

                if (methodReturn.WorkProperly)
                    Moein.MoeinClass.Insert("پرداخت حواله " + description, 0, PayByBranch, (int)Moein.MoeinClass.AccountsEnum.پیک, courierID, (int)Moein.MoeinClass.OperationEnum.پرداخت_حقوق, payToCourierDoc, (int)Moein.MoeinClass.OperationObjectEnum.PayOrder, methodReturn.InsertedRowID, fromBranch, true);
                else
                    MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
            }

            #endregion
        }

        /// <summary>
        /// Writes one link row between a payment header and a cheque; each call from InsertMoein
        /// passes Guid.Empty for one of the two cheque IDs.
        /// </summary>
        private static void InsertConChequeAndPayToCourier(Guid payToCourierID, Guid payChequeID, Guid getChequeID)
        {
            try
            {
                var coonection = new SqlConnection(Global.DataBaseClass.ConnectionString);
                var command = new SqlCommand { Connection = coonection, CommandType = CommandType.StoredProcedure, CommandText = "[dbo].[InsertConChequeAndPayToCourier]" };

                command.Parameters.Add(new SqlParameter(ConChequeAndPayToCourierFields.PayToCourierID.ToString(), payToCourierID));
                command.Parameters.Add(new SqlParameter(ConChequeAndPayToCourierFields.PayChequeID.ToString(), payChequeID));
                command.Parameters.Add(new SqlParameter(ConChequeAndPayToCourierFields.GetChequeID.ToString(), getChequeID));

                if (coonection.State != ConnectionState.Open)
                    coonection.Open();

                // The scalar result is discarded; only completion or an exception matters.
                command.ExecuteScalar();

                if (coonection.State != ConnectionState.Closed)
                    coonection.Close();
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed so InsertMoein carries on. That cheque's ledger
                // rows then stay without a link row, and GetCheques will not list it.
                Global.LogExceptions.LogThis(_className, "InsertConChequeAndPayToCourier", exception, true);
            }
        }

        #endregion

        /// <summary>
        /// Returns every payment header for one courier, with cash name, branch account number and
        /// user name joined in, plus the two computed columns. It returns null on denied permission
        /// or on error. The LEFT OUTER JOINs keep headers whose cash, branch or user has no match,
        /// leaving those joined columns DBNull.
        /// </summary>
        public static DataTable GetAllPayDocs(Guid courierID)
        {
            try
            {
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.PayToCourier, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                // Raised only after the permission check passes. The finally lowers it on every
                // exit, including the early null return. SetPayMethodText also lowers it in its
                // own finally, so it is already false once that call returns.
                Global.CheckUserPermission.FromApplication = true;

                var connection = new SqlConnection(Global.DataBaseClass.ConnectionString);
                var sqlDataAdapter = new SqlDataAdapter(
                    "SELECT dbo.tblPayToCourier.*, dbo.tblCash.CashName, dbo.tblBankBranch.AccountNumber, dbo.tblUsers.UserName " +
                    "FROM dbo.tblPayToCourier LEFT OUTER JOIN " +
                    "dbo.tblUsers ON dbo.tblPayToCourier.UserID = dbo.tblUsers.UserID LEFT OUTER JOIN " +
                    "dbo.tblBankBranch ON dbo.tblPayToCourier.FromBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN " +
                    "dbo.tblCash ON dbo.tblPayToCourier.FromCash = dbo.tblCash.CashID " +
                    "WHERE tblPayToCourier.CourierID = @CourierID", connection);
                // The courier ID goes in as a parameter, not as text inside the SQL.
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@CourierID", courierID);

                var dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                // Added before SetPayMethodText runs; that method adds them only when they are
                // absent.
                dt.Columns.Add(Fields.PayMethodText.ToString(), typeof(string));
                dt.Columns.Add(Fields.ShowCheque.ToString(), typeof(string));
                SetPayMethodText(ref dt);

                return dt;
            }
            catch (Exception exception)
            {
                Global.LogExceptions.LogThis(_className, "GetAllPayDocs", exception, true);
                return null;
            }
            finally { Global.CheckUserPermission.FromApplication = false; }
        }

        /// <summary>
        /// Same query and post-processing as GetAllPayDocs, filtered by PayID; an unknown ID gives
        /// an empty table, not null.
        /// </summary>
        public static DataTable GetPayDoc(Guid payID)
        {
            try
            {
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.PayToCourier, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                Global.CheckUserPermission.FromApplication = true;

                var connection = new SqlConnection(Global.DataBaseClass.ConnectionString);
                var sqlDataAdapter = new SqlDataAdapter(
                    "SELECT dbo.tblPayToCourier.*, dbo.tblCash.CashName, dbo.tblBankBranch.AccountNumber, dbo.tblUsers.UserName " +
                    "FROM dbo.tblPayToCourier LEFT OUTER JOIN " +
                    "dbo.tblUsers ON dbo.tblPayToCourier.UserID = dbo.tblUsers.UserID LEFT OUTER JOIN " +
                    "dbo.tblBankBranch ON dbo.tblPayToCourier.FromBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN " +
                    "dbo.tblCash ON dbo.tblPayToCourier.FromCash = dbo.tblCash.CashID " +
                    "WHERE tblPayToCourier.PayID = @PayID", connection);
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@PayID", payID);

                var dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                dt.Columns.Add(Fields.PayMethodText.ToString(), typeof(string));
                dt.Columns.Add(Fields.ShowCheque.ToString(), typeof(string));
                SetPayMethodText(ref dt);

                return dt;
            }
            catch (Exception exception)
            {
                Global.LogExceptions.LogThis(_className, "GetPayDoc", exception, true);
                return null;
            }
            finally { Global.CheckUserPermission.FromApplication = false; }
        }

        /// <summary>
        /// Returns the link rows written by InsertConChequeAndPayToCourier for one header. Unlike
        /// GetPayDoc, it makes no permission check. The filter column name comes from the enum and
        /// the ID is a parameter; it returns null on error.
        /// </summary>
        public static DataTable GetCheques(Guid headerID)
        {
            try
            {
                var connection = new SqlConnection(Global.DataBaseClass.ConnectionString);
                var sqlDataAdapter = new SqlDataAdapter("SELECT * FROM tblConChequeAndPayToCourier WHERE [" + ConChequeAndPayToCourierFields.PayToCourierID.ToString() + "] = @HeaderID", connection);
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
                var dt = new DataTable();
                sqlDataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                Global.LogExceptions.LogThis(_className, "GetCheques", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Binds dt to the grid when the user may select payments; otherwise it hides the grid and
        /// shows the label instead. The column layout is built only while LayoutIsSet is false, so
        /// a grid that already has a layout keeps it and only its data source changes.
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataTable dt, bool showChequeColumn)
        {
            if (Global.CheckUserPermission.CheckPermission(ClassesNameEnum.PayToCourier).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;

                extendedGridEXView1.ShowTimeInDateTimeColumns = Global.GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = Global.GlobalSettingsClass.SelectedPrinter;
                extendedGridEXView1.SetDataSource(dt, true);

                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn gridEXColumn in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns are right-aligned and grouped by thousands, so 1500000
                        // shows as 1,500,000; with the #,# pattern a value of 0 shows as an empty
                        // cell.
                        if (gridEXColumn.Type == typeof(long) || gridEXColumn.Type == typeof(int))
                        {
                            gridEXColumn.FormatMode = FormatMode.FormatString;
                            gridEXColumn.TextAlignment = TextAlignment.Far;
                            gridEXColumn.FormatString = "{0:#,#}";
                        }

                        // Every column starts hidden, and only the ones named below are shown
                        // again.
                        gridEXColumn.Visible = false;
                    }

                    // position advances only for columns that exist, so shown columns get
                    // consecutive positions; if Amount is missing, PayMethodText takes position 1.
                    int position = 0;

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Caption = "مبلغ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.PayMethodText.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.PayMethodText.ToString()].Caption = "نحوه پرداخت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.PayMethodText.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.PayMethodText.ToString()].Visible = true;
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
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                        position++;
                    }

                    // ShowCheque becomes a link column only when the caller asks for it. Its cell
                    // text comes from SetPayMethodText and is empty for rows with no cheque part.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()] != null & showChequeColumn)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Caption = "مشاهده چک (ها)";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].ColumnType = ColumnType.Link;
                        position++;
                    }

                    // Auto-resize is turned off before the columns are sized to their displayed
                    // data and headers.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedDataAndHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();

                    // The rows are sorted by DocNumber. The width of 90 is set after
                    // AutoSizeColumns, so it replaces the computed width for that column.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()]);
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Width = 90;
                    }
                }
            }
            else
            {
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }
        }

        /// <summary>
        /// Fills PayMethodText and ShowCheque for each row from the three amount columns and the
        /// joined cash and branch names. It expects the CashName, AccountNumber, PayByCash,
        /// PayByBranch and PayByCheque columns. A missing one throws, which is logged and leaves
        /// that row and later rows unfilled. A null table returns at once, with the finally still
        /// running.
        /// </summary>
        private static void SetPayMethodText(ref DataTable dt)
        {
            try
            {
                if (dt == null) return;
                Global.CheckUserPermission.FromApplication = true;

                // The computed columns are added if the caller has not added them, so tables that
                // lack them still get filled.
                if (dt.Columns[Fields.PayMethodText.ToString()] == null)
                    dt.Columns.Add(Fields.PayMethodText.ToString(), typeof(string));
                if (dt.Columns[Fields.ShowCheque.ToString()] == null)
                    dt.Columns.Add(Fields.ShowCheque.ToString(), typeof(string));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // DBNull from an unmatched join becomes an empty string here.
                    var cashName = dt.Rows[i][Cash.CashClass.Fields.CashName.ToString()].ToString();
                    var branchAccountNumber = dt.Rows[i][Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()].ToString();

                    long payByCash, payByBranch, payByCheque;

                    // An unparsable or DBNull amount counts as 0.
                    long.TryParse(dt.Rows[i][Fields.PayByCash.ToString()].ToString(), out payByCash);
                    long.TryParse(dt.Rows[i][Fields.PayByBranch.ToString()].ToString(), out payByBranch);
                    long.TryParse(dt.Rows[i][Fields.PayByCheque.ToString()].ToString(), out payByCheque);

                    // Only rows with a cheque part get link text; the others keep DBNull, so the
                    // link cell in SetGrid stays blank.
                    if (payByCheque > 0)
                        dt.Rows[i][Fields.ShowCheque.ToString()] = "مشاهده چک (ها)";

                    // GetPayMethodText builds the text from the amounts and names; for PayByCash
                    // 500 and the others 0, the call is (500, 0, 0, 0, cashName,
                    // branchAccountNumber, 0).
                    var payMethodText = Global.ValvoToUtilityClass.GetPayMethodText(payByCash, payByBranch, payByCheque, 0, cashName, branchAccountNumber, 0);

                    dt.Rows[i][Fields.PayMethodText.ToString()] = payMethodText;
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed; callers still receive the partly filled table.
                Global.LogExceptions.LogThis(_className, "SetPayMethodText", exception, true);
            }
            finally { Global.CheckUserPermission.FromApplication = false; }
        }
    }
}
