/*
 * Stores and reads transfer documents that move goods from one store to another, and prints and
 * displays them. Insert checks the user's permission, validates both stores and the stock of each
 * detail row, then calls a stored procedure that returns the new header ID. GetDocs returns a
 * header table and a detail table that DoPrint's report handler and SetGrid both consume. Printing
 * keeps per-instance state: DoPrint saves the header ID in a field that the report's init handler
 * reads later. Failures are logged and shown as a null result or a MethodReturn flag rather than
 * thrown.
 */
using System;
using ValvoTo.Classes.Global;
using System.Data;
using System.Data.SqlClient;
using ExtendedGridEX;

namespace ValvoTo.Classes.Store
{
    public class StoreToStoreHeaderDoc
    {
        /// <summary>
        /// Section label passed to every permission check in this class, so Insert,
        /// GetBeforTransfer and GetDocs all test the same permission section.
        /// </summary>
        private const string _sectionName = "انبار به انبار";
        /// <summary>
        /// Class name written into each exception log entry, taken from the enum so it matches the
        /// name used elsewhere for this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.StoreToStoreHeaderDoc.ToString();

        /// <summary>
        /// Returns a MethodReturn whose WorkProperly tells success and whose InsertedRowID holds
        /// the new header ID. Checks run in order (permission, origin, destination, stock) and the
        /// first failure returns at once, so nothing reaches the database unless every check
        /// passes. A null details table skips the stock check entirely.
        /// </summary>
        public static MethodReturn Insert(DateTime dateTime, Guid originStoreID, Guid destinationStoreID, string description, bool checkPermission, DataTable details)
        {
            var Res = new MethodReturn();

            // Permission is tested only when the caller asks for it. On denial the result carries
            // no message from this method.
            if (checkPermission && !CheckUserPermission.CheckPermission(ClassesNameEnum.StoreToStoreHeaderDoc, UserAllowsEnum.AllowInsert, _sectionName))
            {
                Res.WorkProperly = false;
                return Res;
            }
            try
            {
                if (originStoreID == Guid.Empty)
                {
                    Res.Message = "انبار مبدا نامشخص است";
                    Res.WorkProperly = false;
                    return Res;
                }
                if (destinationStoreID == Guid.Empty)
                {
                    Res.Message = "انبار مقصد نامشخص است";
                    Res.WorkProperly = false;
                    return Res;
                }

                // Each detail row must have Guid values in GoodID and SStore, or the casts throw
                // and the catch below logs the exception and returns it as the message. Stock is
                // read from the store named in the row's SStore column, not from originStoreID.
                if (details != null)
                {
                    for (int i = 0; i < details.Rows.Count; i++)
                    {
                        Guid goodID = (Guid)details.Rows[i]["GoodID"];
                        Guid storeID = (Guid)details.Rows[i]["SStore"];
                        decimal count;
                        // A Count that cannot be parsed leaves count at 0, so that row always
                        // passes the stock check.
                        decimal.TryParse(details.Rows[i]["Count"].ToString(), out count);
                        decimal storeCount = Goods.Good.GetStoreCount(goodID, storeID);
                        string goodName = details.Rows[i]["GoodName"].ToString();
                        // Example: a store count of 5 against a requested Count of 7 fails here,
                        // and the method returns at the first short row without checking the rest.
                        // Within this method the details feed only this check; no detail value is
                        // passed to the procedure below.
                        if (storeCount < count)//اگر موجودی در دسترس کمتر از تعدادکالای خروجی باشد
                        {
                            Res.Message = "موجودی در انبار مبدا کافی نیست";
                            Res.WorkProperly = false;
                            return Res;
                        }
                    }
                }

                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertStoreToStoreHeaderDocs]"
                };
                // Parameter names are the Fields enum names, so renaming an enum member changes
                // the name sent to the procedure. User, account year and cash come from the
                // application's current selections rather than from arguments.
                cmd.Parameters.Add(new SqlParameter(Fields.Date.ToString(), dateTime));
                cmd.Parameters.Add(new SqlParameter(Fields.OriginStoreID.ToString(), originStoreID));
                cmd.Parameters.Add(new SqlParameter(Fields.DestinationStoreID.ToString(), destinationStoreID));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                cmd.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), Cash.CashClass.SelectedCash));

                // The procedure fills in the new header ID through this output parameter.
                var headerID = cmd.Parameters.Add(Fields.HeaderID.ToString(), SqlDbType.UniqueIdentifier);
                headerID.Direction = ParameterDirection.Output;

                // Output text the procedure sets to describe a failure, read only when the return
                // value is -1.
                var error = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;

                SqlParameter returnVal = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnVal.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open) con.Open();
                cmd.ExecuteNonQuery();

                // Only a return value of -1 counts as failure. Any other value, including text
                // that fails to parse and leaves returnValue at 0, takes the success branch. If
                // the value is null, Res keeps whatever WorkProperly value it was created with.
                if (returnVal.Value != null)
                {
                    int returnValue;
                    int.TryParse(returnVal.Value.ToString(), out returnValue);

                    if (returnValue == -1)
                    {
                        if (error.Value != null) Res.Message = error.Value.ToString();
                        Res.WorkProperly = false;
                    }
                    else
                    {
                        // InsertedRowID is set only when the output really holds a Guid; a DBNull
                        // output still reports success with no ID.
                        if (headerID.Value != null && headerID.Value is Guid)
                        {
                            Res.InsertedRowID = (Guid)headerID.Value;
                        }
                        Res.WorkProperly = true;

                    }
                }
                // Closes the connection before returning on the normal path.
                if (con.State != ConnectionState.Closed) con.Close();
                return Res;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "Insert", e, true);
                Res.WorkProperly = false;
                Res.Message = e.Message;
                return Res;
            }
        }

        /// <summary>
        /// Deletes the header row with the given ID using a parameterised command. Permission is
        /// not checked here.
        /// </summary>
        public static MethodReturn Delete(Guid headerID)
        {
            var Res = new MethodReturn();

            try
            {
                // The delete runs only if a new MethodReturn starts with WorkProperly true, which
                // depends on how MethodReturn sets its default. Otherwise Res is returned
                // unchanged and nothing is deleted.
                if (Res.WorkProperly)//حذف از دیتابیس
                {

                    var conn = new SqlConnection(DataBaseClass.ConnectionString);
                    var cmd = new SqlCommand("DELETE tblStoreToStoreHeaderDocs WHERE [" + Fields.HeaderID + "] = @HeaderID", conn);
                    cmd.Parameters.AddWithValue("@HeaderID", headerID);

                    if (conn.State != ConnectionState.Open) conn.Open();
                    // ExecuteScalar runs the DELETE, and its result is ignored. A headerID that
                    // matches no row still reports success.
                    cmd.ExecuteScalar();
                    if (conn.State != ConnectionState.Closed) conn.Close();
                    Res.WorkProperly = true;
                }
                return Res;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "Delete", e, true);
                Res.Message = e.Message;
                Res.WorkProperly = false;
                return Res;
            }
        }
        /// <summary>
        /// Returns one row per transfer detail line for the given good, with both store names, the
        /// user name and the good name joined in. Returns null when permission is denied or the
        /// query throws; the exception is logged.
        /// </summary>
        public static DataTable GetBeforTransfer(Guid goodID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreToStoreHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName)) return null;

                var con = new SqlConnection(DataBaseClass.ConnectionString);
                // The stores table is joined twice, once under the alias tblStores_1, so that the
                // origin and destination names land in separate columns. Because every join is
                // INNER, a document whose store, user or good row is missing is left out of the
                // result.
                var adapter = new SqlDataAdapter("SELECT    dbo.tblStoreToStoreHeaderDocs.*, dbo.tblStores.StoreName AS OriginStoreName, tblStores_1.StoreName AS DestinationStoreName," +
                    " dbo.tblUsers.UserName, dbo.tblStoreToStoreDetailDocs.GoodID, dbo.tblStoreToStoreDetailDocs.[Count], dbo.tblGoods.GoodName" +
                " FROM      dbo.tblStoreToStoreHeaderDocs INNER JOIN" +
                      " dbo.tblStoreToStoreDetailDocs ON dbo.tblStoreToStoreHeaderDocs.HeaderID = dbo.tblStoreToStoreDetailDocs.HeaderDocID INNER JOIN" +
                      " dbo.tblStores ON dbo.tblStoreToStoreHeaderDocs.OriginStoreID = dbo.tblStores.StoreID INNER JOIN" +
                      " dbo.tblStores AS tblStores_1 ON dbo.tblStoreToStoreHeaderDocs.DestinationStoreID = tblStores_1.StoreID INNER JOIN" +
                      " dbo.tblUsers ON dbo.tblStoreToStoreHeaderDocs.UserID = dbo.tblUsers.UserID INNER JOIN" +
                      " dbo.tblGoods ON dbo.tblStoreToStoreDetailDocs.GoodID = dbo.tblGoods.GoodID" +
                " WHERE dbo.tblStoreToStoreDetailDocs.GoodID = @GoodID", con);
                adapter.SelectCommand.Parameters.AddWithValue("@GoodID", goodID);
                var dataSet = new DataTable();
                adapter.Fill(dataSet);

                return dataSet;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetBeforTransfer", e, true);
                return null;
            }
        }
        /// <summary>
        /// Runs GetStoreToStoreDocs and returns every table it produces. The print handler and
        /// SetGrid expect table 0 to hold headers and table 1 to hold details. The where text is
        /// placed inside the EXEC string, and withGood is sent as the text True or False from
        /// bool.ToString. Returns null on denied permission or on error, after logging the error.
        /// </summary>
        public static DataSet GetDocs(string where, bool withGood)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.StoreToStoreHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName)) return null;

                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var adapter = new SqlDataAdapter("EXEC GetStoreToStoreDocs @Where = '" + where + "'', @Good = '" + withGood + "'", con);
                var ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "GetDocs", e, true);
                return null;
            }
        }
        #region چاپ سند
        /// <summary>
        /// Shared between DoPrint and the report's init handler. It holds the header to print
        /// because the event handler has no other way to receive it.
        /// </summary>
        private Guid _headerIDForPrint = Guid.Empty;
        /// <summary>
        /// Sets the header ID before loading the report, because the InitReport handler reads the
        /// field. Each instance prints one document at a time through this field.
        /// </summary>
        public void DoPrint(Guid headerID)
        {
            _headerIDForPrint = headerID;
            var rpt = new CrystalReports.StoreToStore();
            rpt.InitReport += StoreToStore_InitReport;
            rpt.Load();
        }
        /// <summary>
        /// Fills the report's text objects from table 0's first row and its body from table 1, then
        /// prints and disposes the report. Nothing prints unless GetDocs returned at least two
        /// tables. A null DataSet, for example on denied permission, throws on ds.Tables and ends
        /// in the message box.
        /// </summary>
        private void StoreToStore_InitReport(object sender, EventArgs e)
        {
            try
            {
                var report = (CrystalReports.StoreToStore)sender;
                // Builds a WHERE clause on the header ID for GetDocs and asks for the result
                // without goods.
                var ds = GetDocs(" WHERE tblStoreToStoreHeaderDocs.HeaderID = ''" + _headerIDForPrint + "'", false);

                if (ds.Tables.Count > 1)
                {
                    var dtGrid = ds.Tables[1];

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtSalesroomName"]).Text = OtherTables.SalesroomInfoClass.Name;
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtDocNumber"]).Text = ds.Tables[0].Rows[0][Fields.SequenceDocNumber.ToString()].ToString();

                    // If the date text cannot be parsed, date stays DateTime.MinValue and is still
                    // converted to a Persian calendar date through the ref string.
                    DateTime date;
                    DateTime.TryParse(ds.Tables[0].Rows[0][Fields.Date.ToString()].ToString(), out date);
                    string date2 = "";
                    UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref date2, date);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtDate"]).Text = date2;

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtUser"]).Text = ds.Tables[0].Rows[0]["UserName"].ToString();
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtSStore"]).Text = ds.Tables[0].Rows[0]["SourceStore"].ToString();
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtDStore"]).Text = ds.Tables[0].Rows[0]["DestinationStore"].ToString();
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtDescription"]).Text = ds.Tables[0].Rows[0][Fields.Description.ToString()].ToString();

                    // Report body table with columns for the row number, good code, good name and
                    // count. All values are stored as text because the columns are added without
                    // types.
                    var dtReport = new DataTable();
                    dtReport.Columns.Add("Row");
                    dtReport.Columns.Add("GoodCode");
                    dtReport.Columns.Add("GoodName");
                    dtReport.Columns.Add("Count");
                    decimal totalCount = 0;
                    // Row numbers start at 1. Example: three detail rows become Row 1, 2 and 3.
                    for (int i = 0; i < dtGrid.Rows.Count; i++)
                    {
                        var dr = dtReport.NewRow();
                        dr["Row"] = i + 1;
                        dr["GoodCode"] = dtGrid.Rows[i]["GoodCode"];
                        dr["GoodName"] = dtGrid.Rows[i]["GoodName"];
                        // Removes only a literal ".000" suffix. "12.000" prints as "12", while
                        // "12.500" stays as it is.
                        dr["Count"] = dtGrid.Rows[i]["Count"].ToString().Replace(".000", "");
                        dtReport.Rows.Add(dr);

                        decimal count;
                        // Unparseable counts add 0 to the total. Decimal addition keeps the scale,
                        // so 3.000 plus 2.000 gives 5.000, which the total line below turns into
                        // "5".
                        decimal.TryParse(dtGrid.Rows[i]["Count"].ToString(), out count);
                        totalCount = totalCount + count;
                    }
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtTotalCount"]).Text = totalCount.ToString().Replace(".000", "");

                    report.SetDataSource(dtReport);
                    // Applies the configured top margin for A4 and sets every other margin to 0.
                    report.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, Sale.SaleSettingsClass.A4TopMargin, 0, 0));
                    // Prints one collated copy of pages 0 through 10000, which in practice means
                    // the whole report.
                    report.PrintToPrinter(1, true, 0, 10000);
                    report.Dispose();
                }
            }
            catch (Exception x)
            {
                // Errors here are shown to the user in a message box instead of being logged.
                MyMessageBoxNamespace.MyMessageBox.Show(x.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
        }
        #endregion
        /// <summary>
        /// Binds a header/detail DataSet to the grid as a parent-child view and sets captions,
        /// order and formats the first time a layout is needed. A null DataSet, or one with fewer
        /// than two tables, just clears the grid's data source. It changes ds itself by adding a
        /// relation and, for selection mode, a column.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, DataSet ds, bool showForSelect)
        {
            if (ds != null && ds.Tables.Count > 1)
            {
                var dtChild = ds.Tables[1];
                // Converts the decimal columns of the detail table to double before binding. The
                // table is passed by ref, so the converted table may replace dtChild.
                Global.ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dtChild);

                // Selection mode adds a bool Select column to the header table, sets it to false
                // in every row so it starts with no nulls, and makes the grid editable so the box
                // can be ticked.
                if (showForSelect)
                {
                    var dt = ds.Tables[0];
                    dt.Columns.Add("Select", typeof(bool));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["Select"] = false;
                    }
                    extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
                }

                // Links headers to details through HeaderID and HeaderDocID. The column names come
                // from the Buy classes' Fields enums, so the names produced by the procedure must
                // match those enum names, and the tables must carry the default names Table and
                // Table1.
                var parentRelation = new DataRelation("dr1", ds.Tables["Table"].Columns[Buy.BuyHeaderDocClass.Fields.HeaderID.ToString()], ds.Tables["Table1"].Columns[Buy.BuyDetailDocClass.Fields.HeaderDocID.ToString()]);
                ds.Relations.Add(parentRelation);

                extendedGridEXView1.ShowTimeInDateTimeColumns = Global.GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = Global.GlobalSettingsClass.SelectedPrinter;
                // Clearing the data source and retrieving the structure before binding makes the
                // grid rebuild its columns from the new tables, including the added Select column.
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                extendedGridEXView1.SetDataSource(ds, "Table", "dr1", true);

                // Captions, order and visibility are set only when no saved layout has been
                // applied, so a saved layout overrides everything below.
                if (extendedGridEXView1.LayoutIsSet == false && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (Janus.Windows.GridEX.GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns are centred and shown with thousands separators. With
                        // "{0:#,#}", 1234567 shows as "1,234,567" and 0 shows as an empty cell.
                        // The document number is centred but left unformatted, so it shows no
                        // separator.
                        if (column.Type == typeof(long) || column.Type == typeof(int))
                        {
                            column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;

                            if (column.Key != Fields.SequenceDocNumber.ToString())
                            {
                                column.FormatMode = Janus.Windows.GridEX.FormatMode.UseStringFormat;
                                column.FormatString = "{0:#,#}";
                            }
                        }
                        // In selection mode only the Select column can take focus, so the user can
                        // tick rows but not enter other cells.
                        if (showForSelect)
                            if (column.Key != "Select")
                                column.Selectable = false;
                            else
                                column.Selectable = true;

                        // Every root column is hidden first, so only the columns shown by the
                        // blocks below end up visible.
                        column.Visible = false;
                    }
                    // i is the next free position. Each column that exists takes it and advances
                    // it, so absent columns leave no gap. Example: without a Select column the
                    // document number takes position 0 and the date position 1.
                    int i = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Select"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Caption = "انتخاب";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Width = 50;
                        i++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Visible = true;
                        i++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Caption = "تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Visible = true;
                        i++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["SourceStore"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["SourceStore"].Caption = "انبار مبدا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["SourceStore"].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["SourceStore"].Visible = true;
                        i++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["DestinationStore"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["DestinationStore"].Caption = "انبار مقصد";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["DestinationStore"].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["DestinationStore"].Visible = true;
                        i++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                        i++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].Caption = "صندوق";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].Visible = true;
                        i++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                        i++;
                    }

                    // Child columns get the same integer formatting, including the document number
                    // rule exception not applying here, and are hidden before the chosen ones are
                    // shown. Positions restart at 0 for the child table.
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                    {
                        foreach (Janus.Windows.GridEX.GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                        {
                            if (column.Type == typeof(long) || column.Type == typeof(int))
                            {
                                column.FormatMode = Janus.Windows.GridEX.FormatMode.UseStringFormat;
                                column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                                column.FormatString = "{0:#,#}";
                            }
                            column.Visible = false;
                        }

                        i = 0;
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Group.Fields.GroupName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Group.Fields.GroupName.ToString()].Caption = "گروه کالا";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Group.Fields.GroupName.ToString()].Position = i;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Group.Fields.GroupName.ToString()].Visible = true;
                            i++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Caption = "کد کالا";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Position = i;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Width = 150;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodCode.ToString()].Visible = true;
                            i++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Position = i;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Width = 200;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[Goods.Good.Fields.GoodName.ToString()].Visible = true;
                            i++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreToStoreDetailDoc.Fields.Count.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreToStoreDetailDoc.Fields.Count.ToString()].Caption = "تعداد";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreToStoreDetailDoc.Fields.Count.ToString()].Position = i;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[StoreToStoreDetailDoc.Fields.Count.ToString()].Visible = true;
                            i++;
                        }

                        // Auto-sizing and sorting happen only inside this branch, so a grid
                        // without a child table keeps its default widths and order. Sizing runs
                        // before the document-number width is set, so that column ends up 120 wide
                        // rather than auto-sized.
                        extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                        extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.AllRows;
                        extendedGridEXView1.MainGridEX.AutoSizeColumns();
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()] != null)
                        {
                            // Adds the document number as a sort key, so headers are listed by
                            // sequence number.
                            extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()]);
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SequenceDocNumber.ToString()].Width = 120;
                        }
                    }
                }
            }
            else extendedGridEXView1.MainGridEX.DataSource = null;
        }

        #region Enums
        /// <summary>
        /// Member names, through ToString, serve as stored procedure parameter names and as
        /// DataTable and grid column keys. Renaming a member changes the name used in those places.
        /// </summary>
        public enum Fields
        {
            HeaderID, SequenceDocNumber, Date, OriginStoreID, DestinationStoreID, UserID, AccountYearID,
            OriginStoreName, DestinationStoreName, Description, CashID//0~10
        }
        #endregion
    }
}
