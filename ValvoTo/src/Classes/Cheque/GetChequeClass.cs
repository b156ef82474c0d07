/*
 * Stores, changes and reads received-cheque rows in tblGetCheque, and lays them out in a Janus
 * grid. Insert, Update and Delete first check the current user's permission for this section. They
 * then call a stored procedure and read an output error text plus the procedure's return value,
 * where -1 marks failure. Insert also writes a history entry and, for two operations, a pair of
 * ledger rows through MoeinClass. The other updates and all reads send SQL text built here, each
 * on its own new SqlConnection. Exceptions are logged and turned into a failed MethodReturn, a
 * null table, an empty string or zero; an instance only carries one cheque's values so Save can
 * hand them to Insert.
 */
using System;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Users;
using Janus.Data;
using Janus.Windows.GridEX;
using ShortCuts;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValvoTo.Classes.Cheque
{
    /// <summary>
    /// Handles check-related operations such as inserting, updating, and deleting checks.
    /// </summary>
    public class GetChequeClass
    {
        /// <summary>
        /// Represents the name of a section.
        /// </summary>
        private const string _sectionName = "دریافت چک";

        /// <summary>
        /// Represents the name of the class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.GetCheque.ToString();

        /// <summary>
        /// Enum representing the fields of the GetCheque table.
        /// </summary>
        public enum Fields
        {
            /// <summary>
            /// ID of get check
            /// </summary>
            GetChequeID,

            /// <summary>
            /// ID of customer
            /// </summary>
            CSID,

            /// <summary>
            /// Check number
            /// </summary>
            ChequeNumber,

            /// <summary>
            /// Amount of check
            /// </summary>
            Amount,

            /// <summary>
            /// Bank name
            /// </summary>
            BankName,

            /// <summary>
            /// Branch name
            /// </summary>
            BranchName,

            /// <summary>
            /// Bank branch account number
            /// </summary>
            ChequeAccountNumber,

            /// <summary>
            /// City of bank check
            /// </summary>
            City,

            /// <summary>
            /// Issuer of the check
            /// </summary>
            DarVajh,

            /// <summary>
            /// Owed of the check
            /// </summary>
            Babate,

            /// <summary>
            /// Recipient of the check
            /// </summary>
            Getter,

            /// <summary>
            /// Issue date of check
            /// </summary>
            DateSodor,

            /// <summary>
            /// Check receipt date for solvency
            /// </summary>
            DateVosol,

            /// <summary>
            /// Due date of check
            /// </summary>
            DateSarresid,

            /// <summary>
            /// Not the same as BranchName
            /// </summary>
            DestinationBranch,

            /// <summary>
            /// Status of the check
            /// </summary>
            State,

            /// <summary>
            /// Description of operation
            /// </summary>
            Description,

            /// <summary>
            /// ID of user who has recorded this check
            /// </summary>
            UserID,

            /// <summary>
            /// Accounting year
            /// </summary>
            AccountYear,

            /// <summary>
            /// Document number in the general ledger of the accounting system
            /// </summary>
            ChequeDocNumber,

            /// <summary>
            /// The last operation performed on the check
            /// </summary>
            LastOperation,

            /// <summary>
            /// The flag indicates whether the user has selected the record or not
            /// </summary>
            Selection,

            /// <summary>
            /// CSID to transfer the check to
            /// </summary>
            PayToCSID,

            /// <summary>
            /// CourierID to transfer the check to
            /// </summary>
            PayToCourier,

            /// <summary>
            /// Temporary value to determine the exit status of the window and re-enter it. It is not stored in the database directly.
            /// </summary>
            TempID,

            /// <summary>
            /// PersonnelID to transfer the check to
            /// </summary>
            PayToPersonnel,

            /// <summary>
            /// Paper check manual number
            /// </summary>
            ChequeManualNumber,
        }

        /// <summary>
        /// Temp column for TreeView in the forms
        /// </summary>
        public Guid TempID { get; set; }

        /// <summary>
        /// "حساب" شماره حساب
        /// </summary>
        public Guid CSID { get; set; }

        /// <summary>
        /// "شماره چک"
        /// </summary>
        public string ChequeNumber { get; set; }

        /// <summary>
        /// "مبلغ"
        /// </summary>
        public long Amount { get; set; }

        /// <summary>
        /// "بانک"
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// "شعبه"
        /// </summary>
        public string BranchName { get; set; }

        /// <summary>
        /// "شماره حساب چک"
        /// </summary>
        public string ChequeAccountNumber { get; set; }

        /// <summary>
        /// "شهر"
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// "در وجه"
        /// </summary>
        public string DarVajh { get; set; }

        /// <summary>
        /// "بابت"
        /// </summary>
        public string Babate { get; set; }

        /// <summary>
        /// "گیرنده چک"
        /// </summary>
        public string Getter { get; set; }

        /// <summary>
        /// "تاریخ صدور چک"
        /// </summary>
        public DateTime DateSodor { get; set; }

        /// <summary>
        /// "تاریخ سر رسید چک"
        /// </summary>
        public DateTime DateSarresid { get; set; }

        /// <summary>
        /// "وضعیت عملیاتی که قبلا چک داشته"
        /// </summary>
        public Guid State { get; set; }

        /// <summary>
        /// "توضیحات"
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Manual number entered on the paper check by the bank
        /// </summary>
        public string ChequeManualNumber { get; set; }

        /// <summary>
        /// "آخرین عملیاتی که روی چک زده شده است"
        /// </summary>
        public ChequeUtilityClass.ChequeOperation LastOperation { get; set; }

        /// <summary>
        /// Record accounting document and entry
        /// </summary>
        public bool InsertMoein { get; set; }

        /// <summary>
        /// Select script for this class
        /// </summary>
        public static string SelectString
        {
            get
            {
                // The query has no WHERE clause, so callers append their own filter text after it;
                // the text ends directly after the last join, so the appended part must start with
                // a space. tblGetCheque is the kept side of every outer join, so a cheque row is
                // returned even when its account, branch, state, payee, courier, personnel or user
                // is missing; those name columns then come back NULL. The column names alone
                // decide which grid columns SetGrid can find. Under SQL Server's default null
                // handling, a name built as Name + ' ' + LName is NULL when either part is NULL.
                return "SELECT" +
                    "		 dbo.tblGetCheque.*, tblCS_1.[Name] + ' ' + tblCS_1.LName AS FullName, dbo.tblBank.BankName + '، ' + dbo.tblBankBranch.AccountNumber AS AccountNumber, " +
                    "            dbo.tblChequeState.StateName, dbo.tblCS.Name + ' ' + dbo.tblCS.LName AS PayToCSFullName,  " +
                    "            dbo.tblCourier.FName + ' ' + dbo.tblCourier.LName AS PayToCourierFullName, dbo.tblUsers.UserName, dbo.tblPersonnel.FName + ' ' + dbo.tblPersonnel.LName AS PayToPersonnelFullName FROM" +
                    "		 dbo.tblCS AS tblCS_1 RIGHT OUTER JOIN" +
                    "            dbo.tblGetCheque LEFT OUTER JOIN" +
                    "            dbo.tblPersonnel ON dbo.tblGetCheque.PayToPersonnel = dbo.tblPersonnel.PersonnelID ON tblCS_1.CSID = dbo.tblGetCheque.CSID LEFT OUTER JOIN" +
                    "            dbo.tblBank INNER JOIN" +
                    "            dbo.tblBankBranch ON dbo.tblBank.BankID = dbo.tblBankBranch.BankID ON dbo.tblGetCheque.DestinationBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN" +
                    "            dbo.tblChequeState ON dbo.tblGetCheque.State = dbo.tblChequeState.StateID LEFT OUTER JOIN" +
                    "            dbo.tblCS ON dbo.tblGetCheque.PayToCSID = dbo.tblCS.CSID LEFT OUTER JOIN" +
                    "            dbo.tblCourier ON dbo.tblGetCheque.PayToCourier = dbo.tblCourier.CourierID LEFT OUTER JOIN" +
                    "            dbo.tblUsers ON dbo.tblGetCheque.UserID = dbo.tblUsers.UserID";
            }
        }

        /// <summary>
        /// Constructor of GetCheque class
        /// </summary>
        public GetChequeClass(Guid csID, string chequeNumber, long amount, string bankName, string branchName, string chequeAccountNumber, string city, string darVajh,
            string babate, string getter, DateTime dateSodor, DateTime dateSarresid, Guid state, string description, ChequeUtilityClass.ChequeOperation lastOperation,
            string chequeManualNumber, bool insertMoein)
        {
            // A fresh Guid per instance gives each object its own TempID for tree views. Save does
            // not pass TempID to Insert, so it never reaches the database through this class.
            TempID = Guid.NewGuid();
            CSID = csID;
            ChequeNumber = chequeNumber;
            Amount = amount;
            BankName = bankName;
            BranchName = branchName;
            ChequeAccountNumber = chequeAccountNumber;
            City = city;
            DarVajh = darVajh;
            Babate = babate;
            Getter = getter;
            DateSodor = dateSodor;
            DateSarresid = dateSarresid;
            State = state;
            Description = description;
            LastOperation = lastOperation;
            ChequeManualNumber = chequeManualNumber;
            InsertMoein = insertMoein;
        }

        /// <summary>
        /// Insert one record in table dbo.tblGetCheque.
        /// </summary>
        public static MethodReturn Insert(Guid csID, string chequeNumber, long amount, string bankName, string branchName, string chequeAccountNumber, string city, string darVajh,
            string babate, string getter, DateTime dateSodor, DateTime dateSarresid, Guid state, string description, ChequeUtilityClass.ChequeOperation lastOperation,
            bool insertMoein, string chequeManualNumber, ref string docNumber)
        {
            // The result starts as a new MethodReturn and is filled by exactly one of the exits
            // below: permission refused, procedure error, missing output, success, or exception.
            MethodReturn result = new MethodReturn();
            try
            {
                // Refusal returns WorkProperly false without setting Message. Any text shown to
                // the user about the refusal comes from CheckPermission itself, which receives the
                // section name.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetCheque, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }

                // The catch-all operation value is replaced by DaryafteCheck before it is stored.
                // The stored value is then concrete, and the call takes the history and ledger
                // branch for DaryafteCheck further down.
                if (lastOperation == ChequeUtilityClass.ChequeOperation.All)
                    lastOperation = ChequeUtilityClass.ChequeOperation.DaryafteCheck;

                // A new connection is made for every call. The open check below is therefore
                // always true on a freshly built connection.
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand {Connection = cn, CommandType = System.Data.CommandType.StoredProcedure, CommandText = "[dbo].[InsertGetCheque]"};

                // Each parameter name is the name of a Fields member. Renaming an enum member
                // changes the name sent to the stored procedure, so the two must stay matched.
                cm.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                cm.Parameters.Add(new SqlParameter(Fields.ChequeNumber.ToString(), chequeNumber));
                cm.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));

                cm.Parameters.Add(new SqlParameter(Fields.BankName.ToString(), bankName));
                cm.Parameters.Add(new SqlParameter(Fields.BranchName.ToString(), branchName));
                cm.Parameters.Add(new SqlParameter(Fields.ChequeAccountNumber.ToString(), chequeAccountNumber));

                cm.Parameters.Add(new SqlParameter(Fields.City.ToString(), city));
                cm.Parameters.Add(new SqlParameter(Fields.DarVajh.ToString(), darVajh));

                cm.Parameters.Add(new SqlParameter(Fields.Babate.ToString(), babate));
                cm.Parameters.Add(new SqlParameter(Fields.Getter.ToString(), getter));
                cm.Parameters.Add(new SqlParameter(Fields.DateSodor.ToString(), dateSodor));
                cm.Parameters.Add(new SqlParameter(Fields.DateSarresid.ToString(), dateSarresid));

                cm.Parameters.Add(new SqlParameter(Fields.State.ToString(), state));
                cm.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // UserID and AccountYear are not arguments. They come from application-wide state,
                // so the row is stamped with the logged-in user and the currently selected year.
                cm.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cm.Parameters.Add(new SqlParameter(Fields.AccountYear.ToString(), AccountYearClass.SelectedAccountYear));
                // The operation is sent as its integer value. GetGetCheque with an operation array
                // later filters LastOperation by these same integers.
                cm.Parameters.Add(new SqlParameter(Fields.LastOperation.ToString(), (int)lastOperation));
                cm.Parameters.Add(new SqlParameter(Fields.ChequeManualNumber.ToString(), chequeManualNumber));

                // The procedure hands back the new row's id through this output parameter. The
                // success branch below requires it to be a Guid.
                SqlParameter prmInsertedRowID = cm.Parameters.Add(Fields.GetChequeID.ToString(), System.Data.SqlDbType.UniqueIdentifier);
                prmInsertedRowID.Direction = System.Data.ParameterDirection.Output;

                // The register number the procedure assigns comes back here as a bigint. It is
                // returned to the caller through docNumber and used in the ledger comment.
                SqlParameter prmChequeDocNumber = cm.Parameters.Add(Fields.ChequeDocNumber.ToString(), System.Data.SqlDbType.BigInt);
                prmChequeDocNumber.Direction = System.Data.ParameterDirection.Output;

                // The procedure's error text, up to 2000 characters, is copied into result.Message
                // only when the return value is -1.
                SqlParameter prmError = cm.Parameters.Add(GlobalEnum.Error.ToString(), System.Data.SqlDbType.NVarChar, 2000);
                prmError.Direction = System.Data.ParameterDirection.Output;

                // The return value is read after execution. It is the only signal that separates a
                // procedure-reported failure from success.
                SqlParameter prmSPReturn = cm.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), System.Data.SqlDbType.Int);
                prmSPReturn.Direction = System.Data.ParameterDirection.ReturnValue;

                if (cn.State != System.Data.ConnectionState.Open)
                    cn.Open();
                // Output and return-value parameters hold their values only after this call
                // returns.
                cm.ExecuteNonQuery();

                // TryParse leaves spReturn at 0 when the value cannot be parsed. Only an exact -1
                // is treated as failure, so 0 and any other value go to the success path. If the
                // value is null, result keeps MethodReturn's defaults.
                if (prmSPReturn.Value != null)
                {
                    int.TryParse(prmSPReturn.Value.ToString(), out int spReturn);

                    if (spReturn == -1)
                    {
                        if (prmError.Value != null) result.Message = prmError.Value.ToString();
                        result.WorkProperly = false;
                    }
                    else
                    {
                        // The `is Guid` test already rejects both null and DBNull for the row id.
                        // A DBNull doc number does pass the null test, and its ToString yields an
                        // empty docNumber.
                        if (prmInsertedRowID.Value != null && prmInsertedRowID.Value is Guid && prmChequeDocNumber.Value != null)
                        {
                            docNumber = prmChequeDocNumber.Value.ToString();
                            result.InsertedRowID = (Guid)prmInsertedRowID.Value;
                            result.WorkProperly = true;

                            // Only two operations write history and ledger rows: DaryafteCheck and
                            // DaryafteChekeZemanati. For any other operation the row is inserted
                            // and success is reported, but nothing further is written.
                            if (lastOperation == ChequeUtilityClass.ChequeOperation.DaryafteCheck)
                            {
                                // The history entry records the new row id, the state and the
                                // operation. Its text carries the account name fetched through
                                // CSClass.GetCSName for csID.
                                ChequeUtilityClass.InsertChequeHistory(result.InsertedRowID, state, lastOperation, "دریافت چک از طرف حساب (" + CSClass.GetCSName(csID) + ")");

                                // insertMoein is consulted only in this branch. The
                                // DaryafteChekeZemanati branch below posts its ledger rows
                                // regardless of the flag.
                                if (insertMoein)
                                {
                                    // babate must not be null here, since Trim is called on it. A
                                    // throw at this point goes to the catch and reports failure
                                    // even though the row and its history are already stored.
                                    string comment = " بابت (دریافت چک) به شماره چک " + chequeNumber + "،  شماره ثبت" + prmChequeDocNumber.Value?.ToString();
                                    if (babate.Trim() != string.Empty)
                                        comment += " بابت (" + babate + ")";

                                    // Two ledger rows share the same comment, document type and
                                    // cheque row id, with the amount in opposite slots. For an
                                    // amount of 5000000, the account row (DBTables.CS, csID) gets
                                    // (5000000, 0) and the cheque object row (GetDoc,
                                    // GetDocCheque) gets (0, 5000000). The results of
                                    // MoeinClass.Insert are not checked, so WorkProperly reflects
                                    // only the stored procedure.
                                    MoeinClass.Insert(comment, amount, 0, (int)DBTables.CS, csID, (int)DocTypes.GetChequeDocID, result.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                                    MoeinClass.Insert(comment, 0, amount, (int)DBTables.GetDoc, BaseObjects.GetDocCheque, (int)DocTypes.GetChequeDocID, result.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                                }
                            }
                            else if (lastOperation == ChequeUtilityClass.ChequeOperation.DaryafteChekeZemanati)
                            {
                                // The guarantee-cheque path writes its own history text. It then
                                // posts against DBTables.CSEntezami and BaseObjects.GetDocZemanati
                                // instead of the ordinary account table and cheque object.
                                ChequeUtilityClass.InsertChequeHistory(result.InsertedRowID, state, lastOperation, "دریافت چک ضمانتی از طرف حساب (" + CSClass.GetCSName(csID) + ")");

                                string comment = " دریافت چک ضمانتی به شماره چک " + chequeNumber + "، شماره ثبت " + prmChequeDocNumber.Value?.ToString();
                                if (babate.Trim() != string.Empty)
                                    comment += " بابت (" + babate + ")";

                                // The same mirrored pair as the ordinary path: the amount goes in
                                // the first slot for the account and in the second slot for the
                                // guarantee object.
                                MoeinClass.Insert(comment, amount, 0, (int)DBTables.CSEntezami, csID, (int)DocTypes.GetChequeDocID, result.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                                MoeinClass.Insert(comment, 0, amount, (int)DBTables.GetDoc, BaseObjects.GetDocZemanati, (int)DocTypes.GetChequeDocID, result.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                            }
                        }
                        else
                            result.WorkProperly = false;
                    }
                }

                // The connection is closed only on this normal path.
                if (cn.State != System.Data.ConnectionState.Closed)
                    cn.Close();

                return result;
            }
            catch (Exception e)
            {
                // The exception text becomes the message shown to the caller, and the failure is
                // also logged under this class and method name.
                LogExceptions.LogThis(_className, "Insert", e, true);
                result.Message = e.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Update record data in table dbo.tblGetCheque. Update by ID check (primary key).
        /// </summary>
        public static MethodReturn Update(Guid getChequeID, Guid csID, string chequeNumber, long amount, string bankName, string branchName, string chequeAccountNumber, string city,
            string darVajh, string babate, string getter, DateTime dateSodor, DateTime dateSarresid, string description, Guid oldCSID, string chequeManualNumber, ref string docNumber)
        {
            // Update sends no State or LastOperation parameters; those change only through
            // UpdateStateAndOperation or the field-level Update. No history or ledger rows are
            // written here.
            MethodReturn result = new MethodReturn();
            try
            {
                // A refused update permission returns WorkProperly false with no message, the same
                // as in Insert.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetCheque, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand {Connection = cn, CommandType = System.Data.CommandType.StoredProcedure, CommandText = "[dbo].[UpdateGetCheque]"};

                // GetChequeID picks the row to change. The remaining parameters carry the new
                // values under the same Fields-based names that Insert uses.
                cm.Parameters.Add(new SqlParameter(Fields.GetChequeID.ToString(), getChequeID));
                cm.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                cm.Parameters.Add(new SqlParameter(Fields.ChequeNumber.ToString(), chequeNumber));
                cm.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));

                cm.Parameters.Add(new SqlParameter(Fields.BankName.ToString(), bankName));
                cm.Parameters.Add(new SqlParameter(Fields.BranchName.ToString(), branchName));
                cm.Parameters.Add(new SqlParameter(Fields.ChequeAccountNumber.ToString(), chequeAccountNumber));

                cm.Parameters.Add(new SqlParameter(Fields.City.ToString(), city));
                cm.Parameters.Add(new SqlParameter(Fields.DarVajh.ToString(), darVajh));

                cm.Parameters.Add(new SqlParameter(Fields.Babate.ToString(), babate));
                cm.Parameters.Add(new SqlParameter(Fields.Getter.ToString(), getter));
                cm.Parameters.Add(new SqlParameter(Fields.DateSodor.ToString(), dateSodor));
                cm.Parameters.Add(new SqlParameter(Fields.DateSarresid.ToString(), dateSarresid));

                cm.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                cm.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cm.Parameters.Add(new SqlParameter(Fields.AccountYear.ToString(), AccountYearClass.SelectedAccountYear));
                // The previous account id goes under the literal name OldCSID, not a Fields
                // member, so the procedure receives both the old and the new account.
                cm.Parameters.Add(new SqlParameter("OldCSID", oldCSID));
                cm.Parameters.Add(new SqlParameter(Fields.ChequeManualNumber.ToString(), chequeManualNumber));

                // Only the register number comes back as an output here. The row id is already
                // known from getChequeID.
                SqlParameter prmOutput = cm.Parameters.Add(Fields.ChequeDocNumber.ToString(), System.Data.SqlDbType.BigInt);
                prmOutput.Direction = System.Data.ParameterDirection.Output;

                SqlParameter prmError = cm.Parameters.Add(GlobalEnum.Error.ToString(), System.Data.SqlDbType.NVarChar, 2000);
                prmError.Direction = System.Data.ParameterDirection.Output;

                SqlParameter prmSPReturn = cm.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), System.Data.SqlDbType.Int);
                prmSPReturn.Direction = System.Data.ParameterDirection.ReturnValue;

                if (cn.State != System.Data.ConnectionState.Open)
                    cn.Open();
                cm.ExecuteNonQuery();

                // docNumber is written before the return value is examined. It can therefore
                // change even when the procedure then reports -1.
                if (prmOutput.Value != null) docNumber = prmOutput.Value.ToString();

                if (prmSPReturn.Value != null)
                {
                    int.TryParse(prmSPReturn.Value.ToString(), out int spReturn);

                    // Failure again means exactly -1, with the message taken from the error
                    // output. Any other parsed value, including 0 from a failed parse, is treated
                    // as success.
                    if (spReturn == -1)
                    {
                        if (prmError.Value != null) result.Message = prmError.Value.ToString();
                        result.WorkProperly = false;
                    }
                    else
                    {
                        // The row id is echoed back so callers read it the same way as after
                        // Insert.
                        result.InsertedRowID = getChequeID;
                        result.WorkProperly = true;
                    }
                }

                if (cn.State != System.Data.ConnectionState.Closed)
                    cn.Close();
                return result;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "Update", e, true);
                result.Message = e.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// تغییر شماره حساب برای چک
        /// </summary>
        public static MethodReturn UpdateCS(Guid csID, Guid chequeDocID)
        {
            // There is no permission check and no error or return-value parameter. WorkProperly
            // becomes true whenever ExecuteNonQuery does not throw.
            MethodReturn result = new MethodReturn();
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand {Connection = cn, CommandType = System.Data.CommandType.StoredProcedure, CommandText = "[dbo].[UpdateCSGetCheque]"};

                // The chequeDocID argument is sent as the GetChequeID key, so it must be the row
                // id and not the register number.
                cm.Parameters.Add(new SqlParameter(Fields.GetChequeID.ToString(), chequeDocID));
                cm.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));

                if (cn.State != System.Data.ConnectionState.Open)
                    cn.Open();
                cm.ExecuteNonQuery();

                if (cn.State != System.Data.ConnectionState.Closed)
                    cn.Close();

                result.WorkProperly = true;
                return result;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "UpdateCS", e, true);
                result.Message = e.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Delete one record by ID from table dbo.tblGetCheque
        /// </summary>
        public static MethodReturn Delete(Guid getChequeID)
        {
            // No line here sets WorkProperly to true. A delete that succeeds returns whatever the
            // MethodReturn constructor leaves in place.
            MethodReturn result = new MethodReturn();
            try
            {
                // A refused delete permission returns WorkProperly false with no message.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetCheque, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand {Connection = cn, CommandType = System.Data.CommandType.StoredProcedure, CommandText = "[dbo].[DeleteGetCheque]"};
                cm.Parameters.Add(new SqlParameter(Fields.GetChequeID.ToString(), getChequeID));

                SqlParameter prmError = cm.Parameters.Add(GlobalEnum.Error.ToString(), System.Data.SqlDbType.NVarChar, 2000);
                prmError.Direction = System.Data.ParameterDirection.Output;

                SqlParameter prmSPReturn = cm.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), System.Data.SqlDbType.Int);
                prmSPReturn.Direction = System.Data.ParameterDirection.ReturnValue;

                if (cn.State != System.Data.ConnectionState.Open)
                    cn.Open();
                cm.ExecuteNonQuery();
                // Only a return value of -1 marks failure and copies the procedure's error text.
                // Any other value leaves the result untouched.
                if (prmSPReturn.Value != null)
                {
                    int.TryParse(prmSPReturn.Value.ToString(), out int spReturn);

                    if (spReturn == -1)
                    {
                        if (prmError.Value != null) result.Message = prmError.Value.ToString();
                        result.WorkProperly = false;
                    }
                }
                if (cn.State != System.Data.ConnectionState.Closed)
                    cn.Close();
                return result;
            }
            catch (Exception e)
            {
                // The text matched here is SQL Server's English wording for a delete blocked by a
                // referencing row. That case returns a fixed Persian message and is not logged.
                // Because the match is on message text, it depends on the server returning this
                // wording.
                if (e.Message.StartsWith("The DELETE statement conflicted"))
                {
                    result.Message = "اسنادی به نام این چک وجود دارد و شما مجاز به حذف آن نیستید";
                    result.WorkProperly = false;
                    return result;
                }

                LogExceptions.LogThis(_className, "Delete", e, true);
                result.Message = e.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Update record data in table dbo.tblGetCheque.
        /// It is commonly used in CheckManagement form
        /// </summary>
        public static void UpdateAmount(Guid getChequeID, long amount)
        {
            // There is no permission check, no return value and no ledger adjustment. The caller
            // cannot tell whether the update succeeded, since errors are only logged.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // The amount is written as a quoted literal, and SQL Server converts it to the
                // column type. Only Amount changes; the ledger rows written at insert time keep
                // the old figure.
                SqlCommand cm = new SqlCommand("UPDATE tblGetCheque SET [" + Fields.Amount + "] = '" + amount + "' WHERE [" +
                    Fields.GetChequeID + "] = '" + getChequeID + "'", cn);

                if (cn.State != System.Data.ConnectionState.Open)
                    cn.Open();
                cm.ExecuteNonQuery();
                if (cn.State != System.Data.ConnectionState.Closed)
                    cn.Close();
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "UpdateAmount", e, true);
            }
        }

        /// <summary>
        /// Update last and current state of GetCheque (State and LastOperation fields)
        /// </summary>
        public static void UpdateStateAndOperation(Guid getChequeID, Guid state, ChequeUtilityClass.ChequeOperation operation)
        {
            // The state, the last operation and the user are changed together in one statement.
            // Errors are only logged and the method returns nothing.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // LastOperation is stored as the enum's integer, matching what Insert sends.
                // UserID is overwritten with the current user, so the row shows who made the last
                // state change.
                SqlCommand cm = new SqlCommand("UPDATE tblGetCheque SET [" + Fields.State.ToString() + "] = '" + state + "', [" +
                    Fields.LastOperation + "] = '" + (int)operation + "', [" + Fields.UserID + "] = '" + ValvoToUtilityClass.CurrentUserID +
                    "' WHERE [" + Fields.GetChequeID + "] = '" + getChequeID + "'", cn);

                if (cn.State != System.Data.ConnectionState.Open)
                    cn.Open();
                cm.ExecuteNonQuery();
                if (cn.State != System.Data.ConnectionState.Closed)
                    cn.Close();
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "UpdateStateAndOperation", e, true);
            }
        }

        /// <summary>
        /// Update value of custom fields (all type data) in table dbo.tblGetCheque.
        /// </summary>
        public static void Update(Guid getChequeID, Fields field, object value)
        {
            // Field-level update. The column name is the Fields member name in brackets, so only
            // members that are real columns of tblGetCheque work. TempID and Selection fail and
            // are logged.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                string q;
                if (value != null)
                {
                    // Date values are normalised to text first. If parsing fails, TryParse leaves
                    // DateTime.MinValue, which formats as 0001/01/01 00:00:00. In a .NET custom
                    // format the '/' prints the current culture's date separator.
                    if (field == Fields.DateSarresid || field == Fields.DateSodor || field == Fields.DateVosol)
                    {
                        DateTime.TryParse(value.ToString(), out DateTime dtValue);
                        value = dtValue.ToString("yyyy/MM/dd HH:mm:ss");
                    }

                    // A non-null value is bound as a parameter. A null value writes SQL NULL
                    // directly, so no parameter is added in that case.
                    q = "UPDATE tblGetCheque SET [" + field + "] = @Value WHERE [" + Fields.GetChequeID + "] = '" + getChequeID + "'";
                }
                else
                    q = "UPDATE tblGetCheque SET [" + field + "] = NULL WHERE [" + Fields.GetChequeID + "] = '" + getChequeID + "'";

                SqlCommand cm = new SqlCommand(q, cn);
                if (value != null)
                    cm.Parameters.AddWithValue("@Value", value.ToString());
                if (cn.State != System.Data.ConnectionState.Open)
                    cn.Open();
                cm.ExecuteNonQuery();
                if (cn.State != System.Data.ConnectionState.Closed)
                    cn.Close();
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "Update Fields", e, true);
            }
        }

        /// <summary>
        /// Select all record of this table
        /// </summary>
        public static System.Data.DataTable GetAllGetCheque()
        {
            // With no WHERE clause, the result includes every cheque across all accounting years.
            // Refused permission returns null, the same as an error, so callers must check for
            // null.
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetCheque, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // SqlDataAdapter.Fill opens a closed connection and closes it again when it
                // finishes, so no explicit Open or Close is needed here.
                SqlDataAdapter ad = new SqlDataAdapter(SelectString, cn);
                System.Data.DataTable dt = new System.Data.DataTable();
                ad.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetAllGetCheque", e, true);
                return null;
            }
        }

        /// <summary>
        /// Selects specific records by ID "get check" from the get check table
        /// </summary>
        public static System.Data.DataTable GetGetCheque(Guid getChequeID)
        {
            // The result holds no rows when the id is unknown. It is null on refused permission or
            // on an exception; the catch sets dt to null and the last line returns it.
            System.Data.DataTable dt;
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetCheque, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter ad = new SqlDataAdapter(SelectString + " WHERE dbo.tblGetCheque.GetChequeID = '" + getChequeID + "'", cn);
                dt = new System.Data.DataTable();
                ad.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetGetCheque", e, true);
                dt = null;
            }

            return dt;
        }

        /// <summary>
        /// Select all records matching the given where clause
        /// </summary>
        public static System.Data.DataTable GetGetCheque(string where)
        {
            // where is appended to SelectString as it stands. It must begin with a space and the
            // WHERE keyword, for example " WHERE dbo.tblGetCheque.State = '...'", or the query
            // fails and null is returned.
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetCheque, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter ad = new SqlDataAdapter(SelectString + where, cn);
                System.Data.DataTable dt = new System.Data.DataTable();
                ad.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetGetCheque", e, true);
                return null;
            }
        }

        /// <summary>
        /// Selecting Records in accordance with parameters passed to the function
        /// </summary>
        public static System.Data.DataTable GetGetCheque(ChequeUtilityClass.ChequeOperation[] chequeOperation, Guid filterCSID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GetCheque, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                string where = string.Empty;
                // Each operation adds one OR term, and the trailing " OR " (four characters) is
                // cut off afterwards. For two operations with values 1 and 3 the result is
                // "LastOperation = '1' OR LastOperation = '3'". An empty array leaves the WHERE
                // clause empty, so the query fails and null comes back.
                for (int i = 0; i < chequeOperation.Length; i++)
                {
                    where += " dbo.tblGetCheque.LastOperation = '" + (int)chequeOperation[i] + "' OR ";
                }

                where = where.EndsWith(" OR ") ? where.Substring(0, where.Length - 4) : where;

                // Guid.Empty means no account filter. Otherwise the OR group is put in
                // parentheses, so the AND on CSID applies to all of the operations rather than
                // only the last one.
                if (filterCSID != Guid.Empty)
                    where = " (" + where + ")" + " AND dbo.tblGetCheque.CSID = '" + filterCSID + "'";

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter ad = new SqlDataAdapter(SelectString + " WHERE " + where, cn);
                System.Data.DataTable dt = new System.Data.DataTable();
                ad.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetGetCheque", e, true);
                return null;
            }
        }

        /// <summary>
        /// A column of records is selected repeatedly (distinct)
        /// </summary>
        public static System.Data.DataTable GetDistinct(Fields field)
        {
            // There is no permission check. Each distinct value of one column across the whole
            // table comes back in a one-column table, including NULL as a value if it occurs.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter ad = new SqlDataAdapter("SELECT DISTINCT [" + field + "] FROM tblGetCheque", cn);
                System.Data.DataTable dt = new System.Data.DataTable();
                ad.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetDistinct", e, true);
                return null;
            }
        }

        /// <summary>
        /// از طریق آیدی چک، شماره چک را می خوانیم
        /// </summary>
        public static string GetGetCheque_ChequeNumber(Guid getChequeID)
        {
            // The first cell of the first row is returned. A missing row gives an empty string,
            // and a NULL cell also gives an empty string, since DBNull converts to an empty
            // string.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter ad = new SqlDataAdapter("SELECT [" + Fields.ChequeNumber + "]" +
                                                        " FROM tblGetCheque WHERE [" + Fields.GetChequeID + "] = '" + getChequeID + "'", cn);

                System.Data.DataTable dt = new System.Data.DataTable();
                ad.Fill(dt);
                return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetPayCheque_ChequeNumber", e, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// از طریق آیدی چک، شماره سند چک را می خوانیم
        /// </summary>
        public static string GetGetCheque_ChequeDocNumber(Guid getChequeID)
        {
            // Reads the register number the same way and returns it as text. The empty string
            // stands for a missing row, a NULL number or an error alike.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter ad = new SqlDataAdapter("SELECT [" + Fields.ChequeDocNumber + "]" +
                                                        " FROM tblGetCheque WHERE [" + Fields.GetChequeID + "] = '" + getChequeID + "'", cn);

                System.Data.DataTable dt = new System.Data.DataTable();
                ad.Fill(dt);

                return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetPayCheque_ChequeNumber", e, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// از طریق آیدی چک، مبلغ چک را می خوانیم
        /// </summary>
        public static long GetGetCheque_ChequeAmount(Guid getChequeID)
        {
            // Zero comes back for a missing row, a NULL or unparsable cell, and any exception. A
            // stored amount of zero therefore cannot be told apart from these cases.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter ad = new SqlDataAdapter("SELECT [" + Fields.Amount + "]" +
                                                        " FROM tblGetCheque WHERE [" + Fields.GetChequeID + "] = '" + getChequeID + "'", cn);

                System.Data.DataTable dt = new System.Data.DataTable();
                ad.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    long.TryParse(dt.Rows[0][0].ToString(), out long amount);
                    return amount;
                }

                return 0;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetPayCheque_ChequeNumber", e, true);
                return 0;
            }
        }

        ///برگرداندن مشخصات یک چک خاص
        public static System.Data.DataTable GetCheque(Guid chequeID)
        {
            // A plain SELECT * with no joins and no permission check. The table carries only the
            // stored columns, none of the name columns that SelectString adds.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter ad = new SqlDataAdapter("SELECT * FROM tblGetCheque WHERE [" + Fields.GetChequeID + "] = '" + chequeID + "'", cn);
                System.Data.DataTable dt = new System.Data.DataTable();
                ad.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis("GetChequeClass", "GetCheque", e, true);
                return null;
            }
        }

        /// <summary>
        /// چک شماره مورد نظر در سیستم ثبت شده یا خیر
        /// </summary>
        public static bool CheckChequeNumber(string chequeNumber)
        {
            // Returns true when no cheque with this number exists yet, meaning the number is free.
            // A null number is searched as an empty string. The search covers all rows and years.
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter ad = new SqlDataAdapter("SELECT [" + Fields.ChequeNumber + "] FROM tblGetCheque WHERE [" + Fields.ChequeNumber + "] = @ChequeNumber", cn);
                ad.SelectCommand.Parameters.AddWithValue("@ChequeNumber", chequeNumber ?? string.Empty);
                System.Data.DataTable dt = new System.Data.DataTable();
                ad.Fill(dt);

                return dt.Rows.Count <= 0;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "CheckChequeNumber", e, true);
                // An error returns false, the same answer as "number already used", so a failed
                // lookup blocks rather than allows the number.
                return false;
            }
        }

        /// <summary>
        /// Uses the permission overload that returns a set of flags and reads only AllowSelect.
        /// Without that right the grid is hidden and the label explaining the refusal is shown.
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, System.Data.DataTable dt, bool showCheckedBox)
        {
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.GetCheque).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;

                // dt must not be null when the tick column is wanted. Every row's Selection is
                // reset to false, so ticks from an earlier binding of the same table are cleared.
                if (showCheckedBox)
                {
                    //افزودن ستون تیک زننده به حالت اولیه
                    if (dt.Columns[Fields.Selection.ToString()] == null)
                        dt.Columns.Add(Fields.Selection.ToString(), typeof(bool));

                    for (int i = 0; i < dt.Rows.Count; i++)
                        dt.Rows[i][Fields.Selection.ToString()] = false;
                }

                // Date-time display and the printer name are taken from global settings on every
                // call, not only when the layout is first built.
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                extendedGridEXView1.SetDataSource(dt, true);

                // The grid is editable only when the tick column is shown. The layout below makes
                // every other cell non-selectable in that case, so in practice only the Selection
                // column can be changed.
                if (showCheckedBox)
                    extendedGridEXView1.MainGridEX.AllowEdit = InheritableBoolean.True;
                else
                    extendedGridEXView1.MainGridEX.AllowEdit = InheritableBoolean.False;

                //اگر این بار اول باشد که فرم باز می شود فرمت بندی ستون ها را انجام می دهد
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    //تنظیم ویژگی های ستون ها استایل عدد و مقدار خالی
                    foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Long and int columns are right-aligned with the format {0:#,#}. For
                        // example, 1234567 shows as 1,234,567 with the culture's group separator,
                        // and 0 shows as an empty cell because every digit in the pattern is
                        // optional.
                        if (column.Type == typeof(long) || column.Type == typeof(int))
                        {
                            column.FormatMode = FormatMode.UseStringFormat;
                            column.TextAlignment = TextAlignment.Far;
                            column.FormatString = "{0:#,#}";
                        }

                        // This block runs only while LayoutIsSet is false and the grid has a root
                        // table; nothing in this method sets LayoutIsSet. Every column is hidden
                        // first, and only the columns named below are made visible again, so any
                        // other column returned by the query stays hidden.
                        column.Visible = false;

                        // FrozenColumns is set again on each pass with the same value. With tick
                        // boxes, the first column (Selection, placed at position 0) is frozen;
                        // without them, no column is frozen.
                        if (showCheckedBox)
                        {
                            column.SelectableCells = SelectableCells.None;
                            extendedGridEXView1.MainGridEX.FrozenColumns = 1;
                        }
                        else
                        {
                            column.SelectableCells = SelectableCells.All;
                            extendedGridEXView1.MainGridEX.FrozenColumns = 0;
                        }
                    }

                    // position advances only when a column is found. Missing columns therefore
                    // leave no gaps: if there is no Selection column, ChequeDocNumber takes
                    // position 0.
                    int position = 0;

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Selection.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Selection.ToString()].Caption = "انتخاب";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Selection.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Selection.ToString()].Visible = true;
                        // Selection is made selectable again after the loop turned selection off
                        // for every column. This makes it the one clickable column when tick boxes
                        // are shown.
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Selection.ToString()].SelectableCells = SelectableCells.All;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()].Caption = "شماره ثبت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeNumber.ToString()].Caption = "شماره چک";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeNumber.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeNumber.ToString()].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Caption = "مبلغ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Visible = true;
                        position++;
                    }

                    // StateName exists only when the table came from SelectString, through its
                    // join to tblChequeState. Tables from GetCheque lack it, and the column is
                    // skipped.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChequeUtilityClass.StateFields.StateName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[ChequeUtilityClass.StateFields.StateName.ToString()].Caption = "وضعیت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[ChequeUtilityClass.StateFields.StateName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[ChequeUtilityClass.StateFields.StateName.ToString()].Visible = true;
                        position++;
                    }

                    // FullName is the account name built from the tblCS_1 join in SelectString.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Caption = "طرف حساب";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BankName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BankName.ToString()].Caption = "بانک";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BankName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BankName.ToString()].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BranchName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BranchName.ToString()].Caption = "شعبه";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BranchName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BranchName.ToString()].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeAccountNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeAccountNumber.ToString()].Caption = "شماره حساب";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeAccountNumber.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeAccountNumber.ToString()].Visible = true;
                        position++;
                    }

                    // When ShowJustMainColumnsInCheque is set, City, DarVajh, Babate, Getter, the
                    // branch account text, the three payee names, Description and UserName all
                    // stay hidden. Each has its own setting check below.
                    if (!Properties.Settings.Default.ShowJustMainColumnsInCheque)
                    {
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.City.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.City.ToString()].Caption = "شهر";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.City.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.City.ToString()].Visible = true;
                            position++;
                        }
                    }

                    if (!Properties.Settings.Default.ShowJustMainColumnsInCheque)
                    {
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DarVajh.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DarVajh.ToString()].Caption = "دروجه";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DarVajh.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DarVajh.ToString()].Visible = true;
                            position++;
                        }
                    }

                    if (!Properties.Settings.Default.ShowJustMainColumnsInCheque)
                    {
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()].Caption = "بابت";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()].Visible = true;
                            position++;
                        }
                    }

                    if (!Properties.Settings.Default.ShowJustMainColumnsInCheque)
                    {
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Getter.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Getter.ToString()].Caption = "گیرنده چک";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Getter.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Getter.ToString()].Visible = true;
                            position++;
                        }
                    }

                    // The manual number is shown whatever the ShowJustMainColumnsInCheque setting
                    // is, alongside the other always-shown columns.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeManualNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeManualNumber.ToString()].Caption = "شماره دفتر جک";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeManualNumber.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeManualNumber.ToString()].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSodor.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSodor.ToString()].Caption = "تاریخ صدور";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSodor.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSodor.ToString()].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSarresid.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSarresid.ToString()].Caption = "تاریخ سررسید";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSarresid.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateSarresid.ToString()].Visible = true;
                        position++;
                    }

                    // DateVosol is not a constructor or Insert argument. It appears here only if
                    // the table has the column, through tblGetCheque.* in SelectString.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateVosol.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateVosol.ToString()].Caption = "تاریخ وصول";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateVosol.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DateVosol.ToString()].Visible = true;
                        position++;
                    }

                    if (!Properties.Settings.Default.ShowJustMainColumnsInCheque)
                    {
                        // This AccountNumber is the SelectString alias that joins the bank name
                        // with the destination branch's account number. It is not the cheque's own
                        // ChequeAccountNumber, which is shown earlier.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()].Caption = "واریز به شماره حساب";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()].Visible = true;
                            position++;
                        }
                    }

                    if (!Properties.Settings.Default.ShowJustMainColumnsInCheque)
                    {
                        // These literal names must match the aliases in SelectString. Renaming an
                        // alias there leaves the column hidden here without any error.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["PayToCSFullName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PayToCSFullName"].Caption = "واگذار شده به طرف حساب";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PayToCSFullName"].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PayToCSFullName"].Visible = true;
                            position++;
                        }
                    }

                    if (!Properties.Settings.Default.ShowJustMainColumnsInCheque)
                    {
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["PayToCourierFullName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PayToCourierFullName"].Caption = "واگذار شده به پیک";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PayToCourierFullName"].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PayToCourierFullName"].Visible = true;
                            position++;
                        }
                    }


                    if (!Properties.Settings.Default.ShowJustMainColumnsInCheque)
                    {
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["PayToPersonnelFullName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PayToPersonnelFullName"].Caption = "واگذار شده به پرسنل";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PayToPersonnelFullName"].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PayToPersonnelFullName"].Visible = true;
                            position++;
                        }
                    }

                    if (!Properties.Settings.Default.ShowJustMainColumnsInCheque)
                    {
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                            position++;
                        }
                    }

                    if (!Properties.Settings.Default.ShowJustMainColumnsInCheque)
                    {
                        // UserName comes from the tblUsers join on UserID. Because UserID is
                        // rewritten on state changes, it shows who last changed the row.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Visible = true;
                            position++;
                        }
                    }

                    //تغییر اندازه ستون ها به جای اندازه پیشفرض
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    // Auto-sizing runs after visibility and order are set, so widths fit the
                    // displayed cells and headers of the visible columns.
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();

                    // Rows are sorted by register number. Its width of 90 is set after
                    // AutoSizeColumns; applied before that call, the fixed width would be replaced
                    // by the auto-sized one.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()]);
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ChequeDocNumber.ToString()].Width = 90;
                    }
                }
            }
            else
            {
                // A user without select permission sees only the label. The grid is hidden even
                // though dt may have been bound on an earlier call.
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }
        }

        /// <summary>
        /// Insert one record in table dbo.tblGetCheque.
        /// </summary>
        public MethodReturn Save()
        {
            // The register number that Insert returns through its ref argument is discarded here.
            // The instance's properties are passed in Insert's own argument order, with
            // InsertMoein before ChequeManualNumber, which differs from the constructor's order.
            string dummy = string.Empty;
            return Insert(CSID, ChequeNumber, Amount, BankName, BranchName, ChequeAccountNumber, City, DarVajh, Babate, Getter, DateSodor,
                DateSarresid, State, Description, LastOperation, InsertMoein, ChequeManualNumber, ref dummy);
        }
    }
}
