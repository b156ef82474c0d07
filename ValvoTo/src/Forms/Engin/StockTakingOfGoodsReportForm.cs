/*
 * Runs a report query over a chosen date range and shows the returned goods rows in a grid, with a
 * link column that opens a cardex form and a row double-click that opens a good-editing form.
 * Constructor hands out one shared instance, which OnClosed clears so the next call builds a fresh
 * form. Load seeds both date pickers and wires the grid's link click. btnShow_Click fills a
 * DataTable, adds the link column if the procedure did not return one, binds the table, then hides
 * every column and re-shows only known ones in a fixed order. Both open handlers read the current
 * row's GoodID cell as a Guid.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using MyMessageBoxNamespace;
using ExtendedGridEX;
using ValvoTo.Classes.Sale;
using System.Drawing.Printing;
using PosInterface;
using ValvoTo.Classes.Scale;
using Janus.Windows.GridEX.EditControls;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using ValvoTo.Classes.Goods;

namespace ValvoTo.Forms.Engin
{
    public partial class StockTakingOfGoodsReportForm : ForInheritForm
    {
        /// <summary>
        /// Shared instance handed out by Constructor; it is null before the first call and again
        /// after the form closes.
        /// </summary>
        private static StockTakingOfGoodsReportForm _stockTakingOfGoodsReportFormInstance;

        public StockTakingOfGoodsReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this instead of new to keep a single report window: the first call creates the
        /// form, and later calls activate and return the same window until OnClosed resets the
        /// field.
        /// </summary>
        public static StockTakingOfGoodsReportForm Constructor()
        {
            if (_stockTakingOfGoodsReportFormInstance == null)
            {
                _stockTakingOfGoodsReportFormInstance = new StockTakingOfGoodsReportForm();
            }
            else
            {
                _stockTakingOfGoodsReportFormInstance.Activate();
            }
            return _stockTakingOfGoodsReportFormInstance;
        }

        private void StockTakingOfGoodsReportForm_Load(object sender, EventArgs e)
        {
            // Both pickers start at the current moment, so the default range is today, which
            // btnShow_Click widens to 00:00:00 through 23:59:59 of that day.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            // Link-column clicks are routed to MainGridEX_LinkClicked, which opens the cardex for
            // the clicked row.
            extendedGridEXView1.MainGridEX.LinkClicked += new ColumnActionEventHandler(MainGridEX_LinkClicked);
        }

        #region => Show
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection is not opened here; SqlDataAdapter.Fill opens a closed connection
                // itself and closes it again when done.
                SqlConnection sqlcon = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dtAdapter = new SqlDataAdapter(
                    @"EXEC StockTakingOfGoodsReport @FromDate = @FromDate, @ToDate = @ToDate", sqlcon);
                // Dates are sent as strings rather than DateTime values, and ToString is given no
                // culture, so the text follows the current culture's calendar and separators.
                // Fixing the time parts covers whole days: picking the same day D in both pickers
                // sends D 00:00:00 and D 23:59:59.
                dtAdapter.SelectCommand.Parameters.AddWithValue("@FromDate", pccFrom.CurrentDate.ToString("yyyy/MM/dd 00:00:00"));
                dtAdapter.SelectCommand.Parameters.AddWithValue("@ToDate", pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59"));
                // CommandTimeout is in seconds, and this value stops long report runs from being
                // cut off at the 30-second default.
                dtAdapter.SelectCommand.CommandTimeout = 999999999;
                DataTable resultDt = new DataTable();
                dtAdapter.Fill(resultDt);

                // The link column is added only when the procedure's result lacks it; each row
                // then gets the same text, which the grid shows as the clickable label. If the
                // procedure does return ShowCardex, its values are used as they are.
                if(resultDt.Columns["ShowCardex"] == null)
                {
                    resultDt.Columns.Add("ShowCardex", typeof(string));
                    for (int i = 0; i < resultDt.Rows.Count; i++)
                    {
                        resultDt.Rows[i]["ShowCardex"] = "نمایش کاردکس";
                    }
                }

                // Printer and date-time display settings are reapplied from the global settings on
                // every show, so changes made elsewhere take effect on the next click.
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // The table is passed by ref to the shared utility before binding, so whatever it
                // does to the columns is what the grid sees.
                ValvoTo.Classes.Global.ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref resultDt);
                extendedGridEXView1.SetDataSource(resultDt , true);

                // If binding produced no root table, all column setup below is skipped.
                if (extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns are right-aligned and get thousands separators, so
                        // 1234567 shows as 1,234,567. With the "#,#" pattern a value of 0 displays
                        // as an empty cell.
                        if (col.Type == typeof(Int64) || col.Type == typeof(Int32))
                        {
                            col.TextAlignment = TextAlignment.Far;
                            col.FormatMode = FormatMode.UseStringFormat;
                            col.FormatString = "{0:#,#}";
                        }
                        // Every column is hidden first, so only the names handled below become
                        // visible; any other column from the procedure, GoodID included, stays
                        // hidden yet is still readable by the click handlers.
                        col.Visible = false;
                    }

                    // position advances only for columns that exist, so a missing column leaves no
                    // gap: if GoodName is absent, Date takes position 1.
                    int position = 0;

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Date"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Caption = "تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"].Caption = "وارده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ExitCount"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ExitCount"].Caption = "صادره";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ExitCount"].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ExitCount"].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Caption = "انبار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"].Caption = "موجودی";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].Caption = "نمایش کاردکس";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].Position = position;
                        // Making this a Link column turns its cells into clickable links that
                        // raise the LinkClicked event wired in Load.
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].ColumnType = ColumnType.Link;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].Visible = true;
                        position++;
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures in the query, the binding or the column setup all end here and are
                // logged under this form's name and the "Show" action.
                LogExceptions.LogThis(
                    "StockTakingOfGoodsReportForm", "Show", ex, true);
            }
        }
        #endregion

        #region => ShowGoodInformation
        /// <summary>
        /// Opens UpdateGoodForm modally for the good whose GoodID is on the current row. It acts
        /// only on a record row, not a group or total row, and only when the table has a GoodID
        /// column. Any exception, including a GoodID value that is not a Guid, is swallowed without
        /// a message.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                if (extendedGridEXView1.CurrentRow != null &&
                    extendedGridEXView1.CurrentRow.RowType == RowType.Record &&
                    extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    Form updateGoodForm = new UpdateGoodForm(
                        Classes.Goods.Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false);
                    updateGoodForm.ShowDialog();
                    updateGoodForm.Dispose();
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Opens the cardex report maximized for the current row's GoodID. ShowCardex is the column
        /// set to Link in btnShow_Click, so clicks on its cells lead here.
        /// </summary>
        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            if(extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == RowType.Record)
            {
                Form reportCardex = new ReportGoodCardexForm((Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value)
                {
                    WindowState = FormWindowState.Maximized
                };
                // ShowDialog blocks until the cardex form closes; a form shown modally is not
                // disposed on close, so it is disposed explicitly.
                reportCardex.ShowDialog();
                reportCardex.Dispose();
            }
        }

        #region => OnClosed
        protected override void OnClosed(EventArgs e)
        {
            // Clearing the shared instance makes the next Constructor call build a new form
            // instead of returning this closed one.
            _stockTakingOfGoodsReportFormInstance = null;
            base.OnClosed(e);
        }
        #endregion
    }
}
