/*
 * Inserts, deletes, lists and displays debtor-notice documents, each made of a header row and its
 * detail rows. Insert and Delete first check the current user's permission, then call a stored
 * procedure with parameters named after the Fields enum. They report the outcome through a
 * MethodReturn rather than by throwing. GetLastDocNumber reads the highest document number
 * straight from the header table. GetDebtorNoticeWithDetail builds a DataSet of "Header" and
 * "Detail" tables joined by relation "dr1", and SetGrid binds that DataSet to a hierarchical grid,
 * showing only a chosen set of captioned, ordered columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Users;
using Janus.Windows.GridEX;

namespace ValvoTo.Classes.DebtorCreditorNotic
{
    public class DebtorNoticeHeaderClass
    {
        /// <summary>
        /// Used as the source name for every exception logged by this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.DebtorNotice.ToString();
        /// <summary>
        /// Passed to every permission check in this class, together with the class enum and the
        /// requested action.
        /// </summary>
        private const string _sectionName = "آگهی بدهکار";
        /// <summary>
        /// The member names, not their numbers, are what the code uses: ToString of a member gives
        /// its identifier, e.g. Fields.DocNumber gives "DocNumber". That text serves both as a
        /// stored procedure parameter name and as a grid column name, so renaming a member changes
        /// what the database and the grid must match.
        /// </summary>
        public enum Fields
        {
            // ReSharper disable once InconsistentNaming
            ID = 1,
            DocNumber,
            CSID,
            Date,
            Description,
            FromBuy,
            UserID,
            AccountYearID,
            PersonnelID,
            CourierID,
            TotalAmount,
        }

        



        /// <summary>
        /// Adds one header through InsertDebtorNoticeHeader and returns the new row's Guid in
        /// InsertedRowID. UserID and AccountYearID are not arguments; they come from the current
        /// session. When permission is denied, it returns WorkProperly false with no message and
        /// never touches the database.
        /// </summary>
        public static MethodReturn Insert( long docNumber, Guid csID, Guid personnelID, Guid courierID, DateTime date, string description, bool fromBuy,
                                           long totalAmount)
        {
            var result = new MethodReturn();

            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DebtorNotice, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }

                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                var cmd = new SqlCommand { Connection = cn, CommandType = CommandType.StoredProcedure, CommandText = "[dbo].[InsertDebtorNoticeHeader]" };
                // Each parameter name must equal the procedure's parameter name; it is taken from
                // the enum, as shown on Fields.
                cmd.Parameters.Add(new SqlParameter(Fields.DocNumber.ToString(), docNumber));
                cmd.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                cmd.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), personnelID));
                cmd.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                cmd.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                cmd.Parameters.Add(new SqlParameter(Fields.FromBuy.ToString(), fromBuy));
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), AccountYearClass.SelectedAccountYear));
                cmd.Parameters.Add(new SqlParameter(Fields.TotalAmount.ToString(), totalAmount));

                // The procedure fills this uniqueidentifier output with the new header's ID; it is
                // read only when the return value is not -1.
                var paramID = cmd.Parameters.Add(Fields.ID.ToString(), SqlDbType.UniqueIdentifier);
                paramID.Direction = ParameterDirection.Output;
                // Error text of up to 2000 characters, read only when the procedure returns -1.
                var paramError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                paramError.Direction = ParameterDirection.Output;
                // Captures the procedure's RETURN status, where -1 marks a failure the procedure
                // reported itself.
                var paramReturnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                paramReturnValue.Direction = ParameterDirection.ReturnValue;

                // The connection was just created, so in practice this always opens it.
                if (cn.State != ConnectionState.Open) cn.Open();

                cmd.ExecuteNonQuery();

                // If the return value is null, WorkProperly keeps whatever value MethodReturn
                // starts with, and no ID is copied.
                if (paramReturnValue.Value != null)
                {
                    // A failed parse leaves retVal at 0, which is handled like success. For
                    // example, an empty string makes TryParse return false, so retVal is 0 and the
                    // ID check below decides the result.
                    int.TryParse(paramReturnValue.Value.ToString(), out var retVal);

                    if (retVal == -1)
                    {
                        if (paramError.Value != null) result.Message = paramError.Value.ToString();
                        result.WorkProperly = false;
                    }
                    else
                    {
                        // If the procedure did not assign the output, its value is DBNull rather
                        // than a Guid, so the insert counts as failed even though the return value
                        // was not -1.
                        if (paramID.Value != null && paramID.Value is Guid)
                        {
                            result.InsertedRowID = (Guid)paramID.Value;
                            result.WorkProperly = true;
                        }
                        else result.WorkProperly = false;
                    }
                }

                if (cn.State != ConnectionState.Closed) cn.Close();

                return result;

            }
            catch (Exception vException)
            {
                // Connection and SQL errors end up here: they are logged and their text goes back
                // in Message, so callers should test WorkProperly rather than catch.
                LogExceptions.LogThis(_className, "Insert", vException);
                result.Message = vException.Message;
                result.WorkProperly = false;
                return result;
            }
        }
        /// <summary>
        /// Deletes a notice by header ID through DeleteDebtorNotice. Unlike Insert, success is
        /// assumed once the command runs and is withdrawn only when the procedure returns -1.
        /// </summary>
        public static MethodReturn Delete(Guid id)
        {
            var result = new MethodReturn();

            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DebtorNotice, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }

                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                var cmd = new SqlCommand { Connection = cn, CommandType = CommandType.StoredProcedure, CommandText = "[dbo].[DeleteDebtorNotice]" };
                cmd.Parameters.Add(new SqlParameter(Fields.ID.ToString(), id));

                var paramError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                paramError.Direction = ParameterDirection.Output;
                var paramReturnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                paramReturnValue.Direction = ParameterDirection.ReturnValue;

                if (cn.State != ConnectionState.Open) cn.Open();

                // The scalar result is ignored; only the output and return-value parameters are
                // read.
                cmd.ExecuteScalar();

                // Set before the return value is checked, so a null or non-numeric return value
                // still counts as success.
                result.WorkProperly = true;

                if (paramReturnValue.Value != null)
                {
                    int.TryParse(paramReturnValue.Value.ToString(), out var retVal);

                    if (retVal == -1)
                    {
                        if (paramError.Value != null) result.Message = paramError.Value.ToString();
                        result.WorkProperly = false;
                    }
                }

                if (cn.State != ConnectionState.Closed) cn.Close();

                return result;

            }
            catch (Exception vException)
            {
                // When the exception text begins this way, which is how SQL Server words a delete
                // blocked by a constraint, the caller gets a fixed Persian message and nothing is
                // logged. Every other exception is logged and its own text is returned.
                if (vException.Message.StartsWith("The DELETE statement conflicted"))
                {
                    result.Message = @"امکان حذف این سند وجود ندارد";
                    result.WorkProperly = false;
                    return result;
                }
                LogExceptions.LogThis(_className, "Delete", vException);
                result.Message = vException.Message;
                result.WorkProperly = false;
                return result;
            }
        }



        /// <summary>
        /// Returns the largest DocNumber in the whole header table, with no account-year filter.
        /// For numbers 5, 12 and 9 it returns 12. It returns 0 for an empty table, an unparsable
        /// value or any error, so a caller cannot tell those cases from each other. No permission
        /// check is made here.
        /// </summary>
        public static long GetLastDocNumber()
        {
            
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                // Built only from literals and nameof, so it remains a compile-time constant.
                const string commandText = "SELECT TOP 1 [" + nameof(Fields.DocNumber) + "] FROM tblDebtorNoticeHeader ORDER BY [" + nameof(Fields.DocNumber) + "] DESC";
                // Fill opens the closed connection itself and closes it again afterwards, so no
                // explicit Open or Close is needed.
                var adapter = new SqlDataAdapter(commandText, cn);

                var data = new DataTable();
                adapter.Fill(data);

                if (data.Rows.Count > 0)
                {
                    long.TryParse(data.Rows[0][0].ToString(), out var lastDocNumber);
                    return lastDocNumber;
                }

                return 0;
            }
            catch (Exception vException)
            {
                LogExceptions.LogThis(_className, "GetLastDocNumber", vException);
                return 0;
            }
        }
        /// <summary>
        /// The caller's where text is appended to both queries unchanged and must be a valid SQL
        /// condition on tblDebtorNoticeHeader, e.g. "1=1". Because the detail query selects
        /// HeaderID IN the same filtered headers, every detail row has its parent in the Header
        /// table. Returns null when permission is denied or any query fails.
        /// </summary>
        public static DataSet GetDebtorNoticeWithDetail(string where)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DebtorNotice, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                // FullName concatenates the CS, personnel and courier names, each wrapped in
                // ISNULL so that a missing joined row adds '' instead of turning the whole
                // expression to NULL. If only a personnel row with FName "A" and LName "B"
                // matches, FullName is " A B " with the stray spaces left by the other two
                // parties.
                var commandText = "SELECT  dbo.tblDebtorNoticeHeader.*, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '')+ ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '')+ ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') AS FullName , dbo.tblUsers.UserName FROM    dbo.tblDebtorNoticeHeader LEFT OUTER JOIN dbo.tblPersonnel ON dbo.tblDebtorNoticeHeader.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN dbo.tblCourier ON dbo.tblDebtorNoticeHeader.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblDebtorNoticeHeader.UserID = dbo.tblUsers.UserID LEFT OUTER JOIN dbo.tblCS ON dbo.tblDebtorNoticeHeader.CSID = dbo.tblCS.CSID WHERE " + where;
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var headerAdapter = new SqlDataAdapter(commandText, cn);
                var header = new DataTable("Header");
                headerAdapter.Fill(header);

                // The INNER JOIN on tblRevenue leaves out any detail row whose RevenueID has no
                // matching revenue.
                var detailAdapter = new SqlDataAdapter("SELECT dbo.tblDebtorNoticeDetail.*, dbo.tblRevenue.RevenueName FROM   dbo.tblDebtorNoticeDetail INNER JOIN dbo.tblRevenue ON dbo.tblDebtorNoticeDetail.RevenueID = dbo.tblRevenue.ID WHERE tblDebtorNoticeDetail.HeaderID IN (SELECT ID FROM tblDebtorNoticeHeader WHERE " + where +")", cn);
                var detail = new DataTable("Detail");
                detailAdapter.Fill(detail);


                var ds = new DataSet();
                ds.Tables.Add(header);
                ds.Tables.Add(detail);
                // Links Header.ID to Detail.HeaderID, taking the child column name from
                // CreditorNoticeDetailClass.Fields. The table names "Header" and "Detail" and the
                // relation name "dr1" must stay equal to the ones SetGrid passes to SetDataSource.
                var rel = new DataRelation("dr1", ds.Tables["Header"].Columns[Fields.ID.ToString()], ds.Tables["Detail"].Columns[CreditorNoticeDetailClass.Fields.HeaderID.ToString()]);
                ds.Relations.Add(rel);
                
                return ds;
            }
            catch (Exception vException)
            {
                LogExceptions.LogThis(_className, "GetAllCreditorNotice", vException);
                return null;
            }
        }
        /// <summary>
        /// Binds a DataSet from GetDebtorNoticeWithDetail to the grid. Without permission, the grid
        /// is hidden and the label shown. A null or incomplete DataSet leaves an empty grid.
        /// Otherwise the data is bound, and when no saved layout is set, columns are formatted,
        /// captioned, ordered and sized.
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers,DataSet ds)
        {
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DebtorNotice, UserAllowsEnum.AllowSelect, _sectionName))
            {
                lblNotPermissionForUsers.Visible = true;
                extendedGridEXView1.Visible = false;
                return;
            }

            lblNotPermissionForUsers.Visible = false;
            extendedGridEXView1.Visible = true;


            // Covers the null that GetDebtorNoticeWithDetail returns on denial or error: the grid
            // is cleared instead of bound.
            if (ds == null || ds.Tables.Count < 2)
            {
                extendedGridEXView1.MainGridEX.DataSource = null;
                extendedGridEXView1.MainGridEX.RetrieveStructure(true);
                return;
            }

            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

            // Table 1 is the Detail table, since it was added second; its decimal columns are
            // converted by the utility before binding.
            DataTable totalDataTable = ds.Tables[1];
            ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref totalDataTable);

            // Clears the previous source and structure, then binds with Header as the root and
            // Detail reached through relation dr1.
            extendedGridEXView1.MainGridEX.DataSource = null;
            extendedGridEXView1.MainGridEX.RetrieveStructure(true);
            extendedGridEXView1.SetDataSource(ds, "Header", "dr1", true);

            // A layout that is already set is kept as it is, so none of the formatting below is
            // applied over it.
            if (extendedGridEXView1.LayoutIsSet || extendedGridEXView1.MainGridEX.RootTable == null) return;

            // Integer columns are right-aligned with thousands separators, e.g. 1234567 shows as
            // "1,234,567". With "#,#", a value of 0 shows as an empty cell.
            foreach (
                var column in
                    extendedGridEXView1.MainGridEX.RootTable.Columns.Cast<GridEXColumn>()
                        .Where(column => column.Type == typeof(long) || column.Type == typeof(int)))
            {
                column.FormatMode = FormatMode.Custom;
                column.TextAlignment = TextAlignment.Far;
                column.FormatString = "{0:#,#}";
            }

            // All columns are hidden first; the blocks below then reveal a fixed list. position
            // advances only for columns that exist, so there are no gaps: if Date is missing,
            // FullName takes position 1.
            foreach (var column in extendedGridEXView1.MainGridEX.RootTable.Columns.Cast<GridEXColumn>())
            {
                column.Visible = false;
            }
            var position = 0;
            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Caption = "شماره سند";
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Position = position;
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Visible = true;
                position += 1;

            }
            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Caption = "تاریخ";
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Position = position;
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Visible = true;
                position += 1;
            }
            // Matches the FullName alias built in the header SQL, with the name taken from
            // CSClass.Fields.
            if (extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Caption = "طرف حساب";
                extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Position = position;
                extendedGridEXView1.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Visible = true;
                position += 1;
            }
            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()].Caption = "مبلغ";
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()].Position = position;
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.TotalAmount.ToString()].Visible = true;
                position += 1;
            }
            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = position;
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                position += 1;
            }
            // Comes from the tblUsers join in the header query.
            if (extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Position = position;
                extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Visible = true;
                position += 1;
            }


            // The child table exists only when the relation was bound, so detail formatting is
            // skipped otherwise.
            if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
            {
                foreach (
                var column in
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns.Cast<GridEXColumn>()
                        .Where(column => column.Type == typeof(long) || column.Type == typeof(int)))
                {
                    column.FormatMode = FormatMode.Custom;
                    column.TextAlignment = TextAlignment.Far;
                    column.FormatString = "{0:#,#}";
                }

                foreach (
                    var column in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns.Cast<GridEXColumn>())
                {
                    column.Visible = false;
                }

                // Child columns are numbered from 0 again, independently of the header columns.
                position = 0;

                if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Row.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        CreditorNoticeDetailClass.Fields.Row.ToString()].Caption = "ردیف";
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        CreditorNoticeDetailClass.Fields.Row.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        CreditorNoticeDetailClass.Fields.Row.ToString()].Visible = true;
                    position += 1;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Amount.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        CreditorNoticeDetailClass.Fields.Amount.ToString()].Caption = "مبلغ";
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        CreditorNoticeDetailClass.Fields.Amount.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        CreditorNoticeDetailClass.Fields.Amount.ToString()].Visible = true;
                    position += 1;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[RevenueClass.Fields.RevenueName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        RevenueClass.Fields.RevenueName.ToString()].Caption = "طرف حساب";
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        RevenueClass.Fields.RevenueName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        RevenueClass.Fields.RevenueName.ToString()].Visible = true;
                    position += 1;
                }
                
                if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[CreditorNoticeDetailClass.Fields.Description.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        CreditorNoticeDetailClass.Fields.Description.ToString()].Caption = "توضیحات";
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        CreditorNoticeDetailClass.Fields.Description.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        CreditorNoticeDetailClass.Fields.Description.ToString()].Visible = true;
                    position += 1;
                }
                // Detail rows are sorted by their Row column, which is given a width of 70 when it
                // exists.
                if (
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        CreditorNoticeDetailClass.Fields.Row.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].SortKeys.Add(
                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                            CreditorNoticeDetailClass.Fields.Row.ToString()]);
                    extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns[
                        CreditorNoticeDetailClass.Fields.Row.ToString()].Width = 70;
                }

            }

            // Auto-resize is turned off so columns are not stretched to the grid's width; each
            // column is then sized to fit both its data and its header.
            extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
            extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWithHeader;
            extendedGridEXView1.MainGridEX.AutoSizeColumns();

            // Runs after AutoSizeColumns, so the fixed width of 90 replaces the automatic width of
            // DocNumber, and the header rows are sorted by document number.
            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()]);
                extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Width = 90;
            }

        }
    }
}
