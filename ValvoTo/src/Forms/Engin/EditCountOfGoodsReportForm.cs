/*
 * A single-instance report window that lists the rows the EditCountOfGoodsReport stored procedure
 * returns for a chosen date range. The show button runs the query and adds a link column. It then
 * binds the table to the grid and hides every column except a fixed set, which it captions and
 * orders. Double-clicking a record opens that good's edit dialog, and clicking the link cell opens
 * its cardex report; both take GoodID from the grid's current row. The static instance is set by
 * Constructor and cleared on close, so opening the form through Constructor reuses a window that
 * is already open.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ValvoTo.Forms.Engin
{
    public partial class EditCountOfGoodsReportForm : ValvoTo.Forms.Global.ForInheritForm
    {
        /// <summary>
        /// Holds the one open form. Constructor fills it and OnClosed sets it back to null.
        /// </summary>
        private static EditCountOfGoodsReportForm _editCountOfGoodsReportFormInstance;
        public EditCountOfGoodsReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the form when none is open; otherwise brings the existing one to the front. It
        /// never calls Show, so the caller still has to display the returned form. Using the public
        /// constructor directly skips this field.
        /// </summary>
        public static EditCountOfGoodsReportForm Constructor()
        {
            if (_editCountOfGoodsReportFormInstance == null)
            {
                _editCountOfGoodsReportFormInstance = new EditCountOfGoodsReportForm();
            }
            else
            {
                _editCountOfGoodsReportFormInstance.Activate();
            }
            return _editCountOfGoodsReportFormInstance;
        }

        private void EditCountOfGoodsReportForm_Load(object sender, EventArgs e)
        {
            // Both pickers start at today, so the first query covers a single day unless the user
            // changes them.
            this.pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            // LinkClicked belongs to the inner MainGridEX, so it is hooked up here rather than in
            // the designer. Load runs once per form instance, so the handler is attached only
            // once.
            this.extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection conn = new SqlConnection(ValvoTo.Classes.Global.DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("EXEC EditCountOfGoodsReport @FromDate = @FromDate, @ToDate = @ToDate", conn);
                // The dates go to the procedure as strings spanning whole days. Picking the same
                // day for both gives the range 00:00:00 to 23:59:59 of that day, so records from
                // the whole day are included.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", this.pccFrom.CurrentDate.ToString("yyyy/MM/dd 00:00:00"));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59"));
                DataTable dt = new DataTable();
                da.Fill(dt);
                // The link column is added only when the result does not already carry one. Each
                // row gets the same text, which the grid shows as a clickable label.
                if (dt.Columns["ShowCardex"] == null)
                {
                    dt.Columns.Add("ShowCardex", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["ShowCardex"] = "نمایش کاردکس";
                    }
                }
                // Time display and printer are taken from the global settings again on each show,
                // so changes made while the form is open apply on the next press.
                this.extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                this.extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);
                this.extendedGridEXView1.SetDataSource(dt, true);

                if (this.extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // Only Int32 and Int64 columns get this format. "{0:#,#}" shows 1234567 as
                    // 1,234,567 and shows zero as empty text, since # prints no digit for a zero
                    // value.
                    foreach (Janus.Windows.GridEX.GridEXColumn col in this.extendedGridEXView1.MainGridEX.RootTable.Columns)
                        if (col.Type == typeof(System.Int64) || col.Type == typeof(System.Int32))
                        {
                            col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndividualColumnFormatString;
                            col.FormatString = "{0:#,#}";
                        }

                    // index is the next free display position. Each column found below takes it
                    // and moves it on, so absent columns leave no gaps: without Date, EnterCount
                    // lands at position 2.
                    int index = 0;
                    // Everything is hidden first so only the columns named below appear. Hidden
                    // columns such as GoodID still hold values that the click handlers read.
                    foreach (Janus.Windows.GridEX.GridEXColumn col in this.extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        col.Visible = false;
                    }

                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Position = index;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Visible = true;
                        index += 1;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = index;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                        index += 1;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["Date"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Caption = "تاریخ";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Position = index;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Visible = true;
                        index += 1;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"].Caption = "وارده";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"].Position = index;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"].Visible = true;
                        index += 1;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExitCount"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExitCount"].Caption = "صادره";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExitCount"].Position = index;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExitCount"].Visible = true;
                        index += 1;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Caption = "انبار";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Position = index;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Visible = true;
                        index += 1;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"].Caption = "موجودی";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"].Position = index;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"].Visible = true;
                        index += 1;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Caption = "کاربر";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Position = index;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Visible = true;
                        index += 1;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].Caption = "نمایش کاردکس";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].Position = index;
                        // Making the cells links is what raises LinkClicked, which
                        // MainGridEX_LinkClicked handles.
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].ColumnType = Janus.Windows.GridEX.ColumnType.Link;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].Visible = true;
                        index += 1;
                    }
                }
            }
            catch (Exception x)
            {
                // Any error from the query or the grid setup is logged rather than rethrown, so
                // the form stays open.
                LogExceptions.LogThis("EditCountOfGoodsReportForm", "Show", x, true);
            }
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            try
            {
                // The check skips group and other non-record rows, and rows of tables without a
                // GoodID column. Any exception in this handler is swallowed without a message.
                if (this.extendedGridEXView1.CurrentRow != null && this.extendedGridEXView1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record && this.extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    // The good is loaded by its GoodID and edited in a modal dialog, which is
                    // disposed once it closes.
                    UpdateGoodForm frm = new UpdateGoodForm(ValvoTo.Classes.Goods.Good.Load((Guid)this.extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false);
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            catch
            {
            }
        }

        private void MainGridEX_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // The good comes from the grid's current row. The cardex window opens maximized and
            // modal and is disposed after it closes.
            if (this.extendedGridEXView1.CurrentRow != null && this.extendedGridEXView1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                ReportGoodCardexForm frm = new ReportGoodCardexForm((Guid)this.extendedGridEXView1.CurrentRow.Cells["GoodID"].Value);
                frm.WindowState = FormWindowState.Maximized;
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // The field is cleared before the base handler runs. Without this, the next
            // Constructor call would return this closed form instead of building a new one.
            _editCountOfGoodsReportFormInstance = null;
            base.OnClosed(e);
        }
    }
}
