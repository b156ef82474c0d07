/*
 * Shows a bank balance report. The user can filter by bank and branch, by user and by a date-time
 * range; btnShow runs the stored procedure BranchReport and reads the first row of each returned
 * table as an RType label with a Result amount. It adds these into opening balance, total
 * received, total paid and remaining, and shows them in read-only boxes. btnPrint first recomputes
 * those figures through btnShow, then loads a Crystal report whose InitReport handler copies the
 * form's filters and totals into text objects and prints. One static instance is kept: Constructor
 * reuses it and OnClosed clears it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Global;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalReports;
using Janus.Windows.EditControls;
using Janus.Windows.UI;

namespace ValvoTo.Forms.Bank_Branch_Cheque
{
    public partial class BankBranchReportForm : ForInheritForm
    {
        /// <summary>
        /// The single shared form; it stays null until Constructor first builds it, and OnClosed
        /// sets it back to null so the next call creates a fresh window.
        /// </summary>
        private static BankBranchReportForm _bankBranchFormInstance;
        /// <summary>
        /// While false, the bank combo's SelectedIndexChanged handler does nothing; Load clears it
        /// because binding DataSource and setting SelectedIndex raise that event before any bank is
        /// chosen.
        /// </summary>
        private bool _bRaiseEvents = true;
        /// <summary>
        /// Shows branch receipts plus transfers in plus cheque receipts.
        /// </summary>
        private MyNumberEditBoxUserControl nebTotalGet;
        /// <summary>
        /// Shows branch payments plus transfers out plus cheque payments.
        /// </summary>
        private MyNumberEditBoxUserControl nebTotalPay;

        public BankBranchReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A later call returns the same object and brings it to the front instead of opening a
        /// second report window.
        /// </summary>
        public static BankBranchReportForm Constructor()
        {
            if (_bankBranchFormInstance == null)
                _bankBranchFormInstance = new BankBranchReportForm();
            else
                _bankBranchFormInstance.Activate();

            return _bankBranchFormInstance;
        }

        private void BankBranchForm_Load(object sender, EventArgs e)
        {
            // Both pickers start on today; with the hour and minute defaults of 0:00 and 23:59,
            // enabling the date filter covers the whole current day.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;

            _bRaiseEvents = false;
            cmbBanks.DataSource = BankClass.GetAllBanks();
            cmbBanks.DisplayMember = BankClass.Fields.BankName.ToString();
            cmbBanks.ValueMember = BankClass.Fields.BankID.ToString();
            // No bank is selected at first, so the branch list stays empty until the user picks
            // one.
            cmbBanks.SelectedIndex = -1;

            cmbUsers.DataSource = UsersClass.GetAllUsers(false);
            cmbUsers.DisplayMember = UsersClass.Fields.UserName.ToString();
            cmbUsers.ValueMember = UsersClass.Fields.UserID.ToString();
            _bRaiseEvents = true;
        }

        private void chkBranch_CheckedChanged(object sender, EventArgs e)
        {
            // Bank and branch enable together because the branch list is loaded from the chosen
            // bank.
            cmbBanks.Enabled = cmbBranch.Enabled = chkBranch.Checked;
        }

        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            cmbUsers.Enabled = chkUser.Checked;
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // When these six inputs are disabled, their values are still sent, but WithDate is
            // false.
            nudToHour.Enabled = pccTo.Enabled = nudToMinute.Enabled = nudFromHour.Enabled = nudFromMinute.Enabled =
                                                pccFrom.Enabled = chkDate.Checked;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns before any query when the user lacks select permission on this report.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BranchReport, UserAllowsEnum.AllowSelect,
                    "گزارشات بانک", true)) return;
                // Guid.Empty is sent for a filter that is unchecked or has no Guid selected.
                var branchID = Guid.Empty;
                var userID = Guid.Empty;

                if (chkBranch.Checked && cmbBranch.SelectedValue != null &&
                    cmbBranch.SelectedValue is Guid)
                    branchID = (Guid)cmbBranch.SelectedValue;

                if (chkUser.Checked && cmbUsers.SelectedValue != null &&
                    cmbUsers.SelectedValue is Guid)
                    userID = (Guid)cmbUsers.SelectedValue;

                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                var comm = new SqlCommand();
                comm.Connection = conn;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "[dbo].[BranchReport]";

                comm.Parameters.Add(new SqlParameter("BranchID", branchID));
                comm.Parameters.Add(new SqlParameter("UserID", userID));

                // The hour and minute digits are placed literally inside the format string. For
                // example, hour 9 and minute 5 give the format "yyyy/MM/dd 09:05", and only the
                // date parts are filled from the picker.
                comm.Parameters.Add(new SqlParameter("DateFrom",
                                                     pccFrom.CurrentDate.ToString(
                                                         "yyyy/MM/dd " + nudFromHour.Text.PadLeft(2, '0') + ":" +
                                                         nudFromMinute.Text.PadLeft(2, '0'))));

                comm.Parameters.Add(new SqlParameter("DateTo",
                                                     pccTo.CurrentDate.ToString("yyyy/MM/dd " +
                                                                                nudToHour.Text.PadLeft(2, '0') + ":" +
                                                                                nudToMinute.Text.PadLeft(2, '0'))));

                // Tells the procedure whether to apply the date range at all.
                comm.Parameters.Add(new SqlParameter("WithDate", chkDate.Checked));

                var da = new SqlDataAdapter();
                da.SelectCommand = comm;
                var ds = new DataSet();
                // Each result set from the procedure becomes one table in ds.
                da.Fill(ds);

                var dt = new DataTable();
                long nFirst = 0;
                long nTotalPay = 0;
                long nTotalGetByBranch = 0;
                long nTransferFrom = 0;
                long nTransferTo = 0;
                long nTotalGetByCheque = 0;
                long nTotalPayByCheque = 0;
                // Only the first row of each table is read. A table whose RType matches none of
                // the seven labels, or which has no rows, adds nothing.
                foreach (DataTable dChild in ds.Tables)
                {
                    dt.Merge(dChild);

                    if (dChild.Rows.Count > 0)
                    {
                        if (dChild.Rows[0]["RType"].ToString() == "FirstDuration")
                            long.TryParse(dChild.Rows[0]["Result"].ToString(), out nFirst);

                        if (dChild.Rows[0]["RType"].ToString() == "TotalGetByBranch")
                            long.TryParse(dChild.Rows[0]["Result"].ToString(), out nTotalGetByBranch);

                        if (dChild.Rows[0]["RType"].ToString() == "TotalGetCheque")
                            long.TryParse(dChild.Rows[0]["Result"].ToString(), out nTotalGetByCheque);

                        if (dChild.Rows[0]["RType"].ToString() == "TotalPayByBranch")
                            long.TryParse(dChild.Rows[0]["Result"].ToString(), out nTotalPay);

                        if (dChild.Rows[0]["RType"].ToString() == "TotalPayCheque")
                            long.TryParse(dChild.Rows[0]["Result"].ToString(), out nTotalPayByCheque);

                        if (dChild.Rows[0]["RType"].ToString() == "TransferMoneyDocFrom")
                            long.TryParse(dChild.Rows[0]["Result"].ToString(), out nTransferFrom);

                        if (dChild.Rows[0]["RType"].ToString() == "TransferMoneyDocTo")
                            long.TryParse(dChild.Rows[0]["Result"].ToString(), out nTransferTo);
                    }
                }
                // Example: opening 1000, branch receipts 500, cheque receipts 200, transfers in
                // 100, branch payments 300, cheque payments 50, transfers out 150 gives
                // 1000+500-300-150+100+200-50 = 1300. This equals the opening balance plus the
                // received box (800) minus the paid box (500).
                var nReminder = nFirst + nTotalGetByBranch - nTotalPay - nTransferFrom + nTransferTo + nTotalGetByCheque -
                                nTotalPayByCheque;
                nebFirst.Text = nFirst.ToString();
                nebTotalGet.Text = (nTotalGetByBranch + nTransferTo + nTotalGetByCheque).ToString();
                nebTotalPay.Text = (nTotalPay + nTransferFrom + nTotalPayByCheque).ToString();
                nebReminder.Text = nReminder.ToString();
            }
            catch (Exception ex)
            {
                // On any failure the error is logged and the boxes keep their previous figures.
                LogExceptions.LogThis("BranchReport", "btnShow", ex, true);
            }
        }

        /// <summary>
        /// Clearing the static field lets Constructor create a new form after this one closes.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_bankBranchFormInstance != null)
                _bankBranchFormInstance.Dispose(true);
            _bankBranchFormInstance = null;
            base.OnClosed(e);
        }

        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Refreshes the totals first so the printed figures match the current filters.
            btnShow.PerformClick();

            var branchReport = new BranchReport();
            // Load triggers InitReport, which fills and prints the report; the finally block
            // disposes the report even if printing throws.
            branchReport.InitReport += branchReport_InitReport;
            try
            {
                branchReport.Load();
            }
            finally
            {
                branchReport.Dispose();
            }
        }

        private void branchReport_InitReport(object sender, EventArgs e)
        {
            // The handler does nothing unless the sender is a BranchReport.
            var report = sender as BranchReport;
            if (report != null)
            {
                // Set the current date
                var tmpDate = string.Empty;
                // The print date is written as a Persian calendar string for the current moment.
                ConvertDate.ConvertDominiDateToPersianDate(ref tmpDate, DateTime.Now);

                ((TextObject)report.ReportDefinition.ReportObjects["txtPrintDate"]).Text = tmpDate;

                // Filter text is set only for checked filters; unchecked ones keep whatever the
                // report layout already holds.
                if (chkBranch.Checked)
                    ((TextObject)report.ReportDefinition.ReportObjects["txtBranch"]).Text = cmbBanks.Text + " - " +
                                                                                            cmbBranch.Text;

                if (chkUser.Checked)
                    ((TextObject)report.ReportDefinition.ReportObjects["txtUser"]).Text = cmbUsers.Text;

                if (chkDate.Checked)
                {
                    ((TextObject)report.ReportDefinition.ReportObjects["txtDateFrom"]).Text =
                        pccFrom.Text + " " + nudFromHour.Text.PadLeft(2, '0') + ":" +
                        nudFromMinute.Text.PadLeft(2, '0');
                    ((TextObject)report.ReportDefinition.ReportObjects["txtDateTo"]).Text =
                        pccTo.Text + " " + nudToHour.Text.PadLeft(2, '0') + ":" +
                        nudToMinute.Text.PadLeft(2, '0');
                }

                ((TextObject)report.ReportDefinition.ReportObjects["txtFirst"]).Text = nebFirst.RealText;
                ((TextObject)report.ReportDefinition.ReportObjects["txtTotalGet"]).Text = nebTotalGet.RealText;
                ((TextObject)report.ReportDefinition.ReportObjects["txtTotalPay"]).Text = nebTotalPay.RealText;
                ((TextObject)report.ReportDefinition.ReportObjects["txtReminder"]).Text = nebReminder.RealText;
                // The sale printer setting wins, then the global selected printer; if both are
                // empty, the report's own printer is used.
                if (!string.IsNullOrEmpty(SaleSettingsClass.Printer))
                    report.PrintOptions.PrinterName = SaleSettingsClass.Printer;
                else if (!string.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                    report.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;

                report.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));

                // Prints one uncollated copy; a start and end page of 0 prints all pages.
                report.PrintToPrinter(1, false, 0, 0);
            }
        }

        private void myComboBoxUserControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the reload while Load is binding the bank list.
            if (!_bRaiseEvents) return;
            // Rebinds the branch combo to the branches of the newly selected bank.
            cmbBranch.DataSource = BankClass.GetBranchs((Guid)cmbBanks.SelectedValue, false);
            cmbBranch.DisplayMember = BranchClass.Fields.BranchName.ToString();
            cmbBranch.ValueMember = BranchClass.Fields.BranchID.ToString();
        }
    }
}
