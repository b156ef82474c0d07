/*
 * Records and reads ledger entries in tblMoein. Each entry carries creditor and debtor amounts, is
 * tied to one account table row, and can point to up to two documents. Every call opens its own
 * SqlConnection and uses either stored procedures or SQL text. Insert is the central write path:
 * it checks the active account year, calls InsertMoein and, when that succeeds, can add a mirrored
 * cash or bank-branch entry, a StoreDiscount counterpart with center-server posting, or a customer
 * total sync, then raises MoeinInserted for some tables. The static _csDiscountMoein passes the
 * CSDiscount entry ID from Insert to InsertCenterServerData, so those two steps must run in that
 * order. The read methods build running balances, summaries and account remainders,
 * FixStoreDiscount rebalances the store discount account through Insert, and SendReminderAccount
 * texts a balance by SMS.
 */
using System;
using System.Net.Http;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.Services;
using Janus.Windows.UI.Tab;
using Janus.Windows.GridEX.EditControls;

using ValvoTo.Forms.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Bank_Branch_Cheque;

namespace ValvoTo.Classes.Moein
{
    /// <summary>
    /// Holds only static members, so the shared field and the event are process-wide and are seen
    /// by every caller and form.
    /// </summary>
    public class MoeinClass
    {
        #region []<- Fileds ->[]
        /// <summary>
        /// Each member's name is passed through ToString() as a stored-procedure parameter name or
        /// a column name, so renaming a member changes the SQL name sent to the database.
        /// </summary>
        public enum Fields { MoeinID, Description, Creditor, Debtor, UserID, AccountYearID, DBTable, TableID, Doc1Type, Doc1ID, Doc2Type, Doc2ID, MoeinDocNumber, Date, ManualDescription };
        // Insert's table (AccountsEnum, DocType) and document (OperationEnum, OperationObjectEnum) codes under the names its callers give them.
        public enum DocType { CS = (int)ValvoTo.DBTables.CS, Bank = (int)ValvoTo.DBTables.BankBranch }
        /// <summary>
        /// Each value is taken from DBTables, so casting a member to int gives the same dbTable
        /// code that Insert and GetAllMoein compare against.
        /// </summary>
        public enum AccountsEnum { پیک = (int)ValvoTo.DBTables.Courier, بستانکاران_پرداخت = (int)ValvoTo.DBTables.GetDoc, بدهکاران_دریافت = (int)ValvoTo.DBTables.PayDoc }
        public enum OperationEnum { پرداخت_حقوق = (int)ValvoTo.DocTypes.PayToCourierDocID }
        /// <summary>
        /// Each value is taken from DocTypes, so casting to int gives a doc1Type or doc2Type code
        /// in the form Insert expects.
        /// </summary>
        public enum OperationObjectEnum { PayCheque = (int)ValvoTo.DocTypes.PayChequeDocID, GetCheque = (int)ValvoTo.DocTypes.GetChequeDocID, PayOrder = (int)ValvoTo.DocTypes.PayOrderDocID, Pay = (int)ValvoTo.DocTypes.PayMoneyDocID }
        #endregion []<- Fileds ->[]

        #region []<- Section Fileds ->[]
        /// <summary>
        /// Used as the class label in every LogExceptions call here except the one in
        /// SendReminderAccount.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Moein.ToString();
        /// <summary>
        /// Passed as the section name to every AllowSelect permission check in this class.
        /// </summary>
        private const string _sectionName = "اسناد معین";
        #endregion []<- Section Fileds ->[]

        #region []<- Events ->[]
        /// <summary>
        /// Raised by OnMoeinInserted with no arguments. Insert triggers it only for the CS, Outlay,
        /// Courier, GetDoc and PayDoc tables.
        /// </summary>
        public static event MoeinInsertedEventHandler MoeinInserted;
        #endregion []<- Events ->[]

        #region []<- Insert ->[]
        /// <summary>
        /// Uses the time returned by ValvoToUtilityClass.GetServerDateTime as the entry date and
        /// forwards every other argument unchanged to the dated overload.
        /// </summary>
        public static MethodReturn Insert(string description, long creditor, long debtor, int dbTable, Guid tableID, int doc1Type, Guid doc1ID, int doc2Type = 0, Guid doc2ID = default, Guid branchID = default, bool innerInsert = false)
        {
            return Insert(ValvoToUtilityClass.GetServerDateTime(), description, creditor, debtor, dbTable, tableID, doc1Type, doc1ID, doc2Type, doc2ID, branchID, innerInsert);
        }

        /// <summary>
        /// Returns a MethodReturn whose WorkProperly, Message and InsertedRowID report the result.
        /// The nested Insert calls always pass innerInsert false and use StoreDiscount, BankBranch
        /// or Cash as the table, none of which is CSDiscount, so the recursion stops after one
        /// extra level.
        /// </summary>
        public static MethodReturn Insert(DateTime date, string description, long creditor, long debtor, int dbTable, Guid tableID, int doc1Type, Guid doc1ID, int doc2Type = 0, Guid doc2ID = default, Guid branchID = default, bool innerInsert = false)
        {
            MethodReturn result = new MethodReturn();
            #region AccountYear Check
            // Checked before any database work. A closed year shows a message box and returns the
            // same text in Message, and no event is raised.
            if (!AccountYearClass.Active)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                result.WorkProperly = false;
                result.Message = "این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است";
                return result;
            }
            #endregion AccountYear Check
            try
            {
                  SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);

                  SqlCommand command = new SqlCommand();
                  command.Connection = con;
                  command.CommandType = CommandType.StoredProcedure;
                  command.CommandText = "[dbo].[InsertMoein]";
                  // The date is sent as text with a 24-hour HH field, so the stored procedure
                  // receives local wall-clock time with no offset.
                  command.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date.ToString("yyyy/MM/dd HH:mm:ss")));
                  command.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                  command.Parameters.Add(new SqlParameter(Fields.Creditor.ToString(), creditor));
                  command.Parameters.Add(new SqlParameter(Fields.Debtor.ToString(), debtor));
                  command.Parameters.Add(new SqlParameter(Fields.DBTable.ToString(), dbTable));
                  command.Parameters.Add(new SqlParameter(Fields.TableID.ToString(), tableID));
                  command.Parameters.Add(new SqlParameter(Fields.Doc1Type.ToString(), doc1Type));
                  command.Parameters.Add(new SqlParameter(Fields.Doc1ID.ToString(), doc1ID));
                  command.Parameters.Add(new SqlParameter(Fields.Doc2Type.ToString(), doc2Type));
                  command.Parameters.Add(new SqlParameter(Fields.Doc2ID.ToString(), doc2ID));
                  // The account year and the user are taken from session state, not from the
                  // caller, so every entry is stamped with the selected year and the logged-in
                  // user.
                  command.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                  command.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));

                  // Receives the GUID of the new row, which later becomes InsertedRowID.
                  SqlParameter moeinIDParameter = command.Parameters.Add(Fields.MoeinID.ToString(), SqlDbType.UniqueIdentifier);
                  moeinIDParameter.Direction = ParameterDirection.Output;

                  // Holds up to 2000 characters of error text, which is read only when the
                  // procedure returns -1.
                  SqlParameter errorParameter = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                  errorParameter.Direction = ParameterDirection.Output;

                  // The procedure's return code; -1 is the only value handled as a reported
                  // failure.
                  SqlParameter returnParameter = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                  returnParameter.Direction = ParameterDirection.ReturnValue;

                  if (con.State != ConnectionState.Open)
                      con.Open();

                  command.ExecuteNonQuery();

                  if (returnParameter.Value != null)
                  {
                      int returnValue;
                      // If the value does not parse as an int, returnValue stays 0 and the success
                      // test below depends only on the MoeinID output.
                      int.TryParse(returnParameter.Value.ToString(), out returnValue);

                      if (returnValue == -1)
                      {
                          if (errorParameter.Value != null)
                              result.Message = errorParameter.Value.ToString();
                          result.WorkProperly = false;

                          MyMessageBoxNamespace.MyMessageBox.Show("ثبت سند معین با خطا متوقف شد" + Environment.NewLine + result.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                      }
                      else if (moeinIDParameter.Value != null && moeinIDParameter.Value is Guid)
                      {
                          result.InsertedRowID = (Guid)moeinIDParameter.Value;
                          result.WorkProperly = true;

                          // Posts the opposite side of the entry with creditor and debtor swapped,
                          // then moves the balance. For example, an entry with creditor 1000 and
                          // debtor 0 gives a mirror with debtor 1000, and the branch or cash
                          // amount is increased by 1000.
                          if (innerInsert)
                        {
                            // A non-empty branchID routes the mirror to that bank branch.
                            // Otherwise it goes to the cash currently selected in
                            // CashClass.SelectedCash.
                            if (branchID != Guid.Empty)
                            {
                                // The mirror's MethodReturn is discarded, so result keeps
                                // reporting the original entry whatever the mirror's outcome.
                                Insert(date, description, debtor, creditor, (int)DBTables.BankBranch, branchID, doc1Type, doc1ID, doc2Type, doc2ID, Guid.Empty, false);
                                if (debtor > 0)
                                    BranchClass.DecreaseAmount(debtor ,branchID);
                                if (creditor > 0)
                                    BranchClass.IncreaseAmount(creditor ,branchID);
                            }
                            else
                            {
                                Insert(date, description, debtor, creditor, (int)DBTables.Cash, CashClass.SelectedCash, doc1Type, doc1ID, doc2Type, doc2ID, Guid.Empty, false);
                                if (debtor > 0)
                                    CashDocClass.DecreaseAmount(debtor);
                                if (creditor > 0)
                                    CashDocClass.IncreaseAmount(creditor);
                            }
                        }

                        // Stores the CSDiscount entry ID before the store insert because
                        // InsertCenterServerData reads it from the shared field. result is then
                        // replaced, so the caller gets the StoreDiscount entry's ID and status,
                        // stamped with a fresh server time rather than date.
                        if (dbTable == (int)DBTables.CSDiscount && result.InsertedRowID != Guid.Empty)
                        {
                            _csDiscountMoein = result.InsertedRowID;
                            result = Insert(ValvoToUtilityClass.GetServerDateTime(), description, debtor, creditor, (int)DBTables.StoreDiscount, GlobalSettingsClass.StoreID, doc1Type, doc1ID, doc2Type, doc2ID, branchID, false);
                            // Called whatever the store insert returned; it receives the store row
                            // ID together with the original debtor and creditor order.
                            InsertCenterServerData(result.InsertedRowID, debtor, creditor, description, tableID, doc1ID, doc1Type);
                        }
                        if (dbTable == (int)DBTables.CS && result.InsertedRowID != Guid.Empty)
                        {
                            // The regular, kiosk and unknown-supplier base accounts are never
                            // synced. Other CS accounts push their total sale only when the app is
                            // connected to the center server.
                            if (tableID != BaseObjects.RegularCustomerID && tableID != BaseObjects.KioskCustomerID && tableID != BaseObjects.UnKnownSupplierID)
                            {
                                if (GlobalSettingsClass.IsConnectToCenterServer) CenterServerClass.InsertCSTotalSale(tableID, true);
                            }
                        }
                    }
                    else
                    {
                        // Message has not been set on this path, so the box shows only the heading
                        // line.
                        result.WorkProperly = false;
                        MyMessageBoxNamespace.MyMessageBox.Show("ثبت سند معین با خطا متوقف شد" + Environment.NewLine + result.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                }

                if (con.State != ConnectionState.Closed)
                    con.Close();

                // Reached after every non-exception run that passed the account-year check,
                // including a -1 return. Mirror entries into BankBranch or Cash do not raise the
                // event themselves.
                if (dbTable == (int)DBTables.CS || dbTable == (int)DBTables.Outlay || dbTable == (int)DBTables.Courier || dbTable == (int)DBTables.GetDoc || dbTable == (int)DBTables.PayDoc)
                        OnMoeinInserted();

                    return result;
            }
            catch (Exception exp)
            { 
                // The exception's message is returned to the caller and the event is not raised.
                LogExceptions.LogThis(_className,"Insert" ,exp,true);
                result.Message = exp.Message;
                result.WorkProperly = false;

                return result;
            }
            
        }

        #region _csDiscountMoein ### حساب تفصیلی مربوط به بستانکاری یا بدهکاری طرف حساب برای دادن تخفیف فاکتورهای فروش یا خرید
        /// <summary>
        /// Holds the most recent CSDiscount entry ID and is shared by all callers. It is written
        /// only by Insert and read only by InsertCenterServerData.
        /// </summary>
        private static Guid _csDiscountMoein;
        #endregion _csDiscountMoein

        #region InsertCenterServerData
        /// <summary>
        /// Posts the store and customer account rows to the center server for sale, sale-deleted
        /// and sale-return documents. For a return, the return document itself must be accepted
        /// first. docSerial is always Guid.Empty here, and doc1Serial carries doc1Id only for
        /// returns. Errors are logged and not reported back to Insert.
        /// </summary>
        private static void InsertCenterServerData(Guid insertedRowId, long debtor, long creditor, string description, Guid tableID, Guid doc1Id, int docType)
        {
            try
            {
                bool inserted = false;
                Guid docSerial = Guid.Empty;
                Guid doc1Serial = Guid.Empty;

                // If the server rejects the return document, inserted stays false and nothing else
                // is posted for a return.
                if (docType == (int)ValvoTo.DocTypes.SaleReturnDocID)
                {
                    if (CenterServerClass.InsertSaleReturnDoc(doc1Id).WorkProperly)
                    {
                        inserted = true;
                        doc1Serial = doc1Id;
                    }
                }

                if (inserted || docType == (int)ValvoTo.DocTypes.SaleDeletedDoc || docType == (int)ValvoTo.DocTypes.SaleDocID)
                {
                    // Takes creditor before debtor, while the customer call below takes debtor
                    // before creditor, so the two calls pass the amounts in opposite orders.
                    CenterServerClass.InsertStoreAccount(insertedRowId, creditor, debtor, description, docSerial, doc1Serial);
                    // Links the customer row to the CSDiscount entry saved in _csDiscountMoein,
                    // not to the store row ID passed in.
                    CenterServerClass.InsertCustomerAccount(_csDiscountMoein, tableID, debtor, creditor, description, docSerial, doc1Serial);
                }
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "InsertCenterServerData", exp, true);
            }
        }
        #endregion InsertCenterServerData
        #endregion []<- Insert ->[]

        #region []<- Update ->[]
        /// <summary>
        /// Overwrites Creditor and Debtor and appends the new text to Description after a space.
        /// For example, an existing "A" plus "B" becomes "A B", and a null description adds just
        /// the space. An empty ID does nothing, and errors are only logged.
        /// </summary>
        public static void Update(Guid moeinID, long debtor, long creditor ,string description)
        {
            try
            {
                if (moeinID != Guid.Empty)
                {
                    SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);

                    // Only the description is a SQL parameter. The amounts and the ID are written
                    // into the command text.
                    SqlCommand command = new SqlCommand("UPDATE tblMoein SET [" + Fields.Creditor.ToString() + "] = '" + creditor.ToString() + "', [" + Fields.Debtor.ToString() + "] = '" + debtor.ToString() + "', [" + Fields.Description.ToString() + "] = [" + Fields.Description.ToString() + "] + ' ' + @Description WHERE [" + Fields.MoeinID.ToString() + "] = '" + moeinID.ToString() + "'", con);
                    command.Parameters.AddWithValue("@Description", description ?? string.Empty);

                    if (con.State != ConnectionState.Open)
                        con.Open();

                    command.ExecuteNonQuery();

                    if (con.State != ConnectionState.Closed)
                        con.Close();
                }
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className,"Update" ,exp,true);
            }

        }

        /// <summary>
        /// Replaces ManualDescription outright and stores a null as an empty string. An empty ID
        /// does nothing, and errors are only logged.
        /// </summary>
        public static void UpdateManualDescription(Guid moeinID,string manualDescription)
        {
            try
            {
                if (moeinID != Guid.Empty)
                {
                    SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);

                    SqlCommand command = new SqlCommand("UPDATE tblMoein SET [" + Fields.ManualDescription.ToString() + "] = @ManualDescription WHERE [" + Fields.MoeinID.ToString() + "] = '" + moeinID.ToString() + "'", con);
                    command.Parameters.AddWithValue("@ManualDescription", manualDescription ?? string.Empty);

                    if (con.State != ConnectionState.Open)
                        con.Open();

                    command.ExecuteNonQuery();

                    if (con.State != ConnectionState.Closed)
                        con.Close();
                }
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className,"UpdateManualDescription" ,exp,true);
            }
        }
        #endregion []<- Update ->[]

        #region []<- GetAll ->[]
        /// <summary>
        /// Returns the entries of one account with a running balance. It returns null when
        /// permission is denied, when dbTables is All or a kind with no case below, or on any
        /// error. tableName is used only for Outlay.
        /// </summary>
        public static DataTable GetAllMoein(DBTables dbTables, Guid tableID, string tableName, bool withDate, DateTime dateFrom, DateTime dateTo)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Moein, UserAllowsEnum.AllowSelect,_sectionName))
                    return null;
                
                string _dateString = string.Empty;
                string _dbTablesString = string.Empty;
                // Covers whole days, from the start of dateFrom's day to 23:59:59 on dateTo's day.
                if (withDate)
                    _dateString = " AND dbo.tblMoein.[Date] BETWEEN '" + dateFrom.ToString("yyyy/MM/dd 0:0:0") + "' AND '" + dateTo.ToString("yyyy/MM/dd 23:59:59") + "'";

                if (dbTables != DBTables.All)
                {
                    _dbTablesString = string.Empty;
                    switch (dbTables)
                    {
                        // Each case joins tblMoein to the linking table for that account kind and
                        // filters on its ID column. The rows are ordered by Date and then
                        // MoeinDocNumber, which is the order the running balance below is built
                        // in.
                        case DBTables.BankBranch: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndBankBranch.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndBankBranch ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndBankBranch.MoeinID WHERE dbo.tblConMoeinAndBankBranch.BranchID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.Cash: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndCash.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndCash ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndCash.MoeinID WHERE dbo.tblConMoeinAndCash.CashID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.Courier: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndCourier.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndCourier ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndCourier.MoeinID WHERE dbo.tblConMoeinAndCourier.CourierID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.CS: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndCS.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndCS ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndCS.MoeinID WHERE dbo.tblConMoeinAndCS.CSID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        // Outlay alone filters by matching Babate in tblOutlayDocs against
                        // @TableName, so tableID is ignored for this kind.
                        case DBTables.Outlay: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndOutlay.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndOutlay ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndOutlay.MoeinID WHERE dbo.tblConMoeinAndOutlay.OutlayID IN (SELECT OutlayDocID FROM tblOutlayDocs WHERE Babate = @TableName) " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.GetDoc: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndGetDocs.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndGetDocs ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndGetDocs.MoeinID WHERE dbo.tblConMoeinAndGetDocs.GetDocID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.PayDoc: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndPayDocs.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndPayDocs ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndPayDocs.MoeinID WHERE dbo.tblConMoeinAndPayDocs.PayDocID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.CSEntezami: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndCSEntezami.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndCSEntezami ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndCSEntezami.MoeinID WHERE dbo.tblConMoeinAndCSEntezami.CSID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.CSPreGet: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndCSPreGet.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndCSPreGet ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndCSPreGet.MoeinID WHERE dbo.tblConMoeinAndCSPreGet.CSID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.CSPrePay: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndCSPrePay.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndCSPrePay ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndCSPrePay.MoeinID WHERE dbo.tblConMoeinAndCSPrePay.CSID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.CSDiscount: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndCSDiscounts.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndCSDiscounts ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndCSDiscounts.MoeinID WHERE dbo.tblConMoeinAndCSDiscounts.CSID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.BranchVosol: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndBankBranchVosol.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndBankBranchVosol ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndBankBranchVosol.MoeinID WHERE dbo.tblConMoeinAndBankBranchVosol.BranchID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.Outlays: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndOutlays.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndOutlays ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndOutlays.MoeinID WHERE dbo.tblConMoeinAndOutlays.OutlaysID = '" + tableID + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.Revenue: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndRevenue.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndRevenue ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndRevenue.MoeinID WHERE dbo.tblConMoeinAndRevenue.RevenueID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.Personnel: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndPersonnel.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndPersonnel ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndPersonnel.MoeinID WHERE dbo.tblConMoeinAndPersonnel.PersonnelID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        case DBTables.StoreDiscount: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndStoreDiscount.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndStoreDiscount ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndStoreDiscount.MoeinID WHERE dbo.tblConMoeinAndStoreDiscount.StoreID = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                        // Chattels matches tableID against the ChattelsGoodGroup column.
                        case DBTables.Chattels: _dbTablesString = "SELECT dbo.tblMoein.*, tblConMoeinAndChattel.ConID FROM dbo.tblMoein INNER JOIN dbo.tblConMoeinAndChattel ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndChattel.MoeinID WHERE dbo.tblConMoeinAndChattel.ChattelsGoodGroup = '" + tableID.ToString() + "' " + _dateString + " ORDER BY " + Fields.Date.ToString() + ", " + Fields.MoeinDocNumber.ToString(); break;
                    }
                    
                    if (_dbTablesString == string.Empty)
                        return null;

                    SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                    SqlDataAdapter da = new SqlDataAdapter(_dbTablesString, con);
                    if (dbTables == DBTables.Outlay)
                        da.SelectCommand.Parameters.AddWithValue("@TableName", tableName ?? string.Empty);
                    da.SelectCommand.CommandTimeout = 999999999;
                    DataTable _tempTable = new DataTable();
                    da.Fill(_tempTable);

                    // Both columns are added after Fill, so they never come from the query.
                    _tempTable.Columns.Add("Reminder", typeof(long));
                    _tempTable.Columns.Add("State");

                    long _totalRemain = 0;
                    // The balance accumulates creditor minus debtor row by row. For example, rows
                    // of (500 credit) and then (800 debit) give 500 and then -300. Reminder stores
                    // 300, and State takes the negative-sign label. A DBNull amount fails the long
                    // unboxing, and the catch then returns null.
                    for (int i = 0; i < _tempTable.Rows.Count; i++)
                    {
                        long curCrdtr = (long)_tempTable.Rows[i][Fields.Creditor.ToString()];
                        long curDebit = (long)_tempTable.Rows[i][Fields.Debtor.ToString()];
                        _totalRemain = _totalRemain + curCrdtr - curDebit;

                        _tempTable.Rows[i]["Reminder"] = Math.Abs(_totalRemain);
                        if (_totalRemain == 0)
                            _tempTable.Rows[i]["State"] = "تسویه";
                        if (_totalRemain > 0)
                            _tempTable.Rows[i]["State"] = "بستانکار";
                        if (_totalRemain < 0)
                            _tempTable.Rows[i]["State"] = "بدهکار";
                    }

                    return _tempTable;
                }
                else
                    return null;
            }
            catch (Exception exp)
            { 
                LogExceptions.LogThis(_className,"GetAllMoein" ,exp,true);

                return null;
            }
        }
        #endregion []<- GetAll ->[]

        #region []<- Getbriefly ->[]
        /// <summary>
        /// Runs GetBrieflyMoein for one table kind. It returns the first result set and copies the
        /// totals from the first row of the second set into the ref arguments, where an unparsable
        /// or DBNull total becomes 0. A denied permission returns null with the refs unchanged. A
        /// missing second set or row throws, which is logged, and null is returned.
        /// </summary>
        public static DataTable GetBrieflyMoein(DBTables dbTables, DateTime from, DateTime to, bool withDate, ref long totalCreditor, ref long totalDebtor, ref long totalRemind, ref long totalRemindInTime)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Moein, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // withDate is sent as the text "True" or "False".
                SqlDataAdapter da = new SqlDataAdapter("[dbo].[GetBrieflyMoein] @DBTable = " + ((int)dbTables).ToString() + ", @DateFrom = '" + from.ToString("yyyy/MM/dd 00:00:00") + "', @DateTo = '" + to.ToString("yyyy/MM/dd 23:59:59") + "', @WithDate = '" + withDate.ToString() + "'", con);
                da.SelectCommand.CommandTimeout = 999999999;
                DataSet dataset = new DataSet();
                da.Fill(dataset);

                long.TryParse(dataset.Tables[1].Rows[0]["TotalCreditor"].ToString(), out totalCreditor);
                long.TryParse(dataset.Tables[1].Rows[0]["TotalDebtor"].ToString(), out totalDebtor);
                long.TryParse(dataset.Tables[1].Rows[0]["TotalTotalReminder"].ToString(), out totalRemind);
                long.TryParse(dataset.Tables[1].Rows[0]["TotalReminderInTime"].ToString(), out totalRemindInTime);


                return dataset.Tables[0];
            }
            catch (Exception exp)
            { 
                LogExceptions.LogThis(_className,"GetBrieflyMoein" ,exp,true);

                return null;
            }
        }

        /// <summary>
        /// Reads the Creditor and Debtor totals for one table kind without a permission check. When
        /// no row comes back or an error occurs, the ref arguments keep the values they had on
        /// entry.
        /// </summary>
        public static void GetBrieflyMoeinOfTable(DBTables dbTables, ref long creditor, ref long debtor)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("[dbo].[GetBrieflyMoeinOfTable] @DBTable = " + ((int)dbTables).ToString(), con);
                da.SelectCommand.CommandTimeout = 999999999;
                DataTable table = new DataTable();
                da.Fill(table);

                if (table.Rows.Count > 0)
                {
                    long.TryParse(table.Rows[0]["Creditor"].ToString(), out creditor);
                    long.TryParse(table.Rows[0]["Debtor"].ToString(), out debtor);
                }
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetBrieflyMoeinOfTable", exp, true);
            }
        }
        #endregion []<- Getbriefly ->[]

        #region []<- Get ->[]
        /// <summary>
        /// Returns every column of the rows whose MoeinID matches, or an empty table if none match.
        /// It returns null when permission is denied or on error.
        /// </summary>
        public static DataTable GetMoein(Guid MoeinID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Moein, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblMoein WHERE [" + Fields.MoeinID.ToString() + "] = '" + MoeinID.ToString() + "'", con);
                da.SelectCommand.CommandTimeout = 999999999;
                DataTable table = new DataTable();
                da.Fill(table);

                return table;
            }
            catch (Exception exp)
            { 
                LogExceptions.LogThis(_className,"GetMoein" ,exp,true);

                return null;
            }

        }
        #endregion []<- Get ->[]

        #region []<- Reminder ->[]
        public static void GetReminderAccount(DBTables dbTables, Guid id, ref long reminder, ref string state, bool useABS = false)
        {
            // Passes withDate false with placeholder dates and skips the permission check.
            GetReminderAccountByDate(dbTables, id, DateTime.Now, DateTime.Now, false, ref reminder, ref state, useABS, false);
        }

        /// <summary>
        /// Gets an account's remainder and state label from the GetReminderAccount procedure.
        /// checkPermission defaults to false, and a denial gives 0 and an empty state. A -1 return
        /// or an exception gives 0 and "Error". useABS drops the sign, so -300 becomes 300.
        /// </summary>
        public static void GetReminderAccountByDate(DBTables dbTables, Guid id, DateTime from, DateTime to, bool withDate, ref long reminder, ref string state, bool useABS = false, bool checkPermission = false)
        {
            try
            {
                if (checkPermission && !CheckUserPermission.CheckPermission(ClassesNameEnum.Moein, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    reminder = 0;
                    state = string.Empty;
                    return;
                }

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetReminderAccount]",
                    Parameters =
                        {
                            new SqlParameter("DBTable", (int)dbTables),
                            new SqlParameter("ID", id),
                            new SqlParameter("DateFrom", from.ToString("yyyy/MM/dd 00:00:00")),
                            new SqlParameter("DateTo", to.ToString("yyyy/MM/dd 23:59:59")),
                            new SqlParameter("WithDate", withDate)
                        }
                };


                SqlParameter reminderParameter = command.Parameters.Add("Reminder", SqlDbType.BigInt);
                reminderParameter.Direction = ParameterDirection.Output;

                SqlParameter stateParameter = command.Parameters.Add("State", SqlDbType.NVarChar, 50);
                stateParameter.Direction = ParameterDirection.Output;

                SqlParameter returnParameter = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnParameter.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open)
                    con.Open();

                command.ExecuteNonQuery();

                // If the return value is null, reminder and state keep the values they had on
                // entry.
                if (returnParameter.Value != null)
                {
                    int returnValue;
                    int.TryParse(returnParameter.Value.ToString(), out returnValue);

                    if (returnValue == -1)
                    {
                        reminder = 0;
                        state = "Error";
                    }
                    else if (reminderParameter.Value != null && stateParameter.Value != null)
                    {
                        long.TryParse(reminderParameter.Value.ToString(), out reminder);
                        state = stateParameter.Value.ToString();

                        if (useABS)
                            reminder = Math.Abs(reminder);
                    }
                    else
                        state = "Error";
                }

                if (con.State != ConnectionState.Closed)
                    con.Close();
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetReminderAccountByDate", exp, true);

                reminder = 0;
                state = "Error";
            }
        }

        #endregion []<- Reminder ->[]

        #region []<- GetFirstDate ->[]
        /// <summary>
        /// Returns the earliest Date in tblMoein. An empty connection string, an empty table or any
        /// error gives DateTime.Now, and an unparsable value gives DateTime.MinValue.
        /// </summary>
        public static DateTime GetFirstDate()
        {
            try
            {
                if (DataBaseClass.ConnectionString == string.Empty)
                    return DateTime.Now;

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT TOP 1 [" + Fields.Date.ToString() + "] FROM tblMoein ORDER BY [" + Fields.Date.ToString() + "] ASC", con);
                DataTable table = new DataTable();
                da.Fill(table);

                if (table.Rows.Count > 0)
                {
                    DateTime _result;
                    DateTime.TryParse(table.Rows[0][0].ToString(), out _result);
                    return _result;
                }
                else
                    return DateTime.Now;
            }
            catch
            {
                return DateTime.Now;
            }
        }  
        #endregion []<- GetFirstDate ->[]

        #region []<- Get Last Date ->[]
        /// <summary>
        /// Returns the latest Date in tblMoein, or DateTime.Now when the table is empty. With no
        /// try block, database errors reach the caller.
        /// </summary>
        public static DateTime GetLastDate()
        {
            SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new SqlDataAdapter("SELECT TOP 1 [" + Fields.Date.ToString() + "] FROM tblMoein ORDER BY [" + Fields.Date.ToString() + "] DESC", con);
            DataTable table = new DataTable();
            da.Fill(table);

            if (table.Rows.Count > 0)
            {
                DateTime _result;
                DateTime.TryParse(table.Rows[0][0].ToString(), out _result);
                return _result;
            }
            else
                return DateTime.Now;
        }
        #endregion []<- Get Last Date ->[]

        #region []<- OnMoeinInserted ->[]
        /// <summary>
        /// Does nothing when no handler is attached; otherwise every handler runs synchronously on
        /// the calling thread.
        /// </summary>
        public static void OnMoeinInserted()
        {
            if (MoeinInserted != null)
                MoeinInserted();
        } 
        #endregion []<- OnMoeinInserted ->[]

        #region []<- GetCSMoeinForPrint ->[]
        /// <summary>
        /// Fills a table from GetCSMoeinForPrint for one customer and date range. There is no
        /// permission check, and null is returned on error.
        /// </summary>
        public static DataTable GetCSMoeinForPrint(Guid csID, DateTime from, DateTime to, bool withDate)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand command = new SqlCommand();
                command.Connection = con;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "[dbo].[GetCSMoeinForPrint]";
                command.Parameters.Add("CSID", csID);
                command.Parameters.Add("DateFrom", from.ToString("yyyy/MM/dd 0:0:0"));
                command.Parameters.Add("DateTo", to.ToString("yyyy/MM/dd 23:59:59"));
                command.Parameters.Add("WithDate", withDate);

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = command;
                da.SelectCommand.CommandTimeout = 999999999;

                DataTable table = new DataTable();
                da.Fill(table);

                return table;
            }
            catch (Exception exp)
            { 
                LogExceptions.LogThis(_className,"GetCSMoeinForPrint" ,exp,true);

                return null;
            }
        } 
        #endregion []<- GetCSMoeinForPrint ->[]

        #region []<- GetTotalGetPay ->[]
        /// <summary>
        /// Returns the first column of the first row from GetTotalGetPay for one cash and whole-day
        /// range. It returns 0 when there are no rows, the value is unparsable or DBNull, or an
        /// error occurs.
        /// </summary>
        public static long GetTotalGetPay(Guid cashID, DateTime dateFrom, DateTime dateTo)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand command = new SqlCommand();
                command.Connection = con;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "[dbo].[GetTotalGetPay]";
                command.Parameters.Add("CashID", cashID);
                command.Parameters.Add("DateFrom", dateFrom.ToString("yyyy/MM/dd 0:0:0"));
                command.Parameters.Add("DateTo", dateTo.ToString("yyyy/MM/dd 23:59:59"));

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = command;
                da.SelectCommand.CommandTimeout = 999999999;

                DataTable table = new DataTable();
                da.Fill(table);

                if (table.Rows.Count > 0)
                {
                    long _result;
                    long.TryParse(table.Rows[0][0].ToString(), out _result);
                    return _result;
                }
                else
                    return 0;
            }
            catch (Exception exp)
            { 
                LogExceptions.LogThis(_className,"GetTotalGetPay" ,exp,true);
                return 0;
            }
        } 
        #endregion []<- GetTotalGetPay ->[]

        #region []<- FixStoreDiscount ->[]
        /// <summary>
        /// Compares totals across every CSDiscount-linked and StoreDiscount-linked entry in
        /// tblMoein, with no account-year or customer filter. If they disagree, it posts one
        /// correcting StoreDiscount entry. A SUM over no rows comes back as DBNull and parses to 0.
        /// All exceptions are swallowed without logging.
        /// </summary>
        public static void FixStoreDiscount()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT SUM(dbo.tblMoein.Debtor) AS CSTotalDebtor, SUM(dbo.tblMoein.Creditor) AS CSTotalCreditor FROM   dbo.tblMoein INNER JOIN dbo.tblConMoeinAndCSDiscounts ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndCSDiscounts.MoeinID", con);
                da.SelectCommand.CommandTimeout = 999999999;
                DataTable csDiscount = new DataTable();
                da.Fill(csDiscount);

                SqlDataAdapter da2 = new SqlDataAdapter("SELECT SUM(dbo.tblMoein.Debtor) AS StoreTotalDebtor, SUM(dbo.tblMoein.Creditor) AS StoreTotalCreditor FROM   dbo.tblMoein INNER JOIN dbo.tblConMoeinAndStoreDiscount ON dbo.tblMoein.MoeinID = dbo.tblConMoeinAndStoreDiscount.MoeinID", con);
                da2.SelectCommand.CommandTimeout = 999999999;
                DataTable storeDiscount = new DataTable();
                da2.Fill(storeDiscount);

                long _csTotalDebtor = 0; long _csTotalCreditor = 0; long _storeTotalDebtor = 0; long _storeTotalCreditor = 0;

                if (csDiscount.Rows.Count > 0)
                {
                    long.TryParse(csDiscount.Rows[0]["CSTotalDebtor"].ToString(), out _csTotalDebtor);
                    long.TryParse(csDiscount.Rows[0]["CSTotalCreditor"].ToString(), out _csTotalCreditor);
                }

                if (storeDiscount.Rows.Count > 0)
                {
                    long.TryParse(storeDiscount.Rows[0]["StoreTotalDebtor"].ToString(), out _storeTotalDebtor);
                    long.TryParse(storeDiscount.Rows[0]["StoreTotalCreditor"].ToString(), out _storeTotalCreditor);
                }

                // The rule kept here is that net customer discount credit (creditor minus debtor)
                // equals net store discount debit (debtor minus creditor). For example, customer
                // 500 credit and 100 debit gives 400. Store 300 debit and 0 credit gives 300. _difference
                // is then 100, and a debtor entry of 100 is added to the store account.
                if (_csTotalCreditor - _csTotalDebtor != _storeTotalDebtor - _storeTotalCreditor)
                {
                    // _difference is the customer net minus the store net. Its sign decides which side of
                    // the store entry is written.
                    long _difference = _csTotalCreditor - _csTotalDebtor - (_storeTotalDebtor - _storeTotalCreditor);

                    // The arguments are in positional order, so here creditor is 0 and debtor is
                    // _difference. Because the table is StoreDiscount, no counterpart entry and no
                    // event follow. A closed account year still blocks the insert with its message
                    // box.
                    if (_difference > 0)
                        Insert(ValvoToUtilityClass.GetServerDateTime(), "تنظیم حساب فروشگاه", 0, _difference, (int)DBTables.StoreDiscount, GlobalSettingsClass.StoreID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty, false);
                    // A difference of -50 posts a creditor entry of 50, lowering the store's net
                    // debit by 50.
                    if (_difference < 0)
                        Insert(ValvoToUtilityClass.GetServerDateTime(), "تنظیم حساب فروشگاه", -_difference, 0, (int)DBTables.StoreDiscount, GlobalSettingsClass.StoreID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty, false);
                }
            }
            catch
            { }
        }
        #endregion []<- FixStoreDiscount ->[]

        #region []<- SendReminderAccount ->[]
        /// <summary>
        /// Texts a customer's balance after checking SendSMS insert permission and making sure an
        /// account and a cell phone are set. In the user's template, "(1)" becomes the name and
        /// "(2)" becomes the amount, unit and state. For example, 1250000 becomes "1,250,000"
        /// followed by the unit and totalState. With "#,#", an amount of 0 formats as an empty
        /// string.
        /// </summary>
        public static void SendReminderAccount(Guid csID, long totalReminder, string totalState)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SendSMS, UserAllowsEnum.AllowInsert, "ارسال پیام" ,true))
                {
                    return;
                }

                if (csID == Guid.Empty)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("لطفا ابتدا طرف حساب را مشخص نمایید", "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Stop);
                    return;
                }

                string _cellPhone = CSClass.GetCSCellPhone(csID);
                string _csName = CSClass.GetCSNameWithSex(csID);

                // A phone value of "0" is treated the same as a missing one.
                if (_cellPhone == string.Empty || _cellPhone == "0")
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("تلفن همراه طرف حساب نامشخص است", "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Stop);
                    return;
                }

                BirthdayAndMoeinSMSTextForm textForm = new BirthdayAndMoeinSMSTextForm(false, true);
                if (textForm.ShowDialog() == DialogResult.OK)
                {
                    if (textForm.Message != string.Empty)
                    {
                        string _priceType = "ریال";
                        // The unit word follows the sale price setting, so the number itself is
                        // sent unconverted.
                        if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                            _priceType = "تومان";

                        string _msgString = textForm.Message;
                        _msgString = _msgString.Replace("(1)", _csName);
                        _msgString = _msgString.Replace("(2)", string.Format("{0:#,#}", totalReminder) + " " + _priceType + " " + totalState);

                        string _errorString = string.Empty;
                        int _recIDLong = 0;

                        // A negative return from SendMessage means the send failed, and the error
                        // text it filled in is shown.
                        if (ValvoTo.Classes.SMS.SendSMSClass.SendMessage(_cellPhone, _msgString, true, ref _errorString, ref _recIDLong) < 0)
                            MyMessageBoxNamespace.MyMessageBox.Show(_errorString, "ارسال مانده حساب", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                    else
                        MyMessageBoxNamespace.MyMessageBox.Show("لطفا متن پیام را وارد نمایید", "ارسال مانده حساب", MyMessageBoxNamespace.MyMessageBoxIcon.Stop);

                }
            }
            catch (Exception exp)
            {
                // Logged under a different class label from the rest of this class.
                LogExceptions.LogThis("ShowMoeinForm", "SendReminderAccount", exp,true);
            }

        }
        #endregion []<- SendReminderAccount ->[]

        #region []<- DeleteDoc ->[]
        /// <summary>
        /// Runs DeleteMoeinDoc for one entry. An empty ID returns true without touching the
        /// database, and false is returned only when an exception is caught and logged.
        /// </summary>
        public static bool DeleteDoc(Guid id)
        {
            try
            {
                if (id != Guid.Empty)
                {
                    SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                    SqlCommand cmd = new SqlCommand("EXEC DeleteMoeinDoc @MoeinID = '" + id.ToString() + "'", con);

                    if (con.State != ConnectionState.Open)
                        con.Open();

                    cmd.ExecuteNonQuery();

                    if (con.State != ConnectionState.Closed)
                        con.Close();
                }
                return true;
            }
            catch (Exception exp)
            { LogExceptions.LogThis(_className,"DeleteDoc" ,exp,true); return false; }
      
        }
        #endregion []<- DeleteDoc ->[]
    }
}
