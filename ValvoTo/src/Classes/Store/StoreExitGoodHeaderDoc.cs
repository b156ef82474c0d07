/*
 * Creates store-exit document headers through a stored procedure, reads a header together with its
 * detail lines as a DataSet, updates single header columns, and binds that DataSet to a two-level
 * Janus grid. SetGrid expects the DataSet that GetExitStoreDocWithDetails returns: header rows in
 * a table named Table and detail rows in Table1. It links these by HeaderID and HeaderDocID to
 * show each header's lines beneath it. The reader and SetGrid both check the select permission for
 * this class. Insert takes the user and account year from global state rather than from its
 * arguments.
 */
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Users;
using ExtendedGridEX;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ValvoTo.Classes.Store
{
    public class StoreExitGoodHeaderDoc
    {
        private const string _sectionName = "سند خروج از انبار";
        private static readonly string _className = ClassesNameEnum.StoreExitGoodHeaderDoc.ToString();

        /// <summary>
        /// The member names double as procedure parameter and table column names, including the
        /// StockTackingID spelling, so they must match the database exactly.
        /// </summary>
        public enum Fields
        {
            HeaderID = 1,
            SequenceDocNumber,
            ExitDate,
            StoreID,
            UserID,
            AccountYearID,
            Description,
            StockTackingID
        }

        /// <summary>
        /// Creates a header row and returns its new HeaderID in InsertedRowID. The header has to
        /// exist before StoreExitGoodDetailDocs.Insert can add lines, because that method rejects
        /// an empty header ID.
        /// </summary>
        public static MethodReturn Insert(Guid storeID,
                                          string description, 
                                          bool callByStockTaking,
                                          Guid stockTackingID)
        {
            var methodReturn = new MethodReturn();
            try
            {
                // Only the store is validated. The description and stockTackingID (which may be
                // Guid.Empty) are passed to the procedure as given.
                if (storeID == Guid.Empty)
                {
                    methodReturn.Message = "انبار نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }


                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertStoreExitGoodHeaderDocs]",
                };
                sqlCommand.Parameters.Add(new SqlParameter(Fields.StoreID.ToString(), storeID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                sqlCommand.Parameters.Add(new SqlParameter("CallByStockTaking", callByStockTaking));
                // The user and account year come from ValvoToUtilityClass.CurrentUserID and
                // AccountYearClass.SelectedAccountYear, so both must be set before Insert runs.
                // Every header is stamped with whatever values they hold at that moment.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.StockTackingID.ToString(), stockTackingID));
                SqlParameter insertedID = sqlCommand.Parameters.Add(Fields.HeaderID.ToString(), SqlDbType.UniqueIdentifier);
                insertedID.Direction = ParameterDirection.Output;

                SqlParameter errorParam = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                errorParam.Direction = ParameterDirection.Output;

                SqlParameter returnValueParam = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValueParam.Direction = ParameterDirection.ReturnValue;


                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                sqlCommand.ExecuteNonQuery();
                // The result contract matches the detail Insert: a return code of -1 means failure
                // with the Error text, and anything else means success, with the new HeaderID
                // copied only when the output is a Guid.
                if (returnValueParam.Value != null)
                {
                    int.TryParse(returnValueParam.Value.ToString(), out int returnValue);
                    if (returnValue == -1)
                    {
                        if (errorParam.Value != null)
                        {
                            methodReturn.Message = errorParam.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        if (insertedID.Value != null && insertedID.Value is Guid)
                        {
                            methodReturn.InsertedRowID = (Guid)insertedID.Value;
                        }
                        methodReturn.WorkProperly = true;
                    }
                }
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }
                return methodReturn;
            }
            catch (Exception exception)
            {
                // Exceptions, including connection failures, become WorkProperly = false with the
                // exception message, after being logged.
                LogExceptions.LogThis(_className, "Insert", exception, true);

                methodReturn.WorkProperly = false;
                methodReturn.Message = exception.Message;
                return methodReturn;
            }
        }

        /// <summary>
        /// Returns null both when the user lacks select permission and when the query throws, so
        /// callers cannot tell these apart. SetGrid treats a null DataSet as no data and clears the
        /// grid.
        /// </summary>
        public static DataSet GetExitStoreDocWithDetails(Guid headerID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreExitGoodHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Fill names the result sets Table, Table1 and so on, in the order the procedure
                // returns them. SetGrid looks the tables up by those names and by index 1, so the
                // header result set must come first and the detail result set second.
                var sqlDataAdapter = new SqlDataAdapter("EXEC GetExitStoreDocWithDetails @HeaderID = @HeaderID", sqlConnection);
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
                var dataSet = new DataSet();
                sqlDataAdapter.Fill(dataSet);
                return dataSet;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetExitStoreDocWithDetails", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Writes one header column, named by the field member, on the row with this HeaderID. The
        /// value is sent as a string, with null becoming an empty string, and SQL Server converts
        /// it to the column's type. Returns true whenever no exception occurs, including when no
        /// row has that HeaderID.
        /// </summary>
        public static bool UpdateAField(Guid headerID, Fields field, object value)
        {
            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand = new SqlCommand("UPDATE tblStoreExitGoodHeaderDocs SET [" + field + "] = @Value" +
                                                " WHERE [" + Fields.HeaderID + "] = @HeaderID", sqlConnection);
                sqlCommand.Parameters.AddWithValue("@Value", value?.ToString() ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@HeaderID", headerID);
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                sqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }
                return true;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "UpdateAField", exception, true);
                return false;
            }
        }

        /// <summary>
        /// Binds a header/detail DataSet to the grid. When no saved layout is set, it also chooses
        /// the visible columns, their captions, order and number format. Without permission the
        /// grid is hidden and the label shown. A null DataSet, or one with fewer than two tables,
        /// clears the grid instead.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataSet ds)
        {
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreExitGoodHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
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
                return;
            }
            // The date-time display and printer are copied from GlobalSettingsClass on every call,
            // so changed settings take effect at the next bind.
            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            var dt = ds.Tables[1];
            ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);
            // The relation needs the tables Table and Table1 and the columns HeaderID and
            // HeaderDocID. By default it also adds a constraint, so a detail row whose HeaderDocID
            // has no matching header makes Add throw. A relation named dr1 can be added only once,
            // so the same DataSet cannot go through SetGrid twice. No exception is caught in this
            // method.
            var dr1 = new DataRelation("dr1", ds.Tables["Table"].Columns[Fields.HeaderID.ToString()],
                                                    ds.Tables["Table1"].Columns[StoreExitGoodDetailDocs.Fields.HeaderDocID.ToString()]
                                       );
            ds.Relations.Add(dr1);
            // Clearing the source and retrieving the structure drops the columns of any previous
            // binding. SetDataSource then rebuilds the root table and, through dr1, the child
            // table.
            extendedGridEXView1.MainGridEX.DataSource = null;
            extendedGridEXView1.MainGridEX.RetrieveStructure(true);
            extendedGridEXView1.SetDataSource(ds, "Table", "dr1", true);
            // Column setup runs only when no layout is set, which keeps the column choices of a
            // saved layout. RootTable is null when binding produced no structure.
            if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
            {
                foreach (GridEXColumn gridCol in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    // Integer columns get thousands separators and far alignment; for example,
                    // 1234567 shows as 1,234,567, while with the #,# pattern a zero shows as an
                    // empty cell. Every root column is then hidden, so only the columns named
                    // below become visible.
                    if (gridCol.Type == typeof(Int64) || gridCol.Type == typeof(Int32))
                    {
                        gridCol.FormatMode = FormatMode.Custom;
                        gridCol.TextAlignment = TextAlignment.Far;
                        gridCol.FormatString = "{0:#,#}";
                    }
                    gridCol.Visible = false;
                }
                // colCount gives each column that is found the next position, so a missing column
                // leaves no gap. For example, if ExitDate is absent, StoreName takes position 1
                // instead of 2.
                int colCount = 0;
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Caption = "شماره سند";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Position = colCount;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Visible = true;
                    colCount++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ExitDate.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ExitDate.ToString()].Caption = "تاریخ خروج";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ExitDate.ToString()].Position = colCount;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.ExitDate.ToString()].Visible = true;
                    colCount++;
                }
                // StoreName, Description and UserName are matched by the member names of other
                // classes' Fields enums. The header result set must therefore carry columns with
                // exactly those names.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Caption = "انبار";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Position = colCount;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.StoreName.ToString()].Visible = true;
                    colCount++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Caption = "توضیحات";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Position = colCount;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[StoreClass.Fields.Description.ToString()].Visible = true;
                    colCount++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Position = colCount;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Visible = true;
                    colCount++;
                }

                // ChildTables[0] is the detail level built from dr1. The same format-then-hide
                // pass runs on it, with positions counted from zero again.
                if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                {
                    foreach (GridEXColumn gridCol in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                    {
                        if (gridCol.Type == typeof(Int64) || gridCol.Type == typeof(Int32))
                        {
                            gridCol.FormatMode = FormatMode.Custom;
                            gridCol.TextAlignment = TextAlignment.Far;
                            gridCol.FormatString = "{0:#,#}";
                        }
                        gridCol.Visible = false;
                    }
                    colCount = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()].Position = colCount;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()].Width = 200;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Good.Fields.GoodName.ToString()].Visible = true;
                        colCount++;
                    }
            
                    // The customer column is matched by the name of CSClass.Fields.FullName, so
                    // the detail result set must include a column with that name.
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CSClass.Fields.FullName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CSClass.Fields.FullName.ToString()].Caption = "مشتری";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CSClass.Fields.FullName.ToString()].Position = colCount;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CSClass.Fields.FullName.ToString()].Visible = true;
                        colCount++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreExitGoodDetailDocs.Fields.Count.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreExitGoodDetailDocs.Fields.Count.ToString()].Caption = "تعداد";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreExitGoodDetailDocs.Fields.Count.ToString()].Position = colCount;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreExitGoodDetailDocs.Fields.Count.ToString()].Visible = true;
                        colCount++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreExitGoodDetailDocs.Fields.SaleUnitPrice.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreExitGoodDetailDocs.Fields.SaleUnitPrice.ToString()].Caption = "قیمت واحد";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreExitGoodDetailDocs.Fields.SaleUnitPrice.ToString()].Position = colCount;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreExitGoodDetailDocs.Fields.SaleUnitPrice.ToString()].Visible = true;
                        colCount++;
                    }
                }

                // Columns are sized to their displayed cells and headers with auto-resize turned
                // off.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
                // Headers are sorted by SequenceDocNumber. Its width of 120 is set after
                // AutoSizeColumns, so the auto-size does not overwrite it.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()]);
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Width = 120;
                }
            }
        }

    }
}
