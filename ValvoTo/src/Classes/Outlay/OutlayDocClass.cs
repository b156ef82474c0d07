/*
 * Records expense documents and the ledger rows that go with them. Insert checks permission and,
 * when cheques are involved, requires a cheque counterparty. It then calls the InsertOutlayDoc
 * procedure and, on success, hands the new ID and number to InsertMoein. InsertMoein posts through
 * Moein.MoeinClass.Insert for the document, for customer or returned cheques from a table, for new
 * pay cheques, and for cash and branch payments. It links each cheque with
 * InsertConChequeAndOutlayDoc, and Delete refuses while such links exist. The read methods fill
 * DataTables that SetPayMethodText extends with two display columns and SetGrid lays out.
 */
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValvoTo.Classes.Outlay
{
    /// <summary>
    /// All members are static, so no instance state is kept; each call opens its own SqlConnection
    /// from DataBaseClass.ConnectionString.
    /// </summary>
    public class OutlayDocClass
    {
        #region Constructor And Variables
        /// <summary>
        /// Passed to LogExceptions.LogThis by every catch block so logged errors carry this class's
        /// name.
        /// </summary>
        static readonly string _className = ClassesNameEnum.OutlayDoc.ToString();

        /// <summary>
        /// Section name handed to CheckUserPermission.CheckPermission alongside the class and
        /// action being checked.
        /// </summary>
        private const string _sectionName = "اسناد هزینه";
        #endregion

        #region Enums
        // This class names its Moein codes GlobalEnum.DocType (the account table, as DBTables holds it) and
        // GlobalEnum.TableType (the document, as DocTypes holds it), beside the procedure parameter names.
        private static class GlobalEnum
        {
            /// <summary>
            /// The nested GlobalEnum hides ValvoTo.GlobalEnum inside this class, so these two
            /// constants re-expose Error and SPReturnValue, whose names Insert uses as output and
            /// return parameter names.
            /// </summary>
            public const ValvoTo.GlobalEnum Error = ValvoTo.GlobalEnum.Error, SPReturnValue = ValvoTo.GlobalEnum.SPReturnValue;
            public enum DocType { CSBestankar = (int)DBTables.CS, FinancilDoc = (int)DBTables.Outlay, CSBedehkar = (int)DBTables.GetDoc, PayDocCheque = (int)DBTables.PayDoc }
            /// <summary>
            /// In InsertMoein, GetCheque and PayCheque tag the cheque rows, while PayMoney,
            /// PayOrder and BuyDocByCheque appear only as the second link type on the cash, branch
            /// and buy-linked postings.
            /// </summary>
            public enum TableType { BuyDocByCheque = (int)DocTypes.BuyDocID, FinancilDoc = (int)DocTypes.OutlayDocID, PayCheque = (int)DocTypes.PayChequeDocID, GetCheque = (int)DocTypes.GetChequeDocID, PayOrder = (int)DocTypes.PayOrderDocID, PayMoney = (int)DocTypes.PayMoneyDocID }
        }

        /// <summary>
        /// نام سوتون های جدول
        /// باید به ترتیب جدول و ایندکس های درست باشد
        /// </summary>
        public enum Fields
        {
            /// <summary>
            /// Only the member names are used in this class, via ToString, as stored-procedure
            /// parameter names and DataTable column names; renaming a member renames what is sent
            /// to or read from the database.
            /// </summary>
            OutlayDocID = 1,
            OutlayDocNumber = 2,
            Babate = 3,
            Amount = 4,
            FromCash = 5,
            FromBranch = 6,
            Date = 7,
            Description = 8,
            AccountYearID = 9,
            UserID = 10,
            /// <summary>
            /// Value 11 has no member, so PayByCash and everything after it sit one higher than
            /// their position in the list.
            /// </summary>
            PayByCash = 12,
            PayByBranch = 13,
            PayByCheque = 14,
            /// <summary>
            /// PayMethodText and ShowCheque are the display columns that SetPayMethodText adds to a
            /// table when they are missing and fills for every row.
            /// </summary>
            PayMethodText = 15,
            ShowCheque = 16,
        }

        /// <summary>
        /// Member names serve both as the parameter names of InsertConChequeAndOutlayDoc and, for
        /// OutlayDocID, as the column GetCheques filters tblConChequeAndOutlayDoc on.
        /// </summary>
        public enum ConChequeAndOutlayFields
        {
            OutlayDocID = 1,
            PayChequeID = 2,
            GetChequeID = 3
        }
        #endregion

        #region Methods

        /// <summary>
        /// Saves one expense document and its postings. withCheques holds the existing cheques
        /// chosen for payment, and bestankarGetOrPayDoc maps each such cheque's ID to its
        /// BestankarDoc. payChequeCollection holds new cheques still to be saved. The amount and
        /// the three PayBy values are passed through without any check that they add up.
        /// </summary>
        public static MethodReturn Insert(string babate, long amount, Guid fromCash, Guid fromBranch,
           long PayByCash, long PayByBranch, long PayByCheque, DateTime date, string description,
           DataTable withCheques, DataTable bestankarGetOrPayDoc, PayChequeCollection payChequeCollection, Guid chequeCSID,
           Guid buyDocID, bool checkPermission)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                // With checkPermission false the check is skipped entirely; on a denial the result
                // carries no Message.
                if (checkPermission && !CheckUserPermission.CheckPermission(ClassesNameEnum.OutlayDoc, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }

                // A counterparty is needed if either the cheque table has rows or the new-cheque
                // collection is non-empty; a null or empty table together with a null or empty
                // collection lets Guid.Empty through.
                if ((withCheques != null && withCheques.Rows.Count > 0) || (payChequeCollection != null && payChequeCollection.Count > 0))
                {
                    // agar cheque dasht hatman bayad tarafe hesabesh heaton bashe
                    if (chequeCSID == Guid.Empty)
                    {
                        result.Message = "طرف حساب چک نامشخص است";
                        result.WorkProperly = false;
                        return result;
                    }
                }

                SqlConnection dataBase = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand dataBaseCommand = new SqlCommand();
                dataBaseCommand.Connection = dataBase;
                dataBaseCommand.CommandType = CommandType.StoredProcedure;
                dataBaseCommand.CommandText = "[dbo].[InsertOutlayDoc]";
                // Parameter names come from the Fields enum, so they must match the procedure's
                // parameter names exactly.
                dataBaseCommand.Parameters.Add(new SqlParameter(Fields.Babate.ToString(), babate));
                dataBaseCommand.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                dataBaseCommand.Parameters.Add(new SqlParameter(Fields.FromCash.ToString(), fromCash));
                dataBaseCommand.Parameters.Add(new SqlParameter(Fields.FromBranch.ToString(), fromBranch));
                dataBaseCommand.Parameters.Add(new SqlParameter(Fields.PayByCash.ToString(), PayByCash));
                dataBaseCommand.Parameters.Add(new SqlParameter(Fields.PayByBranch.ToString(), PayByBranch));
                dataBaseCommand.Parameters.Add(new SqlParameter(Fields.PayByCheque.ToString(), PayByCheque));
                dataBaseCommand.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                dataBaseCommand.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // The account year and user are taken from global state rather than from the
                // caller.
                dataBaseCommand.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                dataBaseCommand.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                // OutlayDocID and OutlayDocNumber come back as outputs and feed InsertMoein; the
                // Error output is read only when the procedure signals failure.
                SqlParameter pr1 = dataBaseCommand.Parameters.Add(Fields.OutlayDocID.ToString(), SqlDbType.UniqueIdentifier);
                pr1.Direction = ParameterDirection.Output;
                SqlParameter pr2 = dataBaseCommand.Parameters.Add(Fields.OutlayDocNumber.ToString(), SqlDbType.BigInt);
                pr2.Direction = ParameterDirection.Output;
                SqlParameter pr3 = dataBaseCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                pr3.Direction = ParameterDirection.Output;
                // ReturnValue direction captures the procedure's RETURN value, which the check
                // below treats as the success flag.
                SqlParameter pr4 = dataBaseCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                pr4.Direction = ParameterDirection.ReturnValue;
                if (dataBase.State != ConnectionState.Open)
                {
                    dataBase.Open();
                }
                dataBaseCommand.ExecuteNonQuery();

                if (pr4.Value != null)
                {
                    int spResult = -1;
                    // int.TryParse writes 0 when parsing fails, so only an actual -1 from the
                    // procedure counts as failure; an unparsable value falls through to the output
                    // checks instead.
                    int.TryParse(pr4.Value.ToString(), out spResult);
                    if (spResult == -1)
                    {
                        if (pr3.Value != null)
                        {
                            result.Message = pr3.Value.ToString();
                        }

                        result.WorkProperly = false;
                    }

                    else if (pr1.Value != null && pr1.Value is Guid && pr2.Value != null)
                    {
                        result.InsertedRowID = (Guid)pr1.Value;
                        result.WorkProperly = true;
                        string persianDate = string.Empty;
                        // The Persian form of the document date is used only in the ledger
                        // description text; it is cut to its first 10 characters, so anything
                        // beyond that is dropped.
                        ConvertDate.ConvertDominiDateToPersianDate(ref persianDate, date);
                        if (persianDate.Length > 10)
                        {
                            persianDate = persianDate.Substring(0, 10);
                        }

                        // InsertMoein reports its own problems through message boxes and returns
                        // nothing, so result.WorkProperly stays true even if some postings were
                        // not made. An exception thrown inside it reaches the catch below after
                        // the document row and any earlier postings already exist.
                        InsertMoein(amount, PayByCash, PayByBranch, fromBranch, result.InsertedRowID, withCheques, bestankarGetOrPayDoc,
                            payChequeCollection, babate, pr2.Value.ToString(), persianDate, chequeCSID, buyDocID);
                    }
                    else
                    {
                        result.WorkProperly = false;
                    }
                }
                // Closing happens only on this normal path; the catch below does not close the
                // connection.
                if (dataBase.State != ConnectionState.Closed)
                {
                    dataBase.Close();
                }
                return result;

            }
            catch (Exception ex)
            {
                // Any exception, from the procedure call or from InsertMoein, is logged and its
                // message returned with WorkProperly false.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Deletes one expense document through DeleteOutlayDoc, but only when no cheque link rows
        /// point to it.
        /// </summary>
        public static MethodReturn Delete(Guid docID)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                // GetCheques returns null if its query fails, which skips this guard and lets the
                // delete go ahead.
                DataTable chequelist = GetCheques(docID);
                if (chequelist != null && chequelist.Rows.Count > 0)
                {
                    result.WorkProperly = false;
                    result.Message = "این سند با چک پرداخت شده است و امکان حذف آن وجود ندارد";
                    return result;
                }

                SqlConnection dataBase = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand dataBaseCommand = new SqlCommand();
                dataBaseCommand.Connection = dataBase;
                dataBaseCommand.CommandType = CommandType.StoredProcedure;
                dataBaseCommand.CommandText = "[dbo].[DeleteOutlayDoc]";
                // The literal name matches Fields.OutlayDocID, the same parameter name Insert uses
                // for the new ID.
                dataBaseCommand.Parameters.Add(new SqlParameter("OutlayDocID", docID));
                if (dataBase.State != ConnectionState.Open)
                {
                    dataBase.Open();
                }
                dataBaseCommand.ExecuteNonQuery();
                if (dataBase.State != ConnectionState.Closed)
                {
                    dataBase.Close();
                }
                // Raised only after a delete that did not throw, so listeners refresh cash
                // balances on success.
                Cash.CashDocClass.OnCashAmountChanged();
                result.WorkProperly = true;
                return result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Posts all ledger rows for a new document through Moein.MoeinClass.Insert. The arguments
        /// are a description, two amounts, the account type and ID, the table type and ID, a second
        /// table type and ID, a Guid and a flag. Cheques get three rows each: two carry the amount
        /// in the second amount slot and one in the first. Postings for a failed cash or branch
        /// insert are skipped after a message box, and the method goes on with the rest.
        /// </summary>
        private static void InsertMoein(long payble, long PayByCash, long PayByBranch, Guid fromBranch, Guid outlayDocID,
         DataTable chequeIDs, DataTable bestankarPayOrGetDoc, PayChequeCollection payChequeCollection, string babate,
         string outlayDocNumber, string persianDate, Guid chequeCSID, Guid buyDocID)
        {
            // For example, babate "rent", number 125 and a Persian date produce " سند هزینه بابت
            // (rent) به شماره سند 125 در تاریخ " followed by that date. This text is then reused
            // inside every cheque, cash and branch description.
            string description = " سند هزینه بابت (" + babate + ") به شماره سند " + outlayDocNumber + " در تاریخ " + persianDate;

            // The document's own row always carries the full payble; a buy document adds
            // BuyDocByCheque and buyDocID as the second link instead of zero and Guid.Empty.
            if (buyDocID == Guid.Empty)
            {
                Moein.MoeinClass.Insert(description, payble, 0, ((int)GlobalEnum.DocType.FinancilDoc),
                outlayDocID, ((int)GlobalEnum.TableType.FinancilDoc), outlayDocID, 0, Guid.Empty, Guid.Empty, false);
            }
            else
            {
                Moein.MoeinClass.Insert(description, payble, 0, ((int)GlobalEnum.DocType.FinancilDoc),
                outlayDocID, ((int)GlobalEnum.TableType.FinancilDoc), outlayDocID, ((int)(GlobalEnum.TableType.BuyDocByCheque)), buyDocID, Guid.Empty, false);
            }
            // New cheques in payChequeCollection are handled inside this block too, so they are
            // posted only when a cheque counterparty is given, even if chequeIDs is null or has
            // no rows.
            if ((chequeIDs != null || (payChequeCollection != null && payChequeCollection.Count > 0)) && chequeCSID != Guid.Empty)
            {
                // One counterparty row for the full payble per document, not per cheque, posted
                // before the individual cheque rows.
                Moein.MoeinClass.Insert(description, payble, 0, ((int)GlobalEnum.DocType.CSBestankar), chequeCSID,
                  ((int)GlobalEnum.TableType.FinancilDoc), outlayDocID, 0, Guid.Empty, Guid.Empty, false);

                // The null test sits in the loop condition because this block is also entered when
                // only new cheques exist and chequeIDs is null.
                for (int r = 0; chequeIDs != null && r < chequeIDs.Rows.Count; r++)
                {
                    Guid payChequeID = Guid.Empty;
                    Guid getChequeID = Guid.Empty;
                    // Each ID is taken only if the cell is a non-empty Guid; a DBNull cell fails
                    // the is-Guid test and leaves Guid.Empty. A row with both IDs set runs both
                    // branches below.
                    if (chequeIDs.Rows[r][PayMethodForm.ChequeFields.PayChequeID.ToString()] != null)
                    {
                        if (chequeIDs.Rows[r][PayMethodForm.ChequeFields.PayChequeID.ToString()] is Guid)
                        {
                            if ((Guid)(chequeIDs.Rows[r][PayMethodForm.ChequeFields.PayChequeID.ToString()]) != Guid.Empty)
                            {
                                payChequeID = (Guid)(chequeIDs.Rows[r][PayMethodForm.ChequeFields.PayChequeID.ToString()]);
                            }
                        }
                    }

                    if (chequeIDs.Rows[r][PayMethodForm.ChequeFields.GetChequeID.ToString()] != null)
                    {
                        if (chequeIDs.Rows[r][PayMethodForm.ChequeFields.GetChequeID.ToString()] is Guid)
                        {
                            if ((Guid)(chequeIDs.Rows[r][PayMethodForm.ChequeFields.GetChequeID.ToString()]) != Guid.Empty)
                            {
                                getChequeID = (Guid)(chequeIDs.Rows[r][PayMethodForm.ChequeFields.GetChequeID.ToString()]);
                            }
                        }
                    }
                    string chequeNumber = string.Empty;
                    string chequeDocNumber = string.Empty;
                    long chequeAmount = 0;
                    // Customer cheque being passed on: the cheque is first pointed at chequeCSID
                    // and its courier cleared, then posted, recorded in history, moved to the new
                    // state and linked to this document.
                    if (getChequeID != Guid.Empty)
                    {
                        chequeNumber = GetChequeClass.GetGetCheque_ChequeNumber(getChequeID);
                        chequeDocNumber = GetChequeClass.GetGetCheque_ChequeDocNumber(getChequeID);
                        chequeAmount = GetChequeClass.GetGetCheque_ChequeAmount(getChequeID);
                        string des = " پرداخت چک مشتری به شماره چک " + chequeNumber + "، شماره ثبت " + chequeDocNumber + "، جهت " + description;

                        // Passes who pays the cheques
                        GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCSID, chequeCSID);
                        // PayToCourier Agar field dg mikhaym be jaye PayToCourier bzarim in satr nabayad bashe
                        GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCourier, null);
                        // The state for this operation is looked up once and reused for the
                        // history entry and the state update, so both record the same state.
                        Guid opr1 = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);

                        // add cheque amount to our money in outlay doc
                        Moein.MoeinClass.Insert(des, 0, chequeAmount, (int)GlobalEnum.DocType.FinancilDoc, outlayDocID,
                           (int)GlobalEnum.TableType.GetCheque, getChequeID, ((int)GlobalEnum.TableType.FinancilDoc),
                           outlayDocID, Guid.Empty, false);

                        Moein.MoeinClass.Insert(des, 0, chequeAmount, (int)GlobalEnum.DocType.CSBestankar, chequeCSID,
                           (int)GlobalEnum.TableType.GetCheque, getChequeID, ((int)GlobalEnum.TableType.FinancilDoc),
                           outlayDocID, Guid.Empty, false);

                        // bestankarGetOrPayDoc must hold a row whose ChequeID equals this cheque.
                        // Without one, indexing [0] throws, and the exception leaves this method
                        // with the earlier rows already written. The ID is formatted into the
                        // filter text, e.g. ChequeID = 'guid-text'.
                        Moein.MoeinClass.Insert(des, chequeAmount, 0, (int)GlobalEnum.DocType.CSBedehkar,
                            (Guid)(bestankarPayOrGetDoc.Select("ChequeID = '" + getChequeID.ToString() + "'")[0]["BestankarDoc"]),
                           (int)GlobalEnum.TableType.GetCheque, getChequeID, ((int)GlobalEnum.TableType.FinancilDoc),
                           outlayDocID, Guid.Empty, false);

                        string description2 = "پرداخت چک به طرف حساب (" + Classes.CS.CSClass.GetCSName(chequeCSID) + ")";
                        ChequeUtilityClass.InsertChequeHistory(getChequeID, opr1, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari, description2);
                        GetChequeClass.UpdateStateAndOperation(getChequeID, opr1, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);

                        // The link row written here is what makes Delete refuse this document
                        // later.
                        InsertConChequeAndOutlayDoc(outlayDocID, Guid.Empty, getChequeID);
                    }

                    // Returned cheque of our own being paid out again; same steps as above but
                    // with PayCheque tags and the PayDocCheque account looked up from
                    // bestankarGetOrPayDoc.
                    if (payChequeID != Guid.Empty)
                    {
                        chequeNumber = PayChequeClass.GetPayCheque_ChequeNumber(payChequeID);
                        chequeDocNumber = PayChequeClass.GetPayCheque_ChequeDocNumber(payChequeID);
                        chequeAmount = PayChequeClass.GetPayCheque_ChequeAmount(payChequeID);
                        string des = " پرداخت چک استرداد شده خودمان به شماره چک " + chequeNumber + "، شماره ثبت " + chequeDocNumber + "، جهت " + description;

                        // Passes who pays the cheques
                        PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CSID, chequeCSID);
                        // PayToCourier agar field jadidi tarif nashod in satr nabayad bashe
                        PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CourierID, null);

                        // add cheque amount to our money in outlay doc
                        Moein.MoeinClass.Insert(des, 0, chequeAmount, (int)GlobalEnum.DocType.FinancilDoc,
                           outlayDocID, ((int)GlobalEnum.TableType.PayCheque), payChequeID, ((int)GlobalEnum.TableType.FinancilDoc),
                           outlayDocID, Guid.Empty, false);

                        Moein.MoeinClass.Insert(des, 0, chequeAmount, ((int)GlobalEnum.DocType.CSBestankar), chequeCSID,
                           ((int)GlobalEnum.TableType.PayCheque), payChequeID, ((int)GlobalEnum.TableType.FinancilDoc),
                           outlayDocID, Guid.Empty, false);

                        Moein.MoeinClass.Insert(des, chequeAmount, 0, ((int)GlobalEnum.DocType.PayDocCheque),
                           (Guid)(bestankarPayOrGetDoc.Select("ChequeID = '" + payChequeID.ToString() + "'")[0]["BestankarDoc"]),
                           ((int)GlobalEnum.TableType.PayCheque), payChequeID, ((int)GlobalEnum.TableType.FinancilDoc),
                           outlayDocID, Guid.Empty, false);

                        string description2 = "پرداخت دوباره چک پس از استرداد به طرف حساب (" + Classes.CS.CSClass.GetCSName(chequeCSID) + ")";
                        // Here the state is fetched after the postings, but still before the
                        // history entry and the state update that both use it.
                        Guid opr1 = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);

                        ChequeUtilityClass.InsertChequeHistory(payChequeID, opr1, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman, description2);
                        PayChequeClass.UpdateStateAndOperation(payChequeID, opr1, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);

                        InsertConChequeAndOutlayDoc(outlayDocID, payChequeID, Guid.Empty);
                    }
                }

                // New cheques are saved one by one; a failed save shows its message and the loop
                // continues, so only the saved cheques get postings and links.
                if (payChequeCollection != null)
                {
                    foreach (PayChequeClass item in payChequeCollection)
                    {
                        // Save supplies the new cheque's ID in MR.InsertedRowID; that ID is used
                        // for the registration number lookup, the history, all three postings and
                        // the link row.
                        MethodReturn MR = item.Save();
                        if (MR.WorkProperly)
                        {
                            string chequeNumber = item.ChequeNumber;
                            long chequeAmount = item.Amount;
                            string chequeDocNumber = PayChequeClass.GetPayCheque_ChequeDocNumber(MR.InsertedRowID);
                            ChequeUtilityClass.InsertChequeHistory(MR.InsertedRowID, ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheck),
                              ChequeUtilityClass.ChequeOperation.PardakhteCheck, "پرداخت چک " + description);
                            string description2 = " پرداخت چک به شماره چک " + chequeNumber + "، شماره ثبت " + chequeDocNumber + "، جهت " + description;

                            Moein.MoeinClass.Insert(description2, 0, chequeAmount, ((int)GlobalEnum.DocType.FinancilDoc),
                            outlayDocID, ((int)GlobalEnum.TableType.PayCheque), MR.InsertedRowID, ((int)GlobalEnum.TableType.FinancilDoc),
                            outlayDocID, Guid.Empty, false);

                            Moein.MoeinClass.Insert(description2, 0, chequeAmount, ((int)GlobalEnum.DocType.CSBestankar), chequeCSID,
                            ((int)GlobalEnum.TableType.PayCheque), MR.InsertedRowID, ((int)GlobalEnum.TableType.FinancilDoc),
                            outlayDocID, Guid.Empty, false);

                            // Unlike existing cheques, new cheques post against the fixed
                            // BaseObjects.PayDocCheque account instead of a per-cheque lookup.
                            Moein.MoeinClass.Insert(description2, chequeAmount, 0, ((int)GlobalEnum.DocType.PayDocCheque),
                            BaseObjects.PayDocCheque, ((int)GlobalEnum.TableType.PayCheque), MR.InsertedRowID,
                            ((int)GlobalEnum.TableType.FinancilDoc), outlayDocID, Guid.Empty, false);

                            InsertConChequeAndOutlayDoc(outlayDocID, MR.InsertedRowID, Guid.Empty);
                        }

                        else
                        {
                            MyMessageBox.Show(MR.Message, "خطا", MyMessageBoxIcon.Error);
                        }
                    }
                }
            }


            // if paid with cash
            if (PayByCash > 0)
            {
                // The cash payment uses Cash.CashClass.SelectedCash and the current time; the
                // fromCash argument of Insert is stored only on the document row. Without a
                // counterparty the payment is recorded with Guid.Empty.
                MethodReturn mrInsertPayMoney = new MethodReturn();
                string msg = string.Empty;
                if (chequeCSID != Guid.Empty)
                {
                    mrInsertPayMoney = PayMoneyClass.Insert(chequeCSID, Guid.Empty, Guid.Empty, PayByCash, Cash.CashClass.SelectedCash,
                     DateTime.Now, description, false, PayByCash, ref msg);
                }
                else
                {
                    mrInsertPayMoney = PayMoneyClass.Insert(Guid.Empty, Guid.Empty, Guid.Empty, PayByCash, Cash.CashClass.SelectedCash,
                    DateTime.Now, description, false, PayByCash, ref msg);
                }

                if (mrInsertPayMoney.WorkProperly)
                {
                    // The document row for cash is tagged with the PayMoney record ID and passes
                    // true as the last argument, while the counterparty row passes false.
                    Moein.MoeinClass.Insert("پرداخت نقدی جهت " + description, 0, PayByCash, ((int)GlobalEnum.DocType.FinancilDoc),
                    outlayDocID, ((int)GlobalEnum.TableType.FinancilDoc), outlayDocID, ((int)GlobalEnum.TableType.PayMoney),
                    mrInsertPayMoney.InsertedRowID, Guid.Empty, true);

                    // The counterparty row is posted only when one was given, so a
                    // counterparty-less cash payment produces a single posting.
                    if (chequeCSID != Guid.Empty)
                    {
                        Moein.MoeinClass.Insert("پرداخت نقدی جهت " + description, 0, PayByCash, ((int)GlobalEnum.DocType.CSBestankar),
                        chequeCSID, ((int)GlobalEnum.TableType.FinancilDoc), outlayDocID, ((int)GlobalEnum.TableType.PayMoney),
                        mrInsertPayMoney.InsertedRowID, Guid.Empty, false);
                    }
                }
                else
                {
                    MyMessageBox.Show(mrInsertPayMoney.Message, "خطا", MyMessageBoxIcon.Error);
                }
            }


            //if paid with branch  paid with branch
            if (PayByBranch > 0)
            {
                // The branch payment mirrors the cash path, but fromBranch is given both to the
                // pay order and to the document posting's Guid argument, and orderNo receives the
                // order number, which is not used afterwards.
                MethodReturn mrInsertPayOrder = new MethodReturn();
                string orderNo = string.Empty;
                if (chequeCSID != Guid.Empty)
                {
                    mrInsertPayOrder = Order.PayOrderClass.Insert(chequeCSID, Guid.Empty, Guid.Empty, PayByBranch, fromBranch,
                    DateTime.Now, description, false, PayByBranch, false, ref orderNo);
                }
                else
                {
                    mrInsertPayOrder = Order.PayOrderClass.Insert(Guid.Empty, Guid.Empty, Guid.Empty, PayByBranch, fromBranch,
                    DateTime.Now, description, false, PayByBranch, false, ref orderNo);
                }

                if (mrInsertPayOrder.WorkProperly)
                {
                    Moein.MoeinClass.Insert("پرداخت حواله جهت " + description, 0, PayByBranch, ((int)GlobalEnum.DocType.FinancilDoc),
                          outlayDocID, ((int)GlobalEnum.TableType.FinancilDoc), outlayDocID, ((int)GlobalEnum.TableType.PayOrder),
                          mrInsertPayOrder.InsertedRowID, fromBranch, true);

                    if (chequeCSID != Guid.Empty)
                    {
                        Moein.MoeinClass.Insert("پرداخت حواله جهت " + description, 0, PayByBranch, ((int)GlobalEnum.DocType.CSBestankar),
                          chequeCSID, ((int)GlobalEnum.TableType.FinancilDoc), outlayDocID, ((int)GlobalEnum.TableType.PayOrder),
                          mrInsertPayOrder.InsertedRowID, Guid.Empty, false);
                    }
                }
                else
                {
                    MyMessageBox.Show(mrInsertPayOrder.Message, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes one cheque link row through InsertConChequeAndOutlayDoc. The first argument,
        /// whatever its name, is sent as OutlayDocID, and every caller passes the expense document
        /// ID. Callers set exactly one of the two cheque IDs and pass Guid.Empty for the other.
        /// </summary>
        private static void InsertConChequeAndOutlayDoc(Guid payToCourierID, Guid payChequeID, Guid getChequeID)
        {
            try
            {
                SqlConnection dataBase = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand dataBaseCommand = new SqlCommand();
                dataBaseCommand.Connection = dataBase;
                dataBaseCommand.CommandType = CommandType.StoredProcedure;
                dataBaseCommand.CommandText = "[dbo].[InsertConChequeAndOutlayDoc]";

                dataBaseCommand.Parameters.Add(new SqlParameter(ConChequeAndOutlayFields.OutlayDocID.ToString(), payToCourierID));
                dataBaseCommand.Parameters.Add(new SqlParameter(ConChequeAndOutlayFields.PayChequeID.ToString(), payChequeID));
                dataBaseCommand.Parameters.Add(new SqlParameter(ConChequeAndOutlayFields.GetChequeID.ToString(), getChequeID));

                if (dataBase.State != ConnectionState.Open)
                {
                    dataBase.Open();
                }

                // Any scalar the procedure returns is ignored.
                dataBaseCommand.ExecuteScalar();

                if (dataBase.State != ConnectionState.Closed)
                {
                    dataBase.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so InsertMoein carries on without the link;
                // Delete then finds no link for that cheque.
                LogExceptions.LogThis(_className, "InsertConChequeAndOutlayDoc", ex, true);
            }
        }

        /// <summary>
        /// تمامی سند های هزینه را بر می گرداند
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetAllOutlayDocs()
        {
            try
            {
                // Returning from inside the try still runs the finally block, so FromApplication
                // is reset on every path.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.OutlayDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                // FromApplication stays true only while the query and SetPayMethodText run, and is
                // cleared in finally.
                CheckUserPermission.FromApplication = true;

                string getRecords = "SELECT dbo.tblOutlayDocs.*, dbo.tblCash.CashName, dbo.tblBankBranch.AccountNumber," +
                    " dbo.tblUsers.UserName  FROM dbo.tblOutlayDocs " +
                   " LEFT OUTER JOIN dbo.tblUsers ON dbo.tblOutlayDocs.UserID = dbo.tblUsers.UserID " +
                   " LEFT OUTER JOIN dbo.tblBankBranch ON dbo.tblOutlayDocs.FromBranch = dbo.tblBankBranch.BranchID " +
                   " LEFT OUTER JOIN dbo.tblCash ON dbo.tblOutlayDocs.FromCash = dbo.tblCash.CashID";

                SqlConnection dataBase = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataBaseAdapter = new SqlDataAdapter(getRecords, dataBase);
                DataTable dt = new DataTable();
                dataBaseAdapter.Fill(dt);
                // SetPayMethodText reads CashName and AccountNumber, so the joined column names
                // must match CashClass and BranchClass field names.
                SetPayMethodText(ref dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllOutlayDocs", ex, true);
                return null;
            }
            finally
            {
                CheckUserPermission.FromApplication = false;
            }

        }

        /// <summary>
        /// سند هزینه با آی دی گرفته شده را بر می گرداند
        /// </summary>
        /// <param name="outlayDocID">آی دی سند هزینه</param>
        /// <returns>DataTable</returns>
        public static DataTable GetOutlayDoc(Guid outlayDocID)
        {
            // Returns the same columns as GetAllOutlayDocs, filtered by a parameter rather than
            // text concatenation; an unknown ID gives an empty table.
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.OutlayDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                CheckUserPermission.FromApplication = true;

                string getRecords = "SELECT dbo.tblOutlayDocs.*, dbo.tblCash.CashName, dbo.tblBankBranch.AccountNumber," +
                     " dbo.tblUsers.UserName  FROM dbo.tblOutlayDocs " +
                    " LEFT OUTER JOIN dbo.tblUsers ON dbo.tblOutlayDocs.UserID = dbo.tblUsers.UserID " +
                    " LEFT OUTER JOIN dbo.tblBankBranch ON dbo.tblOutlayDocs.FromBranch = dbo.tblBankBranch.BranchID " +
                    " LEFT OUTER JOIN dbo.tblCash ON dbo.tblOutlayDocs.FromCash = dbo.tblCash.CashID" +
                    " WHERE tblOutlayDocs.OutlayDocID = @OutlayDocID";

                SqlConnection dataBase = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataBaseAdapter = new SqlDataAdapter(getRecords, dataBase);
                dataBaseAdapter.SelectCommand.Parameters.AddWithValue("@OutlayDocID", outlayDocID);
                DataTable dt = new DataTable();
                dataBaseAdapter.Fill(dt);
                SetPayMethodText(ref dt);
                return dt;
            }
            catch (Exception ex)
            {
                // The log entry is tagged "GetOutlayDocs", not this method's exact name.
                LogExceptions.LogThis(_className, "GetOutlayDocs", ex, true);
                return null;
            }
            finally
            {
                CheckUserPermission.FromApplication = false;
            }
        }

        /// <summary>
        /// چک های پرداختی در یک هزینه را بر می گرداند
        /// </summary>
        /// <param name="headerID"></param>
        /// <returns></returns>
        public static DataTable GetCheques(Guid headerID)
        {
            try
            {
                SqlConnection dataBase = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataBaseAdapter = new SqlDataAdapter("SELECT * FROM tblConChequeAndOutlayDoc WHERE" +
                    " [" + ConChequeAndOutlayFields.OutlayDocID.ToString() + "] = @HeaderID", dataBase);
                dataBaseAdapter.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
                DataTable dt = new DataTable();
                dataBaseAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCheques", ex, true);
                return null;
            }
        }

        /// <summary>
        /// آی دی سند هزینه ای که سند خرید به آن وصل شده است را بر می گرداند
        /// </summary>
        /// <param name="buyDocID">آی دی سند خرید مورد نظر</param>
        /// <returns></returns>
        public static Guid GetBuyOutlayDoc(Guid buyDocID)
        {
            try
            {
                SqlConnection dataBase = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataBaseAdapter = new SqlDataAdapter("SELECT OutlayDocID FROM tblConMoeinConsAndDocs WHERE" +
                    " BuyDocID = @BuyDocID AND OutlayDocID IS NOT NULL", dataBase);
                dataBaseAdapter.SelectCommand.Parameters.AddWithValue("@BuyDocID", buyDocID);
                DataTable dt = new DataTable();
                dataBaseAdapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    Guid outlayDocID = Guid.Empty;
                    Guid.TryParse(dt.Rows[0][0].ToString(), out outlayDocID);
                    return outlayDocID;
                }
                else
                {
                    return Guid.Empty;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetBuyOutlayDoc", ex, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// متن روش پرداخت هزینه را بر می گرداند
        /// </summary>
        /// <param name="dt">جدول اسناد هزینه</param>
        private static void SetPayMethodText(ref DataTable dt)
        {
            if (dt.Columns[Fields.PayMethodText.ToString()] == null)
            {
                dt.Columns.Add(Fields.PayMethodText.ToString(), typeof(string));
            }

            if (dt.Columns[Fields.ShowCheque.ToString()] == null)
            {
                dt.Columns.Add(Fields.ShowCheque.ToString(), typeof(string));
            }

            for (int count = 0; count < dt.Rows.Count; count++)
            {
                string cashName = dt.Rows[count][Classes.Cash.CashClass.Fields.CashName.ToString()].ToString();
                string bankAccountNumber = dt.Rows[count][Classes.Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()].ToString();
                long payByCash = 0;
                // TryParse turns DBNull, which ToString gives as an empty string, into 0, so
                // missing amounts count as unpaid.
                long.TryParse(dt.Rows[count][Fields.PayByCash.ToString()].ToString(), out payByCash);
                long payByBranch = 0;
                long.TryParse(dt.Rows[count][Fields.PayByBranch.ToString()].ToString(), out payByBranch);
                long payByCheque = 0;
                long.TryParse(dt.Rows[count][Fields.PayByCheque.ToString()].ToString(), out payByCheque);
                // ShowCheque gets its link text only when some of the amount was paid by cheque;
                // other rows keep DBNull, so the link column shows nothing for them.
                if (payByCheque > 0)
                {
                    dt.Rows[count][Fields.ShowCheque.ToString()] = "مشاهده چک (ها)";
                }

                // The two zero arguments are passed as fixed values; only cash, branch and cheque
                // amounts and the two names vary per row.
                string payMethodText = ValvoToUtilityClass.GetPayMethodText(payByCash, payByBranch, payByCheque, 0, cashName, bankAccountNumber, 0);
                dt.Rows[count][Fields.PayMethodText.ToString()] = payMethodText;
            }
        }

        /// <summary>
        /// مقدار های فیلد خواسته شده را به صورت یکتا
        /// از جدول هزینه ها بر می گرداند
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public static DataTable GetDistinct(Fields field)
        {
            try
            {
                SqlConnection dataBase = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataBaseAdapter = new SqlDataAdapter("SELECT DISTINCT [" + field.ToString() + "] FROM tblOutlayDocs", dataBase);
                DataTable dt = new DataTable();
                dataBaseAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetDistinct", ex, true);
                return null;
            }
        }

        /// <summary>
        /// این متد گرید ورودی را تنظیم و اطلاعات
        /// ورودی را در آن نمایش می دهد
        /// </summary>
        /// <param name="extendedGridEXView1">گرید ورودی</param>
        /// <param name="lblNotPermissionForUsers">لیبل عدم دسترسی</param>
        /// <param name="dt">اطلاعات جدول ورودی </param>
        /// <param name="showChequeColumn">آیا ستون چک هم نشان داده شود</param>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers,
            DataTable dt,bool showChequeColumn)
        {
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.OutlayDoc).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // The data source is set before the layout block because the columns inspected
                // below come from dt.
                extendedGridEXView1.SetDataSource(dt, true);

                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn item in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns get thousand separators, e.g. 1250000 shows as
                        // 1,250,000; with the "#,#" format a value of 0 shows as an empty cell.
                        if (item.Type == typeof(long) || item.Type == typeof(int))
                        {
                            item.FormatMode = FormatMode.UseStringFormat;
                            item.TextAlignment = TextAlignment.Far;
                            item.FormatString = "{0:#,#}";
                        }

                        // Every column is hidden first, so only the columns named below become
                        // visible.
                        item.Visible = false;
                    }

                    // position rises only for columns that exist. For example, if Babate is
                    // missing, PayMethodText takes position 2 instead of 3, so the visible order
                    // stays gap-free.
                    int position = 0;

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OutlayDocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OutlayDocNumber.ToString()].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OutlayDocNumber.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OutlayDocNumber.ToString()].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Caption = "مبلغ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()].Caption = "بابت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Babate.ToString()].Visible = true;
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

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Users.UsersClass.Fields.UserName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Users.UsersClass.Fields.UserName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                        position++;
                    }

                    // ShowCheque appears only when the caller asks for it, and as a Link column so
                    // its text can be clicked.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()] != null && showChequeColumn)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Caption = "مشاهده چک (ها)";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].ColumnType = Janus.Windows.GridEX.ColumnType.Link;
                        position++;
                    }

                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
                    // Widths are fitted to the data first; the fixed width of 90 for the number
                    // column is set afterwards, so the auto-size does not overwrite it.
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OutlayDocNumber.ToString()] != null)
                    {
                        // Adds OutlayDocNumber as a sort key, so the rows are ordered by document
                        // number.
                        extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OutlayDocNumber.ToString()]);
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OutlayDocNumber.ToString()].Width = 90;
                    }
                }
            }

            else
            {
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }
        }

        #endregion

    }
}
