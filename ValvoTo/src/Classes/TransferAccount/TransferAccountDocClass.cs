/*
 * Records, lists and displays account transfer documents. Insert checks the user's insert
 * permission and stores the document through a stored procedure that returns its new ID and
 * document number. It then writes two mirrored rows through Moein.MoeinClass, one for the
 * destination and one for the source, both tied to the new document ID. GetTransferDoc and
 * GetAllTransferDocs read documents joined with user names and the source and destination type
 * names. SetGrid binds such a table to a grid view and sets captions, order and formats when the
 * view has no layout yet.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.TransferAccount
{
    public class TransferAccountDocClass
    {
        #region Fields
        /// <summary>
        /// Only the member names matter in the shown code: each is turned into text with ToString
        /// and used as a stored procedure parameter name or a result column name, so a name must
        /// match the database exactly.
        /// </summary>
        public enum Fields
        {
            ID = 1,
            DocNumber = 2,
            SourceCSID = 3,
            DestinationCSID = 4,
            Amount = 5,
            Date = 6,
            Description = 7,
            UserID = 8,
            AccountYearID = 9,
            SourceName = 10,
            DestinationName = 11,
            SourceTypeID = 12,
            DestinationTypeID = 13
        }
        #endregion Fields

        /// <summary>
        /// _className tags logged exceptions from Insert and UPDATETransferAccountNames;
        /// _sectionName is the Persian section title passed to the permission checks and also used
        /// as the log tag in GetTransferDoc.
        /// </summary>
        private static readonly String _className = ClassesNameEnum.TransferAccount.ToString();
        private const String _sectionName = "انتقال حساب";

        /// <summary>
        /// WorkProperly ends true only when the procedure succeeds, reports a Guid ID, and both
        /// ledger rows are written; InsertedRowID then holds the new document ID. Any exception is
        /// logged and its message is returned, not thrown.
        /// </summary>
        public static Global.MethodReturn Insert(Guid sourceID, Guid destinationID, String sourceName, string destinationName, long amount, string description, ObjectType sourceType, ObjectType destinationType)
        {
            Global.MethodReturn methodReturn = new Global.MethodReturn();
            try
            {
                // A denied permission returns before any connection is made, with WorkProperly
                // false and no Message set.
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.TransferAccount, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection con = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlCommand cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertTransferAccountDoc]"
                };

                cmd.Parameters.Add(new SqlParameter(Fields.SourceCSID.ToString(), sourceID));
                cmd.Parameters.Add(new SqlParameter(Fields.DestinationCSID.ToString(), destinationID));
                cmd.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                cmd.Parameters.Add(new SqlParameter(Fields.SourceName.ToString(), sourceName));
                cmd.Parameters.Add(new SqlParameter(Fields.DestinationName.ToString(), destinationName));
                // The two types are sent as their integer values, which GetTransferDoc later joins
                // against tblObjectType.ID to get the type names.
                cmd.Parameters.Add(new SqlParameter(Fields.SourceTypeID.ToString(), (int)sourceType));
                cmd.Parameters.Add(new SqlParameter(Fields.DestinationTypeID.ToString(), (int)destinationType));
                // UserID and AccountYearID come from the current session rather than from the
                // caller, so each document is stamped with the logged-in user and the selected
                // account year.
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), Global.ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));

                // ID and DocNumber are filled by the procedure and can be read only after
                // ExecuteNonQuery returns.
                SqlParameter param1 = cmd.Parameters.Add(Fields.ID.ToString(), System.Data.SqlDbType.UniqueIdentifier);
                param1.Direction = ParameterDirection.Output;

                SqlParameter param2 = cmd.Parameters.Add(Fields.DocNumber.ToString(), System.Data.SqlDbType.BigInt);
                param2.Direction = ParameterDirection.Output;

                // The procedure's return value decides the outcome; -1 marks a failure and
                // anything else goes on to the ID check.
                SqlParameter param3 = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), System.Data.SqlDbType.Int);
                param3.Direction = ParameterDirection.ReturnValue;

                if (con.State != System.Data.ConnectionState.Open)
                    con.Open();

                cmd.ExecuteNonQuery();

                if (param3.Value != null)
                {
                    // A value that does not parse leaves returnValue at 0, which is handled like
                    // any result other than -1. Example: a return of -1 takes the failure branch,
                    // while 0 or 5 go on to read the ID.
                    Int32.TryParse(param3.Value.ToString(), out Int32 returnValue);
                    if (returnValue == -1)
                    {
                        if (param2.Value != null)
                        {
                            // On failure the message is taken from the DocNumber output, so the
                            // caller gets that value's text as the message.
                            methodReturn.Message = param2.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // If the procedure gave no Guid ID (for example DBNull), nothing more is
                        // done and WorkProperly keeps the value a new MethodReturn starts with.
                        if (param1.Value != null && param1.Value is Guid && param2.Value != null)
                        {
                            methodReturn.InsertedRowID = (Guid)param1.Value;
                            methodReturn.WorkProperly = true;

                            // The text names the source after "از" and the destination after "به".
                            // Both ledger rows use this same text.
                            String s = "انتقال حساب از (" + sourceName + ") به (" + destinationName + ")";
                            // Both tables default to CS; each of the four listed ObjectType values
                            // picks its own table, and any other type stays CS. Example: source
                            // Courier and destination CS give DBTables.Courier for the source and
                            // DBTables.CS for the destination.
                            DBTables sourceDBTable = DBTables.CS;
                            DBTables destinationDBTable = DBTables.CS;
                            if (sourceType == ObjectType.Personnel)
                                sourceDBTable = DBTables.Personnel;
                            if (sourceType == ObjectType.Courier)
                                sourceDBTable = DBTables.Courier;
                            if (sourceType == ObjectType.Outlays)
                                sourceDBTable = DBTables.Outlays;
                            if (sourceType == ObjectType.Revenue)
                                sourceDBTable = DBTables.Revenue;

                            if (destinationType == ObjectType.Personnel)
                                destinationDBTable = DBTables.Personnel;
                            if (destinationType == ObjectType.Courier)
                                destinationDBTable = DBTables.Courier;
                            if (destinationType == ObjectType.Outlays)
                                destinationDBTable = DBTables.Outlays;
                            if (destinationType == ObjectType.Revenue)
                                destinationDBTable = DBTables.Revenue;

                            // The destination row is written first, with amount in the first
                            // amount argument and 0 in the second. The source row below swaps
                            // them, so the two rows mirror each other and both carry the new
                            // document ID and the TransferAccountDocID document type.
                            Global.MethodReturn destinationMoein = Moein.MoeinClass.Insert(s, amount, 0, (int)destinationDBTable, destinationID, (int)DocTypes.TransferAccountDocID, methodReturn.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);

                            // MoeinClass.Insert reports a failure in its result and does not throw.
                            // The source row is written only when the destination row was, and a
                            // failed source row takes the destination row back out, so the ledger
                            // never keeps one side alone; the failure is returned, although the
                            // transfer document is already stored.
                            Global.MethodReturn sourceMoein = destinationMoein.WorkProperly ? Moein.MoeinClass.Insert("انتقال حساب از (" + sourceName + ") به (" + destinationName + ")", 0, amount, (int)sourceDBTable, sourceID, (int)DocTypes.TransferAccountDocID, methodReturn.InsertedRowID, 0, Guid.Empty, Guid.Empty, false) : destinationMoein;
                            if (!sourceMoein.WorkProperly)
                            {
                                Moein.MoeinClass.DeleteDoc(destinationMoein.InsertedRowID);
                                // When the destination insert failed, sourceMoein is that same
                                // result, so the message returned is always that of whichever
                                // insert failed.
                                methodReturn.Message = sourceMoein.Message;
                                methodReturn.WorkProperly = false;
                            }

                        }
                    }
                }

                // The connection is closed only on paths that reach this line; the early
                // permission return never created one.
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }

                return methodReturn;
            }
            catch (Exception exp)
            {
                // The last argument is passed as true for every log call in this class.
                Global.LogExceptions.LogThis(_className, "Insert", exp, true);
                methodReturn.Message = exp.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;

            }
        }

        /// <summary>
        /// Guid.Empty tells GetTransferDoc to skip its WHERE clause and return every document.
        /// </summary>
        public static DataTable GetAllTransferDocs()
        {
            return GetTransferDoc(Guid.Empty);
        }

        /// <summary>
        /// The result holds every column of tblTransferAccountDoc plus SourceTypeName,
        /// DestinationTypeName and UserName. It is an empty table when nothing matches, or null
        /// after an error has been logged. tblObjectType is joined twice, under the alias
        /// tblObjectType_1 for the source type and unaliased for the destination type. All joins
        /// are inner, so a document whose user or either type has no matching row is left out.
        /// </summary>
        public static DataTable GetTransferDoc(Guid docID)
        {
            try
            {
                SqlConnection conn = new SqlConnection(Global.DataBaseClass.ConnectionString);
                String sqlText = "SELECT dbo.tblTransferAccountDoc.*, tblObjectType_1.[Name] AS SourceTypeName, dbo.tblObjectType.[Name] AS DestinationTypeName, dbo.tblUsers.UserName FROM   dbo.tblTransferAccountDoc INNER JOIN dbo.tblUsers ON dbo.tblTransferAccountDoc.UserID = dbo.tblUsers.UserID INNER JOIN dbo.tblObjectType ON dbo.tblTransferAccountDoc.DestinationTypeID = dbo.tblObjectType.ID INNER JOIN dbo.tblObjectType AS tblObjectType_1 ON dbo.tblTransferAccountDoc.SourceTypeID = tblObjectType_1.ID ";
                if (docID != Guid.Empty)
                {
                    // The filter is added only for a non-empty docID, and the Guid is written into
                    // the query text as a quoted string.
                    sqlText += " WHERE tblTransferAccountDoc.[" + Fields.ID + "] = '" + docID + "'";
                }

                SqlDataAdapter dr = new SqlDataAdapter(sqlText, conn);
                DataTable dataTable = new DataTable();
                // Fill opens the closed connection itself and closes it again when done, so no
                // explicit Open or Close is needed here.
                dr.Fill(dataTable);

                return dataTable;
            }
            catch (Exception exp)
            {
                Global.LogExceptions.LogThis(_sectionName, "GetTransferDoc", exp, true);
                return null;
            }
        }

        /// <summary>
        /// Runs the UPDATETransferAccountNames procedure with no parameters and reads no result. A
        /// failure is only logged, so the caller cannot tell it happened.
        /// </summary>
        public static void UPDATETransferAccountNames()
        {
            try
            {
                SqlConnection conn = new SqlConnection(Global.DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("EXEC UPDATETransferAccountNames", conn);
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception exp)
            {
                Global.LogExceptions.LogThis(_className, "UPDATETransferAccountNames", exp, true);
            }
        }

        /// <summary>
        /// Without select permission the grid is hidden, lblNotPermissionForUsers is shown, and dt
        /// is left unbound.
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, System.Windows.Forms.Label lblNotPermissionForUsers, DataTable dt)
        {
            if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.TransferAccount, UserAllowsEnum.AllowSelect, _sectionName))
            {
                lblNotPermissionForUsers.Visible = true;
                extendedGridEXView1.Visible = false;
                return;
            }

            lblNotPermissionForUsers.Visible = false;
            extendedGridEXView1.Visible = true;

            // Time display and printer come from global settings on every call, even when an
            // existing layout is kept.
            extendedGridEXView1.ShowTimeInDateTimeColumns = Global.GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = Global.GlobalSettingsClass.SelectedPrinter;
            // dt is passed by ref, so the grid is bound to whatever table the conversion leaves in
            // dt.
            Global.ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);
            extendedGridEXView1.SetDataSource(dt, true);

            // Captions, order, formats and sorting are set only when the view has no layout yet,
            // so an existing layout is left as it is.
            if (!extendedGridEXView1.LayoutIsSet)
            {
                if (extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (Janus.Windows.GridEX.GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Every column starts hidden. Int64 and Int32 columns also get
                        // right-aligned thousands grouping: 1234567 shows as 1,234,567, and 0
                        // shows as an empty cell because #,# prints no digits for zero.
                        if (column.Type == typeof(Int64) || column.Type == typeof(Int32))
                        {
                            column.FormatMode = Janus.Windows.GridEX.FormatMode.Always;
                            column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            column.FormatString = "{0:#,#}";
                        }
                        column.Visible = false;
                    }


                    // position counts only the columns actually found, so a missing column leaves
                    // no gap: without Date, SourceName takes position 1. The order shown is
                    // DocNumber, Date, SourceName, DestinationName, Amount, Description, UserName.
                    Int32 position = 0;
                    #region DocNumber
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Visible = true;
                        position++;
                    }
                    #endregion DocNumber
                    #region Date
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Caption = "تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Visible = true;
                        position++;
                    }
                    #endregion Date
                    #region SourceName
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SourceName.ToString()] != null)
                    {
                        // SourceName is captioned as the creditor side, and DestinationName below
                        // as the debtor side.
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SourceName.ToString()].Caption = "طرف بستانکار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SourceName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.SourceName.ToString()].Visible = true;
                        position++;
                    }
                    #endregion SourceName
                    #region DestinationName
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DestinationName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DestinationName.ToString()].Caption = "طرف بدهکار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DestinationName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DestinationName.ToString()].Visible = true;
                        position++;
                    }
                    #endregion DestinationName
                    #region Amount
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Caption = "مبلغ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Visible = true;
                        position++;
                    }
                    #endregion Amount
                    #region Description
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                        position++;
                    }
                    #endregion Description
                    #region UserName
                    // UserName comes from the tblUsers join in GetTransferDoc, so its key is taken
                    // from UsersClass.Fields rather than from this class's Fields.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                        position++;
                    }
                    #endregion UserName

                    // Auto-sizing runs after visibility is set and sizes columns by their cell
                    // data, ignoring header text.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithoutHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();

                    #region Sort
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()]);
                        // The width of 90 is set after AutoSizeColumns, so it replaces the
                        // auto-sized width of DocNumber.
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DocNumber.ToString()].Width = 90;
                    }
                    #endregion Sort
                }
            }
        }
    }
}
