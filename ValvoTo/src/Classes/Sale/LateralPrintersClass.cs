/*
 * Keeps named lateral printer setups for the selected cash and prints item slips through Crystal
 * Reports. Each setup is a header row holding the printer name, title and two flags, plus one
 * detail row per goods group. InsertHeader writes the header through a stored procedure and, on
 * success, passes the new header ID to InsertDetail for the group rows. Delete removes a header,
 * and two readers return the current cash's setups or one header's groups. HasLateralPrinters
 * caches whether the cash has any header. Print stores its arguments in static fields, then loads
 * a report whose InitReport handler reads them and prints.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.OtherTables;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using MyMessageBoxNamespace;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Sale
{
    public partial class LateralPrintersClass
    {
        /// <summary>
        /// Member names serve as column names in SQL text and as stored-procedure parameter names
        /// through ToString(), so renaming a member changes the SQL it produces; for example
        /// Fields.CashID yields "CashID".
        /// </summary>
        public enum Fields
        {
            ID,
            PrintName,
            Title,
            GroupID,
            CashID,
            PrintDescription,
            Count
        }

        /// <summary>
        /// Print copies its arguments into these static fields because the InitReport handler
        /// receives only the report as sender; each Print call overwrites all of them.
        /// </summary>
        private static DataTable _dt;
        private static string _title;
        private static string _invoiceNumber;
        private static string _customerName;
        private static string _printerName;
        private static string _description;
        private static bool _withDescription;
        private static DateTime _dateTime;
        private const string _className = "LateralPrintersClass";
        /// <summary>
        /// Cached answer of HasLateralPrinters: null means not yet queried, InsertHeader sets it to
        /// true after a successful header insert, and Delete resets it to null.
        /// </summary>
        private static bool? _hasLateralPrinters;

        public static bool HasLateralPrinters
        {
            get
            {
                // Only the first read, or the first read after Delete, goes to the database; later
                // reads return the cached value.
                if (_hasLateralPrinters == null)
                {
                    SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                    con.Open();
                    object o = new SqlCommand("SELECT COUNT(*) FROM tblLateralPrintersHeader WHERE " +
                                               "[" + Fields.CashID + "] = '" + CashClass.SelectedCash + "'", con)
                                               .ExecuteScalar();
                    if (o != null)
                    {
                        int count;
                        // Any positive count gives true, so one header and three headers give the
                        // same answer; zero gives false.
                        int.TryParse(o.ToString(), out count);
                        if (count > 0)
                            _hasLateralPrinters = true;
                        else
                            _hasLateralPrinters = false;
                    }
                    con.Close();
                }
                return (bool)_hasLateralPrinters;
            }
        }

        /// <summary>
        /// Inserts a header through InsertLateralPrintersHeader, then its group rows. The header
        /// counts as inserted only when the procedure returns something other than -1 and the ID
        /// output parameter holds a Guid. After a successful header insert, the result returned is
        /// the one InsertDetail builds.
        /// </summary>
        public static MethodReturn InsertHeader(string printerName, string title, GroupCollection groups, bool printDescription, bool count)
        {
            MethodReturn mr = new MethodReturn();
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertLateralPrintersHeader]"
                };
                cmd.Parameters.Add(new SqlParameter(Fields.PrintName.ToString(), printerName));
                cmd.Parameters.Add(new SqlParameter(Fields.Title.ToString(), title));
                cmd.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), CashClass.SelectedCash));
                cmd.Parameters.Add(new SqlParameter(Fields.PrintDescription.ToString(), printDescription));
                cmd.Parameters.Add(new SqlParameter(Fields.Count.ToString(), count));
                // The procedure hands back the new header key through this output parameter;
                // declaring it UniqueIdentifier makes the value arrive as a Guid, which the check
                // below requires.
                SqlParameter returnID = cmd.Parameters.Add(Fields.ID.ToString(), SqlDbType.UniqueIdentifier);
                returnID.Direction = ParameterDirection.Output;
                SqlParameter rv = cmd.Parameters.Add(
                    GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                rv.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open)
                    con.Open();
                cmd.ExecuteNonQuery();
                if (rv.Value != null)
                {
                    int returnValue;
                    int.TryParse(rv.Value.ToString(), out returnValue);
                    // Example: a RETURN value of -1 fails at once, while 0 together with a Guid in
                    // ID succeeds and records that Guid as InsertedRowID.
                    if (returnValue == -1)
                        mr.WorkProperly = false;
                    else
                    {
                        if (returnID.Value is Guid)
                        {
                            mr.InsertedRowID = (Guid)returnID.Value;
                            mr.WorkProperly = true;
                            _hasLateralPrinters = true;
                        }
                        else
                            mr.WorkProperly = false;
                    }
                }
                if (con.State != ConnectionState.Closed)
                    con.Close();
                // Detail rows are written only once the header exists, because each one needs the
                // header ID; if InsertDetail then fails, the header row stays in the table.
                if (mr.WorkProperly)
                    mr = InsertDetail(mr.InsertedRowID, groups);
                return mr;
            }
            catch (Exception err)
            {
                // Any exception, from opening the connection through the detail inserts, is logged
                // and returned as a failed result carrying the exception message instead of being
                // thrown.
                LogExceptions.LogThis(_className, "InsertHeader", err, true);
                mr.WorkProperly = false;
                mr.Message = err.Message;
                return mr;
            }
        }

        /// <summary>
        /// Calls InsertLateralPrintersDetail once per group with the header ID and that group's
        /// GroupID, all on one open connection. An empty collection inserts nothing and still
        /// reports success.
        /// </summary>
        public static MethodReturn InsertDetail(Guid id, GroupCollection groupIDs)
        {
            MethodReturn mr = new MethodReturn();
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                if (con.State != ConnectionState.Open)
                    con.Open();

                // Rows go in one at a time, so if the third of five inserts throws, the first two
                // rows stay and the catch below returns a failed result.
                for (int i = 0; i < groupIDs.Count; i++)
                {
                    SqlCommand cmd = new SqlCommand
                    {
                        Connection = con,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "[dbo].[InsertLateralPrintersDetail]",
                        Parameters =
                        {
                            new SqlParameter(Fields.ID.ToString(),id),
                            new SqlParameter(Fields.GroupID.ToString(),groupIDs[i].GroupID)
                        }
                    };
                    cmd.ExecuteNonQuery();
                }

                if (con.State != ConnectionState.Closed)
                    con.Close();
                mr.WorkProperly = true;
                return mr;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "InsertDetail", err, true);
                mr.WorkProperly = false;
                mr.Message = err.Message;
                return mr;
            }
        }

        /// <summary>
        /// Deletes the header row with the given ID and clears the HasLateralPrinters cache so its
        /// next read counts again. Returns false only when an exception was logged, and true even
        /// when no row matched.
        /// </summary>
        public static bool Delete(Guid id)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand(
                    "DELETE tblLateralPrintersHeader WHERE [" + Fields.ID + "] = '" + id + "'", con);
                if (con.State != ConnectionState.Open)
                    con.Open();
                cmd.ExecuteNonQuery();
                // The cache is cleared rather than set to false because other headers for the cash
                // may remain.
                _hasLateralPrinters = null;
                if (con.State != ConnectionState.Closed)
                    con.Close();
                return true;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "Delete", err, true);
                return false;
            }
        }

        /// <summary>
        /// Runs GetAllLateralPrintersWithDetails for the selected cash and returns every result set
        /// it yields as tables of one DataSet, or null after logging a failure. Fill opens and
        /// closes the connection itself.
        /// </summary>
        public static DataSet GetAllPrintersWithDetails()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adp = new SqlDataAdapter("EXEC GetAllLateralPrintersWithDetails @CashID = '" + CashClass.SelectedCash.ToString() + "'", con);
                DataSet ds = new DataSet();
                adp.Fill(ds);
                return ds;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetAllPrintersWithDetails", err, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the GroupID values stored for one header as a one-column table, one row per
        /// group. A header with no groups gives an empty table, and a failure gives null.
        /// </summary>
        public static DataTable GetGroups(Guid headerID)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adp = new SqlDataAdapter("SELECT GroupID FROM tblLateralPrintersDetail " +
                                                        "WHERE ID = '" + headerID + "'", con);
                DataTable dt = new DataTable();
                adp.Fill(dt);
                return dt;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetGroups", err, true);
                return null;
            }
        }


        /// <summary>
        /// With byCount false, loads the LateralPrint report with lateralPrint_InitReport;
        /// otherwise loads LateralPrint2 with lateralPrint2_InitReport. Each handler is attached
        /// before Load so it is in place when the report initializes.
        /// </summary>
        public static void Print(DataTable dt, string title, string invoiceNumber, string customerName,
                                string printerName, DateTime dateTime, bool withDesc, bool byCount, string description)
        {
            _dt = dt;
            _title = title;
            _invoiceNumber = invoiceNumber;
            _customerName = customerName;
            _printerName = printerName;
            _dateTime = dateTime;
            _description = description;
            _withDescription = withDesc;
            if (byCount == false)
            {
                CrystalReports.LateralPrint lateralPrint = new CrystalReports.LateralPrint();
                lateralPrint.InitReport += lateralPrint_InitReport;
                lateralPrint.Load();
            }
            else
            {
                CrystalReports.LateralPrint2 lateralPrint = new CrystalReports.LateralPrint2();
                lateralPrint.InitReport += lateralPrint2_InitReport;
                lateralPrint.Load();
            }
        }

        /// <summary>
        /// Sets the header texts once. Then, for each row of _dt, it overwrites the good name and
        /// price text objects and prints the same report instance once per unit of the row's Count.
        /// The report is disposed afterwards, and any exception is logged rather than passed back
        /// to the report load.
        /// </summary>
        private static void lateralPrint2_InitReport(object sender, EventArgs e)
        {
            try
            {
                CrystalReports.LateralPrint2 rpt = (CrystalReports.LateralPrint2)sender;
                if (rpt != null)
                {
                    // The logo reaches the report only through a data source: it is saved as JPEG
                    // bytes into the Logo column of a single LogoTable row. Without a logo, no
                    // data source is set.
                    if (Classes.OtherTables.SalesroomInfoClass.Logo != null)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            Classes.CrystalReportClass.DataSetImage ds = new Classes.CrystalReportClass.DataSetImage();
                            Classes.OtherTables.SalesroomInfoClass.Logo.Save(ms, ImageFormat.Jpeg);
                            DataRow dr = ds.Tables["LogoTable"].NewRow();
                            dr["Logo"] = ms.ToArray();
                            ds.Tables["LogoTable"].Rows.Add(dr);
                            rpt.SetDataSource(ds);
                        }
                    }

                    (rpt.ReportDefinition.ReportObjects["txtTitle"] as TextObject).Text = _title;
                    (rpt.ReportDefinition.ReportObjects["txtInvoiceNumber"] as TextObject).Text = _invoiceNumber;
                    // The converted Persian date string is split by position: its first 10
                    // characters go to txtDate and the rest to txtTime, so a string of exactly 10
                    // characters leaves the time empty. A shorter string makes Substring throw;
                    // the catch logs it and nothing prints.
                    string fullDate = string.Empty;
                    ConvertDate.ConvertDominiDateToPersianDate(ref fullDate, _dateTime);
                    string time = string.Empty;
                    string date = string.Empty;
                    date = fullDate.Substring(0, 10);
                    if (fullDate.Length > 10)
                        time = fullDate.Substring(10, fullDate.Length - 10);
                    (rpt.ReportDefinition.ReportObjects["txtTime"] as TextObject).Text = time;
                    (rpt.ReportDefinition.ReportObjects["txtDate"] as TextObject).Text = date;
                    // The currency label follows the sale settings: one fixed label for the Rial
                    // price type and another for every other value.
                    if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Rial)
                        (rpt.ReportDefinition.ReportObjects["txtPriceType"] as TextObject).Text = "ریال";
                    else
                        (rpt.ReportDefinition.ReportObjects["txtPriceType"] as TextObject).Text = "تومان";

                    // With a null table, the header texts are set but nothing prints; the report
                    // is still disposed below.
                    if (_dt != null)
                    {
                        rpt.PrintOptions.PrinterName = _printerName;
                        rpt.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));
                        for (int i = 0; i < _dt.Rows.Count; i++)
                        {
                            (rpt.ReportDefinition.ReportObjects["txtGoodName"] as TextObject).Text =
                                _dt.Rows[i]["GoodName"].ToString();
                            // A Price that does not parse becomes 0. With the {0:#,#} format,
                            // 1234567 prints as 1,234,567 and 0 prints as an empty string.
                            long price;
                            long.TryParse(_dt.Rows[i]["Price"].ToString(), out price);
                            (rpt.ReportDefinition.ReportObjects["txtPrice"] as TextObject).Text = string.Format("{0:#,#}", price);
                            // Count decides how many separate print jobs the row gets: Count 3
                            // sends three jobs of one copy each, all with the same good name and
                            // price.
                            int count = 1;
                            int.TryParse(_dt.Rows[i]["Count"].ToString(), out count);
                            for (int cntCounter = 0; cntCounter < count; cntCounter++)
                            {
                                rpt.PrintToPrinter(1, true, 0, 1000);
                            }
                        }
                    }
                    rpt.Dispose();
                }
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "lateralPrint_InitReport", err, true);
            }
        }
    }
}
