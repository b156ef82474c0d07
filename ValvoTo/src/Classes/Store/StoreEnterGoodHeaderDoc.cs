/*
 * Manages store-entry document headers and shows them, with their line items, in a Janus grid.
 * Insert creates a header through a stored procedure using the current user, the selected account
 * year and a date that defaults to server time. GetEnterStoreDocWithDetails returns a DataSet that
 * SetGrid expects in a fixed shape: headers in "Table" and details in "Table1", linked by HeaderID
 * and HeaderDocID. GetStoreID and UpdateAField read or write single header columns. Both the query
 * and SetGrid check the same select permission; exceptions in the data methods are logged and
 * turned into null, Guid.Empty or false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ExtendedGridEX;

namespace ValvoTo.Classes.Store
{
    public class StoreEnterGoodHeaderDoc
    {
        private static readonly string _className = ClassesNameEnum.StoreEnterGoodHeaderDoc.ToString();
        private const string _sectionName = "سند ورود به انبار";

        /// <summary>
        /// UpdateAField and SetGrid use the member names as database and grid column names, so each
        /// name must match the column exactly.
        /// </summary>
        public enum Fields
        {
            HeaderID = 1,
            SequenceDocNumber = 2,
            EnterDate = 3,
            StoreID = 4,
            UserID = 5,
            AccountYearID = 6,
            Description = 7,
            StockTackingID = 8
        }

        #region Methods

        /// <summary>
        /// Uses the server's clock instead of the local machine's, so entry dates do not depend on
        /// client clock settings.
        /// </summary>
        public static MethodReturn Insert(Guid storeID, string description, bool callByStockTaking, Guid stockTackingID)
        {
            return Insert(storeID, description, callByStockTaking, stockTackingID, ValvoToUtilityClass.GetServerDateTime());
        }

        /// <summary>
        /// Only storeID is validated; stockTackingID may be Guid.Empty, for example when
        /// callByStockTaking is false. The result follows the same return-value rule as the detail
        /// Insert: -1 means failure with the procedure's error text, and anything else means
        /// success with InsertedRowID set from the output Guid.
        /// </summary>
        public static MethodReturn Insert(Guid storeID, string description, bool callByStockTaking, Guid stockTackingID, DateTime date)
        {
            var mr = new MethodReturn();

            try
            {
                if (storeID == Guid.Empty)
                {
                    mr.Message = "انبار نامشخص است";
                    mr.WorkProperly = false;
                    return mr;
                }

                var conn = new SqlConnection(DataBaseClass.ConnectionString);

                var command = new SqlCommand()
                {
                    Connection = conn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = @"[dbo].[InsertStoreEnterGoodHeaderDocs]"
                };

                // The parameter names are the Fields member names, plus the literal
                // CallByStockTaking.
                command.Parameters.Add(new SqlParameter(Fields.StoreID.ToString(), storeID));
                command.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // User and account year come from global state, so the caller does not pass them.
                command.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                command.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                command.Parameters.Add(new SqlParameter("CallByStockTaking", callByStockTaking));
                command.Parameters.Add(new SqlParameter(Fields.StockTackingID.ToString(), stockTackingID));
                // The date is sent as text built with the current culture's formatting, not as a
                // typed date parameter, so the server has to parse this string layout.
                command.Parameters.Add(new SqlParameter(Fields.EnterDate.ToString(), date.ToString("yyyy/MM/dd HH:mm:ss")));

                // Output parameter that receives the new HeaderID.
                var parId = command.Parameters.Add(Fields.HeaderID.ToString(), SqlDbType.UniqueIdentifier);
                parId.Direction = ParameterDirection.Output;

                var parError = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                parError.Direction = ParameterDirection.Output;

                // The return value is read after ExecuteNonQuery; only -1 counts as failure.
                var parRowIndex = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                parRowIndex.Direction = ParameterDirection.ReturnValue;

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                command.ExecuteNonQuery();

                if (parRowIndex.Value != null)
                {
                    int rowIndex;
                    int.TryParse(parRowIndex.Value.ToString(), out rowIndex);
                    if (rowIndex == -1)
                    {
                        if (parError.Value != null)
                        {
                            mr.Message = parError.Value.ToString();
                        }

                        mr.WorkProperly = false;
                    }
                    else
                    {
                        if (parId.Value != null)
                        {
                            if (parId.Value is Guid)
                            {
                                mr.InsertedRowID = (Guid)parId.Value;
                            }
                        }

                        mr.WorkProperly = true;
                    }
                }

                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Insert", ex, true);
                mr.WorkProperly = false;
                mr.Message = ex.Message;
                return mr;
            }
        }

        /// <summary>
        /// Returns null both when the user lacks select permission and when the query throws, so
        /// callers cannot tell these apart; SetGrid treats null as an empty grid. Fill names the
        /// first two result sets "Table" and "Table1", and SetGrid depends on those names.
        /// </summary>
        public static DataSet GetEnterStoreDocWithDetails(Guid headerID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreEnterGoodHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                var dt = new SqlConnection(DataBaseClass.ConnectionString);
                var da = new SqlDataAdapter("EXEC GetEnterStoreDocWithDetails @HeaderID = @HeaderID", dt);
                da.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
                var ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetEnterStoreWithDetails", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the StoreID of the given header, or Guid.Empty when no row matches, the value is
        /// not a Guid, or the query throws.
        /// </summary>
        public static Guid GetStoreID(Guid storeEnterHeaderId)
        {
            try
            {
                var dt = new SqlConnection(DataBaseClass.ConnectionString);
                var da = new SqlDataAdapter("SELECT StoreID FROM tblStoreEnterGoodHeaderDocs WHERE HeaderID = @HeaderID", dt);
                da.SelectCommand.Parameters.AddWithValue("@HeaderID", storeEnterHeaderId);
                var table = new DataTable();
                da.Fill(table);
                return table.Rows.Count > 0 && table.Rows[0][0] is Guid ? (Guid)table.Rows[0][0] : Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetStoreID", ex, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Writes one column of one header row. It returns true whenever no exception occurs,
        /// including when no row has that HeaderID.
        /// </summary>
        public static bool UpdateAField(Guid headerID, Fields field, object value)
        {
            try
            {
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                // The column name is the enum member's name inside brackets, and only the value
                // and key are parameters.
                var command = new SqlCommand("UPDATE tblStoreEnterGoodHeaderDocs SET " +
                                             "[" + field + "] = @Value " +
                                             "WHERE [" + Fields.HeaderID + "] = @HeaderID", conn);
                // The value is always sent as its string form and null becomes an empty string, so
                // the server must convert the text to the column's type; a DateTime is sent in
                // current-culture text.
                command.Parameters.AddWithValue("@Value", value != null ? value.ToString() : string.Empty);
                command.Parameters.AddWithValue("@HeaderID", headerID);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                command.ExecuteNonQuery();
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdateAField", ex, true);
                return false;
            }
        }

        /// <summary>
        /// Binds ds to the grid view and lays out the columns. With no select permission it hides
        /// the grid and shows the label instead. A null ds, or one with fewer than two tables,
        /// clears the grid. This method has no try/catch, so binding errors reach the caller.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataSet ds)
        {
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreEnterGoodHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
            {
                lblNotPermissionForUsers.Visible = true;
                extendedGridEXView1.Visible = false;
                return;
            }
            lblNotPermissionForUsers.Visible = false;
            extendedGridEXView1.Visible = true;

            // Two tables are required because the relation below links table 0 to table 1.
            if (ds == null || ds.Tables.Count < 2)
            {
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                return;
            }
            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;

            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

            // The detail table is passed by ref to the decimal-to-double helper before the
            // relation is built and the grid binds to it.
            var ss = ds.Tables[1];
            ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref ss);

            // Links each header's HeaderID to the details' HeaderDocID under the name "dr1", which
            // SetDataSource uses to nest rows. Passing the same DataSet a second time makes
            // Relations.Add throw, because the name "dr1" is already taken.
            var dr = new DataRelation("dr1", ds.Tables["Table"].Columns[Fields.HeaderID.ToString()], ds.Tables["Table1"].Columns[StoreEnterGoodDetailDoc.Fields.HeaderDocID.ToString()]);
            ds.Relations.Add(dr);
            // The grid is reset to no source and its structure is rebuilt before the new DataSet
            // is bound.
            extendedGridEXView1.MainGridEX.DataSource = null;
            extendedGridEXView1.MainGridEX.RetrieveStructure(true);
            extendedGridEXView1.SetDataSource(ds, "Table", "dr1", true);

            // Column setup runs only when the view reports LayoutIsSet as false; otherwise the
            // existing layout is kept as it is.
            if (extendedGridEXView1.LayoutIsSet == false)
            {
                if (extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // Every header column is hidden first, and the chosen ones are shown again
                    // below. Int32 and Int64 columns are right-aligned with "{0:#,#}", so 1234567
                    // shows with group separators and 0 shows as an empty cell.
                    foreach (Janus.Windows.GridEX.GridEXColumn item in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        if (item.Type == typeof(Int64) || item.Type == typeof(Int32))
                        {
                            item.FormatMode = Janus.Windows.GridEX.FormatMode.Always;
                            item.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            item.FormatString = "{0:#,#}";
                        }
                        item.Visible = false;
                    }
                    // index grows only when a column exists, so missing columns leave no gaps: if
                    // EnterDate is absent, StoreName takes position 1.
                    var index = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.EnterDate.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.EnterDate.ToString()].Caption = "تاریخ ورود";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.EnterDate.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.EnterDate.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Caption = "انبار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Visible = true;
                        index++;
                    }
                    // The header's description column is looked up by the name of
                    // StoreClass.Fields.Description, so it matches only if the result set uses
                    // that same name.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Caption = "توضیحات";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                        index++;
                    }

                    // Child tables exist only when the "dr1" relation produced nested rows; index
                    // restarts at 0 because child column positions are separate from the root's.
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                    {
                        // Detail columns get the same treatment as the header columns: number
                        // formatting, then hide all, then show the selected ones.
                        foreach (Janus.Windows.GridEX.GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                        {
                            if (column.Type == typeof(Int64) || column.Type == typeof(Int32))
                            {
                                column.FormatMode = Janus.Windows.GridEX.FormatMode.Always;
                                column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                                column.FormatString = "{0:#,#}";
                            }
                            column.Visible = false;
                        }
                        index = 0;
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Position = index;
                            // The goods-name column gets a fixed width of 200.
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Width = 200;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CS.CSClass.Fields.FullName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CS.CSClass.Fields.FullName.ToString()].Caption = "تامین کننده";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CS.CSClass.Fields.FullName.ToString()].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CS.CSClass.Fields.FullName.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreEnterGoodDetailDoc.Fields.Count.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreEnterGoodDetailDoc.Fields.Count.ToString()].Caption = "تعداد";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreEnterGoodDetailDoc.Fields.Count.ToString()].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreEnterGoodDetailDoc.Fields.Count.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreEnterGoodDetailDoc.Fields.BuyUnitPrice.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreEnterGoodDetailDoc.Fields.BuyUnitPrice.ToString()].Caption = "قیمت واحد";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreEnterGoodDetailDoc.Fields.BuyUnitPrice.ToString()].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreEnterGoodDetailDoc.Fields.BuyUnitPrice.ToString()].Visible = true;
                            index++;
                        }
                    }

                    // Columns are sized to their data after they are shown, and only header and
                    // child columns that are still visible matter for the display.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()] != null)
                    {
                        // Headers are sorted by document number. Its width of 120 is set after
                        // AutoSizeColumns, so it overrides the auto-sized width for that column.
                        extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()]);
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Width = 120;
                    }
                }
            }
        }

        #endregion
    }
}
