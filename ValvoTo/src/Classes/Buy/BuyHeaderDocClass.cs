/*
 * Records purchase documents and purchase orders in the database, then posts the ledger, cheque,
 * cash, transfer and credit entries that go with a saved purchase document. Insert and Update
 * validate permissions and required IDs, call a stored procedure, and read back the header ID,
 * sequence number and store header. Only when that call succeeds do they call InsertMoein, which
 * writes the financial side effects and links cheques through InsertConChequeAndBuyDoc. The read
 * methods build WHERE text with doubled quotes for the GetBuyDocWithDetailsByDate procedure.
 * SetGrid and SetPayMethodText then shape the returned header/detail DataSet for display in a
 * Janus grid.
 */
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;
using ExtendedGridEX;
using System.Linq;
using Janus.Windows.GridEX;
using System.Windows.Forms;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.OtherTables;

namespace ValvoTo.Classes.Buy
{
    /// <summary>
    /// Static-only helper for purchase headers; every member works against tblBuyHeaderDocs, its
    /// procedures, or related tables, and keeps no instance state.
    /// </summary>
    public class BuyHeaderDocClass
    {
        /// <summary>
        /// Used as the class label in every LogExceptions call except BuyDetailReport, which passes
        /// a literal name.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.BuyHeaderDoc.ToString();
        /// <summary>
        /// Section label passed to permission checks for purchase documents; the order variant
        /// below is used only by the order branch of Insert.
        /// </summary>
        private const string _sectionName = "سند خرید";
        private const string _sectionNameOrder = "سفارش خرید";
        /// <summary>
        /// Member names double as stored-procedure parameter names and result-set column names
        /// through ToString(). Renaming a member silently changes the SQL name it binds to. The
        /// numeric values are not used by the code shown here, and 20 is skipped.
        /// </summary>
        public enum Fields
        {
            HeaderID = 1,
            SequenceDocNumber = 2,
            ManualDocNumber = 3,
            SupplierID = 4,
            MarketerID = 5,
            TotalPrice = 6,
            TotalDiscount = 7,
            TotalTax = 8,
            AutoDate = 9,
            ManualDate = 10,
            UserID = 11,
            Description = 12,
            AccountYearID = 13,
            StoreID = 14,
            StoreHeaderID = 15,
            IsOrder = 16,
            CashID = 17,
            FromCash = 18,
            FromBranch = 19,
            PayByCash = 21,
            PayByBranch = 22,
            PayByCheque = 23,
            PayByCredit = 24,
            PayMethodText = 25,
            ShowCheque = 26,
            Payble = 27,
            Outlay = 28,
            PayOutlay = 29,
            AddOutlayToDoc = 30,
        }

        /// <summary>
        /// Names used as parameters of InsertConChequeAndBuyDocs and as columns of
        /// tblConChequeAndBuyDocs; the same renaming rule as Fields applies.
        /// </summary>
        public enum ConChequeAndBuyDocFields
        {
            BuyHeaderID = 1,
            PayChequeID = 2,
            GetChequeID = 3
        }

        /// <summary>
        /// Saves a new header through InsertBuyHeaderDoc and returns the new HeaderID in
        /// InsertedRowID. The ref parameters receive the store header (documents only) and the
        /// sequence number. For documents (not orders) it then posts all payment side effects
        /// through InsertMoein. Failures come back as WorkProperly false, with a message when one
        /// is known.
        /// </summary>
        public static MethodReturn Insert(long manualDocNumber, Guid supplierID, Guid marketerID, long totalPrice, long totalDiscount, long totalTax, long outlay, DateTime manualDate, Guid fromCash, Guid fromBranch,
                                          long payByCash, long payByBranch, long payByCheque, long payByCredit, int payOutlay, string description, Guid storeID, bool isOrder, ref Guid storHeaderID, DataTable withCheques,
                                          DataTable bestankarGetOrPayDoc, PayChequeCollection payChequeCollection, ref long autoInvoiceNumber)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // Orders and documents are checked against different permission classes, and only
                // documents need a store, because only they produce a store header.
                if (!isOrder)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyHeaderDoc, UserAllowsEnum.AllowInsert, _sectionName))
                    {
                        methodReturn.WorkProperly = false;
                        return methodReturn;
                    }

                    // Returns early with a message, before any database work, so no header is
                    // written without a store.
                    if (storeID == Guid.Empty)
                    {
                        methodReturn.Message = "انبار نامشخص است";
                        methodReturn.WorkProperly = false;
                        return methodReturn;
                    }
                }
                else
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyOrderDoc, UserAllowsEnum.AllowInsert, _sectionNameOrder))
                    {
                        methodReturn.WorkProperly = false;
                        return methodReturn;
                    }
                }

                // Both orders and documents need a supplier; the check runs after the permission
                // checks, so a user without permission gets no supplier message.
                if (supplierID == Guid.Empty)
                {
                    methodReturn.Message = "تامین کننده نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                // When payOutlay is 3, the full outlay is added to the document amount sent as
                // AddOutlayToDoc and used in the payable sum below. Any other payOutlay value
                // leaves the addition at 0.
                long addOutlayToDoc = 0;

                if (payOutlay == 3)
                {
                    addOutlayToDoc = outlay;
                }

                // A new connection is used per call; it is opened just before execution and closed
                // after the result is read.
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand();
                // The timeout is set very high so that a slow insert procedure is not cut off by
                // the default command timeout.
                cmd.CommandTimeout = 999999999;
                cmd.Connection = con;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[InsertBuyHeaderDoc]";

                // Each input parameter name comes from the Fields enum, so the procedure's
                // parameter names must match those member names exactly.
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.ManualDocNumber.ToString(), manualDocNumber));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.SupplierID.ToString(), supplierID));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.MarketerID.ToString(), marketerID));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.TotalPrice.ToString(), totalPrice));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.TotalDiscount.ToString(), totalDiscount));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.TotalTax.ToString(), totalTax));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.Outlay.ToString(), outlay));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.AddOutlayToDoc.ToString(), addOutlayToDoc));
                // The stored date uses the day from manualDate and the current local hour, minute
                // and second, unpadded. For example, 2024/03/07 at 9:05:03 becomes "2024/03/07
                // 9:5:3".
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.ManualDate.ToString(), manualDate.ToString("yyyy/MM/dd " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second)));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.FromCash.ToString(), fromCash));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.FromBranch.ToString(), fromBranch));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.PayByCash.ToString(), payByCash));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.PayByBranch.ToString(), payByBranch));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.PayByCheque.ToString(), payByCheque));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.PayByCredit.ToString(), payByCredit));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.PayOutlay.ToString(), payOutlay));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.Description.ToString(), description));
                // Account year, user and cash come from application-wide state, not from the
                // arguments, so they reflect whatever is selected when the call runs.
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.IsOrder.ToString(), isOrder));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.CashID.ToString(), CashClass.SelectedCash));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.StoreID.ToString(), storeID));

                // Output parameters the procedure fills: the new header ID, its sequence number,
                // and the store header created for documents.
                var pID = cmd.Parameters.Add(BuyHeaderDocClass.Fields.HeaderID.ToString(), SqlDbType.UniqueIdentifier);
                pID.Direction = ParameterDirection.Output;
                var pSequenceDocNumber = cmd.Parameters.Add(BuyHeaderDocClass.Fields.SequenceDocNumber.ToString(), SqlDbType.BigInt);
                pSequenceDocNumber.Direction = ParameterDirection.Output;
                var pStoreHeader = cmd.Parameters.Add(BuyHeaderDocClass.Fields.StoreHeaderID.ToString(), SqlDbType.UniqueIdentifier);
                pStoreHeader.Direction = ParameterDirection.Output;
                // The procedure reports a failure text here, up to 2000 characters, alongside a
                // return value of -1.
                var pError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                pError.Direction = ParameterDirection.Output;

                // The procedure's return value decides the outcome: -1 means failure; any other
                // value, including an unparseable one read as 0, is treated as success.
                var prm = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                prm.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }

                cmd.ExecuteNonQuery();

                // If the return value is null, none of the branches below run and WorkProperly
                // keeps whatever MethodReturn starts with.
                if (prm.Value != null)
                {
                    int val;
                    int.TryParse(prm.Value.ToString(), out val);

                    // A -1 return copies the procedure's error text into Message so the caller can
                    // show why the insert failed.
                    if (val == -1)
                    {
                        if (pError.Value != null)
                        {
                            methodReturn.Message = pError.Value.ToString();
                        }

                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // A document without a store header Guid is a failure even when the
                        // procedure did not return -1; orders skip this requirement.
                        if (!isOrder && !(pStoreHeader.Value is Guid))
                        {
                            methodReturn.WorkProperly = false;
                        }
                        else if (pID.Value is Guid && pSequenceDocNumber.Value != null)
                        {
                            // A sequence number that does not parse leaves autoInvoiceNumber at 0.
                            long.TryParse(pSequenceDocNumber.Value.ToString(), out autoInvoiceNumber);
                            methodReturn.InsertedRowID = (Guid)pID.Value;

                            if (!isOrder)
                            {
                                storHeaderID = (Guid)pStoreHeader.Value;
                            }

                            // The payable total passed to InsertMoein. Example: price 1000,
                            // discount 100, tax 90, outlay 50 with payOutlay 3 gives 1000 - 100 +
                            // 90 + 50 = 1040; with any other payOutlay it is 990.
                            long amount = totalPrice - totalDiscount + totalTax + addOutlayToDoc;

                            // Ledger posting runs after the header exists, because every entry
                            // references the new HeaderID and sequence number. Server time is used
                            // as the posting date. For orders, InsertMoein returns at once.
                            InsertMoein(isOrder, supplierID, amount, payByCash, payByBranch, payByCredit, fromBranch, methodReturn.InsertedRowID, pSequenceDocNumber.Value.ToString(), withCheques,
                                        bestankarGetOrPayDoc, payChequeCollection, ValvoTo.Classes.Global.ValvoToUtilityClass.GetServerDateTime());

                            methodReturn.WorkProperly = true;
                        }
                        else
                        {
                            methodReturn.WorkProperly = false;
                        }
                    }
                }

                // Reached only when no exception occurred; an exception goes straight to the catch
                // below, which logs it and returns the message.
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }

                return methodReturn;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "Insert", exc, true);
                methodReturn.WorkProperly = false;
                methodReturn.Message = exc.Message;
                return methodReturn;
            }
        }

        /// <summary>
        /// Rewrites an existing header through UpdateBuyHeaderDoc and re-posts its financial
        /// entries through InsertMoein using the given autoDate. headerID is returned unchanged in
        /// InsertedRowID. The ref parameters receive the store header (documents only) and the
        /// sequence number.
        /// </summary>
        public static MethodReturn Update(Guid headerID, long manualDocNumber, Guid supplierID, Guid marketerID, long totalPrice, long totalDiscount, long totalTax, long outlay,
                                          DateTime manualDate, DateTime autoDate, bool changeAutoDate, Guid fromCash, Guid fromBranch, long payByCash, long payByBranch, long payByCheque,
                                          long payByCredit, int payOutlay, string description, Guid storeID, bool isOrder, ref Guid storHeaderID, DataTable withCheques, DataTable bestankarGetOrPayDoc,
                                          PayChequeCollection payChequeCollection, ref long autoInvoiceNumber)
        {
            MethodReturn methodReturn = new MethodReturn();

            try
            {
                // Orders need update permission on the order class. Documents need both update and
                // insert permission on the document class, plus a store.
                if (isOrder)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyOrderDoc, UserAllowsEnum.AllowUpdate, _sectionName))
                    {
                        methodReturn.WorkProperly = false;
                        return methodReturn;
                    }
                }
                else
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyHeaderDoc, UserAllowsEnum.AllowUpdate, _sectionName))
                    {
                        methodReturn.WorkProperly = false;
                        return methodReturn;
                    }

                    // A document update also demands insert permission, since it posts new ledger,
                    // cheque and payment records through InsertMoein.
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyHeaderDoc, UserAllowsEnum.AllowInsert, _sectionName))
                    {
                        methodReturn.WorkProperly = false;
                        return methodReturn;
                    }

                    if (storeID == Guid.Empty)
                    {
                        methodReturn.Message = "انبار نامشخص است";
                        methodReturn.WorkProperly = false;
                        return methodReturn;
                    }
                }

                if (supplierID == Guid.Empty)
                {
                    methodReturn.Message = "تامین کننده نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                long addOutlayToDoc = 0;

                if (payOutlay == 3)
                {
                    addOutlayToDoc = outlay;
                }

                // Same connection and command setup as Insert, but the procedure takes HeaderID as
                // input and returns no new ID.
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand();
                cmd.CommandTimeout = 999999999;
                cmd.Connection = con;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[UpdateBuyHeaderDoc]";

                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.HeaderID.ToString(), headerID));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.ManualDocNumber.ToString(), manualDocNumber));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.SupplierID.ToString(), supplierID));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.MarketerID.ToString(), marketerID));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.TotalPrice.ToString(), totalPrice));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.TotalDiscount.ToString(), totalDiscount));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.TotalTax.ToString(), totalTax));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.Outlay.ToString(), outlay));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.AddOutlayToDoc.ToString(), addOutlayToDoc));
                // Unlike Insert, the date is passed as a DateTime with its own time part; it is
                // not rebuilt as a string with the current time.
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.ManualDate.ToString(), manualDate));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.AutoDate.ToString(), autoDate));
                // ChangeAutoDate is passed under a literal name, not a Fields member; with it the
                // procedure can decide whether to store the supplied autoDate.
                cmd.Parameters.Add(new SqlParameter("ChangeAutoDate", changeAutoDate));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.Description.ToString(), description));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.IsOrder.ToString(), isOrder));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.CashID.ToString(), CashClass.SelectedCash));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.FromCash.ToString(), fromCash));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.FromBranch.ToString(), fromBranch));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.PayByCash.ToString(), payByCash));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.PayByBranch.ToString(), payByBranch));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.PayByCheque.ToString(), payByCheque));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.PayByCredit.ToString(), payByCredit));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.PayOutlay.ToString(), payOutlay));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.Fields.StoreID.ToString(), storeID));

                // Only the sequence number, store header and error text come back; the header ID
                // is already known.
                var pSequenceDocNumber = cmd.Parameters.Add(BuyHeaderDocClass.Fields.SequenceDocNumber.ToString(), SqlDbType.BigInt);
                pSequenceDocNumber.Direction = ParameterDirection.Output;
                var pStoreHeader = cmd.Parameters.Add(BuyHeaderDocClass.Fields.StoreHeaderID.ToString(), SqlDbType.UniqueIdentifier);
                pStoreHeader.Direction = ParameterDirection.Output;
                var pError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                pError.Direction = ParameterDirection.Output;

                var prm = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                prm.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }

                cmd.ExecuteNonQuery();

                if (prm.Value != null)
                {
                    int val;
                    int.TryParse(prm.Value.ToString(), out val);

                    if (val == -1)
                    {
                        if (pError.Value != null)
                        {
                            methodReturn.Message = pError.Value.ToString();
                        }

                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // Same store-header rule as Insert: a document with no Guid store header
                        // counts as a failure.
                        if (!isOrder && (pStoreHeader.Value == null || !(pStoreHeader.Value is Guid)))
                        {
                            methodReturn.WorkProperly = false;
                        }
                        else if (pSequenceDocNumber.Value != null)
                        {
                            if (!isOrder)
                            {
                                storHeaderID = (Guid)pStoreHeader.Value;
                            }

                            long.TryParse(pSequenceDocNumber.Value.ToString(), out autoInvoiceNumber);
                            // InsertedRowID carries the existing header ID so callers can treat
                            // Insert and Update results alike.
                            methodReturn.InsertedRowID = headerID;

                            // Same payable formula as Insert, shown there with a worked example.
                            long amount = totalPrice - totalDiscount + totalTax + addOutlayToDoc;

                            // The caller-supplied autoDate is used as the posting date here, where
                            // Insert uses server time.
                            InsertMoein(isOrder, supplierID, amount, payByCash, payByBranch, payByCredit, fromBranch, methodReturn.InsertedRowID, pSequenceDocNumber.Value.ToString(), withCheques,
                                        bestankarGetOrPayDoc, payChequeCollection, autoDate);

                            methodReturn.WorkProperly = true;
                        }
                        else
                        {
                            methodReturn.WorkProperly = false;
                        }
                    }
                }

                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }

                return methodReturn;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "Insert", exc, true);
                methodReturn.WorkProperly = false;
                methodReturn.Message = exc.Message;
                return methodReturn;
            }
        }

        /// <summary>
        /// Removes a header and all its detail rows. If a database constraint blocks the delete,
        /// the user gets a short message instead of the raw SQL error.
        /// </summary>
        public static MethodReturn Delete(Guid headerID)
        {
            MethodReturn methodReturn = new MethodReturn();

            // The permission check runs outside the try, before any details are touched.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyOrderDoc, UserAllowsEnum.AllowDelete, _sectionName))
            {
                methodReturn.WorkProperly = false;
                return methodReturn;
            }

            try
            {
                // Detail rows are deleted first, so the header delete below does not conflict with
                // detail rows that reference it. If this step fails, its own MethodReturn is
                // passed back unchanged.
                methodReturn = BuyDetailDocClass.DeleteAllDetails(headerID);

                if (methodReturn.WorkProperly)
                {
                    var con = new SqlConnection(DataBaseClass.ConnectionString);
                    // The header ID is embedded as a quoted string literal in the SQL text; the
                    // statement returns no rows, and the ExecuteScalar result is ignored.
                    var cmd = new SqlCommand("DELETE tblBuyHeaderDocs WHERE [" + BuyHeaderDocClass.Fields.HeaderID.ToString() + "] = '" + headerID + "'", con);

                    if (con.State != ConnectionState.Open)
                    {
                        con.Open();
                    }

                    cmd.ExecuteScalar();

                    if (con.State != ConnectionState.Closed)
                    {
                        con.Close();
                    }

                    // Success is reported once the statement ran without throwing, whether or not
                    // a row matched.
                    methodReturn.WorkProperly = true;

                    return methodReturn;
                }
                else
                {
                    return methodReturn;
                }
            }
            catch (Exception exc)
            {
                // A foreign-key conflict, detected by the start of the SQL Server message, turns
                // into a friendly "cannot delete" message and is not logged. All other errors are
                // logged.
                if (exc.Message.StartsWith("The DELETE statement conflicted"))
                {
                    methodReturn.Message = "این سند قابل حذف نمیباشد";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                LogExceptions.LogThis(_className, "Delete", exc, true);
                methodReturn.Message = exc.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Runs the DeleteBuyDocAccount procedure for one document and reports only whether it
        /// threw. No permission check is done here.
        /// </summary>
        public static MethodReturn DeleteDocAccount(Guid headerID)
        {
            MethodReturn methodReturn = new MethodReturn();

            try
            {
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                // The ID is passed to the procedure as a quoted literal inside an EXEC string, not
                // as a SqlParameter.
                var cmd = new SqlCommand("EXEC DeleteBuyDocAccount @BuyDocID = '" + headerID + "'", con);

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }

                cmd.ExecuteScalar();

                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }

                methodReturn.WorkProperly = true;

                return methodReturn;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "DeleteDocAccount", exc, true);
                methodReturn.Message = exc.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Posts every financial consequence of a saved purchase document, in this order: the
        /// payable ledger entry, selected existing cheques, new cheques, cash payment, transfer
        /// payment, and supplier credit. Each item writes its own records. A failure in a cheque
        /// save, cash payment or transfer payment shows a message box and continues with the next
        /// item, so earlier postings stay in place.
        /// </summary>
        private static void InsertMoein(bool isOrder, Guid supplierID, long payble, long PayByCash, long PayByBranch, long payByCredit, Guid fromBranch, Guid buyHeaderDoc, string sequenceDocNumber, DataTable chequeIDs, DataTable bestankarPayOrGetDoc, PayChequeCollection payChequeCollection, DateTime autoDate)
        {
            // Orders carry no money movement, so nothing is posted for them.
            if (isOrder)
            {
                return;
            }

            // Base description shared by all entries, built from the auto sequence number; the
            // cheque, cash and transfer descriptions prefix their own text to it.
            string descriptionMoein = "بابت (سند خرید) به شماره سند خودکار " + sequenceDocNumber;

            if (supplierID != Guid.Empty)
            {
                // The payable amount goes into the first amount argument, with 0 in the second,
                // and is tied to the supplier and this document. Zero or negative totals post
                // nothing.
                if (payble > 0)
                {
                    ValvoTo.Classes.Moein.MoeinClass.Insert(autoDate, descriptionMoein, payble, 0, (int)DBTables.CS, supplierID, (int)DocTypes.BuyDocID, buyHeaderDoc, 0, Guid.Empty, Guid.Empty, false);
                }

                // Cheque handling is skipped for the shared unknown supplier; cash, transfer and
                // credit below still run for it.
                if (supplierID != ValvoTo.Classes.Global.BaseObjects.UnKnownSupplierID)
                {
                    // Each row may name a received customer cheque (GetChequeID), one of our own
                    // returned cheques (PayChequeID), or both. A value that is not a Guid, such as
                    // DBNull, or that is Guid.Empty, counts as absent.
                    if (chequeIDs != null)
                    {
                        for (int i = 0; i < chequeIDs.Rows.Count; i++)
                        {
                            Guid payChequeID = Guid.Empty;
                            Guid getChequeID = Guid.Empty;

                            // The null test alone would pass DBNull; the following is-Guid test is
                            // what filters DBNull values out.
                            if (chequeIDs.Rows[i][ValvoTo.Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()] != null)
                            {
                                if (chequeIDs.Rows[i][ValvoTo.Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()] is Guid)
                                {
                                    if ((Guid)chequeIDs.Rows[i][ValvoTo.Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()] != Guid.Empty)
                                    {
                                        payChequeID = (Guid)chequeIDs.Rows[i][ValvoTo.Forms.Global.PayMethodForm.ChequeFields.PayChequeID.ToString()];
                                    }
                                }
                            }

                            if (chequeIDs.Rows[i][ValvoTo.Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()] != null)
                            {
                                if (chequeIDs.Rows[i][ValvoTo.Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()] is Guid)
                                {
                                    if ((Guid)chequeIDs.Rows[i][ValvoTo.Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()] != Guid.Empty)
                                    {
                                        getChequeID = (Guid)chequeIDs.Rows[i][ValvoTo.Forms.Global.PayMethodForm.ChequeFields.GetChequeID.ToString()];
                                    }
                                }
                            }

                            // Cheque number, registration number and amount are read per cheque
                            // from the cheque tables, not from the document's payByCheque total.
                            string chequeNumber = string.Empty;
                            string chequeDocNumber = string.Empty;
                            long chequeAmount = 0;


                            // Hands a received customer cheque to the supplier: reassigns it,
                            // posts two ledger entries, records history and state, and links it to
                            // this document.
                            if (getChequeID != Guid.Empty)
                            {
                                chequeNumber = GetChequeClass.GetGetCheque_ChequeNumber(getChequeID);
                                chequeDocNumber = GetChequeClass.GetGetCheque_ChequeDocNumber(getChequeID);
                                chequeAmount = GetChequeClass.GetGetCheque_ChequeAmount(getChequeID);

                                string description = " پرداخت چک مشتری به شماره چک " + chequeNumber + "، شماره ثبت " + chequeDocNumber + "، " + descriptionMoein;

                                // The cheque's payee becomes the supplier, and any courier is
                                // cleared to null.
                                GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCSID, supplierID);
                                GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCourier, null);

                                // The state ID is looked up once and reused for both the history
                                // row and the cheque's state update, so the two stay in agreement.
                                Guid stateOfOperation = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);

                                // Supplier side: the cheque amount goes in the second amount
                                // argument, referencing the cheque as the source and this document
                                // as the related one.
                                ValvoTo.Classes.Moein.MoeinClass.Insert(autoDate, description, 0, chequeAmount, (int)DBTables.CS, supplierID, (int)DocTypes.GetChequeDocID, getChequeID, (int)DocTypes.BuyDocID, buyHeaderDoc, Guid.Empty, false);
                                // Counter side: bestankarPayOrGetDoc must hold a row whose
                                // ChequeID matches this cheque and whose BestankarDoc is a Guid.
                                // If no row matches, indexing [0] throws, which ends InsertMoein
                                // and reaches the caller's catch.
                                ValvoTo.Classes.Moein.MoeinClass.Insert(autoDate, descriptionMoein, chequeAmount, 0, (int)DBTables.GetDoc, (Guid)bestankarPayOrGetDoc.Select("ChequeID = '" + getChequeID + "'")[0]["BestankarDoc"], (int)DocTypes.GetChequeDocID, getChequeID, (int)DocTypes.BuyDocID, buyHeaderDoc, Guid.Empty, false);

                                string chequeHistoryDescription = "پرداخت چک به طرف حساب (" + CSClass.GetCSName(supplierID) + ")";

                                // History is written before the state update; both use the same
                                // operation code.
                                ChequeUtilityClass.InsertChequeHistory(getChequeID, stateOfOperation, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari, chequeHistoryDescription);
                                GetChequeClass.UpdateStateAndOperation(getChequeID, stateOfOperation, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);

                                // Link row with Guid.Empty on the pay-cheque side, marking this as
                                // a received cheque.
                                InsertConChequeAndBuyDoc(buyHeaderDoc, Guid.Empty, getChequeID);
                            }

                            // Re-pays one of our own returned cheques to the supplier, mirroring
                            // the received-cheque branch but using PayChequeClass and the PayDoc
                            // table.
                            if (payChequeID != Guid.Empty)
                            {
                                chequeNumber = PayChequeClass.GetPayCheque_ChequeNumber(payChequeID);
                                chequeDocNumber = PayChequeClass.GetPayCheque_ChequeDocNumber(payChequeID);
                                chequeAmount = PayChequeClass.GetPayCheque_ChequeAmount(payChequeID);

                                string description = " پرداخت چک استرداد شده خودمان به شماره چک " + chequeNumber + "، شماره ثبت " + chequeDocNumber + "، " + descriptionMoein;

                                // The returned cheque is reassigned to the supplier, and its
                                // courier is cleared to null.
                                PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CSID, supplierID);
                                PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CourierID, null);

                                // Supplier side, with the cheque amount in the second amount
                                // argument; this pair of entries uses the prefixed description on
                                // both sides.
                                ValvoTo.Classes.Moein.MoeinClass.Insert(autoDate, description, 0, chequeAmount, (int)DBTables.CS, supplierID, (int)DocTypes.PayChequeDocID, payChequeID, (int)DocTypes.BuyDocID, buyHeaderDoc, Guid.Empty, false);
                                // Counter side, taken from the bestankarPayOrGetDoc row for this
                                // cheque; as above, a missing row throws at [0].
                                ValvoTo.Classes.Moein.MoeinClass.Insert(autoDate, description, chequeAmount, 0, (int)DBTables.PayDoc, (Guid)bestankarPayOrGetDoc.Select("ChequeID = '" + payChequeID + "'")[0]["BestankarDoc"], (int)DocTypes.PayChequeDocID, payChequeID, (int)DocTypes.BuyDocID, buyHeaderDoc, Guid.Empty, false);

                                string chequeHistoryDescription = "پرداخت دوباره چک پس از استرداد به طرف حساب (" + CSClass.GetCSName(supplierID) + ")";

                                Guid stateOfOperation = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);

                                ChequeUtilityClass.InsertChequeHistory(payChequeID, stateOfOperation, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman, chequeHistoryDescription);
                                PayChequeClass.UpdateStateAndOperation(payChequeID, stateOfOperation, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);

                                // Link row with Guid.Empty on the get-cheque side.
                                InsertConChequeAndBuyDoc(buyHeaderDoc, payChequeID, Guid.Empty);
                            }
                        }
                    }

                    // New cheques written for this purchase; each is saved first, so that its
                    // generated ID can be used by the ledger entries and the link row.
                    if (payChequeCollection != null)
                    {
                        foreach (PayChequeClass payCheque in payChequeCollection)
                        {
                            // Save returns the new cheque ID in InsertedRowID, which every step in
                            // the success branch depends on.
                            MethodReturn method = payCheque.Save();

                            if (method.WorkProperly)
                            {
                                string chequeNumber = payCheque.ChequeNumber;
                                long chequeAmount = payCheque.Amount;
                                string chequeDocNumber = PayChequeClass.GetPayCheque_ChequeDocNumber(method.InsertedRowID);

                                ChequeUtilityClass.InsertChequeHistory(method.InsertedRowID, ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheck), ChequeUtilityClass.ChequeOperation.PardakhteCheck, "پرداخت چک " + descriptionMoein);

                                string description = " پرداخت چک به شماره چک " + chequeNumber + "، شماره ثبت " + chequeDocNumber + "، " + descriptionMoein;

                                ValvoTo.Classes.Moein.MoeinClass.Insert(autoDate, description, 0, chequeAmount, (int)DBTables.CS, supplierID, (int)DocTypes.PayChequeDocID, method.InsertedRowID, (int)DocTypes.BuyDocID, buyHeaderDoc, Guid.Empty, false);
                                // The counter entry for a new cheque always goes to the fixed
                                // BaseObjects.PayDocCheque record, not to a per-cheque lookup.
                                ValvoTo.Classes.Moein.MoeinClass.Insert(autoDate, description, chequeAmount, 0, (int)DBTables.PayDoc, ValvoTo.Classes.Global.BaseObjects.PayDocCheque, (int)DocTypes.PayChequeDocID, method.InsertedRowID, (int)DocTypes.BuyDocID, buyHeaderDoc, Guid.Empty, false);

                                InsertConChequeAndBuyDoc(buyHeaderDoc, method.InsertedRowID, Guid.Empty);
                            }
                            else
                            {
                                // A failed save is only shown to the user; the loop continues and
                                // the purchase itself remains recorded.
                                MyMessageBox.Show(method.Message, "خطا", MyMessageBoxIcon.Error);
                            }
                        }
                    }
                }

                // Cash payment creates a PayMoney record from the currently selected cash, then a
                // ledger entry that references it. The ledger entry is only written if the payment
                // was saved.
                if (PayByCash > 0)
                {
                    string payMoneyID = string.Empty;
                    // The ref string receives an ID from PayMoneyClass; the code here uses
                    // mr.InsertedRowID instead.
                    MethodReturn mr = PayMoneyClass.Insert(supplierID, Guid.Empty, Guid.Empty, PayByCash, CashClass.SelectedCash, autoDate, descriptionMoein, false, PayByCash, ref payMoneyID);

                    if (mr.WorkProperly)
                    {
                        // The final argument is true here and for the transfer entry, but false
                        // for the payable and cheque entries.
                        ValvoTo.Classes.Moein.MoeinClass.Insert(autoDate, "پرداخت نقدی " + descriptionMoein, 0, PayByCash, (int)DBTables.CS, supplierID, (int)DocTypes.BuyDocID, buyHeaderDoc, (int)DocTypes.PayMoneyDocID, mr.InsertedRowID, Guid.Empty, true);
                    }
                    else
                    {
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                }

                // Transfer payment mirrors the cash branch, using PayOrderClass and the fromBranch
                // account, which is also passed to the ledger entry.
                if (PayByBranch > 0)
                {
                    string payOrderID = string.Empty;
                    // PayOrderClass.Insert takes one more boolean than the cash call; it is passed
                    // as false.
                    MethodReturn mr = PayOrderClass.Insert(supplierID, Guid.Empty, Guid.Empty, PayByBranch, fromBranch, autoDate, descriptionMoein, false, PayByBranch, false, ref payOrderID);

                    if (mr.WorkProperly)
                    {
                        ValvoTo.Classes.Moein.MoeinClass.Insert(autoDate, "پرداخت حواله " + descriptionMoein, 0, PayByBranch, (int)DBTables.CS, supplierID, (int)DocTypes.BuyDocID, buyHeaderDoc, (int)DocTypes.PayOrderDocID, mr.InsertedRowID, fromBranch, true);
                    }
                    else
                    {
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                }

                // The credit portion is posted as used supplier credit; no ledger entry is written
                // here for it.
                if (payByCredit > 0)
                {
                    CSClass.UsedCreditSupplier(supplierID, payByCredit);
                }
            }
        }

        /// <summary>
        /// Writes one cheque-to-purchase link row. Callers pass Guid.Empty for whichever cheque
        /// kind does not apply. Errors are logged and swallowed, so a failed link does not stop the
        /// other postings.
        /// </summary>
        private static void InsertConChequeAndBuyDoc(Guid buyHeaderID, Guid payChequeID, Guid getChequeID)
        {
            try
            {

                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand();
                cmd.Connection = con;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[InsertConChequeAndBuyDocs]";

                // Parameter names come from ConChequeAndBuyDocFields and must match the
                // procedure's parameters.
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.ConChequeAndBuyDocFields.BuyHeaderID.ToString(), buyHeaderID));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.ConChequeAndBuyDocFields.PayChequeID.ToString(), payChequeID));
                cmd.Parameters.Add(new SqlParameter(BuyHeaderDocClass.ConChequeAndBuyDocFields.GetChequeID.ToString(), getChequeID));

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }

                cmd.ExecuteScalar();

                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
            }
            catch (Exception exc)
            {
                // No result is returned, so a caller cannot tell whether the link was written.
                LogExceptions.LogThis(_className, "InsertConChequeAndBuyDoc", exc, true);
            }
        }

        /// <summary>
        /// Returns the highest SequenceDocNumber in the table, or 0 when the table is empty, the
        /// value does not parse, or the query fails.
        /// </summary>
        public static long GetLastAutoDocNumber()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // The query has no filter on IsOrder or account year, so the maximum covers every
                // row in the table.
                SqlDataAdapter da = new SqlDataAdapter("SELECT TOP 1 [" + BuyHeaderDocClass.Fields.SequenceDocNumber.ToString() + "] FROM tblBuyHeaderDocs ORDER BY [" + BuyHeaderDocClass.Fields.SequenceDocNumber.ToString() + "] DESC", con);
                DataTable dt = new DataTable();

                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    long val;
                    // TryParse leaves val at 0 on a null or non-numeric value.
                    long.TryParse(dt.Rows[0][BuyHeaderDocClass.Fields.SequenceDocNumber.ToString()].ToString(), out val);

                    return val;

                }
                else
                {
                    return 0;
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetLastAutoDocNumber", exc, true);
                return 0;
            }
        }

        /// <summary>
        /// Builds a WHERE clause from an optional date range, supplier and good, then runs
        /// GetBuyDocs. With no date, supplier or good filter it returns null without querying.
        /// </summary>
        public static DataSet GetDocWithDetailsBySupplierAndGood(DateTime from, DateTime to, bool? autoDate, bool isOrder, Guid supplierID, Guid goodID)
        {
            try
            {
                // The clause is later embedded inside a quoted @Where literal, so every value
                // quote is doubled. Each fragment ends with one single quote, which the next
                // fragment's leading quote (or the final quote added in GetBuyDocs) turns into a
                // doubled pair.
                string where = string.Empty;

                // A null autoDate means no date filter. True filters on AutoDate and false on
                // ManualDate, covering the whole day from 00:00:00 on `from` to 23:59:59 on `to`.
                if (autoDate.HasValue)
                {
                    if (autoDate.Value)
                    {
                        where += " AND dbo.tblBuyHeaderDocs.AutoDate BETWEEN ''" + from.ToString("yyyy/MM/dd 00:00:00") + "'' AND ''" + to.ToString("yyyy/MM/dd 23:59:59") + "'";
                    }
                    else
                    {
                        where += " AND dbo.tblBuyHeaderDocs.ManualDate BETWEEN ''" + from.ToString("yyyy/MM/dd 00:00:00") + "'' AND ''" + to.ToString("yyyy/MM/dd 23:59:59") + "'";
                    }
                }

                // When the clause is still empty, the fragment starts without the extra quote,
                // because there is no earlier trailing quote to close.
                if (supplierID != Guid.Empty)
                {
                    if (where.Length == 0)
                    {
                        where += " AND tblBuyHeaderDocs.SupplierID = ''" + supplierID.ToString() + "'";
                    }
                    else
                    {
                        where += "' AND tblBuyHeaderDocs.SupplierID = ''" + supplierID.ToString() + "'";
                    }
                }

                // The good filter refers to tblBuyDetailDocs, which GetBuyDocs signals to the
                // procedure through its @Good flag.
                if (goodID != Guid.Empty)
                {
                    if (where.Length == 0)
                    {
                        where += " AND tblBuyDetailDocs.GoodID = ''" + goodID.ToString() + "'";
                    }
                    else
                    {
                        where += "' AND tblBuyDetailDocs.GoodID = ''" + goodID.ToString() + "'";
                    }
                }

                // At least one filter is required. The leading " AND" (4 characters) is stripped
                // and replaced by WHERE, and the IsOrder filter is appended last.
                if (where.Length > 4)
                {
                    if (where.StartsWith(" AND"))
                    {
                        where = where.Substring(4, where.Length - 4);
                        where = " WHERE " + where + "' AND dbo.tblBuyHeaderDocs.IsOrder = ''" + isOrder.ToString() + "'";
                        // Example: supplier S only gives " WHERE tblBuyHeaderDocs.SupplierID =
                        // ''S'' AND dbo.tblBuyHeaderDocs.IsOrder = ''True'", closed by GetBuyDocs.
                        return GetBuyDocs(where, goodID);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // Nothing to filter, so no query is run and the caller receives null, the same
                    // as on an error.
                    return null;
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDocWithDetailsBySupplierAndGood", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Runs GetBuyDocWithDetailsByDate with a ready-made WHERE clause and returns its result
        /// sets; returns null without permission or on error.
        /// </summary>
        public static DataSet GetBuyDocs(string where, Guid goodID)
        {
            try
            {
                bool goods = false;

                // The @Good flag is true only when a specific good is filtered on.
                if (goodID != Guid.Empty)
                {
                    goods = true;
                }

                // Permission is checked here, so every caller that goes through GetBuyDocs is
                // gated by select permission.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // The where text must already have its inner quotes doubled and end with a single
                // quote; the "''" added after it closes the last value and the literal. The
                // procedure receives the clause with single quotes restored.
                SqlDataAdapter da = new SqlDataAdapter("EXEC GetBuyDocWithDetailsByDate @Where = '" + where + "'', @Good = '" + goods.ToString() + "'", con);
                DataSet ds = new DataSet();

                da.Fill(ds);

                return ds;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetBuyDocs", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Fetches one document with its details by HeaderID, through the same procedure and
        /// permission gate as the filtered search.
        /// </summary>
        public static DataSet GetDocWithDetails(Guid headerID)
        {
            try
            {
                // Example: HeaderID H becomes the literal ' WHERE dbo.tblBuyHeaderDocs.HeaderID =
                // ''H''', which the procedure reads as HeaderID = 'H'.
                return GetBuyDocs(" WHERE dbo.tblBuyHeaderDocs.HeaderID = ''" + headerID + "'", Guid.Empty);
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDocByDateWithDetails", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the result sets of the GetByDocLog procedure for one header, or null on error;
        /// no permission check is done.
        /// </summary>
        public static DataSet GetLogs(Guid headerID)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("EXEC GetByDocLog @HeaderID = '" + headerID + "'", con);
                DataSet ds = new DataSet();

                da.Fill(ds);

                return ds;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetLogs", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Returns every column of one header row; the table is empty when the ID matches nothing,
        /// and null is returned on error.
        /// </summary>
        public static DataTable GetHeader(Guid headerID)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblBuyHeaderDocs WHERE [" + BuyHeaderDocClass.Fields.HeaderID.ToString() + "] = '" + headerID + "'", con);
                DataTable dt = new DataTable();

                da.Fill(dt);

                return dt;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetHeader", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Finds a document by its sequence or manual number within orders or documents, then loads
        /// it through the HeaderID overload.
        /// </summary>
        public static DataSet GetDocWithDetails(long docNumber, bool autoDocNumber, bool isOrder)
        {
            try
            {
                // Checked here and again inside GetBuyDocs, so a user without permission gets null
                // before the lookup runs.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                string where;

                
                // autoDocNumber chooses between SequenceDocNumber and ManualDocNumber. The IsOrder
                // match keeps orders and documents apart even when they share a number.
                if (autoDocNumber)
                {
                    where = "SELECT [" + BuyHeaderDocClass.Fields.HeaderID.ToString() + "] FROM  tblBuyHeaderDocs WHERE [" + BuyHeaderDocClass.Fields.SequenceDocNumber.ToString() + "] = '" + docNumber.ToString() + "' AND [" + BuyHeaderDocClass.Fields.IsOrder.ToString() + "] = '" + isOrder.ToString() + "'";
                }
                else
                {
                    where = "SELECT [" + BuyHeaderDocClass.Fields.HeaderID.ToString() + "] FROM  tblBuyHeaderDocs WHERE [" + BuyHeaderDocClass.Fields.ManualDocNumber.ToString() + "] = '" + docNumber.ToString() + "' AND [" + BuyHeaderDocClass.Fields.IsOrder.ToString() + "] = '" + isOrder.ToString() + "'";
                }

                SqlDataAdapter da = new SqlDataAdapter(where, con);
                DataTable dt = new DataTable();

                da.Fill(dt);

                // When several headers share the number, the first returned row is used; the query
                // has no ORDER BY, so which one comes first is not fixed by this code.
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][BuyHeaderDocClass.Fields.HeaderID.ToString()] is Guid)
                    {
                        // Hands off to the Guid overload, which builds the WHERE clause and
                        // applies the select permission again.
                        return GetDocWithDetails((Guid)dt.Rows[0][BuyHeaderDocClass.Fields.HeaderID.ToString()]);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDocByDateWithDetails", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Maps a sequence number to its HeaderID without an IsOrder filter. Returns Guid.Empty
        /// when nothing matches or the query fails.
        /// </summary>
        public static Guid GetDocHeaderID(long sequenceNumber)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT [" + BuyHeaderDocClass.Fields.HeaderID.ToString() + "] FROM tblBuyHeaderDocs WHERE [" + BuyHeaderDocClass.Fields.SequenceDocNumber.ToString() + "] = '" + sequenceNumber.ToString() + "'", con);
                DataTable dt = new DataTable();

                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    // The direct cast assumes the column is a uniqueidentifier; a DBNull here
                    // throws and ends in the Guid.Empty return of the catch.
                    return (Guid)dt.Rows[0][0];
                }
                else
                {
                    return Guid.Empty;
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDocHeaderID", exc, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Reads the stored cash-payment amount of one header; returns 0 when the header is
        /// missing, the value does not parse, or an error occurs.
        /// </summary>
        public static long GetByCash(Guid headerDocId)
        {
            try
            {
                DataTable dt = GetHeader(headerDocId);

                if (dt != null && dt.Rows.Count > 0)
                {
                    long val;
                    long.TryParse(dt.Rows[0][BuyHeaderDocClass.Fields.PayByCash.ToString()].ToString(), out val);
                    return val;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetByCash", exc, true);
                return 0;
            }
        }

        /// <summary>
        /// Same as GetByCash, but for the transfer-payment amount.
        /// </summary>
        public static long GetByBranch(Guid headerDocId)
        {
            try
            {
                DataTable dt = GetHeader(headerDocId);

                if (dt != null && dt.Rows.Count > 0)
                {
                    long val;
                    long.TryParse(dt.Rows[0][BuyHeaderDocClass.Fields.PayByBranch.ToString()].ToString(), out val);
                    return val;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetByBranch", exc, true);
                return 0;
            }
        }

        /// <summary>
        /// Returns the cheque link rows written by InsertConChequeAndBuyDoc for one header; null on
        /// error.
        /// </summary>
        public static DataTable GetCheques(Guid headerID)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblConChequeAndBuyDocs WHERE [" + BuyHeaderDocClass.ConChequeAndBuyDocFields.BuyHeaderID.ToString() + "] = '" + headerID + "'", con);
                DataTable dt = new DataTable();

                da.Fill(dt);

                return dt;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetCheques", exc, true);
                return null;

            }
        }

        /// <summary>
        /// Binds a header/detail DataSet to the grid as a master/detail view. Unless a saved layout
        /// already exists, it hides all columns and then shows a chosen set in fixed order with
        /// captions and number formats. Any exception ends the method silently.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataSet ds, bool showChequeColumn, bool showCheckBoxs, bool checkPermission)
        {
            try
            {
                // When permission is checked and denied, the grid is hidden and the notice label
                // shown; otherwise they are set the other way round. With checkPermission false,
                // neither control's visibility is changed.
                if (checkPermission)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                    {
                        lblNotPermissionForUsers.Visible = true;
                        extendedGridEXView1.Visible = false;
                        return;
                    }
                    else
                    {
                        lblNotPermissionForUsers.Visible = false;
                        extendedGridEXView1.Visible = true;
                    }
                }

                // Both the header table and the detail table are required; otherwise the grid is
                // cleared and left empty.
                if (ds == null || ds.Tables.Count < 2)
                {
                    extendedGridEXView1.MainGridEX.DataSource = null;
                    extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                    return;
                }

                DataRelation relBuyHeaderBuyDetail;
                DataTable PRTable = ds.Tables[0];

                // Adds the PayMethodText and ShowCheque columns that the layout below shows.
                BuyHeaderDocClass.SetPayMethodText(ref PRTable);

                // Adds a Select column set to false on every row and makes the grid editable. The
                // DataSet must not already contain this column, or adding it throws and the catch
                // ends the method.
                if (showCheckBoxs)
                {
                    PRTable.Columns.Add("Select", typeof(bool));

                    for (int i = 0; i < PRTable.Rows.Count; i++)
                    {
                        PRTable.Rows[i]["Select"] = false;
                    }

                    extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
                }

                DataTable SRTable = ds.Tables[1];

                // Detail decimal columns become double before binding.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref SRTable);

                // "Table" and "Table1" are the default names that DataAdapter.Fill gives the first
                // two result sets. The relation "dr1" links header HeaderID to detail HeaderDocID,
                // and SetDataSource below uses that name to show details as children.
                relBuyHeaderBuyDetail = new DataRelation("dr1", ds.Tables["Table"].Columns[BuyHeaderDocClass.Fields.HeaderID.ToString()], ds.Tables["Table1"].Columns[BuyDetailDocClass.Fields.HeaderDocID.ToString()]);
                ds.Relations.Add(relBuyHeaderBuyDetail);

                extendedGridEXView1.ShowTimeInDateTimeColumns = ValvoTo.Classes.Global.GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = ValvoTo.Classes.Global.GlobalSettingsClass.SelectedPrinter;
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                // The grid is first reset to an empty source so its structure is rebuilt from the
                // new DataSet before binding.
                extendedGridEXView1.SetDataSource(ds, "Table", "dr1", true);

                // Column setup runs only when no layout is applied yet, so a loaded layout keeps
                // its own columns, order and widths.
                if (!extendedGridEXView1.LayoutIsSet)
                {
                    if (extendedGridEXView1.MainGridEX.RootTable != null)
                    {
                        foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                        {
                            // Integer columns are aligned Far and, except for the two
                            // document-number columns, shown with thousands separators, so 1234567
                            // appears as 1,234,567.
                            if (column.Type == typeof(long) || column.Type == typeof(int))
                            {
                                column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;

                                if (column.Key != BuyHeaderDocClass.Fields.SequenceDocNumber.ToString() && column.Key != BuyHeaderDocClass.Fields.ManualDocNumber.ToString())
                                {
                                    if (column.Key != BuyHeaderDocClass.Fields.SequenceDocNumber.ToString())
                                    {
                                        column.FormatMode = Janus.Windows.GridEX.FormatMode.Automatic;
                                        column.FormatString = "{0:#,#}";
                                    }
                                }
                            }

                            // Every header column starts hidden, and only the columns named below
                            // become visible.
                            column.Visible = false;

                            if (showCheckBoxs && column.Key != "Select")
                            {
                                column.Selectable = false;
                            }
                        }

                        // position advances only for columns that exist. For example, with
                        // checkboxes and a Returned column, Select takes 0, Returned 1 and
                        // ManualDocNumber 2; without them, ManualDocNumber takes 0.
                        int position = 0;

                        // Each block below follows the same pattern: if the column exists, set its
                        // caption, place it at the next position, and make it visible.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["Select"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Caption = "انتخاب";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["Returned"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Returned"].Caption = "مرجوع شده";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Returned"].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Returned"].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ManualDocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ManualDocNumber.ToString()].Caption = "شماره سند دستی";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ManualDocNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ManualDocNumber.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ManualDate.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ManualDate.ToString()].Caption = "تاریخ دستی";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ManualDate.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ManualDate.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.SequenceDocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.SequenceDocNumber.ToString()].Caption = "شماره سند خودکار";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.SequenceDocNumber.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.SequenceDocNumber.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.AutoDate.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.AutoDate.ToString()].Caption = "تاریخ خودکار";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.AutoDate.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.AutoDate.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["EditDate"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["EditDate"].Caption = "تاریخ ویرایش";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["EditDate"].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["EditDate"].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.CS.CSClass.Fields.FullName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.CS.CSClass.Fields.FullName.ToString()].Caption = "تامین کننده";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.CS.CSClass.Fields.FullName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.CS.CSClass.Fields.FullName.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.CS.MarketerClass.Fields.LName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.CS.MarketerClass.Fields.LName.ToString()].Caption = "بازاریاب";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.CS.MarketerClass.Fields.LName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.CS.MarketerClass.Fields.LName.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalPrice.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalPrice.ToString()].Caption = "جمع کل";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalPrice.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalPrice.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalDiscount.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalDiscount.ToString()].Caption = "جمع تخفیف";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalDiscount.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalDiscount.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalTax.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalTax.ToString()].Caption = "جمع مالیات و عوارض";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalTax.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.TotalTax.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Outlay.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Outlay.ToString()].Caption = "هزینه";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Outlay.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Outlay.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Payble.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Payble.ToString()].Caption = "قابل پرداخت";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Payble.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Payble.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.PayMethodText.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.PayMethodText.ToString()].Caption = "نحوه پرداخت";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.PayMethodText.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.PayMethodText.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Caption = "انبار";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Description.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Description.ToString()].Caption = "توضیحات";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Description.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.Description.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Caption = "صندوق";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.Users.UsersClass.Fields.UserName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.Users.UsersClass.Fields.UserName.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                            position++;
                        }

                        // The cheque link column is shown only when the caller asks for it; it is
                        // rendered as a link, and its text is filled only for rows with a cheque
                        // payment.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ShowCheque.ToString()] != null & showChequeColumn)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ShowCheque.ToString()].Caption = "مشاهده چک (ها)";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ShowCheque.ToString()].Position = position;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ShowCheque.ToString()].Visible = true;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ShowCheque.ToString()].ColumnType = ColumnType.Link;
                            position++;
                        }

                        // The detail child table gets the same treatment: numeric formatting,
                        // everything hidden, and a fixed visible set whose positions restart at 0.
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                        {
                            foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                            {
                                if (column.Type == typeof(long) || column.Type == typeof(int))
                                {
                                    column.FormatMode = Janus.Windows.GridEX.FormatMode.Automatic;
                                    column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                                    column.FormatString = "{0:#,#}";
                                }

                                column.Visible = false;
                            }

                            // Detail column positions are counted separately from the header
                            // columns.
                            position = 0;

                            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Returned"] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Returned"].Caption = "مرجوع شده";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Returned"].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Returned"].Visible = true;
                                position++;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Group.Fields.GroupName.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Group.Fields.GroupName.ToString()].Caption = "گروه کالا";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Group.Fields.GroupName.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Group.Fields.GroupName.ToString()].Visible = true;
                                position++;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Good.Fields.GoodCode.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Good.Fields.GoodCode.ToString()].Caption = "کد کالا";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Good.Fields.GoodCode.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Good.Fields.GoodCode.ToString()].Width = 100;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Good.Fields.GoodCode.ToString()].Visible = true;
                                position++;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Good.Fields.GoodName.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Good.Fields.GoodName.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Good.Fields.GoodName.ToString()].Width = 200;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[ValvoTo.Classes.Goods.Good.Fields.GoodName.ToString()].Visible = true;
                                position++;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.UnitPrice.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.UnitPrice.ToString()].Caption = "قیمت واحد";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.UnitPrice.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.UnitPrice.ToString()].Visible = true;
                                position++;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Count.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Count.ToString()].Caption = "تعداد";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Count.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Count.ToString()].Visible = true;
                                position++;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Discount.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Discount.ToString()].Caption = "تخفیف";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Discount.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Discount.ToString()].Visible = true;
                                position++;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Tax.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Tax.ToString()].Caption = "مالیات و عوارض";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Tax.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.Tax.ToString()].Visible = true;
                                position++;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.TotalPrice.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.TotalPrice.ToString()].Caption = "جمع کل";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.TotalPrice.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.TotalPrice.ToString()].Visible = true;
                                position++;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.IsGift.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.IsGift.ToString()].Caption = "هدیه";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.IsGift.ToString()].Position = position;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyDetailDocClass.Fields.IsGift.ToString()].Visible = true;
                                position++;
                            }
                        }

                        // Columns are sized to their displayed cells and headers after visibility
                        // is set, so hidden columns do not affect the result.
                        extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                        extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DiplayedCellsAndHeader;
                        extendedGridEXView1.MainGridEX.AutoSizeColumns();

                        // Rows are sorted by manual document number. The width set here comes
                        // after the auto-size, so it overrides the auto-sized width for that
                        // column.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ManualDocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ManualDocNumber.ToString()]);
                            extendedGridEXView1.MainGridEX.RootTable.Columns[BuyHeaderDocClass.Fields.ManualDocNumber.ToString()].Width = 120;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds PayMethodText and ShowCheque columns if missing and fills them for each row from
        /// the row's four payment amounts and the source cash and bank names. A null table is
        /// ignored.
        /// </summary>
        public static void SetPayMethodText(ref DataTable dt)
        {
            try
            {
                if (dt == null)
                {
                    return;
                }

                // Held true only while the rows are processed; the finally block resets it, even
                // when an exception occurs.
                CheckUserPermission.FromApplication = true;

                // The column checks make repeated calls on the same table add nothing new;
                // existing values are simply overwritten.
                if (dt.Columns[BuyHeaderDocClass.Fields.PayMethodText.ToString()] == null)
                {
                    dt.Columns.Add(BuyHeaderDocClass.Fields.PayMethodText.ToString(), typeof(string));
                }

                if (dt.Columns[BuyHeaderDocClass.Fields.ShowCheque.ToString()] == null)
                {
                    dt.Columns.Add(BuyHeaderDocClass.Fields.ShowCheque.ToString(), typeof(string));
                }

                // Each row must have FromCashName and AccountNumber columns. If either is missing,
                // the exception is logged, and rows already processed keep their text.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string fromCashName = dt.Rows[i]["FromCashName"].ToString();
                    string fromBankName = dt.Rows[i]["AccountNumber"].ToString();

                    long payByCash;
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.PayByCash.ToString()].ToString(), out payByCash);

                    long payByBranch;
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.PayByBranch.ToString()].ToString(), out payByBranch);

                    long payByCheque;
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.PayByCheque.ToString()].ToString(), out payByCheque);

                    long payByCredit;
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.PayByCredit.ToString()].ToString(), out payByCredit);

                    // ShowCheque text is set only when the cheque amount is positive; other rows
                    // keep DBNull, so their link cell stays empty.
                    if (payByCheque > 0)
                    {
                        dt.Rows[i][BuyHeaderDocClass.Fields.ShowCheque.ToString()] = "مشاهده چک (ها)";    
                    }

                    // Amounts that are DBNull or non-numeric reach GetPayMethodText as 0 through
                    // TryParse.
                    string payMethodText = ValvoToUtilityClass.GetPayMethodText(payByCash, payByBranch, payByCheque, payByCredit, fromCashName, fromBankName, 0);
                    dt.Rows[i][BuyHeaderDocClass.Fields.PayMethodText.ToString()] = payMethodText;
                }

                return;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "SetPayMethodText", exc, true);
                return;
            }
            finally
            {
                // Restores the default flag value on every exit path, including the early return
                // and the catch.
                CheckUserPermission.FromApplication = false;
            }
        }

        /// <summary>
        /// Runs the ReportBuyDetail procedure with date bounds, filters and group/property strings,
        /// and returns its result sets, or null on error.
        /// </summary>
        public static DataSet BuyDetailReport(DateTime dateFrom, int hourFrom, int minuteFrom, DateTime dateTo, int hourTo, int minuteTo, bool withDate, bool autoDate, Guid cashID, Guid userID, Guid supplierID, Guid selectedGoodID, string groups, string props)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = 999999999;
                cmd.Connection = con;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[ReportBuyDetail]";
                // The hour and minute are padded to two digits and become literal text in the
                // format. For example, hourFrom 9 and minuteFrom 5 give "yyyy/MM/dd 09:05", so the
                // bound reads like 2024/03/07 09:05.
                cmd.Parameters.Add(new SqlParameter("DateFrom", dateFrom.ToString("yyyy/MM/dd " + hourFrom.ToString().PadLeft(2, '0') + ":" + minuteFrom.ToString().PadLeft(2, '0'))));
                cmd.Parameters.Add(new SqlParameter("DateTo", dateTo.ToString("yyyy/MM/dd " + hourTo.ToString().PadLeft(2, '0') + ":" + minuteTo.ToString().PadLeft(2, '0'))));
                cmd.Parameters.Add(new SqlParameter("WithDate", withDate));
                cmd.Parameters.Add(new SqlParameter("AutoDate", autoDate));
                cmd.Parameters.Add(new SqlParameter("CashID", cashID));
                cmd.Parameters.Add(new SqlParameter("UserID", userID));
                cmd.Parameters.Add(new SqlParameter("SupplierID", supplierID));
                cmd.Parameters.Add(new SqlParameter("SelectedGoodID", selectedGoodID));
                cmd.Parameters.Add(new SqlParameter("Groups", groups));
                cmd.Parameters.Add(new SqlParameter("Props", props));
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();

                // The adapter opens and closes the connection itself, so no explicit Open or Close
                // is needed here.
                da.Fill(ds);

                return ds;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("BuyHeaderDocClass", "BuyDetailReport", exc, true);
                return null;
            }
        }
    }
}
