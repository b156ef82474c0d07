/*
 * Shows a report for one customer or supplier account: its balance with and without cheques, the
 * documents in a date range, totals per document type, and a chart of sales and profit. Choosing
 * an account from the list or by typed code goes through txtSupplier_ItemSelected, which fills the
 * balance boxes and then calls RefreshRepor. The toolbar refresh button and btnShow also call
 * RefreshRepor. RefreshRepor runs one query for the account and range, binds table 0 to the
 * documents grid and table 1 to the totals grid, and plots the Sale rows of table 0 as two
 * parallel chart series. Load binds the chart-type list while the shared _bRaiseEvent flag is off,
 * and it wires the link handler that the link column created by RefreshRepor relies on. A row
 * double-click or a link click opens the related documents, and a click on the chart toggles it
 * between its panel and the whole form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Moein;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Global;
using ExtendedGridEX;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// Apart from _bRaiseEvent, the form keeps no data of its own between refreshes. Each refresh
    /// rebuilds the grids, the chart and the profit box from a new query.
    /// </summary>
    public class ReportCSCardexForm : ForInheritForm
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked at the top. Its refresh button rebuilds the report and its exit button closes the
        /// form.
        /// </summary>
        private ToolbarUserControl toolbarUserControl1;
        private Panel panel2;
        /// <summary>
        /// Its Checked state is read only when RefreshRepor passes it to GetCSCardex, so toggling
        /// it changes nothing until the next refresh.
        /// </summary>
        private MyCheckedBoxUserControl chkDontShowZiro;
        private MyJanusButtonUserControl btnShow;
        /// <summary>
        /// Load sets this and pccDateFrom to the current moment. The first refresh therefore covers
        /// only today, and both dates bound the cardex query and the profit queries.
        /// </summary>
        private PersianCalendarCombo pccDateTo;
        private Label label2;
        /// <summary>
        /// The start of the range. Its full DateTime value, including the time of day, goes into
        /// GetCSCardex.
        /// </summary>
        private PersianCalendarCombo pccDateFrom;
        private Label lblDate;
        /// <summary>
        /// Read-only. It shows the absolute value of the balance plus cheques, and
        /// lblReminderStateWithCheque carries the direction.
        /// </summary>
        private MyNumberEditBoxUserControl nebReminderAccountWithCheque;
        private Label lblReminderStateWithCheque;
        private Label label37;
        /// <summary>
        /// Read-only. It shows the absolute value of the plain balance, and lblSupplierState holds
        /// the direction text returned with it.
        /// </summary>
        private MyNumberEditBoxUserControl nebReminderSupplierAccount;
        private Label lblSupplierState;
        private Label label32;
        /// <summary>
        /// Its SelectedID is the account every refresh reports on. An empty Guid there makes
        /// RefreshRepor show a warning instead of data.
        /// </summary>
        private ListTextBoxUserControl txtSupplier;
        private Label label1;
        /// <summary>
        /// A numeric code box. Enter resolves the code to an account, and choosing from the list
        /// writes the chosen code back here.
        /// </summary>
        private MyNumberEditBoxUserControl nebSupplierCode;
        /// <summary>
        /// Series 0 holds sale amounts and series 1 holds profit. RefreshRepor fills them point by
        /// point at the same indexes.
        /// </summary>
        private Chart chart1;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Bound to table 0, one row per document. Double-clicking a row or clicking its link
        /// column opens the related documents.
        /// </summary>
        private ExtendedGridEXView exgDocs;
        /// <summary>
        /// Bound to table 1, which holds the per-type document counts and amounts.
        /// </summary>
        private ExtendedGridEXView exgReport;
        private Panel panel1;
        private Splitter splitter1;
        /// <summary>
        /// The normal parent of chart1 and cmbChartType. chart1_Click moves both onto the form and
        /// back again.
        /// </summary>
        private Panel panel3;
        /// <summary>
        /// Bound in Load to a table whose ID column holds SeriesChartType values. Its selected
        /// value is cast straight to that enum for both series.
        /// </summary>
        private MyComboBoxUserControl cmbChartType;
        /// <summary>
        /// Read-only total profit for the account. Its back color reflects the sign of the total,
        /// and black means the user lacks the profit permission.
        /// </summary>
        private MyNumberEditBoxUserControl nebProfit;
        private Label label4;
        /// <summary>
        /// Load appends a second line to label3 when the profit permission is missing.
        /// </summary>
        private Label label3;

        /// <summary>
        /// This flag gates cmbChartType_SelectedIndexChanged. It is false only while Load binds the
        /// chart-type list.
        /// </summary>
        private bool _bRaiseEvent = true;

        /// <summary>
        /// Only builds the controls. Nothing is loaded until the Load event runs.
        /// </summary>
        public ReportCSCardexForm()
        {
            InitializeComponent();
        }

        private void ReportCSCardexForm_Load(object sender, EventArgs e)
        {
            // Both pickers get the same moment in one statement, so the initial range starts and
            // ends on the same day.
            pccDateFrom.CurrentDate = pccDateTo.CurrentDate = DateTime.Now;
            // The handler runs ShowDetails, the same as a row double-click on exgDocs.
            exgDocs.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
            // Events stay off while the list is bound, so the handler does not cast values during
            // binding.
            _bRaiseEvent = false;
            // This table becomes the combo's data source, with one row per allowed chart type.
            var dt = new DataTable();
            // The ID column is typed SeriesChartType, so SelectedValue returns the boxed enum and
            // the cast in the change handler succeeds.
            dt.Columns.Add("ID", typeof(SeriesChartType));
            dt.Columns.Add("Name", typeof(string));
            // One row is added for every enum member not excluded below, in the order
            // Enum.GetValues returns them, with the member name as its display text.
            foreach (SeriesChartType item in Enum.GetValues(typeof(SeriesChartType)))
                switch (item)
                {
                    // These types are left out of the list, so the user can never pick them.
                    case SeriesChartType.SplineRange:
                    case SeriesChartType.Renko:
                    case SeriesChartType.ThreeLineBreak:
                    case SeriesChartType.Kagi:
                    case SeriesChartType.PointAndFigure:
                        break;
                    default:
                        var row = dt.NewRow();
                        row["ID"] = item;
                        row["Name"] = item.ToString();
                        dt.Rows.Add(row);
                        break;
                }

            // DataSource is set before DisplayMember and ValueMember. Until ValueMember is set,
            // SelectedValue is a row object rather than the enum, and the false flag makes any
            // change event raised in between return early.
            cmbChartType.DataSource = dt;
            cmbChartType.DisplayMember = "Name";
            cmbChartType.ValueMember = "ID";
            // Events are turned back on before the initial selection is set, so that assignment
            // goes through the handler and sets the type of both series.
            _bRaiseEvent = true;
            cmbChartType.SelectedValue = 3;
            // Without the profit permission, the profit box is blacked out and the label says why.
            // RefreshRepor repeats the same check before it fills the box.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ProfitAndLoss, UserAllowsEnum.AllowSelect))
            {
                nebProfit.BackColor = Color.Black;
                label3.Text += Environment.NewLine + "شما اجازه دیدن سود و زیان را ندارید!";
            }
        }

        private void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Does the same work as btnShow.
            RefreshRepor();
        }

        private void txtSupplier_ItemSelected(Guid id, string code)
        {

            // An empty id skips the balance lookups and the refresh entirely, so the figures from
            // any earlier account stay on screen.
            if (id != Guid.Empty)
            {
                long remianded = 0;
                string reminderState = string.Empty;
                // The balance comes back signed. The box shows its absolute value and
                // lblSupplierState carries the direction.
                MoeinClass.GetReminderAccount(DBTables.CS, id, ref remianded, ref reminderState, false);
                // For example, a signed balance of -1200 shows as 1200 here, and reminderState
                // supplies the direction text.
                nebReminderSupplierAccount.Text = Math.Abs(remianded).ToString();
                lblSupplierState.Text = reminderState;

                var cheqeAmount = CSClass.Get_GetChequeAmount(id);
                // A negative balance is clamped to zero before the cheque amount is added. For
                // example, a balance of -500 with cheques of 200 gives 200 and shows Debtor, while
                // 300 with 200 gives 500.
                if (remianded < 0)
                    remianded = 0;
                var fullBalance = remianded + cheqeAmount;
                // Since remianded is zero or more at this point, the absolute value changes the
                // result only when cheqeAmount is negative.
                nebReminderAccountWithCheque.Text = Math.Abs(fullBalance).ToString();
                // The three checks cover every sign of fullBalance, so exactly one state text is
                // set.
                if (fullBalance < 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Creditor;
                if (fullBalance == 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Settle;
                if (fullBalance > 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Debtor;
                // The refresh runs after both balance boxes are filled. RefreshRepor catches its
                // own exceptions, so a failed report still leaves the balances shown.
                RefreshRepor();
            }
            // The code box is updated even when id is empty.
            nebSupplierCode.Text = code;
        }

        private void nebSupplierCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The lookup runs only on Enter.
            if (e.KeyChar == '\r')
            {
                // The code is tried as a customer first and as a supplier only if that fails, so a
                // customer wins when both share a code.
                var id = CSClass.GetCustomerID((long)nebSupplierCode.Value);
                // Both lookups take the box's decimal Value cast to long, which drops any
                // fraction. The customer lookup goes first.
                if (id == Guid.Empty)
                    id = CSClass.GetSupplierID((long)nebSupplierCode.Value);
                if (id != Guid.Empty)
                {
                    txtSupplier.ItemType = ListTextBoxUserControl.ItemTypeEnum.CS;
                    txtSupplier.SelectedID = id;
                    txtSupplier.Text = CSClass.GetCSName(id);
                    // The selection handler is called directly, so balances and the report refresh
                    // the same way as picking from the list.
                    txtSupplier_ItemSelected(id, nebSupplierCode.Text);
                }
                else
                {
                    // On no match, only the name, the plain balance and its state are reset.
                    txtSupplier.Text = string.Empty;
                    nebReminderSupplierAccount.Value = 0;
                    // On no match, nebReminderAccountWithCheque, lblReminderStateWithCheque, the
                    // grids and txtSupplier.SelectedID keep their old values, so a later refresh
                    // still reports on the previously selected account.
                    lblSupplierState.Text = @"/---";
                }
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            RefreshRepor();
        }

        /// <summary>
        /// Builds the whole report for the selected account and date range. Table 0 of the result
        /// feeds the documents grid and the chart, and table 1 feeds the per-type totals grid. With
        /// no account selected it only shows a warning. Any exception is logged and swallowed, so
        /// the form stays open with whatever it showed before.
        /// </summary>
        private void RefreshRepor()
        {
            try
            {
                // With an empty SelectedID, the else branch only shows a warning box. The grids,
                // chart and profit box are left as they were.
                if (txtSupplier.SelectedID != Guid.Empty)
                {
                    // The three filters go in as they stand: the picked account, both picker dates
                    // with their time of day, and chkDontShowZiro.Checked as the last argument.
                    var ds = CSClass.GetCSCardex(txtSupplier.SelectedID, pccDateFrom.CurrentDate, pccDateTo.CurrentDate, chkDontShowZiro.Checked);
                    // A null data set takes the else branch, which unbinds both grids but leaves
                    // the chart points and profit value from the last run.
                    if (ds != null)
                    {
                        // The chart reads dates from this converted copy, while the grid below is
                        // bound to the original table.
                        var dt = ds.Tables[0].Copy();
                        ValvoToUtilityClass.ConvertDateTimeCells(ref dt, true);

                        #region Docs Grid

                        // The global display and printer settings are reapplied on every refresh,
                        // so a change made elsewhere takes effect at the next refresh.
                        exgDocs.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                        exgDocs.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                        exgDocs.SetDataSource(ds.Tables[0], true);
                        // Captions, order and visibility are applied only when no saved layout
                        // exists. Every column is hidden first and the chosen ones are shown in
                        // order. The position counter advances only for columns that are present,
                        // so the order stays gap-free.
                        if (!exgDocs.LayoutIsSet && exgDocs.MainGridEX.RootTable != null)
                        {
                            foreach (GridEXColumn col in exgDocs.MainGridEX.RootTable.Columns)
                            {
                                // Only long and int columns are matched. Decimal or other numeric
                                // columns keep the grid's default alignment and format.
                                if (col.Type == typeof(long) || col.Type == typeof(int))
                                {
                                    col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                                    // DocNumber keeps its plain digits. Other integer columns get
                                    // "#,#", which shows 1234567 as 1,234,567 and shows 0 as an
                                    // empty cell.
                                    if (col.Key != "DocNumber")
                                    {
                                        col.FormatMode = FormatMode.UseStringFormat;
                                        col.FormatString = "{0:#,#}";
                                    }
                                }
                                col.Visible = false;
                            }
                            // With all five columns present, they get positions 0 to 4. For
                            // example, if Amount is missing, Date takes 2 and ShowDetails takes 3.
                            var position = 0;

                            if (exgDocs.MainGridEX.RootTable.Columns["DocNumber"] != null)
                            {
                                exgDocs.MainGridEX.RootTable.Columns["DocNumber"].Caption = @"شماره سند";
                                exgDocs.MainGridEX.RootTable.Columns["DocNumber"].Position = position;
                                exgDocs.MainGridEX.RootTable.Columns["DocNumber"].Visible = true;
                                position++;
                            }

                            if (exgDocs.MainGridEX.RootTable.Columns["DocTypeP"] != null)
                            {
                                exgDocs.MainGridEX.RootTable.Columns["DocTypeP"].Caption = @"سند";
                                exgDocs.MainGridEX.RootTable.Columns["DocTypeP"].Position = position;
                                exgDocs.MainGridEX.RootTable.Columns["DocTypeP"].Visible = true;
                                position++;
                            }

                            if (exgDocs.MainGridEX.RootTable.Columns["Amount"] != null)
                            {
                                exgDocs.MainGridEX.RootTable.Columns["Amount"].Caption = @"مبلغ";
                                exgDocs.MainGridEX.RootTable.Columns["Amount"].Position = position;
                                exgDocs.MainGridEX.RootTable.Columns["Amount"].Visible = true;
                                position++;
                            }

                            if (exgDocs.MainGridEX.RootTable.Columns["Date"] != null)
                            {
                                exgDocs.MainGridEX.RootTable.Columns["Date"].Caption = @"تاریخ";
                                exgDocs.MainGridEX.RootTable.Columns["Date"].Position = position;
                                exgDocs.MainGridEX.RootTable.Columns["Date"].Visible = true;
                                position++;
                            }

                            if (exgDocs.MainGridEX.RootTable.Columns["ShowDetails"] != null)
                            {
                                // The link column gets an empty header caption.
                                exgDocs.MainGridEX.RootTable.Columns["ShowDetails"].Caption = string.Empty;
                                exgDocs.MainGridEX.RootTable.Columns["ShowDetails"].Position = position;
                                exgDocs.MainGridEX.RootTable.Columns["ShowDetails"].Visible = true;
                                // This link column raises LinkClicked, which was wired in Load to
                                // open the document details.
                                exgDocs.MainGridEX.RootTable.Columns["ShowDetails"].ColumnType = ColumnType.Link;
                                position++;
                            }
                        }

                        // This sizing runs on every refresh, whether or not a saved layout exists.
                        // With auto-resize off, columns are sized to both cells and header rather
                        // than squeezed to the grid width.
                        exgDocs.MainGridEX.ColumnAutoResize = false;
                        exgDocs.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayCellsAndHeader;
                        exgDocs.MainGridEX.AutoSizeColumns();

                        #endregion

                        #region Report Grid

                        exgReport.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                        exgReport.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                        // When no saved layout exists, only DocType, DocCount and Amount are
                        // shown, and any other column in table 1 stays hidden.
                        exgReport.SetDataSource(ds.Tables[1], true);
                        // Same layout rule as the documents grid, here for the type, count and
                        // amount totals.
                        if (!exgReport.LayoutIsSet && exgReport.MainGridEX.RootTable != null)
                        {
                            foreach (GridEXColumn col in exgReport.MainGridEX.RootTable.Columns)
                            {
                                if (col.Type == typeof(long) || col.Type == typeof(int))
                                {
                                    col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                                    col.FormatMode = FormatMode.UseStringFormat;
                                    // Unlike the documents grid, no integer column here is exempt
                                    // from the format, so a DocCount of 0 also shows as an empty
                                    // cell.
                                    col.FormatString = "{0:#,#}";
                                }
                                col.Visible = false;
                            }
                            {
                                // This extra block only limits the scope of position. Numbering
                                // again runs from 0 over the present columns.
                                var position = 0;

                                if (exgReport.MainGridEX.RootTable.Columns["DocType"] != null)
                                {
                                    exgReport.MainGridEX.RootTable.Columns["DocType"].Caption = @"سند";
                                    exgReport.MainGridEX.RootTable.Columns["DocType"].Position = position;
                                    exgReport.MainGridEX.RootTable.Columns["DocType"].Visible = true;
                                    position++;
                                }

                                if (exgReport.MainGridEX.RootTable.Columns["DocCount"] != null)
                                {
                                    exgReport.MainGridEX.RootTable.Columns["DocCount"].Caption = @"تعداد";
                                    exgReport.MainGridEX.RootTable.Columns["DocCount"].Position = position;
                                    exgReport.MainGridEX.RootTable.Columns["DocCount"].Visible = true;
                                    position++;
                                }

                                if (exgReport.MainGridEX.RootTable.Columns["Amount"] != null)
                                {
                                    exgReport.MainGridEX.RootTable.Columns["Amount"].Caption = @"مبلغ";
                                    exgReport.MainGridEX.RootTable.Columns["Amount"].Position = position;
                                    exgReport.MainGridEX.RootTable.Columns["Amount"].Visible = true;
                                    position++;
                                }
                            }
                        }

                        exgReport.MainGridEX.ColumnAutoResize = false;
                        exgReport.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayCellsAndHeader;
                        exgReport.MainGridEX.AutoSizeColumns();
                        #endregion

                        #region chart

                        // Both series are emptied together. i counts only the plotted sales, so
                        // point i in each series refers to the same document.
                        chart1.Series[0].Points.Clear();
                        chart1.Series[1].Points.Clear();
                        // The profit box goes back to yellow before the sign checks below pick its
                        // final color.
                        nebProfit.BackColor = Color.FromArgb(255, 255, 128);
                        var i = 0;
                        // Points are plotted in the row order of table 0. The loop does not sort
                        // them by date.
                        for (var row = 0; row < dt.Rows.Count; row++)
                        {
                            // Rows are matched on the DocTypeE key rather than the displayed
                            // DocTypeP text.
                            var docType = dt.Rows[row]["DocTypeE"].ToString();
                            if (docType == "Sale")
                            {
                                // The date text becomes the X value. The series use indexed X
                                // values, so two sales with the same date still get separate
                                // points.
                                var date = dt.Rows[row]["Date"].ToString();
                                // If parsing fails, amount stays 0.
                                long.TryParse(dt.Rows[row]["Amount"].ToString(), out var amount);
                                // The amount is formatted as grouped text. For example, 2500000
                                // becomes 2,500,000 using the current culture's separator, and 0
                                // becomes an empty string.
                                var strAmount = $"{amount:#,#}";
                                // If DocNumber fails to parse, it stays 0, and that 0 is what the
                                // per-sale profit query receives.
                                long.TryParse(dt.Rows[row]["DocNumber"].ToString(), out var DocNumber);
                                long profit = 0;
                                // The permission is checked for every sale row. Without it, the
                                // profit points stay 0.
                                if (CheckUserPermission.CheckPermission(ClassesNameEnum.ProfitAndLoss, UserAllowsEnum.AllowSelect))
                                {
                                    // The per-sale profit is selected by document number over the
                                    // whole range, which runs from 00:00 of the first day to 23:59
                                    // of the last, with an empty account id.
                                    profit = SaleHeaderDocClass.MainSaleReportJustProfit(pccDateFrom.CurrentDate, 0, 0, pccDateTo.CurrentDate, 23, 59, false, Guid.Empty,
                                                                                    Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty,
                                                                                    string.Empty, string.Empty, DocNumber, false, false);
                                }

                                // Each point is added empty and then set by index i, which works
                                // only while i equals the number of points already in the series.
                                // Clearing both series above keeps that true.
                                chart1.Series[0].Points.Add(new DataPoint());
                                chart1.Series[0].Points[i].SetValueXY(date, strAmount);
                                chart1.Series[0].Points[i].IsValueShownAsLabel = true;

                                chart1.Series[1].Points.Add(new DataPoint());
                                // The profit goes in as text. It is still 0 here when the
                                // permission check above failed.
                                chart1.Series[1].Points[i].SetValueXY(date, profit.ToString());
                                chart1.Series[1].Points[i].IsValueShownAsLabel = true;


                                // i advances only for Sale rows, so after the loop it equals the
                                // number of points in each series.
                                i++;
                            }
                        }
                        // The total passes true, uses the account id in the third id slot and uses
                        // document number 0, unlike the per-sale call above.
                        if (CheckUserPermission.CheckPermission(ClassesNameEnum.ProfitAndLoss, UserAllowsEnum.AllowSelect))
                        {
                            var profitSum = SaleHeaderDocClass.MainSaleReportJustProfit(pccDateFrom.CurrentDate, 0, 0, pccDateTo.CurrentDate, 23, 59, true, Guid.Empty,
                                                                             Guid.Empty, txtSupplier.SelectedID, Guid.Empty, Guid.Empty,
                                                                            string.Empty, string.Empty, 0, false, false);
                            // The signed total is stored as it is, unlike the balance boxes, which
                            // take absolute values.
                            nebProfit.Value = profitSum;
                            // A positive profit turns the box green and a negative one turns it
                            // red. Zero keeps the yellow set before the loop.
                            if (profitSum > 0)
                                nebProfit.BackColor = Color.GreenYellow;
                            if (profitSum < 0)
                                nebProfit.BackColor = Color.FromArgb(255, 65, 65);
                        }
                        else
                        {
                            // Without the permission, the value is forced to 0 and the box is
                            // blacked out, matching the state Load sets.
                            nebProfit.Value = 0;
                            nebProfit.BackColor = Color.Black;
                        }

                        // When at least one sale was plotted, a zero point dated now (the Persian
                        // date plus ":00") is appended as the last point of both series. It sits
                        // at index i, right after the sales.
                        if (i > 0)
                        {
                            var strDate = string.Empty;
                            ConvertDate.ConvertDominiDateToPersianDate(ref strDate, DateTime.Now);
                            strDate += ":00";
                            chart1.Series[0].Points.Add(new DataPoint());
                            chart1.Series[0].Points[i].SetValueXY(strDate, 0);
                            chart1.Series[0].Points[i].IsValueShownAsLabel = true;

                            chart1.Series[1].Points.Add(new DataPoint());
                            chart1.Series[1].Points[i].SetValueXY(strDate, 0);
                            chart1.Series[1].Points[i].IsValueShownAsLabel = true;
                        }

                        #endregion
                    }
                    else
                    {
                        // With no data set, only the grids are unbound.
                        exgDocs.MainGridEX.DataSource = null;
                        exgReport.MainGridEX.DataSource = null;
                        nebProfit.BackColor = Color.FromArgb(255, 255, 128);
                    }

                }
                else
                    MyMessageBox.Show("لطفا طرف حساب را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
                // The toolbar is returned to its idle mode after every refresh, whether data was
                // shown or not.
                toolbarUserControl1.Mode = ToolbarMode.None;
            }
            catch (Exception ex)
            {
                // An exception stops the refresh where it occurs, so earlier sections may already
                // be updated while later ones are not. The toolbar Mode reset inside the try is
                // also skipped.
                LogExceptions.LogThis("ReportCS", "RefreshReport", ex, true);
            }
        }

        /// <summary>
        /// The link cell and a row double-click both lead to the same ShowDetails.
        /// </summary>
        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            ShowDetails();
        }

        private void exgDocs_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            ShowDetails();
        }

        /// <summary>
        /// Opens the related-documents form for the current row. Only record rows whose DocID holds
        /// a Guid qualify.
        /// </summary>
        private void ShowDetails()
        {
            // The Guid type test also rejects a DBNull cell, which the null check alone would let
            // through.
            if (exgDocs.CurrentRow != null && exgDocs.CurrentRow.RowType == RowType.Record && exgDocs.CurrentRow.Cells["DocID"].Value != null &&
                exgDocs.CurrentRow.Cells["DocID"].Value is Guid)
            {
                // DocTypeE selects the detail field. A type not listed here leaves the list empty,
                // and the form still opens.
                var docType = exgDocs.CurrentRow.Cells["DocTypeE"].Value.ToString();
                var id = (Guid)exgDocs.CurrentRow.Cells["DocID"].Value;
                // MoeinShowRelationDocsForm takes an ArrayList of TBL entries. This path adds at
                // most one entry.
                var tblList = new System.Collections.ArrayList();

                TBL tbl;
                // Matching is exact and case-sensitive on the English type key. Each case pairs
                // the row's id with the ConFields member for that document type, so a Buy row, for
                // example, gives TBL(id, BuyDocID).
                switch (docType)
                {
                    case "Sale":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.SaleDocID);
                        tblList.Add(tbl);
                        break;
                    case "OrderSale":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.OrderSaleDocID);
                        tblList.Add(tbl);
                        break;
                    case "ReturnSale":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.SaleReturnDocID);
                        tblList.Add(tbl);
                        break;
                    case "Buy":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.BuyDocID);
                        tblList.Add(tbl);
                        break;
                    case "OrderBuy":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.OrderBuyDocID);
                        tblList.Add(tbl);
                        break;
                    case "ReturnBuy":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.BuyReturnDocID);
                        tblList.Add(tbl);
                        break;
                    case "GetMoney":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.GetMoneyDocID);
                        tblList.Add(tbl);
                        break;
                    case "GetOrder":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.GetOrderDocID);
                        tblList.Add(tbl);
                        break;
                    case "GetCheque":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.GetChequeDocID);
                        tblList.Add(tbl);
                        break;
                    // The two notice types map to header fields rather than to DocID fields.
                    case "DebtorNotice":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.DebtorNoticeHeader);
                        tblList.Add(tbl);
                        break;
                    case "PayMoney":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.PayMoneyDocID);
                        tblList.Add(tbl);
                        break;
                    case "PayOrder":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.PayOrderDocID);
                        tblList.Add(tbl);
                        break;
                    case "PayCheque":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.PayChequeDocID);
                        tblList.Add(tbl);
                        break;
                    case "CreditorNotice":
                        tbl = new TBL(id, MoeinShowDetailsForm.ConFields.CreditorNoticeHeader);
                        tblList.Add(tbl);
                        break;
                }

                // ShowDialog blocks until the user closes the details form. The report is not
                // refreshed afterwards.
                var frm = new MoeinShowRelationDocsForm(tblList);
                frm.ShowDialog();
                // The modal form is disposed as soon as it closes.
                frm.Dispose();
            }
        }

        /// <summary>
        /// Each click toggles the chart between its panel and a full-form view, taking the type
        /// combo along. A recursive name search tells which state it is in.
        /// </summary>
        private void chart1_Click(object sender, EventArgs e)
        {
            if (panel3.Controls.Find("chart1", true).Length > 0)
            {
                // Remove followed by Add moves the chart from panel3 to the form's own control
                // collection.
                panel3.Controls.Remove(chart1);
                Controls.Add(chart1);
                chart1.BringToFront();
                // Filling the form lets the chart cover panel1 and everything in it.
                chart1.Dock = DockStyle.Fill;

                // The toolbar is sent to the back so it is docked first and keeps its top strip,
                // while the filled chart takes the rest.
                toolbarUserControl1.SendToBack();

                // chart1 is brought to the front again after the combo joins the form, and the
                // final BringToFront at the end then puts the combo above the chart.
                panel3.Controls.Remove(cmbChartType);
                Controls.Add(cmbChartType);
                chart1.BringToFront();
                // In full view, y=70 places the combo clear of the 37-pixel toolbar.
                cmbChartType.Location = new Point(10, 70);
            }
            else
            {
                // Going back, the chart fills panel3 again and the combo returns to its small-view
                // position.
                Controls.Remove(chart1);
                panel3.Controls.Add(chart1);
                chart1.Dock = DockStyle.Fill;

                Controls.Remove(cmbChartType);
                panel3.Controls.Add(cmbChartType);
                // In the small view, the combo sits at y 10 inside panel3.
                cmbChartType.Location = new Point(10, 10);
            }
            // In both states the combo must sit above the filled chart, or the chart would cover
            // it.
            cmbChartType.BringToFront();
        }

        private void cmbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A failed cast, for example while SelectedValue is null, lands in the empty catch,
            // and both series keep their previous type.
            try
            {
                // This guard skips the events raised while Load binds the list.
                if (!_bRaiseEvent)
                    return;
                // Both series always share one chart type.
                chart1.Series[0].ChartType = (SeriesChartType)cmbChartType.SelectedValue;
                chart1.Series[1].ChartType = (SeriesChartType)cmbChartType.SelectedValue;
            }
            catch (Exception)
            {
            }
        }

        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        private void ReportCSCardexForm_Activated(object sender, EventArgs e)
        {
            // Focus returns to the account box every time the form is activated.
            txtSupplier.Focus();
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose rather than from a
        /// finalizer. The base form then disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events: the toolbar refresh and exit buttons,
        /// btnShow, account selection, the code box key press, chart click, combo change, grid
        /// double-click, and the form's Load and Activated events. The toolbar is added to the form
        /// last, so it docks first at the top. Inside panel1, panel2 docks first, then the split
        /// grids, then the splitter, and panel3 with the chart fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportCSCardexForm));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.toolbarUserControl1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.nebProfit = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.chkDontShowZiro = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.pccDateTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.pccDateFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.lblDate = new System.Windows.Forms.Label();
            this.nebReminderAccountWithCheque = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderStateWithCheque = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.nebReminderSupplierAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblSupplierState = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtSupplier = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.nebSupplierCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.exgDocs = new ExtendedGridEX.ExtendedGridEXView();
            this.exgReport = new ExtendedGridEX.ExtendedGridEXView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbChartType = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbarUserControl1
            // 
            this.toolbarUserControl1.AllowExit = false;
            this.toolbarUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbarUserControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbarUserControl1.BackgroundImage")));
            this.toolbarUserControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbarUserControl1.CancelButtonEnabled = false;
            this.toolbarUserControl1.CancelButtonVisible = false;
            this.toolbarUserControl1.DeleteButtonEnabled = true;
            this.toolbarUserControl1.DeleteButtonVisible = false;
            this.toolbarUserControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarUserControl1.EditButtonEnabled = true;
            this.toolbarUserControl1.EditButtonVisible = false;
            this.toolbarUserControl1.ExitButtonVisible = true;
            this.toolbarUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbarUserControl1.FullScreenButtonVisible = true;
            this.toolbarUserControl1.HelpButtonVisible = true;
            this.toolbarUserControl1.Location = new System.Drawing.Point(0, 0);
            this.toolbarUserControl1.Mode = ToolbarMode.None;
            this.toolbarUserControl1.Name = "toolbarUserControl1";
            this.toolbarUserControl1.NewButtonEnabled = false;
            this.toolbarUserControl1.NewButtonVisible = false;
            this.toolbarUserControl1.PrintButtonVisible = false;
            this.toolbarUserControl1.PrintToolTipText = "چاپ";
            this.toolbarUserControl1.RaiseLoadEvent = true;
            this.toolbarUserControl1.RefreshButtonEnabled = true;
            this.toolbarUserControl1.RefreshButtonVisible = true;
            this.toolbarUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbarUserControl1.SaveAndPrintButtonEnabled = false;
            this.toolbarUserControl1.SaveAndPrintButtonVisible = false;
            this.toolbarUserControl1.SaveButtonEnabled = false;
            this.toolbarUserControl1.SaveButtonVisible = false;
            this.toolbarUserControl1.SearchButtonVisible = false;
            this.toolbarUserControl1.SettingsButtonVisible = false;
            this.toolbarUserControl1.ShortCutButtonVisible = true;
            this.toolbarUserControl1.Size = new System.Drawing.Size(949, 37);
            this.toolbarUserControl1.TabIndex = 0;
            this.toolbarUserControl1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbarUserControl1_RefreshButtonClick);
            this.toolbarUserControl1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.nebProfit);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.chkDontShowZiro);
            this.panel2.Controls.Add(this.btnShow);
            this.panel2.Controls.Add(this.pccDateTo);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.pccDateFrom);
            this.panel2.Controls.Add(this.lblDate);
            this.panel2.Controls.Add(this.nebReminderAccountWithCheque);
            this.panel2.Controls.Add(this.lblReminderStateWithCheque);
            this.panel2.Controls.Add(this.label37);
            this.panel2.Controls.Add(this.nebReminderSupplierAccount);
            this.panel2.Controls.Add(this.lblSupplierState);
            this.panel2.Controls.Add(this.label32);
            this.panel2.Controls.Add(this.txtSupplier);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.nebSupplierCode);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(949, 115);
            this.panel2.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(179, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 13);
            this.label3.TabIndex = 302;
            this.label3.Text = "(جمع سود و زیان فاکتورهای فروش)";
            // 
            // nebProfit
            // 
            this.nebProfit.AllowDot = false;
            this.nebProfit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebProfit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebProfit.ForeColor = System.Drawing.Color.Black;
            this.nebProfit.IsForce = false;
            this.nebProfit.IsNumber = false;
            this.nebProfit.IsPhone = false;
            this.nebProfit.Location = new System.Drawing.Point(206, 34);
            this.nebProfit.MaxLength = 30;
            this.nebProfit.Name = "nebProfit";
            this.nebProfit.Property = null;
            this.nebProfit.RaiseEvent = true;
            this.nebProfit.ReadOnly = true;
            this.nebProfit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebProfit.Size = new System.Drawing.Size(117, 21);
            this.nebProfit.TabIndex = 300;
            this.nebProfit.Text = "0";
            this.nebProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebProfit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(327, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 301;
            this.label4.Text = "سود / زیان :";
            // 
            // chkDontShowZiro
            // 
            this.chkDontShowZiro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDontShowZiro.AutoSize = true;
            this.chkDontShowZiro.Location = new System.Drawing.Point(706, 91);
            this.chkDontShowZiro.Name = "chkDontShowZiro";
            this.chkDontShowZiro.Property = null;
            this.chkDontShowZiro.Size = new System.Drawing.Size(163, 17);
            this.chkDontShowZiro.TabIndex = 299;
            this.chkDontShowZiro.Text = "مقادیر صفر نمایش داده نشوند";
            this.chkDontShowZiro.UseVisualStyleBackColor = true;
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShow.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShow.Location = new System.Drawing.Point(12, 59);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(101, 30);
            this.btnShow.TabIndex = 298;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // pccDateTo
            // 
            this.pccDateTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccDateTo.CurrentDate = new System.DateTime(2012, 12, 3, 12, 9, 6, 0);
            this.pccDateTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccDateTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccDateTo.Location = new System.Drawing.Point(399, 64);
            this.pccDateTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccDateTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccDateTo.Name = "pccDateTo";
            this.pccDateTo.Property = null;
            this.pccDateTo.Size = new System.Drawing.Size(194, 20);
            this.pccDateTo.TabIndex = 296;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(597, 64);
            this.label2.MinimumSize = new System.Drawing.Size(0, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 20);
            this.label2.TabIndex = 297;
            this.label2.Text = "تا:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pccDateFrom
            // 
            this.pccDateFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccDateFrom.CurrentDate = new System.DateTime(2012, 12, 3, 12, 9, 6, 0);
            this.pccDateFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccDateFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccDateFrom.Location = new System.Drawing.Point(672, 64);
            this.pccDateFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccDateFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccDateFrom.Name = "pccDateFrom";
            this.pccDateFrom.Property = null;
            this.pccDateFrom.Size = new System.Drawing.Size(197, 20);
            this.pccDateFrom.TabIndex = 294;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.ForeColor = System.Drawing.Color.Black;
            this.lblDate.Location = new System.Drawing.Point(870, 64);
            this.lblDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(42, 20);
            this.lblDate.TabIndex = 295;
            this.lblDate.Text = "تاریخ از:";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nebReminderAccountWithCheque
            // 
            this.nebReminderAccountWithCheque.AllowDot = false;
            this.nebReminderAccountWithCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderAccountWithCheque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderAccountWithCheque.ForeColor = System.Drawing.Color.Black;
            this.nebReminderAccountWithCheque.IsForce = false;
            this.nebReminderAccountWithCheque.IsNumber = false;
            this.nebReminderAccountWithCheque.IsPhone = false;
            this.nebReminderAccountWithCheque.Location = new System.Drawing.Point(476, 34);
            this.nebReminderAccountWithCheque.MaxLength = 30;
            this.nebReminderAccountWithCheque.Name = "nebReminderAccountWithCheque";
            this.nebReminderAccountWithCheque.Property = null;
            this.nebReminderAccountWithCheque.RaiseEvent = true;
            this.nebReminderAccountWithCheque.ReadOnly = true;
            this.nebReminderAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderAccountWithCheque.Size = new System.Drawing.Size(117, 21);
            this.nebReminderAccountWithCheque.TabIndex = 291;
            this.nebReminderAccountWithCheque.Text = "0";
            this.nebReminderAccountWithCheque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderAccountWithCheque.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblReminderStateWithCheque
            // 
            this.lblReminderStateWithCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReminderStateWithCheque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(215)))), ((int)(((byte)(255)))));
            this.lblReminderStateWithCheque.Location = new System.Drawing.Point(399, 34);
            this.lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
            this.lblReminderStateWithCheque.Size = new System.Drawing.Size(76, 21);
            this.lblReminderStateWithCheque.TabIndex = 293;
            this.lblReminderStateWithCheque.Text = "---";
            this.lblReminderStateWithCheque.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label37
            // 
            this.label37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Navy;
            this.label37.Location = new System.Drawing.Point(597, 38);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(66, 13);
            this.label37.TabIndex = 292;
            this.label37.Text = "مانده + چک:";
            // 
            // nebReminderSupplierAccount
            // 
            this.nebReminderSupplierAccount.AllowDot = false;
            this.nebReminderSupplierAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderSupplierAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderSupplierAccount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebReminderSupplierAccount.ForeColor = System.Drawing.Color.Black;
            this.nebReminderSupplierAccount.IsForce = false;
            this.nebReminderSupplierAccount.IsNumber = false;
            this.nebReminderSupplierAccount.IsPhone = false;
            this.nebReminderSupplierAccount.Location = new System.Drawing.Point(741, 33);
            this.nebReminderSupplierAccount.MaxLength = 30;
            this.nebReminderSupplierAccount.Name = "nebReminderSupplierAccount";
            this.nebReminderSupplierAccount.Property = null;
            this.nebReminderSupplierAccount.RaiseEvent = true;
            this.nebReminderSupplierAccount.ReadOnly = true;
            this.nebReminderSupplierAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderSupplierAccount.Size = new System.Drawing.Size(128, 22);
            this.nebReminderSupplierAccount.TabIndex = 288;
            this.nebReminderSupplierAccount.Text = "0";
            this.nebReminderSupplierAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderSupplierAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblSupplierState
            // 
            this.lblSupplierState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplierState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(215)))), ((int)(((byte)(255)))));
            this.lblSupplierState.ForeColor = System.Drawing.Color.Navy;
            this.lblSupplierState.Location = new System.Drawing.Point(672, 34);
            this.lblSupplierState.Name = "lblSupplierState";
            this.lblSupplierState.Size = new System.Drawing.Size(66, 21);
            this.lblSupplierState.TabIndex = 290;
            this.lblSupplierState.Text = "---";
            this.lblSupplierState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label32
            // 
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Navy;
            this.label32.Location = new System.Drawing.Point(870, 38);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(34, 13);
            this.label32.TabIndex = 289;
            this.label32.Text = "مانده:";
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplier.BackColor = System.Drawing.Color.Transparent;
            this.txtSupplier.CheckActivity = false;
            this.txtSupplier.FindMoreThanOne = false;
            this.txtSupplier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSupplier.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.CS;
            this.txtSupplier.Location = new System.Drawing.Point(54, 6);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.RaiseEvent = false;
            this.txtSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSupplier.SearchAnotherSupplier = false;
            this.txtSupplier.SearchPersonel = false;
            this.txtSupplier.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSupplier.Size = new System.Drawing.Size(671, 26);
            this.txtSupplier.TabIndex = 1;
            this.txtSupplier.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(this.txtSupplier_ItemSelected);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(870, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "طرف حساب:";
            // 
            // nebSupplierCode
            // 
            this.nebSupplierCode.AllowDot = false;
            this.nebSupplierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebSupplierCode.IsForce = false;
            this.nebSupplierCode.IsNumber = true;
            this.nebSupplierCode.IsPhone = false;
            this.nebSupplierCode.Location = new System.Drawing.Point(725, 6);
            this.nebSupplierCode.MaxLength = 28;
            this.nebSupplierCode.Name = "nebSupplierCode";
            this.nebSupplierCode.Property = null;
            this.nebSupplierCode.RaiseEvent = true;
            this.nebSupplierCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebSupplierCode.Size = new System.Drawing.Size(144, 21);
            this.nebSupplierCode.TabIndex = 3;
            this.nebSupplierCode.Text = "0";
            this.nebSupplierCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSupplierCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebSupplierCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebSupplierCode_KeyPress);
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Navy;
            chartArea1.Area3DStyle.Enable3D = true;
            chartArea1.Area3DStyle.Inclination = 50;
            chartArea1.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea1.Area3DStyle.PointDepth = 20;
            chartArea1.Area3DStyle.PointGapDepth = 10;
            chartArea1.Area3DStyle.Rotation = 5;
            chartArea1.Area3DStyle.WallWidth = 5;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelAutoFitMaxFontSize = 15;
            chartArea1.AxisX.LabelAutoFitMinFontSize = 10;
            chartArea1.AxisX.LabelStyle.Angle = 45;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.MaximumAutoSize = 85F;
            chartArea1.AxisX2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LabelStyle.Format = "{0:#,#}";
            chartArea1.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY2.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.BackColor = System.Drawing.Color.PaleTurquoise;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 60F;
            chartArea1.InnerPlotPosition.Width = 70F;
            chartArea1.InnerPlotPosition.X = 20F;
            chartArea1.InnerPlotPosition.Y = 6F;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 69.16281F;
            chartArea1.Position.Width = 100F;
            chartArea1.Position.Y = 22F;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Far;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Font = new System.Drawing.Font("Tahoma", 8F);
            legend1.ForeColor = System.Drawing.Color.White;
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSpacing = 30;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.chart1.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.Blue,
        System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))))};
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            series1.IsValueShownAsLabel = true;
            series1.IsXValueIndexed = true;
            series1.LabelForeColor = System.Drawing.Color.Red;
            series1.LabelFormat = "{0:#,#}";
            series1.Legend = "Legend1";
            series1.LegendText = "فروش";
            series1.Name = "SaleSeries";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            series2.IsValueShownAsLabel = true;
            series2.IsXValueIndexed = true;
            series2.LabelForeColor = System.Drawing.Color.Red;
            series2.LabelFormat = "{0:#,#}";
            series2.Legend = "Legend1";
            series2.LegendText = "سود و زیان";
            series2.Name = "ProfitSeries";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Size = new System.Drawing.Size(949, 61);
            this.chart1.TabIndex = 2;
            this.chart1.Text = "chart1";
            title1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            title1.ForeColor = System.Drawing.Color.White;
            title1.Name = "Title1";
            title1.Text = "نمودار خرید مشتری";
            this.chart1.Titles.Add(title1);
            this.chart1.Click += new System.EventHandler(this.chart1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Silver;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.Location = new System.Drawing.Point(0, 115);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.exgDocs);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.exgReport);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(949, 275);
            this.splitContainer1.SplitterDistance = 472;
            this.splitContainer1.TabIndex = 9;
            // 
            // exgDocs
            // 
            this.exgDocs.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.exgDocs.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.exgDocs.BackColor = System.Drawing.SystemColors.Window;
            this.exgDocs.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgDocs.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgDocs.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgDocs.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgDocs.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgDocs.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgDocs.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgDocs.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgDocs.ConvertDateTimeInShow = true;
            this.exgDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exgDocs.FilterEditorVisible = false;
            this.exgDocs.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.exgDocs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exgDocs.GroupByBoxVisible = true;
            this.exgDocs.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
            this.exgDocs.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.exgDocs.Location = new System.Drawing.Point(0, 0);
            this.exgDocs.Name = "exgDocs";
            this.exgDocs.PageFooterCenterText = "";
            this.exgDocs.PageHeaderCenterText = "";
            this.exgDocs.PageHeaderLeftText = "";
            this.exgDocs.PageHeaderRightText = "";
            this.exgDocs.PrintCount = ((short)(1));
            this.exgDocs.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("exgDocs.PrinterSetting")));
            this.exgDocs.PrintPageNumber = true;
            this.exgDocs.SetLayoutAuto = true;
            this.exgDocs.ShowBuiltInRowNumberChildColumn = true;
            this.exgDocs.ShowBuiltInRowNumberColumn = true;
            this.exgDocs.ShowCommandBar = true;
            this.exgDocs.ShowTimeInDateTimeColumns = false;
            this.exgDocs.Size = new System.Drawing.Size(472, 275);
            this.exgDocs.TabIndex = 8;
            this.exgDocs.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.exgDocs.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.exgDocs_RowDoubleClick);
            // 
            // exgReport
            // 
            this.exgReport.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.exgReport.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.exgReport.BackColor = System.Drawing.SystemColors.Window;
            this.exgReport.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgReport.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgReport.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgReport.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgReport.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgReport.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgReport.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgReport.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgReport.ConvertDateTimeInShow = true;
            this.exgReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exgReport.FilterEditorVisible = false;
            this.exgReport.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.exgReport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exgReport.GroupByBoxVisible = true;
            this.exgReport.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
            this.exgReport.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.exgReport.Location = new System.Drawing.Point(0, 0);
            this.exgReport.Name = "exgReport";
            this.exgReport.PageFooterCenterText = "";
            this.exgReport.PageHeaderCenterText = "";
            this.exgReport.PageHeaderLeftText = "";
            this.exgReport.PageHeaderRightText = "";
            this.exgReport.PrintCount = ((short)(1));
            this.exgReport.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("exgReport.PrinterSetting")));
            this.exgReport.PrintPageNumber = true;
            this.exgReport.SetLayoutAuto = true;
            this.exgReport.ShowBuiltInRowNumberChildColumn = true;
            this.exgReport.ShowBuiltInRowNumberColumn = true;
            this.exgReport.ShowCommandBar = true;
            this.exgReport.ShowTimeInDateTimeColumns = false;
            this.exgReport.Size = new System.Drawing.Size(473, 275);
            this.exgReport.TabIndex = 9;
            this.exgReport.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(949, 454);
            this.panel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbChartType);
            this.panel3.Controls.Add(this.chart1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 393);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(949, 61);
            this.panel3.TabIndex = 12;
            // 
            // cmbChartType
            // 
            this.cmbChartType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbChartType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChartType.FormattingEnabled = true;
            this.cmbChartType.IsForce = false;
            this.cmbChartType.Location = new System.Drawing.Point(10, 6);
            this.cmbChartType.Name = "cmbChartType";
            this.cmbChartType.Property = null;
            this.cmbChartType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbChartType.Size = new System.Drawing.Size(109, 21);
            this.cmbChartType.TabIndex = 3;
            this.cmbChartType.SelectedIndexChanged += new System.EventHandler(this.cmbChartType_SelectedIndexChanged);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Silver;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 390);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(949, 3);
            this.splitter1.TabIndex = 11;
            this.splitter1.TabStop = false;
            // 
            // ReportCSCardexForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 491);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbarUserControl1);
            this.KeyPreview = true;
            this.Name = "ReportCSCardexForm";
            this.Text = "گزارش عملکرد طرف حساب";
            this.Activated += new System.EventHandler(this.ReportCSCardexForm_Activated);
            this.Load += new System.EventHandler(this.ReportCSCardexForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
