/*
 * Stores, reads and displays deleted sale invoices and their line items in the
 * tblSaleDeletedHeaderDocs and tblSaleDeletedDetailDocs tables. Insert writes one header through a
 * stored procedure and DeleteCopy removes a header together with its detail rows. The Get methods
 * return a DataSet whose first table holds headers and whose second holds the matching detail
 * rows. SetGrid takes such a DataSet, links the two tables on HeaderID = HeaderDocID, and lays out
 * a master/detail grid with captions, column order, number formats and sorting. Failures are
 * logged under the SaleHeaderDoc class name and turned into null, Guid.Empty or a failed
 * MethodReturn, except in DeleteCopy.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ValvoTo.Classes;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ExtendedGridEX;

namespace ValvoTo.Classes.Sale
{
    /// <summary>
    /// Static helpers only, with no instance state; every call opens its own SqlConnection from
    /// DataBaseClass.ConnectionString.
    /// </summary>
    public class SaleDeletedHeaderDocClass
    {
        /// <summary>
        /// Section name passed to each permission check, so the select right is tested against this
        /// section under the SaleHeaderDoc class.
        /// </summary>
        private const string _sectionName = "فاکتورهای حذف شده";
        /// <summary>
        /// Each name doubles as a stored-procedure parameter name in Insert and as a column key in
        /// SetGrid, so renaming a member changes both the parameter sent and the grid column that
        /// is looked up.
        /// </summary>
        public enum Fields
        {
            HeaderID,
            SequenceDocNumber,
            InvoiceNumber,
            CustomerName,
            TotalPrice,
            TotalDiscount,
            TotalTax,
            Decrease,
            Increase,
            Date,
            UserName,
            Description,
            CashName,
            AccountYearID,
            GetMethodText,
            Payble,
            IsCopy,
            IsOrder
        }

        /// <summary>
        /// Uses the SaleHeaderDoc name rather than a name of its own, so log entries from this
        /// class appear under that name.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.SaleHeaderDoc.ToString();

        /// <summary>
        /// Inserts one deleted-invoice header through [dbo].[InsertSaleDeletedHeaderDoc] and
        /// returns the new row's id in InsertedRowID; on an exception the error is logged and the
        /// result carries WorkProperly = false and the exception message.
        /// </summary>
        public static MethodReturn Insert(Guid headerID, string sequenceDocNumber, string invoiceNumber, string customerName,string totalPrice, string totalDiscount, string totalTax,  string decrease, string increase,string userName, string description,string cashName,string getMethodText,string payble,bool isCopy,bool isOrder)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand
                    {
                        Connection = connection,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "[dbo].[InsertSaleDeletedHeaderDoc]",
                    };
                // Parameters are added by Fields name, so each one has to match a parameter name
                // declared by the stored procedure.
                command.Parameters.Add(new SqlParameter(Fields.HeaderID.ToString(), headerID));
                command.Parameters.Add(new SqlParameter(Fields.SequenceDocNumber.ToString(), sequenceDocNumber));
                command.Parameters.Add(new SqlParameter(Fields.InvoiceNumber.ToString(), invoiceNumber));
                command.Parameters.Add(new SqlParameter(Fields.CustomerName.ToString(),customerName));
                command.Parameters.Add(new SqlParameter(Fields.TotalPrice.ToString(), totalPrice));
                command.Parameters.Add(new SqlParameter(Fields.TotalDiscount.ToString(), totalDiscount));
                command.Parameters.Add(new SqlParameter(Fields.TotalTax.ToString(), totalTax));
                command.Parameters.Add(new SqlParameter(Fields.Decrease.ToString(), decrease));
                command.Parameters.Add(new SqlParameter(Fields.Increase.ToString(), increase));
                // The user name sent here comes from ValvoToUtilityClass.CurrentUserName and not
                // from the userName argument.
                command.Parameters.Add(new SqlParameter(Fields.UserName.ToString(), ValvoToUtilityClass.CurrentUserName));
                command.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // Cash name and account year are read from the currently selected cash and account
                // year held by CashClass and AccountYearClass, not from the arguments.
                command.Parameters.Add(new SqlParameter(Fields.CashName.ToString(), CashClass.GetCashName(CashClass.SelectedCash)));
                command.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                command.Parameters.Add(new SqlParameter(Fields.GetMethodText.ToString(), getMethodText));
                command.Parameters.Add(new SqlParameter(Fields.Payble.ToString(), payble));
                command.Parameters.Add(new SqlParameter(Fields.IsCopy.ToString(), isCopy));
                command.Parameters.Add(new SqlParameter(Fields.IsOrder.ToString(), isOrder));
                // Output parameter through which the procedure hands back the id of the row it
                // created.
                SqlParameter paraId = command.Parameters.Add("DeleteDocHeaderID", SqlDbType.UniqueIdentifier);
                paraId.Direction = ParameterDirection.Output;

                if (connection.State != ConnectionState.Open) connection.Open();
                command.ExecuteNonQuery();

                // InsertedRowID is set only when the procedure wrote a Guid; a DBNull or missing
                // value leaves it at whatever MethodReturn starts with.
                if (paraId.Value is Guid)
                {
                    methodReturn.InsertedRowID = (Guid) paraId.Value;
                }

                // The connection is closed only on the success path; when an exception is thrown,
                // execution goes straight to the catch block.
                if (connection.State != ConnectionState.Closed) connection.Close();

                return methodReturn;
            }
            catch (Exception ex)
            {
                // The trailing true is passed on to LogExceptions together with the class and
                // method names.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                
                methodReturn.WorkProperly = false;
                methodReturn.Message = ex.Message;
                return methodReturn;
            }
        }

        /// <summary>
        /// Removes one header and all of its detail rows by HeaderID. There is no try/catch here,
        /// so any SQL error reaches the caller.
        /// </summary>
        public static void DeleteCopy(Guid headerID)
        {
            SqlConnection mainConnection = new SqlConnection(DataBaseClass.ConnectionString);
            // Detail rows are matched on HeaderDocID, the column that points back at the header's
            // HeaderID.
            SqlCommand deleteDetailCommand = new SqlCommand("DELETE tblSaleDeletedDetailDocs WHERE HeaderDocID = @HeaderID", mainConnection);
            deleteDetailCommand.Parameters.AddWithValue("@HeaderID", headerID);
            SqlCommand deleteHeaderCommand = new SqlCommand("DELETE tblSaleDeletedHeaderDocs WHERE HeaderID = @HeaderID", mainConnection);
            deleteHeaderCommand.Parameters.AddWithValue("@HeaderID", headerID);
            if (mainConnection.State != ConnectionState.Open) mainConnection.Open();
            // Details are deleted before the header they reference. ExecuteScalar is used only to
            // run each DELETE, and its return value is ignored.
            deleteDetailCommand.ExecuteScalar();
            deleteHeaderCommand.ExecuteScalar();

            if (mainConnection.State != ConnectionState.Closed) mainConnection.Close();
        }

        /// <summary>
        /// Returns headers and details of deleted invoices dated between from and to, including
        /// only rows whose IsCopy flag is False. It returns null when the user lacks the select
        /// right or when a query fails.
        /// </summary>
        public static DataSet GetDeletedDocs(DateTime from, DateTime to)
        {
            try
            {
                // A null return here is handled by SetGrid, which then clears the grid instead of
                // failing.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;
                
                SqlConnection mainConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Widens the range to whole days. A to value of 14:30 on some day becomes 23:59:59
                // on that day, and from is cut back to midnight, so the inclusive BETWEEN covers
                // both end days.
                DateTime fromDate = from.Date;
                DateTime toDate = to.Date.Add(new TimeSpan(23, 59, 59));
                // Details are chosen by joining to their header and applying the same date and
                // IsCopy filter, so the detail table holds only rows whose header lands in the
                // header table.
                SqlDataAdapter detailAdapter = new SqlDataAdapter("SELECT dbo.tblSaleDeletedDetailDocs.* FROM   dbo.tblSaleDeletedHeaderDocs INNER JOIN dbo.tblSaleDeletedDetailDocs ON dbo.tblSaleDeletedHeaderDocs.HeaderID = dbo.tblSaleDeletedDetailDocs.HeaderDocID WHERE dbo.tblSaleDeletedHeaderDocs.Date BETWEEN @FromDate AND @ToDate AND dbo.tblSaleDeletedHeaderDocs.IsCopy = 'False'", mainConnection);
                detailAdapter.SelectCommand.Parameters.AddWithValue("@FromDate", fromDate);
                detailAdapter.SelectCommand.Parameters.AddWithValue("@ToDate", toDate);
                DataTable detailTable = new DataTable();
                detailAdapter.Fill(detailTable);

                SqlDataAdapter headerAdapter = new SqlDataAdapter("SELECT dbo.tblSaleDeletedHeaderDocs.* FROM   dbo.tblSaleDeletedHeaderDocs WHERE [Date] BETWEEN @FromDate AND @ToDate AND IsCopy = 'False'", mainConnection);
                headerAdapter.SelectCommand.Parameters.AddWithValue("@FromDate", fromDate);
                headerAdapter.SelectCommand.Parameters.AddWithValue("@ToDate", toDate);
                DataTable headerTable = new DataTable();
                headerAdapter.Fill(headerTable);


                // Tables are added headers first and details second. Both tables are unnamed, so
                // the DataSet gives them the default names Table1 and Table2, which SetGrid relies
                // on.
                return new DataSet { Tables = { headerTable, detailTable } };
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetSaleDocs", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Loads one header and its details by HeaderID in the same two-table layout. Unlike the
        /// other readers it runs no permission check and does not filter on IsCopy.
        /// </summary>
        public static DataSet GetDeletedDoc(Guid headerID)
        {
            try
            {
                SqlConnection mainConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter detailAdapter = new SqlDataAdapter("SELECT dbo.tblSaleDeletedDetailDocs.* FROM   dbo.tblSaleDeletedHeaderDocs INNER JOIN dbo.tblSaleDeletedDetailDocs ON dbo.tblSaleDeletedHeaderDocs.HeaderID = dbo.tblSaleDeletedDetailDocs.HeaderDocID WHERE dbo.tblSaleDeletedHeaderDocs.HeaderID = @HeaderID", mainConnection);
                detailAdapter.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
                DataTable detailTable = new DataTable();
                detailAdapter.Fill(detailTable);

                SqlDataAdapter headerAdapter = new SqlDataAdapter("SELECT dbo.tblSaleDeletedHeaderDocs.* FROM   dbo.tblSaleDeletedHeaderDocs WHERE HeaderID = @HeaderID", mainConnection);
                headerAdapter.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
                DataTable headerTable = new DataTable();
                headerAdapter.Fill(headerTable);


                return new DataSet { Tables = { headerTable, detailTable } };
            }
            catch (Exception ex)
            {
                // Logged under the GetSaleDocs method name, the same name used by the other
                // readers.
                LogExceptions.LogThis(_className, "GetSaleDocs", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Loads every header whose SaleHeaderDocID equals the given id, along with their details.
        /// Unlike GetDeletedDocs it applies no IsCopy filter, and it returns null on a denied
        /// permission or an error.
        /// </summary>
        public static DataSet GetCopyDocs(Guid headerID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                SqlConnection mainConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter detailAdapter = new SqlDataAdapter("SELECT dbo.tblSaleDeletedDetailDocs.* FROM   dbo.tblSaleDeletedHeaderDocs INNER JOIN dbo.tblSaleDeletedDetailDocs ON dbo.tblSaleDeletedHeaderDocs.HeaderID = dbo.tblSaleDeletedDetailDocs.HeaderDocID WHERE dbo.tblSaleDeletedHeaderDocs.SaleHeaderDocID = @HeaderID", mainConnection);
                detailAdapter.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
                DataTable detailTable = new DataTable();
                detailAdapter.Fill(detailTable);

                // Headers come back newest first. The detail query has no ORDER BY, so detail rows
                // follow whatever order the server returns.
                SqlDataAdapter headerAdapter = new SqlDataAdapter("SELECT dbo.tblSaleDeletedHeaderDocs.* FROM   dbo.tblSaleDeletedHeaderDocs WHERE dbo.tblSaleDeletedHeaderDocs.SaleHeaderDocID = @HeaderID ORDER BY dbo.tblSaleDeletedHeaderDocs.Date DESC", mainConnection);
                headerAdapter.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
                DataTable headerTable = new DataTable();
                headerAdapter.Fill(headerTable);

                return new DataSet { Tables = { headerTable, detailTable } };
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetSaleDocs", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Looks up the HeaderID for a sequence number and returns Guid.Empty when no row matches
        /// or when the query fails. The caller cannot tell those two cases apart.
        /// </summary>
        public static Guid GetDocHeaderID(long sequenceNumber)
        {
            try
            {
                SqlConnection mainConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The column names come from the Fields enum, and only the sequence value is
                // passed as a parameter.
                SqlDataAdapter headerAdapter = new SqlDataAdapter("SELECT [" + Fields.HeaderID + "] FROM tblSaleDeletedHeaderDocs WHERE [" + Fields.SequenceDocNumber + "] = @SequenceNumber", mainConnection);
                // The number is sent as text, so the comparison is made against its decimal string
                // form; 1052 is sent as "1052".
                headerAdapter.SelectCommand.Parameters.AddWithValue("@SequenceNumber", sequenceNumber.ToString());
                DataTable headerTable = new DataTable();
                headerAdapter.Fill(headerTable);


                if (headerTable.Rows.Count > 0)
                {
                    // When several rows share the sequence number, only the first row returned is
                    // used.
                    return (Guid)headerTable.Rows[0][0];
                }
                else
                {
                    return Guid.Empty;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className,"GetDocHeaderID", ex, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Binds a header/detail DataSet from the Get methods to the grid and applies the column
        /// layout once. Exceptions are logged and not rethrown, so a failure can leave the grid
        /// partly set up.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers,DataSet ds,bool checkPermission)
        {
            try
            {
                // When checkPermission is false, the label and grid visibility are left exactly as
                // the caller set them.
                if (checkPermission)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowSelect, _sectionName))
                    {
                        lblNotPermissionForUsers.Visible = true;
                        extendedGridEXView1.Visible = false;
                        return;
                    }
                    lblNotPermissionForUsers.Visible = false;
                    extendedGridEXView1.Visible = true;
                }

                // A null DataSet, such as one returned after a denied permission or an error,
                // empties the grid. So does a DataSet with fewer than two tables.
                if (ds == null || ds.Tables.Count < 2)
                {
                    extendedGridEXView1.MainGridEX.DataSource = null;
                    extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                    return;
                }
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                DataTable detailDt = ds.Tables[1];
                // The detail table is passed by ref, so whatever table
                // ChangeColumnType_DecimalToDouble leaves in detailDt is the one the local
                // variable holds afterwards.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref detailDt);

                // Relation dr1 links each header's HeaderID to the detail rows' HeaderDocID. It
                // assumes the header table is named Table1 and the detail table Table2, which is
                // how the Get methods' unnamed tables end up named.
                DataRelation relation = new DataRelation("dr1", ds.Tables["Table1"].Columns[SaleDeletedHeaderDocClass.Fields.HeaderID.ToString()], ds.Tables["Table2"].Columns[SaleDeletedDetailDocClass.Fields.HeaderDocID.ToString()]);
                ds.Relations.Add(relation);



                // The old source and structure are cleared before binding, so columns from any
                // earlier data do not stay on the grid.
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                // Binds Table1 as the main table and passes the dr1 relation for the child rows.
                extendedGridEXView1.SetDataSource(ds, "Table1", "dr1", true);
                // The layout below runs only when LayoutIsSet is false and binding produced a root
                // table. Otherwise the existing layout is kept.
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // First pass over the header columns: hide every column, and align integer and
                    // long columns to the far side. Only the columns configured below become
                    // visible again.
                    foreach (Janus.Windows.GridEX.GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        if (col.Type == typeof(long) || col.Type == typeof(int))
                        {
                            col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            // Document and invoice numbers keep their plain digits. Other integer
                            // columns get a grouping pattern, so 1234567 shows as 1,234,567 with
                            // the culture's separator, while 0 shows as an empty cell under "#,#".
                            if (col.Key != SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()
                                && col.Key != SaleHeaderDocClass.Fields.InvoiceNumber.ToString())
                            {
                                col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIfAttached;
                                col.FormatString = "{0:#,#}";
                            }
                        }
                        col.Visible = false;
                    }

                    #region MainTable

                    // Visible columns take consecutive positions in the order of the blocks below.
                    // A column missing from the data is skipped without leaving a gap; if
                    // InvoiceNumber is absent, CustomerName takes position 1.
                    int index = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.SequenceDocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.SequenceDocNumber.ToString()].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.SequenceDocNumber.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.SequenceDocNumber.ToString()].Visible = true;
                        index++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.InvoiceNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.InvoiceNumber.ToString()].Caption = "شماره فاکتور";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.InvoiceNumber.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.InvoiceNumber.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.CustomerName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.CustomerName.ToString()].Caption = "مشتری";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.CustomerName.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.CustomerName.ToString()].Visible = true;
                        index++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Date.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Date.ToString()].Caption = "تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Date.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Date.ToString()].Visible = true;
                        index++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalPrice.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalPrice.ToString()].Caption = "جمع کل";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalPrice.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalPrice.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalDiscount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalDiscount.ToString()].Caption = "جمع تخفیف";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalDiscount.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalDiscount.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalTax.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalTax.ToString()].Caption = "جمع مالیات و عوارض";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalTax.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.TotalTax.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Decrease.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Decrease.ToString()].Caption = "مبلغ گرد شده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Decrease.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Decrease.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Increase.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Increase.ToString()].Caption = "هزینه ارسال";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Increase.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Increase.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Payble.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Payble.ToString()].Caption = "قابل دریافت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Payble.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Payble.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.GetMethodText.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.GetMethodText.ToString()].Caption = "نحوه دریافت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.GetMethodText.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.GetMethodText.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Description.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Description.ToString()].Caption = "توضیحات";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Description.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.Description.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.CashName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.CashName.ToString()].Caption = "صندوق";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.CashName.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.CashName.ToString()].Visible = true;
                        index++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.UserName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.UserName.ToString()].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.UserName.ToString()].Position = index;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.UserName.ToString()].Visible = true;
                        index++;
                    }


                    #endregion

                    #region DetailTable

                    // Detail layout applies only when binding created a child table for the
                    // relation. ChildTables[0] is taken to be that table.
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                    {
                        // Every integer column in the detail band gets the grouping format, with
                        // no exceptions, and every detail column starts out hidden.
                        foreach (Janus.Windows.GridEX.GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                        {
                            if (col.Type == typeof(long) || col.Type == typeof(int))
                            {
                                col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIfAttached;
                                col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                                col.FormatString = "{0:#,#}";
                            }
                            col.Visible = false;
                        }

                        // Position numbering starts again at 0 for the child table.
                        index = 0;
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDeletedDetailDocClass.Fields.GoodGroupName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDeletedDetailDocClass.Fields.GoodGroupName.ToString()].Caption = "گروه کالا";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDeletedDetailDocClass.Fields.GoodGroupName.ToString()].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDeletedDetailDocClass.Fields.GoodGroupName.ToString()].Visible = true;
                            index++;

                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDeletedDetailDocClass.Fields.GoodName.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDeletedDetailDocClass.Fields.GoodName.ToString()].Caption = "نام کالا";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDeletedDetailDocClass.Fields.GoodName.ToString()].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDeletedDetailDocClass.Fields.GoodName.ToString()].Visible = true;
                            index++;

                        }
                        // From here on the detail column keys come from SaleDetailDocClass.Fields,
                        // while the two columns above use SaleDeletedDetailDocClass.Fields. A
                        // block applies only when its key matches a column that exists.
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()].Caption = "قیمت واحد";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.UnitPrice.ToString()].Visible = true;
                            index++;

                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.Count.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.Count.ToString()].Caption = "تعداد";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.Count.ToString()].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.Count.ToString()].Visible = true;
                            index++;

                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.ManualDiscount.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.ManualDiscount.ToString()].Caption = "تخفیف دستی";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.ManualDiscount.ToString()].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.ManualDiscount.ToString()].Visible = true;
                            index++;

                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.AutoDiscount.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.AutoDiscount.ToString()].Caption = "تخفیف طبق جدول";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.AutoDiscount.ToString()].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.AutoDiscount.ToString()].Visible = true;
                            index++;

                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()].Caption = "مالیات و عوارض";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TaxAndToll.ToString()].Visible = true;
                            index++;

                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()].Caption = "جمع کل";
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[SaleDetailDocClass.Fields.TotalPrice.ToString()].Visible = true;
                            index++;

                        }
                    }

                    #endregion

                    // Columns are sized to their displayed cells and headers instead of being
                    // stretched to fill the grid.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();

                    // Sorts the headers by document number and then fixes that column at 120
                    // pixels. Because this runs after AutoSizeColumns, the fixed width overrides
                    // the automatic size.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.SequenceDocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.SequenceDocNumber.ToString()]);
                        extendedGridEXView1.MainGridEX.RootTable.Columns[SaleDeletedHeaderDocClass.Fields.SequenceDocNumber.ToString()].Width = 120;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller gets no sign that the grid
                // setup failed.
                LogExceptions.LogThis(_className, "SetGrid", ex, true);
            }
        }
            
    }
}
