/*
 * Creates, deletes and lists creditor-notice header records in SQL Server and lays them out in a
 * master–detail grid. Insert and Delete first pass a permission check, then call stored procedures
 * and turn the procedure's return code and error output into a MethodReturn; a return code of -1
 * means failure, with the error text as the message. GetLastDocNumber reads the highest document
 * number straight from the header table. GetCreditorNoticeWithDetail builds a DataSet with a
 * "Header" table and a "Detail" table linked by a relation named "dr1". SetGrid expects exactly
 * that shape and binds by those table and relation names before it captions, orders and sorts the
 * columns.
 */
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.DebtorCreditorNotic;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace ValvoTo.Classes.DebtorCreditorNotic
{
    public class CreditorNoticeHeaderClass
    {
        /// <summary>
        /// Exceptions from this class are logged under this name, which is taken from the enum
        /// value, so renaming that enum member changes the log label.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.CreditorNotice.ToString();
        /// <summary>
        /// Section label passed along with each permission check in this class.
        /// </summary>
        private const string _sectionName = "آگهی بستانکار";
        /// <summary>
        /// Member names are turned into column names and stored-procedure parameter names through
        /// ToString(), so renaming a member changes the SQL this class sends.
        /// </summary>
        public enum Fields
        {
            ID = 1,
            DocNumber,
            CSID,
            Date,
            Description,
            UserID,
            AccountYearID,
            PersonnelID,
            CourierID,
            TotalAmount
        }

        //INSERT
        public static MethodReturn Insert(long docNumber, Guid csID, Guid personnelID, Guid courierID, DateTime date, string description, long totalAmount)
        {
            // Insert reports through this object: on success InsertedRowID holds the new header's
            // ID; a denied permission returns with no message, while a -1 return code or an
            // exception sets a message.
            MethodReturn MReturn = new MethodReturn();
            try
            {
                // The permission check comes before any connection is created, so a denied user
                // causes no database work.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CreditorNotice, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    MReturn.WorkProperly = false;
                    return MReturn;
                }

                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertCreditorNoticeHeader]"
                };
                // Each parameter name comes from Fields, so it must match the stored procedure's
                // parameter name exactly.
                cmd.Parameters.Add(new SqlParameter(Fields.DocNumber.ToString(), docNumber));
                cmd.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                cmd.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), personnelID));
                cmd.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                cmd.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // UserID and AccountYearID are not supplied by the caller; they are read from
                // application-wide state at call time, so the record carries the current user and
                // the selected account year.
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                cmd.Parameters.Add(new SqlParameter(Fields.TotalAmount.ToString(), totalAmount));
                // The new row's ID comes back through this output parameter and is read only after
                // execution.
                SqlParameter Para1 = cmd.Parameters.Add(Fields.ID.ToString(), SqlDbType.UniqueIdentifier);
                Para1.Direction = ParameterDirection.Output;

                // Error text output of up to 2000 characters, read only when the return code is
                // -1.
                SqlParameter Para2 = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                Para2.Direction = ParameterDirection.Output;
                // Receives the procedure's RETURN code; -1 is treated as failure and any other
                // value goes on to the ID check.
                SqlParameter Para3 = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                Para3.Direction = ParameterDirection.ReturnValue;
                if (con.State != ConnectionState.Open) con.Open();
                cmd.ExecuteNonQuery();
                if (Para3.Value != null)
                {
                    int Return;
                    // If the value does not parse, Return stays 0, and the call then counts as a
                    // success whenever a Guid ID came back.
                    int.TryParse(Para3.Value.ToString(), out Return);
                    if (Return == -1)
                    {
                        if (Para2.Value != null)
                            MReturn.Message = Para2.Value.ToString();
                        MReturn.WorkProperly = false;
                    }
                    else
                    {
                        // A non-failure code is not enough on its own: a DBNull ID is not a Guid,
                        // so WorkProperly becomes false with no message.
                        if ((Para1.Value != null) && Para1.Value is Guid)
                        {
                            MReturn.InsertedRowID = (Guid)Para1.Value;
                            MReturn.WorkProperly = true;
                        }
                        else
                        {
                            MReturn.WorkProperly = false;
                        }
                    }
                }
                // On the normal path the connection is closed here, before the result is returned.
                if (con.State != ConnectionState.Closed) con.Close();
                return MReturn;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into a failed MethodReturn that carries the
                // exception message, instead of being passed up to the caller.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                MReturn.Message = ex.Message; MReturn.WorkProperly = false; return MReturn;
            }
        }

        //DELETE
        public static MethodReturn Delete(Guid id)
        {
            // Delete removes a notice by ID through a stored procedure and reports success unless
            // the return code is -1 or an exception occurs.
            MethodReturn MReturn = new MethodReturn();
            // Declared outside try so that the catch block can close it.
            SqlConnection con = null;
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CreditorNotice, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    MReturn.WorkProperly = false;
                    return MReturn;
                }

                con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[DeleteCreditorNotice]"
                };
                cmd.Parameters.Add(new SqlParameter(Fields.ID.ToString(), id));
                SqlParameter Para2 = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                Para2.Direction = ParameterDirection.Output;
                SqlParameter Para3 = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                Para3.Direction = ParameterDirection.ReturnValue;
                if (con.State != ConnectionState.Open) con.Open();
                // ExecuteScalar is used only to run the procedure; its result is discarded, and
                // only the output and return parameters are read.
                cmd.ExecuteScalar();
                if (Para3.Value != null)
                {
                    int Return;
                    int.TryParse(Para3.Value.ToString(), out Return);
                    // A -1 code returns the procedure's error text at once; any other code,
                    // including 0 from a value that does not parse, counts as success.
                    if (Return == -1)
                    {
                        if (Para2.Value != null)
                            MReturn.Message = Para2.Value.ToString();
                        MReturn.WorkProperly = false;
                        if (con.State != ConnectionState.Closed) con.Close();
                        return MReturn;
                    }
                }
                if (con.State != ConnectionState.Closed) con.Close();
                MReturn.WorkProperly = true;
                return MReturn;
            }
            catch (Exception ex)
            {
                if (con != null && con.State != ConnectionState.Closed) con.Close();
                // A foreign-key conflict, recognised by the start of the exception message,
                // becomes a fixed user-facing message and is not logged; every other exception is
                // logged.
                if (ex.Message.StartsWith("The DELETE statement conflicted"))
                {
                    MReturn.Message = "امکان حذف این سند وجود ندارد";
                    MReturn.WorkProperly = false;
                    return MReturn;
                }
                LogExceptions.LogThis(_className, "Delete", ex, true);
                MReturn.Message = ex.Message; MReturn.WorkProperly = false; return MReturn;
            }
        }
        //SELECT
        public static long GetLastDocNumber()
        {
            // Returns the largest DocNumber in the header table, for example 12 from rows numbered
            // 7, 12 and 9, or 0 when the table is empty or the query fails; no permission check is
            // made here.
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adp = new SqlDataAdapter("SELECT TOP 1 [" + Fields.DocNumber.ToString() + "] FROM tblCreditorNoticeHeader" + " ORDER BY [" + Fields.DocNumber.ToString() + "] DESC", con);
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself, so no explicit Open or Close is
                // needed.
                adp.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    long ret;
                    // A NULL DocNumber converts to an empty string, which fails to parse and
                    // leaves ret at 0.
                    long.TryParse(dt.Rows[0][0].ToString(), out ret);
                    return ret;
                }
                else
                    return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetLastDocNumber", ex, true);
                return 0;
            }
        }
        /// <summary>
        /// Returns null when permission is denied or on any error. The where text goes into both
        /// queries, so it must be valid in the joined header query and in the plain header subquery
        /// alike; a bare CSID is ambiguous in the first, so columns need qualifying such as
        /// dbo.tblCreditorNoticeHeader.CSID.
        /// </summary>
        public static DataSet GetCreditorNoticeWithDetail(string where)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CreditorNotice, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                // FullName joins the CS, personnel and courier name pairs with no separator
                // between parties; LEFT JOINs plus ISNULL make absent parties contribute only a
                // space, so a courier-only notice gives two spaces followed by the courier's first
                // and last name.
                string SqlStr4 = "SELECT  dbo.tblCreditorNoticeHeader.*, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '') + ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') AS FullName," +
                "dbo.tblUsers.UserName FROM    dbo.tblCreditorNoticeHeader LEFT OUTER JOIN dbo.tblPersonnel ON dbo.tblCreditorNoticeHeader.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN " +
                "dbo.tblCourier ON dbo.tblCreditorNoticeHeader.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblCreditorNoticeHeader.UserID = dbo.tblUsers.UserID LEFT OUTER JOIN dbo.tblCS ON dbo.tblCreditorNoticeHeader.CSID = dbo.tblCS.CSID WHERE " +
                where;
                SqlConnection Con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter Adp = new SqlDataAdapter(SqlStr4, Con);
                DataTable Dt_ParameterNoticeHeader = new DataTable("Header");
                Adp.Fill(Dt_ParameterNoticeHeader);
                // Detail rows are filtered through the same condition applied to the header table
                // alone, so they belong to exactly the headers returned above; the INNER JOIN
                // drops detail rows whose OutlayID has no match in tblOutlays.
                string SqlStr5 = "SELECT dbo.tblCreditorNoticeDetail.*, dbo.tblOutlays.OutlayName FROM   dbo.tblCreditorNoticeDetail INNER JOIN dbo.tblOutlays ON dbo.tblCreditorNoticeDetail.OutlayID = dbo.tblOutlays.ID " +
                "WHERE tblCreditorNoticeDetail.HeaderID IN (SELECT ID FROM tblCreditorNoticeHeader WHERE " + where + ")";

                // Both adapters share one connection object, and each Fill opens and closes it
                // separately.
                SqlDataAdapter Adp1 = new SqlDataAdapter(SqlStr5, Con);
                DataTable Dt_ParameterNoticeDetail = new DataTable("Detail");
                Adp1.Fill(Dt_ParameterNoticeDetail);

                DataSet NewDataSet = new DataSet();
                NewDataSet.Tables.Add(Dt_ParameterNoticeHeader);
                NewDataSet.Tables.Add(Dt_ParameterNoticeDetail);

                // By default this relation adds a constraint that every Detail.HeaderID must exist
                // in Header.ID; that holds because both queries use the same filter, and if it
                // failed, the catch would return null. SetGrid binds by the name "dr1".
                DataRelation dr1 = new DataRelation("dr1", NewDataSet.Tables["Header"].Columns[Fields.ID.ToString()], NewDataSet.Tables["Detail"].Columns[CreditorNoticeDetailClass.Fields.HeaderID.ToString()]);
                NewDataSet.Relations.Add(dr1);
                return NewDataSet;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCreditorNotice", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Binds a DataSet from GetCreditorNoticeWithDetail to the grid; when LayoutIsSet is false,
        /// it hides every column and then shows a fixed set with captions in a set order. A denied
        /// permission swaps the grid for the label, and a null or one-table DataSet empties the
        /// grid.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataSet ds)
        {
            // نمایش پیام عدم دسترسی در صورت نداشتن مجوز
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CreditorNotice, UserAllowsEnum.AllowSelect, _sectionName))
            {
                lblNotPermissionForUsers.Visible = true;
                extendedGridEXView1.Visible = false;
                return; // تا زمانی که کاربر مجوز دسترسی را دریافت نکرده باشد، ادامه متد اجرا نشود
            }
            // در غیر این صورت پیام عدم دسترسی باید پنهان و جدول نمایش داده شود
            lblNotPermissionForUsers.Visible = false;
            extendedGridEXView1.Visible = true;
            // Fewer than two tables means no Detail table to relate, so the grid is cleared and
            // its structure reset instead of binding.
            if (ds == null || ds.Tables.Count < 2)
            {
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                return;
            }


            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

            DataTable dtShowDetail = ds.Tables[1];
            // Only the Detail table goes through this helper before binding; the Header table is
            // bound as it is.
            ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dtShowDetail);

            // Clearing the source and retrieving the structure first drops the columns of any
            // earlier binding before the new DataSet is attached through the "Header" table and
            // the "dr1" relation.
            extendedGridEXView1.MainGridEX.DataSource = null;
            extendedGridEXView1.MainGridEX.RetrieveStructure(true);
            extendedGridEXView1.SetDataSource(ds, "Header", "dr1", true);


            // The column setup below runs only while LayoutIsSet is false and binding has produced
            // a root table.
            if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
            {
                //Hide all
                foreach (GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    // Whole-number columns are always formatted; "{0:#,#}" shows 1234567 as
                    // 1,234,567 and shows 0 as an empty cell.
                    if (col.Type == typeof(long) || col.Type == typeof(Int32))
                    {
                        col.FormatMode = FormatMode.Always;
                        col.TextAlignment = TextAlignment.Far;
                        col.FormatString = "{0:#,#}";
                    }

                    // Every column is hidden first, and the blocks below show only the named ones
                    // again.
                    col.Visible = false;
                }

                // colIndex gives consecutive positions only to columns that exist, so a missing
                // one leaves no gap: if FullName is absent, DocNumber gets 0, Date 1 and
                // TotalAmount 2.
                int colIndex = 0;

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.DocNumber.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.DocNumber.ToString()].Caption = "شماره سند";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.DocNumber.ToString()].Position = colIndex;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.DocNumber.ToString()].Visible = true;
                    colIndex++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.Date.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.Date.ToString()].Caption = "تاریخ";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.Date.ToString()].Position = colIndex;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.Date.ToString()].Visible = true;
                    colIndex++;
                }

                // FullName is the alias computed in the header query, so CSClass.Fields.FullName
                // must spell that alias exactly.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.CS.CSClass.Fields.FullName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.CS.CSClass.Fields.FullName.ToString()].Caption = "طرف حساب";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.CS.CSClass.Fields.FullName.ToString()].Position = colIndex;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.CS.CSClass.Fields.FullName.ToString()].Visible = true;
                    colIndex++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.TotalAmount.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.TotalAmount.ToString()].Caption = "مبلغ";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.TotalAmount.ToString()].Position = colIndex;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.TotalAmount.ToString()].Visible = true;
                    colIndex++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.Description.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.Description.ToString()].Caption = "توضیحات";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.Description.ToString()].Position = colIndex;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.Description.ToString()].Visible = true;
                    colIndex++;
                }

                // UserName comes from the tblUsers join in the header query.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Position = colIndex;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                    colIndex++;
                }

                //Details
                if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                {
                    // With only the "dr1" relation in the DataSet, the first child table holds the
                    // detail rows; they get the same hide-then-show treatment, with positions
                    // starting again at 0.
                    foreach (GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                    {
                        if (col.Type == typeof(long) || col.Type == typeof(Int32))
                        {
                            col.FormatMode = FormatMode.Always;
                            col.TextAlignment = TextAlignment.Far;
                            col.FormatString = "{0:#,#}";
                        }

                        col.Visible = false;
                    }

                    colIndex = 0;


                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Row.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Row.ToString()].Caption = "ردیف";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Row.ToString()].Position = colIndex;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Row.ToString()].Visible = true;
                        colIndex++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Amount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Amount.ToString()].Caption = "مبلغ";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Amount.ToString()].Position = colIndex;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Amount.ToString()].Visible = true;
                        colIndex++;
                    }


                    // OutlayName comes from the tblOutlays join in the detail query.
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[OutlaysClass.Fields.OutlayName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[OutlaysClass.Fields.OutlayName.ToString()].Caption = "طرف حساب";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[OutlaysClass.Fields.OutlayName.ToString()].Position = colIndex;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[OutlaysClass.Fields.OutlayName.ToString()].Visible = true;
                        colIndex++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Description.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Description.ToString()].Caption = "توضیحات";
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Description.ToString()].Position = colIndex;
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Description.ToString()].Visible = true;
                        colIndex++;
                    }

                    // Detail rows are sorted by Row, and that column is given a width of 70.
                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Row.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Row.ToString()]);
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Row.ToString()].Width = 70;
                    }
                }

                // Auto-resize is turned off so that AutoSizeColumns sizes each column from both
                // its data and its displayed text.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataSourceAndDisplayText;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.DocNumber.ToString()] != null)
                {
                    // Header rows are sorted by DocNumber; its width of 90 is set after
                    // auto-sizing, so it replaces the computed width.
                    extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.DocNumber.ToString()]);
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CreditorNoticeHeaderClass.Fields.DocNumber.ToString()].Width = 90;
                }
            }
        }
    }
}
