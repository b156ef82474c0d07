/*
 * A single-instance report window that lists goods transferred within a chosen date range. When
 * Show is pressed it runs the TransferGoodsReport stored procedure for whole days, adds a link
 * column if the result lacks one, and binds the table to the grid. It then hides every column and
 * shows only a fixed set, in a fixed order, with fixed captions. Double-clicking a row opens that
 * good's edit dialog, and clicking the link opens its cardex report. Constructor and OnClosed
 * share a static field, so at most one instance is reached through Constructor at a time.
 */
using ValvoTo.Classes.Global;
using ExtendedGridEX;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ValvoTo.Forms.Engin
{
    public class ReportTransfersGoodsForm : ValvoTo.Forms.Global.ForInheritForm
    {
        /// <summary>
        /// The one instance handed out by Constructor. OnClosed sets it back to null so a later
        /// call builds a new form.
        /// </summary>
        private static ReportTransfersGoodsForm _reportTransfersGoodsFormInstance;
        private IContainer components;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private Label label2;
        private Label label1;
        private ExtendedGridEXView extendedGridEXView1;
        private Janus.Windows.EditControls.UIButton btnShow;

        public ReportTransfersGoodsForm()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Creates the form on the first call and only activates it on later calls, returning the
        /// same object both times. It never calls Show, so the caller must still display the
        /// returned form.
        /// </summary>
        public static ReportTransfersGoodsForm Constructor()
        {
            if (ReportTransfersGoodsForm._reportTransfersGoodsFormInstance == null)
            {
                ReportTransfersGoodsForm._reportTransfersGoodsFormInstance = new ReportTransfersGoodsForm();
            }
            else
            {
                ReportTransfersGoodsForm._reportTransfersGoodsFormInstance.Activate();
            }
            return ReportTransfersGoodsForm._reportTransfersGoodsFormInstance;
        }
        private void ReportTransfersGoodsForm_Load(object sender, EventArgs e)
        {
            // Both pickers start at the current date, so the default range covers today only.
            this.pccFrom.CurrentDate = (this.pccTo.CurrentDate = DateTime.Now);
            // The link handler is attached here rather than in InitializeComponent because the
            // event belongs to the inner MainGridEX. Each Load adds one subscription.
            this.extendedGridEXView1.MainGridEX.LinkClicked += new ColumnActionEventHandler(this.MainGridEX_LinkClicked);
        }
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection is not opened here; SqlDataAdapter.Fill opens a closed connection
                // itself and closes it again afterwards.
                SqlConnection selectConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adapter = new SqlDataAdapter("EXEC TransferGoodsReport @FromDate = @FromDate, @ToDate = @ToDate", selectConnection);
                // The dates are sent as strings, with the start pinned to 00:00:00 and the end to
                // 23:59:59. Choosing the same day in both pickers therefore covers that whole day.
                // The "/" in the format is the current culture's date separator, and the year
                // comes from the current culture's calendar, so the text depends on the thread
                // culture.
                adapter.SelectCommand.Parameters.AddWithValue("@FromDate", this.pccFrom.CurrentDate.ToString("yyyy/MM/dd 00:00:00"));
                adapter.SelectCommand.Parameters.AddWithValue("@ToDate", this.pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59"));
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                
                // The link column is added only when the procedure did not return one. Every row
                // gets the same fixed text, and that text is what the grid shows as the link.
                if (dt.Columns["ShowCardex"] == null)
                {
                    dt.Columns.Add("ShowCardex", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["ShowCardex"] = "نمایش کاردکس";
                    }
                }

                // These settings are read from the global settings on every Show, so changes take
                // effect on the next run without reopening the form.
                this.extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                this.extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                // The table is passed by ref, so the call may hand back a different table. That is
                // why binding happens only after this call.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);
                this.extendedGridEXView1.SetDataSource(dt, true);

                // RootTable can be null when no layout was built. In that case all column
                // formatting is skipped and the grid shows whatever binding produced.
                if (this.extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn col in this.extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Int32 and Int64 columns are right-aligned with digit grouping, so
                        // 1234567 shows as 1,234,567. Because "#,#" has no required digit, a value
                        // of 0 shows as empty text.
                        if (col.Type == typeof(System.Int64) || col.Type == typeof(System.Int32))
                        {
                            col.TextAlignment = TextAlignment.Far;
                            col.FormatMode = FormatMode.UseStringFormat;
                            col.FormatString = "{0:#,#}";
                        }
                        // Every column is hidden first, including integer columns just formatted.
                        // Only the names handled below become visible again, so any other column
                        // the procedure returns stays hidden.
                        col.Visible = false;
                    }

                    // Counts the columns shown so far, so absent columns leave no gaps. For
                    // example, if Date is missing, EnterCount takes position 2 instead of 3.
                    int colPostion = 0;

                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Position = colPostion;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Visible = true;
                        colPostion++;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = colPostion;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                        colPostion++;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["Date"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Caption = "تاریخ";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Position = colPostion;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Visible = true;
                        colPostion++;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"].Caption = "وارده";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"].Position = colPostion;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["EnterCount"].Visible = true;
                        colPostion++;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Caption = "انبار";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Position = colPostion;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Visible = true;
                        colPostion++;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"].Caption = "موجودی";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"].Position = colPostion;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["CurrentCount"].Visible = true;
                        colPostion++;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Caption = "کاربر";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Position = colPostion;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Visible = true;
                        colPostion++;
                    }
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].Caption = "نمایش کاردکس";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].Position = colPostion;
                        // Making this a Link column is what causes clicks on it to raise
                        // LinkClicked, which is handled by MainGridEX_LinkClicked.
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].ColumnType = ColumnType.Link;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].Visible = true;
                        colPostion++;
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure in querying, binding or formatting is logged under this form and the
                // "Show" action, and the grid keeps whatever it had before.
                LogExceptions.LogThis("ReportTransfersGoodsForm", "Show", exception, true);
            }
        }
        /// <summary>
        /// Opens the edit dialog for the good in the current record row. The row must be a Record
        /// and the table must have a GoodID column, whose value is cast to Guid. Any exception here
        /// is caught and dropped without logging.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                if (this.extendedGridEXView1.CurrentRow != null && this.extendedGridEXView1.CurrentRow.RowType == RowType.Record && this.extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    UpdateGoodForm frm = new UpdateGoodForm(Classes.Goods.Good.Load((Guid)this.extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false);
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the cardex report, maximized and modal, for the GoodID of the current record row,
        /// and disposes it once it closes. It reads the current row rather than the clicked column,
        /// and it does not check for GoodID first.
        /// </summary>
        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            if (this.extendedGridEXView1.CurrentRow != null && this.extendedGridEXView1.CurrentRow.RowType == RowType.Record)
            {
                ReportGoodCardexForm frm = new ReportGoodCardexForm((Guid)this.extendedGridEXView1.CurrentRow.Cells["GoodID"].Value)
                {
                    WindowState = FormWindowState.Maximized
                };
                frm.ShowDialog();
                frm.Dispose();
            }
        }
        /// <summary>
        /// Clearing the static field here is what lets Constructor create a fresh form after this
        /// one is closed.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            ReportTransfersGoodsForm._reportTransfersGoodsFormInstance = null;
            base.OnClosed(e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The grid is set to read-only here, and its printer settings are loaded from the form's
        /// resources. The button click and row double-click are wired here, while LinkClicked is
        /// wired in Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvoTo.Forms.Engin.ReportTransfersGoodsForm));
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.btnShow = new Janus.Windows.EditControls.UIButton();
            base.SuspendLayout();
            this.pccTo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 16, 48, 27, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(369, 16);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 6;
            this.pccFrom.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 16, 48, 27, 0);
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(610, 16);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 4;
            this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(556, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "تا تاریخ:";
            this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(797, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "از تاریخ:";
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Automatic;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 45);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = 1;
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(882, 366);
            this.extendedGridEXView1.TabIndex = 282;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            this.btnShow.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnShow.Image = ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShow.Location = new System.Drawing.Point(262, 11);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(101, 30);
            this.btnShow.TabIndex = 283;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(881, 414);
            base.Controls.Add(this.btnShow);
            base.Controls.Add(this.extendedGridEXView1);
            base.Controls.Add(this.pccTo);
            base.Controls.Add(this.pccFrom);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Name = "ReportTransfersGoodsForm";
            this.Text = "کالاهای انتقال داده شده";
            base.Load += new System.EventHandler(this.ReportTransfersGoodsForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
