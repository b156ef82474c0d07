/*
 * Records, reverses and displays purchase-return documents in SQL Server, and shows them in a
 * Janus GridEX grid. Insert checks stock for each return line against a store, then creates the
 * header through a stored procedure and passes back the new id and document number. Delete removes
 * the return's accounting entries, re-enters its goods into a store with a store-enter document,
 * and only then deletes the detail and header rows. GetDocWithDetails returns a header table
 * followed by a detail table, and both Delete and SetGrid rely on that order. The Fields enum
 * names double as column and stored-procedure parameter names throughout.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ValvoTo.Classes.Buy
{
    /// <summary>
    /// Holds only static methods. Each method creates its own SqlConnection from
    /// DataBaseClass.ConnectionString, so no connection or state is shared between calls.
    /// </summary>
    public class BuyReturnHeaderClass
    {
        /// <summary>
        /// Used as the class name whenever LogExceptions records an error from any method below.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.BuyReturnHeader.ToString();
        /// <summary>
        /// Section label passed to every CheckUserPermission.CheckPermission call in this class.
        /// </summary>
        private const string _sectionName = "اسناد مرجوعی از خرید";
        /// <summary>
        /// Member names are turned into strings with ToString() and used as stored-procedure
        /// parameter names and DataTable column names, so renaming a member changes the name sent
        /// to or read from the database. The numeric values are not read anywhere in this class.
        /// </summary>
        public enum Fields
        {
            BuyReturnHID = 1,
            BuyReturnDocNumber = 2,
            BuyHeaderID = 3,
            Date = 4,
            TotalAmount = 5,
            ReturnToCashID = 6,
            ReturnToBranchID = 7,
            ReturnAmountToCash = 8,
            ReturnAmountToBranch = 9,
            ReturnByCheque = 10,
            ReturnByCredit = 11,
            UserID = 12,
            CashID = 13,
            AccountYearID = 14,
            ReturnMethodText = 15,
            ShowBuyDoc = 16,
            Description = 17,
            CSID = 18,
            ShowCheque = 19
        }
        /// <summary>
        /// Column names that Insert expects in its dtDetails table. Insert reads GoodID,
        /// BuyDetailDocID, StoreID, Count, StoreCount, GoodName and StoreName; it does not read the
        /// other members.
        /// </summary>
        public enum DetailDataTableFields
        {   
            GoodID = 1,
            BuyDetailDocID = 2,
            StoreID = 3,
            Count = 4,
            CurrentCount = 5,
            StoreCount = 6,
            GoodName = 7,
            StoreName = 8,
            ReturnCashID = 9,
            ReturnBranchID = 10,
            CashAmount = 11,
            BranchAmount = 12,
            UnitPrice = 13,
            RowTotalPrice = 14,
            Row = 15,
        }
		/// <summary>
		/// Returns a MethodReturn whose WorkProperly, Message and InsertedRowID report the outcome,
		/// and writes the generated document number into docNumber only on success. dtDetails is
		/// only read here, for the stock check; this method writes no detail rows. isByDoc chooses
		/// between per-row stores and the single storeIDForWithOutDoc.
		/// </summary>
		public static MethodReturn Insert(Guid buyHeaderID, long totalAmount, Guid returnToCashID, Guid returnToBranchID, long returnAmountToCash, long returnAmountToBranch, long returnByCheque, long returnByCredit, Guid supplierID, string description, DataTable dtDetails, ref string docNumber,bool isByDoc,Guid storeIDForWithOutDoc)
        {
            MethodReturn ret = new MethodReturn();
            try
            {
                // On a denied permission the method returns at once with WorkProperly false, and
                // this method sets no Message.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyReturnHeader, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    ret.WorkProperly = false;
                    return ret;
                }
                // The connection is opened before validation, but only the stored-procedure call
                // further down uses it.
                SqlConnection cnn = new SqlConnection(DataBaseClass.ConnectionString);
                if (cnn.State != ConnectionState.Open)
                {
                    cnn.Open();
                }
                
                // When the return is tied to a purchase document, each row carries its own StoreID
                // and is checked against that store. Otherwise every row is checked against
                // storeIDForWithOutDoc.
                if (isByDoc)
                {
                    for (int i = 0; i < dtDetails.Rows.Count; i++)
                    {
                        // Rows whose GoodID or StoreID is not a Guid, such as DBNull in an
                        // unfilled grid row, are skipped rather than rejected.
                        if (!(dtDetails.Rows[i][DetailDataTableFields.GoodID.ToString()] is Guid)
                           || !(dtDetails.Rows[i][DetailDataTableFields.StoreID.ToString()] is Guid))
                        {
                            continue;
                        }
                        decimal storeCount=0;
                        decimal currentCount = 0;

                        Guid goodID = (Guid)dtDetails.Rows[i][DetailDataTableFields.GoodID.ToString()];
                        // رديف مرجوعي از خريد
                        Guid buyDetailDocID = (Guid)dtDetails.Rows[i][DetailDataTableFields.BuyDetailDocID.ToString()];
                        Guid storeID = (Guid)dtDetails.Rows[i][DetailDataTableFields.StoreID.ToString()];
                        // A row with an empty good id or an empty purchase-detail id is also
                        // skipped without any stock check.
                        if (goodID == Guid.Empty || buyDetailDocID == Guid.Empty) continue;
                        storeCount = Goods.Good.GetStoreCount(goodID, storeID);
                        // The quantity compared is taken from the StoreCount column. If it cannot
                        // be parsed, currentCount stays 0 and the row passes. For example, with
                        // stock 5 and a StoreCount of "7", the check fails and the message reports
                        // a current stock of 5.
                        decimal.TryParse(dtDetails.Rows[i][DetailDataTableFields.StoreCount.ToString()].ToString(), out currentCount);
                        // The first row that exceeds stock stops the whole insert, so nothing is
                        // written to the database.
                        if (storeCount < currentCount)
                        {
                            string good = dtDetails.Rows[i][DetailDataTableFields.GoodName.ToString()].ToString();
                            string store = dtDetails.Rows[i][DetailDataTableFields.StoreName.ToString()].ToString();
                            ret.Message = "موجودی جاری این کالا  (" + good + ") در این انبار (" + store
                                + ") کمتراز مقدار انتخاب شده میباشد " + Environment.NewLine
                                + "موجودی جاری: " + storeCount.ToString();
                            ret.WorkProperly = false;
                            return ret;
                        }
                    }
                }
                else
                {
                    // Without a source document, a store must be chosen before any row is checked.
                    if (storeIDForWithOutDoc == Guid.Empty)
                    {
                        ret.Message = "لطفا انبار را مشخص نمایید";
                        ret.WorkProperly = false;
                        return ret;
                    }
                    for (int i = 0; i < dtDetails.Rows.Count; i++)
                    {
                        decimal count;
                        // This branch compares the Count column instead, and an unparsable value
                        // becomes 0. GoodID is cast without a type check, so a non-Guid value
                        // throws and the catch block returns the exception message.
                        decimal.TryParse(dtDetails.Rows[i][DetailDataTableFields.Count.ToString()].ToString(), out count);
                        Guid goodID = (Guid)dtDetails.Rows[i][DetailDataTableFields.GoodID.ToString()];
                        // For example, stock 3 and a count of 4 fails, and the message names the
                        // good and the store.
                        if (Goods.Good.GetStoreCount(goodID, storeIDForWithOutDoc) < count)
                        {
                            ret.Message = "موجودی کالای (" + Goods.Good.GetGoodName(goodID) + ") در انبار ("
                                + Store.StoreClass.GetStoreName(storeIDForWithOutDoc) + ") کافی نمیباشد";
                            ret.WorkProperly = false;
                            return ret;
                        }
                    }
                }
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                // The CommandTimeout value is in seconds and is set very large, so the call is
                // effectively never cut off by the client.
                cmd.CommandTimeout = 999999999;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[InsertBuyReturnH]" ;
                // Each parameter name is the Fields member name, so these names must match the
                // parameters of InsertBuyReturnH.
                cmd.Parameters.Add(new SqlParameter(Fields.BuyHeaderID.ToString(), buyHeaderID));
                cmd.Parameters.Add(new SqlParameter(Fields.TotalAmount.ToString(), totalAmount));
                cmd.Parameters.Add(new SqlParameter(Fields.ReturnToCashID.ToString(), returnToCashID));
                cmd.Parameters.Add(new SqlParameter(Fields.ReturnToBranchID.ToString(), returnToBranchID));
                cmd.Parameters.Add(new SqlParameter(Fields.ReturnAmountToCash.ToString(), returnAmountToCash));
                cmd.Parameters.Add(new SqlParameter(Fields.ReturnAmountToBranch.ToString(), returnAmountToBranch));
                cmd.Parameters.Add(new SqlParameter(Fields.ReturnByCheque.ToString(), returnByCheque));
                cmd.Parameters.Add(new SqlParameter(Fields.ReturnByCredit.ToString(), returnByCredit));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // The user, cash and account year come from application-wide current selections,
                // not from the method arguments.
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), Cash.CashClass.SelectedCash));
                cmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                // The supplier id is sent under the CSID name.
                cmd.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), supplierID));
                // The procedure fills the new header id (uniqueidentifier) and document number
                // (bigint) as output values.
                SqlParameter pId = cmd.Parameters.Add(Fields.BuyReturnHID.ToString(), SqlDbType.UniqueIdentifier);
                pId.Direction = ParameterDirection.Output;
                SqlParameter pNumber = cmd.Parameters.Add(Fields.BuyReturnDocNumber.ToString(), SqlDbType.BigInt);
                pNumber.Direction = ParameterDirection.Output;
                // Error text from the procedure, up to 2000 characters, is read only when the
                // return value signals failure.
                SqlParameter pError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                pError.Direction = ParameterDirection.Output;
                // Procedure return value. The code treats -1 as failure.
                SqlParameter pReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                pReturn.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                // A return value of -1 means failure, with the procedure's error text copied into
                // Message when present. Any other value counts as success only if both the Guid id
                // and the number came back. If the return value is null, ret keeps the state it
                // was constructed with.
                if (pReturn.Value != null)
                {
                    int intReturn;
                    int.TryParse(pReturn.Value.ToString(), out intReturn);
                    if (intReturn == -1)
                    {
                        if (pError.Value != null)
                        {
                            ret.Message = pError.Value.ToString();
                        }
                        ret.WorkProperly = false;
                    }
                    else if (pId.Value is Guid && pNumber.Value != null)
                    {
                        ret.InsertedRowID = (Guid)pId.Value;
                        // docNumber is left untouched on every path except this one.
                        docNumber = pNumber.Value.ToString();
                        ret.WorkProperly = true;
                    }
                    else
                    {
                        ret.WorkProperly = false;
                    }
                }
                if (cnn.State != ConnectionState.Closed)
                {
                    cnn.Close();
                }
                return ret;
            }
			catch (Exception e)
			{
                // Any exception, including a failed cast or connection error, is logged and its
                // message is handed back to the caller.
                LogExceptions.LogThis(_className, "Insert", e, true);
                ret.WorkProperly = false;
                ret.Message = e.Message;
				return ret;
			}
        }

        /// <summary>
        /// The order matters. Accounting entries are removed first, then the goods are re-entered
        /// into stock, and the detail and header rows are deleted last. The final deletes run only
        /// if no step has set ret.WorkProperly to false. Errors from the stock step are shown in a
        /// message box as well as returned.
        /// </summary>
        public static MethodReturn Delete(Guid returnHeaderId)
        {
            MethodReturn ret = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyReturnHeader, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    ret.WorkProperly = false;
                    return ret;
                }
                SqlConnection cnn = new SqlConnection(DataBaseClass.ConnectionString);

                // Maps the local @ReturnHeaderID onto the procedure's @BuyReturnDocID parameter,
                // so the accounting entries for this return are removed before anything else.
                SqlCommand cmdDeleteAccount = new SqlCommand("EXEC DeleteBuyReturnDocAccount @BuyReturnDocID = @ReturnHeaderID", cnn);
                cmdDeleteAccount.Parameters.AddWithValue("@ReturnHeaderID", returnHeaderId);
                if (cnn.State != ConnectionState.Open)
                {
                    cnn.Open();
                }
                cmdDeleteAccount.ExecuteNonQuery();
                if (cnn.State != ConnectionState.Closed)
                {
                    cnn.Close();
                }
                // اصلاح انبار ***********
                DataSet ds = GetDocWithDetails(Fields.BuyReturnHID.ToString() + " = '" + returnHeaderId.ToString() + "'", false);
                if (ds == null || ds.Tables.Count < 2) return ret;
                DataTable dtHeader = ds.Tables[0];
                DataTable dtDetail = ds.Tables[1];
                if (dtDetail != null)
                {
                    // One store-enter header is created for all lines of the return, into
                    // BaseObjects.SaleStoreID.
                    MethodReturn retH = Store.StoreEnterGoodHeaderDoc.Insert(ValvoTo.Classes.Global.BaseObjects.SaleStoreID, "حذف سند مرجوعی از خرید", false, Guid.Empty);
                    if (retH.WorkProperly)
                    {
                        // The supplier is read from the first header row and reused for every
                        // store-enter line.
                        Guid csId = (Guid)dtHeader.Rows[0][Fields.CSID.ToString()];
                        for (int i = 0; i < dtDetail.Rows.Count; i++)
                        {
                            Guid goodID = (Guid)dtDetail.Rows[i][BuyReturnDetailClass.Fields.GoodID.ToString()];
                            Goods.Good gd = Goods.Good.Load(goodID);
                            if (gd != null)
                            {
                                decimal cnt;
                                decimal.TryParse(dtDetail.Rows[i][BuyReturnDetailClass.Fields.Count.ToString()].ToString(), out cnt);
                                long amnt;
                                long.TryParse(dtDetail.Rows[i][BuyReturnDetailClass.Fields.Amount.ToString()].ToString(), out amnt);
                                
                                // The unit price is derived as amount divided by count and then
                                // truncated to long. For example, an amount of 1000 and a count of
                                // 3 gives 333.33…, which becomes 333.
                                MethodReturn retD = Store.StoreEnterGoodDetailDoc.Insert(retH.InsertedRowID, gd.GroupID,
                                    goodID, csId, cnt, (long)(amnt / cnt), ValvoTo.Classes.Global.BaseObjects.SaleStoreID,
                                    false, "حذف سند مرجوعی از خرید", gd.GoodName, false,Guid.Empty);
                                // A failed line shows its message and marks the whole delete as
                                // failed, but the loop still processes the remaining lines.
                                if (!retD.WorkProperly)
                                {
                                    MyMessageBoxNamespace.MyMessageBox.Show(retD.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                                    ret.WorkProperly = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show(retH.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        ret.WorkProperly = false;
                    }
                }

                if (ret.WorkProperly)
                {

                    // Detail rows are removed first and the header second, both matched by the
                    // same return id.
                    SqlCommand cmdD = new SqlCommand("DELETE tblBuyReturnDetailDocs WHERE HeaderID = @ReturnHeaderID", cnn);
                    cmdD.Parameters.AddWithValue("@ReturnHeaderID", returnHeaderId);
                    SqlCommand cmdH = new SqlCommand("DELETE tblBuyReturnHeaderDocs WHERE BuyReturnHID = @ReturnHeaderID", cnn);
                    cmdH.Parameters.AddWithValue("@ReturnHeaderID", returnHeaderId);
                    if (cnn.State != ConnectionState.Open)
                    {
                        cnn.Open();
                    }
                    cmdD.ExecuteNonQuery();
                    cmdH.ExecuteNonQuery();
                    if (cnn.State != ConnectionState.Closed)
                    {
                        cnn.Close();
                    }
                }
                return ret;
            }
            catch (Exception e)
            {
                // On an exception the result is WorkProperly false with no Message set.
                LogExceptions.LogThis(_className, "Delete", e, true);
                ret.WorkProperly = false;
                return ret;
            }
        }

        /// <summary>
        /// Passes a WHERE-style clause and a flag to GetBuyReturnDocWithDetails and returns the
        /// filled DataSet. Table 0 holds the headers and table 1 the lines, and Delete and SetGrid
        /// index them in that order. Returns null when select permission is denied or any exception
        /// occurs.
        /// </summary>
        public static DataSet GetDocWithDetails(string where,bool isGood)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyReturnHeader, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                SqlConnection cnn = new SqlConnection(DataBaseClass.ConnectionString);
                // The clause is sent as a single quoted literal with its quotes doubled, so X =
                // 'v' is sent as 'X = ''v'''. The flag is sent as 'True' or 'False'.
                SqlDataAdapter da = new SqlDataAdapter("EXEC GetBuyReturnDocWithDetails @WhereClose = '" + where.Replace("'", "''") + "', @IsGood = '"+isGood.ToString()+"'", cnn);
                DataSet ds = new DataSet();
                // Fill opens the closed connection itself and closes it again afterwards.
                da.Fill(ds);
                return ds;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetDocByDateWithDetails", e, true);
                return null;
            }
        }
        /// <summary>
        /// Member names are used both as column names of the cheque link table and as parameter
        /// names of its insert procedure.
        /// </summary>
        public enum ConChequeAndBuyReturnDocFields
        {
            BuyReturnDocID = 1,
            GetChequeID = 2
        }
        /// <summary>
        /// Adds one link row between a return document and a cheque. Errors are logged and
        /// swallowed, so the caller gets no sign of failure.
        /// </summary>
        public static void InsertConChequeAndBuyReturnDoc(Guid buyReturnDocID, Guid getChequeID)
        {
            try
            {
                SqlConnection cnn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand()
                {
                    Connection = cnn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertConChequeAndBuyReturnDocs]"
                };
                cmd.Parameters.Add(new SqlParameter(ConChequeAndBuyReturnDocFields.BuyReturnDocID.ToString(), buyReturnDocID));
                cmd.Parameters.Add(new SqlParameter(ConChequeAndBuyReturnDocFields.GetChequeID.ToString(), getChequeID));
                if (cnn.State != ConnectionState.Open)
                {
                    cnn.Open();
                }
                // ExecuteScalar is used only to run the procedure; its result is discarded.
                cmd.ExecuteScalar();
                if (cnn.State != ConnectionState.Closed)
                {
                    cnn.Close();
                }
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "InsertConChequeAndBuyReturnDoc", e, true);
            }
        }
        /// <summary>
        /// Returns every link row for the given return header, which is an empty table when none
        /// exist, or null after a logged exception.
        /// </summary>
        public static DataTable GetCheques(Guid headerID)
        {
            try
            {
                SqlConnection cnn = new SqlConnection(DataBaseClass.ConnectionString);
                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblConChequeAndBuyReturnDoc WHERE ["
                    + ConChequeAndBuyReturnDocFields.BuyReturnDocID.ToString() + "] = @HeaderID", cnn);
                da.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetCheques", e, true);
                return null;
            }
        }

        /// <summary>
        /// Returns true when at least one return header references the given purchase header
        /// through BuyHeaderID. An exception also yields false, so it cannot be told apart from "no
        /// returns".
        /// </summary>
        public static bool IsReturn(Guid headerId)
        {
            try
            {
                SqlConnection cnn = new SqlConnection(DataBaseClass.ConnectionString);
                object count;
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM tblBuyReturnHeaderDocs WHERE BuyHeaderID = @HeaderID", cnn);
                cmd.Parameters.AddWithValue("@HeaderID", headerId);
                cnn.Open();
                count = cmd.ExecuteScalar();
                if (count != null)
                {
                    // A null or unparsable count falls through as 0 and leads to false.
                    int.TryParse(count.ToString(), out int c);
                    if (c > 0)
                    {
                        if (cnn.State != ConnectionState.Closed)
                        {
                            cnn.Close();
                        }
                        return true;
                    }
                }
                if (cnn.State != ConnectionState.Closed)
                {
                    cnn.Close();
                }
                return false;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "IsReturn", e, true);
                return false;
            }
        }


        /// <summary>
        /// Binds the DataSet from GetDocWithDetails to a master/detail grid and lays out its
        /// columns. The DataSet is modified in place: extra header columns are added, detail
        /// decimals are converted, and a relation named dr1 is added. Relations.Add throws if dr1
        /// already exists, and this method has no catch, so each call needs a DataSet without that
        /// relation.
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataSet ds, bool showBuyInvoiceColumn, bool showChequeColumn)
        {
            // Without select permission the grid is hidden and the label is shown instead, and
            // nothing is bound.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyReturnHeader, UserAllowsEnum.AllowSelect, _sectionName))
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
            // A missing or incomplete DataSet clears the grid and rebuilds an empty structure.
            if (ds == null || ds.Tables.Count < 2)
            {
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                return;
            }
            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            DataTable dtHeader = ds.Tables[0];


            // The computed text and link columns are added before binding so that
            // RetrieveStructure includes them.
            SetReturnMethodText(ref dtHeader);

            DataTable dtDetail = ds.Tables[1];
            ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dtDetail);


            // Links the header's BuyReturnHID to the detail's HeaderID. Tables are looked up by
            // the names Table and Table1, which are the default names a DataAdapter gives the
            // first two result sets.
            DataRelation dr = new DataRelation("dr1", ds.Tables["Table"].Columns[Fields.BuyReturnHID.ToString()], ds.Tables["Table1"].Columns[BuyReturnDetailClass.Fields.HeaderID.ToString()]);
            ds.Relations.Add(dr);
            //  *** Setting Grid Style
            extendedGridEXView1.MainGridEX.DataSource = null;
            extendedGridEXView1.MainGridEX.RetrieveStructure(true);
            extendedGridEXView1.SetDataSource(ds, "Table", "dr1", true);
            // Column setup runs only when the view reports no layout set and the root table
            // exists.
            if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
            {

                // Every header column is hidden first, and only the blocks below make columns
                // visible again. Integer columns are right-aligned and, apart from the document
                // number, formatted as "#,#": 1234567 shows as 1,234,567 and 0 shows as an empty
                // cell.
                foreach (GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    if (col.Type == typeof(long) || col.Type == typeof(int))
                    {
                        col.TextAlignment = TextAlignment.Far;
                        if (col.Key != Fields.BuyReturnDocNumber.ToString())
                        {
                            col.FormatMode = FormatMode.UseIndividualColumnFormatStrings;
                            col.FormatString = "{0:#,#}";
                        }
                    }
                    col.Visible = false;
                }
                // index advances only for columns that exist, so the visible columns keep the
                // order of the blocks below with no gaps.
                int index = 0;
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BuyReturnDocNumber.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BuyReturnDocNumber.ToString()].Caption = "شماره سند";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BuyReturnDocNumber.ToString()].Position = index;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BuyReturnDocNumber.ToString()].Visible = true;
                    index++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Caption = "تاریخ";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Position = index;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Visible = true;
                    index++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].Caption = "تامین کننده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].Position = index;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].Visible = true;
                    index++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()].Caption = "جمع کل";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()].Position = index;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()].Visible = true;
                    index++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ReturnMethodText.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ReturnMethodText.ToString()].Caption = "نحوه بازگشت مبلغ";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ReturnMethodText.ToString()].Position = index;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ReturnMethodText.ToString()].Visible = true;
                    index++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = index;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                    index++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].Caption = "صندوق";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].Position = index;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].Visible = true;
                    index++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Position = index;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                    index++;
                }
                // The purchase-invoice link column is shown only when the caller asks for it, and
                // it is rendered as a link.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowBuyDoc.ToString()] != null && showBuyInvoiceColumn)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowBuyDoc.ToString()].Caption = "مشاهده فاکتور خرید";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowBuyDoc.ToString()].Position = index;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowBuyDoc.ToString()].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowBuyDoc.ToString()].ColumnType = ColumnType.Link;
                    index++;
                }
                // The cheque link column is likewise opt-in. Its cells hold text only on rows
                // whose cheque amount is positive.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()] != null && showChequeColumn)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Caption = "مشاهده چک (ها)";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Position = index;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ShowCheque.ToString()].ColumnType = ColumnType.Link;
                    index++;
                }
                // The detail table gets the same treatment: hide everything, format the integers,
                // and number the positions from 0 again.
                if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                {
                    foreach (GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                    {
                        if (col.Type == typeof(long) || col.Type == typeof(int))
                        {
                            col.FormatMode = FormatMode.UseIndividualColumnFormatStrings;
                            col.TextAlignment = TextAlignment.Far;
                            col.FormatString = "{0:#,#}";
                        }
                        col.Visible = false;
                    }
                    index = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Caption = "کد کالا";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Width = 100;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Width = 200;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Store.StoreClass.Fields.StoreName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Store.StoreClass.Fields.StoreName.ToString()].Caption = "انبار";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Store.StoreClass.Fields.StoreName.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Store.StoreClass.Fields.StoreName.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyReturnDetailClass.Fields.Count.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyReturnDetailClass.Fields.Count.ToString()].Caption = "تعداد";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyReturnDetailClass.Fields.Count.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyReturnDetailClass.Fields.Count.ToString()].Visible = true;
                        index++;
                    }
                    // The unit-price column is looked up by the literal name "Price" rather than
                    // through an enum.
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Price"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Price"].Caption = "فی";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Price"].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Price"].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyReturnDetailClass.Fields.Amount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyReturnDetailClass.Fields.Amount.ToString()].Caption = "جمع";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyReturnDetailClass.Fields.Amount.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[BuyReturnDetailClass.Fields.Amount.ToString()].Visible = true;
                        index++;
                    }
                }

                // Columns are auto-sized to their data once, and the document number width is then
                // fixed at 120 below.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
                // Sort by Doc Number

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BuyReturnDocNumber.ToString()] != null)
                {
                    // The header rows are sorted by document number.
                    extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BuyReturnDocNumber.ToString()]);
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.BuyReturnDocNumber.ToString()].Width = 120;
                }
            }
        }
        /// <summary>
        /// Adds the ReturnMethodText, ShowBuyDoc and ShowCheque string columns if they are missing,
        /// then fills them for every row. CheckUserPermission.FromApplication is set to true for
        /// the duration and reset in finally, so it is false again after the method returns, even
        /// when a row throws.
        /// </summary>
        private static void SetReturnMethodText(ref DataTable dt)
        {
            try
            {
                if (dt == null) return;
                CheckUserPermission.FromApplication = true;
                if (dt.Columns[Fields.ReturnMethodText.ToString()] == null)
                {
                    dt.Columns.Add(Fields.ReturnMethodText.ToString(), typeof(string));
                }
                if (dt.Columns[Fields.ShowBuyDoc.ToString()] == null)
                {
                    dt.Columns.Add(Fields.ShowBuyDoc.ToString(), typeof(string));
                }
                if (dt.Columns[Fields.ShowCheque.ToString()] == null)
                {
                    dt.Columns.Add(Fields.ShowCheque.ToString(), typeof(string));
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The header table must contain the ReturnToCash and AccountNumber columns. A
                    // missing column throws, the exception is logged, and the remaining rows are
                    // left unfilled.
                    string cash = dt.Rows[i]["ReturnToCash"].ToString();
                    string accounting = dt.Rows[i][Bank_Branch_Cheque.BranchClass.Fields.AccountNumber.ToString()].ToString();
                    long amountByCash;
                    // Any amount that fails to parse, including DBNull, counts as 0.
                    long.TryParse(dt.Rows[i][Fields.ReturnAmountToCash.ToString()].ToString(), out amountByCash);
                    long amountByBranch;
                    long.TryParse(dt.Rows[i][Fields.ReturnAmountToBranch.ToString()].ToString(), out amountByBranch);
                    long amountByCheque;
                    long.TryParse(dt.Rows[i][Fields.ReturnByCheque.ToString()].ToString(), out amountByCheque);
                    long amountByCredit;
                    long.TryParse(dt.Rows[i][Fields.ReturnByCredit.ToString()].ToString(), out amountByCredit);

                    // The cheque link text is written only when the cheque amount is positive.
                    // Otherwise the cell stays DBNull and the link column shows nothing for that
                    // row.
                    if (amountByCheque > 0)
                    {
                        dt.Rows[i][Fields.ShowCheque.ToString()] = "مشاهده چک (ها)";
                    }
                    // The payment-method text is built by the shared helper from the four amounts
                    // plus the cash name and account number, with 0 passed as its last argument.
                    string text =
                    ValvoToUtilityClass.GetPayMethodText(amountByCash, amountByBranch, amountByCheque, amountByCredit, cash, accounting, 0);
                    dt.Rows[i][Fields.ReturnMethodText.ToString()] = text;


                    // Every row gets the purchase-invoice link text regardless of its amounts.
                    dt.Rows[i][Fields.ShowBuyDoc.ToString()] = "مشاهده فاکتور خرید";
                }

            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "SetReturnMethodText", e, true);
            }
            finally
            {

                Classes.Global.CheckUserPermission.FromApplication = false;
            }

        }
    }
}
