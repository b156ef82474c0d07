/*
 * Reads and writes waste-store header documents in SQL Server and shows them in Janus grids.
 * Insert validates its inputs and calls a stored procedure, then turns the procedure's return
 * value and output parameters into a MethodReturn. The Get methods fill ADO.NET tables from joined
 * queries or from a procedure that returns a header and its detail lines. The two SetGrid
 * overloads bind such results to an ExtendedGridEXView and reveal a fixed set of captioned
 * columns. Every public method except GetCausesWaste first checks the current user's right under
 * one shared section name, and the data methods log exceptions and return a failure value instead
 * of rethrowing.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using ValvoTo.Classes.Global;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using ValvoTo.Classes.Users;
using ValvoTo.Classes.CS;
using System.Data.Common;
using ValvoTo.Classes.Goods;
using ExtendedGridEX;
using ValvoTo.Classes.OtherTables;

namespace ValvoTo.Classes.Store
{
    /// <summary>
    /// Stateless static helper: every member is static, and the only shared data are the two
    /// constants below and the Fields enum, so calls can happen in any order.
    /// </summary>
    public class StoreWasteHeaderDoc
    {
        #region Const Region
        /// <summary>
        /// Section name passed as the third argument to every CheckPermission call in this class,
        /// so changing it changes which permission entry all these methods are checked against.
        /// </summary>
        private const string _sectionName = "انبار ضایعات";
        #endregion Const Region
        #region Properties Region

        /// <summary>
        /// Class name given to LogExceptions.LogThis by every catch block so that logged errors can
        /// be traced to this type.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.StoreWasteHeaderDoc.ToString();





        /// <summary>
        /// Member names, through ToString(), serve as stored-procedure parameter names in Insert
        /// and as column lookups in both SetGrid overloads, so renaming a member changes the SQL
        /// parameter or grid column it refers to. The numeric values are not read anywhere in this
        /// class.
        /// </summary>
        public enum Fields
        {
            HeaderID = 1,
            SequenceDocNumber = 2,
            Date = 3,
            SupplierID = 4,
            CauseWaste = 5,
            Description = 6,
            UserID = 7,
            AccountYearID = 8,
            OriginStoreID = 9

        }

        #endregion Properties Region

        #region Methods
        /// <summary>
        /// Creates a header document through [dbo].[InsertStoreWasteHeaderDocs] and returns a
        /// MethodReturn. WorkProperly is true and InsertedRowID holds the new HeaderID on success.
        /// On a failed check, a -1 procedure result or an exception, WorkProperly is false and
        /// Message carries whatever text is available. The user and account year are not
        /// parameters; they are taken from ValvoToUtilityClass.CurrentUserID and
        /// AccountYearClass.SelectedAccountYear at call time.
        /// </summary>
        public static MethodReturn Insert(DateTime date, Guid supplierID, Guid originStoreID, string causeWaste, string description)
        {
            
            MethodReturn returnMessage = new MethodReturn();
            // A refused permission returns WorkProperly false with no Message set, so callers
            // cannot tell this case from a failure that carries no text.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreWasteHeaderDoc, UserAllowsEnum.AllowInsert, StoreWasteHeaderDoc._sectionName))
            {
                returnMessage.WorkProperly = false;
                return returnMessage;
            }

            try
            {
                // Both IDs are checked against Guid.Empty before any connection is created, so an
                // unset supplier or origin store never reaches the database. causeWaste and
                // description are passed through without checks.
                if (supplierID == Guid.Empty)
                {
                    returnMessage.Message = "تامین کننده نامشخص است";
                    returnMessage.WorkProperly = false;
                    return returnMessage;
                }
                if (originStoreID == Guid.Empty)
                {
                    returnMessage.Message = "انبار مبدا نامشخص است";
                    returnMessage.WorkProperly = false;
                    return returnMessage;
                }
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertStoreWasteHeaderDocs]"
                };
                // Each parameter name is the Fields member name as text (for example "Date",
                // "SupplierID"), so it must match the procedure's parameter names apart from the
                // prefix.
                cm.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                cm.Parameters.Add(new SqlParameter(Fields.SupplierID.ToString(), supplierID));
                cm.Parameters.Add(new SqlParameter(Fields.OriginStoreID.ToString(),originStoreID));
                cm.Parameters.Add(new SqlParameter(Fields.CauseWaste.ToString(), causeWaste));
                cm.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                cm.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cm.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                // HeaderID is an output parameter that the procedure is expected to fill with the
                // new row's key; it is read back only on the success branch.
                SqlParameter param1 = cm.Parameters.Add(Fields.HeaderID.ToString(), SqlDbType.UniqueIdentifier);
                param1.Direction = ParameterDirection.Output;


                // Output parameter for an error text of up to 2000 characters; it is copied into
                // Message only when the return value is -1.
                SqlParameter parameterError = cm.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                parameterError.Direction = ParameterDirection.Output;
                // Captures the procedure's integer RETURN value, which decides success or failure
                // below.
                SqlParameter parameter5 = cm.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                parameter5.Direction = ParameterDirection.ReturnValue;
                // The connection was created a few lines above, so it is closed here and this
                // opens it. ExecuteNonQuery needs an open connection because, unlike a data
                // adapter, it does not open one itself.
                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                }
                cm.ExecuteNonQuery();
                // Only a return value of exactly -1 counts as failure. If TryParse fails, value
                // stays 0 and the call is reported as a success; for example, a procedure that
                // returns 0 or 5 gives WorkProperly true.
                if (parameter5.Value != null)
                {
                    int value;
                    int.TryParse(parameter5.Value.ToString(), out value);
                    if (value == -1)
                    {
                        if (parameterError.Value != null)
                        {
                            returnMessage.Message = parameterError.Value.ToString();
                        }
                        returnMessage.WorkProperly = false;
                    }
                    else
                    {
                        // The type test skips DBNull or any non-Guid output, so InsertedRowID then
                        // keeps its default even though WorkProperly becomes true.
                        if (param1.Value != null && param1.Value is Guid)
                        {
                            returnMessage.InsertedRowID = (Guid)param1.Value;
                        }
                        returnMessage.WorkProperly = true;
                    }
                }
                // Closes the connection on the normal return path once the output parameters have
                // been read.
                if (cn.State != ConnectionState.Closed)
                {
                    cn.Close();
                }

                return returnMessage;
            }
            catch (Exception ex)
            {
                // The exception text becomes Message, so callers see the raw database or runtime
                // error.
                ValvoTo.Classes.Global.LogExceptions.LogThis(_className, "Insert", ex, true);
                returnMessage.WorkProperly = false;
                returnMessage.Message = ex.Message;
                return returnMessage;
            }
        }

 

        /// <summary>
        /// Returns every distinct CauseWaste value already stored in tblStoreWasteHeaderDocs, for
        /// example to offer earlier causes again. Unlike the other readers it does not check a
        /// permission. SqlDataAdapter.Fill opens and closes the connection itself. The result is
        /// null when an exception is caught and an empty table when no documents exist.
        /// </summary>
        public static DataTable GetCausesWaste()
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT DISTINCT [" + Fields.CauseWaste.ToString() + "] FROM tblStoreWasteHeaderDocs", cn);
           

                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                ValvoTo.Classes.Global.LogExceptions.LogThis(_className, "GetCausesWaste",
                    exception, true);
                return null;
            }
        }

        /// <summary>
        /// Returns one row per detail line of the given good, with its header columns, supplier
        /// full name (Name + ' ' + LName), origin store name, good code and name, user name and
        /// Count. The WHERE clause filters on a detail column, so headers without a matching detail
        /// line are excluded even though the join to the header table is a RIGHT OUTER JOIN. A
        /// header with two lines for this good yields two rows with the same header values. The
        /// method returns null when permission is refused or an exception is caught.
        /// </summary>
        public static DataTable GetBeforTransfer(Guid goodID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreWasteHeaderDoc,
                    UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da =
                    new SqlDataAdapter(
                        "SELECT  dbo.tblStoreWasteHeaderDocs.*, dbo.tblCS.[Name] + ' ' + dbo.tblCS.LName AS FullName, dbo.tblStores.StoreName, dbo.tblGoods.GoodCode, dbo.tblGoods.GoodName, dbo.tblUsers.UserName, dbo.tblStoreWasteDetailDocs.Count, dbo.tblStoreWasteDetailDocs.GoodID FROM   dbo.tblGoods INNER JOIN dbo.tblStoreWasteDetailDocs ON dbo.tblGoods.GoodID = dbo.tblStoreWasteDetailDocs.GoodID RIGHT OUTER JOIN dbo.tblStoreWasteHeaderDocs ON dbo.tblStoreWasteDetailDocs.HeaderDocID = dbo.tblStoreWasteHeaderDocs.HeaderID LEFT OUTER JOIN dbo.tblCS ON dbo.tblStoreWasteHeaderDocs.SupplierID = dbo.tblCS.CSID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblStoreWasteHeaderDocs.UserID = dbo.tblUsers.UserID LEFT OUTER JOIN dbo.tblStores ON dbo.tblStoreWasteHeaderDocs.OriginStoreID = dbo.tblStores.StoreID WHERE dbo.tblStoreWasteDetailDocs.GoodID = @GoodID", cn);
                // goodID is sent as the @GoodID parameter, not joined into the SQL text.
                da.SelectCommand.Parameters.Add(new SqlParameter("@GoodID", goodID));

                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                ValvoTo.Classes.Global.LogExceptions.LogThis(_className, "GetBeforTransfer",
                    exception, true);
                return null;
            }
        }
        /// <summary>
        /// Runs the same joined select as GetBeforTransfer, with the caller's text appended after a
        /// space in place of a fixed filter. The text must be a complete clause such as a WHERE
        /// condition, or empty. With an empty string the RIGHT OUTER JOIN keeps headers that have
        /// no detail lines, and their good, Count and GoodID columns come back as DBNull.
        /// </summary>
        public static DataTable GetWastGoodReport(string where)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreWasteHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // The where argument is concatenated into the command text verbatim, so whatever
                // the caller passes runs as part of this statement.
                SqlDataAdapter da = new SqlDataAdapter("SELECT  dbo.tblStoreWasteHeaderDocs.*, dbo.tblCS.[Name] + ' ' + dbo.tblCS.LName AS FullName, dbo.tblStores.StoreName, dbo.tblGoods.GoodCode, dbo.tblGoods.GoodName, dbo.tblUsers.UserName, dbo.tblStoreWasteDetailDocs.Count, dbo.tblStoreWasteDetailDocs.GoodID FROM   dbo.tblGoods INNER JOIN dbo.tblStoreWasteDetailDocs ON dbo.tblGoods.GoodID = dbo.tblStoreWasteDetailDocs.GoodID RIGHT OUTER JOIN dbo.tblStoreWasteHeaderDocs ON dbo.tblStoreWasteDetailDocs.HeaderDocID = dbo.tblStoreWasteHeaderDocs.HeaderID LEFT OUTER JOIN dbo.tblCS ON dbo.tblStoreWasteHeaderDocs.SupplierID = dbo.tblCS.CSID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblStoreWasteHeaderDocs.UserID = dbo.tblUsers.UserID LEFT OUTER JOIN dbo.tblStores ON dbo.tblStoreWasteHeaderDocs.OriginStoreID = dbo.tblStores.StoreID " + where, cn);
           

                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception exception)
            {
                ValvoTo.Classes.Global.LogExceptions.LogThis(_className, "GetBeforTransfer",
                    exception, true);
                return null;
            }
        }
        /// <summary>
        /// Binds a flat report table, such as the one built by GetWastGoodReport or
        /// GetBeforTransfer, to the grid. The column setup runs only when the view reports no
        /// layout set. It hides every column, then shows doc number, good code, good name, count,
        /// date, origin store, supplier, cause, description and user in that order, skipping any
        /// that are absent.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataTable dt)
        {
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreWasteHeaderDoc,
                UserAllowsEnum.AllowSelect, StoreWasteHeaderDoc._sectionName))
            {
                // Without select permission the grid is hidden and the label shown instead; no
                // data is bound.
                lblNotPermissionForUsers.Visible = true;
                extendedGridEXView1.Visible = false;
                return;
            }
            lblNotPermissionForUsers.Visible = false;
            extendedGridEXView1.Visible = true;
            // A null table, for example from a failed Get call, clears the grid, and
            // RetrieveStructure(true) rebuilds an empty structure so old columns do not remain.
            if (dt == null)
            {
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
            }
            else
            {
                extendedGridEXView1.ShowTimeInDateTimeColumns =
                    GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;


                // Column types are changed before binding, so the grid builds its columns from the
                // converted types.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(
                    ref dt);

                // Clearing DataSource first detaches the previous table before SetDataSource binds
                // the new one.
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.SetDataSource(dt, true);
                // When LayoutIsSet is true, none of the column captions, order, visibility or sort
                // below are applied, and the layout already on the view stays.
                if (!extendedGridEXView1.LayoutIsSet)
                {
                    if (extendedGridEXView1.MainGridEX.RootTable != null)
                    {
                        // Every column starts hidden, and only the ones named below are shown
                        // again. Int32 and Int64 columns are right-aligned with a thousands
                        // separator, so 1234567 shows as 1,234,567; with the "#,#" format a value
                        // of 0 shows as empty text.
                        foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                        {
                            if (column.Type == typeof(long) || column.Type == typeof(Int32))
                            {
                                column.FormatMode = FormatMode.UseIfAttached;
                                column.TextAlignment = TextAlignment.Far;
                                column.FormatString = "{0:#,#}";
                            }
                            column.Visible = false;

                        }
                        // iPosition advances only when a column is found, so shown columns stay
                        // contiguous. If GoodCode is missing, for example, GoodName takes position
                        // 1 directly after the document number.
                        int iPosition = 0;
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                Fields.SequenceDocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()]
                                .Caption = "شماره سند";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()]
                                .Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()]
                                .Visible = true;
                            iPosition++;
                        }
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()]
                                .Caption = "کد کالا";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Position =
                                iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Visible =
                                true;
                            iPosition++;
                        }
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()]
                                .Caption = "نام کالا";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position =
                                iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Visible =
                                true;
                            iPosition++;
                        }
                        // Looked up by the name StoreToStoreDetailDoc.Fields.Count gives, which
                        // has to equal the Count column that the report query selects from
                        // tblStoreWasteDetailDocs.
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreToStoreDetailDoc.Fields.Count.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreToStoreDetailDoc.Fields.Count.ToString()].Caption = "تعداد";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreToStoreDetailDoc.Fields.Count.ToString()].Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreToStoreDetailDoc.Fields.Count.ToString()].Visible = true;
                            iPosition++;
                        }
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.Date.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.Date.ToString()]
                                .Caption = "تاریخ";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.Date.ToString()]
                                .Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.Date.ToString()]
                                .Visible = true;
                            iPosition++;
                        }
                        // StoreName in these queries comes from the join on OriginStoreID, so it
                        // is captioned as the origin store.
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()] !=
                            null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()]
                                .Caption = "انبار مبدا";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()]
                                .Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()]
                                .Visible = true;
                            iPosition++;
                        }
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()] != null
                        )
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Caption =
                                "تامین کننده";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()]
                                .Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Visible
                                = true;
                            iPosition++;
                        }

                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.CauseWaste.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.CauseWaste.ToString()].Caption = "دلیل ضایع شدن";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.CauseWaste.ToString()].Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.CauseWaste.ToString()].Visible = true;
                            iPosition++;
                        }
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.Description.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.Description.ToString()].Caption = "توضیحات";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.Description.ToString()].Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.Description.ToString()].Visible = true;
                            iPosition++;
                        }
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()] !=
                            null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()]
                                .Caption = "کاربر";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()]
                                .Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()]
                                .Visible = true;
                            iPosition++;
                        }
                        // Autosizing runs after visibility is set so widths are computed for the
                        // final column set. The 120 width below is assigned afterwards, so it
                        // replaces the autosized width of the document-number column.
                        extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                        extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.AllColumns;
                        extendedGridEXView1.MainGridEX.AutoSizeColumns();
                        // Adds the document number as a sort key, so rows appear ordered by it.
                        // The sort key and width are applied only when that column exists.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.SequenceDocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(
                                extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.SequenceDocNumber.ToString()]);
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.SequenceDocNumber.ToString()]
                                .Width = 120;
                        }

                    }
                }

            }
        }
        /// <summary>
        /// Runs the GetWastStoreDocWithDetails procedure for one header and returns all of its
        /// result sets in a DataSet. Fill names them "Table", "Table1" and so on, and the DataSet
        /// overload of SetGrid relies on those names. The method returns null when permission is
        /// refused or an exception is caught.
        /// </summary>
        public static DataSet GetWasteStoreDocWithDetails(Guid headerID )
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreWasteHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // The command text is an EXEC statement whose @HeaderID argument is bound to the
                // client parameter of the same name added below.
                SqlDataAdapter da = new SqlDataAdapter("EXEC GetWastStoreDocWithDetails @HeaderID = @HeaderID", cn);
                da.SelectCommand.Parameters.Add(new SqlParameter("@HeaderID", headerID));
           
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
            catch (Exception exception)
            {
                ValvoTo.Classes.Global.LogExceptions.LogThis(_className, "GetWasteStoreDocWithDetails",
                    exception, true);
                return null;
            }
        }
        /// <summary>
        /// Binds a header/detail DataSet as a two-level grid. It needs at least two tables, with
        /// "Table" holding headers and "Table1" holding detail lines linked by HeaderID and
        /// HeaderDocID. Fewer tables, or null, clear the grid the same way as a null table in the
        /// other overload.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataSet ds)
        {
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreWasteHeaderDoc,
                UserAllowsEnum.AllowSelect, StoreWasteHeaderDoc._sectionName))
            {
                lblNotPermissionForUsers.Visible = true;
                extendedGridEXView1.Visible = false;
                return;
            }
            lblNotPermissionForUsers.Visible = false;
            extendedGridEXView1.Visible = true;
            if (ds == null || ds.Tables.Count < 2)
            {
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
            }
            else
            {
                extendedGridEXView1.ShowTimeInDateTimeColumns =
                    GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                // Only the detail table has its column types converted; the header table is bound
                // with its types unchanged.
                DataTable dtDetails = ds.Tables[1];
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(
                    ref dtDetails);
                // Relation "dr1" links each header's HeaderID to the detail rows' HeaderDocID. By
                // default it also creates a unique constraint on the parent column, so duplicate
                // HeaderID values make Add throw. Adding it again to the same DataSet also throws
                // because the name already exists, so each call needs a freshly filled DataSet.
                DataRelation dataRelation = new DataRelation("dr1", ds.Tables["Table"].Columns[Fields.HeaderID.ToString()], ds.Tables["Table1"].Columns[StoreWasteDetailDoc.Fields.HeaderDocID.ToString()]);
                ds.Relations.Add(dataRelation);
               

                // This overload resets the grid's structure before binding, so the root and child
                // tables are rebuilt from "Table" and the relation.
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                // "Table" becomes the root table and the relation name makes the detail rows
                // appear as its child table.
                extendedGridEXView1.SetDataSource(ds, "Table", dataRelation.RelationName, true);
                if (!extendedGridEXView1.LayoutIsSet)
                {
                    if (extendedGridEXView1.MainGridEX.RootTable != null)
                    {
                        // Same rule as the flat overload: all root columns are hidden, and integer
                        // columns are right-aligned with a thousands separator.
                        foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                        {
                            if (column.Type == typeof(long) || column.Type == typeof(Int32))
                            {
                                column.FormatMode = FormatMode.UseIfAttached;
                                column.TextAlignment = TextAlignment.Far;
                                column.FormatString = "{0:#,#}";
                            }
                            column.Visible = false;

                        }
                        // Root order here is doc number, date, supplier, store, cause, description
                        // and user, which differs from the flat report. Good and count columns are
                        // not on this level.
                        int iPosition = 0;
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                Fields.SequenceDocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()]
                                .Caption = "شماره سند";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()]
                                .Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()]
                                .Visible = true;
                            iPosition++;
                        }
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.Date.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.Date.ToString()]
                                .Caption = "تاریخ";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.Date.ToString()]
                                .Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.Date.ToString()]
                                .Visible = true;
                            iPosition++;
                        }

                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()] != null
                        )
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Caption =
                                "تامین کننده";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()]
                                .Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Visible
                                = true;
                            iPosition++;
                        }
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()] !=
                            null)
                        {
                            // Captioned as plain store here, while the flat overload calls the
                            // same column the origin store.
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()]
                                .Caption = "انبار";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()]
                                .Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()]
                                .Visible = true;
                            iPosition++;
                        }
                        
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.CauseWaste.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.CauseWaste.ToString()].Caption = "دلیل ضایع شدن";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.CauseWaste.ToString()].Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreWasteHeaderDoc.Fields.CauseWaste.ToString()].Visible = true;
                            iPosition++;
                        }
                        // The description column is found by the name
                        // StoreClass.Fields.Description gives, so it is shown only if that text
                        // matches a column of the header table.
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreClass.Fields.Description.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreClass.Fields.Description.ToString()].Caption = "توضیحات";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreClass.Fields.Description.ToString()].Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[
                                StoreClass.Fields.Description.ToString()].Visible = true;
                            iPosition++;
                        }
                        if (
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()] !=
                            null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()]
                                .Caption = "کاربر";
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()]
                                .Position = iPosition;
                            extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()]
                                .Visible = true;
                            iPosition++;
                        }

                        
                        // The child table is configured only if the relation produced one. Its
                        // columns are hidden and formatted like the root, then good name, count
                        // and unit price are shown.
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                        {
                            
                            foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                            {
                                if (column.Type == typeof(long) || column.Type == typeof(Int32))
                                {
                                    column.FormatMode = FormatMode.UseIfAttached;
                                    column.TextAlignment = TextAlignment.Far;
                                    column.FormatString = "{0:#,#}";
                                }
                                column.Visible = false;

                            }
                            // Positions restart at 0 because the child table orders its columns
                            // independently of the root.
                            iPosition = 0;
                            if (
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()]
                                    .Caption = "نام کالا";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()].Position =
                                    iPosition;
                                // Good name is given a fixed width of 200 while the other child
                                // columns keep their default widths.
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()].Width =
                                200;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()].Visible =
                                    true;
                                iPosition++;
                            }
                            if (
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                                    StoreWasteDetailDoc.Fields.Count.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                                    StoreWasteDetailDoc.Fields.Count.ToString()].Caption = "تعداد";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                                    StoreWasteDetailDoc.Fields.Count.ToString()].Position = iPosition;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                                    StoreWasteDetailDoc.Fields.Count.ToString()].Visible = true;
                                iPosition++;
                            }
                            if (
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                                    StoreWasteDetailDoc.Fields.UnitPrice.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                                    StoreWasteDetailDoc.Fields.UnitPrice.ToString()].Caption = "قیمت واحد";
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                                    StoreWasteDetailDoc.Fields.UnitPrice.ToString()].Position = iPosition;
                                extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                                    StoreWasteDetailDoc.Fields.UnitPrice.ToString()].Visible = true;
                                iPosition++;
                            }
                        }
                        // Autosizing and the sort on the document number match the flat overload,
                        // and the document number width is again set to 120 after autosizing.
                        extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                        extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.AllColumns;
                        extendedGridEXView1.MainGridEX.AutoSizeColumns();
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.SequenceDocNumber.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(
                                extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.SequenceDocNumber.ToString()]);
                            extendedGridEXView1.MainGridEX.RootTable.Columns[StoreWasteHeaderDoc.Fields.SequenceDocNumber.ToString()]
                                .Width = 120;
                        }

                    }
                }

            }
        }
        #endregion Methods
    }

}
