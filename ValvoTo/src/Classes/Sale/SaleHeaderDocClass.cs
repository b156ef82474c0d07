using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using ValvoTo.Classes.Global;
using ExtendedGridEX;
using ValvoTo.UserControls.Sale;
using ValvoTo.Classes.Cash;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Money;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ValvoTo.Classes.Sale
{
    public class SaleHeaderDocClass
    {
        /// <summary>
        /// Used as the class name in the LogExceptions.LogThis calls here, except in
        /// DocIsForThisCash and MainSaleReport, which pass the class name as a literal.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.SaleHeaderDoc.ToString();

        /// <summary>
        /// Member names double as column names, stored-procedure parameter names and DataTable
        /// column keys through ToString(), so renaming a member changes the SQL text and the
        /// columns the grid and report code look up. GetMethodText and ShowCheque are columns added
        /// in memory by SetGetMethodText, and Payble is computed inside the SELECT statements, so
        /// none of these three is sent to a procedure.
        /// </summary>
        public enum Fields
        {
            HeaderID, InvoiceNumber, SequenceDocNumber, CashID, CustomerID, TotalPrice, TotalDiscount,
            TotalTax, Decrease, Increase, Date, UserID, Description, AccountYearID, IsOrder, Payble,
            ShowCheque, GetByCashID, GetByBranchID, GetByCash, GetByBranch, GetByCredit, GetByCheque, GetMethodText,
            GetByDiscount, DiscountGoneToAccount, GetByExteraBranchID, GetByExteraBranch, GiftCount, FromEShop, UpdateByCashID
        }

        /// <summary>
        /// Only the member names are used, as the parameter names of InsertConChequeAndSaleDocs and
        /// as the filter column in GetCheques, so the explicit starting value of 1 does not reach
        /// any query here.
        /// </summary>
        public enum ConChequeAndSaleDocFields
        {
            SaleDocID = 1, GetChequeID
        }

        /// <summary>
        /// Section label passed to CheckUserPermission.CheckPermission for invoice insert, update,
        /// delete and select checks; order checks in Insert, Update and CheckCount pass
        /// _sectionNameOrder instead.
        /// </summary>
        private const string _sectionName = "سند فروش";
        private const string _sectionNameOrder = "سفارش فروش";

        /// <summary>
        /// Static event, so a subscriber stays attached for the life of the process unless it
        /// unsubscribes; OnSaleDocRemoved is the only place that raises it.
        /// </summary>
        public static event SaleDocRemovedEventHandler saleDocRemoved;

        /// <summary>
        /// Saves a sale header through InsertSaleHeaderDoc and returns the new HeaderID in
        /// InsertedRowID, the invoice number in lastInvoiceNumber and the sequence document number
        /// in lastDocNumber. dtDetails is only checked for emptiness and passed to CheckCount here;
        /// this method sends none of its rows to the procedure. The getBy* amounts describe how the
        /// payable amount was received (cash, bank branch, extra branch, credit, cheque, discount
        /// account), each with its target ID where one applies.
        /// </summary>
        public static MethodReturn Insert(Guid customerID, long totalPrice, long totalDiscount, long totalTax, long decrease, long increase, string description,
                                                DataTable dtDetails, bool isOrder, ref long lastInvoiceNumber, ref long lastDocNumber, Guid courierID,
                                                Guid getByCashID, Guid getByBranchID, Guid getByExteraBranchID, long getByCash, long getByBranch, long getByExteraBranch, long getByCredit,
            long getByCheque, long getByDiscount, long discountGoneToAccount)
        {
            var ret = new MethodReturn();
            try
            {
                // A null or empty detail table returns at once with a message, before any
                // permission prompt or database work.
                if (dtDetails == null || dtDetails.Rows.Count == 0)
                {
                    ret.Message = "کالایی برای ثبت وجود ندارد";
                    return ret;
                }
                // Invoices need the SaleHeaderDoc insert right and a stock check, while orders
                // need only the SaleOrderDoc insert right, so orders can be saved for goods that
                // are not in stock.
                if (!isOrder)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowInsert, _sectionName))
                    {
                        ret.WorkProperly = false;
                        return ret;
                    }
                    // Passing null and false makes CheckCount test the full count of every line,
                    // because there is no earlier version of the document to subtract.
                    var tempRet = CheckCount(dtDetails, null, false);
                    if (!tempRet.WorkProperly)
                    {
                        ret = tempRet;
                        return ret;
                    }
                }
                else
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleOrderDoc, UserAllowsEnum.AllowInsert, _sectionNameOrder))
                    {
                        ret.WorkProperly = false;
                        return ret;
                    }
                }
                // This connection serves both the server-time query and the stored procedure, so
                // the invoice number is computed from the same server the document is written to.
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                if (connection.State != ConnectionState.Open) connection.Open();
                // The invoice number is derived from the database server's clock rather than the
                // workstation's, so all cash desks agree on when a day, week, month or year has
                // rolled over.
                var curDateTableAdapter = new SqlDataAdapter("SELECT GETDATE() AS CurrentDate", connection);
                var curDateTable = new DataTable();
                curDateTableAdapter.Fill(curDateTable);
                // lastInvoiceNumber is overwritten here, before the procedure runs, so the caller
                // sees the new number even when the insert later fails or throws.
                lastInvoiceNumber = GetInvoiceNumber(curDateTable);
                var command = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertSaleHeaderDoc]"
                };
                command.Parameters.Add(new SqlParameter(Fields.InvoiceNumber.ToString(), lastInvoiceNumber));
                command.Parameters.Add(new SqlParameter(Fields.CustomerID.ToString(), customerID));
                command.Parameters.Add(new SqlParameter(Fields.TotalPrice.ToString(), totalPrice));
                command.Parameters.Add(new SqlParameter(Fields.TotalDiscount.ToString(), totalDiscount));
                command.Parameters.Add(new SqlParameter(Fields.TotalTax.ToString(), totalTax));
                command.Parameters.Add(new SqlParameter(Fields.Decrease.ToString(), decrease));
                command.Parameters.Add(new SqlParameter(Fields.Increase.ToString(), increase));
                command.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                command.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // The cash is always the currently selected cash desk and the account year the
                // selected one; neither can be chosen by the caller.
                command.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), CashClass.SelectedCash));
                command.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                command.Parameters.Add(new SqlParameter(Fields.IsOrder.ToString(), isOrder));
                command.Parameters.Add(new SqlParameter(Fields.GetByCashID.ToString(), getByCashID));
                command.Parameters.Add(new SqlParameter(Fields.GetByBranchID.ToString(), getByBranchID));
                command.Parameters.Add(new SqlParameter(Fields.GetByExteraBranchID.ToString(), getByExteraBranchID));
                command.Parameters.Add(new SqlParameter(Fields.GetByCash.ToString(), getByCash));
                command.Parameters.Add(new SqlParameter(Fields.GetByBranch.ToString(), getByBranch));
                command.Parameters.Add(new SqlParameter(Fields.GetByExteraBranch.ToString(), getByExteraBranch));
                command.Parameters.Add(new SqlParameter(Fields.GetByCredit.ToString(), getByCredit));
                command.Parameters.Add(new SqlParameter(Fields.GetByCheque.ToString(), getByCheque));
                command.Parameters.Add(new SqlParameter(Fields.GetByDiscount.ToString(), getByDiscount));
                command.Parameters.Add(new SqlParameter(Courier.CourierClass.Fields.CourierID.ToString(), courierID));
                command.Parameters.Add(new SqlParameter(Fields.DiscountGoneToAccount.ToString(), discountGoneToAccount));
                // The new document's GUID comes back through this output parameter, and
                // SavedDocNumber below returns the sequence number assigned by the procedure.
                var savedDocID = command.Parameters.Add(Fields.HeaderID.ToString(), SqlDbType.UniqueIdentifier);
                savedDocID.Direction = ParameterDirection.Output;
                var savedDocNumber = command.Parameters.Add("SavedDocNumber", SqlDbType.BigInt);
                savedDocNumber.Direction = ParameterDirection.Output;
                var error = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;
                // The procedures here signal failure by returning -1 and put the reason in the
                // Error output; any other return value, including 0, counts as success.
                var spReturnValue = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturnValue.Direction = ParameterDirection.ReturnValue;
                command.ExecuteNonQuery();
                // If the return value is missing, WorkProperly keeps whatever MethodReturn's
                // constructor gave it and no message is set.
                if (spReturnValue.Value != null)
                {
                    int spReturnVal;
                    int.TryParse(spReturnValue.Value.ToString(), out spReturnVal);
                    if (spReturnVal == -1)
                    {
                        if (error.Value != null)
                            ret.Message = error.Value.ToString();
                        ret.WorkProperly = false;
                    }
                    else
                    {
                        // The IDs are only copied when HeaderID came back as a real Guid; a
                        // success return without it still sets WorkProperly to true but leaves
                        // InsertedRowID and lastDocNumber unchanged.
                        if (savedDocID.Value is Guid && savedDocNumber.Value != null)
                        {
                            ret.InsertedRowID = (Guid)savedDocID.Value;
                            long.TryParse(savedDocNumber.Value.ToString(), out lastDocNumber);
                            // With CSAutoGroupBySale on, the customer's last sale amount sent to
                            // the center server is the full totalPrice; otherwise it is the
                            // discountGoneToAccount amount.
                            if (CenterServerClass.CSAutoGroupBySale)
                                CenterServerClass.InsertLastSaleAmount(customerID, totalPrice);
                            else
                                CenterServerClass.InsertLastSaleAmount(customerID, discountGoneToAccount);
                        }
                        ret.WorkProperly = true;
                    }
                }
                // The connection is only closed on the normal path; the catch block below does not
                // close it.
                if (connection.State != ConnectionState.Closed) connection.Close();
                return ret;
            }
            catch (Exception exc)
            {
                // Any exception, including a failure to open the connection, is logged and turned
                // into WorkProperly = false with the exception text as the message.
                LogExceptions.LogThis(_className, "Insert", exc, true);
                ret.WorkProperly = false;
                ret.Message = exc.Message;
                return ret;
            }
        }

        /// <summary>
        /// Checks each detail row against stock through CheckGoodCountsForSale and stops at the
        /// first row that fails, returning that row's error. When isEdit is true and
        /// dtDetailsBeforEdit is given, only the increase over the earlier count of the same good
        /// is checked. The returned MethodReturn is the freshly constructed one unless a check
        /// fails, so success relies on the constructor's WorkProperly value.
        /// </summary>
        public static MethodReturn CheckCount(DataTable dtDetails, DataTable dtDetailsBeforEdit, bool isEdit)
        {
            var ret = new MethodReturn();
            var connection = new SqlConnection(DataBaseClass.ConnectionString);
            if (connection.State != ConnectionState.Open) connection.Open();
            for (var i = 0; i < dtDetails.Rows.Count; i++)
            {
                // Rows whose GoodID is not a Guid, for example empty grid rows or DBNull, skip the
                // stock check and instead require the SaleOrderDoc insert right.
                if (dtDetails.Rows[i]["GoodID"] is Guid)
                {
                    var goodID = (Guid)dtDetails.Rows[i]["GoodID"];
                    var storeID = Guid.Empty;
                    if (dtDetails.Rows[i]["StoreID"] is Guid)
                        storeID = (Guid)dtDetails.Rows[i]["StoreID"];
                    // With more than two stores defined every line must name its store; with two
                    // or fewer an empty StoreID is passed on as Guid.Empty and the procedure
                    // decides which store to use.
                    if (Store.StoreClass.GetStoreCount() > 2 && storeID == Guid.Empty)
                    {
                        ret.Message = @"انبار کالای (" + dtDetails.Rows[i]["GoodName"] + @") نا مشخص است";
                        ret.WorkProperly = false;
                        return ret;
                    }
                    decimal count;
                    // A Count that does not parse becomes 0, which makes the row skip the stock
                    // check below.
                    decimal.TryParse(dtDetails.Rows[i]["Count"].ToString(), out count);
                    decimal countBeforeEdit = 0;
                    // Earlier counts are looked up by GoodID only, so if the same good appears on
                    // several lines the first earlier line found is used for each of them.
                    if (isEdit && dtDetailsBeforEdit != null)
                    {
                        var tempRow = dtDetailsBeforEdit.Select(SaleUserControl.GridColumnsName.GoodID + @" = '" + goodID + @"'");
                        if (tempRow.Length > 0)
                            decimal.TryParse(tempRow[0][SaleUserControl.GridColumnsName.Count.ToString()].ToString(), out countBeforeEdit);
                        else
                            countBeforeEdit = 0;
                    }
                    // For example, a good sold as 5 before the edit and 8 now is checked for 3
                    // more units; lowered to 4 it becomes -1 and no check runs.
                    count -= countBeforeEdit;
                    // Counts of zero or less never reach the database, so removed or reduced lines
                    // are not checked at all.
                    if (count > 0)
                    {
                        var command = new SqlCommand
                        {
                            CommandTimeout = 999999999,
                            Connection = connection,
                            CommandType = CommandType.StoredProcedure,
                            CommandText = "[dbo].[CheckGoodCountsForSale]"
                        };
                        command.Parameters.Add(new SqlParameter("GoodID", goodID));
                        command.Parameters.Add(new SqlParameter("Count", count));
                        command.Parameters.Add(new SqlParameter("StoreID", storeID));
                        var error = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                        error.Direction = ParameterDirection.Output;
                        var spReturnValue = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                        spReturnValue.Direction = ParameterDirection.ReturnValue;
                        command.ExecuteNonQuery();
                        if (spReturnValue.Value != null)
                        {
                            int spReturnVal;
                            int.TryParse(spReturnValue.Value.ToString(), out spReturnVal);
                            // A good made from a bill of materials does not fail on -1;
                            // GetStoreCount is called for it and the loop moves on to the next
                            // row.
                            if (spReturnVal == -1)
                            {
                                if (Goods.Good.IsBOMGood(goodID))
                                {
                                    // The store of the selected cash desk is used, falling back to
                                    // BaseObjects.SaleStoreID when that cash has no store.
                                    var store = CashClass.GetStoreOfACash(CashClass.SelectedCash);
                                    if (store == Guid.Empty)
                                        store = BaseObjects.SaleStoreID;
                                    Goods.Good.GetStoreCount(goodID, store);
                                }
                                else
                                {
                                    // For ordinary goods the procedure's Error text becomes the
                                    // message and the whole check ends here, leaving the
                                    // connection open.
                                    if (error.Value != null)
                                        ret.Message = error.Value.ToString();
                                    ret.WorkProperly = false;
                                    return ret;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A failed permission check returns with WorkProperly false and no message, so
                    // the caller shows nothing unless CheckPermission reports it itself.
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleOrderDoc, UserAllowsEnum.AllowInsert, _sectionNameOrder))
                    {
                        ret.WorkProperly = false;
                        return ret;
                    }
                }
            }
            // Reached only when every row passed; early returns above leave the connection to be
            // closed by garbage collection.
            if (connection.State != ConnectionState.Closed) connection.Close();
            return ret;
        }

        /// <summary>
        /// Rewrites an existing header through UpdateSaleHeaderDoc and returns the new invoice and
        /// sequence numbers through the ref parameters. The order matters: permissions, then the
        /// stock check (only when isEdit is false), then removal of the old detail lines and of any
        /// courier record, and only then the header procedure. updateDate is passed through to the
        /// procedure as UpdateDate.
        /// </summary>
        public static MethodReturn Update(Guid headerID, Guid customerID, long totalPrice, long totalDiscount, long totalTax, long decrease, long increase, string description,
                                        DataTable dtDetails, bool isOrder, ref long invoiceNumber, ref long docNumber, Guid courierID,
                                        Guid getByCashID, Guid getByBranchID, long getByCash, long getByBranch, long getByCredit, long getByCheque,
                                        long getByDiscount, long discountGoneToAccount, bool isEdit, bool updateDate)
        {
            var ret = new MethodReturn();
            try
            {
                if (dtDetails == null || dtDetails.Rows.Count == 0)
                {
                    ret.Message = "کالایی برای ثبت وجود ندارد";
                    return ret;
                }
                // Opened before the permission checks, so returns on a failed check leave it open.
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                if (connection.State != ConnectionState.Open) connection.Open();
                if (!isOrder)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowUpdate, _sectionName))
                    {
                        ret.WorkProperly = false;
                        return ret;
                    }
                    // With isEdit true the stock check is skipped here; callers that edit are
                    // expected to handle stock through their own path, such as DeleteInvoice with
                    // isEdit.
                    if (!isEdit)
                    {
                        var tempRet = CheckCount(dtDetails, null, false);
                        if (!tempRet.WorkProperly)
                        {
                            ret = tempRet;
                            return ret;
                        }
                    }
                }
                else
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleOrderDoc, UserAllowsEnum.AllowUpdate, _sectionNameOrder))
                    {
                        ret.WorkProperly = false;
                        return ret;
                    }
                }
                // All old detail lines are deleted before the header procedure runs, so if
                // DeleteAllDetails fails the header is left untouched and its result is returned
                // as is.
                ret = SaleDetailDocClass.DeleteAllDetails(headerID);
                if (!ret.WorkProperly)
                    return ret;
                long totalDocAmount = 0;
                // A sale linked to a courier has its courier document removed and the courier's
                // credit for totalDocAmount given back; the new courierID is then passed to the
                // procedure.
                var prevCourierID = GetCourierID(headerID, ref totalDocAmount);
                if (prevCourierID != Guid.Empty)
                    Courier.CourierDocsClass.DeleteAndGetBackCredit(prevCourierID, headerID, totalDocAmount);
                var command = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateSaleHeaderDoc]"
                };
                command.Parameters.Add(new SqlParameter(Fields.HeaderID.ToString(), headerID));
                command.Parameters.Add(new SqlParameter(Fields.CustomerID.ToString(), customerID));
                command.Parameters.Add(new SqlParameter(Fields.TotalPrice.ToString(), totalPrice));
                command.Parameters.Add(new SqlParameter(Fields.TotalDiscount.ToString(), totalDiscount));
                command.Parameters.Add(new SqlParameter(Fields.TotalTax.ToString(), totalTax));
                command.Parameters.Add(new SqlParameter(Fields.Decrease.ToString(), decrease));
                command.Parameters.Add(new SqlParameter(Fields.Increase.ToString(), increase));
                command.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                command.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                command.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                command.Parameters.Add(new SqlParameter(Fields.IsOrder.ToString(), isOrder));
                command.Parameters.Add(new SqlParameter(Fields.GetByCashID.ToString(), getByCashID));
                command.Parameters.Add(new SqlParameter(Fields.GetByBranchID.ToString(), getByBranchID));
                command.Parameters.Add(new SqlParameter(Fields.GetByCash.ToString(), getByCash));
                command.Parameters.Add(new SqlParameter(Fields.GetByBranch.ToString(), getByBranch));
                command.Parameters.Add(new SqlParameter(Fields.GetByCredit.ToString(), getByCredit));
                command.Parameters.Add(new SqlParameter(Fields.GetByCheque.ToString(), getByCheque));
                command.Parameters.Add(new SqlParameter(Fields.GetByDiscount.ToString(), getByDiscount));
                command.Parameters.Add(new SqlParameter(Courier.CourierClass.Fields.CourierID.ToString(), courierID));
                command.Parameters.Add(new SqlParameter(Fields.DiscountGoneToAccount.ToString(), discountGoneToAccount));
                // Unlike Insert, the cash desk that made the edit is recorded separately as
                // UpdateByCashID, while CashID is not sent at all.
                command.Parameters.Add(new SqlParameter("UpdateDate", updateDate));
                command.Parameters.Add(new SqlParameter(Fields.UpdateByCashID.ToString(), CashClass.SelectedCash));
                // Despite the variable name, this output carries the invoice number, which is
                // parsed into invoiceNumber below.
                var savedDocID = command.Parameters.Add("InvoiceDocNumber", SqlDbType.BigInt);
                savedDocID.Direction = ParameterDirection.Output;
                var savedDocNumber = command.Parameters.Add("SavedDocNumber", SqlDbType.BigInt);
                savedDocNumber.Direction = ParameterDirection.Output;
                var error = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;
                var spReturnValue = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturnValue.Direction = ParameterDirection.ReturnValue;
                command.ExecuteNonQuery();
                if (spReturnValue.Value != null)
                {
                    int spReturnVal;
                    int.TryParse(spReturnValue.Value.ToString(), out spReturnVal);
                    if (spReturnVal == -1)
                    {
                        if (error.Value != null)
                            ret.Message = error.Value.ToString();
                        ret.WorkProperly = false;
                    }
                    else
                    {
                        // Both outputs must be non-null for the ref values to change; DBNull
                        // passes this test, and then TryParse sets the ref values to 0.
                        if (savedDocNumber.Value != null && savedDocID.Value != null)
                        {
                            ret.InsertedRowID = headerID;
                            long.TryParse(savedDocNumber.Value.ToString(), out docNumber);
                            long.TryParse(savedDocID.Value.ToString(), out invoiceNumber);
                        }
                        ret.WorkProperly = true;
                    }
                }
                if (connection.State != ConnectionState.Closed) connection.Close();
                // The removal event fires after the procedure ran whether it reported success or
                // -1, so listeners refresh after any completed attempt; exceptions skip it.
                OnSaleDocRemoved();
                return ret;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "Update", exc, true);
                ret.WorkProperly = false;
                ret.Message = exc.Message;
                return ret;
            }
        }

        /// <summary>
        /// Overwrites the cash amount and the receiving cash ID of one header with a plain UPDATE.
        /// Errors are only logged, so the caller cannot tell whether the row changed, and an
        /// unknown headerID changes nothing without any error.
        /// </summary>
        public static void UpdateGetByCash(Guid headerID, long amount, Guid selectedCash)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand("UPDATE tblSaleHeaderDocs SET [" + Fields.GetByCash + "] = '" + amount + "', [" + Fields.GetByCashID + "] = '" + selectedCash + "' WHERE [" + Fields.HeaderID + "] = '" + headerID + "'",
                                             connection);
                if (connection.State != ConnectionState.Open) connection.Open();
                command.ExecuteScalar();
                if (connection.State != ConnectionState.Closed) connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "UpdateGetByCash", exc, true);
            }
        }
        /// <summary>
        /// Sets the cheque amount on the header and then links the cheque to the sale; the link is
        /// only made when the UPDATE did not throw, because both sit in the same try block.
        /// </summary>
        public static void UpdateGetByCheque(Guid headerID, long amount, Guid getChequeID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand("UPDATE tblSaleHeaderDocs SET [" + Fields.GetByCheque + "] = '" + amount + "' WHERE [" + Fields.HeaderID + "] = '" + headerID + "'",
                                             connection);
                if (connection.State != ConnectionState.Open) connection.Open();
                command.ExecuteScalar();
                if (connection.State != ConnectionState.Closed) connection.Close();
                // Runs after the connection is closed, since InsertConChequeAndSaleDoc opens its
                // own connection.
                InsertConChequeAndSaleDoc(headerID, getChequeID);
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "UpdateGetByCheque", exc, true);
            }
        }

        /// <summary>
        /// Overwrites TotalDiscount with amount; the figure replaces the earlier discount rather
        /// than adding to it.
        /// </summary>
        public static void UpdateDiscount(Guid headerID, long amount)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand("UPDATE tblSaleHeaderDocs SET [" + Fields.TotalDiscount + "] = '" + amount + "' WHERE [" + Fields.HeaderID + "] = '" + headerID + "'",
                                             connection);
                if (connection.State != ConnectionState.Open) connection.Open();
                command.ExecuteScalar();
                if (connection.State != ConnectionState.Closed) connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "UpdateDiscount", exc, true);
            }
        }

        /// <summary>
        /// Overwrites GetByCredit with amount; like the other single-field updates, failures are
        /// only logged.
        /// </summary>
        public static void UpdateCredit(Guid headerID, long amount)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand("UPDATE tblSaleHeaderDocs SET [" + Fields.GetByCredit + "] = '" + amount + "' WHERE [" + Fields.HeaderID + "] = '" + headerID + "'",
                                             connection);
                if (connection.State != ConnectionState.Open) connection.Open();
                command.ExecuteScalar();
                if (connection.State != ConnectionState.Closed) connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "UpdateCredit", exc, true);
            }
        }

        /// <summary>
        /// Adds one row linking a sale document to a received cheque through
        /// InsertConChequeAndSaleDocs; GetCheques later reads these rows and DeleteInvoice warns
        /// when any exist.
        /// </summary>
        public static void InsertConChequeAndSaleDoc(Guid saleDocID, Guid getChequeID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var insertCommand = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertConChequeAndSaleDocs]",
                    Parameters =
                                        {
                                            new SqlParameter(ConChequeAndSaleDocFields.SaleDocID.ToString(), saleDocID), 
                                            new SqlParameter(ConChequeAndSaleDocFields.GetChequeID.ToString(), getChequeID)
                                        }
                };
                if (connection.State != ConnectionState.Open) connection.Open();
                insertCommand.ExecuteScalar();
                if (connection.State != ConnectionState.Closed) connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "InsertConChequeAndSaleDoc", exc, true);
            }
        }

        /// <summary>
        /// حذف سفارش فروش
        /// </summary>
        /// <param name="headerID"></param>
        /// <returns></returns>
        public static MethodReturn DeleteOrder(Guid headerID)
        {
            // Deletes a sale order: the courier record is reversed first, then the detail lines,
            // then any prepayment through DeletePreGet, and the header row last, so nothing
            // references the header when it is deleted.
            var ret = new MethodReturn();
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleOrderDoc, UserAllowsEnum.AllowDelete, _sectionName))
            {
                ret.WorkProperly = false;
                return ret;
            }
            try
            {
                // totalDocAmount is filled by GetCourierID and is only meaningful when a courier
                // ID comes back.
                long totalDocAmount = 0;
                var prevCourierID = GetCourierID(headerID, ref totalDocAmount);
                if (prevCourierID != Guid.Empty)
                    Courier.CourierDocsClass.DeleteAndGetBackCredit(prevCourierID, headerID, totalDocAmount);
                // If deleting the details fails, the header and prepayment are kept and that
                // failure result is returned.
                ret = SaleDetailDocClass.DeleteAllDetails(headerID);
                if (ret.WorkProperly)
                {
                    // Prepayment amounts are taken off the cash and bank balances and their
                    // records deleted before the header goes.
                    DeletePreGet(headerID);
                    var connection = new SqlConnection(DataBaseClass.ConnectionString);
                    var deleteCommand = new SqlCommand("DELETE tblSaleHeaderDocs WHERE [" + Fields.HeaderID + "] = '" + headerID + "'",
                                                       connection);
                    if (connection.State != ConnectionState.Open) connection.Open();
                    deleteCommand.ExecuteScalar();
                    if (connection.State != ConnectionState.Closed) connection.Close();
                    ret.WorkProperly = true;
                    return ret;
                }
                OnSaleDocRemoved();
                return ret;
            }
            catch (Exception exc)
            {
                // A foreign-key conflict raised by SQL Server starts with this text, and it is
                // turned into a fixed message without being logged; other exceptions are logged
                // with their own text.
                if (exc.Message.StartsWith("The DELETE statement conflicted"))
                {
                    ret.Message = "این سند قابل حذف نمیباشد";
                    ret.WorkProperly = false;
                    return ret;
                }
                LogExceptions.LogThis(_className, "Delete", exc, true);
                ret.Message = exc.Message;
                ret.WorkProperly = false;
                return ret;
            }
        }

        /// <summary>
        /// Reverses a sale invoice. deleteHeader true removes it for good, with an archive copy and
        /// refund payment documents; false keeps the header row for an edit. isEdit true checks the
        /// update right instead of the delete right and skips the return of goods to the store.
        /// askQuestion true warns when the invoice was paid into another cash desk's cash document.
        /// </summary>
        public static MethodReturn DeleteInvoice(Guid headerID, bool deleteHeader, bool isEdit, bool askQuestion)
        {
            var ret = new MethodReturn();
            // Set only when the user is asked about another cash desk's invoice; the finally block
            // then re-checks the cash amount whatever the outcome.
            var callCheckAmount = false;
            // Plain deletion needs the delete right and an edit needs the update right, so a user
            // with only one of them can do only that one operation.
            if (!isEdit && !CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowDelete, _sectionName))
            {
                ret.WorkProperly = false;
                return ret;
            }
            if (isEdit && !CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowUpdate, _sectionName))
            {
                ret.WorkProperly = false;
                return ret;
            }
            try
            {
                // DocIsForThisCash returns true on any lookup problem, so the question is asked
                // only when a linked cash document is found and differs from the current one.
                if (askQuestion && !DocIsForThisCash(headerID))
                {
                    callCheckAmount = true;
                    if (MyMessageBox.Show("این فاکتور مربوط به صندوق شما نمیباشد در صورت ادامه عملیات امکان ناهماهنگی بین موجودی واقعی و موجودی در حال نمایش در سیستم وجود دارد، آیا ادامه میدهید؟ ", "فاکتور فروش",
                                                        MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question, true) == DialogResult.No)
                    {
                        if (deleteHeader)
                            ret.Message = "عملیات حذف لغو شد";
                        else
                            ret.Message = "عملیات ویرایش لغو شد";
                        ret.WorkProperly = false;
                        return ret;
                    }
                }
                // An invoice whose cash document is already closed cannot be deleted or edited;
                // GetCashDocID returns Guid.Empty when no cash document is linked, and what
                // CashDocIsClosed does with that decides whether the invoice may go on.
                if (CashDocClass.CashDocIsClosed(GetCashDocID(headerID)))
                {
                    ret.WorkProperly = false;
                    ret.Message = "سند صندوق مربوط به این فاکتور بسته شده و شما مجاز به حذف آن نیستید";
                    return ret;
                }
                // Invoices with any sale return against them are blocked, because the return
                // documents refer to their lines.
                if (SaleReturnHeaderClass.IsReturn(headerID))
                {
                    ret.WorkProperly = false;
                    ret.Message = "این فاکتور مرجوع شده و امکان حذف آن وجود ندارد";
                    return ret;
                }
                // Cheques are only warned about, not reversed; the user has to fix them by hand
                // after the operation.
                var dtCheques = GetCheques(headerID);
                if (dtCheques != null && dtCheques.Rows.Count > 0)
                {
                    MyMessageBox.Show("این فاکتور با چک پرداخت شده است لطفا پس از ویرایش در صورت لزوم چک(های) مربوط به این فاکتور را ویرایش نمایید      ", "هشدار", MyMessageBoxIcon.Warning);
                }
                // The courier document is reversed before the document is reloaded, so this
                // happens even when a later step fails and returns.
                long totalDocAmount = 0;
                var prevCourierID = GetCourierID(headerID, ref totalDocAmount);
                if (prevCourierID != Guid.Empty)
                    Courier.CourierDocsClass.DeleteAndGetBackCredit(prevCourierID, headerID, totalDocAmount);
                // The header and detail tables come from GetDocWithDetails, which also returns
                // null when the user lacks the select right, so such users stop here with the
                // retrieval message.
                var dtDocs = GetDocWithDetails(headerID);
                if (dtDocs == null || dtDocs.Tables.Count < 2)
                {
                    ret.Message = "بازیابی سند با مشکل متوقف شد";
                    ret.WorkProperly = false;
                    return ret;
                }
                var dtHeader = dtDocs.Tables[0];
                var dtDetails = dtDocs.Tables[1];
                // The sequence number goes into the description of every store, ledger and archive
                // entry made below, so they can be traced back to this invoice.
                var sequenceNumber = dtHeader.Rows[0][Fields.SequenceDocNumber.ToString()].ToString();
                var desc = "حذف فاکتور فروش (" + sequenceNumber + @")";
                if (!deleteHeader)
                    desc = "ویرایش فاکتور فروش  (" + sequenceNumber + @")";
                // For a delete or a non-edit call, sold goods are returned to the current cash
                // desk's store through a new store entry document; edits skip this block.
                if (dtDetails != null && !isEdit)
                {
                    // The store entry header is created once, and every detail line below is added
                    // under its InsertedRowID.
                    var retStoreEnterGoodHeaderDoc = Store.StoreEnterGoodHeaderDoc.Insert(CashClass.GetStoreOfCurrentCash(), desc, false, Guid.Empty);
                    if (!retStoreEnterGoodHeaderDoc.WorkProperly)
                    {
                        ret = retStoreEnterGoodHeaderDoc;
                        return ret;
                    }
                    for (var rowIndex = 0; rowIndex < dtDetails.Rows.Count; rowIndex++)
                    {
                        var goodName = dtDetails.Rows[rowIndex]["GoodName"].ToString();
                        var groupID = (Guid)dtDetails.Rows[rowIndex][SaleDetailDocClass.Fields.GoodGroupID.ToString()];
                        var goodID = (Guid)dtDetails.Rows[rowIndex][SaleDetailDocClass.Fields.GoodID.ToString()];
                        var headerDocID = (Guid)dtDetails.Rows[rowIndex][SaleDetailDocClass.Fields.DetailID.ToString()];
                        decimal count;
                        decimal.TryParse(dtDetails.Rows[rowIndex]["Count"].ToString(), out count);
                        // Returned goods are valued at the average buy price as of now, not at the
                        // price they were sold for.
                        var buyPrice = EnterGood.EnterGoodClass.GetAvrageBuyPriceOfGood(goodID, false, DateTime.Now);
                        // Lines with zero or negative count are skipped, so they add nothing to
                        // the store.
                        if (retStoreEnterGoodHeaderDoc.WorkProperly && count > 0)
                        {
                            // The entry line is tied to the store exit line that the sale
                            // produced, found by sale detail ID and good.
                            var storeExitDetailDocID = SaleDetailDocClass.GetStoreExitDetailDocID(headerDocID, goodID);
                            var retInsertDetail = Store.StoreEnterGoodDetailDoc.Insert(retStoreEnterGoodHeaderDoc.InsertedRowID, groupID, goodID, BaseObjects.UnKnownSupplierID, count, buyPrice, CashClass.GetStoreOfCurrentCash(), false, desc, goodName, false, storeExitDetailDocID);
                            if (!retInsertDetail.WorkProperly)
                            {
                                ret = retInsertDetail;
                                OnSaleDocRemoved();
                                return ret;
                            }
                        }
                    }
                }
                // Detail lines are removed only after the goods are back in the store; if this
                // fails, the balances below are not touched and the event still fires.
                ret = SaleDetailDocClass.DeleteAllDetails(headerID);
                if (ret.WorkProperly)
                {
                    if (dtHeader != null && dtHeader.Rows.Count > 0)
                    {
                        long decreaseCash, decreaseBranch, increaseCredit, increaseDiscount;
                        // Each amount that fails to parse becomes 0, and a zero amount skips its
                        // reversal.
                        long.TryParse(dtHeader.Rows[0][Fields.GetByCash.ToString()].ToString(), out decreaseCash);
                        long.TryParse(dtHeader.Rows[0][Fields.GetByBranch.ToString()].ToString(), out decreaseBranch);
                        long.TryParse(dtHeader.Rows[0][Fields.GetByCredit.ToString()].ToString(), out increaseCredit);
                        long.TryParse(dtHeader.Rows[0][Fields.GetByDiscount.ToString()].ToString(), out increaseDiscount);
                        Guid customerID = (Guid)dtHeader.Rows[0][Fields.CustomerID.ToString()];
                        if (decreaseCash > 0)
                        {
                            // Cash is taken back from whichever cash document is currently open
                            // for the cash desk that received the money, not from the cash
                            // document of the original sale.
                            var openCashDocID = CashDocClass.GetOpenCashDocID((Guid)dtHeader.Rows[0][Fields.GetByCashID.ToString()]);
                            CashDocClass.DecreaseAmount(decreaseCash, openCashDocID);
                        }
                        if (decreaseBranch > 0)
                        {
                            var branchID = (Guid)dtHeader.Rows[0][Fields.GetByBranchID.ToString()];
                            Bank_Branch_Cheque.BranchClass.DecreaseAmount(decreaseBranch, branchID);
                        }
                        // Credit used for the invoice is given back to the customer, so edits and
                        // deletes both restore the credit before the new figures are saved.
                        if (increaseCredit > 0)
                        {
                            CS.CSClass.ReturnCustomerCredit(customerID, increaseCredit);
                        }
                    }
                    var connection = new SqlConnection(DataBaseClass.ConnectionString);
                    // DeleteSaleHeaderDocGet removes the received-payment records of the header
                    // for both deletes and edits.
                    var deleteGetByCommand = new SqlCommand("EXEC DeleteSaleHeaderDocGet @HeaderID = '" + headerID + "'", connection);
                    if (connection.State != ConnectionState.Open) connection.Open();
                    deleteGetByCommand.ExecuteNonQuery();
                    // Only real deletions are archived, through InsertSaleDeleteOrCopy with isCopy
                    // false; edits keep the header and leave the archive untouched here.
                    if (dtHeader != null && dtHeader.Rows.Count > 0 && deleteHeader)
                       InsertSaleDeleteOrCopy(dtHeader, dtDetails, false);
                    // Refund payment documents for cash and bank amounts are written only on
                    // deletion.
                    if (deleteHeader)
                        InsertDifferentGetDocs(dtHeader);
                    if (dtHeader != null)
                    {
                        var desc2 = "بابت حذف سند فروش به شماره ";
                        // A deletion files the ledger entry under SaleDeletedDoc and an edit under
                        // SaleDocID; in both cases any discount that went to the customer's
                        // account is reversed with a credit entry of the same size.
                        int docTypeID = (int)DocTypes.SaleDeletedDoc;
                        if (!deleteHeader)
                        {
                            desc2 = "بابت ویرایش سند فروش به شماره ";
                            docTypeID = (int)DocTypes.SaleDocID;
                        }
                        long discountGoneToAccount;
                        long.TryParse(dtHeader.Rows[0][Fields.DiscountGoneToAccount.ToString()].ToString(), out discountGoneToAccount);
                        if (discountGoneToAccount > 0)
                            Moein.MoeinClass.Insert(ValvoToUtilityClass.GetServerDateTime(), desc2 + dtHeader.Rows[0][Fields.SequenceDocNumber.ToString()], 0, discountGoneToAccount, (int)DBTables.CSDiscount,
                                (Guid)dtHeader.Rows[0][Fields.CustomerID.ToString()], docTypeID, headerID, 0, Guid.Empty, Guid.Empty);
                    }
                    if (deleteHeader)
                    {
                        // The three statements must run in this order: the link is first copied
                        // into SaleDeletedDoc, then cleared from SaleDocID, and only then is the
                        // header deleted. Clearing first would make the copy find no rows.
                        var updateMoeinCommand = new SqlCommand("UPDATE dbo.tblConMoeinConsAndDocs SET SaleDeletedDoc = SaleDocID WHERE SaleDocID = '" + headerID + "'", connection);
                        var updateCommand = new SqlCommand("UPDATE dbo.tblConMoeinConsAndDocs SET SaleDocID = NULL WHERE SaleDocID = '" + headerID + "'", connection);
                        var deleteCommand = new SqlCommand("DELETE tblSaleHeaderDocs WHERE [" + Fields.HeaderID + "] = '" + headerID + "'", connection);
                        if (connection.State != ConnectionState.Open) connection.Open();
                        updateMoeinCommand.ExecuteNonQuery();
                        updateCommand.ExecuteNonQuery();
                        deleteCommand.ExecuteScalar();
                        if (connection.State != ConnectionState.Closed) connection.Close();
                    }
                    ret.WorkProperly = true;
                    OnSaleDocRemoved();
                    // After a deletion the customer's total sale is resent to the center server,
                    // except for the regular and kiosk customers, whose totals are not tracked
                    // there.
                    if (deleteHeader && GlobalSettingsClass.IsConnectToCenterServer && dtHeader != null && dtHeader.Rows.Count > 0)
                    {
                        var customerID = (Guid)dtHeader.Rows[0][Fields.CustomerID.ToString()];
                        if (customerID != BaseObjects.RegularCustomerID && customerID != BaseObjects.KioskCustomerID)
                            CenterServerClass.InsertCSTotalSale((Guid)dtHeader.Rows[0][Fields.CustomerID.ToString()], true);
                    }
                    return ret;
                }
                OnSaleDocRemoved();
                return ret;
            }
            catch (Exception exc)
            {
                if (exc.Message.StartsWith("The DELETE statement conflicted"))
                {
                    ret.Message = "این سند قابل حذف نمیباشد";
                    ret.WorkProperly = false;
                    return ret;
                }
                LogExceptions.LogThis(_className, "DeleteInvoice", exc, true);
                ret.Message = exc.Message;
                ret.WorkProperly = false;
                return ret;
            }
            finally
            {
                // Runs after every exit, including returns and exceptions, whenever the user was
                // asked about another cash desk's invoice.
                if (callCheckAmount)
                    ValvoToUtilityClass.CheckCashAmount();
            }
        }

        /// <summary>
        /// For a deleted invoice, writes a payment document and a ledger entry for each positive
        /// amount that had been received in cash, through a bank branch or through an extra bank
        /// branch. Reads only row 0 of dtHeader, and IDs that fail to parse become Guid.Empty.
        /// </summary>
        private static void InsertDifferentGetDocs(DataTable dtHeader)
        {
            var sequenceNumber = dtHeader.Rows[0][Fields.SequenceDocNumber.ToString()].ToString();
            Guid headerID;
            Guid.TryParse(dtHeader.Rows[0][Fields.HeaderID.ToString()].ToString(), out headerID);
            Guid customerID;
            Guid.TryParse(dtHeader.Rows[0][Fields.CustomerID.ToString()].ToString(), out customerID);
            Guid getCashID;
            Guid.TryParse(dtHeader.Rows[0][Fields.GetByCashID.ToString()].ToString(), out getCashID);
            long getByCash;
            long.TryParse(dtHeader.Rows[0][Fields.GetByCash.ToString()].ToString(), out getByCash);
            Guid getBankBranchID;
            Guid.TryParse(dtHeader.Rows[0][Fields.GetByBranchID.ToString()].ToString(), out getBankBranchID);
            long getByBranch;
            long.TryParse(dtHeader.Rows[0][Fields.GetByBranch.ToString()].ToString(), out getByBranch);
            Guid getByExteraBranchID;
            Guid.TryParse(dtHeader.Rows[0][Fields.GetByExteraBranchID.ToString()].ToString(), out getByExteraBranchID);
            long getByExteraBranch;
            long.TryParse(dtHeader.Rows[0][Fields.GetByExteraBranch.ToString()].ToString(), out getByExteraBranch);
            // All three payment documents share this description and the same payDocNumber
            // variable, so after the call it holds the number from the last payment written.
            var desc = "پرداخت بابت حذف فاکتور فروش به شماره سند " + sequenceNumber;
            var payDocNumber = string.Empty;
            if (getByCash > 0)
            {
                // Money paid back in cash goes through PayMoneyClass, while bank amounts below go
                // through PayOrderClass; each is matched by a ledger entry under SaleDeletedDoc on
                // the debit side of the account it came from.
                Money.PayMoneyClass.Insert(customerID, Guid.Empty, Guid.Empty, getByCash, getCashID, DateTime.Now, desc, false, 0, ref payDocNumber);
                Moein.MoeinClass.Insert(desc, getByCash, 0, (int)DBTables.Cash, getCashID, (int)DocTypes.SaleDeletedDoc, headerID, 0, Guid.Empty, Guid.Empty);
            }
            if (getByBranch > 0)
            {
                Order.PayOrderClass.Insert(customerID, Guid.Empty, Guid.Empty, getByBranch, getBankBranchID, DateTime.Now, desc, false, 0, false, ref payDocNumber);
                Moein.MoeinClass.Insert(desc, getByBranch, 0, (int)DBTables.BankBranch, getBankBranchID, (int)DocTypes.SaleDeletedDoc, headerID, 0, Guid.Empty, Guid.Empty);
            }
            if (getByExteraBranch > 0)
            {
                Order.PayOrderClass.Insert(customerID, Guid.Empty, Guid.Empty, getByExteraBranch, getByExteraBranchID, DateTime.Now, desc, false, 0, false, ref payDocNumber);
                Moein.MoeinClass.Insert(desc, getByExteraBranch, 0, (int)DBTables.BankBranch, getByExteraBranchID, (int)DocTypes.SaleDeletedDoc, headerID, 0, Guid.Empty, Guid.Empty);
            }
        }

        /// <summary>
        /// Follows the ledger link from the sale to its GetMoney document and compares that
        /// document's CashDocID with CashDocClass.CurrentCashDocID. Returns false only when a Guid
        /// cash document ID is found and differs; a missing link, missing column, DBNull or
        /// exception all give true.
        /// </summary>
        public static bool DocIsForThisCash(Guid headerID)
        {
            try
            {
                var getMoneyDocID = GetGetMoneyDocID(headerID);
                if (getMoneyDocID != Guid.Empty)
                {
                    var dtGetMoney = GetMoneyClass.GetGetMoney(getMoneyDocID);
                    if (dtGetMoney != null && dtGetMoney.Rows.Count > 0)
                    {
                        if (dtGetMoney.Columns[GetMoneyClass.Fields.CashDocID.ToString()] != null)
                        {
                            if (dtGetMoney.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()] is Guid)
                            {
                                var cashDocID = (Guid)dtGetMoney.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()];
                                if (CashDocClass.CurrentCashDocID != cashDocID)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("SaleHeaderDocClass", "DocIsForThisCash", exc, true);
                // On failure the invoice is treated as belonging to this cash, so DeleteInvoice
                // goes on without asking the user.
                return true;
            }
        }

        /// <summary>
        /// Same lookup path as DocIsForThisCash, but returns the linked cash document ID itself, or
        /// Guid.Empty at any missing step; unlike that method, exceptions are not caught here.
        /// </summary>
        public static Guid GetCashDocID(Guid headerID)
        {
            var getMoneyDocID = GetGetMoneyDocID(headerID);
            if (getMoneyDocID != Guid.Empty)
            {
                var dtGetMoney = GetMoneyClass.GetGetMoney(getMoneyDocID);
                if (dtGetMoney != null && dtGetMoney.Rows.Count > 0)
                {
                    if (dtGetMoney.Columns[GetMoneyClass.Fields.CashDocID.ToString()] != null)
                    {
                        if (dtGetMoney.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()] is Guid)
                        {
                            return (Guid)dtGetMoney.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()];
                        }
                    }
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Archives one header row and its detail lines into the deleted-document tables; isCopy
        /// distinguishes copies kept from edits (read by GetEditedDocs) from deletions. dtHeader
        /// must carry the joined columns FullName, UserName, CashName, GetByCashName and the
        /// account numbers, as produced by GetDocWithDetails.
        /// </summary>
        public static void InsertSaleDeleteOrCopy(DataTable dtHeader, DataTable dtDetails, bool isCopy)
        {
            // The header table is copied so that the GetMethodText and ShowCheque columns added by
            // SetGetMethodText do not change the caller's table.
            var dtHeaderTemp = dtHeader.Copy();
            SetGetMethodText(dtHeaderTemp);
            var docID = (Guid)dtHeaderTemp.Rows[0][Fields.HeaderID.ToString()];
            var sequenceNumber = dtHeaderTemp.Rows[0][Fields.SequenceDocNumber.ToString()].ToString();
            var invoiceNumber = dtHeaderTemp.Rows[0][Fields.InvoiceNumber.ToString()].ToString();
            // All values are read from row 0 only and stored as text, so the archive keeps the
            // values as they were formatted at the time of deletion.
            var customerName = dtHeaderTemp.Rows[0][CS.CSClass.Fields.FullName.ToString()].ToString();
            var totalPrice = dtHeaderTemp.Rows[0][Fields.TotalPrice.ToString()].ToString();
            var totalDiscount = dtHeaderTemp.Rows[0][Fields.TotalDiscount.ToString()].ToString();
            var totalTax = dtHeaderTemp.Rows[0][Fields.TotalTax.ToString()].ToString();
            var decrease = dtHeaderTemp.Rows[0][Fields.Decrease.ToString()].ToString();
            var increase = dtHeaderTemp.Rows[0][Fields.Increase.ToString()].ToString();
            var userName = dtHeaderTemp.Rows[0][Users.UsersClass.Fields.UserName.ToString()].ToString();
            var description = dtHeaderTemp.Rows[0][Fields.Description.ToString()].ToString();
            var cashName = dtHeaderTemp.Rows[0][CashClass.Fields.CashName.ToString()].ToString();
            var getByString = dtHeaderTemp.Rows[0][Fields.GetMethodText.ToString()].ToString();
            var payble = dtHeaderTemp.Rows[0][Fields.Payble.ToString()].ToString();
            bool isOrder;
            bool.TryParse(dtHeaderTemp.Rows[0][Fields.IsOrder.ToString()].ToString(), out isOrder);
            // The archive header gets its own ID, returned in InsertedRowID, which becomes the
            // parent of the archived detail lines below.
            var ret = SaleDeletedHeaderDocClass.Insert(docID, sequenceNumber, invoiceNumber, customerName, totalPrice, totalDiscount, totalTax,
                decrease, increase, userName, description, cashName, getByString, payble, isCopy, isOrder);
            // Detail lines are archived only when the header archive succeeded; failures of single
            // detail inserts are not checked.
            if (ret.WorkProperly && dtDetails != null)
            {
                for (var i = 0; i < dtDetails.Rows.Count; i++)
                {
                    // DetailID and GoodID are cast directly, so a DBNull in either column throws
                    // out of this method to its caller.
                    var detailID = (Guid)dtDetails.Rows[i][SaleDetailDocClass.Fields.DetailID.ToString()];
                    var goodID = (Guid)dtDetails.Rows[i][SaleDetailDocClass.Fields.GoodID.ToString()];
                    var groupName = dtDetails.Rows[i]["GroupName"].ToString();
                    var goodName = dtDetails.Rows[i]["GoodName"].ToString();
                    var unitPrice = dtDetails.Rows[i][SaleDetailDocClass.Fields.UnitPrice.ToString()].ToString();
                    var count = dtDetails.Rows[i][SaleDetailDocClass.Fields.Count.ToString()].ToString();
                    var manualDiscount = dtDetails.Rows[i][SaleDetailDocClass.Fields.ManualDiscount.ToString()].ToString();
                    var autoDiscount = dtDetails.Rows[i][SaleDetailDocClass.Fields.AutoDiscount.ToString()].ToString();
                    var tax = dtDetails.Rows[i][SaleDetailDocClass.Fields.TaxAndToll.ToString()].ToString();
                    var totalAmount = dtDetails.Rows[i][SaleDetailDocClass.Fields.TotalPrice.ToString()].ToString();
                    decimal saleCount;
                    decimal.TryParse(count, out saleCount);
                    SaleDeletedDetailDocClass.Insert(detailID, ret.InsertedRowID, groupName, goodID, goodName, unitPrice,
                        saleCount, manualDiscount, autoDiscount, tax, totalAmount);
                }
            }
        }

        /// <summary>
        /// Returns true only when the document exists and its IsOrder value parses as true; a
        /// missing document or an exception gives false.
        /// </summary>
        public static bool DocIsOrder(Guid headerID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("SELECT [" + Fields.IsOrder + "] FROM tblSaleHeaderDocs WHERE [" + Fields.HeaderID + "] = '" + headerID + "'", connection);
                var dt = new DataTable();
                command.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    bool retBool;
                    bool.TryParse(dt.Rows[0][0].ToString(), out retBool);
                    return retBool;
                }
                return false;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "DocIsOrder", exc, true);
                return false;
            }
        }

        /// <summary>
        /// متد برای استخراج صندوقی که فاکتور فروش موقع ثبت به آن صندوق پرداخت شده
        /// </summary>
        /// <param name="headerID">شماره سند فاکتور فروش</param>
        /// <returns></returns>
        private static Guid GetCashID(Guid headerID)
        {
            try
            {
                // Reads the CashID stored on the header; a DBNull value makes the cast throw and
                // the catch returns Guid.Empty.
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand("SELECT CashID FROM tblSaleHeaderDocs WHERE [" + Fields.HeaderID + "] = '" + headerID + "'", connection);
                var adpSaleHeader = new SqlDataAdapter(command);
                adpSaleHeader.SelectCommand.CommandTimeout = 999999999;
                var dtSaleHeader = new DataTable();
                adpSaleHeader.Fill(dtSaleHeader);
                if (dtSaleHeader.Rows.Count > 0)
                    return (Guid)dtSaleHeader.Rows[0][0];
                return Guid.Empty;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetCashID", exc, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Returns the document's Date, falling back to DateTime.Now when no row exists or the
        /// query throws.
        /// </summary>
        public static DateTime GetDateOfDoc(Guid headerDocId)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("SELECT [" + Fields.Date + "] FROM tblSaleHeaderDocs WHERE [" + Fields.HeaderID + "] = '" + headerDocId + "'", connection);
                var dt = new DataTable();
                command.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    DateTime retDate;
                    DateTime.TryParse(dt.Rows[0][0].ToString(), out retDate);
                    return retDate;
                }
                // If a row exists but its date does not parse, TryParse leaves retDate at
                // DateTime.MinValue and that is returned instead of now.
                return DateTime.Now;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDateOfDoc", exc, true);
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Looks up the GetMoney document linked to the sale in tblConMoeinConsAndDocs; when
        /// several links exist, the first row the server returns is used.
        /// </summary>
        private static Guid GetGetMoneyDocID(Guid headerID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("SELECT GetMoneyDocID FROM tblConMoeinConsAndDocs WHERE SaleDocID = '" + headerID + "' AND GetMoneyDocID IS NOT NULL",
                    connection);
                var dt = new DataTable();
                command.Fill(dt);
                if (dt.Rows.Count > 0 && dt.Rows[0][0] is Guid)
                    return (Guid)dt.Rows[0][0];
                return Guid.Empty;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetByCashID", exc, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Returns all header columns for one document plus Payble, or an empty table when the ID
        /// is unknown and null on error.
        /// </summary>
        public static DataTable GetDocHeader(Guid headerID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                // Payble here is TotalPrice - TotalDiscount + TotalTax + Increase + Decrease +
                // DiscountGoneToAccount; for example 100,000 - 5,000 + 9,000 + 2,000 + 0 + 0 =
                // 106,000.
                var command = new SqlDataAdapter("SELECT *, TotalPrice - TotalDiscount + TotalTax + Increase + Decrease + DiscountGoneToAccount AS [Payble] FROM tblSaleHeaderDocs WHERE [" + Fields.HeaderID + "] = '" + headerID + "'", connection);
                var dt = new DataTable();
                command.Fill(dt);
                return dt;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDocHeader", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Maps a sequence document number to its HeaderID; orders and invoices are not told apart,
        /// so if both share the number the first row found wins.
        /// </summary>
        public static Guid GetDocHeaderID(long sequenceNumber)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("SELECT [" + Fields.HeaderID + "] FROM tblSaleHeaderDocs WHERE [" + Fields.SequenceDocNumber + "] = '" + sequenceNumber + "'",
                                                 connection);
                var dt = new DataTable();
                command.Fill(dt);
                if (dt.Rows.Count > 0)
                    return (Guid)dt.Rows[0][0];
                return Guid.Empty;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDocHeaderID", exc, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Returns the newest invoice (IsOrder false) of the selected cash desk by highest sequence
        /// number, with Payble computed without DiscountGoneToAccount.
        /// </summary>
        public static DataTable GetLastDocHeader()
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("SELECT TOP 1 *, TotalPrice - TotalDiscount + TotalTax + Increase + Decrease AS [Payble] FROM tblSaleHeaderDocs WHERE [" + Fields.IsOrder + "] = 'False' AND [" + Fields.CashID + "] = '" + CashClass.SelectedCash + "' ORDER BY " + Fields.SequenceDocNumber + " DESC",
                                                 connection);
                var dt = new DataTable();
                command.Fill(dt);
                return dt;
            }
            catch (Exception exc)
            {
                // The log entry uses the method name GetDocHeader.
                LogExceptions.LogThis(_className, "GetDocHeader", exc, true);
                return null;
            }
        }

        /// <summary>
        /// محاسبه شماره فاکتور جاری
        /// </summary>
        /// <param name="dt">جدولی از زمان سرور</param>
        /// <returns></returns>
        private static long GetInvoiceNumber(DataTable dt)
        {
            // With no server time available the invoice number restarts at 1, regardless of the
            // configured reset value.
            if (dt == null || dt.Rows.Count == 0)
                return 1;
            // A configured reset value of 0 is raised to 1, so invoice numbers never start at 0.
            var resetValue = SaleSettingsClass.ResetSaleInvoiceNumber;
            if (resetValue == 0)
                resetValue = 1;
            var lastSaleHeaderDate = SaleSettingsClass.LastSaleHeaderDocDate;
            // When no earlier sale date is stored, this is the first invoice and it takes the
            // reset value.
            if (lastSaleHeaderDate == null || lastSaleHeaderDate.ToString().Trim() == string.Empty)
                return resetValue;
            var lastSaleHeaderDocNumber = SaleSettingsClass.LastSaleHeaderDocNumber;
            // curDate is the server time and laseDocDate the date of the last saved invoice; both
            // stay DateTime.MinValue if they do not parse.
            var serverDate = dt.Rows[0]["CurrentDate"].ToString();
            DateTime laseDocDate;
            DateTime.TryParse(lastSaleHeaderDate.ToString(), out laseDocDate);
            DateTime curDate;
            DateTime.TryParse(serverDate, out curDate);
            var docPrsDate = string.Empty;
            var curDatePrsDate = string.Empty;
            // docPrsDate receives the Persian form of the server's current date and curDatePrsDate
            // that of the last invoice's date, so curYear and curMonth below describe now and
            // docYear and docMonth describe the last invoice.
            UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref docPrsDate, curDate);
            UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref curDatePrsDate, laseDocDate);
            // Characters 0 to 3 are read as the year and characters 5 and 6 as the month; shorter
            // strings leave the value at 0.
            var curYear = 0;
            if (docPrsDate.Length > 4)
                int.TryParse(docPrsDate.Substring(0, 4), out curYear);
            var curMonth = 0;
            if (docPrsDate.Length > 7)
                int.TryParse(docPrsDate.Substring(5, 2), out curMonth);
            var docYear = 0;
            if (curDatePrsDate.Length > 4)
                int.TryParse(curDatePrsDate.Substring(0, 4), out docYear);
            var docMonth = 0;
            if (curDatePrsDate.Length > 7)
                int.TryParse(curDatePrsDate.Substring(5, 2), out docMonth);
            // Each mode either continues the numbering from LastSaleHeaderDocNumber + 1 or
            // restarts at the reset value once its period has passed since the last invoice.
            switch (SaleSettingsClass.ResetDurationMode)
            {
                // None falls through to the daily rule, so the count still restarts with each new
                // day.
                case SaleSettingsClass.ResetDocNumberDuration.None:
                case SaleSettingsClass.ResetDocNumberDuration.EndOfDay:
                    // Day, month and year are compared separately on the Gregorian dates; for
                    // example, a last invoice on day 14 and a server date on day 15 of the same
                    // month gives the reset value, while the same day gives last number + 1.
                    if (curDate.Day > laseDocDate.Day || curDate.Month > laseDocDate.Month || curDate.Year > laseDocDate.Year)
                        return resetValue;
                    return lastSaleHeaderDocNumber + 1;
                // Restarts when today is the configured first day of the week (GetPastDays
                // returning 0) and the last invoice was on an earlier day of the month, or when
                // the month or year has increased.
                case SaleSettingsClass.ResetDocNumberDuration.EndOfWeek:
                    if ((SaleSettingsClass.GetPastDays(SaleSettingsClass.FirstDayOfWeek,
                                                      curDate.DayOfWeek) == 0 && laseDocDate.Day < curDate.Day) || laseDocDate.Month < curDate.Month || laseDocDate.Year < curDate.Year)
                        return resetValue;
                    return lastSaleHeaderDocNumber + 1;
                // Uses the Persian year and month, so the count restarts at each Persian month;
                // for example, a last invoice in month 3 and a current month of 4 gives the reset
                // value.
                case SaleSettingsClass.ResetDocNumberDuration.EndOfMount:
                    if (curYear > docYear || curMonth > docMonth)
                        return resetValue;
                    return lastSaleHeaderDocNumber + 1;
                // Only a change of Persian year restarts the count; within a year numbering keeps
                // climbing.
                case SaleSettingsClass.ResetDocNumberDuration.EndOfYear:
                    if (curYear > docYear)
                        return resetValue;
                    return lastSaleHeaderDocNumber + 1;
                // Unknown modes always restart at the reset value, so every invoice would get the
                // same number.
                default:
                    return resetValue;
            }
        }

        /// <summary>
        /// Returns a DataSet with the header table first and the detail table second for one
        /// document, or null without the select right or on error.
        /// </summary>
        public static DataSet GetDocWithDetails(Guid headerID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                // The filter is passed as a string literal inside EXEC, so the quotes around the
                // GUID are doubled; the procedure receives the text WHERE
                // tblSaleHeaderDocs.HeaderID = '<guid>' and @Good is the text False.
                var command = new SqlDataAdapter("EXEC GetSaleDocWithDetailsByDate @Where = ' WHERE tblSaleHeaderDocs." + Fields.HeaderID +
                    " = ''" + headerID + "''', @Good = '" + false + "'", connection);
                var dt = new DataSet();
                command.Fill(dt);
                return dt;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDocByDateWithDetails", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Finds a document that did not come from the e-shop by its sequence number and order
        /// flag, then loads it through the GUID overload, which checks the select right a second
        /// time.
        /// </summary>
        public static DataSet GetDocWithDetails(long docNumber, bool isOrder)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter(@"SELECT [" + Fields.HeaderID + "] FROM  tblSaleHeaderDocs WHERE [" + Fields.SequenceDocNumber + @"] = '" + docNumber + @"' AND [" + Fields.IsOrder + "] = '" + isOrder + @"' AND [" + Fields.FromEShop + @"] = 'False'",
                    connection);
                var dt = new DataTable();
                command.Fill(dt);
                if (dt.Rows.Count > 0 && dt.Rows[0][Fields.HeaderID.ToString()] is Guid)
                {
                    return GetDocWithDetails((Guid)dt.Rows[0][Fields.HeaderID.ToString()]);
                }
                return null;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDocByDateWithDetails", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Same as the previous overload but only for documents with FromEShop true, so one
        /// sequence number can name both an e-shop and a local document.
        /// </summary>
        public static DataSet GetDocWithDetailsFromEShop(long docNumber, bool isOrder)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter(@"SELECT [" + Fields.HeaderID + "] FROM  tblSaleHeaderDocs WHERE [" + Fields.SequenceDocNumber + @"] = '" + docNumber + @"' AND [" + Fields.IsOrder + "] = '" + isOrder + @"' AND [" + Fields.FromEShop + @"] = 'True'",
                                                 connection);
                var dt = new DataTable();
                command.Fill(dt);
                if (dt.Rows.Count > 0 && dt.Rows[0][Fields.HeaderID.ToString()] is Guid)
                {
                    return GetDocWithDetails((Guid)dt.Rows[0][Fields.HeaderID.ToString()]);
                }
                return null;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDocByDateWithDetails", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the detail lines of one header joined with tblGoods for GoodName and GoodCode;
        /// the inner join drops lines whose good no longer exists.
        /// </summary>
        public static DataTable GetDetails(Guid headerID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter(@"SELECT  dbo.tblSaleDetailDocs.*, dbo.tblGoods.GoodName, dbo.tblGoods.GoodCode FROM    dbo.tblSaleDetailDocs INNER JOIN dbo.tblGoods ON dbo.tblSaleDetailDocs.GoodID = dbo.tblGoods.GoodID WHERE tblSaleDetailDocs.[" + SaleDetailDocClass.Fields.HeaderDocID + "] = '" + headerID + "'", connection);
                var dt = new DataTable();
                command.Fill(dt);
                return dt;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDetails", exc, true);
                return null;
            }
        }

        private static string GetWhereClose(DateTime from, DateTime to, bool withDate, bool isOrder, Guid customerID, Guid goodID, bool fromEShop, Guid cashID)
        {
            var where = string.Empty;
            // The date range covers whole days, from 00:00:00 of from to 23:59:59 of to.
            if (withDate)
                where += " AND dbo.tblSaleHeaderDocs.Date BETWEEN ''" + from.ToString("yyyy/MM/dd 00:00:00") + "'' AND ''" + to.ToString("yyyy/MM/dd 23:59:59") + "'";
            if (customerID != Guid.Empty)
            {
                // The first fragment starts without a leading quote, while later ones start with
                // one to close the quote left open by the fragment before.
                if (@where.Length == 0)
                    where += " AND tblSaleHeaderDocs.CustomerID = ''" + customerID + "'";
                else
                {
                    where += "' AND tblSaleHeaderDocs.CustomerID = ''" + customerID + "'";
                }
            }
            if (cashID != Guid.Empty)
            {
                if (@where.Length == 0)
                    where += " AND tblSaleHeaderDocs.CashID = ''" + cashID + "'";
                else
                {
                    where += "' AND tblSaleHeaderDocs.CashID = ''" + cashID + "'";
                }
            }
            if (goodID != Guid.Empty)
            {
                if (@where.Length == 0)
                    where += " AND tblSaleDetailDocs.GoodID = ''" + goodID + "'";
                else
                {
                    where += "' AND tblSaleDetailDocs.GoodID = ''" + goodID + "'";
                }
            }
            // The leading AND is cut off and WHERE put in front. For a customer-only filter the
            // result is WHERE tblSaleHeaderDocs.CustomerID = ''<guid>'' AND ... IsOrder =
            // ''False'' AND ... FromCatalog = ''False', whose last quote GetSaleDocs completes.
            if (where.Length > 4 && where.StartsWith(" AND"))
            {
                where = where.Substring(4, where.Length - 4);
                where = " WHERE " + where + "' AND dbo.tblSaleHeaderDocs.IsOrder = ''" + isOrder + "'' AND dbo.tblSaleHeaderDocs.FromCatalog = ''" + fromEShop + "'";
                return where;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns null, not an empty DataSet, when no filter applies or on error.
        /// </summary>
        public static DataSet GetDocWithDetailsByCustomerAndGood(DateTime from, DateTime to, bool withDate, bool isOrder, Guid customerID, Guid goodID, bool fromEShop, Guid cashID)
        {
            try
            {
                var where = GetWhereClose(from, to, withDate, isOrder, customerID, goodID, fromEShop, cashID);
                if (where != string.Empty)
                {
                    return GetSaleDocs(@where, goodID);
                }
                return null;
            }
            catch (Exception exc) 
            {
                LogExceptions.LogThis(_className, "GetDocWithDetailsByCustomerAndGood", exc, true);
                return null;
            }
        }

        public static DataSet GetSaleDocs(string where, Guid goodID)
        {
            try
            {
                // @Good is true when a single good is being filtered, which the procedure receives
                // together with the good condition inside @Where.
                var goodOption = false;
                if (goodID != Guid.Empty)
                    goodOption = true;
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter(
                    @"EXEC GetSaleDocWithDetailsByDate @Where = '" + where + @"'', @Good = '" + goodOption + @"'", connection);
                command.SelectCommand.CommandTimeout = 2000000000;
                var ds = new DataSet();
                command.Fill(ds);
                return ds;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetSaleDocs", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Looks up a document by sequence number and writes its HeaderID and payable amount into
        /// the ref arguments; without the select right, when nothing is found or on error, both
        /// keep the caller's values.
        /// </summary>
        public static void GetDocIDAndPaybleAmountByDocNumber(long docNumber, ref Guid headerID, ref long payble)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return;
                }
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                // Payble here is only TotalPrice - TotalDiscount + TotalTax; Increase, Decrease
                // and DiscountGoneToAccount are not included.
                var command = new SqlDataAdapter(
                    @"SELECT [" + Fields.HeaderID + @"], [" + Fields.TotalPrice + @"]- [" + Fields.TotalDiscount + @"]+ [" + Fields.TotalTax + @"] AS [Payble] FROM tblSaleHeaderDocs WHERE [" + Fields.SequenceDocNumber + @"] = '" + docNumber + @"'",
                    connection);
                var dt = new DataTable();
                command.Fill(dt);
                if (dt.Rows.Count > 0 && dt.Rows[0][Fields.HeaderID.ToString()] is Guid)
                {
                    headerID = (Guid)dt.Rows[0][Fields.HeaderID.ToString()];
                    long.TryParse(dt.Rows[0][Fields.Payble.ToString()].ToString(), out payble);
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDocByDateWithDetails", exc, true);
            }
        }

        /// <summary>
        /// Returns the courier linked to a sale and writes the courier document amount into
        /// totalAmount; totalAmount is left unchanged when no courier is found.
        /// </summary>
        public static Guid GetCourierID(Guid headerID, ref long totalAmount)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter(@"SELECT [" + Courier.CourierDocsClass.Fields.CourierID + @"], [" + Courier.CourierDocsClass.Fields.TotalDocAmount + @"] FROM tblCourierDocs WHERE [" + Courier.CourierDocsClass.Fields.SaleHeaderDocID + @"] = '" + headerID + @"'",
                                                 connection);
                var dt = new DataTable();
                command.Fill(dt);
                if (dt.Rows.Count > 0 && dt.Rows[0][Courier.CourierDocsClass.Fields.CourierID.ToString()] is Guid)
                {
                    long.TryParse(dt.Rows[0][Courier.CourierDocsClass.Fields.TotalDocAmount.ToString()].ToString(), out totalAmount);
                    return (Guid)dt.Rows[0][Courier.CourierDocsClass.Fields.CourierID.ToString()];
                }
                return Guid.Empty;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetCourierID", exc, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Returns every cheque link row of the sale, an empty table when none exist, and null on
        /// error.
        /// </summary>
        public static DataTable GetCheques(Guid headerID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter(@"SELECT * FROM tblConChequeAndSaleDoc WHERE [" + ConChequeAndSaleDocFields.SaleDocID + @"] = '" + headerID + @"'",
                                                 connection);
                var dt = new DataTable();
                command.Fill(dt);
                return dt;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetCheques", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Net sale of the selected cash desk for today: sales minus returns against today's sales
        /// of this cash desk, and optionally minus returns made today that have no sale document.
        /// For example, 500,000 in sales, 40,000 returned and 10,000 returned without a document
        /// gives 450,000.
        /// </summary>
        public static long GetTotalSaleOfThisCashAndToday(bool calculateReturnSaleWitoutDoc)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                // SUM over no rows yields NULL, whose text does not parse, so an empty day gives 0
                // rather than an error.
                var command = new SqlDataAdapter("SELECT SUM(dbo.tblSaleHeaderDocs.TotalPrice - dbo.tblSaleHeaderDocs.TotalDiscount + dbo.tblSaleHeaderDocs.TotalTax + dbo.tblSaleHeaderDocs.Increase + dbo.tblSaleHeaderDocs.Decrease) AS [TotalSale] FROM tblSaleHeaderDocs WHERE CashID = '" + CashClass.SelectedCash + "' AND Date BETWEEN '" + DateTime.Now.ToString("yyyy/MM/dd 00:00:00") + "' AND '" + DateTime.Now.ToString("yyyy/MM/dd 23:59:59") + "' AND dbo.tblSaleHeaderDocs.IsOrder = 'False'",
                                                 connection);
                var dt = new DataTable();
                command.Fill(dt);
                long saleAmount = 0;
                if (dt.Rows.Count > 0)
                    long.TryParse(dt.Rows[0]["TotalSale"].ToString(), out saleAmount);
                // This return total is filtered by the date and cash desk of the original sale,
                // not by the date of the return.
                var returnCommand = new SqlDataAdapter("SELECT  SUM(dbo.tblSaleReturnHeaderDocs.TotalAmount) AS [TotalReturnSale] FROM    dbo.tblSaleReturnHeaderDocs INNER JOIN dbo.tblSaleHeaderDocs ON dbo.tblSaleReturnHeaderDocs.SaleHeaderID = dbo.tblSaleHeaderDocs.HeaderID WHERE dbo.tblSaleHeaderDocs.CashID = '" + CashClass.SelectedCash + "' AND dbo.tblSaleHeaderDocs.Date BETWEEN '" + DateTime.Now.ToString("yyyy/MM/dd 00:00:00") + "' AND '" + DateTime.Now.ToString("yyyy/MM/dd 23:59:59") + "'",
                                                       connection);
                var dt2 = new DataTable();
                returnCommand.Fill(dt2);
                long returnAmount = 0;
                if (dt2.Rows.Count > 0)
                    long.TryParse(dt2.Rows[0]["TotalReturnSale"].ToString(), out returnAmount);
                long returnAmount2 = 0;
                // Returns without a linked sale are counted for all cash desks, because they carry
                // no sale header to filter on.
                if (calculateReturnSaleWitoutDoc)
                {
                    var returnCommand2 = new SqlDataAdapter(@"SELECT  SUM(dbo.tblSaleReturnHeaderDocs.TotalAmount) AS [TotalReturnSale] FROM    dbo.tblSaleReturnHeaderDocs WHERE Date BETWEEN '" + DateTime.Now.ToString("yyyy/MM/dd 00:00:00") + @"' AND '" + DateTime.Now.ToString("yyyy/MM/dd 23:59:59") + @"' AND SaleHeaderID IS NULL",
                                                            connection);
                    var dt3 = new DataTable();
                    returnCommand2.Fill(dt3);
                    if (dt3.Rows.Count > 0)
                        long.TryParse(dt3.Rows[0]["TotalReturnSale"].ToString(), out returnAmount2);
                }
                return saleAmount - returnAmount - returnAmount2;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetTotalSaleOfThisCashAndToday", exc, true);
                return 0;
            }
        }

        /// <summary>
        /// Net sale of today over all cash desks: today's invoice total minus the total of returns
        /// dated today.
        /// </summary>
        public static long GetTotalSaleOfToday()
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("SELECT SUM(dbo.tblSaleHeaderDocs.TotalPrice - dbo.tblSaleHeaderDocs.TotalDiscount + dbo.tblSaleHeaderDocs.TotalTax + dbo.tblSaleHeaderDocs.Increase + dbo.tblSaleHeaderDocs.Decrease) AS [TotalSale] FROM tblSaleHeaderDocs WHERE Date BETWEEN '" + DateTime.Now.ToString("yyyy/MM/dd 00:00:00") + "' AND '" + DateTime.Now.ToString("yyyy/MM/dd 23:59:59") + "' AND dbo.tblSaleHeaderDocs.IsOrder = 'False'",
                                                 connection);
                var dt = new DataTable();
                command.Fill(dt);
                long saleAmount = 0;
                if (dt.Rows.Count > 0)
                    long.TryParse(dt.Rows[0]["TotalSale"].ToString(), out saleAmount);
                var returnCommand = new SqlDataAdapter("SELECT SUM(TotalAmount) AS [TotalReturnSale] FROM tblSaleReturnHeaderDocs WHERE Date BETWEEN '" + DateTime.Now.ToString("yyyy/MM/dd 00:00:00") + "' AND '" + DateTime.Now.ToString("yyyy/MM/dd 23:59:59") + "'",
                                                       connection);
                var dt2 = new DataTable();
                returnCommand.Fill(dt2);
                long returnAmount = 0;
                if (dt.Rows.Count > 0)
                    long.TryParse(dt2.Rows[0]["TotalReturnSale"].ToString(), out returnAmount);
                return saleAmount - returnAmount;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetTotalSaleOfToday", exc, true);
                return 0;
            }
        }

        /// <summary>
        /// Net sale of one customer over the last month months: from midnight month months ago to
        /// the end of today. For example, month 3 covers roughly the last quarter, and month 0
        /// covers only today.
        /// </summary>
        public static long GetTotalSaleOfCustomerInMonth(Guid customerID, int month)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("SELECT SUM(dbo.tblSaleHeaderDocs.TotalPrice - dbo.tblSaleHeaderDocs.TotalDiscount + dbo.tblSaleHeaderDocs.TotalTax + dbo.tblSaleHeaderDocs.Increase + dbo.tblSaleHeaderDocs.Decrease) AS [TotalSale] FROM tblSaleHeaderDocs WHERE Date BETWEEN '" + DateTime.Now.AddMonths(-month).ToString("yyyy/MM/dd 00:00:00") + "' AND '" + DateTime.Now.ToString("yyyy/MM/dd 23:59:59") + "' AND dbo.tblSaleHeaderDocs.IsOrder = 'False' AND dbo.tblSaleHeaderDocs.CustomerID = '" + customerID + "'",
                                                 connection);
                var dt = new DataTable();
                command.Fill(dt);
                long saleAmount = 0;
                if (dt.Rows.Count > 0)
                    long.TryParse(dt.Rows[0]["TotalSale"].ToString(), out saleAmount);
                var returnCommand = new SqlDataAdapter("SELECT SUM(TotalAmount) AS [TotalReturnSale] FROM tblSaleReturnHeaderDocs WHERE Date BETWEEN '" + DateTime.Now.AddMonths(-month).ToString("yyyy/MM/dd 00:00:00") + "' AND '" + DateTime.Now.ToString("yyyy/MM/dd 23:59:59") + "' AND CSID = '" + customerID + "'",
                    connection);
                var dt2 = new DataTable();
                returnCommand.Fill(dt2);
                long returnAmount = 0;
                if (dt.Rows.Count > 0)
                    long.TryParse(dt2.Rows[0]["TotalReturnSale"].ToString(), out returnAmount);
                return saleAmount - returnAmount;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetTotalSaleOfCustomerInMonth", exc, true);
                return 0;
            }
        }

        /// <summary>
        /// Net sale of one customer over all time: every invoice total minus every return recorded
        /// for the customer through CSID.
        /// </summary>
        public static long GetTotalSaleOfCustomer(Guid customerID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("SELECT SUM(dbo.tblSaleHeaderDocs.TotalPrice - dbo.tblSaleHeaderDocs.TotalDiscount + dbo.tblSaleHeaderDocs.TotalTax + dbo.tblSaleHeaderDocs.Increase + dbo.tblSaleHeaderDocs.Decrease) AS [TotalSale] FROM tblSaleHeaderDocs WHERE dbo.tblSaleHeaderDocs.IsOrder = 'False' AND dbo.tblSaleHeaderDocs.CustomerID = '" + customerID + "'",
                                                 connection);
                var dt = new DataTable();
                command.Fill(dt);
                long saleAmount = 0;
                if (dt.Rows.Count > 0)
                    long.TryParse(dt.Rows[0]["TotalSale"].ToString(), out saleAmount);
                var returnCommand = new SqlDataAdapter("SELECT SUM(TotalAmount) AS [TotalReturnSale] FROM tblSaleReturnHeaderDocs WHERE CSID = '" + customerID + "'",
                    connection);
                var dt2 = new DataTable();
                returnCommand.Fill(dt2);
                long returnAmount = 0;
                if (dt.Rows.Count > 0)
                    long.TryParse(dt2.Rows[0]["TotalReturnSale"].ToString(), out returnAmount);
                return saleAmount - returnAmount;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetTotalSaleOfCustomerInMonth", exc, true);
                return 0;
            }
        }

        /// <summary>
        /// Counts every header row, orders included; the count is returned before the connection is
        /// closed.
        /// </summary>
        public static long GetSaleDocCount()
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand("SELECT Count(*) FROM tblSaleHeaderDocs",
                                                 connection);
                if (connection.State != ConnectionState.Open) connection.Open();
                var count = command.ExecuteScalar();
                if (count != null)
                {
                    long ret;
                    long.TryParse(count.ToString(), out ret);
                    return ret;
                }
                if (connection.State != ConnectionState.Closed) connection.Close();
                return 0;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetSaleDocCount", exc, true);
                return 101;
            }
        }

        /// <summary>
        /// Returns the sequence document number as text, or an empty string when the document does
        /// not exist or on error.
        /// </summary>
        public static string GetSaleDocNumber(Guid saleHeaderID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand("SELECT [" + Fields.SequenceDocNumber + "] FROM tblSaleHeaderDocs WHERE [" + Fields.HeaderID + "] = '" + saleHeaderID + "'",
                                                 connection);
                if (connection.State != ConnectionState.Open) connection.Open();
                var saleDocNumber = command.ExecuteScalar();
                if (saleDocNumber != null)
                {
                    return saleDocNumber.ToString();
                }
                if (connection.State != ConnectionState.Closed) connection.Close();
                return string.Empty;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetSaleDocNumber", exc, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the stored invoice number, or 0 when the document is missing, the value is NULL
        /// or a query error occurs.
        /// </summary>
        public static long GetSaleInvoiceNumber(Guid saleHeaderID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand("SELECT [" + Fields.InvoiceNumber + "] FROM tblSaleHeaderDocs WHERE [" + Fields.HeaderID + "] = '" + saleHeaderID + "'",
                                                 connection);
                if (connection.State != ConnectionState.Open) connection.Open();
                var saleDocNumber = command.ExecuteScalar();
                if (saleDocNumber != null)
                {
                    long ret;
                    long.TryParse(saleDocNumber.ToString(), out ret);
                    return ret;
                }
                if (connection.State != ConnectionState.Closed) connection.Close();
                return 0;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetSaleDocNumber", exc, true);
                return 0;
            }
        }

        /// <summary>
        /// Returns archived copies kept from edits (IsCopy true) dated within the range, as a
        /// DataSet with headers first and their detail lines second.
        /// </summary>
        public static DataSet GetEditedDocs(DateTime from, DateTime to)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("SELECT dbo.tblSaleDeletedDetailDocs.* FROM   dbo.tblSaleDeletedHeaderDocs INNER JOIN dbo.tblSaleDeletedDetailDocs ON dbo.tblSaleDeletedHeaderDocs.HeaderID = dbo.tblSaleDeletedDetailDocs.HeaderDocID WHERE dbo.tblSaleDeletedHeaderDocs.Date BETWEEN '" + from.ToString("yyyy/MM/dd 0:0:0") + "' AND '" + to.ToString("yyyy/MM/dd 23:59:59") + "' AND dbo.tblSaleDeletedHeaderDocs.IsCopy = 'True'",
                    connection);
                var dtDetails = new DataTable();
                command.Fill(dtDetails);
                var command2 = new SqlDataAdapter("SELECT dbo.tblSaleDeletedHeaderDocs.* FROM   dbo.tblSaleDeletedHeaderDocs WHERE [Date] BETWEEN '" + from.ToString("yyyy/MM/dd 0:0:0") + "' AND '" + to.ToString("yyyy/MM/dd 23:59:59") + "' AND IsCopy = 'True'",
                    connection);
                var dtHeaders = new DataTable();
                command2.Fill(dtHeaders);
                // The tables are added without names or a relation, so callers match details to
                // headers through HeaderDocID themselves.
                return new DataSet { Tables = { dtHeaders, dtDetails } };
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetSaleDocs", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Runs GetSaleWeeklyPrice over whole days from from to to, with lastBuyPrice passed on to
        /// choose how the procedure prices goods.
        /// </summary>
        public static DataTable GetSaleWeeklyPrice(DateTime from, DateTime to, bool lastBuyPrice)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetSaleWeeklyPrice]",
                    Parameters = {
                                             new SqlParameter("DateFrom", from.ToString("yyyy/MM/dd 00:00:00")), 
                                             new SqlParameter("DateTo", to.ToString("yyyy/MM/dd 23:59:59")),
                                             new SqlParameter("ByLastBuyPrice", lastBuyPrice)
                                         }
                };
                var adp = new SqlDataAdapter(command);
                var dt = new DataTable();
                adp.Fill(dt);
                return dt;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetSaleWeeklyPrice", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Removes a sale's prepayment: reads its cash and card amounts through GetPreGet, takes
        /// them off the cash and bank branch balances, and then deletes the records through
        /// DeleteSalePreGet.
        /// </summary>
        public static void DeletePreGet(Guid headerID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                long cashAmount = 0, cartAmount = 0;
                Guid cashDocID = Guid.Empty, orderDocID = Guid.Empty, orderBankID = Guid.Empty;
                // cashDocID and orderDocID are filled but not used here; only the amounts and the
                // branch ID drive the reversal.
                GetPreGet(headerID, ref cashAmount, ref cartAmount, ref cashDocID, ref orderDocID, ref orderBankID);
                if (cashAmount > 0)
                {
                    // This overload takes only an amount, so the cash document it reduces is
                    // chosen inside CashDocClass, not from cashDocID.
                    Cash.CashDocClass.DecreaseAmount(cashAmount);
                }
                if (cartAmount > 0)
                {
                    Bank_Branch_Cheque.BranchClass.DecreaseAmount(cartAmount, orderBankID);
                }
                var command = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[DeleteSalePreGet]"
                };
                command.Parameters.Add(new SqlParameter("HeaderID", headerID));
                if (connection.State != ConnectionState.Open) connection.Open();
                command.ExecuteNonQuery();
                if (connection.State != ConnectionState.Closed) connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "DeletePreGet", exc, true);
            }
        }

        /// <summary>
        /// Reads a sale's prepayment through output parameters of GetSalePreGet and writes the cash
        /// amount, card amount, cash document, order document and bank branch into the ref
        /// arguments.
        /// </summary>
        public static void GetPreGet(Guid saleHeaderDoc, ref long cash, ref long cart, ref Guid cashDocID, ref Guid orderDocID, ref Guid getOrderBranchID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetSalePreGet]",
                    Parameters = {
                                             new SqlParameter("HeaderID", saleHeaderDoc)
                                         }
                };
                var prmDiscountAmount = command.Parameters.Add("CashAmount", SqlDbType.BigInt);
                prmDiscountAmount.Direction = ParameterDirection.Output;
                var prmCount = command.Parameters.Add("CartAmount", SqlDbType.BigInt);
                prmCount.Direction = ParameterDirection.Output;
                var prmCashDocID = command.Parameters.Add("GetMoneyID", SqlDbType.UniqueIdentifier);
                prmCashDocID.Direction = ParameterDirection.Output;
                var prmOrderDocID = command.Parameters.Add("GetOrderID", SqlDbType.UniqueIdentifier);
                prmOrderDocID.Direction = ParameterDirection.Output;
                var prmBranchID = command.Parameters.Add("GetOrderBranchID", SqlDbType.UniqueIdentifier);
                prmBranchID.Direction = ParameterDirection.Output;
                if (connection.State != ConnectionState.Open) connection.Open();
                command.ExecuteNonQuery();
                if (connection.State != ConnectionState.Closed) connection.Close();
                // A NULL amount comes back as DBNull, which does not parse, so TryParse sets the
                // ref value to 0 rather than leaving the caller's value.
                if (prmDiscountAmount.Value != null)
                    long.TryParse(prmDiscountAmount.Value.ToString(), out cash);
                if (prmCount.Value != null)
                    long.TryParse(prmCount.Value.ToString(), out cart);
                // The GUID outputs are only copied when they are real Guids, so the caller's
                // values stay when the procedure returns NULL.
                if (prmCashDocID.Value is Guid)
                    cashDocID = (Guid)prmCashDocID.Value;
                if (prmOrderDocID.Value is Guid)
                    orderDocID = (Guid)prmOrderDocID.Value;
                if (prmBranchID.Value is Guid)
                    getOrderBranchID = (Guid)prmBranchID.Value;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetPreGet", exc, true);
            }
        }

        /// <summary>
        /// Moves the prepayment records of a sale to another customer through ChangePreGetCS;
        /// failures are only logged.
        /// </summary>
        public static void ChangePreGetCS(Guid headerID, Guid newCustomerID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[ChangePreGetCS]"
                };
                command.Parameters.Add(new SqlParameter("SaleHeaderID", headerID));
                command.Parameters.Add(new SqlParameter("NewCSID", newCustomerID));
                if (connection.State != ConnectionState.Open) connection.Open();
                command.ExecuteNonQuery();
                if (connection.State != ConnectionState.Closed) connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "ChangePreGetCS", exc, true);
            }
        }

        /// <summary>
        /// Runs TransferPreGetToMainAccount for a sale; nothing is returned and failures are only
        /// logged.
        /// </summary>
        public static void TransferPreGetToMainAccount(Guid headerID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[TransferPreGetToMainAccount]"
                };
                command.Parameters.Add(new SqlParameter("SaleHeaderID", headerID));
                if (connection.State != ConnectionState.Open) connection.Open();
                command.ExecuteNonQuery();
                if (connection.State != ConnectionState.Closed) connection.Close();
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "TransferPreGetToMainAccount", exc, true);
            }
        }

        /// <summary>
        /// Shared static input for the store exit printout: it must be set before PrintExitStore,
        /// and the InitReport handler clears it after each attempt.
        /// </summary>
        public static Guid HeaderIDForStoreExitPrint { get; set; }

        /// <summary>
        /// Does nothing while HeaderIDForStoreExitPrint is empty; otherwise the report is loaded
        /// and all filling and printing happens in saleStoreExit_InitReport.
        /// </summary>
        public static void PrintExitStore()
        {
            try
            {
                if (HeaderIDForStoreExitPrint != Guid.Empty)
                {
                    var rpt = new CrystalReports.SaleStoreExit();
                    // The handler is attached before Load, so it is in place when the report
                    // raises InitReport; a new report object and handler are used for each call.
                    rpt.InitReport+=new EventHandler(saleStoreExit_InitReport);
                    rpt.Load();
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "PrintExitStore", exc, true);
            }
        }

        /// <summary>
        /// Fills the store exit report from the document in HeaderIDForStoreExitPrint and sends it
        /// straight to the printer. Only goods still not returned are listed, each name extended
        /// with its group path and chosen properties.
        /// </summary>
        static void saleStoreExit_InitReport(object sender, EventArgs e)
        {
            try
            {
                var rpt = (CrystalReports.SaleStoreExit)sender;
                if (rpt == null)
                    return;
                // GetDocWithDetails applies the select right, so without it nothing prints, though
                // the ID is still cleared.
                var ds = GetDocWithDetails(HeaderIDForStoreExitPrint);
                if (ds != null && ds.Tables.Count > 1)
                {
                    var dtDetails = ds.Tables[1];
                    // All header values come from row 0, and the date is shown in Persian form.
                    var docNumbers = ds.Tables[0].Rows[0][Fields.InvoiceNumber.ToString()].ToString();
                    var sequenceNumber = ds.Tables[0].Rows[0][Fields.SequenceDocNumber.ToString()].ToString();
                    var dateAd = ds.Tables[0].Rows[0][Fields.Date.ToString()].ToString();
                    var datePrs = string.Empty;
                    DateTime tempDt;
                    DateTime.TryParse(dateAd, out tempDt);
                    UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref datePrs, tempDt);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtSequenceNumber"]).Text = sequenceNumber;
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtDocNumbers"]).Text = docNumbers;
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtDate"]).Text = datePrs;
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtUserName"]).Text = ds.Tables[0].Rows[0]["UserName"].ToString();
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtCustomerName"]).Text = ds.Tables[0].Rows[0]["FullName"].ToString();
                    // The report is bound to this in-memory table, whose column names (Row,
                    // GoodCode, GoodName, Cont) must match the fields the report expects.
                    var dt = new DataTable();
                    dt.Columns.Add("Row");
                    dt.Columns.Add("GoodCode");
                    dt.Columns.Add("GoodName");
                    dt.Columns.Add("Cont");
                    var totalCount = (decimal)0;
                    for (var i = 0; i < dtDetails.Rows.Count; i++)
                    {
                        bool returned;
                        // For returned lines all return counts for the detail line are added up,
                        // so several partial returns are combined.
                        bool.TryParse(dtDetails.Rows[i]["Returned"].ToString(), out returned);
                        decimal count2 = 0;
                        if (returned)
                        {
                            var dtDocDetail = SaleReturnDetailClass.GetDocDetail((Guid)dtDetails.Rows[i][SaleDetailDocClass.Fields.DetailID.ToString()]);
                            if (dtDocDetail != null && dtDocDetail.Rows.Count > 0)
                                foreach (DataRow returnRow in dtDocDetail.Rows)
                                {
                                    decimal oneCount;
                                    decimal.TryParse(returnRow[SaleReturnDetailClass.Fields.Count.ToString()].ToString(), out oneCount);
                                    count2 += oneCount;
                                }
                        }
                        decimal count;
                        decimal.TryParse(dtDetails.Rows[i][SaleDetailDocClass.Fields.Count.ToString()].ToString(), out count);
                        totalCount += count;
                        // Fully returned lines are left out. For example, 5 sold and 2 returned
                        // prints 3, while 5 sold and 5 returned prints nothing.
                        if (count - count2 > 0)
                        {
                            var row = dt.NewRow();
                            // The row number comes from the position in the detail table, so
                            // numbers skip any lines left out above.
                            row["Row"] = i + 1;
                            row["GoodCode"] = dtDetails.Rows[i]["GoodCode"].ToString();
                            // A count such as 3.000 is printed as 3, while one with a real
                            // fraction such as 2.500 keeps it.
                            row["Cont"] = (count - count2).ToString().Replace(".000", "");
                            var goodName = dtDetails.Rows[i]["GoodName"].ToString();
                            var thisGood = Goods.Good.Load((Guid)dtDetails.Rows[i]["GoodID"]);
                            if (thisGood != null)
                            {
                                // A group level above zero puts the good's group path at that
                                // level in front of its name.
                                if (SaleSettingsClass.A4GroupLevel > 0)
                                    goodName = Goods.Group.GetTreeWithLevel(thisGood, SaleSettingsClass.A4GroupLevel) + goodName;
                                // Each property chosen for the report is appended after a dash;
                                // properties that refer to a group add the referenced good's name,
                                // others add their value when not empty.
                                if (SaleSettingsClass.A4Props != null && SaleSettingsClass.A4Props.Count > 0)
                                {
                                    foreach (var propOnReport in SaleSettingsClass.A4Props)
                                    {
                                        if (thisGood.Properties[propOnReport.PropertyID] != null)
                                        {
                                            if (thisGood.Properties[propOnReport.PropertyID].PropertyType == PropertyTypeEnum.RefrenceToGroup)
                                            {
                                                if (thisGood.Properties[propOnReport.PropertyID].ObjectValue != null)
                                                    goodName += " - " + thisGood.Properties[propOnReport.PropertyID].ObjectValue.GoodName;
                                            }
                                            else
                                            {
                                                if (thisGood.Properties[propOnReport.PropertyID].Value != null && thisGood.Properties[propOnReport.PropertyID].Value.ToString() != string.Empty)
                                                    goodName += " - " + thisGood.Properties[propOnReport.PropertyID].Value;
                                            }
                                        }
                                    }
                                }
                            }
                            row["GoodName"] = goodName;
                            dt.Rows.Add(row);
                        }
                    }
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtGoodCount"]).Text = totalCount.ToString();
                    rpt.SetDataSource(dt);
                    if (!string.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                    {
                        rpt.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                    }
                    rpt.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                    // One copy of pages 0 to 10000 is printed, and the report is then disposed
                    // because it is not reused.
                    rpt.PrintToPrinter(1, true, 0, 10000);
                    rpt.Dispose();
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "saleStoreExit_InitReport", exc, true);
            }
            finally
            {
                // Cleared even after an error, so a failed print is not repeated by a later call.
                HeaderIDForStoreExitPrint = Guid.Empty;
            }
        }

        
        /// <summary>
        /// Binds a header and detail DataSet to the extended grid and, the first time only, lays
        /// out captions, order, widths and number formats. Changes the DataSet in place: it may add
        /// Select and Personnel columns to the header table, GetMethodText and ShowCheque columns,
        /// a relation named dr1, and converts decimal detail columns to double.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataSet ds,
            bool showChequeColumn, bool showSelectColumn, bool showCheckBoxes, bool checkPermission)
        {
            try
            {
                // A missing DataSet only clears the data source; the permission label is not
                // touched.
                if (ds == null || ds.Tables.Count == 0)
                {
                    extendedGridEXView1.MainGridEX.DataSource = null;
                    return;
                }
                // With checkPermission, a user without the select right sees the label instead of
                // the grid and the DataSet is not bound.
                if (checkPermission)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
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
                
                // A DataSet without a detail table also clears the grid and rebuilds its structure
                // as empty.
                if (ds == null || ds.Tables.Count < 2)
                {
                    extendedGridEXView1.MainGridEX.DataSource = null;
                    extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                    return;
                }
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // The Select column is added for multi-select either when the Distribution module
                // is on and the caller wants it, or whenever showCheckBoxes is set. Adding it to a
                // table that already has one would throw, so each DataSet should pass through here
                // only once.
                if ((RV2.Maduls.Distribution && (showSelectColumn)) || showCheckBoxes)
                {
                    var dtHeader = ds.Tables[0];
                    dtHeader.Columns.Add("Select", typeof(Boolean));
                    for (var i = 0; i < dtHeader.Rows.Count; i++)
                    {
                        dtHeader.Rows[i]["Select"] = false;
                    }
                    extendedGridEXView1.AllowEdit = InheritableBoolean.True;
                }
                DataTable dtDetails = ds.Tables[1];
                // Decimal detail columns are turned into double here; the grid's number handling
                // below only formats long and int columns.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dtDetails);
                // With the Personnel module on, each header gets the name of its salesperson; this
                // runs one lookup per header row, so large result sets take longer.
                if (RV2.Maduls.Personnel)
                {
                    var dtHeader = ds.Tables[0];
                    dtHeader.Columns.Add("Personnel");
                    for (var i = 0; i < dtHeader.Rows.Count; i++)
                    {
                        Guid headerID;
                        Guid.TryParse(dtHeader.Rows[i][Fields.HeaderID.ToString()].ToString(), out headerID);
                        var personnelID = Personnel.PersonnelClass.GetPersonnelOfHeaderlDoc(headerID);
                        if (personnelID != Guid.Empty)
                        {
                            var personnelName = Personnel.PersonnelClass.GetPersonnelName(personnelID, false);
                            dtHeader.Rows[i]["Personnel"] = personnelName;
                        }
                    }
                }
                // The relation links Table.HeaderID to Table1.HeaderDocID using the default names
                // Fill gives; a DataSet whose tables were renamed would throw here.
                if (ds.Relations.Count == 0)
                {
                    var dr = new DataRelation("dr1", ds.Tables["Table"].Columns[Fields.HeaderID.ToString()], ds.Tables["Table1"].Columns[SaleDetailDocClass.Fields.HeaderDocID.ToString()]);
                    ds.Relations.Add(dr);
                }
                // Adds the readable payment text and the cheque link column to the header table
                // before binding, so they appear as grid columns.
                SetGetMethodText(ds.Tables["Table"]);
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                extendedGridEXView1.SetDataSource(ds, "Table", "dr1");
                // Column setup runs only when no saved layout is set, so a user's stored layout is
                // not overwritten.
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn gridColumn in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns are right-aligned and grouped, except document and
                        // invoice numbers, which stay ungrouped. With #,# a value of 1234567 shows
                        // as 1,234,567 and 0 shows as empty.
                        if (gridColumn.Type == typeof(long) || gridColumn.Type == typeof(int))
                        {
                            gridColumn.TextAlignment = TextAlignment.Far;
                            if (gridColumn.Key != Fields.SequenceDocNumber.ToString() && gridColumn.Key != Fields.InvoiceNumber.ToString())
                            {
                                gridColumn.FormatMode = FormatMode.UseIfAttached;
                                gridColumn.FormatString = "{0:#,#}";
                            }
                        }
                        // Every column is hidden first, and only the ones named below are shown
                        // again in the order of columnPosition.
                        gridColumn.Visible = false;
                        if ((RV2.Maduls.Distribution && (showSelectColumn)) || showCheckBoxes)
                        {
                            if (gridColumn.Key != "Select")
                            {
                                gridColumn.Selectable = false;
                            }
                            else
                            {
                                gridColumn.Selectable = true;
                            }
                        }
                    }
                    // Each shown column takes the next position, so a missing column does not
                    // leave a gap.
                    var columnPosition = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Select"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Caption = "انتخاب";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Width = 50;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Returned"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Returned"].Caption = "مرجوع شده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Returned"].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Returned"].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Returned"].Width = 50;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.InvoiceNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.InvoiceNumber.ToString()].Caption = "شماره فاکتور";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.InvoiceNumber.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.InvoiceNumber.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].Caption = "مشتری";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Caption = "تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalPrice.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalPrice.ToString()].Caption = "جمع کل";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalPrice.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalPrice.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalDiscount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalDiscount.ToString()].Caption = "جمع تخفیف";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalDiscount.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalDiscount.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalTax.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalTax.ToString()].Caption = "جمع مالیات و عوارض";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalTax.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalTax.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Decrease.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Decrease.ToString()].Caption = "مبلغ گرد شده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Decrease.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Decrease.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Increase.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Increase.ToString()].Caption = "هزینه ارسال";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Increase.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Increase.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Payble.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Payble.ToString()].Caption = "قابل دریافت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Payble.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Payble.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.GetMethodText.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.GetMethodText.ToString()].Caption = "نحوه دریافت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.GetMethodText.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.GetMethodText.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Caption = "صندوق";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                        columnPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Personnel"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Personnel"].Caption = "فروشنده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Personnel"].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Personnel"].Visible = true;
                        columnPosition++;
                    }
                    // The cheque column is shown only when the caller asks for it, and then as a
                    // link the user can click.
                    if ((extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()] != null) && (showChequeColumn))
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Caption = "مشاهده چک (ها)";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Position = columnPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].ColumnType = ColumnType.Link;
                        columnPosition++;
                    }
                    // The detail table gets the same treatment: grouped integers, everything
                    // hidden, then the chosen columns shown from position 0.
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                    {
                        foreach (GridEXColumn gridColumn in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                        {
                            if (gridColumn.Type == typeof(long) || gridColumn.Type == typeof(int))
                            {
                                gridColumn.FormatMode = FormatMode.UseIfAttached;
                                gridColumn.TextAlignment = TextAlignment.Far;
                                gridColumn.FormatString = "{0:#,#}";
                            }
                            gridColumn.Visible = false;
                            // Detail cells are made unselectable only for the Distribution select
                            // mode, not for showCheckBoxes alone.
                            if (RV2.Maduls.Distribution && (showSelectColumn))
                            {
                                gridColumn.Selectable = false;
                            }
                        }
                        columnPosition = 0;
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Returned"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Returned"].Caption = "مرجوع شده";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Returned"].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Returned"].Visible = true;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Returned"].Width = 60;
                            columnPosition++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Group.Fields.GroupName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Group.Fields.GroupName.ToString()].Caption = "گروه کالا";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Group.Fields.GroupName.ToString()].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Group.Fields.GroupName.ToString()].Visible = true;
                            columnPosition++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Caption = "کد کالا";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Width = 100;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Visible = true;
                            columnPosition++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Width = 200;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Visible = true;
                            columnPosition++;
                        }
                        if (RV2.Maduls.GoodSerial)
                        {
                            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.GoodSerial.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.GoodSerial.ToString()].Caption = "سریال کالا";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.GoodSerial.ToString()].Position = columnPosition;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.GoodSerial.ToString()].Width = 100;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.GoodSerial.ToString()].Visible = true;
                                columnPosition++;
                            }
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()].Caption = "قیمت واحد";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()].Visible = true;
                            columnPosition++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.Count.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.Count.ToString()].Caption = "تعداد";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.Count.ToString()].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.Count.ToString()].Visible = true;
                            columnPosition++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.GiftCount.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.GiftCount.ToString()].Caption = "هدیه";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.GiftCount.ToString()].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.GiftCount.ToString()].Visible = true;
                            columnPosition++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.ManualDiscount.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.ManualDiscount.ToString()].Caption = "تخفیف دستی";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.ManualDiscount.ToString()].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.ManualDiscount.ToString()].Visible = true;
                            columnPosition++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.AutoDiscount.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.AutoDiscount.ToString()].Caption = "تخفیف طبق جدول";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.AutoDiscount.ToString()].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.AutoDiscount.ToString()].Visible = true;
                            columnPosition++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()].Caption = "مالیات و عوارض";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()].Visible = true;
                            columnPosition++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()].Caption = "جمع کل";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()].Visible = true;
                            columnPosition++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.RowDescription.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.RowDescription.ToString()].Caption = "توضیحات";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.RowDescription.ToString()].Position = columnPosition;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.RowDescription.ToString()].Visible = true;
                            columnPosition++;
                        }
                    }
                    // Auto resize is turned off and columns are sized once to the displayed data
                    // and headers, so later data does not resize them.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedDataAndHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "SetGrid", exc, true);
            }
        }

        /// <summary>
        /// Adds GetMethodText and ShowCheque columns when missing and fills each row with a
        /// readable description of how the payable amount was received. The table must have
        /// GetByCashName, AccountNumber, ExteraAccountNumber and the GetBy* amount columns; a
        /// missing one throws, and the error is logged, leaving the remaining rows unfilled.
        /// </summary>
        private static void SetGetMethodText(DataTable dt)
        {
            try
            {
                if (dt == null)
                    return;
                // CheckUserPermission.FromApplication is a shared static flag kept true while the
                // rows are built and reset in finally even on error.
                CheckUserPermission.FromApplication = true;
                if (dt.Columns[Fields.GetMethodText.ToString()] == null)
                    dt.Columns.Add(Fields.GetMethodText.ToString(), typeof(String));
                if (dt.Columns[Fields.ShowCheque.ToString()] == null)
                    dt.Columns.Add(Fields.ShowCheque.ToString(), typeof(String));
                // Each positive amount adds one phrase with its grouped amount ending in a joining
                // word; for example cash 150,000 and cheque 50,000 give two phrases joined by that
                // word, with the trailing one cut off below.
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    // The cheque link text is set only when a cheque amount exists, so other rows
                    // keep an empty ShowCheque cell.
                    var cashName = dt.Rows[i]["GetByCashName"].ToString();
                    var accountNumber = dt.Rows[i][Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()].ToString();
                    var exteraAccountNumber = dt.Rows[i]["ExteraAccountNumber"].ToString();
                    long cashAmount;
                    long.TryParse(dt.Rows[i][SaleHeaderDocClass.Fields.GetByCash.ToString()].ToString(), out cashAmount);
                    long branchAmount;
                    long.TryParse(dt.Rows[i][SaleHeaderDocClass.Fields.GetByBranch.ToString()].ToString(), out branchAmount);
                    long exteraBranchAmount;
                    long.TryParse(dt.Rows[i][SaleHeaderDocClass.Fields.GetByExteraBranch.ToString()].ToString(), out exteraBranchAmount);
                    long chequeAmount;
                    long.TryParse(dt.Rows[i][SaleHeaderDocClass.Fields.GetByCheque.ToString()].ToString(), out chequeAmount);
                    long creditAmount;
                    long.TryParse(dt.Rows[i][SaleHeaderDocClass.Fields.GetByCredit.ToString()].ToString(), out creditAmount);
                    long discountAmount;
                    long.TryParse(dt.Rows[i][SaleHeaderDocClass.Fields.GetByDiscount.ToString()].ToString(), out discountAmount);
                    if (chequeAmount > 0)
                        dt.Rows[i][Fields.ShowCheque.ToString()] = "مشاهده چک (ها)";
                    var getMethodText = string.Empty;
                    if (cashAmount > 0)
                        getMethodText += "مبلغ (" + $"{cashAmount:#,#}" + ") ریال به صندوق (" + cashName + ") و ";
                    if (branchAmount > 0)
                        getMethodText += "مبلغ (" + $"{branchAmount:#,#}" + ") ریال به شماره حساب (" + accountNumber + ") و ";
                    if (exteraBranchAmount > 0)
                        getMethodText += "مبلغ (" + $"{exteraBranchAmount:#,#}" + ") ریال به شماره حساب (" + exteraAccountNumber + ") و ";
                    if (chequeAmount > 0)
                        getMethodText += "مبلغ (" + $"{chequeAmount:#,#}" + ") ریال با چک و ";
                    if (creditAmount > 0)
                        getMethodText += "مبلغ (" + $"{creditAmount:#,#}" + ") ریال اعتباری و ";
                    if (discountAmount > 0)
                        getMethodText += "مبلغ (" + $"{discountAmount:#,#}" + ") ریال از حساب تخفیفات و ";
                    // When prices are kept in toman, the currency word in every phrase is swapped
                    // for the toman word.
                    if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                        getMethodText = getMethodText.Replace("ریال", "تومان");
                    // The last three characters, a space, the joining word and a space, are
                    // removed so the text does not end with a dangling joiner.
                    if (getMethodText.EndsWith(" و "))
                        getMethodText = getMethodText.Substring(0, getMethodText.Length - 3);
                    // A row with no received amount at all gets the fixed credit-sale text instead
                    // of an empty cell.
                    if (getMethodText == string.Empty)
                        getMethodText = "نسیه";
                    dt.Rows[i][Fields.GetMethodText.ToString()] = getMethodText;
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "SetGetMethodText", exc, true);
            }
            finally
            {
                CheckUserPermission.FromApplication = false;
            }
        }

        /// <summary>
        /// Builds the same kind of payment text from explicit amounts, with shorter wording for
        /// cash and card. Unlike the table version it has no toman swap and no fallback text, so
        /// all zero amounts return an empty string.
        /// </summary>
        public static string SetGetMethodText(long cash, long branch, long cheque, long credit, long discount, bool isOrder)
        {
            try
            {
                var getMethodText = string.Empty;
                if (cash > 0)
                    getMethodText += "مبلغ (" + $"{cash:#,#}" + ") ریال نقدی و ";
                if (branch > 0)
                    getMethodText += "مبلغ (" + $"{branch:#,#}" + ") ریال کارت و ";
                if (cheque > 0)
                    getMethodText += "مبلغ (" + $"{cheque:#,#}" + ") ریال با چک و ";
                if (credit > 0)
                    getMethodText += "مبلغ (" + $"{credit:#,#}" + ") ریال اعتباری و ";
                if (discount > 0)
                    getMethodText += "مبلغ (" + $"{discount:#,#}" + ") ریال از حساب تخفیفات و ";
                if (getMethodText.EndsWith(" و "))
                    getMethodText = getMethodText.Substring(0, getMethodText.Length - 3);
                // For orders a deposit note is appended, but only when some amount was received.
                if (isOrder && getMethodText.Trim() != string.Empty)
                    getMethodText += " (بیعانه) ";
                return getMethodText;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "SetGetMethodText2", exc, true);
                return string.Empty;
            }
        }
      
        /// <summary>
        /// Raises saleDocRemoved only when at least one handler is attached, because invoking a
        /// null delegate would throw.
        /// </summary>
        public static void OnSaleDocRemoved()
        {
            if (saleDocRemoved != null)
            {
                saleDocRemoved();
            }
        }

        /// <summary>
        /// Runs GetSaleBySupplier for one supplier; where is inserted into the EXEC text as it is,
        /// so it must already have its quotes doubled, and dateFrom and dateTo are widened to whole
        /// days.
        /// </summary>
        public static DataSet GetSaleBySupplier(Guid supplierID, string where, DateTime dateFrom, DateTime dateTo, bool withDate)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ReportSaleBySupplier, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("EXEC GetSaleBySupplier @SupplierID = '" + supplierID + "', @DateFrom = '" + dateFrom.ToString("yyyy/MM/dd 0:0:0") + "', @DateTo = '" + dateTo.ToString("yyyy/MM/dd 23:59:59") + "', @WithDate = '" + withDate + "', @Where = '" + where + "'", connection);
                command.SelectCommand.CommandTimeout = 2000000000;
                DataSet dsGoods = new DataSet();
                command.Fill(dsGoods);
                return dsGoods;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetSaleBySupplier", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the discount amount that went to the customer's account, or 0 when the document
        /// is missing, the value is NULL or a query error occurs.
        /// </summary>
        public static long GetDiscountGoneToAccount(Guid saleHeaderDoc)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("SELECT [" + Fields.DiscountGoneToAccount + "] FROM tblSaleHeaderDocs WHERE [" + Fields.HeaderID + "] = '" + saleHeaderDoc + "'", connection);
                var dt = new DataTable();
                command.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    long ret;
                    long.TryParse(dt.Rows[0][0].ToString(), out ret);
                    return ret;
                }
                return 0;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetDiscountGoneToAccount", exc, true);
                return 0;
            }
        }

        /// <summary>
        /// Builds a WHERE clause from the chosen filters and passes it as a parameter to
        /// GetDeliveryCashInfo; fromDateTime and toDateTime go into the text as given, so their
        /// format must suit SQL Server.
        /// </summary>
        public static DataSet GetTotalSale(Guid cashID, Guid userID, string fromDateTime, string toDateTime, bool withOrders)
        {
            try
            {
                var where = string.Empty;
                if (cashID != Guid.Empty)
                    where += " AND CashID = '" + cashID + "'";
                if (userID != Guid.Empty)
                    where += " AND UserID = '" + userID + "'";
                // The date condition is always added, so the text always starts with " AND" and
                // cutting the first four characters never fails. For example, a cash filter with
                // withOrders false yields WHERE  CashID = '<guid>' AND [Date] BETWEEN ... AND
                // IsOrder = 'False'.
                if (withOrders)
                    where += " AND [Date] BETWEEN '" + fromDateTime + "' AND '" + toDateTime + "'";
                else
                    where += " AND [Date] BETWEEN '" + fromDateTime + "' AND '" + toDateTime + "' AND IsOrder = 'False'";
                where = " WHERE " + where.Substring(4, where.Length - 4);
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetDeliveryCashInfo]"
                };
                command.Parameters.Add(new SqlParameter("@Where", where));
                var adpGoods = new SqlDataAdapter { SelectCommand = command };
                var dsDocs = new DataSet();
                adpGoods.Fill(dsDocs);
                return dsDocs;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetTotalSale", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Runs GetSaleReportByUser for one cash desk and time range and returns whatever tables it
        /// produces, or null on error.
        /// </summary>
        public static DataSet GetTotalSaleByUser(Guid cashID, string fromDateTime, string toDateTime)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetSaleReportByUser]"
                };
                command.Parameters.Add(new SqlParameter("@CashID", cashID));
                command.Parameters.Add(new SqlParameter("@FromDate", fromDateTime));
                command.Parameters.Add(new SqlParameter("@ToDate", toDateTime));
                var adpGoods = new SqlDataAdapter { SelectCommand = command };
                var dsDocs = new DataSet();
                adpGoods.Fill(dsDocs);
                return dsDocs;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetTotalSaleByUser", exc, true);
                return null;
            }
        }

        /// <summary>
        /// Sums the Count of all detail lines of one document; a document with no lines yields
        /// NULL, which parses to 0.
        /// </summary>
        public static decimal GetAllGoodCount(Guid saleHeaderDoc)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlDataAdapter("SELECT SUM([Count]) FROM tblSaleDetailDocs WHERE HeaderDocID = '" + saleHeaderDoc + "'",
                    connection);
                var dt = new DataTable();
                command.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    decimal ret;
                    decimal.TryParse(dt.Rows[0][0].ToString(), out ret);
                    return ret;
                }
                return 0;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetAllGoodCount", exc, true);
                return 0;
            }
        }

        /// <summary>
        /// Removes headers that have no detail lines, along with their ledger links.
        /// </summary>
        public static void DeleteEmptyDocs()
        {
            DataBaseClass.RunAnScript("DELETE tblConMoeinConsAndDocs WHERE SaleDocID IN(SELECT HeaderID FROM tblSaleHeaderDocs WHERE HeaderID NOT IN (SELECT HeaderDocID FROM tblSaleDetailDocs))");
            // This must run second, because the first statement finds the link rows through these
            // headers; deleting the headers first would leave their links behind.
            DataBaseClass.RunAnScript("DELETE tblSaleHeaderDocs WHERE HeaderID NOT IN (SELECT HeaderDocID FROM tblSaleDetailDocs)");
        }

        /// <summary>
        /// Full report: no single document is chosen (0 is passed as its number) and the DataSet is
        /// returned while the computed profit is discarded.
        /// </summary>
        public static DataSet MainSaleReport(DateTime dateFrom, int hourFrom, int minuteFrom, DateTime dateTo, int hourTo, int minuteTo, bool withDate, Guid cashID, Guid userID,
            Guid customerID, Guid customerGroupID, Guid selectedGoodID, string groups, string props, bool getAverageByDate, bool byLastBuyPrice)
        {
            long profit = 0;
            return MainSaleReport(dateFrom, hourFrom, minuteFrom, dateTo, hourTo, minuteTo, withDate, cashID, userID, customerID, customerGroupID, selectedGoodID,
                groups, props, 0, false, getAverageByDate, byLastBuyPrice, ref profit);
        }

        /// <summary>
        /// Profit-only report: runs the same procedure with JustProfit set and GetAverageByDate off
        /// and returns only the TotalProfit output.
        /// </summary>
        public static long MainSaleReportJustProfit(DateTime dateFrom, int hourFrom, int minuteFrom, DateTime dateTo, int hourTo, int minuteTo, bool withDate, Guid cashID, Guid userID,
            Guid customerID, Guid customerGroupID, Guid selectedGoodID, string groups, string props, long saleDocNumber, bool byLastBuyPrice, bool selectNumbers)
        {
            long profit = 0;
            MainSaleReport(dateFrom, hourFrom, minuteFrom, dateTo, hourTo, minuteTo, withDate, cashID, userID, customerID, customerGroupID, selectedGoodID,
                groups, props, saleDocNumber, true, false, byLastBuyPrice, ref profit);
            return profit;
        }

        /// <summary>
        /// Runs ReportSaleGood with all filters and returns its result tables, writing the
        /// TotalProfit output into profit; on error it returns null and profit keeps its earlier
        /// value.
        /// </summary>
        private static DataSet MainSaleReport(DateTime dateFrom, int hourFrom, int minuteFrom, DateTime dateTo, int hourTo, int minuteTo, bool withDate, Guid cashID, Guid userID,
            Guid customerID, Guid customerGroupID, Guid selectedGoodID, string groups, string props, long saleDocNumber, bool justProfit, bool getAverageByDate, bool byLastBuyPrice, ref long profit)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[ReportSaleGood]",
                    Parameters = {
                                             new SqlParameter("DateFrom", dateFrom.ToString("yyyy/MM/dd " + hourFrom.ToString().PadLeft(2, '0') + ":" + minuteFrom.ToString().PadLeft(2, '0'))),
                                             new SqlParameter("DateTo", dateTo.ToString("yyyy/MM/dd " + hourTo.ToString().PadLeft(2, '0') + ":" + minuteTo.ToString().PadLeft(2, '0'))),
                                             new SqlParameter("WithDate", withDate),
                                             new SqlParameter("CashID", cashID),
                                             new SqlParameter("UserID", userID),
                                             new SqlParameter("CustomerID", customerID),
                                             new SqlParameter("CustomerGroupID", customerGroupID),
                                             new SqlParameter("SelectedGoodID", selectedGoodID),
                                             new SqlParameter("Groups", groups),
                                             new SqlParameter("Props", props),
                                             new SqlParameter("SaleDocNumber", saleDocNumber),
                                             new SqlParameter("JustProfit", justProfit),
                                             new SqlParameter("GetAverageByDate", getAverageByDate),
                                             new SqlParameter("ByLastBuyPrice", byLastBuyPrice)
                                         }
                };
                // TotalProfit is declared after the initializer's parameters and read only after
                // Fill, because output values are available only once the command has run.
                var prmTotalProfit = command.Parameters.Add("TotalProfit", SqlDbType.BigInt);
                prmTotalProfit.Direction = ParameterDirection.Output;
                var adp = new SqlDataAdapter(command);
                var ds = new DataSet();
                adp.Fill(ds);
                // A NULL profit arrives as DBNull, which does not parse, so profit becomes 0.
                if (prmTotalProfit.Value != null)
                    long.TryParse(prmTotalProfit.Value.ToString(), out profit);
                return ds;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("SaleHeaderDocClass", "MainSaleReport", exc, true);
                return null;
            }
        }
    }
}
