/*
 * Records and shows caller-ID history. Insert adds a call for a phone number and line through a
 * stored procedure and returns the new row's ID. Delete removes a row by ID. GetCallerID reads
 * history joined to customer records, and its result is meant to be passed to SetGrid. SetGrid
 * shows the table in an ExtendedGridEXView, showing and ordering a fixed set of columns the first
 * time a layout is needed. Errors are logged through LogExceptions, and callers get a failed
 * MethodReturn or null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.CS;
using ExtendedGridEX;

namespace ValvoTo.Classes.Global
{
    public class CallerIDClass
    {
        private static readonly string _className = "CallerID";

        public enum Fields
        {
            ID = 1,
            PhoneNumber = 2,
            Date = 3,
            Line = 4
        }

        /// <summary>
        /// Succeeds only when the procedure fills the ID output with a Guid. A DBNull output fails
        /// the 'is Guid' test, and the result is then marked not working, with no message.
        /// </summary>
        public static MethodReturn Insert(string phoneNumber, int line)
        {
            MethodReturn methodreturn = new MethodReturn();
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand { Connection = con, CommandType = CommandType.StoredProcedure, CommandText = @"[dbo].[InsertCallerIDHistory]" };
                cmd.Parameters.Add(new SqlParameter(Fields.PhoneNumber.ToString(), phoneNumber));
                cmd.Parameters.Add(new SqlParameter(Fields.Line.ToString(), line));
                // Output parameter that carries back the ID the procedure generated. It is copied
                // into InsertedRowID on success.
                var p1 = cmd.Parameters.Add("ID", SqlDbType.UniqueIdentifier);
                p1.Direction = ParameterDirection.Output;
                if (con.State != ConnectionState.Open)
                    con.Open();
                cmd.ExecuteNonQuery();
                if (con.State != ConnectionState.Closed)
                    con.Close();
                if (p1.Value != null && p1.Value is Guid)
                {
                    methodreturn.WorkProperly = true;
                    methodreturn.InsertedRowID = (Guid)p1.Value;
                }
                else
                    methodreturn.WorkProperly = false;
                return methodreturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Insert", ex, true);
                methodreturn.Message = ex.Message;
                methodreturn.WorkProperly = false;
                return methodreturn;
            }
        }
        /// <summary>
        /// On success WorkProperly is not assigned, so it keeps the value MethodReturn starts with.
        /// Deleting an ID that does not exist raises no error.
        /// </summary>
        public static MethodReturn Delete(Guid ID)
        {
            MethodReturn methodreturn = new MethodReturn();
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("DELETE tblCallerIDHistory WHERE [" + CallerIDClass.Fields.ID + "] = '" + ID + @"'", con);
                if (con.State != ConnectionState.Open)
                    con.Open();
                cmd.ExecuteNonQuery();
                if (con.State != ConnectionState.Closed)
                    con.Close();
                return methodreturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex, true);
                methodreturn.Message = ex.Message;
                methodreturn.WorkProperly = false;
                return methodreturn;
            }
        }
        /// <summary>
        /// The where text is appended after the join exactly as given. The caller must include the
        /// WHERE keyword, or pass an empty string for all rows. The LEFT JOIN keeps calls with no
        /// matching customer. Their CSCode is then null and FullName is a single space, because
        /// both name parts become '' around the ' ' separator.
        /// </summary>
        public static DataTable GetCallerID(string where)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT  dbo.tblCallerIDHistory.*, dbo.tblCS.CSCode, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') AS FullName FROM    dbo.tblCallerIDHistory LEFT JOIN dbo.tblCS ON dbo.tblCallerIDHistory.CSID = dbo.tblCS.CSID " + where, con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCallerID", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Does nothing in design mode. A null or empty table clears the grid's data source instead
        /// of binding.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEx, DataTable dt)
        {
            if (ValvoToUtilityClass.DesighnMode)
            {
                return;
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                extendedGridEx.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEx.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                extendedGridEx.SetDataSource(dt, true);
                // The column layout is built only when the grid has no layout yet. Every column is
                // hidden first, so only the five known fields can end up visible.
                if (!extendedGridEx.LayoutIsSet && extendedGridEx.MainGridEX.RootTable != null)
                {
                    foreach (var vcol in extendedGridEx.MainGridEX.RootTable.Columns)
                    {
                        ((Janus.Windows.GridEX.GridEXColumn)vcol).Visible = false;
                    }
                    // i counts only the columns actually found, so positions stay contiguous. For
                    // example, if the Line column is missing, CSCode takes position 2 and FullName
                    // position 3.
                    int i = 0;
                    if (extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.PhoneNumber.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.PhoneNumber.ToString()].Caption = "تلفن";
                        extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.PhoneNumber.ToString()].Position = i;
                        extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.PhoneNumber.ToString()].Visible = true;
                        i++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.Date.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.Date.ToString()].Caption = "تاریخ";
                        extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.Date.ToString()].Position = i;
                        extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.Date.ToString()].Visible = true;
                        i++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.Line.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.Line.ToString()].Caption = "خط";
                        extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.Line.ToString()].Position = i;
                        extendedGridEx.MainGridEX.RootTable.Columns[CallerIDClass.Fields.Line.ToString()].Visible = true;
                        i++;
                    }
                    // CSCode and FullName come from the tblCS join in GetCallerID, so their names
                    // are taken from CSClass.Fields.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[CSClass.Fields.CSCode.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[CSClass.Fields.CSCode.ToString()].Caption = "کد اشتراک";
                        extendedGridEx.MainGridEX.RootTable.Columns[CSClass.Fields.CSCode.ToString()].Position = i;
                        extendedGridEx.MainGridEX.RootTable.Columns[CSClass.Fields.CSCode.ToString()].Visible = true;
                        i++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Caption = "نام";
                        extendedGridEx.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Position = i;
                        extendedGridEx.MainGridEX.RootTable.Columns[CSClass.Fields.FullName.ToString()].Visible = true;
                        i++;
                    }
                }
                // Runs on every non-empty bind, even when an existing layout was kept. Auto-resize
                // is turned off so that AutoSizeColumns can size each column from its data and
                // display values.
                extendedGridEx.MainGridEX.ColumnAutoResize = false;
                extendedGridEx.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataSourceAndDisplayMemory;
                extendedGridEx.MainGridEX.AutoSizeColumns();
            }
            else
            {
                extendedGridEx.MainGridEX.DataSource = null;
            }
        }
    }
}
