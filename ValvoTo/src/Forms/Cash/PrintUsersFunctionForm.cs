/*
 * Collects a date and hour/minute range and an optional cash box, then prints a sales-by-user
 * report through a Crystal Reports document. The Load handler fills in default values. The print
 * button creates the report, and its InitReport handler fetches the data, fills the report's text
 * fields and table, and sends it to the printer. The reportPrinted field carries success from that
 * handler back to the button handler, which then stores the print time. That stored time becomes
 * the default start of the range the next time the form is opened on the same day.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.CrystalReports;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;
using Janus.Windows.EditControls;

namespace ValvoTo.Forms.Cash
{
    public partial class PrintUsersFunctionForm : ForInheritForm
    {
        /// <summary>
        /// Set to true only by deliverUserReport_InitReport after PrintToPrinter returns, and
        /// cleared by btnPrint_Click before each Load.
        /// </summary>
        private bool reportPrinted;

        public PrintUsersFunctionForm()
        {
            InitializeComponent();
        }
        #region PrintUsersFunction_Load
        /// <summary>
        /// Load event
        /// </summary>
        private void PrintUsersFunction_Load(object sender, EventArgs e)
        {
            // Both date pickers start on the server's date and time, not the local clock.
            pccFrom.CurrentDate = pccTo.CurrentDate = ValvoToUtilityClass.GetServerDateTime();
            #region lbCash
            //-------------------
            cmbCashs.DataSource = CashClass.GetAllCash(false, true);
            //-------------------
            cmbCashs.DisplayMember = CashClass.Fields.CashName.ToString();
            // SelectedValue is read as a Guid in the InitReport handler, so the CashID column is
            // expected to hold Guid values.
            cmbCashs.ValueMember = CashClass.Fields.CashID.ToString();
            //-----------------
            DateTime lastPrintTime = GlobalSettingsClass.LastDeliverCashPrintTime;
            // Only the date part is compared, and against the local machine's date, so a print
            // time from an earlier day leaves the start time at the designer default of 00:00.
            if (lastPrintTime.Year == DateTime.Now.Year && lastPrintTime.Month == DateTime.Now.Month && lastPrintTime.Day == DateTime.Now.Day)
            {
                nudFromHour.Value = lastPrintTime.Hour;
                nudFromMinute.Value = lastPrintTime.Minute;
            }
            // The end time defaults to the current local hour and minute.
            nudToHour.Value = DateTime.Now.Hour;
            nudToMinute.Value = DateTime.Now.Minute;
            #endregion
        }
        #endregion
        #region btnPrint_Click
        /// <summary>
        /// چاپ فرم کاربران
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                DeliverUserReport deliverUserReport = new DeliverUserReport();
                deliverUserReport.InitReport += new EventHandler(deliverUserReport_InitReport);
                // Cleared before Load so that a handler run that returns early, or that throws,
                // leaves the print time unchanged.
                reportPrinted = false;
                deliverUserReport.Load();
                // This time is saved only when the report was actually sent to the printer. It
                // becomes the next start time if the form is opened again on the same day.
                if (reportPrinted)
                    GlobalSettingsClass.LastDeliverCashPrintTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ReportSaleDetailForm", "PrintDeliverCashReport", ex, false);
            }
        }
        #endregion
        #region deliverUserReport_InitReport
        /// <summary>
        /// وقتی گزاریش آماده شد
        /// </summary>
        private void deliverUserReport_InitReport(object sender, EventArgs e)
        {
            try
            {
                DeliverUserReport localReport = (DeliverUserReport)sender;
                if (localReport != null)
                {

                    Guid cashID = Guid.Empty;
                    String cashName = String.Empty;
                    // If the box is unchecked, cashID stays Guid.Empty and cashName stays empty,
                    // and these values are passed to the query and the report.
                    if (chkCash.Checked)
                    {
                        //--------------------
                        if (cmbCashs.SelectedValue != null && cmbCashs.SelectedValue is Guid && ((Guid)cmbCashs.SelectedValue) != Guid.Empty)
                        {
                            cashID = ((Guid)cmbCashs.SelectedValue);
                            cashName = cmbCashs.Text;
                        }
                        else
                        {
                            // Returning here prints nothing, and reportPrinted stays false.
                            MyMessageBox.Show("لطفا صندوق مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
                            return;
                        }
                        //----------------
                    }
                    // The hour and minute are written into the format string as literal digits.
                    // For example, hour 8 and minute 5 give the format "yyyy/MM/dd 08:05". The "/"
                    // and ":" in a custom format are replaced by the current culture's separators.
                    String dateFrom = pccFrom.CurrentDate.ToString("yyyy/MM/dd " + nudFromHour.Value.ToString().PadLeft(2, '0') + ":" + nudFromMinute.Value.ToString().PadLeft(2, '0'));
                    String dateTo = pccTo.CurrentDate.ToString("yyyy/MM/dd " + nudToHour.Value.ToString().PadLeft(2, '0') + ":" + nudToMinute.Value.ToString().PadLeft(2, '0'));
                    //-----------------
                    DataSet dsDeliverUser = SaleHeaderDocClass.GetTotalSaleByUser(cashID, dateFrom, dateTo);
                    // The query must return two tables, the total in table 0 and the per-user rows
                    // in table 1. Any other count returns without printing.
                    if (dsDeliverUser.Tables.Count != 2)
                        return;
                    //-------------------------
                    Int64 totalSale = 0;
                    // An empty table 0, or a value that fails to parse, leaves totalSale at 0.
                    if (dsDeliverUser.Tables[0].Rows.Count > 0)
                        Int64.TryParse(dsDeliverUser.Tables[0].Rows[0][0].ToString(), out totalSale);
                    //-------------------------
                    String persianDate = String.Empty, persianFromDate = String.Empty, persianToDate = String.Empty;
                    ConvertDate.ConvertDominiDateToPersianDate(ref persianDate, DateTime.Now);
                    ConvertDate.ConvertDominiDateToPersianDate(ref persianFromDate, pccFrom.CurrentDate);
                    ConvertDate.ConvertDominiDateToPersianDate(ref persianToDate, pccTo.CurrentDate);
                    // Keeps at most the first 10 characters of the converted date, so that only
                    // the chosen hour and minute follow it.
                    if (persianFromDate.Length > 10)
                        persianFromDate = persianFromDate.Substring(0, 10);
                    if (persianToDate.Length > 10)
                        persianToDate = persianToDate.Substring(0, 10);
                    // For example, hour 8 and minute 5 append " 08:05".
                    persianFromDate = persianFromDate + " " + nudFromHour.Value.ToString().PadLeft(2, '0') + ":" + nudFromMinute.Value.ToString().PadLeft(2, '0');
                    persianToDate = persianToDate + " " + nudToHour.Value.ToString().PadLeft(2, '0') + ":" + nudToMinute.Value.ToString().PadLeft(2, '0');
                    ((TextObject)localReport.ReportDefinition.ReportObjects["txtReportDate"]).Text = persianDate;
                    ((TextObject)localReport.ReportDefinition.ReportObjects["txtCashName"]).Text = cashName;
                    ((TextObject)localReport.ReportDefinition.ReportObjects["txtDateFrom"]).Text = persianFromDate;
                    ((TextObject)localReport.ReportDefinition.ReportObjects["txtDateTo"]).Text = persianToDate;
                    ((TextObject)localReport.ReportDefinition.ReportObjects["txtTotalSale"]).Text = String.Format("{0:#,#}", totalSale);
                    //-------------
                    DataTable dtDeliverUser = new DataTable();
                    // All three columns are strings, because the amounts are formatted before they
                    // are bound.
                    dtDeliverUser.Columns.Add("Row", typeof(String));
                    dtDeliverUser.Columns.Add("Name", typeof(String));
                    dtDeliverUser.Columns.Add("Amount", typeof(String));
                    //-----
                    for (int i = 0; i < dsDeliverUser.Tables[1].Rows.Count; i++)
                    {
                        DataRow dr = dtDeliverUser.NewRow();
                        dr["Row"] = dsDeliverUser.Tables[1].Rows[i]["Row"].ToString();
                        dr["Name"] = dsDeliverUser.Tables[1].Rows[i]["Name"].ToString();

                        Int64 funcAmount;
                        // A failed parse sets funcAmount to 0. With the "#,#" format, 0 becomes an
                        // empty string, while 1234567 becomes "1,234,567".
                        Int64.TryParse(dsDeliverUser.Tables[1].Rows[i]["Amount"].ToString(), out funcAmount);
                        dr["Amount"] = String.Format("{0:#,#}", funcAmount);
                        dtDeliverUser.Rows.Add(dr);
                    }
                    localReport.SetDataSource(dtDeliverUser);
                    // Page margins are set to zero.
                    localReport.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));
                    // The sale printer setting takes priority over the global printer. If both are
                    // empty, the report's own printer setting is used.
                    if (!string.IsNullOrEmpty(SaleSettingsClass.Printer))
                        localReport.PrintOptions.PrinterName = SaleSettingsClass.Printer;
                    else if (!string.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                        localReport.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;

                    // Prints one copy, uncollated, from page 1 through page 100.
                    localReport.PrintToPrinter(1, false, 1, 100);
                    // Set before Dispose, so that a failure while disposing still counts as
                    // printed.
                    reportPrinted = true;
                    localReport.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(this.Name, "deliverCashReport_InitReport", ex, true);
            }
        }
        #endregion

        #region Events
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // The combo starts disabled in the designer, which matches the checkbox's initial
            // unchecked state.
            cmbCashs.Enabled = chkCash.Checked;
        }
        #endregion
    }
}
