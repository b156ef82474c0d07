/*
 * Records purchases of fixed assets ("chattels") in the database and posts the accounting entries
 * and payments that go with them. Insert, Update, Delete and GetDocs wrap stored procedures or
 * SQL. Each of them first checks the current user's permission, then opens a fresh connection per
 * call. InsertMoein is meant to run once a document row exists: it takes the new document ID and
 * posts the goods and supplier entries. It then settles each cheque, cash or branch payment, and
 * links the cheques to the document through InsertConChequeAndChattelDoc. SetGrid loads the
 * documents, adds a derived payment-method column through SetPayMethodText, and lays out a Janus
 * grid for display.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Bank_Branch_Cheque;
using System.Drawing.Printing;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.Chattels
{
    /// <summary>
    /// Stateless static helper: every member is static, and the only shared values are the class
    /// name used in log entries and the section label passed to permission checks.
    /// </summary>
    public class ChattelsDocClass
    {
        //===============================================================
        public enum Fields
        {
            /// <summary>
            /// Each member's ToString() serves here as a stored-procedure parameter name or a
            /// DataTable column key, so renaming a member changes the name sent to SQL or looked up
            /// in a table.
            /// </summary>
            ID = 1,
            DocNumber = 2,
            GoodID = 3,
            Count = 4,
            Supplier = 5,
            Store = 6,
            Date = 7,
            Location = 8,
            Person = 9,
            Description = 10,
            AccountYearID = 11,
            UserID = 12,
            Price = 13,
            PayMethodText = 14,
            ShowCheque = 15,
            PayByCash = 16,
            PayByBranch = 17,
            PayByCheque = 18,
            FromCash = 19,
            FromBranch = 20,
            IsFirstAccount = 21,
        }

        //===============================================================
        public enum ConChequeAndChattelFields
        {
            /// <summary>
            /// Parameter names for the InsertConChequeAndChattelDoc procedure; a link row carries
            /// either a pay cheque or a received cheque, with Guid.Empty in the other slot.
            /// </summary>
            ChattelDocID = 1,
            PayChequeID = 2,
            GetChequeID = 3,
        }
        
        //===============================================================
        private static readonly String _className = ClassesNameEnum.ChattelsDoc.ToString();
        /// <summary>
        /// Section label handed to every CheckPermission call in this class.
        /// </summary>
        private const string _sectionName = "سند اموال";

        //---------------[ Insert ]------------------
        public static MethodReturn Insert(Guid goodID, decimal count, long price, Guid supplier, Guid store, String location, String person,
            String description, Guid fromCash, Guid fromBranch, long payByCash, long payByBranch, long payByCheque, ref long docNumber, bool isFirstAccount)
        {
            // Created before the try so the catch block can still fill in Message and return it.
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // A denied permission returns WorkProperly = false with no Message set, unlike the
                // exception path, which copies exc.Message.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ChattelsDoc, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = sqlConnection;
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "[dbo].[InsertChattelsDoc]";

                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.GoodID.ToString(), goodID));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Count.ToString(), count));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Price.ToString(), price));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Supplier.ToString(), supplier));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Store.ToString(), store));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Location.ToString(), location));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Person.ToString(), person));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Description.ToString(), description));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.FromCash.ToString(), fromCash));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.FromBranch.ToString(), fromBranch));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.PayByCash.ToString(), payByCash));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.PayByBranch.ToString(), payByBranch));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.PayByCheque.ToString(), payByCheque));
                // User and account year come from global state, not from arguments, so the
                // document is stored under whichever year is currently selected.
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.IsFirstAccount.ToString(), isFirstAccount));

                // Output parameters receive the new row's Guid and its sequential document number
                // from the procedure.
                SqlParameter newID = sqlCommand.Parameters.Add(ChattelsDocClass.Fields.ID.ToString(), System.Data.SqlDbType.UniqueIdentifier);
                newID.Direction = ParameterDirection.Output;

                SqlParameter docNumberID = sqlCommand.Parameters.Add(ChattelsDocClass.Fields.DocNumber.ToString(), System.Data.SqlDbType.BigInt);
                docNumberID.Direction = ParameterDirection.Output;

                // The procedure's RETURN value; -1 is treated as failure below.
                SqlParameter returnParameter = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), System.Data.SqlDbType.Int);
                returnParameter.Direction = ParameterDirection.ReturnValue;

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                sqlCommand.ExecuteNonQuery();

                // Success needs all three checks: a return value other than -1, a non-null ID and
                // a non-null document number. If the return value itself is null, WorkProperly
                // keeps the MethodReturn default.
                if (returnParameter.Value != null)
                {
                    int result;
                    // An unparsable return value leaves result at 0, which is not -1, so
                    // evaluation moves on to the output checks.
                    int.TryParse(returnParameter.Value.ToString(), out result);
                    if (result == -1)
                    {
                        methodReturn.WorkProperly = false;
                    }
                    else if (newID.Value == null || docNumberID.Value == null)
                    {
                        methodReturn.WorkProperly = false;
                    }
                    else if (newID.Value != null && newID.Value is Guid && docNumberID.Value != null)
                    {
                        // docNumber is only written on success. If its text fails to parse,
                        // TryParse still sets it to 0; for example, an output of 1045 yields
                        // docNumber = 1045.
                        long.TryParse(docNumberID.Value.ToString(), out docNumber);
                        // InsertedRowID is the value later passed to InsertMoein as chattelDocID.
                        methodReturn.InsertedRowID = (Guid)newID.Value;
                        methodReturn.WorkProperly = true;
                    }
                    else
                    {
                        methodReturn.WorkProperly = false;
                    }
                }

                // The connection is closed here only on the normal path.
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                return methodReturn;
            }
            catch (Exception exc)
            {
                // The trailing true is passed to the logger as-is; the method reports failure
                // through the return object rather than rethrowing.
                LogExceptions.LogThis(_className, "Insert", exc, true);
                methodReturn.Message = exc.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        //------------------[ Update ]---------------------------
        public static MethodReturn Update(Guid id, Guid goodID, decimal count, long price, Guid supplier, Guid store, String location, String person,
            String description, Guid fromCash, Guid fromBranch, long payByCash, long payByBranch, long payByCheque)
        {
            // Same contract as Insert: WorkProperly carries the outcome and Message is set only on
            // an exception.
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ChattelsDoc, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = sqlConnection;
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "[dbo].[UpdateChattelsDoc]";

                // ID selects the row to overwrite; the other values replace the stored fields.
                // IsFirstAccount and the document number are not sent, so the update leaves them
                // as the procedure decides.
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.ID.ToString(), id));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.GoodID.ToString(), goodID));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Count.ToString(), count));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Price.ToString(), price));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Supplier.ToString(), supplier));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Store.ToString(), store));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Location.ToString(), location));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Person.ToString(), person));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.Description.ToString(), description));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.FromCash.ToString(), fromCash));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.FromBranch.ToString(), fromBranch));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.PayByCash.ToString(), payByCash));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.PayByBranch.ToString(), payByBranch));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.PayByCheque.ToString(), payByCheque));
                // Account year and user are again taken from global state, so editing under a
                // different selected year sends that year.
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                // No return value or output is read, so any procedure call that does not throw
                // counts as success.
                sqlCommand.ExecuteNonQuery();

                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                methodReturn.WorkProperly = true;
                // InsertedRowID echoes the updated ID so callers can treat Update and Insert
                // results the same way.
                methodReturn.InsertedRowID = id;

                return methodReturn;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "Update", exc, true);
                methodReturn.Message = exc.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        //------------------[ Delete ]--------------------------
        public static bool Delete(Guid chattelDocID, bool deleteDoc)
        {
            try
            {
                // Permission is checked with an extra true argument here, and also in GetDocs; a
                // denial yields false, the same as a failure.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ChattelsDoc, UserAllowsEnum.AllowDelete, _sectionName, true))
                {
                    return false;
                }

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // The procedure is called through EXEC text with its named arguments bound to the
                // two command parameters.
                SqlCommand cmd = new SqlCommand("EXEC DeleteChattelDoc @ChattelDocID = @ChattelDocIDValue, @DeleteDoc = @DeleteDocValue", conn);
                // Both values are bound as strings; SQL Server converts the Guid text to
                // uniqueidentifier and "True"/"False" to bit when the procedure receives them.
                cmd.Parameters.AddWithValue("@ChattelDocIDValue", chattelDocID.ToString());
                cmd.Parameters.AddWithValue("@DeleteDocValue", deleteDoc.ToString());
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
                // true means only that the EXEC ran without an exception; it does not say whether
                // any row existed.
                return true;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "Delete", exc, true);
                return false;
            }
        }

        /// <summary>
        /// Posts the ledger entries for a chattel purchase, settles its payments and ties every
        /// cheque to chattelDocID. The steps are separate calls with no shared transaction, so an
        /// exception leaves all writes made before it in place and skips the rest. Example: payble
        /// 1,000,000 paid as 400,000 cash and 600,000 branch transfer with no cheques produces four
        /// entries. These are the goods entry (0, 1,000,000), the supplier entry (1,000,000, 0),
        /// and the cash (0, 400,000) and branch (0, 600,000) entries against the supplier.
        /// </summary>
        public static void InsertMoein(long payble, long PayByCash, long PayByBranch, Guid fromBranch, Guid goodGroupID,
            Guid chattelDocID, DataTable chequeIDs, DataTable bestankarPayOrGetDoc, PayChequeCollection payChequeCollection,
            string goodName, string chattelDocNumber, Guid csID, bool isFirst)
        {
            try
            {
                // Every entry and payment below embeds this description, so the goods name and
                // document number appear in each posted line.
                String moeinDescription = "خرید (" + goodName + ") به شماره سند (" + chattelDocNumber + ")";

                if (isFirst)
                {
                    // For an opening-balance item, the description drops the document number and
                    // uses the opening-period wording instead.
                    moeinDescription = "کالای (" + goodName + ") - ابتدای دوره";
                }

                // Goods entry: the amount goes in the third argument, against the fixed-goods
                // account with the goods group as its detail and the chattel document as the
                // source.
                MethodReturn mr = MoeinClass.Insert(moeinDescription, 0, payble, (int)MoeinEnums.HesabMoeinEnum.MojoodiAmwal, goodGroupID,
                    (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliKalaMostaqer, chattelDocID, 0, Guid.Empty, Guid.Empty, false);

                // Links the new ledger row to the chattel document. The UPDATE only changes an
                // existing tblConMoeinAndChattel row for that MoeinID; if none exists, nothing is
                // written and no error is raised.
                if (mr.WorkProperly)
                {
                    SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                    SqlCommand cmd = new SqlCommand("UPDATE tblConMoeinAndChattel SET [ChattelDocID] = @ChattelDocID WHERE [MoeinID] = @MoeinID", conn);
                    cmd.Parameters.AddWithValue("@ChattelDocID", chattelDocID);
                    cmd.Parameters.AddWithValue("@MoeinID", mr.InsertedRowID);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                // Opening-balance goods stop here: there is no supplier entry, cheque, cash or
                // branch payment.
                if (isFirst)
                {
                    return;
                }

                // Mirror of the goods entry: the same amount goes in the second argument, against
                // the supplier's personal account (csID). Its result is not checked.
                MoeinClass.Insert(moeinDescription, payble, 0, (int)MoeinEnums.HesabMoeinEnum.HesabhayeShakhsi, csID,
                    (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliKalaMostaqer, chattelDocID, 0, Guid.Empty, Guid.Empty, false);

                // New cheques in payChequeCollection are only processed inside this block, so they
                // are skipped whenever chequeIDs is null.
                if (chequeIDs != null)
                {
                    // A row may hold a pay cheque, a received cheque or both, and each non-empty
                    // ID is handled independently in the same pass.
                    for (int i = 0; i < chequeIDs.Rows.Count; i++)
                    {
                        Guid payChequeID = Guid.Empty;
                        Guid getChequeID = Guid.Empty;

                        // DBNull is neither null nor a Guid, so an empty cell leaves the ID at
                        // Guid.Empty and skips that branch.
                        if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] != null)
                        {
                            if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] is Guid)
                            {
                                if ((Guid)chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] != Guid.Empty)
                                {
                                    payChequeID = (Guid)chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()];
                                }
                            }
                        }

                        if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] != null)
                        {
                            if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] is Guid)
                            {
                                if ((Guid)chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] != Guid.Empty)
                                {
                                    getChequeID = (Guid)chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()];
                                }
                            }
                        }

                        String chequeNumber = String.Empty;
                        String chequeDocNumber = String.Empty;
                        long amount = 0;
                        // Received customer cheque passed on to the supplier: it is re-pointed to
                        // csID, its courier is cleared, a balanced pair of entries is posted, and
                        // its history and state are advanced.
                        if (getChequeID != Guid.Empty)
                        {
                            // Number, document number and amount are read from the stored cheque
                            // rather than from the table row, so the entries use the saved amount.
                            chequeNumber = GetChequeClass.GetGetCheque_ChequeNumber(getChequeID);
                            chequeDocNumber = GetChequeClass.GetGetCheque_ChequeDocNumber(getChequeID);
                            amount = GetChequeClass.GetGetCheque_ChequeAmount(getChequeID);
                            String moeinDes = " پرداخت چک مشتری به شماره چک " + chequeNumber + "، شماره ثبت " + chequeDocNumber + "، جهت " + moeinDescription;

                            // Reassigning the payee before posting keeps the cheque record
                            // consistent with the ledger entries that follow.
                            GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCSID, csID);
                            GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCourier, null);

                            Guid stateOfOperationID = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);

                            //بستانکار
                            MoeinClass.Insert(moeinDes, 0, amount, (int)MoeinEnums.HesabMoeinEnum.HesabhayeShakhsi, csID,
                                (int)DocTypes.GetChequeDocID, getChequeID, (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliKalaMostaqer, chattelDocID,
                                Guid.Empty, false);

                            //بدهکار
                            MoeinClass.Insert(moeinDes, amount, 0, (int)MoeinEnums.HesabMoeinEnum.Bankhaye_Melli, (Guid)bestankarPayOrGetDoc.Select("ChequeID = '" + getChequeID + "'")[0]["BestankarDoc"],
                                (int)DocTypes.GetChequeDocID, getChequeID, (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliKalaMostaqer, chattelDocID,
                                Guid.Empty, false);

                            String description = "پرداخت چک به طرف حساب (" + CSClass.GetCSName(csID) + ")";
                            // History is written before the state update, using the same operation
                            // ID for both.
                            ChequeUtilityClass.InsertChequeHistory(getChequeID, stateOfOperationID, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari, description);
                            GetChequeClass.UpdateStateAndOperation(getChequeID, stateOfOperationID, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);

                            // The received-cheque link goes in the third slot, with Guid.Empty for
                            // the pay cheque.
                            InsertConChequeAndChattelDoc(chattelDocID, Guid.Empty, getChequeID);
                        }
                        // One of our own returned cheques paid out again: same sequence as above,
                        // but against the savings-bank account and the cheque detail type.
                        if (payChequeID != Guid.Empty)
                        {
                            chequeNumber = PayChequeClass.GetPayCheque_ChequeNumber(payChequeID);
                            chequeDocNumber = PayChequeClass.GetPayCheque_ChequeDocNumber(payChequeID);
                            amount = PayChequeClass.GetPayCheque_ChequeAmount(payChequeID);
                            String moeinDes = " پرداخت چک استرداد شده خودمان به شماره چک " + chequeNumber + "، شماره ثبت " + chequeDocNumber + "، جهت " + moeinDescription;

                            // The supplier becomes the cheque's payee and the courier is cleared
                            // before posting.
                            PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CSID, csID);
                            PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CourierID, null);

                            //بستانکار
                            MoeinClass.Insert(moeinDes, 0, amount, (int)MoeinEnums.HesabMoeinEnum.HesabhayeShakhsi, csID,
                                (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliCheck, payChequeID, (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliKalaMostaqer, chattelDocID,
                                Guid.Empty, false);

                            //بدهکار
                            MoeinClass.Insert(moeinDes, amount, 0, (int)MoeinEnums.HesabMoeinEnum.Bankhaye_Pasandaz, (Guid)bestankarPayOrGetDoc.Select("ChequeID = '" + payChequeID + "'")[0]["BestankarDoc"],
                                (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliCheck, payChequeID, (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliKalaMostaqer, chattelDocID,
                                Guid.Empty, false);

                            String description = "پرداخت دوباره چک پس از استرداد به طرف حساب (" + CSClass.GetCSName(csID) + ")";
                            Guid stateOfOperationID = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman); ;
                            // The pay cheque's history and state move to the
                            // re-payment-after-return operation.
                            ChequeUtilityClass.InsertChequeHistory(payChequeID, stateOfOperationID, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman, description);
                            PayChequeClass.UpdateStateAndOperation(payChequeID, stateOfOperationID, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);

                            // The pay-cheque link goes in the second slot.
                            InsertConChequeAndChattelDoc(chattelDocID, payChequeID, Guid.Empty);
                        }
                    }

                    if (payChequeCollection != null)
                    {
                        // Each new cheque is saved first; its entries and link are posted only
                        // when Save reports success, using the saved row's ID.
                        foreach(PayChequeClass pc in payChequeCollection)
                        {
                            MethodReturn mr1 = pc.Save();
                            if (mr1.WorkProperly)
                            {
                                string chequeNumber = pc.ChequeNumber;
                                long amount = pc.Amount;
                                // The document number is only known after Save, so it is read back
                                // by the new ID.
                                string newChequeDocNumber = PayChequeClass.GetPayCheque_ChequeDocNumber(mr1.InsertedRowID);

                                // History is recorded before the entries, under the plain
                                // cheque-payment operation.
                                ChequeUtilityClass.InsertChequeHistory(mr1.InsertedRowID, ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheck), ChequeUtilityClass.ChequeOperation.PardakhteCheck, "پرداخت چک " + moeinDescription);
                                
                                String moeinDes = " پرداخت چک به شماره چک " + chequeNumber + "، شماره ثبت " + newChequeDocNumber + "، جهت " + moeinDescription;
                                //بستانکار
                                MoeinClass.Insert(moeinDes, 0, amount, (int)MoeinEnums.HesabMoeinEnum.HesabhayeShakhsi, csID,
                                    (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliCheck, mr1.InsertedRowID, (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliKalaMostaqer, chattelDocID,
                                    Guid.Empty, false);

                                //بدهکار
                                MoeinClass.Insert(moeinDes, amount, 0, (int)MoeinEnums.HesabMoeinEnum.Bankhaye_Pasandaz, BaseObjects.PayDocCheque,
                                    (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliCheck, mr1.InsertedRowID, (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliKalaMostaqer, chattelDocID,
                                    Guid.Empty, false);

                                InsertConChequeAndChattelDoc(chattelDocID, mr1.InsertedRowID, Guid.Empty);
                            }
                            else
                            {
                                // A failed save shows the message and moves on to the next cheque.
                                // Earlier cheques stay posted, and the cash and branch steps still
                                // run.
                                MyMessageBox.Show(mr1.Message, "خطا", MyMessageBoxIcon.Error);
                            }
                        }
                    }
                }

                // Cash payment: a payment document is created from the currently selected cash
                // box, and the supplier entry is posted only if that document was created.
                if (PayByCash > 0)
                {
                    // The fresh MethodReturn is replaced by the next call's result; mr is reused
                    // from the goods entry above.
                    mr = new MethodReturn();
                    String PayDocNumber = String.Empty;
                    //صندوق
                    mr = PayMoneyClass.Insert(csID, Guid.Empty, Guid.Empty, PayByCash, CashClass.SelectedCash, DateTime.Now, moeinDescription, false,
                        PayByCash, ref PayDocNumber);

                    if (mr.WorkProperly)
                    {
                        // Links the entry to the new payment document's ID; the final true differs
                        // from the cheque entries, which pass false.
                        MoeinClass.Insert("پرداخت نقدی جهت " + moeinDescription, 0, PayByCash, (int)MoeinEnums.HesabMoeinEnum.HesabhayeShakhsi, csID,
                            (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliKalaMostaqer, chattelDocID, (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliKargozar, mr.InsertedRowID,
                            Guid.Empty, true);
                    }
                    else
                    {
                        // Show error message: mr.Message
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                }

                // Branch transfer: same pattern as cash, but the payment order is drawn on
                // fromBranch.
                if (PayByBranch > 0)
                {
                    mr = new MethodReturn();
                    String PayDocNumber = String.Empty;

                    //حواله ی نقدی
                    mr = PayOrderClass.Insert(csID, Guid.Empty, Guid.Empty, PayByBranch, fromBranch, DateTime.Now, moeinDescription, false,
                        PayByBranch, false, ref PayDocNumber);

                    if (mr.WorkProperly)
                    {
                        // fromBranch is passed in the argument where the other entries pass
                        // Guid.Empty.
                        MoeinClass.Insert("پرداخت حواله جهت " + moeinDescription, 0, PayByBranch, (int)MoeinEnums.HesabMoeinEnum.HesabhayeShakhsi, csID,
                            (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliKalaMostaqer, chattelDocID, (int)MoeinEnums.HesabSanadTafsiliEnum.TafsiliHavaleBeSHobe, mr.InsertedRowID,
                            fromBranch, true);
                    }
                    else
                    {
                        // Show error message: mr.Message
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are only logged; the caller gets no result and cannot tell which steps
                // completed.
                LogExceptions.LogThis(_className, "InsertMoein", exc, true);
                return;
            }
        }

        /// <summary>
        /// Writes one link row between a chattel document and a cheque. payToCourierID receives the
        /// chattel document ID: every call in this class passes chattelDocID there.
        /// </summary>
        private static void InsertConChequeAndChattelDoc(Guid payToCourierID, Guid payChequeID, Guid getChequeID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand();

                sqlCommand.Connection = sqlConnection;
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "[dbo].[InsertConChequeAndChattelDoc]";

                // The first parameter is named after ChattelDocID, so the value passed in
                // payToCourierID is sent under that name.
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.ConChequeAndChattelFields.ChattelDocID.ToString(), payToCourierID));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.ConChequeAndChattelFields.PayChequeID.ToString(), payChequeID));
                sqlCommand.Parameters.Add(new SqlParameter(ChattelsDocClass.ConChequeAndChattelFields.GetChequeID.ToString(), getChequeID));

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                // Any scalar result is discarded; only an exception signals failure, and that is
                // logged, not rethrown.
                sqlCommand.ExecuteScalar();

                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "InsertConChequeAndChattelDoc", exc, true);
                return;
            }

        }
        //------------[ GetDocs ]-----------------------------
        public static DataTable GetDocs(string where)
        {
            try
            {
                // Returns null on a denied permission as well as on an error, so callers have to
                // null-check before binding.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ChattelsDoc, UserAllowsEnum.AllowSelect, _sectionName, true))
                {
                    return null;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The where text is appended as-is after the last join, so it must be empty or
                // begin with WHERE (optionally followed by ORDER BY).
                SqlDataAdapter sqlAdapter = new SqlDataAdapter(
    @"SELECT     
dbo.tblChattelsDoc.ID, 
dbo.tblChattelsDoc.DocNumber,
dbo.tblChattelsDoc.GoodID, 
dbo.tblChattelsDoc.Count, 
dbo.tblChattelsDoc.Price, 
dbo.tblChattelsDoc.Supplier, 
dbo.tblChattelsDoc.Store, 
dbo.tblChattelsDoc.Date, 
dbo.tblChattelsDoc.Location, 
dbo.tblChattelsDoc.Person, 
dbo.tblChattelsDoc.Description, 
dbo.tblChattelsDoc.FromCash, 
dbo.tblChattelsDoc.FromBranch, 
dbo.tblChattelsDoc.PayByCash, 
dbo.tblChattelsDoc.PayByBranch, 
dbo.tblChattelsDoc.PayByCheque, 
dbo.tblChattelsDoc.AccountYearID, 
dbo.tblChattelsDoc.UserID, 
dbo.tblGoods.GoodName, 
dbo.tblStores.StoreName,
dbo.tblUsers.UserName, 
ISNULL(dbo.tblCS.Name, '') + ' ' + ISNULL(dbo.tblCS.LName, '') AS FullName, 
dbo.tblCash.CashName,
dbo.tblBankBranch.AccountNumber
FROM         dbo.tblChattelsDoc LEFT OUTER JOIN
                      dbo.tblUsers ON dbo.tblChattelsDoc.UserID = dbo.tblUsers.UserID LEFT OUTER JOIN
                      dbo.tblGoods ON dbo.tblChattelsDoc.GoodID = dbo.tblGoods.GoodID LEFT OUTER JOIN 
                      dbo.tblCS ON dbo.tblChattelsDoc.Supplier = dbo.tblCS.CSID LEFT OUTER JOIN
                      dbo.tblStores ON dbo.tblChattelsDoc.Store = dbo.tblStores.StoreID LEFT OUTER JOIN
                      dbo.tblBankBranch ON dbo.tblChattelsDoc.FromBranch = dbo.tblBankBranch.BranchID LEFT OUTER JOIN
                      dbo.tblCash ON dbo.tblChattelsDoc.FromCash = dbo.tblCash.CashID " + where, sqlConnection);
    DataTable dt = new DataTable();
    // Fill opens and closes the connection itself, so no explicit Open or Close is needed.
    sqlAdapter.Fill(dt);
    return dt;
}
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDocs", exc, true);
                return null;
            }
        }

        //---------------[ GetPersons ]---------------------------
        public static DataTable GetPersons()
        {
            try
            {
                // Distinct receiver values across every account year, with no permission check. A
                // NULL Person appears as one DBNull row.
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sqlAdapter = new SqlDataAdapter(
                    "SELECT DISTINCT [" + ChattelsDocClass.Fields.Person.ToString() + "] FROM tblChattelsDoc", sqlConnection);
                DataTable dt = new DataTable();
                sqlAdapter.Fill(dt);
                return dt;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetPersons", exc, true);
                return null;
            }
        }
        //---------------[ GetLocations ]---------------------------
        public static DataTable GetLocations()
        {
            try
            {
                // Distinct location values across all documents, built the same way as GetPersons.
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sqlAdapter = new SqlDataAdapter(
                    "SELECT DISTINCT [" + ChattelsDocClass.Fields.Location.ToString() + "] FROM tblChattelsDoc", sqlConnection);
                DataTable dt = new DataTable();
                sqlAdapter.Fill(dt);
                return dt;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetLocations", exc, true);
                return null;
            }
        }

        //---------------[ SetGrid ]---------------------------
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataTable dt, bool showChequeColumn, bool useDT)
        {
            try
            {
                // This check uses the BuyHeaderDoc class with the chattel section label. A denial
                // swaps the grid for the notice label and leaves the grid's data unchanged.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    lblNotPermissionForUsers.Visible = true;
                    extendedGridEXView1.Visible = false;
                    return;
                }

                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;

                // When useDT is false, any supplied table is ignored and all documents are loaded
                // with no filter.
                if (!useDT)
                {
                    dt = ChattelsDocClass.GetDocs(String.Empty);
                }

                // Adds the payment-method text and the cheque-link column before binding, so they
                // become grid columns.
                if (dt != null)
                {
                    //استفاده از زبان نحوه پرداخت
                    SetPayMethodText(ref dt);
                }

                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);

                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // Clearing the source and rebuilding the structure ensures the grid's columns
                // match the new table.
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                extendedGridEXView1.SetDataSource(dt, true);

                // Column layout runs only when the grid has no saved layout, so a user layout is
                // not overwritten.
                if (!extendedGridEXView1.LayoutIsSet)
                {
                    if (extendedGridEXView1.MainGridEX.RootTable != null)
                    {
                        foreach (Janus.Windows.GridEX.GridEXColumn gc in extendedGridEXView1.MainGridEX.RootTable.Columns)
                        {
                            // Integer columns are aligned and given thousands separators; with the
                            // .NET pattern #,#, 1234567 shows as 1,234,567 and 0 shows as an empty
                            // cell. DocNumber keeps its plain digits.
                            if (gc.Type == typeof(Int64) || gc.Type == typeof(Int32))
                            {
                                gc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                                if (gc.Key != ChattelsDocClass.Fields.DocNumber.ToString())
                                {
                                    gc.FormatMode = Janus.Windows.GridEX.FormatMode.UsePredefinedFormatter;
                                    gc.FormatString = "{0:#,#}";
                                }
                            }

                            // Every column starts hidden; only the ones named below are shown.
                            gc.Visible = false;
                        }

                        // position only advances when a column exists. For example, if GoodName
                        // were absent, Count would take position 2 instead of 3.
                        int position = 0;

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.DocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.DocNumber.ToString()].Caption = "شماره سند";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.DocNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.DocNumber.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Date.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Date.ToString()].Caption = "تاریخ";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Date.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Date.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Count.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Count.ToString()].Caption = "تعداد";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Count.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Count.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Caption = "تامین کننده";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Price.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Price.ToString()].Caption = "مبلغ واحد";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Price.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Price.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Person.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Person.ToString()].Caption = "تحویل گیرنده";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Person.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Person.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Location.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Location.ToString()].Caption = "محل";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Location.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.Location.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Caption = "انبار";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Visible = true;
                            position++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.PayMethodText.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.PayMethodText.ToString()].Caption = "نحوه پرداخت";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.PayMethodText.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.PayMethodText.ToString()].Visible = true;
                            position++;
                        }
                        // The Description column is looked up by the key
                        // StoreClass.Fields.Description, which has to match the document table's
                        // column name for the caption to apply.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Caption = "توضیحات";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Visible = true;
                            position++;
                        }
                        // The cheque link is shown only when the caller asks for it and
                        // SetPayMethodText has added the column.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.ShowCheque.ToString()] != null && showChequeColumn)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.ShowCheque.ToString()].Caption = "مشاهده چک (ها)";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.ShowCheque.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.ShowCheque.ToString()].Visible = true;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.ShowCheque.ToString()].ColumnType = Janus.Windows.GridEX.ColumnType.Link;
                            position++;
                        }

                        // Columns are sized to their data once, and DocNumber's width is then
                        // fixed below.
                        extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                        extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
                        extendedGridEXView1.MainGridEX.AutoSizeColumns();

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.DocNumber.ToString()] != null)
                        {
                            // Adds DocNumber as a sort key, so rows are ordered by document
                            // number.
                            extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.DocNumber.ToString()]);
                            // Set after AutoSizeColumns, so this width overrides the auto-sized
                            // one.
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.DocNumber.ToString()].Width = 120;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Derives the display columns from each row's payment fields. The table must contain
        /// CashName, AccountNumber and the three PayBy columns; a missing one makes the indexer
        /// throw, and when called from SetGrid that error is swallowed.
        /// </summary>
        private static void SetPayMethodText(ref DataTable dt)
        {
            // Columns are added only if absent, so a table already processed once can pass through
            // again without a duplicate-column error.
            if (dt.Columns[ChattelsDocClass.Fields.PayMethodText.ToString()] == null)
            {
                dt.Columns.Add(ChattelsDocClass.Fields.PayMethodText.ToString(), typeof(String));
            }

            if (dt.Columns[ChattelsDocClass.Fields.ShowCheque.ToString()] == null)
            {
                dt.Columns.Add(ChattelsDocClass.Fields.ShowCheque.ToString(), typeof(String));
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // DBNull.ToString() yields an empty string, so a document with no cash box or
                // branch gets empty names here.
                String cashName = dt.Rows[i][CashClass.Fields.CashName.ToString()].ToString();
                String accountNumber = dt.Rows[i][BranchClass.Fields.AccountNumber.ToString()].ToString();

                long payByCash;
                // An empty or DBNull amount fails to parse and counts as 0, so it contributes
                // nothing to the text.
                long.TryParse(dt.Rows[i][ChattelsDocClass.Fields.PayByCash.ToString()].ToString(), out payByCash);

                long payByBranch;
                long.TryParse(dt.Rows[i][ChattelsDocClass.Fields.PayByBranch.ToString()].ToString(), out payByBranch);

                long payByCheque;
                long.TryParse(dt.Rows[i][ChattelsDocClass.Fields.PayByCheque.ToString()].ToString(), out payByCheque);

                // Only documents with a positive cheque amount get link text; the others keep
                // DBNull and show an empty cell.
                if (payByCheque > 0)
                {
                    dt.Rows[i][ChattelsDocClass.Fields.ShowCheque.ToString()] = "مشاهده چک (ها)";
                }

                // Two amount arguments are passed as 0, so only the cash, branch and cheque parts
                // and their names shape the text.
                String payMethodText = ValvoToUtilityClass.GetPayMethodText(payByCash,
                    payByBranch, payByCheque, 0, cashName, accountNumber, 0);

                dt.Rows[i][ChattelsDocClass.Fields.PayMethodText.ToString()] = payMethodText;
            }
        }
    }
}
