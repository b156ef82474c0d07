/*
 * Records a salary payment to a staff member and posts all of its follow-on records. Insert checks
 * permission and runs the InsertPayToPersonnel procedure, which returns the new PayID, document
 * number and date. InsertMoein then uses those values to handle each payment source in turn:
 * existing cheques, newly written cheques, cash and bank branch. For each one it writes Moein
 * entries and, for cheques, history rows and link rows through InsertConChequeAndPayToPersonnel.
 * GetAllPayDocs and GetPayDoc read header rows joined to cash, branch and user names, and
 * SetPayMethodText adds two computed display columns that SetGrid can show. The reads set the
 * shared flag Global.CheckUserPermission.FromApplication to true and set it back to false in
 * finally blocks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.Personnel
{
    public class PayToPersonnelDocClass
    {
        /// <summary>
        /// Section name passed to every CheckPermission call that takes one: Insert, GetAllPayDocs
        /// and GetPayDoc. SetGrid uses the overload without it.
        /// </summary>
        private const string _sectionName= "پرداخت حقوق پرسنل";
        /// <summary>
        /// Member names are used through ToString() both as stored-procedure parameter names and as
        /// DataTable column names, so renaming a member changes what the database and grids see.
        /// The numeric values are not read anywhere here. PayMethodText and ShowCheque are not read
        /// from the database; they are added to tables after filling.
        /// </summary>
        public enum Fields
        {
            PayID = 1,
            DocNumber = 2,
            PersonnelID = 3,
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
            PayMethodText = 15,
            ShowCheque = 16,
        }
        /// <summary>
        /// Class tag written with every exception this class logs.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.PayToPersonnel.ToString();

        /// <summary>
        /// Names double as the parameters of InsertConChequeAndPayToPersonnel and as the column
        /// GetCheques filters on. Because of that, they must match the link table and its
        /// procedure.
        /// </summary>
        public enum ConChequeAndPayToPersonnelFields
        {
            PayToPersonnelID = 1,
            PayChequeID = 2,
            GetChequeID = 3
        }

        /// <summary>
        /// Returns a MethodReturn whose WorkProperly is false on denied permission, a -1 procedure
        /// return or any exception. amount is sent as given and is not checked against the three
        /// PayBy parts here. Each withCheques row may carry a PayChequeID and/or a GetChequeID.
        /// bestankarGetOrPayDoc must then hold a matching ChequeID row for each of them.
        /// payChequeCollection holds new cheques that are saved during posting.
        /// </summary>
        public static MethodReturn Insert(Guid PersonnelID, long amount, Guid fromCash, Guid fromBranch,long PayByCash, long PayByBranch, long PayByCheque, string description, string PersonnelFullName, DataTable withCheques, DataTable bestankarGetOrPayDoc, PayChequeCollection payChequeCollection)
        {
            MethodReturn mr = new MethodReturn();
            try
            {

                // A denied permission returns at once with no Message set, so callers only see
                // WorkProperly false.
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.PayToPersonnel,UserAllowsEnum.AllowInsert,_sectionName))
                {
                    mr.WorkProperly = false;
                    return mr;
                }
                SqlConnection sqlConnection = new SqlConnection(Global.DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertPayToPersonnel]"
                };
                // Parameter names come from Fields member names and must match the procedure's
                // parameter names exactly.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), PersonnelID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.FromCash.ToString(), fromCash));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.FromBranch.ToString(), fromBranch));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.PayByCash.ToString(), PayByCash));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.PayByBranch.ToString(), PayByBranch));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.PayByCheque.ToString(), PayByCheque));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // The user and the account year come from global state, not from the arguments, so
                // the header is stamped with whoever is logged in and the currently selected year.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), Global.ValvoToUtilityClass.CurrentUserID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                // The procedure fills PayID, DocNumber and Date as outputs, an error text of up to
                // 2000 characters, and its return value. InsertMoein depends on all three of the
                // data outputs.
                SqlParameter payIDParameter = sqlCommand.Parameters.Add(Fields.PayID.ToString(), SqlDbType.UniqueIdentifier);
                payIDParameter.Direction = ParameterDirection.Output;
                SqlParameter docNumberParameter = sqlCommand.Parameters.Add(Fields.DocNumber.ToString(), SqlDbType.BigInt);
                docNumberParameter.Direction = ParameterDirection.Output;
                SqlParameter dateParameter = sqlCommand.Parameters.Add(Fields.Date.ToString(), SqlDbType.DateTime);
                dateParameter.Direction = ParameterDirection.Output;
                SqlParameter errorParameter = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                errorParameter.Direction = ParameterDirection.Output;
                SqlParameter retValParameter = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                retValParameter.Direction = ParameterDirection.ReturnValue;
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                sqlCommand.ExecuteNonQuery();
                // Only -1 is treated as failure. Any other return value counts as success,
                // including a non-numeric one that TryParse leaves as 0. For example, a returned 0
                // takes the success branch.
                if (retValParameter.Value != null)
                {
                    int retVal;
                    int.TryParse(retValParameter.Value.ToString(), out retVal);
                    if (retVal == -1)
                    {
                        if (errorParameter.Value != null)
                        {
                            mr.Message = errorParameter.Value.ToString();
                        }
                        mr.WorkProperly = false;
                    }
                    else
                    {
                        // Posting runs only when PayID came back as a Guid, so a DBNull PayID
                        // fails the `is Guid` test. If that check fails, WorkProperly is still set
                        // true but no cheque, cash or branch records are written.
                        if (payIDParameter.Value != null && payIDParameter.Value is Guid && docNumberParameter.Value != null && dateParameter.Value != null)
                        {
                            mr.InsertedRowID = (Guid)payIDParameter.Value;
                            string persianDate = string.Empty;
                            // If the date does not parse, dominiDate stays DateTime.MinValue and
                            // that value is converted.
                            DateTime.TryParse(dateParameter.Value.ToString(), out DateTime dominiDate);
                            UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref persianDate, dominiDate);
                            // Only the first 10 characters of the converted date go into
                            // descriptions. A 16-character result, for example, keeps its first 10
                            // characters and drops the last 6.
                            if (persianDate.Length > 10)
                            {
                                persianDate = persianDate.Substring(0, 10);
                            }
                            // Posting must come after the procedure, because every entry and link
                            // row references the new header id, document number and date. If
                            // InsertMoein throws, the catch below sets WorkProperly false even
                            // though the header row already exists.
                            InsertMoein(PersonnelID,PayByCash,PayByBranch,fromBranch, mr.InsertedRowID, withCheques, bestankarGetOrPayDoc, payChequeCollection, PersonnelFullName, docNumberParameter.Value.ToString(), persianDate);
                        }
                        mr.WorkProperly = true;
                    }
                }
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }
                return mr;
            }
            catch (Exception ex)
            {
                // The log entry uses the name "InsertPay" rather than the method's own name.
                Global.LogExceptions.LogThis(_className, "InsertPay", ex);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }

        }

        /// <summary>
        /// Handles four sources in a fixed order: listed existing cheques, new cheques, cash, then
        /// branch. A source is skipped when its table or collection is null or its amount is not
        /// above zero. Failures of sub-saves are shown in a message box and processing continues,
        /// so one failed cheque does not stop the cash or branch payments. Nothing is returned to
        /// Insert.
        /// </summary>
        private static void InsertMoein(Guid personnelID, long payByCash, long payByBranch, Guid fromBranch,Guid payToPersonnelDoc, DataTable chequeIDs, DataTable bestankarPayOrGetDoc, PayChequeCollection payChequeCollection, string PersonnelFullName, string savedDocNumber, string persianDate)
        {
                // Common suffix for every description written below, built from the staff member's
                // name, the saved document number and the truncated date.
                string extraDescription = " بابت (پرداخت حقوق) به پرسنل (" + PersonnelFullName + ") به شماره سند " + savedDocNumber + " در تاریخ " + persianDate;
                if (chequeIDs != null)
                {
                        // Each row is checked for both ids, and each non-empty one is processed on
                        // its own. A row holding both therefore produces both a customer-cheque
                        // block and a pay-cheque block.
                        for (int i = 0; i < chequeIDs.Rows.Count; i++)
                        {
                            Guid rowPayChequeID = Guid.Empty;
                            Guid rowGetChequeID = Guid.Empty;
                            // Three checks in turn: not null, a Guid (a DBNull cell fails here)
                            // and not Guid.Empty. If any check fails, the id stays Empty and its
                            // block below is skipped.
                            if (chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()] != null)
                            {
                                if (chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()] is Guid)
                                {
                                    if ((Guid)chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()] != Guid.Empty)
                                    {
                                        rowPayChequeID = (Guid)chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()];
                                    }
                                }
                            }
                            if (chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()] != null)
                            {
                                if (chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()] is Guid)
                                {
                                    if ((Guid)chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()] != Guid.Empty)
                                    {
                                        rowGetChequeID = (Guid)chequeIDs.Rows[i][Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()];
                                    }
                                }
                            }
                            string ChequeNumber = string.Empty, ChequeDocNumber = string.Empty;
                            long ChequeAmount = 0;
                            // For a customer cheque, the cheque is reassigned to the staff member
                            // and its PayToCSID is cleared. Then two entries of the same amount
                            // are posted. The staff-side entry carries the amount in the third
                            // argument, and the other side carries it in the second. For example,
                            // a 5,000,000 cheque gives (0, 5,000,000) and then (5,000,000, 0).
                            if (rowGetChequeID != Guid.Empty)
                            {
                                ChequeNumber = GetChequeClass.GetGetCheque_ChequeNumber(rowGetChequeID);
                                ChequeDocNumber = GetChequeClass.GetGetCheque_ChequeDocNumber(rowGetChequeID);
                                ChequeAmount = GetChequeClass.GetGetCheque_ChequeAmount(rowGetChequeID);
                                string strDescGetCheque = " پرداخت چک مشتری به شماره چک " + ChequeNumber + "، شماره ثبت " + ChequeDocNumber + "، " + extraDescription;
                                GetChequeClass.Update(rowGetChequeID, GetChequeClass.Fields.PayToPersonnel, personnelID);
                                GetChequeClass.Update(rowGetChequeID, GetChequeClass.Fields.PayToCSID, null);
                                // State is looked up once and used for both the history row and
                                // the cheque's stored state, so the two stay consistent.
                                Guid chequeState = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);
                                Moein.MoeinClass.Insert(strDescGetCheque, 0, ChequeAmount, Moein.MoeinTafsiliClass.PersonnelCodeTafsili, personnelID, (int)ChequeUtilityClass.ChequeType.GetCheque, rowGetChequeID, Moein.MoeinSubClass.PayToPersonnelDocCode, payToPersonnelDoc, Guid.Empty, false);
                                // The filter matches the cheque id as text, and dr[0] is read
                                // directly. This requires bestankarPayOrGetDoc to contain a row
                                // for this cheque whose BestankarDoc holds a Guid.
                                DataRow[] dr = bestankarPayOrGetDoc.Select("ChequeID = '" + rowGetChequeID + "'");
                                Moein.MoeinClass.Insert(extraDescription, ChequeAmount, 0, Moein.MoeinSubClass.CustomerAmanatHeadKolCode, (Guid)dr[0]["BestankarDoc"], (int)ChequeUtilityClass.ChequeType.GetCheque, rowGetChequeID, Moein.MoeinSubClass.PayToPersonnelDocCode, payToPersonnelDoc, Guid.Empty, false);//به بستانکار رفته
                                string chequeHistoryDescGetCheque = "پرداخت چک به پرسنل (" + PersonnelClass.GetPersonnelName(personnelID, false) + ")";
                                //فقط یکبار ثبت تاریخچه انجام شود
                                ChequeUtilityClass.InsertChequeHistory(rowGetChequeID, chequeState, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari, chequeHistoryDescGetCheque);
                                // The stored state is updated after the history row is written,
                                // and the link row is added last.
                                GetChequeClass.UpdateStateAndOperation(rowGetChequeID, chequeState, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);
                                // Link row for a customer cheque, with Guid.Empty in the
                                // pay-cheque slot.
                                InsertConChequeAndPayToPersonnel(payToPersonnelDoc, Guid.Empty, rowGetChequeID);
                            }
                            // Same steps as the customer-cheque block, except that this one
                            // updates PersonnelID and CSID and posts against CSAmanatHeadKolCode.
                            // It also uses strDescPayCheque for both entries, whereas the block
                            // above gives the second entry only extraDescription.
                            if (rowPayChequeID != Guid.Empty)
                            {
                                ChequeNumber = PayChequeClass.GetPayCheque_ChequeNumber(rowPayChequeID);
                                ChequeDocNumber = PayChequeClass.GetPayCheque_ChequeDocNumber(rowPayChequeID);
                                ChequeAmount = PayChequeClass.GetPayCheque_ChequeAmount(rowPayChequeID);
                                string strDescPayCheque = " پرداخت چک استرداد شده خودمان به شماره چک " + ChequeNumber + "، شماره ثبت " + ChequeDocNumber + "، " + extraDescription;
                                PayChequeClass.Update(rowPayChequeID, PayChequeClass.Fields.PersonnelID, personnelID);
                                PayChequeClass.Update(rowPayChequeID, PayChequeClass.Fields.CSID, null);
                                Moein.MoeinClass.Insert(strDescPayCheque, 0, ChequeAmount, Moein.MoeinTafsiliClass.PersonnelCodeTafsili, personnelID, (int)ChequeUtilityClass.ChequeType.PayCheque, rowPayChequeID, Moein.MoeinSubClass.PayToPersonnelDocCode, payToPersonnelDoc, Guid.Empty, false);
                                // Same precondition as above: a row with this ChequeID must exist,
                                // and its BestankarDoc must be a Guid.
                                DataRow[] dr = bestankarPayOrGetDoc.Select("ChequeID = '" + rowPayChequeID + "'");
                                Moein.MoeinClass.Insert(strDescPayCheque, ChequeAmount, 0, Moein.MoeinSubClass.CSAmanatHeadKolCode, (Guid)dr[0]["BestankarDoc"], (int)ChequeUtilityClass.ChequeType.PayCheque, rowPayChequeID, Moein.MoeinSubClass.PayToPersonnelDocCode, payToPersonnelDoc, Guid.Empty, false);
                                string chequeHistoryDescPayCheque = "پرداخت دوباره چک پس از استرداد به پرسنل (" + PersonnelClass.GetPersonnelName(personnelID, false) + ")";
                                Guid chequeState = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);
                                ChequeUtilityClass.InsertChequeHistory(rowPayChequeID, chequeState, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman, chequeHistoryDescPayCheque);
                                PayChequeClass.UpdateStateAndOperation(rowPayChequeID, chequeState, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);
                                // Link row for a pay cheque, with Guid.Empty in the
                                // customer-cheque slot.
                                InsertConChequeAndPayToPersonnel(payToPersonnelDoc, rowPayChequeID, Guid.Empty);
                            }
                        }
                }
                // New cheques must be saved first, because the history, entries and link row all
                // need the id that Save returns in InsertedRowID.
                if (payChequeCollection != null)
                {

                    foreach (PayChequeClass payCheque in payChequeCollection)
                    {
                        MethodReturn mr = payCheque.Save();
                        if (mr.WorkProperly)
                        {
                            string ChequeNumber = payCheque.ChequeNumber;
                            long ChequeAmount = payCheque.Amount;
                            // The registry number is read back from the stored cheque, while the
                            // number and amount come from the in-memory object.
                            string ChequeDocNumber = Classes.Cheque.PayChequeClass.GetPayCheque_ChequeDocNumber(mr.InsertedRowID);
                            Guid chequeState = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheck);
                            string chequeHistoryDesc = "پرداخت چک " + extraDescription;
                            ChequeUtilityClass.InsertChequeHistory(
                                mr.InsertedRowID,
                                chequeState,
                                ChequeUtilityClass.ChequeOperation.PardakhteCheck,
                                         chequeHistoryDesc);

                            string strDescPayCheque = " پرداخت چک به شماره چک " + ChequeNumber + "، شماره ثبت " + ChequeDocNumber + "، " + extraDescription;

                            Moein.MoeinClass.Insert(strDescPayCheque, 0, ChequeAmount, Moein.MoeinTafsiliClass.PersonnelCodeTafsili, personnelID, (int)ChequeUtilityClass.ChequeType.PayCheque, mr.InsertedRowID, Moein.MoeinSubClass.PayToPersonnelDocCode, payToPersonnelDoc, Guid.Empty, false);
                            // Unlike the existing-cheque blocks, there is no table lookup here:
                            // the other side is always Global.BaseObjects.PayDocCheque.
                            Moein.MoeinClass.Insert(strDescPayCheque, ChequeAmount, 0, Moein.MoeinSubClass.CSAmanatHeadKolCode, Global.BaseObjects.PayDocCheque, (int)ChequeUtilityClass.ChequeType.PayCheque, mr.InsertedRowID, Moein.MoeinSubClass.PayToPersonnelDocCode, payToPersonnelDoc, Guid.Empty, false);
                            InsertConChequeAndPayToPersonnel(payToPersonnelDoc, mr.InsertedRowID, Guid.Empty);
                        }
                        else
                        {
                            // On a failed save, the error is shown and the loop moves on to the
                            // next cheque with no entries or link for this one.
                            MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                        }
                    }
                }
                // The cash payment draws from Cash.CashClass.SelectedCash. The fromCash argument
                // of Insert reaches only the header procedure.
                if (payByCash > 0)
                {
                    string newPayID = string.Empty;
                    // Dated with DateTime.Now rather than the date the header procedure returned.
                    // newPayID is passed by ref but not read afterwards.
                    MethodReturn mr = Classes.Money.PayMoneyClass.Insert(Guid.Empty, Guid.Empty, personnelID, payByCash, Cash.CashClass.SelectedCash, DateTime.Now, extraDescription, false, payByCash, ref newPayID);
                    if (mr.WorkProperly)
                    {
                        // This overload carries two document references: the salary document and
                        // the new cash-payment record from mr.InsertedRowID. Its final argument is
                        // true, unlike the cheque entries, and it passes Guid.Empty where the
                        // branch entry passes fromBranch.
                        Moein.MoeinClass.Insert("پرداخت نقدی " + extraDescription, 0, payByCash, Moein.MoeinTafsiliClass.PersonnelCodeTafsili, personnelID, Moein.MoeinSubClass.PayToPersonnelDocCode, payToPersonnelDoc, Moein.MoeinSubClass.PayMoneyDocCode, mr.InsertedRowID, Guid.Empty, true);
                    }
                    else
                    {
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                }
                // A branch payment creates a PayOrderClass record from fromBranch. Its entry links
                // both the salary document and that order record and passes fromBranch as well.
                if (payByBranch > 0)
                {
                    string newPayID = string.Empty;
                    MethodReturn mr = Classes.Order.PayOrderClass.Insert(Guid.Empty, Guid.Empty, personnelID, payByBranch, fromBranch, DateTime.Now, extraDescription, false, payByBranch, false, ref newPayID);
                    if (mr.WorkProperly)
                    {
                        Moein.MoeinClass.Insert("پرداخت حواله " + extraDescription, 0, payByBranch, Moein.MoeinTafsiliClass.PersonnelCodeTafsili, personnelID, Moein.MoeinSubClass.PayToPersonnelDocCode, payToPersonnelDoc, Moein.MoeinSubClass.PayOrderDocCode, mr.InsertedRowID, fromBranch, true);
                    }
                    else
                    {
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                }
        }

        /// <summary>
        /// Writes one row linking a salary document to a cheque. The callers here always fill
        /// exactly one cheque id and pass Guid.Empty, not DBNull, for the other. Exceptions are
        /// logged and swallowed, so InsertMoein cannot tell whether the link was saved.
        /// </summary>
        private static void InsertConChequeAndPayToPersonnel(Guid payToPersonnelID, Guid payChequeID,Guid getChequeID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(Global.DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertConChequeAndPayToPersonnel]"
                };
                sqlCommand.Parameters.Add(new SqlParameter(ConChequeAndPayToPersonnelFields.PayToPersonnelID.ToString(), payToPersonnelID));
                sqlCommand.Parameters.Add(new SqlParameter(ConChequeAndPayToPersonnelFields.PayChequeID.ToString(), payChequeID));
                sqlCommand.Parameters.Add(new SqlParameter(ConChequeAndPayToPersonnelFields.GetChequeID.ToString(), getChequeID));
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                // The scalar result is discarded; the call is only used to run the procedure.
                sqlCommand.ExecuteScalar();
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "InsertConChequeAndPayToPersonnel", ex);
            }
        }

        /// <summary>
        /// Returns null when select permission is denied or on any error. Otherwise it returns
        /// every header for the staff member, with CashName, AccountNumber and UserName from left
        /// joins, which stay empty when there is no match. It also adds the two computed columns.
        /// </summary>
        public static DataTable GetAllPayDocs(Guid PersonnelID)
        {
            try
            {
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.PayToPersonnel, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                // Set only after the permission check passes. The finally below resets it on every
                // exit, including the early null return inside the try.
                Global.CheckUserPermission.FromApplication = true;
                SqlConnection sqlConnection = new SqlConnection(Global.DataBaseClass.ConnectionString);
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT dbo.tblPayToPersonnel.*, dbo.tblCash.CashName, dbo.tblBankBranch.AccountNumber, dbo.tblUsers.UserName FROM dbo.tblPayToPersonnel LEFT OUTER JOIN dbo.tblUsers ON dbo.tblPayToPersonnel.UserID = dbo.tblUsers.UserID LEFT OUTER JOIN dbo.tblBankBranch ON dbo.tblPayToPersonnel.FromBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN dbo.tblCash ON dbo.tblPayToPersonnel.FromCash = dbo.tblCash.CashID WHERE tblPayToPersonnel.PersonnelID = '" + PersonnelID + "'", sqlConnection);
                DataTable dt = new DataTable();
                sqlDataAdapter.Fill(dt);
                //اضافه کردن ستون شرح نحوه پرداخت
                dt.Columns.Add(Fields.PayMethodText.ToString());
                // Adding the columns here is redundant but harmless, because SetPayMethodText
                // skips columns that already exist.
                dt.Columns.Add(Fields.ShowCheque.ToString());
                //از روی چک و نقدی و بانک نقش پرداخت را میسازد
                SetPayMethodText(ref dt);
                return dt;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "GetAllPayDocs", ex);
                return null;
            }
            finally
            {
                Global.CheckUserPermission.FromApplication = false;
            }
        }

        /// <summary>
        /// Same query and post-processing as GetAllPayDocs but filtered by PayID. An unknown id
        /// gives an empty table rather than null.
        /// </summary>
        public static DataTable GetPayDoc(Guid payID)
        {
            try
            {
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.PayToPersonnel, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                Global.CheckUserPermission.FromApplication = true;
                SqlConnection sqlConnection = new SqlConnection(Global.DataBaseClass.ConnectionString);
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT dbo.tblPayToPersonnel.*, dbo.tblCash.CashName, dbo.tblBankBranch.AccountNumber, dbo.tblUsers.UserName FROM dbo.tblPayToPersonnel LEFT OUTER JOIN dbo.tblUsers ON dbo.tblPayToPersonnel.UserID = dbo.tblUsers.UserID LEFT OUTER JOIN dbo.tblBankBranch ON dbo.tblPayToPersonnel.FromBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN dbo.tblCash ON dbo.tblPayToPersonnel.FromCash = dbo.tblCash.CashID WHERE tblPayToPersonnel.PayID = '" + payID + "'", sqlConnection);
                DataTable dt = new DataTable();
                sqlDataAdapter.Fill(dt);
                //اضافه کردن ستون شرح نحوه پرداخت
                dt.Columns.Add(Fields.PayMethodText.ToString());
                dt.Columns.Add(Fields.ShowCheque.ToString());
                //از روی چک و نقدی و بانک نقش پرداخت را میسازد
                SetPayMethodText(ref dt);
                return dt;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "GetPayDoc", ex);
                return null;
            }
            finally
            {
                Global.CheckUserPermission.FromApplication = false;
            }
        }

        /// <summary>
        /// Returns the link rows written by InsertConChequeAndPayToPersonnel for one header, or
        /// null on error. There is no permission check and FromApplication is not touched.
        /// </summary>
        public static DataTable GetCheques(Guid headerID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(Global.DataBaseClass.ConnectionString);
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT * FROM tblConChequeAndPayToPersonnel WHERE [" + ConChequeAndPayToPersonnelFields.PayToPersonnelID + "] = '" + headerID + "'", sqlConnection);
                DataTable dt = new DataTable();
                sqlDataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "GetCheques", ex);
                return null;
            }
        }

        /// <summary>
        /// Shows the grid or the no-permission label depending on AllowSelect. The data source is
        /// refreshed on every call, but column layout is applied only while LayoutIsSet is false.
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, System.Windows.Forms.Label lblNotPermissionForUsers, DataTable dt, bool showChequeColumn)
        {
            if (Global.CheckUserPermission.CheckPermission(ClassesNameEnum.PayToPersonnel).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;
                extendedGridEXView1.ShowTimeInDateTimeColumns = Global.GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = Global.GlobalSettingsClass.SelectedPrinter;
                extendedGridEXView1.SetDataSource(dt);
                if (!extendedGridEXView1.LayoutIsSet)
                {
                    if (extendedGridEXView1.MainGridEX.RootTable != null)
                    {
                        // Every column is hidden first, and only the ones named below are made
                        // visible. Any new column in the query therefore stays hidden unless it is
                        // added here.
                        foreach (Janus.Windows.GridEX.GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                        {
                            // int and long columns get thousands separators and right alignment,
                            // e.g. 1234567 shows as 1,234,567. With "#,#" a value of 0 shows as an
                            // empty cell.
                            if (column.Type == typeof(long) || column.Type == typeof(int))
                            {
                                column.FormatMode = Janus.Windows.GridEX.FormatMode.Always;
                                column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                                column.FormatString = "{0:#,#}";
                            }
                            column.Visible = false;
                        }
                        // Positions are handed out only to columns that exist. If PayMethodText
                        // were missing, for example, Date would take position 2 and leave no gap.
                        int order = 0;
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Caption = "شماره سند";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Position = order;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Visible = true;
                            order++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Caption = "مبلغ";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Position = order;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Visible = true;
                            order++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.PayMethodText.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.PayMethodText.ToString()].Caption = "نحوه پرداخت";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.PayMethodText.ToString()].Position = order;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.PayMethodText.ToString()].Visible = true;
                            order++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Caption = "تاریخ";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Position = order;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Visible = true;
                            order++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = order;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                            order++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Position = order;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                            order++;
                        }
                        // The cheque column is shown only when the caller asks for it, as a link
                        // column. Its text is filled only on rows paid partly by cheque.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()] != null && showChequeColumn)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Caption = "مشاهده چک (ها)";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Position = order;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Visible = true;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].ColumnType = Janus.Windows.GridEX.ColumnType.Link;
                            order++;
                        }
                        // Columns are auto-sized to their displayed cells and headers first.
                        // DocNumber then gets a sort key and a fixed width of 90, which overrides
                        // its auto size.
                        extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                        extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
                        extendedGridEXView1.MainGridEX.AutoSizeColumns();
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()]);
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Width = 90;
                        }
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
        /// Fills the two computed columns of each row. A null table returns at once, and any
        /// exception is logged, which can leave later rows unfilled.
        /// </summary>
        private static void SetPayMethodText(ref DataTable dt)
        {
            try
            {
                if (dt == null)
                {
                    return;
                }
                // Sets the flag itself and clears it in its finally, whatever value the caller had
                // set.
                Global.CheckUserPermission.FromApplication = true;
                if (dt.Columns[Fields.PayMethodText.ToString()] == null)
                {
                    dt.Columns.Add(Fields.PayMethodText.ToString());
                }
                if (dt.Columns[Fields.ShowCheque.ToString()] == null)
                {
                    dt.Columns.Add(Fields.ShowCheque.ToString());
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string CashName = dt.Rows[i][Cash.CashClass.Fields.CashName.ToString()].ToString();
                    string AccountNumber = dt.Rows[i][Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()].ToString();
                    long payByCashValue;
                    // An empty or DBNull amount cell becomes an empty string, and TryParse turns
                    // that into 0, so a missing amount counts as no payment by that method.
                    long.TryParse(dt.Rows[i][Fields.PayByCash.ToString()].ToString(), out payByCashValue);
                    long payByBranchValue;
                    long.TryParse(dt.Rows[i][Fields.PayByBranch.ToString()].ToString(), out payByBranchValue);
                    long payByChequeValue;
                    long.TryParse(dt.Rows[i][Fields.PayByCheque.ToString()].ToString(), out payByChequeValue);
                    // ShowCheque gets text only when some amount was paid by cheque. On other rows
                    // it stays DBNull and so shows nothing in the link column.
                    if (payByChequeValue > 0)
                    {
                        dt.Rows[i][Fields.ShowCheque.ToString()] = "مشاهده چک (ها)";
                    }
                    // The fourth and seventh arguments are passed as 0, so only cash, branch and
                    // cheque amounts and the cash and account names affect the text.
                    string payMethodText = Global.ValvoToUtilityClass.GetPayMethodText(payByCashValue, payByBranchValue, payByChequeValue, 0, CashName, AccountNumber, 0);
                    dt.Rows[i][Fields.PayMethodText.ToString()] = payMethodText;
                }
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "SetPayMethodText", ex);
            }
            finally
            {
                Global.CheckUserPermission.FromApplication = false;
            }
        }
    }
}
