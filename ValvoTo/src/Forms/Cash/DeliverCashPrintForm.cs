/*
 * Lets the user pick a date and time range and, optionally, one user, then fetches sale totals for
 * the selected cash, shows them in the grid or prints them as a Crystal report. Load prefills the
 * range, Show runs GetReport and then ShowReport, and Print loads the report, whose InitReport
 * handler fetches the data again, fills the report's text objects and prints. The dataset from
 * GetReport is read as three tables: the first cell of table 0 is the total sale, the first cell
 * of table 1 is the cash amount, and the first column of table 2 lists the extra rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using MyMessageBoxNamespace;

// ReSharper disable DisableWith
// ReSharper disable PossibleNullReferenceException
// ReSharper disable LocalizableElement

namespace ValvoTo.Forms.Cash
{
    public partial class DeliverCashPrintForm : ForInheritForm
    {
        /// <summary>
        /// Set to false before the report loads and to true in InitReport right after
        /// PrintToPrinter. The click handler reads it right after Load returns, so it counts a
        /// print only if InitReport ran during that call.
        /// </summary>
        private bool reportPrinted;

        public DeliverCashPrintForm()
        {
            InitializeComponent();
        }
        #region Form Event(s)
        private void DeliverCashPrintForm_Load(object sender, EventArgs e)
        {
            // Both date pickers start from the server's date and time, not from the local clock.
            pccFrom.CurrentDate = pccTo.CurrentDate = ValvoToUtilityClass.GetServerDateTime();
            cmbUsers.DataSource = UsersClass.GetAllUsers(false);
            cmbUsers.DisplayMember = UsersClass.Fields.UserName.ToString();
            cmbUsers.ValueMember = UsersClass.Fields.UserID.ToString();
            DateTime lastDeliverCashPrintTime = GlobalSettingsClass.LastDeliverCashPrintTime;
            // Only the year, month and day are compared, and against the local clock. For example,
            // a last print today at 14:05 prefills the start as 14:05. A last print on an earlier
            // day leaves the start at the designer's 00:00.
            bool isTime = (lastDeliverCashPrintTime.Year == DateTime.Now.Year && lastDeliverCashPrintTime.Month == DateTime.Now.Month && lastDeliverCashPrintTime.Day == DateTime.Now.Day);
            if (isTime == true)
            {
                nudFromHour.Value = lastDeliverCashPrintTime.Hour;
                nudFromMinute.Value = lastDeliverCashPrintTime.Minute;
            }
            // The end time always starts at the current local hour and minute.
            nudToHour.Value = DateTime.Now.Hour;
            nudToMinute.Value = DateTime.Now.Minute;
        }
        #endregion

        #region Control Event(s)
        private void btnPrintDeliverCash_Click(object sender, EventArgs e)
        {
            try
            {
                CrystalReports.DeliverCashReport deliverCashReport = new CrystalReports.DeliverCashReport();
                // The handler must be attached before Load, because all data filling and printing
                // happens inside it.
                deliverCashReport.InitReport += new EventHandler(deliverCashReport_InitReport);
                // Reset on each click so that a print from an earlier click is not counted again.
                reportPrinted = false;
                deliverCashReport.Load();
                // Saved only when the report was actually sent to the printer. The next time the
                // form loads, it reads this value to prefill the start time.
                if (reportPrinted)
                    GlobalSettingsClass.LastDeliverCashPrintTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ReportSaleDetailForm", "PrintDeliverCashReport", ex, false);
            }
        }

        private void deliverCashReport_InitReport(object sender, EventArgs e)
        {
            try
            {
                // The cast throws for any other sender type, so the null check only catches a null
                // sender.
                CrystalReports.DeliverCashReport deliverCashReport = (CrystalReports.DeliverCashReport)sender;
                if (deliverCashReport != null)
                {
                    DataSet ds = GetReport();
                    ShowReport(ds);
                    // Nothing is printed unless exactly three tables come back, and in that case
                    // reportPrinted stays false.
                    if (ds.Tables.Count == 3)
                    {
                        long totalSaleAmount = 0;
                        // A missing row or text that does not parse as a whole number leaves the
                        // amount at 0.
                        if (ds.Tables[0].Rows.Count > 0)
                        { long.TryParse(ds.Tables[0].Rows[0][0].ToString(), out totalSaleAmount); }
                        long cashAmount = 0;
                        if (ds.Tables[1].Rows.Count > 0)
                        { long.TryParse(ds.Tables[1].Rows[0][0].ToString(), out cashAmount); }
                        DataTable targetTable = ds.Tables[2];
                        DataTable dtCartsAmount = new DataTable();
                        dtCartsAmount.Columns.Add("CartsAmount", typeof(string));

                        string dateFrom = string.Empty;
                        string dateTo = string.Empty;

                        // The Persian date text is cut to at most 10 characters before the hour
                        // and minute are appended. For example, 9 and 5 become " 09:05", with no
                        // seconds, unlike the query range.
                        UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref dateFrom, pccFrom.CurrentDate);
                        UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref dateTo, pccTo.CurrentDate);
                        if (dateFrom.Length > 10)
                        {
                            dateFrom = dateFrom.Substring(0, 10);
                        }
                        if (dateTo.Length > 10)
                        {
                            dateTo = dateTo.Substring(0, 10);
                        }
                        dateFrom = dateFrom + " " + nudFromHour.Value.ToString().PadLeft(2, '0') + ":" + nudFromMinute.Value.ToString().PadLeft(2, '0');
                        dateTo = dateTo + " " + nudToHour.Value.ToString().PadLeft(2, '0') + ":" + nudToMinute.Value.ToString().PadLeft(2, '0');

                        string userName = string.Empty;
                        // Same test as in GetReport: a checked box without a valid selection
                        // prints a blank user name.
                        if (chkUser.Checked == true && (cmbUsers.SelectedValue is Guid) && ((Guid)cmbUsers.SelectedValue != Guid.Empty))
                        {
                            userName = cmbUsers.Text;
                        }
                        ((TextObject)deliverCashReport.ReportDefinition.ReportObjects["txtCashName"]).Text = CashClass.CurrentCashName;
                        ((TextObject)deliverCashReport.ReportDefinition.ReportObjects["txtUserName"]).Text = userName;
                        ((TextObject)deliverCashReport.ReportDefinition.ReportObjects["txtDateFrom"]).Text = dateFrom;
                        ((TextObject)deliverCashReport.ReportDefinition.ReportObjects["txtDateTo"]).Text = dateTo;
                        ((TextObject)deliverCashReport.ReportDefinition.ReportObjects["txtTotalSale"]).Text = string.Format("{0:#,#}", totalSaleAmount);
                        ((TextObject)deliverCashReport.ReportDefinition.ReportObjects["txtCashAmount"]).Text = string.Format("{0:#,#}", cashAmount);
                        // Table 2 feeds the report's detail rows, while the two totals only go
                        // into text objects.
                        deliverCashReport.SetDataSource(targetTable);
                        deliverCashReport.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));

                        // Printer choice: the sale printer setting first, then the global selected
                        // printer, otherwise the report's own default.
                        if (!string.IsNullOrEmpty(SaleSettingsClass.Printer))
                        {
                            deliverCashReport.PrintOptions.PrinterName = SaleSettingsClass.Printer;
                        }
                        else if (!string.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                        {
                            deliverCashReport.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                        }
                        // Prints one copy, not collated, pages 1 through 100.
                        deliverCashReport.PrintToPrinter(1, false, 1, 100);
                        reportPrinted = true;
                        deliverCashReport.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ReportSaleDetailForm", "deliverCashReport_InitReport", ex, true);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // The user combo is only usable while the box is checked, and the designer starts it
            // disabled.
            cmbUsers.Enabled = chkUser.Checked;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Only refreshes the grid. It does not print and does not update the saved print time.
            DataSet ds = GetReport();
            if (ds != null)
            {
                ShowReport(ds);
            }
        }
        private DataSet GetReport()
        {
            try
            {
                // userID stays empty when the box is unchecked or the selection is invalid. In the
                // invalid case the warning is shown but the query still runs without a user
                // filter.
                Guid userID = Guid.Empty;
                string userName;
                if (chkUser.Checked == true)
                {
                    if ((cmbUsers.SelectedValue is Guid) && ((Guid)cmbUsers.SelectedValue != Guid.Empty))
                    {
                        userID = (Guid)cmbUsers.SelectedValue;
                        userName = cmbUsers.Text;
                    }
                    else
                    {
                        MyMessageBox.Show("لطفا کاربر مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
                    }
                }
                // The hour and minute are embedded in the format string as literal digits. For
                // example, a start of 9:05 gives "…/dd 09:05:00", and the end gets ":59" so that
                // its whole last minute is included.
                string dateFrom = pccFrom.CurrentDate.ToString("yyyy/MM/dd " + nudFromHour.Value.ToString().PadLeft(2, '0') + ":" + nudFromMinute.Value.ToString().PadLeft(2, '0') + ":00");
                string dateTo = pccTo.CurrentDate.ToString("yyyy/MM/dd " + nudToHour.Value.ToString().PadLeft(2, '0') + ":" + nudToMinute.Value.ToString().PadLeft(2, '0') + ":59");

                return SaleHeaderDocClass.GetTotalSale(CashClass.SelectedCash, userID, dateFrom, dateTo, true);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ReportSaleDetailForm", "GetReport", ex, true);
                // The null return is what btnShow_Click checks before showing anything.
                return null;
            }
        }
        /// <summary>
        /// Builds a one-column table: a total-sale line and a cash line, each added only when its
        /// first cell is non-empty, followed by the first column of every table 2 row. "{0:#,#}"
        /// groups digits, for example 1234567 as "1,234,567", and shows 0 as an empty string.
        /// </summary>
        private void ShowReport(DataSet ds)
        {
            DataTable cartsAmountDt = new DataTable();
            cartsAmountDt.Columns.Add("Desc");

            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0].ToString() != string.Empty)
            {
                Int64 AmountSale = 0;
                Int64.TryParse(ds.Tables[0].Rows[0][0].ToString(), out AmountSale);
                DataRow dr = cartsAmountDt.NewRow();
                dr["Desc"] = "جمع فروش و سفارشات: " + string.Format("{0:#,#}", AmountSale);
                cartsAmountDt.Rows.Add(dr);
            }
            if (ds.Tables[1].Rows.Count > 0 && ds.Tables[1].Rows[0][0].ToString() != string.Empty)
            {
                Int64 CashAmount = 0;
                Int64.TryParse(ds.Tables[1].Rows[0][0].ToString(), out CashAmount);

                DataRow dr2 = cartsAmountDt.NewRow();
                dr2["Desc"] = "مقدار نقدی: " + string.Format("{0:#,#}", CashAmount);
                cartsAmountDt.Rows.Add(dr2);
            }
            for (int j = 0; j < ds.Tables[2].Rows.Count; j++)
            {
                DataRow dr = cartsAmountDt.NewRow();
                dr["Desc"] = ds.Tables[2].Rows[j][0];
                cartsAmountDt.Rows.Add(dr);
            }
            dataGridView1.DataSource = cartsAmountDt;
            // The header text is set even though the designer hides the column headers.
            dataGridView1.Columns[0].HeaderText = "شرح";
        }
        #endregion

    }
}
